namespace OverviewModel.Misc
{
	/// <summary>
	/// Keys of the setup table; a member's name is stored as the row's string_key.
	/// </summary>
	public enum SETTING_TYPE
	{
		CLIENT_AGENTS_UPDATE_TIME
	}
}
