/*
 * Numbers alarm and event messages, with UNKNOWN as 0.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ALARMS_EVENTS_MESSAGE
    {
        UNKNOWN = 0,

        // ALARM
        ANALOG_INPUT_FAILURE = 1,
        INDOOR_TEMPERATURE_FAILURE = 2,
        OUTDOOR_TEMPERATURE_FAILURE = 3,
        HIGH_TEMPERATURE = 4,
        LOW_TEMPERATURE = 5,
        HUMIDITY_FAILURE = 6,
        PRESSURE_FAILURE = 7,
        COMMUNICATION_LOST = 8,
        WATER_OVERFLOW = 9,
        FEED_OVERFLOW = 10,
        AUX = 11,
        HIGH_PRESSURE= 12,
        LOW_PRESSURE = 13,
        POTENTIOMETER = 14,

        // EVENT
        POWER_ON = 101,
        RESET = 102,
        COLD_START = 103,
        UPDATED = 104,
        READ_FAIL = 105,
        WRITE_FAIL = 106,
        /// <summary>
        /// UPDATE_COMMAND is a second name for 104, not a separate message.
        /// </summary>
        UPDATE_COMMAND = UPDATED

    }

}
