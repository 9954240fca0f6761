namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// INTAKE_TYPE values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum INTAKE_TYPE
    {
        AUTOMATIC = 0,
        COMPONENTE = 1,
        COMPOSITE = 2,
        FOR_PEN = 3,
        INACTIVE = 4,
        MIXTURE = 5,
        SIMPLE = 6
    }
}
