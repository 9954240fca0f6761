/*
 * Relay contact type, stored as 0 for NC and 1 for NO.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ALARM_RELAY_TYPE
    {
        NC = 0,
        NO = 1,
    }

}
