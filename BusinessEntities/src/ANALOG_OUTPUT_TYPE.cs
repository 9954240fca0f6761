/*
 * Function assigned to an analog output, with NONE as 0.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ANALOG_OUTPUT_TYPE
		{
			NONE = 0,
			VARIABLE_HEAT = 1,
			OUTLET_DUMPER = 2,
			INLET_DUMPER = 3,
			/// <summary>
			/// EXTRA_FUNCTION_1 to EXTRA_FUNCTION_5 take the consecutive values 4 to 8.
			/// </summary>
			EXTRA_FUNCTION_1 = 4,
			EXTRA_FUNCTION_2 = 5,
			EXTRA_FUNCTION_3 = 6,
			EXTRA_FUNCTION_4 = 7,
			EXTRA_FUNCTION_5 = 8,
			RECIRCULATION = 9,
			TRIAC = 10
		}
	}
