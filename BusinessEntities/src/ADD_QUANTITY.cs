/*
 * Ways and moments to add a quantity; several groups of names reuse the values 0 to 3, so one
 * number stands for several members.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public enum ADD_QUANTITY
    {
        NONE = 0,
        ADD = 1,
        MIN_QUANTITY = 2,
        DECREMENT = 3,
        DoNotAddQuantity = NONE,
        IF_NEW_INTAKE_IS_INCOMPLETE = 1,
        ALWAYS = 2,
        IF_PREVIOUS_TANKED_QUANTITY_EMPTIED = 3,
        /// <summary>
        /// From 4 up to 14 each value has a single name.
        /// </summary>
        AddQuantityToFirstTankPipe = 4,
        AddQuantityToEntireTank = 5,
        AddQuantityToPen = 6,
        ADD_AFTER_FILLING = 7,
        ADD_AFTER_MIXING = 8,
        ADD_AFTER_INTAKE = 9,
        ADD_PER_INTAKE = 10,
        OneStepAtATime = 11,
        TwoStepsAtATime = 12,
        AllStepsAtATime = 13,
        RegardlessOfTemperature = 14
    }
}
