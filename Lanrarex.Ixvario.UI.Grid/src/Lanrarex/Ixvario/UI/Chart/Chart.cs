/*
 * Hosts a ChartFX chart inside a WinForms user control, docked to fill it, and offers a few
 * setters for styling, header and axis titles, and zoom. The constructor builds the inner chart in
 * InitializeComponent and then applies default styling through _initChart, so chartfx exists
 * before any other member uses it. The constructor, _initChart and _setHeaderText log any
 * exception through GridLogger and then rethrow it, so callers still see the failure.
 * setSilverGradient repeats the gradient steps of _initChart with a gray start color, so calling
 * it after construction replaces the green background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Chart
{
	public class Chart : System.Windows.Forms.UserControl
	{
		//======================================================
		//++++++++++++++++++ begin CodeToken ++++++++++++++++++
		#region Code Written by the Wizard
	    public SoftwareFX.ChartFX.Chart chartfx;
	    /// <summary>
	    /// Dispose releases this container only when it is non-null; InitializeComponent never
	    /// assigns it.
	    /// </summary>
	    private System.ComponentModel.Container components = null;
		#endregion
		//+++++++++++++++++++ end CodeToken +++++++++++++++++++
		//======================================================

		public Chart()
		{
			try
			{
				//++++++++++++++++++ begin CodeToken ++++++++++++++++++
				#region Code Written by the Wizard
			    // This call is needed by the Windows Form Designer.
				InitializeComponent();
				#endregion
				//+++++++++++++++++++ end CodeToken +++++++++++++++++++

				//======================================================
				//++++++ place your code after this InitCode token +++++
				_initChart();
				//+++++++++++++++++ end of your code ++++++++++++++++++
				//======================================================
			}
			catch(Exception ex)
			{
				// Logs the message and stack trace, then rethrows with a bare throw so the
				// original stack trace is kept.
				GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				throw;
			}
		}

		//======================================================
		//++++++++++++++++++ begin CodeToken ++++++++++++++++++
		#region Code Written by the Wizard
		private void InitializeComponent()
		{
			this.chartfx = new SoftwareFX.ChartFX.Chart();
			this.SuspendLayout();
			// 
			// chartfx
			// 
			this.chartfx.BackColor = System.Drawing.SystemColors.Control;
			this.chartfx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chartfx.Location = new System.Drawing.Point(0, 0);
			this.chartfx.Name = "chartfx";
			this.chartfx.Size = new System.Drawing.Size(544, 448);
			this.chartfx.TabIndex = 0;
			this.Controls.Add(this.chartfx);
			// 
			// Chart
			// 
			this.Name = "Chart";
			this.Size = new System.Drawing.Size(544, 448);
			this.ResumeLayout(false);

		}
		#endregion
		//+++++++++++++++++++ end CodeToken +++++++++++++++++++
		//======================================================
		
		public void _initChart()
		{
			try
			{
				// If chartfx has not been created yet, the method does nothing.
				if (chartfx!=null)
				{
					this.chartfx.Zoom = false;
					this.chartfx.Highlight.Enabled = false;
					this.chartfx.TipMask = "";
					// Removes any series values so a new control starts with no data.
					this.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);
					this.chartfx.SetMessageText(SoftwareFX.ChartFX.MessageText.NoData.ToString(), "");
					this.chartfx.ContextMenus = false;
			//============Stretch ND backgroup =============
					this.chartfx.Scheme = SoftwareFX.ChartFX.Scheme.XP;

					// One gradient object is built and assigned to both the outer and the inner
					// background below, so both areas share the same light green to white
					// diagonal.
					SoftwareFX.ChartFX.Borders.GradientBackground g = 
						new SoftwareFX.ChartFX.Borders.GradientBackground(SoftwareFX.ChartFX.Borders.GradientType.LeftDiagonal);
					g.Color[0] = System.Drawing.Color.LightGreen;
					g.Color[1] = System.Drawing.Color.White;
					// Positions and factors are set in matching order to 0, 0.5 and 1.
					g.Position[0] = 0;
					g.Position[1] = 0.5f;
					g.Position[2] = 1;
					g.Factor[0] = 0;
					g.Factor[1] = 0.5f;
					g.Factor[2] = 1;
	
					this.chartfx.BackObject = g;
					this.chartfx.InsideBackObject = g;
					this.chartfx.AxisY.Line.Color = Color.Black;
					this.chartfx.AxisX.Line.Color = Color.Black;
					//============End==============
				}
			}
			catch(Exception ex) 
			{
				GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				throw;
			}
		}

		/// <summary>
		/// Uses chartfx directly, so it must be called after construction; the last call between
		/// this and _initChart decides the background.
		/// </summary>
		public void setSilverGradient() 
		{
			SoftwareFX.ChartFX.Borders.GradientBackground g = 
				new SoftwareFX.ChartFX.Borders.GradientBackground(SoftwareFX.ChartFX.Borders.GradientType.LeftDiagonal);
			g.Color[0] = System.Drawing.Color.DarkGray;
			g.Color[1] = System.Drawing.Color.White;
			g.Position[0] = 0;
			g.Position[1] = 0.5f;
			g.Position[2] = 1;
			g.Factor[0] = 0;
			g.Factor[1] = 0.5f;
			g.Factor[2] = 1;
	
			this.chartfx.BackObject = g;
			this.chartfx.InsideBackObject = g;
			this.chartfx.AxisY.Line.Color = Color.Black;
			this.chartfx.AxisX.Line.Color = Color.Black;
		}

		/// <summary>
		/// Turns zooming on or off; _initChart switches it off by default.
		/// </summary>
		public void _AllowZoom(Boolean b)
		{	
			this.chartfx.Zoom = b;		
		}

		public void _setupHighlight()
		{
		}

		public void _setupTipMask()
		{
		}

		public void _setupGaps(System.Drawing.Rectangle rec)
		{
		}

		public void _setupGradient()
		{
		}

		public void _setupContextMenus()
		{
		}

		public void _setupGalleryType()
		{
		}

		public void _setupAxisY_GridLineStyle()
		{
		}

		public void _setupAxisX_GridLineStyle()
		{
		}

		public void _setupAxisY_MinValue()
		{
		}

		public void _setupAxisY_MaxValue()
		{
		}

		public void _setupAxisX_MinValue()
		{
		}

		public void _setupAxisX_MaxValue()
		{
		}


		public void _setupAxisY_Step()
		{
		}

		public void _setupAxisX_Step()
		{
		}

		public void _setupGridLines()
		{
		}

		public void _setHeaderText(string text)
		{
			try
			{
				//remove existing titles
				for (int i = this.chartfx.Titles.Count - 1; i >= 0; i--)
				{
					SoftwareFX.ChartFX.TitleDockable tmp= this.chartfx.Titles[i];
					//NOTE: use Default to clear titles
					if (tmp.DockArea==SoftwareFX.ChartFX.DockArea.Default) this.chartfx.Titles.RemoveAt(i);
				}
			
				SoftwareFX.ChartFX.TitleDockable nt = new SoftwareFX.ChartFX.TitleDockable();
				nt.Font = new System.Drawing.Font("Arial", 9.75F,
					System.Drawing.FontStyle.Bold,
					System.Drawing.GraphicsUnit.Point,
					((System.Byte)(0)));
				nt.TextColor=System.Drawing.Color.DarkGreen;
				nt.DockArea = SoftwareFX.ChartFX.DockArea.Default;
				nt.Text = text;
				// Appends the single new title after the removals.
				this.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {nt});
			}
			catch(Exception ex) 
			{
				GridLogger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				throw;
			}
		}

		/// <summary>
		/// Write-only: the axis title can be set through this control but not read back.
		/// </summary>
		public string _TitleAxisY
		{
			set{ this.chartfx.AxisY.Title.Text = value;}
		}

		public string _TitleAxisX
		{
			set{ this.chartfx.AxisX.Title.Text = value;}
		}

		//++++++++++++++++++ begin CodeToken ++++++++++++++++++
		#region Code Written by the Wizard
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on explicit disposal; base.Dispose then
			// disposes the child controls, including chartfx.
			if(disposing)
			{
				if (components!=null) components.Dispose();	
			}
			base.Dispose(disposing);
		}
		#endregion
		//+++++++++++++++++++ end CodeToken +++++++++++++++++++
		//======================================================
	}
}
