namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Keys of fixed texts, looked up with getConstText.
	/// </summary>
	public class CONSTANT_FIELD
	{
		public const string FRIENDLY_NAME_FOR_DF_CHECK_ORDER_QUEUE_PRODUCT = "FRIENDLY_NAME_FOR_DF_CHECK_ORDER_QUEUE_PRODUCT";
	}
}
