/*
 * Which log batch tuples to clean up: pen tuples or null batch tuples.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum CLEANUP_LOGBATCH
		{
			PEN_TUPLES = 0,
			NULL_BATCH_TUPLES = 1
		}
}
