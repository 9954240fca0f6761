namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// INTAKE_MIX values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum INTAKE_MIX
    {
        Automatic = 0,
        BUFFERTANK = 1,
        DailyMix = 2,
        DailyMixCutting = 3,
        FixedMix = 4,
        FollowingPreparationMix = 5,
        MTF_GREX = 6,
        MTF_GREXPLUS = 7,
        MixIntake = 8,
        NONE = 9,
        REGULAR_MIX = 10,
        SILO = 11,
        SILO_AND_BUFFERTANK = 12
    }
}
