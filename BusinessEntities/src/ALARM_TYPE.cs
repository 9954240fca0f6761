/*
 * Marks an alarm as soft, 0, or hard, 1.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ALARM_TYPE
    {
        SOFT = 0,
        HARD = 1,
    }
}
