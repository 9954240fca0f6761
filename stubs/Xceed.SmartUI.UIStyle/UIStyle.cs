// Stand-in for Xceed.SmartUI.UIStyle.UIStyle (Xceed.SmartUI.UIStyle.dll): the look a SmartUI control is drawn in.
namespace Xceed.SmartUI.UIStyle
{
    public enum UIStyle
    {
        System,
        Office2003,
        Office2007Blue,
        Office2010,
        Xceed2007,
        Style3
    }
}
