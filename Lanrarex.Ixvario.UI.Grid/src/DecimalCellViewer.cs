/*
 * Draws a grid cell's value as a number with a fixed count of decimals, or as a placeholder text
 * when the value equals a chosen number. The constructors fix the decimal count, placeholder and
 * alignment flag once, and PaintCellValue reads them on every paint. Any failure while parsing or
 * drawing makes PaintCellValue return false.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;

using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
	/// <summary>
	/// Serves to format a string or numeric field to a certain
	/// number of decimal places
	/// </summary>
	public class DecimalCellViewer : ICellViewer
	{
		/// <summary>
		/// Numbers of decimals the screens pass to the constructor, cast to int.
		/// </summary>
		public enum DECIMALS
		{
			_0 = 0,
			_1 = 1,
			_3 = 3
		}

		/// <summary>
		/// Cloned so that setting NumberDecimalDigits changes a private, writable copy and not the
		/// current culture's shared format.
		/// </summary>
		private NumberFormatInfo nfi = (NumberFormatInfo) System.Globalization.CultureInfo.CurrentCulture.NumberFormat.Clone();
		private double noValue = 0;
		private string noValueStr = "";
		private bool align = false;

		public DecimalCellViewer(int decimals)
		{
			this.nfi.NumberDecimalDigits = decimals;
		}

		public DecimalCellViewer(int decimals, double noValue, string noValueStr)
		{
			this.nfi.NumberDecimalDigits = decimals;
			this.noValue = noValue;
			this.noValueStr = noValueStr;
		}

		public DecimalCellViewer(int decimals, double noValue, string noValueStr, bool align)
		{
			this.nfi.NumberDecimalDigits = decimals;
			this.noValue = noValue;
			this.noValueStr = noValueStr;
			this.align = align;
		}

		#region ICellViewer Members

		int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
		{
			return -1;
		}

		int ICellViewer.GetFittedWidth(Cell cell)
		{
			return -1;
		}
    
		bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
		{
			try
			{
				// Going through ToString accepts numeric and string values alike; a null value or
				// unparsable text throws and ends in the catch.
				double dblText = double.Parse(cell.Value.ToString());
				NumberFormatInfo nfi = this.nfi;
				string strText = "";

				// An empty noValueStr turns substitution off; with noValue 0 and noValueStr "-", a
				// value of 0 paints "-".
				if (noValueStr != "" && noValue == dblText)
					strText = noValueStr;
				else
					strText = dblText.ToString("N",nfi);


				SizeF size = e.Graphics.MeasureString(strText, cell.Font);

				// With align set, near-aligned text is moved right: it starts at the right edge
				// minus its measured width minus 2 pixels.
				if (align && cell.GetStringFormatToPaint().Alignment == StringAlignment.Near)
					e.Graphics.DrawString(strText, cell.Font, Brushes.Black, e.DisplayRectangle.Right - size.Width - 2, e.DisplayRectangle.Top, cell.GetStringFormatToPaint());
				else
					e.Graphics.DrawString(strText, cell.Font, Brushes.Black, e.DisplayRectangle, cell.GetStringFormatToPaint());
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
        
		#endregion
	}
}
