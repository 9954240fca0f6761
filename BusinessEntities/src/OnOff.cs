namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// OnOff values, stored as ints; keep the numbers when adding members.
    /// </summary>
    public enum OnOff
    {
        // The variable speed and alarm switches of Mode settings (V_ViewControlMode.cs), 0 in every room until
        // set; their cells and drop-downs show the texts CLIENT_LANGUAGE OFF and ON ("Off", "On"), which
        // buildDictionaryEntryListWithEnums looks up by member name (V_SuperCC.cs:984-991).
        OFF = 0,
        ON = 1
    }
}
