namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Keys of fixed texts, looked up with getConstText.
	/// </summary>
	public class CONST_TABLE_NAME
	{
		public const string Ixvario_App_NAME = "Ixvario_App_NAME";
	}
}
