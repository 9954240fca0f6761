/*
 * Which alarm setting applies: general, high temperature or low temperature.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ALARM_SETTING_TYPE
		{
			GENERAL = 0,
			HIGH_TEMPERATURE = 1,
			LOW_TEMPERATURE = 2,
		}
	}
