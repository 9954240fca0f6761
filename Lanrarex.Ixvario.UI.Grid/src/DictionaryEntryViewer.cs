/*
 * Paints a cell by looking up its value in DataSource, a list of DictionaryEntry items, and
 * drawing the Value of the first entry whose key matches. It returns false when no key matches, or
 * when anything throws, as a null DataSource or cell value does.
 */
using System;
using System.Collections;

using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
	public class DictionaryEntryViewer: ICellViewer
	{
        private System.Collections.ArrayList datasource;
        
		public DictionaryEntryViewer()
		{
		}
            
		public System.Collections.ArrayList DataSource
		{
			set { datasource = value; }
			get { return datasource; }
		}

		#region ICellViewer Members

		int  ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
		{
			return -1;
		}

		int  ICellViewer.GetFittedWidth(Cell cell)
		{
			return -1;
		}
    
		bool  ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
		{
			try
			{
				foreach(System.Collections.DictionaryEntry decAlign in datasource)
				{
					// Keys match by reference or by string form, so a key of 1 matches a cell
					// value of "1".
					if(decAlign.Key == cell.Value || decAlign.Key.ToString() == cell.Value.ToString())
                    {
						e.Graphics.DrawString(decAlign.Value.ToString(), cell.Font, System.Drawing.Brushes.Black, (System.Drawing.RectangleF) e.DisplayRectangle, cell.GetStringFormatToPaint());
						return true;
					}
				}
			}
			catch(Exception)
			{
				return false;
			}
			return false;
		}
        
		#endregion

	}
}
