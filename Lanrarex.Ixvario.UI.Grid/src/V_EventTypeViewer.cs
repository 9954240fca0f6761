/*
 * Paints a text label in a grid cell, taken from the row's "Attribute" cell rather than the cell's
 * own value. The label is looked up in a table keyed by integer codes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid ;
using System.Collections ;

namespace Lanrarex.Ixvario.UI.Grid
{
	public class V_EventTypeViewer : ICellViewer
	{
        private Brush brush;
        private int width = 0;
        /// <summary>
        /// Hashtable lookups box the parsed int, so only keys stored as int match.
        /// </summary>
        private Hashtable texts = null ;
        private System.String suffix = "" ;

        public V_EventTypeViewer(Hashtable texts, System.String suffix)
		{
            brush=Brushes.Black ;
            this.texts = texts ;
            this.suffix = suffix;
		}

        public int GetFittedHeight(Cell cell, Xceed.Grid.AutoHeightMode mode)
        {
            return 0 ;
        }

        public int GetFittedWidth(Cell cell)
        {
            // Uses the width measured by the latest paint, so before the first paint it returns 5.
            return width + 5;
        }

        
        public bool PaintCellValue(GridPaintEventArgs e, Cell cell)
        {
            try
            {
                Font font = cell.Font ;
                System.String text = "" ;

                int val = System.Int32.Parse(cell.ParentRow.Cells["Attribute"].Value.ToString()) ;

                if ((val > 0 ) && (this.texts.ContainsKey(val)))
                    text = this.texts[val].ToString();

                // With suffix "evt", a code of 3 mapped to "Start" gives "Start evt", and an
                // unmapped 7 gives "evt(7)"; codes of zero or below always take the unmapped form.
                if(text == "")
                    text = this.suffix + "(" + val + ")" ;
                else
                    text = text + " " + this.suffix ;

                width = (int) e.Graphics.MeasureString(text, font).Width ;

                e.Graphics.DrawString(text, cell.Font, Brushes.Black, e.DisplayRectangle, ((VisualGridElement) cell).GetStringFormatToPaint());
    
            }
            catch(Exception ex)
            {
                // The failure is logged and then rethrown to the grid.
                GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                throw ;
		    }

            return true;
        }
	}
}
