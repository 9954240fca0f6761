/*
 * Separates an alarm, 0, from an event, 1.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ALARM_EVENT
    {
        ALARM = 0,      // Hardware
        EVENT = 1       // Software/USER
    }
}
