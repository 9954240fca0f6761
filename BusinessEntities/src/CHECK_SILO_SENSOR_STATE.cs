/*
 * States of a silo sensor check, numbered 0 to 4 and ending at SEND_ORDER.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		public enum CHECK_SILO_SENSOR_STATE
		{
			INIT = 0,
			CHECK_SENSOR_STATE = 1,
			REGISTERED_MIXSILO_CONTENTS_KG = 2,
			CALC_ORDER_AMOUNT = 3,
			SEND_ORDER = 4
		}
}
