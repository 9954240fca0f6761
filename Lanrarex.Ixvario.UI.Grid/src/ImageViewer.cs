using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid ;

namespace Lanrarex.Ixvario.UI.Grid
{
	/// <summary>
	/// Cell viewer for the Xceed Grid that paints one of two images
	/// depending on whether the cell value stands for an active or a not active state.
	/// </summary>
	
	public class ImageViewer : ICellViewer
	{
		#region "Members"


		private System.Drawing.Bitmap m_bitmapBatchActive=null;
		private System.Drawing.Bitmap m_bitmapBatchNotActive=null;
		#endregion


		public System.Drawing.Bitmap BitmapBatchActive
		{
			set
			{
				m_bitmapBatchActive=value;
			}
			get
			{
				return m_bitmapBatchActive;
			}
		}

		public System.Drawing.Bitmap BitmapBatchNotActive
		{
			set
			{
				m_bitmapBatchNotActive=value;
			}
			get
			{
				return m_bitmapBatchNotActive;
			}
		}

		#region "ICellViewer"
		/// <summary>
		/// BitmapBatchActive must be set before the grid measures or paints, because its size is
		/// read without a null check.
		/// </summary>
		int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode)
		{
				return m_bitmapBatchActive.Height;
		}



		int ICellViewer.GetFittedWidth(Cell cell)
		{
			return -1;
		}



		/// <summary>
		/// Int 1 or true draws the active image, int 2 or false the inactive one. Other ints draw
		/// nothing but still report the cell as painted. Non-int, non-bool values return false.
		/// </summary>
		bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
		{
			int imageWidth = m_bitmapBatchActive.Width;
			int offset=e.DisplayRectangle.X;
			if(cell.Value is int){
				if((1==(int)cell.Value) &&  m_bitmapBatchActive!=null){
					// The image is drawn at the cell's left + image width + 6, e.g. 22 pixels in for a 16-pixel image,
					// stretched to the cell height.
					offset=offset+imageWidth+6;
					e.Graphics.DrawImage(m_bitmapBatchActive,offset,e.DisplayRectangle.Y,imageWidth,e.DisplayRectangle.Height) ;
				}else if((2==(int)cell.Value) && m_bitmapBatchNotActive!=null){
					offset=offset+imageWidth+6;
					e.Graphics.DrawImage(m_bitmapBatchNotActive,offset,e.DisplayRectangle.Y,imageWidth,e.DisplayRectangle.Height) ;
				} 
				return true;
			}else if(cell.Value is bool){
				if((bool)cell.Value && m_bitmapBatchActive!=null){
					offset=offset+imageWidth+6;
					e.Graphics.DrawImage(m_bitmapBatchActive,offset,e.DisplayRectangle.Y,imageWidth,e.DisplayRectangle.Height) ;
				}else if(!(bool)cell.Value && m_bitmapBatchNotActive!=null){
					offset=offset+imageWidth+6;
					e.Graphics.DrawImage(m_bitmapBatchNotActive,offset,e.DisplayRectangle.Y,imageWidth,e.DisplayRectangle.Height) ;
				} 
				return true;
			}else{
				return false;
			}
		}
		#endregion
	}
}
