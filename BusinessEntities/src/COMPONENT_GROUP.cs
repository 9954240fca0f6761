namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// COMPONENT_GROUP values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum COMPONENT_GROUP
    {
        GROUP_1 = 0
    }
}
