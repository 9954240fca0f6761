/*
 * Lists intake component groups with fixed int values 0 to 20, numbered in name order.
 * KOMPONENT_10 is therefore 3 and lies between KOMPONENT_1 (2) and KOMPONENT_2 (4). MixIntake
 * starts with NOT_USED (16).
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// INTAKE_COMPONENT_GROUP values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum INTAKE_COMPONENT_GROUP
    {
        CEREAL_GROUP = 0,
        CONCENTRATE_GROUP = 1,
        KOMPONENT_1 = 2,
        KOMPONENT_10 = 3,
        KOMPONENT_2 = 4,
        KOMPONENT_3 = 5,
        KOMPONENT_4 = 6,
        KOMPONENT_5 = 7,
        KOMPONENT_6 = 8,
        KOMPONENT_7 = 9,
        KOMPONENT_8 = 10,
        KOMPONENT_9 = 11,
        LIQUID_RATION_GROUP = 12,
        MILK_CONCENTRATE = 13,
        MILK_PREPARATION_GROUP = 14,
        NONE = 15,
        NOT_USED = 16,
        PROTEIN_URINE_GROUP = 17,
        PROTEIN_WHEY_RICH_CONCENTRATE = 18,
        VITAMIN_MINERAL_GROUP = 19,
        WATER_TOLERANT_CONCENTRATE = 20
    }
}
