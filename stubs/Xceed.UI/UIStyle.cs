// Stand-in for the Xceed UI library (Xceed.UI.dll), written from the ObdeNix callers only.
namespace Xceed.UI
{
    /// <summary>Look of the Xceed controls. The stand-in grid draws one plain look for every value.</summary>
    public enum UIStyle
    {
        WindowsXP,
        Office2010
    }

    /// <summary>Named by an alias in ProgramProcessesCC.ValidateTextboxAndDateTimePicker.cs; nothing uses it.</summary>
    public class AdvParams
    {
    }

    /// <summary>Holds CloseReason, named by an alias in ProgramProcessesCC.ValidateTextboxAndDateTimePicker.cs; nothing uses it.</summary>
    public class DockPane
    {
        public enum CloseReason
        {
        }
    }
}

namespace Xceed.UI.Misc
{
    // Named only in a using directive; the namespace needs a type to exist.
    internal static class NamespacePlaceholder
    {
    }
}
