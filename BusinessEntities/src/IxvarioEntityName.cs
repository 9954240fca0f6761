namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Names of the ventilation screens, used as control tags.
	/// </summary>
	public class IxvarioEntityName
	{
		public const string P_v_combinationcc = "P_v_combinationcc";
	}
}
