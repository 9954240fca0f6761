/*
 * Five members with distinct values 0 to 4, two declared on one line.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		public enum AMOUNT_FROM_RESIDUE_TANK
		{
			AMOUNT = 0, COMPONENT_AMOUNT_IN_RESIDUE_TANK = 1,
			PERCENT = 2,
			CARRIED_OUT = 3,
			NOT_CARRIED_OUT = 4
		}
}
