namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Digital feed pump speed. OFF = 0, fast = 1, medium = 2, slow = 3 as listed in the tank-emptying step.
    /// </summary>
    public enum FEED_PUMP_SPEED
    {
        STOP = 0,
        FAST = 1,
        MEDIUM = 2,
        SLOW = 3,
        ANIMAL_INFORMATION_SYSTEM = 4,
        DigitalSpeed0 = 5,
        DigitalSpeed1 = 6,
        DigitalSpeed2 = 7,
        DigitalSpeed3 = 8,
        HIGH = 9,
        IDLE = 10,
        MIDDLE = 11,
        NORMAL_FAST = 12,
        NORMAL_SLOW = 13,
        PLANNED_VALUE = 14,
        TRANSFER_MIX = 15,
        forward_max_speed = 16,
        forward_target_speed = 17,
        off = 18,
        use_program_header = 19
    }
}
