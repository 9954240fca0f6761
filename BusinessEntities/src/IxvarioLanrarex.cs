namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// The acknowledgement types report whether the agitator stopped or started.
	/// </summary>
	public enum AckType
	{
		AGITATORSTOPPED = 0,
		AGITATORSTARTED = 1		
	}

    /// <summary>
    /// Agitator speeds are ordered from STOP = 0 up to HIGH = 3.
    /// </summary>
    public enum AgitatorSpeed
    {
        STOP = 0, 
        LOW = 1, 
        MIDDLE = 2, 
        HIGH = 3,
        NONE = STOP,
        AGITATOR_OFF = STOP,
        DigitalSpeed0 = STOP,
        DigitalSpeed1 = LOW,
        DigitalSpeed2 = MIDDLE,
        DigitalSpeed3 = HIGH,
        AGITATOR_SPEED_ONE = LOW,
        AGITATOR_SPEED_TWO = MIDDLE,
        AGITATOR_SPEED_THREE = HIGH,
        LENT = LOW,
        MEDIUM = MIDDLE,
        FAST = HIGH,
        Off = 4,
        Running = 5,
        Start = 6,
        // The Manual operation agitation lists (ManuelCC.DistributionAndScaleCombos.cs:471, 525) title this entry with CLIENT_LANGUAGE.STOP;
        // a manual operation carries STOP (BusinessEntities.cs:37).
        Stop = STOP,
        SHUFFLE = 8,
        // The digital speed list of the step texts (GUI_Message.ProgramLineTypes.cs:244) offers these three and STOP for the speed
        // a step carries: STOP, LOW, MIDDLE or HIGH (Agitator.getDigitalSpeed), MIDDLE when none was chosen
        // (ProgramLine.cs:20). The speed below the high one is the middle speed.
        MINUS_HIGH_SPEED = MIDDLE,
        // The low speed of that list.
        LOW_SPEED = LOW,
        // The high speed of that list.
        HIGH_SPEED = HIGH,
        HalfSpeed = 12,
        UnAssured = MINUS_HIGH_SPEED,
        Normal = LOW_SPEED,
        Double = HIGH_SPEED
    }
}
