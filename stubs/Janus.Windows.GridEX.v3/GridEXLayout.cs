// Stand-in for Janus.Windows.GridEX.GridEXLayout (Janus.Windows.GridEX.v3.dll): the designer's saved layout of a grid.
// The string is kept; the layout is taken from the DataSource and the column settings the program makes instead.
namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public string LayoutString { get; set; }
    }
}
