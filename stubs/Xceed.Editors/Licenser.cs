// Stand-in for the Xceed Editors library (Xceed.Editors.dll), written from the ObdeNix callers only.
namespace Xceed.Editors
{
    /// <summary>Holds the licence key the program sets at start; nothing checks it.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }
}
