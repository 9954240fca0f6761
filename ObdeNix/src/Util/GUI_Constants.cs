namespace Lanrarex.Ixvario.UI.Util
{
	#region Util constructs
	/// <summary>
	/// This enum indicates the alarm status for the alarm notification icon i.e. indicates status of soft/hard alarms.
	/// IxvarioMenu.cs use these constants.
	/// </summary>
	public enum ALARM_STATUS_ICON
	{
		/// <summary>
		/// NONE is last, so its numeric value is 2, not 0.
		/// </summary>
		SOFT_ALARM, HARD_ALARM, NONE
	}
	#endregion
	/// <summary>
	/// Defines what to do when commiting any active entity in an active CC-GUI.
	/// Some kinds of entities are dirty when displaying a CC, such as containerBatches after checking against nonPersistentdata.
	/// That means that(if the user has access to update) the operator has to decide, if he takes the undeleted dirty object with him into the database,
	/// when commiting the current cc. Hence the question: "Do you want to apply updated data, when you press save"
	/// </summary>	
	public enum COMMIT_ANY_ACTIVE_CONTROL_TYPE {SECTION, MIX, CURVE, PROGRAMPROCESS, MANUAL_OPERATION, TARING_OF_SCALE, SCALE, COMMIT}; 
	
	/// <summary>
	/// Defines types of errors which can occur in Client-handling, along with Server-Communication.
	/// </summary>
	public enum CLIENT_ERROR {NO_ERROR, PDB_CONNECTION_FAILED, PDB_LOGON_FAILED};

	/// <summary>
	///  This enum indicates the agitator status
	/// </summary>
	public enum AGITATOR_STATUS {START, STOP};

	/// <summary>
	/// Pairs each curve type with a day-based or weight-based axis.
	/// </summary>
	public enum CURVE_CHART {FIXED_MIX_DAY, FIXED_MIX_WEIGHT, MULTIFASE_DAY, MULTIFASE_WEIGHT, DOUBLE_PIPE_DAY, DOUBLE_PIPE_WEIGHT};

	/// <summary>
	/// NONE is 0 and is the default for a new value.
	/// </summary>
	public enum GUI_MESSAGE_OBJECT_TYPE {NONE, HARD_ALARM, SOFT_ALARM, OPERATION_MESSAGE, LOG_EVENTS};

	/// <summary>
	/// Used to determine what to do, when entering SmartCCMainscreen and changing the rows in both sumgrid1 and 2. If you dont call this method later than setData, then the comboboxes in the selecteds will not be updated and changed into the combobox entities we have otherwise made in each cc.
	/// </summary>
	public enum COMBO_CHANGED_TYPE{SET_SELECTED_INDEX, DO_NOT_SET_SELECTED_INDEX};

	/// <summary>
	/// ALL is last; the tank selections are 0 to 2.
	/// </summary>
	public enum CONTENTBATCH_SELECTION {MIX_TANK,	SUBCONTAINER_1,SUBCONTAINER_2, ALL}

	/// <summary>
	/// Explicit values make BOTH equal PLANT_1 | PLANT_2 (1 | 2 = 3); the enum has no value for 0.
	/// </summary>
	public enum DELIVERYPLANT_SELECTION {PLANT_1 = 1, PLANT_2 = 2, BOTH = 3};

	/// <summary>
	/// Which kind of component, we are dragging and dropping
	/// </summary>
	public enum GRAPHICS_WEIGHT_COMPONENT_TYPE {INTAKE_TANK, SATELLITE_TANK, PRIMARY_COMPONENT, ALTERNATIVE_COMPONENT, SCALE};

	/// <summary>
	/// A user's permission on a screen, as the UserData P_* properties hold it: 0 forbids the
	/// screen (1 is read only, 2 read and write).
	/// </summary>
	public enum PERMISSION {FORBIDDEN = 0};

}
