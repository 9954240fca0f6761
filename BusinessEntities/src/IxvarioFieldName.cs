namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Property names of the ventilation entities, used as grid column names.
	/// </summary>
	public class IxvarioFieldName
	{
		public const string Changed = "Changed";
		public const string Id = "Id";
		public const string Min = "Min";
		public const string Total = "Total";
		public const string Vent1 = "Vent1";
		public const string Vent2 = "Vent2";
		public const string Vent3 = "Vent3";
		public const string Vent4 = "Vent4";
		public const string Vent5 = "Vent5";
	}
}
