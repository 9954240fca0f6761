namespace OverviewModel.Misc
{
	/// <summary>
	/// One row of the setup table: its key, string value and integer value.
	/// </summary>
	public class Setting
	{
		private string stringKey;
		private string stringValue;
		private int intValue;

		public Setting(string stringKey, string stringValue, int intValue)
		{
			this.stringKey = stringKey;
			this.stringValue = stringValue;
			this.intValue = intValue;
		}

		public string StringValue
		{
			get{return stringValue;}
		}
	}
}
