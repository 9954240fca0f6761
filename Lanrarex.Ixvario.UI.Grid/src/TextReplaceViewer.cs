/*
 * Cell viewer for an Xceed grid that paints a cell's value replaced by its entry in a lookup
 * table. It falls back to the value's own text when there is no entry or the entry prints as
 * empty, and reports -1 for both fitted height and fitted width.
 */
using System;
using System.Windows;
using System.Drawing;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
    public class TextReplaceViewer : Xceed.Grid.ICellViewer
    {
        private System.Collections.Hashtable textList = new System.Collections.Hashtable();
        /// <summary>
        /// Keeps the caller's table by reference, so later changes to it show on the next paint.
        /// </summary>
        public TextReplaceViewer(System.Collections.Hashtable newTextList)
        {
            textList = newTextList;
        }

        #region ICellViewer Members

        int Xceed.Grid.ICellViewer.GetFittedHeight(Xceed.Grid.Cell cell, Xceed.Grid.AutoHeightMode mode)
        {
            return -1;
        }

        int Xceed.Grid.ICellViewer.GetFittedWidth(Xceed.Grid.Cell cell)
        {
            return -1;
        }

        bool Xceed.Grid.ICellViewer.PaintCellValue(Xceed.Grid.GridPaintEventArgs e, Xceed.Grid.Cell cell)
        {
            try
            {
                // A null cell value makes Hashtable.ContainsKey throw; the catch turns that, like
                // any drawing failure, into a false return.
                Object oldText = cell.Value;
                String newText = "";
                if (textList.ContainsKey(oldText))
                    newText = textList[oldText] + "";
                if (newText == "")
                    newText = cell.Value + "";

                // Always drawn in black, whatever the cell's colours.
                e.Graphics.DrawString(newText,
                    cell.Font,
                    Brushes.Black,
                    e.DisplayRectangle,
                    cell.GetStringFormatToPaint()
                    );
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
