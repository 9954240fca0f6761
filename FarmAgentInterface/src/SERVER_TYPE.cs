namespace FarmAgentInterface
{
    /// <summary>
    /// What a server registered at the farm agent is.
    /// </summary>
    public enum SERVER_TYPE
    {
        /// <summary>A plant server (PDB); shown on the login screen under its farm.</summary>
        PDB_SERVER,
        /// <summary>The master plant server; it serves the overview database.</summary>
        MASTER_PDB_SERVER,
        /// <summary>A farm database serving the farms in its FarmIds.</summary>
        FARM_DATABASE,
        PDA_SERVER,
        /// <summary>Typed in by the user on the login screen; never sent to an agent.</summary>
        MANUAL_ADDED_PDB_SERVER
    }
}
