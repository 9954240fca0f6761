// Stand-in for Xceed.SmartUI.Licenser (Xceed.SmartUI.dll): holds the licence key the program sets; nothing is checked.
namespace Xceed.SmartUI
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }
}
