/*
 * ColumnManagerCell subclass whose fitted height is exactly the base class result, passed through
 * unchanged.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
    using Xceed.Grid;

    public class printColumnManagerCell : ColumnManagerCell
    {
        public printColumnManagerCell()
        {
        }

        public override int GetFittedHeight(AutoHeightMode mode)
        {
            return base.GetFittedHeight (mode);
        }
    }
}
