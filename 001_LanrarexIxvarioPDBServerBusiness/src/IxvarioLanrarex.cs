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
        HIGH = 3
    }
}
