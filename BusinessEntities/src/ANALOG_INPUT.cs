/*
 * What an analog input is used for, with NONE as 0.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ANALOG_INPUT
    {
        NONE = 0,
        POTENTIOMETER = 1,
        PRESSURE = 2,
    }
}
