namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc
{
	/// <summary>
	/// Summary description for Misc.
	/// </summary>
	public enum AlarmStatus
	{
		/// <summary>
		/// Member order sets the underlying values, 0 upward; reordering changes what is stored or
		/// sent as numbers.
		/// </summary>
		Active,
		Inactive,
		Reset
	}

	public enum AlarmType
	{
		HardAlarm,
		SoftAlarm
	}

	public enum FEEDINGVALVE_STATUS
	{
		/// <summary>
		/// Values 0 to 9 match the V-number prefixes; PdaPen.PdaValveStatus accepts only these.
		/// </summary>
		V0_FEED_VALVE_FREE_FOR_INTAKE,
		V1_FEED_VALVE_MANUALLY_BLOCKED,
		V2_FEED_VALVE_PART_OF_STRATEGY_PERMISSIBLE_QUANTITY_TROUGH_EMPTY,
		V3_FEED_VALVE_PART_OF_STRATEGY_PERMISSIBLE_QUANTITY_TROUGH_FULL,
		V4_FEED_VALVE_PART_OF_STRATEGY_NOT_PERMISSIBLE_QUANTITY_TROUGH_FULL,
		V5_FEED_VALVE_INCLUDED_IN_CALCULATION_FOR_INTAKE,
		V6_FEED_VALVE_INCLUDED_IN_CALCULATION_FOR_DISTRIBUTION,
		V7_FEED_VALVE_PART_OF_PART_OF_WATER_DOSING,
		V8_FEED_VALVE_PART_OF_DISTRIBUTION_WITH_RESIDUAL_QUANTITY_PRIORITY,
		V9_FEED_VALVE_FAILING_APPETITE_AMONG_PIGS
	}

	/// <summary>
	/// Plant type of a process controller as the PDA sees it; Default is what a new
	/// ProcessController starts with, NONE is given for a plant type that has no PDA counterpart.
	/// </summary>
	public enum ProcessControllerType
	{
		Default,
		NONE,
		DAIRY,
		FEEDLOT,
		HATCHERY,
		HORSE_FARM,
		SOW_FARM,
		SWINE
	}

	/// <summary>
	/// Outcome of a call on IPdaServiceInterface.
	/// </summary>
	public enum Result
	{
		Succeeded,
		Failed
	}

	/// <summary>
	/// Outcome carried by a PdaResponseObject.
	/// </summary>
	public enum ResponseStatus
	{
		Ok,
		Failed
	}

	/// <summary>
	/// Kind of a PdaRequestObject; each request subclass sets its own.
	/// </summary>
	public enum RequestType
	{
		LogOn,
		ProcessControllerInfoAL
	}

	/// <summary>
	/// Answer to IPdaServiceInterface.LogOn.
	/// </summary>
	public enum ValidateLogOnResult
	{
		Valid,
		Invalid
	}

	/// <summary>
	/// What a ManualEquipmentStatus changes: equipment of a scale (the constructor with scaleId
	/// only) or of a delivery plant level (the constructor with levelId and deliveryPlantId).
	/// </summary>
	public enum PdaManualOperationChanged
	{
		Scale,
		DeliveryPlantLevel
	}

}
