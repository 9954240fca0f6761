/*
 * Draws a grid cell's text in vertical direction and measures it so the grid can size the cell. A
 * long single-line value containing spaces is split into word groups shorter than maxLength, which
 * are joined last group first. A non-empty viewerValue replaces this wrapping. The measuring and
 * painting paths all go through DivideString and the same vertical StringFormat.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
	/// <summary>
	/// 文字を少しでも見やすくするために縦書き表示を実装するビュアークラス
	/// </summary>
	public class VerticalTextViewer : Label, ICellViewer
	{
		/// <summary>
		/// A word group grows only while the joined text stays shorter than this value.
		/// </summary>
		private int maxLength = 15;
		private StringFormatFlags sff = StringFormatFlags.DirectionVertical;
		private StringFormat vcFormat;
		private string viewerValue = "";
		public VerticalTextViewer()
		{
			vcFormat = new StringFormat( sff );
			vcFormat.Alignment = StringAlignment.Near;
		}

		public int GetFittedHeight( Cell cell, AutoHeightMode mode )
		{
			using ( Graphics g = this.CreateGraphics() )
			{
				return ( int )g.MeasureString( this.DivideString( cell.Value.ToString() ), cell.Font, new PointF( 0f, 0f ), this.vcFormat ).Height;
			}
		}

		public int GetFittedWidth( Cell cell )
		{
			using ( Graphics g = this.CreateGraphics() )
			{
				// Adds five pixels of padding to the measured width; PaintCellValue centers the
				// text using this width.
				return ( int )g.MeasureString( this.DivideString( cell.Value.ToString() ), cell.Font, new PointF( 0f, 0f ), this.vcFormat ).Width + 5;
			}
		}

		private string DivideString( string orgString )
		{
			string rtnString = "";
			if ( this.viewerValue == "" )
			{
				rtnString = orgString;
				string[] words = null;
				System.Collections.ArrayList wordGroup = new System.Collections.ArrayList();
				string checkString = "";
				// Wrapping runs only when the text exceeds maxLength, has no CRLF and contains a
				// space; otherwise wordGroup stays empty and the original text is returned
				// trimmed.
				if ( orgString.Length > this.maxLength && orgString.IndexOf( "\r\n" ) < 0 && orgString.IndexOf( " " ) > -1 )
				{
					rtnString = "";
					words = orgString.Split( ' ' );
					for ( int i = 0; i < words.Length; i++ )
					{
						wordGroup.Add( words[ i ] + " " );
						while ( i + 1 < words.Length )
						{
							// For example, with maxLength 15, group "ab " plus next word "cd"
							// gives "ab cd" (length 5), so the word is merged and i advances.
							checkString = wordGroup[ wordGroup.Count - 1 ].ToString() + words[ i + 1 ];
							if ( checkString.Length < maxLength )
							{
								wordGroup[ wordGroup.Count - 1 ] = checkString + " ";

								i++;
							}
							else
							{
								break;
							}
						}

						wordGroup[ wordGroup.Count - 1 ] = ( ( string )wordGroup[ wordGroup.Count - 1 ] ) + "\r\n";
					}
				}

				// Groups are appended from last to first, and Trim then drops the final line
				// break.
				for ( int i = wordGroup.Count - 1; i >= 0; i-- )
				{
					rtnString += wordGroup[ i ].ToString();

				}
				rtnString = rtnString.Trim();
			}
			else
			{
				rtnString = this.viewerValue;
			}
			return rtnString;
		}

		public bool PaintCellValue( GridPaintEventArgs e, Cell cell )
		{
			try
			{
				Graphics g = e.Graphics;
				Console.WriteLine( e.ClientRectangle.Width );
				Brush valueBrush = System.Drawing.Brushes.Black;

				cell.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;

				// The X offset centers the measured width in the client rectangle.
				g.DrawString( this.DivideString( cell.Value.ToString() ), cell.Font, valueBrush,
					( e.ClientRectangle.Width - this.GetFittedWidth( cell ) ) / 2, 0, this.vcFormat );
			}
			catch ( Exception ex )
			{
				GridLogger.Instance.logMessage( "Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace );
				// Rethrows after logging, so the grid still sees the failure.
				throw;
			}
			return true;
		}
	}
}
