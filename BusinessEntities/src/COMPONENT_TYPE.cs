/*
 * Names the kinds of component with fixed int values 0 to 28, in name order after BASE. A field of
 * this type that was never assigned holds 0, which reads as BASE and not as UNDEFINED (25).
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// COMPONENT_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum COMPONENT_TYPE
    {
        BASE = 0,
        BLEND = 1,
        BLENDTABLE = 2,
        BULK = 3,
        CALIBRATE = 4,
        CHEMICAL = 5,
        CHEMICALIN = 6,
        CHEMICALOUT = 7,
        CLEAN = 8,
        CONVERSION = 9,
        EMPTY = 10,
        FAT = 11,
        GRAIN = 12,
        LIQUIDFEED = 13,
        LM = 14,
        MICRO = 15,
        MICROCHEMICAL = 16,
        MINERAL = 17,
        ORIGIN = 18,
        OTHER = 19,
        PIGMENT = 20,
        PREMIX = 21,
        RECIPE = 22,
        REGULATIVE = 23,
        REGULATIVECHEMICAL = 24,
        UNDEFINED = 25,
        WATER = 26,
        WATERSCALE = 27,
        WORK = 28
    }
}
