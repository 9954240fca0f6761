namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Kind of change sent with an entity. Receivers (ServerCommunicator.sendChangedEntity,
    /// GuiCallback/EntityHolder, PDACallback) test CREATED, UPDATED and DELETED; the other names are
    /// spellings the screens send for the same three kinds and share their values.
    /// </summary>
    public enum Status
    {
        CREATED = 0,
        UPDATED = 1,
        DELETED = 2,
        CHANGE = UPDATED,
        CHANGED = UPDATED,
        Change = UPDATED,
        Changed = UPDATED,
        Created = CREATED,
        Delete = DELETED,
        EDIT = UPDATED,
        MODIFIED = UPDATED,
        Modified = UPDATED,
        New = CREATED,
        STATUS_CHANGED = UPDATED,
        ST_UPDATE = UPDATED,
        UPDATE = UPDATED,
        Update = UPDATED,
        Updated = UPDATED,
        _GridChanged = UPDATED,
        eS_Changed = UPDATED
    }
}
