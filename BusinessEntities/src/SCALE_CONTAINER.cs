namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Container of a scale whose dry-feed content is asked for (getDFContentOfScale).
    /// </summary>
    public enum SCALE_CONTAINER
    {
        ALL = 0,
        MIXTANK = 1,
        SUBCONTAINER_1 = 2,
        SUBCONTAINER_2 = 3
    }
}
