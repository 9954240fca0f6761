namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// DF_DELIVER_FROM values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum DF_DELIVER_FROM
    {
        DIRECTLY_FOR_ORDERER = 0,
        From_mixer = 1,
        ORDERED_ANOTHER_TANK = 2,
        SCALE = 3,
        SEND_PLANT_COMMAND = 4,
        SEND_SCALE_COMMAND = 5,
        Stand_By = 6
    }
}
