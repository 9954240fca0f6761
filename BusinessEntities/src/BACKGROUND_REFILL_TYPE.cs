/*
 * Kinds of background refill: slow feeding, sow feeding or section feeding.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum BACKGROUND_REFILL_TYPE
    {
        SLOW_FEEDING = 0, 
        SOW_FEEDING = 1,
        SECTION_FEEDING = 2
    }
}
