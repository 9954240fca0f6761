/*
 * Activation methods as integers; several naming schemes overlap on the values 0 to 4, so one
 * stored number matches more than one member.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ACTIVATIONMETHOD
    {
        RELEASE = 0,
        PULL = 1,
        HOLD = 2,
        CONTINUE = 3,
        /// <summary>
        /// NotSet shares 0 with RELEASE, so converting 0 back to a name may give either.
        /// </summary>
        NotSet = 0,
        Level = 1,
        Pulse = 2,
        Timedpulse = 3,
        DATE_AND_TIME = 1,
        SENSOR_OR_PUSHBUTTON = 2,
        OPERATOR = 3,
        DATE_AND_TIME_AND_SENSOR_OR_PUSHBUTTON_AND_OPERATOR = 4
    }
}
