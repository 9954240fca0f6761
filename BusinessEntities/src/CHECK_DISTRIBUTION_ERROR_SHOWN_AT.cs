/*
 * Members have no explicit values, so the nine take 0 to 8 in declaration order.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		public enum CHECK_DISTRIBUTION_ERROR_SHOWN_AT
		{
			SOFT_ALARM,
			EVENT,
			VALVE_STATUS,
			INPUT,
			PROGRESS,
			SLUTTER,
			FIRST_ERROR,
			ALL_ERRORS,
			IN_PARALEL
		}
}
