namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Stages of pulling, holding, continuing and releasing units, each in-progress state followed
    /// by its finished state.
    /// </summary>
    public enum ACTIVATIONSTARTSTOPSTATE
    {
        PULLING_UNITS = 0,
        UNITS_PULLED = 1,
        HOLDING_UNITS = 2,
        UNITS_HOLDED = 3,
        CONTINUING_UNITS = 4,
        UNITS_CONTINUED = 5,
        RELEASING_UNITS_TIMED_OUT = 6,
        UNITS_RELEASED_TIMED_OUT = 7,
        RELEASING_UNITS = 8,
        UNITS_RELEASED = 9,
        /// <summary>
        /// FIRST_STATE and END_STATE hold the highest values, not the ends of the sequence.
        /// </summary>
        FIRST_STATE = 10,
        END_STATE = 11
    }
}
