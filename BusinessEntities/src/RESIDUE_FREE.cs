namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// RESIDUE_FREE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum RESIDUE_FREE
    {
        ACTIVE = 0,
        NO = 1,
        NOT_ACTIVE = 2,
        Restmaengder_beregnes_i_forhold_til_rest = 3,
        Restmaengder_ignoreres = 4
    }
}
