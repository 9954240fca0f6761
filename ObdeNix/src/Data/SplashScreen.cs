using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.Data
{
	//*********************************************************************
	// Lanrarex.Ixvario.UI.Data.SplashScreen
	//
	// Description:	- Start-up picture shown by Main while the libraries are
	//                checked and the main window is built.
	//
	// Notes:		- Shown on the calling (main) thread; Main's DoEvents
	//                lets it paint. StartForm_Load closes it.
	//*********************************************************************

	public class SplashScreen : System.Windows.Forms.Form
	{
		private static SplashScreen splash = null;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;

		private SplashScreen()
		{
			InitializeComponent();
			lblVersion.Text = "v." + Application.ProductVersion;
		}

		/// <summary>
		/// Shows the splash screen; a second call while it is shown does nothing.
		/// </summary>
		public static void ShowSplashScreen()
		{
			if (splash == null)
			{
				splash = new SplashScreen();
				splash.Show();
				splash.Refresh();
			}
		}

		/// <summary>
		/// Closes the splash screen if it is shown.
		/// </summary>
		public static void CloseForm()
		{
			if (splash != null)
			{
				splash.Close();
				splash.Dispose();
				splash = null;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
			this.lblProduct.ForeColor = System.Drawing.Color.DarkGreen;
			this.lblProduct.Location = new System.Drawing.Point(0, 60);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(400, 70);
			this.lblProduct.Text = "ObdeNix";
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(0, 140);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(400, 20);
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashScreen
			// 
			this.BackColor = System.Drawing.Color.FromArgb(201, 241, 218);
			this.ClientSize = new System.Drawing.Size(400, 220);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
