namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PHYSICIO_EXIT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum PHYSICIO_EXIT_TYPE
    {
        ALL = 0,
        ANALOG = 1,
        ANALOG_EXIT = 2,
        ANALOG_INPUT = 3,
        ANA_IN = 4,
        ANA_OUT = 5,
        DI = 6,
        DIGITAL = 7,
        DIGITAL_EXIT = 8,
        DIGITAL_IN = 9,
        DIGITAL_INPUT = 10,
        DIGI_IN = 11,
        DIGI_OUT = 12,
        DOUT = 13,
        FeedValveGroup = 14,
        Light = 15,
        NONE_OF_THE_ABOVE = 16,
        NOT_EXIT = 17,
        PHYSIC_DI = 18,
        PHYSIC_DO = 19,
        Pipe = 20,
        Silo = 21,
        Silo_Exit = 22,
        Utilization = 23,
        VALVE_POSITION = 24,
        analogInput = 25,
        analogOutput = 26,
        digitalInput = 27,
        digitalOutput = 28,
        undefined = 29
    }
}
