namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
		/// <summary>
		/// Selects between a plain amount and the component amount in the residue tank.
		/// </summary>
		public enum AMOUNT_FROM_RESIDUE_TANK
		{
			AMOUNT = 0, COMPONENT_AMOUNT_IN_RESIDUE_TANK = 1
		}
}
