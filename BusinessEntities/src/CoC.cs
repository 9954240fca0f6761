namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Keys of fixed texts, looked up with getConstText.
	/// </summary>
	public class CoC
	{
		public const string P13651 = "P13651";
	}
}
