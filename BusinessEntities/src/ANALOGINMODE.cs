/*
 * Analog input modes: voltage, power, read or override, valued 0 to 3.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ANALOGINMODE
		{
			VOLTAGE = 0,
			POWER    = 1,
			READ = 2,
			OVERRIDE = 3
		}
	}
