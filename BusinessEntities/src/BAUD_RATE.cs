/*
 * Each member's value equals its baud rate, so casting to int yields the rate directly.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum BAUD_RATE
    {
        BAUD_1200 = 1200, 
        BAUD_2400 = 2400, 
        BAUD_4800 = 4800, 
        BAUD_9600 = 9600, 
        BAUD_19200 = 19200, 
        BAUD_38400 = 38400
    }
}
