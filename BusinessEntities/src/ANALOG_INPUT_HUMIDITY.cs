/*
 * Humidity analog input left unset, 0, or set, 1.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ANALOG_INPUT_HUMIDITY
		{
			NONE = 0,
			SET    = 1
		}
	}
