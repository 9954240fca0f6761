/*
 * A preview window shows a PrintDocument in a PrintPreviewControl and keeps a zoom slider, a zoom
 * text box and a page spinner in step with it. Rendering the preview runs a print pass over the
 * document, and the EndPrint handler then reads the page count and sets the spinner's upper bound.
 * Zoom reaches the preview as a percentage divided by 100, either when the slider is released or
 * when Enter is pressed in the text box. The Print button swaps in a standard controller before
 * printing through the supplied GridPrinter.
 */
namespace Lanrarex.Ixvario.UI.Grid.Print
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using Xceed.Grid;


    /// <summary>
    /// Preview window with zoom, page selection, print and close.
    /// </summary>
    public class PreviewFrame : System.Windows.Forms.Form
    {
        private PrintDocument printDocument = null;
        private GridPrinter gridPrinter = null;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox zoomT;
        private System.Windows.Forms.Label zoomL;
        private System.Windows.Forms.TrackBar trackBar1;
        private string type = "";
        private System.Windows.Forms.Button btnClose;
    
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label lblPage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// printDocument must be a MyGridPrintDocument, because the EndPrint handler casts it to
        /// read the page count.
        /// </summary>
        public PreviewFrame(PrintDocument printDocument, GridPrinter gridPrinter, string type)
        {
		    //
		    // Required for Windows Form Designer support
		    //
		    InitializeComponent() ;			
		    this.printDocument = printDocument;
            this.printPreviewControl1.Document = printDocument;
            this.type = type;
			
			// Add Event Handlers
            this.zoomT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.zoomT_KeyPress);
			this.zoomT.LostFocus += new System.EventHandler(this.zoomT_LostFocus);
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);

            // Overrides the designer's fixed 0.3 zoom so the first view fits the window.
            this.printPreviewControl1.AutoZoom = true;
            // Rendering the preview prints the document, so EndPrint fills in the page range.
            this.printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);

            this.gridPrinter = gridPrinter;

            // Only page 1 can be chosen until the preview has been rendered.
            numericUpDown1.Maximum = 1;
        }
	        
        /// <summary>
        /// components owns only the image list. The preview control and the other child controls
        /// are released by the base form's Dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
			
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewFrame));
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblPage = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            this.zoomT = new System.Windows.Forms.TextBox();
            this.zoomL = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnPrint = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.lblPage);
            this.topPanel.Controls.Add(this.numericUpDown1);
            this.topPanel.Controls.Add(this.btnClose);
            this.topPanel.Controls.Add(this.zoomT);
            this.topPanel.Controls.Add(this.zoomL);
            this.topPanel.Controls.Add(this.trackBar1);
            this.topPanel.Controls.Add(this.btnPrint);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(584, 32);
            this.topPanel.TabIndex = 0;
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(416, 8);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(34, 16);
            this.lblPage.TabIndex = 16;
            this.lblPage.Text = "Page:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown1.Location = new System.Drawing.Point(464, 4);
            this.numericUpDown1.Minimum = new decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown1.TabIndex = 15;
            this.numericUpDown1.Value = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(520, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // zoomT
            // 
            this.zoomT.Location = new System.Drawing.Point(224, 4);
            this.zoomT.Name = "zoomT";
            this.zoomT.Size = new System.Drawing.Size(48, 20);
            this.zoomT.TabIndex = 11;
            this.zoomT.Text = "100%";
            // 
            // zoomL
            // 
            this.zoomL.Location = new System.Drawing.Point(40, 8);
            this.zoomL.Name = "zoomL";
            this.zoomL.Size = new System.Drawing.Size(40, 23);
            this.zoomL.TabIndex = 12;
            this.zoomL.Text = "Zoom:";
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.SystemColors.Control;
            this.trackBar1.Location = new System.Drawing.Point(80, 0);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Minimum = 20;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(136, 45);
            this.trackBar1.SmallChange = 5;
            this.trackBar1.TabIndex = 10;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Value = 100;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // btnPrint
            // 
            this.btnPrint.ImageIndex = 0;
            this.btnPrint.ImageList = this.imageList1;
            this.btnPrint.Location = new System.Drawing.Point(4, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(24, 24);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = false;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 32);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(584, 646);
            this.printPreviewControl1.TabIndex = 1;
            this.printPreviewControl1.Zoom = 0.3;
            // 
            // PreviewFrame
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 678);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PreviewFrame";
            this.Text = "Preview";
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closed, not disposed: under Mono a disposed modal window leaves its owners disabled.
            this.Close();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
{
	// Mono's preview control leaves its preview controller on the document after drawing the pages.
	printDocument.PrintController = new StandardPrintController();
	gridPrinter.Print(false);
}

		/// <summary>
		/// Only the text follows the slider while dragging; the zoom is applied on mouse release,
		/// so the preview re-renders once.
		/// </summary>
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			zoomT.Text = trackBar1.Value.ToString() + "%";
		}

		private void trackBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The slider's 20 to 200 range maps to zoom factors 0.2 to 2.0, so 150 gives 1.5.
			printPreviewControl1.Zoom = trackBar1.Value / 100.0;
		}
		
		private void zoomT_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter (carriage return) applies the typed zoom. Both "150%" and "150" parse to
			// 150 once the percent sign is stripped.
			if (e.KeyChar == '\r')
			{
				string str = zoomT.Text;
				if (str.Length > 0)
				{
					str = str.Replace("%","");
					int val = 0;
					try
					{
						val = Int32.Parse(str);
					} catch(Exception) {}
					// Bounds are exclusive, so 20 and 200 are rejected; unparsable text leaves val
					// at 0 and is ignored.
					if (val > trackBar1.Minimum && val < trackBar1.Maximum)
					{
						// Setting the slider from code raises no Scroll or MouseUp here, so the
						// zoom and the text are both updated explicitly below.
						trackBar1.Value = val;
						printPreviewControl1.Zoom = val / 100.0;
						// Rewrites the text in its standard form, so "150" becomes "150%".
						zoomT.Text = val.ToString() + "%";
					}
				}
			}
		}
		
		private void zoomT_LostFocus(object sender, System.EventArgs e)
		{
			string str = zoomT.Text;
			if (str.Length > 0)
			{
				str = str.Replace("%","");
				// val is a float compared with the slider's int value. A failed parse leaves 0,
				// which never equals a slider value, since the slider's minimum is 20.
				float val = 0;
				try	{ val = Int32.Parse(str);}
				catch(Exception) {}
				// Text that does not match the slider is reset to the current zoom, e.g. "abc"
				// becomes "100%".
				if ( trackBar1.Value != val) zoomT.Text = trackBar1.Value.ToString() + "%";
			}
		}

        private void printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // TotalPages holds the pages counted during this render, so the spinner stops at the
            // preview's last page. A later re-render updates the bound again.
            numericUpDown1.Maximum = ((MyGridPrintDocument)printDocument).TotalPages;
        }

        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // StartPage is zero-based, while the spinner counts from 1.
            printPreviewControl1.StartPage = (int)numericUpDown1.Value - 1;
        }
    }
}
