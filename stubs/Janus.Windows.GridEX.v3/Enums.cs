// Stand-in for the enumerations of Janus.Windows.GridEX (Janus.Windows.GridEX.v3.dll) that the program sets.
namespace Janus.Windows.GridEX
{
    /// <summary>How a combo is edited; DropDownList only allows picking a row.</summary>
    public enum ComboStyle
    {
        DropDownList
    }

    public enum ImageVerticalAlignment
    {
        Center,
        Top,
        Middle,
        Near,
        Bottom,
        Far
    }

    public enum ButtonAppearance
    {
        Regular,
        Flat
    }

    public enum ScrollBars
    {
        Auto,
        Vertical
    }

    public enum InheritableBoolean
    {
        False
    }

    public enum EditMode
    {
        SelectOnClick
    }
}
