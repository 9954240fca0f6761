/*
 * Chooses among ANIMAL, GROUP, COUNT_GROUP and ANIMAL_GROUP, valued 0 to 3.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		public enum ANIMAL_GROUP
		{
			ANIMAL = 0, GROUP = 1,
			COUNT_GROUP = 2,
			ANIMAL_GROUP = 3
		}
}
