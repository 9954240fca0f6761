namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// What a residue-free intake takes in: 0 = own intake (feeding mixture), 1 = pen intake.
    /// </summary>
    public enum RESIDUE_FREE_INTAKE_OF
    {
        FEEDING_MIXTURE = 0,
        PEN_INTAKE = 1
    }
}
