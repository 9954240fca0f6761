/*
 * Picks relay 1 to 6 by matching value, or NONE as 0.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum AUX
    {
        NONE = 0,
        RELAY_1 = 1,
        RELAY_2 = 2,
        RELAY_3 = 3,
        RELAY_4 = 4,
        RELAY_5 = 5,
        RELAY_6 = 6,
    }
}
