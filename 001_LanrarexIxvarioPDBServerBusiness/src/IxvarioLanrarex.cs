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
        Stop = 7,
        SHUFFLE = 8,
        MINUS_HIGH_SPEED = 9,
        LOW_SPEED = 10,
        HIGH_SPEED = 11,
        HalfSpeed = 12,
        UnAssured = MINUS_HIGH_SPEED,
        Normal = LOW_SPEED,
        Double = HIGH_SPEED
    }
}
