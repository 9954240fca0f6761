/*
 * Outcomes of an allocation, from already allocated to missing data or deallocation by another.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
	{
		public enum ALLOCATIONSTATE
		{
			ALREADY_ALLOCATED = 0,
			DOES_NOT_EXIST = 1,
			UNKNOWN_ERROR_FROM_DATALAYER = 2,
			HARDWIRED = 3,
			LOCAL_DB_ALLOCATION  = 4,
			MISSING_DATA = 5,
			DEALLOCATE_BY_OTHER = 6
		}
	}
