// Stand-in for the Xceed Grid library (Xceed.Grid.dll), written from the ObdeNix callers only.
using System;

namespace Xceed.Grid
{
    /// <summary>Holds the licence key the program sets at start; nothing checks it.</summary>
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    /// <summary>Marks a property the designer should copy to the rows made from a template.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ApplyToDesignerAttribute : Attribute
    {
        public ApplyToDesignerAttribute(bool apply)
        {
            Apply = apply;
        }

        public bool Apply { get; private set; }
    }

    /// <summary>How a row or a header row finds its height.</summary>
    public enum AutoHeightMode
    {
        None,
        Minimum,
        AllContent,
        WordWrap,
        WordWrapScrollbar,
        WrapExpandHeight,
        Computed,
        UseCellHeight,
        Default,
        ContainerSize,
        BestFit
    }

    public enum SortDirection
    {
        None,
        Ascending,
        Descending
    }

    public enum HorizontalAlignment
    {
        Left,
        Center
    }

    /// <summary>Whether a data row shows the box that expands its detail grids.</summary>
    public enum ShowPlusMinus
    {
        Always,
        Never
    }

    public enum ScrollDirection
    {
        ScrollLeft,
        Top
    }

    /// <summary>Draws the value of a cell. Returning false lets the grid draw the value as text.</summary>
    public interface ICellViewer
    {
        bool PaintCellValue(GridPaintEventArgs e, Cell cell);
        int GetFittedHeight(Cell cell, AutoHeightMode mode);
        int GetFittedWidth(Cell cell);
    }

    /// <summary>
    /// Edits the value of a cell. The grid puts the editor (a control) over the cell, hands it the
    /// value with SetControlValue and takes the edited value back with GetControlValue.
    /// </summary>
    public interface ICellEditor
    {
        void SetControlValue(object value, IFormatProvider customFormatProvider);
        object GetControlValue();
    }
}

namespace Xceed.Grid.Behaviors { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.DataCards { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.DataCardView { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.DataServices { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.Printing { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.Renderers { internal static class NamespacePlaceholder { } }
namespace Xceed.Grid.Triggers { internal static class NamespacePlaceholder { } }
namespace Xceed.Utils { internal static class NamespacePlaceholder { } }
namespace Xceed.Utils.Collections { internal static class NamespacePlaceholder { } }
namespace Xceed.Utils.Data { internal static class NamespacePlaceholder { } }
namespace Xceed.Utils.TypeConversion { internal static class NamespacePlaceholder { } }
namespace Xceed.Shared { internal static class NamespacePlaceholder { } }
namespace Xceed.EditorTools.Shared.Panels { internal static class NamespacePlaceholder { } }
