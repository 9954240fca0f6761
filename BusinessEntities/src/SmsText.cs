namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Text of an SMS sent through SendSms; its parameters travel beside it. Stored as an int.
    /// </summary>
    public enum SmsText
    {
    }
}
