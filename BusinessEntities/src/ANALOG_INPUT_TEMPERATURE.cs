/*
 * Temperature input role: NONE, IN, OUT or CLIMATE_2_ZONE, valued 0 to 3.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ANALOG_INPUT_TEMPERATURE
		{
			NONE = 0,
			IN = 1,
			OUT = 2,
            CLIMATE_2_ZONE = 3
        }
	}
