/*
 * ColumnManagerRow subclass whose fitted height is exactly the base class result, passed through
 * unchanged.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
    using Xceed.Grid;

    public class printColumnManagerRow : ColumnManagerRow
    {
        public printColumnManagerRow()
        {
        }

        public override int GetFittedHeight(AutoHeightMode mode)
        {
            return base.GetFittedHeight (mode);
        }
    }
}
