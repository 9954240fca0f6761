namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// What a dry-feed mix intake is for (DF_MixIntake.IntakeFor), stored as an int; keep the numbers when adding members.
    /// </summary>
    public enum DF_INTAKE_FOR
    {
        Stir_top = 0,
        Stir_Down = 1,
        LEFT_RECEIVER = 2,
        RIGHT_RECEIVER = 3
    }
}
