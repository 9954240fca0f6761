/*
 * Shows silos in an Xceed master grid, each row with an expandable detail grid of its batches, and
 * sends user edits at either level to the server through coh. setData reads the user's permission,
 * builds the grid from EntityHolder's shared M_siloList_Adv and marks batch status. The cell
 * handlers write an edited value into a Silo or a cloned Batch by reflection and send it. On
 * success they put the returned Silo back into the shared list while holding a lock on it. The
 * isReady flag is cleared while code changes the grid itself, so handlers fired by those changes
 * skip their work. Silo update events are marshalled onto the UI thread to rebuild detail rows,
 * and column layout and the from/to filter are stored on the user object whenever the control is
 * hidden or the filter changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Xceed;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Utils;
using Xceed.Utils.Collections;

using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Resources;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for SiloCC.
	/// </summary>
	public class SiloCC : SuperCC
	{
		/// <summary>
		/// Target of the PerformClick that showNewBatch queues after an ActualContentKg edit on a
		/// silo without batches; btnCreatebatch is wired to the same btnNewBatch_Click handler.
		/// </summary>
		private System.Windows.Forms.Button btnNewBatch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Master grid. buildGrid binds its DataSource to EntityHolder's M_siloList_Adv and gives
		/// it one DetailGridTemplate for batches, which many methods here reach as
		/// DetailGridTemplates[0] or DetailGrids[0].
		/// </summary>
		private Lanrarex.Ixvario.UI.Grid.Grid gridSilo;

		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnCreatebatch;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtBatchAna4;
		private System.Windows.Forms.Label lblBatchAna4;
		private System.Windows.Forms.TextBox txtBatchAna3;
		private System.Windows.Forms.Label lblBatchAna3;
		private System.Windows.Forms.TextBox txtBatchPrice;
		private System.Windows.Forms.Label lblBatchPrice;
		private System.Windows.Forms.TextBox txtBatchAna2;
		private System.Windows.Forms.Label lblBatchAna2;
		private System.Windows.Forms.TextBox txtBatchAna1;
		private System.Windows.Forms.Label lblBatchAna1;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Copied from imageList1 in the constructor. checkBatchStatus and buildGridInvoker use
		/// m_bitmapBatchNotActive as a master row's selector background when any of its batches is
		/// inactive.
		/// </summary>
		private System.Drawing.Bitmap m_bitmapBatchActive;
		private System.Drawing.Bitmap m_bitmapBatchNotActive;

		/// <summary>
		/// Gate shared by the handlers. Code that changes the grid itself sets it to false so that
		/// ValueChanging, filter and save handlers fired by that change return at once, then sets
		/// it back to true in a finally block. gridSilo_initializingDetailGridEvent restores the
		/// earlier value instead of forcing true.
		/// </summary>
		private bool isReady = false;		
		/// <summary>
		/// Set from the user's permission in setData: 1 makes it true, any value other than 0 and 1
		/// makes it false, and 0 or a missing permission property leaves it as it was. The last
		/// ReadOnly assignment on each batch row follows this flag.
		/// </summary>
		private bool detailGridReadOnly = false;
		/// <summary>
		/// Column layout string read from gridSilo by saveGridSettings just before it is stored on
		/// the user as Guisettings_silo.
		/// </summary>
		private string gridSettings = "";

		// used to get digits away from a string representing a double.
		private System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();

        /// <summary>
        /// Builds the controls, wires the grid's wrapper events to this class's handlers and copies
        /// the two status images. Any exception is reported with the same three-way handling used
        /// throughout the class and does not leave the constructor.
        /// </summary>
        public SiloCC()
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                //Antall digits bak komma på numbers
                provider.CurrencyDecimalDigits = 2;

                // Assigned after InitializeComponent, because the designer code ends by setting
                // Tag to an empty string and would overwrite an earlier value.
                this.Tag = "P_silocc";
                // These are events of the Grid wrapper, not raw Xceed events. The handlers are
                // wired once here and stay wired for the control's lifetime, unlike
                // siloUpdateEvent, which setData adds and OnVisibleChanged removes.
                gridSilo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridSilo_rowValidationErrorEvent);
                gridSilo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridSilo_cellValidationErrorEvent);
                gridSilo.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridSilo_cellValueChangedEvent);
                gridSilo.initializingDetailGridEvent += new Grid.Grid.InitializingDetailGridDelegate(gridSilo_initializingDetailGridEvent);
                gridSilo.currentRowChangedEvent += new Grid.Grid.CurrentRowChangedDelegate(gridSilo_currentRowChangedEvent);
                gridSilo.lostFocusEvent += new Grid.Grid.LostFocusDelegate(gridSilo_lostFocusEvent);

                // Both filter boxes lead to doWork, but only while isReady is true. Programmatic
                // changes, such as buildGrid calling _setFromField and _setToField while isReady
                // is false, therefore do not refilter or save.
                gridSilo.numericUpDownFrom.ValueChanged += new System.EventHandler(numericUpDownFrom_ValueChanged);
                gridSilo.numericUpDownTo.ValueChanged += new System.EventHandler(numericUpDownTo_ValueChanged);

                // The resource image stream must hold at least two images, or the indexer throws
                // and the catch below reports it. Index 0 becomes the active bitmap and index 1
                // the inactive one.
                m_bitmapBatchActive = new System.Drawing.Bitmap(imageList1.Images[0]);
                m_bitmapBatchNotActive = new System.Drawing.Bitmap(imageList1.Images[1]);
            }
            catch (Exception ex)
            {
                // Error handling repeated across this class. A DataValidatingException is shown
                // translated, an exception that wraps one is passed whole to the translator, and
                // anything else is logged with its stack trace and shown in an error box.
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    // Here the outer exception is passed, not the cast inner one, so the overload
                    // that takes an Exception has to unwrap it.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // Only this last branch writes to the log, so translated validation errors
                    // leave no log entry.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer,
			// following the standard dispose pattern.
			if( disposing )
			{
				if(components != null)
				{
					// components owns imageList1, because the ImageList was constructed with this
					// container.
					components.Dispose();
				}
			}
			// The base class disposes the child controls, including gridSilo and the panels.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SiloCC));
            this.btnNewBatch = new System.Windows.Forms.Button();
            this.gridSilo = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCreatebatch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtBatchAna4 = new System.Windows.Forms.TextBox();
            this.lblBatchAna4 = new System.Windows.Forms.Label();
            this.txtBatchAna3 = new System.Windows.Forms.TextBox();
            this.lblBatchAna3 = new System.Windows.Forms.Label();
            this.txtBatchAna2 = new System.Windows.Forms.TextBox();
            this.lblBatchAna2 = new System.Windows.Forms.Label();
            this.txtBatchAna1 = new System.Windows.Forms.TextBox();
            this.lblBatchAna1 = new System.Windows.Forms.Label();
            this.txtBatchPrice = new System.Windows.Forms.TextBox();
            this.lblBatchPrice = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNewBatch
            // 
            this.btnNewBatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnNewBatch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNewBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewBatch.Location = new System.Drawing.Point(104, 13);
            this.btnNewBatch.Name = "btnNewBatch";
            this.btnNewBatch.TabIndex = 1;
            this.btnNewBatch.Text = "New batch";
            this.btnNewBatch.Click += new System.EventHandler(this.btnNewBatch_Click);
            // 
            // gridSilo
            // 
            this.gridSilo._AllowColumnnOrder = true;
            this.gridSilo._AllowColumnnSort = true;
            this.gridSilo._AllowColumnResize = true;
            this.gridSilo._InsertRowVisible = false;
            this.gridSilo._MayDeleteRow = true;
            this.gridSilo._RowHeight = 16;
            this.gridSilo._SetGridBackColor = System.Drawing.SystemColors.Window;
            this.gridSilo._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gridSilo._SetGridForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSilo._SetGridHeight = 376;
            this.gridSilo._SetGridLeft = 0;
            this.gridSilo._SetGridReadOnly = false;
            this.gridSilo._SetGridTop = 0;
            this.gridSilo._SetGridVisible = true;
            this.gridSilo._SetGridWidth = 952;
            this.gridSilo._SetGridWordWrap = true;
            this.gridSilo._SetRowMaxHeight = -1;
            this.gridSilo._SetRowMinHeight = 0;
            this.gridSilo._ShowColumnRowGroupBox = true;
            this.gridSilo._ShowContextmenu = true;
            this.gridSilo._ShowLogControls = false;
            this.gridSilo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridSilo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSilo.Location = new System.Drawing.Point(0, 0);
            this.gridSilo.Name = "gridSilo";
            this.gridSilo.Size = new System.Drawing.Size(952, 408);
            this.gridSilo.TabIndex = 0;
            this.gridSilo.Tag = "";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnCreatebatch);
            this.panel4.Controls.Add(this.btnClose);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 448);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(952, 48);
            this.panel4.TabIndex = 5;
            // 
            // btnCreatebatch
            // 
            this.btnCreatebatch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCreatebatch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCreatebatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCreatebatch.Location = new System.Drawing.Point(112, 13);
            this.btnCreatebatch.Name = "btnCreatebatch";
            this.btnCreatebatch.Size = new System.Drawing.Size(112, 23);
            this.btnCreatebatch.TabIndex = 1;
            this.btnCreatebatch.Text = "New batch";
            this.btnCreatebatch.Click += new System.EventHandler(this.btnNewBatch_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtBatchAna4);
            this.panel1.Controls.Add(this.lblBatchAna4);
            this.panel1.Controls.Add(this.txtBatchAna3);
            this.panel1.Controls.Add(this.lblBatchAna3);
            this.panel1.Controls.Add(this.txtBatchAna2);
            this.panel1.Controls.Add(this.lblBatchAna2);
            this.panel1.Controls.Add(this.txtBatchAna1);
            this.panel1.Controls.Add(this.lblBatchAna1);
            this.panel1.Controls.Add(this.txtBatchPrice);
            this.panel1.Controls.Add(this.lblBatchPrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 408);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(952, 40);
            this.panel1.TabIndex = 7;
            // 
            // txtBatchAna4
            // 
            this.txtBatchAna4.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchAna4.Location = new System.Drawing.Point(824, 8);
            this.txtBatchAna4.Name = "txtBatchAna4";
            this.txtBatchAna4.ReadOnly = true;
            this.txtBatchAna4.TabIndex = 9;
            this.txtBatchAna4.TabStop = false;
            this.txtBatchAna4.Text = "";
            this.txtBatchAna4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchAna4
            // 
            this.lblBatchAna4.AutoSize = true;
            this.lblBatchAna4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBatchAna4.Location = new System.Drawing.Point(752, 11);
            this.lblBatchAna4.Name = "lblBatchAna4";
            this.lblBatchAna4.Size = new System.Drawing.Size(73, 16);
            this.lblBatchAna4.TabIndex = 8;
            this.lblBatchAna4.Text = "Crude protein";
            // 
            // txtBatchAna3
            // 
            this.txtBatchAna3.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchAna3.Location = new System.Drawing.Point(624, 8);
            this.txtBatchAna3.Name = "txtBatchAna3";
            this.txtBatchAna3.ReadOnly = true;
            this.txtBatchAna3.TabIndex = 7;
            this.txtBatchAna3.TabStop = false;
            this.txtBatchAna3.Text = "";
            this.txtBatchAna3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchAna3
            // 
            this.lblBatchAna3.AutoSize = true;
            this.lblBatchAna3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBatchAna3.Location = new System.Drawing.Point(560, 11);
            this.lblBatchAna3.Name = "lblBatchAna3";
            this.lblBatchAna3.Size = new System.Drawing.Size(57, 16);
            this.lblBatchAna3.TabIndex = 6;
            this.lblBatchAna3.Text = "Dry matter";
            // 
            // txtBatchAna2
            // 
            this.txtBatchAna2.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchAna2.Location = new System.Drawing.Point(440, 8);
            this.txtBatchAna2.Name = "txtBatchAna2";
            this.txtBatchAna2.ReadOnly = true;
            this.txtBatchAna2.TabIndex = 5;
            this.txtBatchAna2.TabStop = false;
            this.txtBatchAna2.Text = "";
            this.txtBatchAna2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchAna2
            // 
            this.lblBatchAna2.AutoSize = true;
            this.lblBatchAna2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBatchAna2.Location = new System.Drawing.Point(384, 11);
            this.lblBatchAna2.Name = "lblBatchAna2";
            this.lblBatchAna2.Size = new System.Drawing.Size(29, 16);
            this.lblBatchAna2.TabIndex = 4;
            this.lblBatchAna2.Text = "FEdr";
            // 
            // txtBatchAna1
            // 
            this.txtBatchAna1.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchAna1.Location = new System.Drawing.Point(264, 8);
            this.txtBatchAna1.Name = "txtBatchAna1";
            this.txtBatchAna1.ReadOnly = true;
            this.txtBatchAna1.TabIndex = 3;
            this.txtBatchAna1.TabStop = false;
            this.txtBatchAna1.Text = "";
            this.txtBatchAna1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchAna1
            // 
            this.lblBatchAna1.AutoSize = true;
            this.lblBatchAna1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBatchAna1.Location = new System.Drawing.Point(208, 11);
            this.lblBatchAna1.Name = "lblBatchAna1";
            this.lblBatchAna1.Size = new System.Drawing.Size(30, 16);
            this.lblBatchAna1.TabIndex = 2;
            this.lblBatchAna1.Text = "FEsv";
            // 
            // txtBatchPrice
            // 
            this.txtBatchPrice.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBatchPrice.Location = new System.Drawing.Point(72, 8);
            this.txtBatchPrice.Name = "txtBatchPrice";
            this.txtBatchPrice.ReadOnly = true;
            this.txtBatchPrice.TabIndex = 1;
            this.txtBatchPrice.TabStop = false;
            this.txtBatchPrice.Text = "";
            this.txtBatchPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBatchPrice
            // 
            this.lblBatchPrice.AutoSize = true;
            this.lblBatchPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBatchPrice.Location = new System.Drawing.Point(17, 11);
            this.lblBatchPrice.Name = "lblBatchPrice";
            this.lblBatchPrice.Size = new System.Drawing.Size(30, 16);
            this.lblBatchPrice.TabIndex = 0;
            this.lblBatchPrice.Text = "Price";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(952, 408);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.lblInfo);
            this.panel3.Controls.Add(this.gridSilo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(952, 408);
            this.panel3.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblInfo.Location = new System.Drawing.Point(304, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(171, 16);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "Click on the + sign to view details";
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SiloCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Name = "SiloCC";
            this.Size = new System.Drawing.Size(952, 496);
            this.Tag = "";
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Setup the gui components.
        /// </summary>
        public void setData()
        {
            // Everything, including the grid build, runs inside one try, and the finally at the
            // end sets isReady to true whatever fails.
            try
            {
                //Setup the helpfile
                setupHelpProvider();
                
                //Set the permission on this userControl P_
                if (coh.getUser() != null)
                {
                    // The user is fetched a second time after the null check. Permission is read
                    // by reflection, so a new screen only needs a matching property on UserData.
                    UserData user = coh.getUser();
                    if (user != null)
                    {
                        Type userType = user.GetType();
                        System.Reflection.PropertyInfo[] userProps = userType.GetProperties();
                        // For this control Name is "SiloCC", so the property looked up is
                        // "P_silocc", the same string the constructor puts in Tag.
                        string userPermissionFieldName = "P_" + this.Name.ToLower();
                        System.Reflection.PropertyInfo propUserField = userType.GetProperty(userPermissionFieldName);
                        int permission = -1;
                        if (propUserField != null)
                        {
                            // The property must be an int; any other type throws
                            // InvalidCastException and goes to the catch below with the grid
                            // unbuilt.
                            permission = (int)propUserField.GetValue(user, null);
                            // A permission of 0 leaves detailGridReadOnly at its current value,
                            // false for a new instance.
                            if (permission == 0)
                            {
                            }
                            else if (permission == 1)
                            {
                                detailGridReadOnly = true;
                            }
                            else
                            {
                                detailGridReadOnly = false;
                            }
                        }
                    }
                }

                // While isReady is false, the saveGridSettings call inside buildGrid returns
                // without saving. That keeps a first build from overwriting the user's stored
                // layout with the default one.
                isReady = false;
                // Parameterless SuperCC call. buildGrid calls the overload taking false.
                doInheritedWork();

                // Added on every setData call, and removed only when the control becomes hidden
                // after the start form has loaded.
                GuiDelegates.Instance.siloUpdateEvent += new GuiDelegates.SiloUpdateDelegate(Instance_siloUpdateEvent);

                // Builds the grid before checkBatchStatus, which needs the master rows and their
                // detail grids in place to set status values and row images.
                buildGrid(gridSilo);

                checkBatchStatus();

                // Also set in finally. This line only matters on the normal path before finally
                // runs.
                isReady = true;
            }
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Ensures that an exception from buildGrid or checkBatchStatus does not leave the
                // handlers disabled for good.
                isReady = true;
            }
        }

        /// <summary>
        /// Works as a destructor.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // The base call runs first, so VisibleChanged subscribers see the change before this
            // cleanup.
            base.OnVisibleChanged(e);
            // Before the start form has loaded, visibility changes come from layout during
            // startup. In that case neither unsubscribe nor save runs.
            if (coh.StartFormIsLoaded)
            {                
                // Hiding happens through button1_Click or through the parent, and each hide both
                // detaches the silo update handler and stores the grid layout.
                if (this.Visible == false)
                {
                    //Unsubscribe to silo updates
                    GuiDelegates.Instance.siloUpdateEvent -= new GuiDelegates.SiloUpdateDelegate(Instance_siloUpdateEvent);

                    // Has effect only when isReady is true, so hiding during a build or a status
                    // refresh saves nothing.
                    saveGridSettings();
                }
                else
                {
                    // Showing the control again only moves focus to the grid and does not rebuild
                    // it. Data changes made while hidden arrive only through a later setData.
                    gridSilo.Focus();
                }
            }
        }

        /// <summary>
        /// Method called from setData(). This method setup the helpprovider object on
        /// this usercontrol to use with the right helpfile. The helpfile should NOT be added
        /// manually with the helpprovider component in vs.net.
        /// </summary>
        private void setupHelpProvider()
        {
            // Only a keyword is set here. The help file itself comes from helpProvider1's setup in
            // SuperCC.
            helpProvider1.SetHelpKeyword(this, "Siloer.htm");
        }

        /// <summary>
        /// Helper method called from OnVisibleChanged(), buildGrid() and doWork()
        /// </summary>
        private void saveGridSettings()
        {
            // Skips the save whenever isReady is false, so calls from buildGrid during setData or
            // from inside handlers do nothing.
            if (isReady && gridSilo != null && coh != null && coh.getUser() != null)
            {
                string detailGridSettings = "";

                //Set the settings on this tab to save/lock for next time, next user or next language
                gridSettings = gridSilo._getAllColumnSettings();
                // Detail column settings are read only when the first master row has a detail
                // grid. With no rows, or an uninitialised first detail, Guisettings_batch keeps
                // its last value.
                if (gridSilo != null && gridSilo.gridControl1.DataRows.Count > 0 && gridSilo.gridControl1.DataRows[0].DetailGrids.Count > 0)
                {
                    DetailGrid detailGrid = gridSilo._getDetailGridIfExist();
                    if (detailGrid != null)
                    {
                        detailGridSettings = gridSilo._getAllColumnSettingsDetailGrid(detailGrid);
                        coh.getUser().Guisettings_batch = detailGridSettings;
                    }
                }

                // All four values are written to the in-memory user first and then sent in one
                // LocalUser update.
                coh.getUser().Guisettings_silo = gridSettings;
                coh.getUser().Guisettings_silo_from = (int)gridSilo.numericUpDownFrom.Value;
                // Casting the NumericUpDown decimal values to int drops any fraction.
                coh.getUser().Guisettings_silo_to = (int)gridSilo.numericUpDownTo.Value;

                //Save localuser
                sendChangedUserData(Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.LocalUser, coh.getUser(), Status.UPDATED);
            }
        }

        /// <summary>
        /// Opens NewBatchDialog for the silo of the current row. If a batch is created, it puts the
        /// returned Silo into the shared list, then expands and selects that silo's row so the new
        /// batch is visible.
        /// </summary>
        private void btnNewBatch_Click(object sender, System.EventArgs e)
        {
            // index and id stay at -1 unless a row or a detail template is found. An id of -1
            // skips the dialog altogether.
            int index = -1;
            int id = -1;

            Silo silo = null;
            DataRow dataRow = null;
            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res = null;

            try
            {
                //Get the id on the selected silo
                dataRow = (DataRow)gridSilo.gridControl1.CurrentRow;
                // A current row in a detail grid is also a DataRow, but its cells have no "Id"
                // column, so the indexer's result decides which branch runs.
                if (dataRow != null && dataRow.Cells["Id"] != null)
                {
                    id = (int)dataRow.Cells["Id"].Value;
                    index = dataRow.Index;
                }
                else if (gridSilo.gridControl1.DetailGridTemplates.Count > 0)
                {
                    //Focus on a detailgrid (row)and then click on the new batch button
                    id = 0;
                    // The fallback uses silo id 0 and master row 0. The dialog then gets whatever
                    // entityHolder.getSilo(0) returns.
                    index = 0;
                }
                else
                {
                    // Neither a row nor a template exists, so nothing happens except the grid
                    // refresh in finally.
                    id = -1;
                }

                if (id != -1)
                {
                    // The silo may be null. The dialog is still shown, but a null silo skips all
                    // grid updates after it.
                    silo = entityHolder.getSilo(id);
                    res = new Lanrarex.Ixvario.PDBServer.BusinessEntities.Result();
                    NewBatchDialog newBatchDialog = new NewBatchDialog(silo);
                    if (newBatchDialog != null)
                    {
                        // Passing this as owner makes the dialog modal to this control's form.
                        DialogResult resDialog = newBatchDialog.ShowDialog(this);
                        if (resDialog == DialogResult.OK)
                        {
                            if (silo != null && newBatchDialog.batch != null)
                            {
                                // The returned Result replaces the empty one created above and
                                // carries the server's updated Silo.
                                res = newBatchDialog.GetResult();

                                // BeginInit and EndInit bracket the list replacement, so the bound
                                // grid updates once instead of once per change.
                                gridSilo.gridControl1.BeginInit();
                                if (res.EntityObject is Silo)
                                {
                                    // id is updated to the returned silo's Id, which the row
                                    // search below uses to find the row to expand.
                                    id = ((Silo)res.EntityObject).Id;

                                    // Lock on the shared list, matching the other writers in this
                                    // class. The loop stops at the first silo with the same Id.
                                    lock (EntityHolder.Instance.M_siloList_Adv)
                                    {
                                        for (int i = 0; i < entityHolder.M_siloList_Adv.Count; i++)
                                        {
                                            if (((Silo)res.EntityObject).Id == entityHolder.M_siloList_Adv[i].Id)
                                            {
                                                entityHolder.M_siloList_Adv[i] = (Silo)res.EntityObject;
                                                break;
                                            }
                                        }
                                    }
                                }
                                gridSilo.gridControl1.EndInit();

                                // Scans every master row. If several rows share the Id, the last
                                // one wins.
                                foreach (DataRow row in gridSilo.gridControl1.DataRows)
                                {
                                    if (row != null && row.Cells["Id"] != null && id == (int)row.Cells["Id"].Value)
                                    {
                                        index = row.Index;
                                    }
                                }

                                // If no row matched, index keeps its earlier value, the current
                                // row's index or the 0 from the fallback.
                                if (gridSilo.gridControl1.DataRows.Count >= index)
                                {
                                    DataRow selectedDataRow = (DataRow)gridSilo.gridControl1.DataRows[index];
                                    // The row must have a detail grid and not be in edit mode
                                    // before it is expanded, made current and scrolled into view.
                                    if (selectedDataRow != null && !selectedDataRow.IsBeingEdited && selectedDataRow.DetailGrids.Count > 0)
                                    {
                                        selectedDataRow.DetailGrids[0].Expand();
                                        gridSilo.gridControl1.CurrentRow = selectedDataRow;
                                        gridSilo.gridControl1.Focus();

                                        selectedDataRow.BringIntoView();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs on success, cancel and error alike, so the grid repaints after the dialog
                // closes.
                gridSilo.Refresh();
            }
        }

        /// <summary>
        /// Skal mao. funksjonalitet for Process list objekt.
        /// </summary>
        /// <param name="grid">grid</param> grid objektet det skal jobbes på
        public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            // Locking this serialises full rebuilds from setData and any other caller. The
            // UI-thread event handlers here do not take this lock.
            lock (this)
            {
            // Tracks whether _beginInit has run without its matching _endInit, so finally can
            // close it exactly once after an exception.
            bool initOpen = false;
            try
            {
                // Overload with false, unlike the call in setData.
                doInheritedWork(false);

                // Saves the current layout before the template is cleared, so a rebuild keeps the
                // user's column order and widths, but only when isReady is true.
                saveGridSettings();

                //Start a new grid build process, clear and remove existing element
                grid.gridControl1.DetailGridTemplates.Clear();
                // Init brackets the whole rebuild, so column removal, reordering and titles reach
                // the grid in one layout pass.
                grid._beginInit();
                initOpen = true;
                // A row left in edit mode would block rebinding. EndEdit commits it, and if
                // validation throws, CancelEdit drops the pending values instead.
                if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
                {
                    try
                    {
                        ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
                    }
                    catch
                    {
                        ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
                    }
                }
                
                if (entityHolder != null)
                {
                    // The grid binds to the shared list object itself, so replacing an element
                    // elsewhere in this class changes the bound data.
                    grid._SetDataSource(entityHolder.M_siloList_Adv);
                    // Each plant type hides a different set of silo properties. Prefarm keeps
                    // IntakeAtPcId and IntakeAtScaleId but drops ScaleId and MixSiloId.
                    if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Prefarm)
                    {
                        ArrayList removeIt = new ArrayList();
                        removeIt.AddRange(new string[]{
                                "LogicIOSiloAlarmIn", "BatchAL", "AllBatchesAL", "DailyUseOfComponent", 
                                "UseSinceLastMidnightCalculation", "ScaleId", "MixSiloId"
                                });
                        grid._RemoveColumns(removeIt);

                        ArrayList newPosition = new ArrayList();
                        newPosition.AddRange(new string[]{
                                "Id", "Name", "MaxLimit", "AlarmLimit",
                                "ActualContentKg", "TotalConsumption",
                                "PcId", "IntakeAtPcId"
                                });
                        // Only the listed columns get fixed positions. Columns that are neither
                        // listed nor removed, such as IntakeAtScaleId here, keep the positions the
                        // grid gives them.
                        grid._setColumnPosition(newPosition);
                    }
                    else if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Mixfarm)
                    {
                        // Mixfarm keeps MixSiloId and drops both intake columns and ScaleId, so
                        // its column order ends with PcId.
                        ArrayList removeIt = new ArrayList();
                        removeIt.AddRange(new string[]{
                                "LogicIOSiloAlarmIn", "BatchAL", "IntakeAtPcId", "AllBatchesAL", "DailyUseOfComponent", 
                                "UseSinceLastMidnightCalculation", "IntakeAtScaleId", "ScaleId"
                                  });
                        grid._RemoveColumns(removeIt);

                        ArrayList newPosition = new ArrayList();
                        newPosition.AddRange(new string[]{
                                "Id", "Name", "MaxLimit", "AlarmLimit",
                                "ActualContentKg", "TotalConsumption",
                                "PcId"
                                  });
                        grid._setColumnPosition(newPosition);
                    }
                    else
                    {
                        // Every other plant type keeps ScaleId and drops both intake columns and
                        // MixSiloId.
                        ArrayList removeIt = new ArrayList();
                        removeIt.AddRange(new string[]{ 
                                            "LogicIOSiloAlarmIn", "BatchAL", "IntakeAtPcId", "AllBatchesAL", 
                                            "DailyUseOfComponent", "UseSinceLastMidnightCalculation", 
                                            "IntakeAtScaleId", "MixSiloId"
                                            });
                        grid._RemoveColumns(removeIt);

                        ArrayList newPosition = new ArrayList();
                        newPosition.AddRange(new string[]{
                                            "Id", "Name", "MaxLimit", "AlarmLimit",
                                            "ActualContentKg", "TotalConsumption",
                                            "ScaleId", "PcId"
                                            });
                        grid._setColumnPosition(newPosition);
                    }

                    // The same four quantity columns get a viewer and an editor built with 0 for
                    // Biolab and with 1 for every other plant type.
                    if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Biolab)
                    {
                        DecimalCellViewer decViewer = new DecimalCellViewer(0);
                        DecimalCellEditor decEditor = new DecimalCellEditor(0);

                        string[] columns = { "MaxLimit", "AlarmLimit", "ActualContentKg", "TotalConsumption" };
                        grid.AddEditors(columns, decEditor);
                        grid.AddViewers(columns, decViewer);
                    }
                    else
                    {
                        DecimalCellViewer decViewer = new DecimalCellViewer(1);
                        DecimalCellEditor decEditor = new DecimalCellEditor(1);

                        string[] columns = { "MaxLimit", "AlarmLimit", "ActualContentKg", "TotalConsumption" };
                        grid.AddEditors(columns, decEditor);
                        grid.AddViewers(columns, decViewer);
                    }
                    // Id is read-only and is set as the grid's id column. btnNewBatch_Click, the
                    // row-change handler and the detail grid builder all read the "Id" cell.
                    grid._SetColumnReadOnly("Id", true);
                    grid._SetIdColumn("Id");

                    // **********************
                    //Language
                    grid._setupLanguageOnGrid(hashLanguage);

                    // Titles come from numbered text constants in the user's language. Columns
                    // removed above for this plant type still get a title call.
                    grid._SetColumnTitle("Id", coh.getConstText((CLIENT_LANGUAGE)206, ClientObjectHolder.Instance.getUser().Language)); //Silonr
                    grid._SetColumnTitle("Name", coh.getConstText((CLIENT_LANGUAGE)207, ClientObjectHolder.Instance.getUser().Language)); //Navn
                    grid._SetColumnTitle("MaxLimit", coh.getConstText((CLIENT_LANGUAGE)208, ClientObjectHolder.Instance.getUser().Language)); // Max
                    grid._SetColumnTitle("ScaleId", coh.getConstText((CLIENT_LANGUAGE)215, ClientObjectHolder.Instance.getUser().Language)); //Tas ut Vekt
                    grid._SetColumnTitle("PcId", coh.getConstText((CLIENT_LANGUAGE)216, ClientObjectHolder.Instance.getUser().Language)); //Tas ut Pc
                    grid._SetColumnTitle("IntakeAtPcId", coh.getConstText((CLIENT_LANGUAGE)217, ClientObjectHolder.Instance.getUser().Language)); //leveres inn fra PC
                    grid._SetColumnTitle("IntakeAtScaleId", coh.getConstText((CLIENT_LANGUAGE)218, ClientObjectHolder.Instance.getUser().Language)); //leveres inn fra vekt
                    grid._SetColumnTitle("MixSiloId", coh.getConstText((CLIENT_LANGUAGE)882, ClientObjectHolder.Instance.getUser().Language)); //Tas ut blandesilo

                    // Biolab uses other text constants for the quantity and limit columns than the
                    // other plant types do.
                    if (ClientObjectHolder.Instance.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Biolab)
                    {
                        grid._SetColumnTitle("ActualContentKg", coh.getConstText((CLIENT_LANGUAGE)213, ClientObjectHolder.Instance.getUser().Language)); //Aktuel mengde
                        grid._SetColumnTitle("TotalConsumption", coh.getConstText((CLIENT_LANGUAGE)214, ClientObjectHolder.Instance.getUser().Language)); //Tot. forbruk
                        grid._SetColumnTitle("AlarmLimit", coh.getConstText((CLIENT_LANGUAGE)210, ClientObjectHolder.Instance.getUser().Language)); //Min
                    }
                    else
                    {
                        grid._SetColumnTitle("ActualContentKg", coh.getConstText((CLIENT_LANGUAGE)211, ClientObjectHolder.Instance.getUser().Language)); //Aktuelt innhold
                        grid._SetColumnTitle("TotalConsumption", coh.getConstText((CLIENT_LANGUAGE)212, ClientObjectHolder.Instance.getUser().Language)); //Totalforbruk
                        grid._SetColumnTitle("AlarmLimit", coh.getConstText((CLIENT_LANGUAGE)209, ClientObjectHolder.Instance.getUser().Language)); //Alarmgrense
                    }
                    

                    //Setup the detailgrid
                    DetailGrid detailGrid = new DetailGrid();
                    // This DetailGrid is a template. Xceed builds one detail grid from it per
                    // master row, and gridSilo_initializingDetailGridEvent fills each one.
                    detailGrid.BackColor = Color.LightYellow;

                    Xceed.Grid.ColumnManagerRow gcm = new ColumnManagerRow();
                    gcm.AutoHeightMode = AutoHeightMode.BestFit;
                    detailGrid.HeaderRows.Add(gcm);

                    // Column names must equal Batch property names. cell_ValueChanging uses the
                    // edited cell's FieldName as the property to set by reflection, so a renamed
                    // column would fail there.
                    detailGrid.Columns.Add(new Column("BatchNo", typeof(Int32)));
                    detailGrid.Columns.Add(new Column("Status", typeof(int)));
                    detailGrid.Columns.Add(new Column("DeliveryDate", typeof(System.DateTime)));
                    detailGrid.Columns.Add(new Column("SupplierName", typeof(string)));
                    detailGrid.Columns.Add(new Column("SupplierBatchNo", typeof(string)));
                    detailGrid.Columns.Add(new Column("Price", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Amount", typeof(Double)));
                    detailGrid.Columns.Add(new Column("SumKg", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_1", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_2", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_3", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_4", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_5", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_6", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_7", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_8", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_9", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_10", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_11", typeof(Double)));
                    detailGrid.Columns.Add(new Column("Ana_v_12", typeof(Double)));
                    // SiloId is the link back to the master row and is set read-only on each batch
                    // row.
                    detailGrid.Columns.Add(new Column("SiloId", typeof(int)));

                    //Language
                    string extense = "";
                    // The suffix is appended only for Amount and SumKg titles, so Biolab plants
                    // look up different texts for those two columns.
                    if (ClientObjectHolder.Instance.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Biolab)
                    {
                        extense = "_LIQUID_MINERALS";
                    }
                    else
                    {
                        extense = "";
                    }

                    detailGrid.Columns["BatchNo"].Title = coh.getConstText((CLIENT_LANGUAGE)241, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["DeliveryDate"].Title = coh.getConstText((CLIENT_LANGUAGE)246, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["SupplierName"].Title = coh.getConstText((CLIENT_LANGUAGE)247, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["SupplierBatchNo"].Title = coh.getConstText((CLIENT_LANGUAGE)248, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Price"].Title = coh.getConstText((CLIENT_LANGUAGE)249, ClientObjectHolder.Instance.getUser().Language);
                    // Adding a string to an enum value produces its name followed by the suffix,
                    // so this call passes a string key rather than an enum value.
                    detailGrid.Columns["Amount"].Title = coh.getConstText((CLIENT_LANGUAGE)250 + extense, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["SumKg"].Title = coh.getConstText((CLIENT_LANGUAGE)251 + extense, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_1"].Title = coh.getConstText((CLIENT_LANGUAGE)252, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_2"].Title = coh.getConstText((CLIENT_LANGUAGE)253, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_3"].Title = coh.getConstText((CLIENT_LANGUAGE)254, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_4"].Title = coh.getConstText((CLIENT_LANGUAGE)255, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_5"].Title = coh.getConstText((CLIENT_LANGUAGE)256, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_6"].Title = coh.getConstText((CLIENT_LANGUAGE)257, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_7"].Title = coh.getConstText((CLIENT_LANGUAGE)258, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_8"].Title = coh.getConstText((CLIENT_LANGUAGE)259, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_9"].Title = coh.getConstText((CLIENT_LANGUAGE)260, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_10"].Title = coh.getConstText((CLIENT_LANGUAGE)261, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_11"].Title = coh.getConstText((CLIENT_LANGUAGE)262, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Ana_v_12"].Title = coh.getConstText((CLIENT_LANGUAGE)263, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["SiloId"].Title = coh.getConstText((CLIENT_LANGUAGE)245, ClientObjectHolder.Instance.getUser().Language);
                    detailGrid.Columns["Status"].Title = coh.getConstText((CLIENT_LANGUAGE)243, ClientObjectHolder.Instance.getUser().Language);

                    if (detailGrid.Columns["DeliveryDate"] != null)
                    {
                        // DeliveryDate gets both a custom viewer and a date picker editor.
                        // cell_Click and cell_KeyDown recognise that editor by its CustomEditor
                        // type and enter edit mode at once.
                        detailGrid.Columns["DeliveryDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.SHORT_TIME);
                    }
                    GridDateTimePicker detailGridEditor = new GridDateTimePicker();
                    detailGridEditor.ShowUpDown = true;
                    detailGridEditor.Format = System.Windows.Forms.DateTimePickerFormat.Short;

                    if (detailGrid.Columns["DeliveryDate"] != null)
                    {
                        // The editor's "Value" property is what the grid reads back from the
                        // picker.
                        detailGrid.Columns["DeliveryDate"].CellEditor = new CustomEditor(detailGridEditor, "Value", true);
                    }

                    // The ImageViewer draws the Status cell from the integers written elsewhere, 1
                    // for a batch active on its silo and 2 otherwise.
                    ImageViewer img = new ImageViewer();
                    img.BitmapBatchNotActive = (System.Drawing.Bitmap)grid.imageList1.Images[0];
                    img.BitmapBatchActive = (System.Drawing.Bitmap)grid.imageList1.Images[1];

                    if (detailGrid.Columns["Status"] != null)
                    {
                        detailGrid.Columns["Status"].CellViewer = img;
                    }
                    if (ClientObjectHolder.Instance.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.Biolab)
                    {
                        // SumKg gets the same 0 or 1 plant-type split as the master grid's
                        // quantity columns.
                        detailGrid.Columns["SumKg"].CellViewer = new DecimalCellViewer(0);
                    }
                    else
                    {
                        detailGrid.Columns["SumKg"].CellViewer = new DecimalCellViewer(1);
                    }

                    // Added after the DetailGridTemplates.Clear() at the start of the build, so
                    // there is only one template again.
                    grid.gridControl1.DetailGridTemplates.Add(detailGrid);

                    //Listener
                    if (grid.gridControl1.DetailGridTemplates.Count > 0)
                    {
                        // Detail grids start collapsed. lblInfo tells the user to expand them with
                        // the plus sign.
                        grid.gridControl1.DetailGridTemplates[0].Collapse();
                    }
                    if (grid.gridControl1.DetailGridTemplates.Count > 0)
                    {
                        //Older and cells changed on the details grid
                        foreach (Cell cell in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells)
                        {
                            cell.ValueChanging += new ValueChangingEventHandler(cell_ValueChanging);
                            cell.ValidationError += new CellValidationErrorEventHandler(cell_ValidationError);
                            cell.KeyDown += new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
                            cell.Click += new System.EventHandler(cell_Click);
                        }

                        //New Rows added on the details grid
                        foreach (DataRow dataRow in grid.gridControl1.DetailGridTemplates[0].DataRows)
                        {
                            dataRow.ValidationError += new RowValidationErrorEventHandler(row_ValidationError);
                        }
                    }

                    if (grid.gridControl1.DetailGridTemplates.Count > 0)
                    {
                        // Collapsed a second time after the handler wiring.
                        grid.gridControl1.DetailGridTemplates[0].Collapse();
                    }

                    //Remove some elements on the contextmenu
                    grid.ContextMenuLanguageAL = getGridContextLanguage();

                    // Optimal widths are computed first, then replaced by any saved layout in
                    // _setAllGridSettings.
                    grid._optimizeColumnWidth();
                    // Sets the filter range while isReady is still false, so the numeric controls'
                    // ValueChanged handlers do not call doWork.
                    grid._setFromField((int)coh.getUser().Guisettings_silo_from);
                    grid._setToField((int)coh.getUser().Guisettings_silo_to);

                    grid._setAllGridSettings(coh.getUser().Guisettings_silo);
                    // Cleared before _endInit, so the finally block does not end init a second
                    // time.
                    initOpen = false;
                    grid._endInit();
                    // Saved detail settings can be applied only after _endInit, when the bound
                    // rows and their detail grids exist. A stored value of "0" skips them.
                    if (grid.gridControl1.DataRows.Count > 0 && grid.gridControl1.DataRows[0].DetailGrids.Count > 0 && coh.getUser().Guisettings_batch != "0")
                    {
                        grid._setAllGridSettingsDetailGrid(coh.getUser().Guisettings_batch, grid.gridControl1.DataRows[0].DetailGrids[0]);
                    }

                    // Plus and minus signs are shown after init ends so that they reflect the rows
                    // just bound.
                    grid._showPlusMinusSign();

                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Closes an init left open by an exception between _beginInit and the normal
                // _endInit.
                if (initOpen)
                    grid._endInit();
                // Filtering runs even after a failed build, using the from/to values already set.
                grid._filterRows();
            }
            }
        }

        /// <summary>
        /// Fills the detail grid of every master row that has one, without waiting for the user to
        /// expand it. It calls the same handler Xceed uses, with a null sender.
        /// </summary>
        public void ForceBuildOfDetailGrids(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            for (int i = 0; i < grid.gridControl1.DataRows.Count; i++)
            {
                if (grid.gridControl1.DataRows[i].DetailGrids.Count > 0)
                {
                    // The handler ignores sender and reads the silo list through
                    // e.Grid.ParentGrid.DataSource.
                    gridSilo_initializingDetailGridEvent(null, new InitializingDetailGridEventArgs(grid.gridControl1.DataRows[i].DetailGrids[0]));
                }
            }
        }

        #region Gridhandler
        /// <summary>
        /// Triggered when a row validation occour. For example a column or more is not valid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSilo_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
        {
            // Shows one fixed "invalid value" text for any row validation failure in the master
            // grid. The row's error details are not used.
            try
            {
                //Stop the auto edit of the row
                e.CancelEdit = false;

                //Output message
                MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)355, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error); //Ugyldig verdi
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Er trigget hvis gjeldende celle er invalid som gjør at vi ikke kan slutte å editere denne cellen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSilo_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
        {
            // Cell-level counterpart of the row handler above, with the same message text.
            try
            {
                //Stop the auto edit of the row
                e.CancelEdit = false;

                //Output message
                MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)355, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error); //Ugyldig verdi
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This event is triggered when a row on the more information grid is invalid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void row_ValidationError(object sender, RowValidationErrorEventArgs e)
        {
            // Attached by buildGrid to detail template rows. Same message and CancelEdit setting
            // as the master handlers.
            try
            {
                //Stop the auto edit of the row
                e.CancelEdit = false;

                //Output message
                MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)355, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error); //Ugyldig verdi
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This event is triggered when an cell at the more-information grid is bad and 
        /// then not able to exit from this cell when its in edit state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cell_ValidationError(object sender, CellValidationErrorEventArgs e)
        {
            // Attached to every detail template cell in buildGrid.
            try
            {
                // The same CancelEdit setting as the other three validation handlers, so all four
                // behave alike.
                e.CancelEdit = false;
                MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)355, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error); //Ugyldig verdi
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This event is triggered when a cell value on the detailsgrid is removed.
        /// For example if the cell is "MixSiloId" and a value is removed the 
        /// gridhandler then set the value to the origin value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cell_ValueChanging(object sender, Xceed.Grid.ValueChangingEventArgs e)
        {
            // Entered only when no other code is changing the grid. isReady is cleared at once, so
            // a value change caused by this handler is not handled again.
            if (isReady)
            {
                isReady = false;

                bool visFrm = false;
                // Read before the change takes effect, so it holds the value to restore on
                // decline, failure or exception.
                object oldValue = ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).Value;
                // Cells whose current value is a Bitmap are skipped.
                if (!(oldValue is System.Drawing.Bitmap))
                {
                    try
                    {
                        Xceed.Grid.DataRow tempDataRow =
                            (Xceed.Grid.DataRow)((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).ParentRow;

                        // Only rows built by gridSilo_initializingDetailGridEvent carry a Batch in
                        // Tag, so other rows are not sent.
                        if (tempDataRow != null && tempDataRow.Tag != null)
                        {
                            Batch org = (Batch)tempDataRow.Tag;
                            // Edits go into a clone. A failed send then leaves the tagged original
                            // unchanged, and it is put back in Tag.
                            Batch batch = (Batch)org.clone();

                            string atribute = ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).FieldName;
                            if (atribute == "Amount")
                            {
                                // For Amount, only a double is sent. A 0 must be confirmed first,
                                // and any value that is not a double leaves visFrm false so
                                // nothing is sent.
                                if (e.NewValue is double)
                                {
                                    double n = (double)e.NewValue;
                                    if (n == 0)
                                    {
                                        SimpleYesNoDialog yesOrNo = new SimpleYesNoDialog(
                                            coh.getConstText((CLIENT_LANGUAGE)725, coh.getUser().Language),
                                            coh.getConstText((CLIENT_LANGUAGE)726, coh.getUser().Language));
                                        DialogResult result = yesOrNo.ShowDialog();
                                        if (result == DialogResult.Yes)
                                            visFrm = true;
                                        else
                                        {
                                            visFrm = false;
                                            // On "No" the cell keeps its old value and nothing is
                                            // sent.
                                            e.NewValue = oldValue;
                                            e.Cancel = false;
                                        }
                                    }
                                    else
                                        visFrm = true;
                                }
                            }
                            else
                                visFrm = true;

                            // Any other column is sent without a check. For example, editing
                            // SupplierName to "X" sets Batch.SupplierName to "X" on the clone.
                            if (visFrm)
                            {
                                System.Type t = typeof(Batch);
                                
                                // DeclaredOnly requires the property to be declared on Batch
                                // itself, not on a base class. A missing property or a value of
                                // the wrong type throws, and the catch below reverts the cell.
                                t.InvokeMember(atribute, System.Reflection.BindingFlags.NonPublic |
                                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty |
                                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly
                                    , null, batch, new Object[] { (Object)e.NewValue }
                                    );

                                // Sends the whole cloned batch as an update. The server answers
                                // with a Result whose EntityObject is expected to be the batch's
                                // Silo.
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res =
                                    coh.sendChangedEntity(EntityType.Batch, batch, PDBServer.BusinessEntities.Status.UPDATED);

                                if (res != null)
                                {
                                    if (res.Succeed)
                                    {
                                        // The successful clone becomes the row's Batch, so later
                                        // edits start from the saved values.
                                        tempDataRow.Tag = batch;

                                        //Update all batches on the silo
                                        updateSiloOnBatchChanged((Silo)res.EntityObject);

                                        // The returned silo has already replaced its list entry,
                                        // so the refresh shows server-side changes on the master
                                        // row.
                                        gridSilo.gridControl1.Update();
                                        gridSilo.gridControl1.Refresh();
                                    }
                                    else
                                    {
                                        // The cell is reverted to oldValue, and the original batch
                                        // object is restored below.
                                        e.NewValue = oldValue;
                                        e.Cancel = false;
                                        // SupplierBatchNo failures show a fixed text constant. All
                                        // other fields show the server's translated error code.
                                        if (atribute == "SupplierBatchNo")
                                        {
                                            MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)18, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error); //Custom error message.
                                        }
                                        else
                                        {
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        tempDataRow.Tag = org;
                                    }
                                }
                                else
                                {
                                    // A null result counts as failure for the Tag, which gets the
                                    // original batch back. The cell value is not reverted in this
                                    // case.
                                    tempDataRow.Tag = org;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception, including one from reflection, reverts the cell before the
                        // error is reported.
                        e.NewValue = oldValue;
                        e.Cancel = false;

                        if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                        }
                        else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Set to true before updateFieldsInCurrentBatchRow, because that method
                        // does nothing while isReady is false.
                        isReady = true;

                        updateFieldsInCurrentBatchRow((Xceed.Grid.DataRow)((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).ParentRow);
                    }
                }
            }
        }

        /// <summary>
        /// Cell value changed event. Triggered after a field has been changed and
        /// after its sendt to the server.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSilo_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
            // Set inside the try when an ActualContentKg edit hits a silo without batches. Acted
            // on only after the try, so the new batch dialog opens from a separate thread after
            // this handler returns.
            bool newBatch = false;

			if(isReady)
            {
                // The cell's value before the edit, used to revert on decline, failure or
                // exception.
                object oldValue = ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).Value;
				try
				{
					string atribute = ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).FieldName.ToString();
					// The edited row index is used directly as the index into M_siloList_Adv, so
					// the grid's row order must match the list's order.
					int activeRow = gridSilo._getEditedRowIndex();
                    SiloList_Adv silolist;

                    // The lock is held for the whole edit, including the confirmation dialog and
                    // the server round trip.
                    lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                    {
                        //Get the silo object from the list by index
                        Silo silo = entityHolder.M_siloList_Adv[activeRow];
                        // An empty or all-blank name is sent only after the user confirms.
                        // Otherwise the old name is restored, and return leaves the lock and the
                        // handler.
                        if (atribute == "Name" && e.NewValue.ToString().Trim().Length == 0 &&
                            new SimpleYesNoDialog(coh.getConstText((CLIENT_LANGUAGE)977, ClientObjectHolder.Instance.getUser().Language),
                                coh.getConstText((CLIENT_LANGUAGE)968, ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != DialogResult.Yes)
                        {
                            e.NewValue = oldValue;
                            e.Cancel = false;
                            return;
                        }
                        // A silo with no batches cannot have its content edited directly. The
                        // value is reverted and the new batch dialog is queued instead.
                        if (atribute == "ActualContentKg" && silo.AllBatchesAL.Count == 0)
                        {
                            e.NewValue = oldValue;
                            newBatch = true;
                            e.Cancel = false;
                        }
                        else
                        {
                            // The list's Silo is changed before the send. On failure the same
                            // reflection call sets oldValue back, so the shared object does not
                            // keep the rejected value.
                            System.Type type = typeof(Silo);
                            //Set silo on server
                            type.InvokeMember(atribute, System.Reflection.BindingFlags.NonPublic |
                                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty |
                                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly
                                , null, silo, new Object[] { (Object)e.NewValue }
                                );

                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res = new Lanrarex.Ixvario.PDBServer.BusinessEntities.Result();

                            // The update carries the whole silo, not just the edited property.
                            res = coh.sendChangedEntity(PDBServer.BusinessEntities.EntityType.Silo, silo, Status.UPDATED);
                            if (res != null)
                            {
                                if (res.Succeed)
                                {
                                    if (res.EntityObject is Silo)
                                    {
                                        Silo newSilo = (Silo)res.EntityObject;
                                        //Insert the silo on the global silo list
                                        lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                                        {
                                            // The server's copy replaces the local one in the list
                                            // at the same index.
                                            entityHolder.M_siloList_Adv[activeRow] = newSilo;
                                            // The cell shows the server's value for this property.
                                            // If the server adjusts, for example, AlarmLimit, the
                                            // grid shows the adjusted number.
                                            e.NewValue = newSilo.GetType().GetProperty(((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).FieldName).GetValue(
                                                newSilo, null);
                                        }
                                        
                                        // Refreshes status values and row images, since a silo
                                        // update can change which batch is active.
                                        checkBatchStatus();
                                    }
                                }
                                else
                                {
                                    type.InvokeMember(atribute, System.Reflection.BindingFlags.NonPublic |
                                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty |
                                        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly
                                        , null, silo, new Object[] { oldValue }
                                        );
                                    // Reverts the cell after a rejected update and shows the
                                    // translated server error.
                                    e.NewValue = oldValue;
                                    e.Cancel = false;
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
				catch (Exception ex)
				{
                    // Any exception, including a bad index into the list or a reflection failure,
                    // reverts the cell.
                    e.NewValue = oldValue;
                    e.Cancel = false;

                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
			}

            // The thread runs showNewBatch, which waits and then queues the button click on the UI
            // thread.
            if (newBatch)
            {
                //Using a thread to trigger post event
                new Thread(new ThreadStart(showNewBatch)).Start();
            }
		}

        /// <summary>
        /// Handle keys down on the celleditor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cell_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Wired to every detail template cell. Keys are handled for the grid's current cell,
            // not the sender.
            try
            {
                //If the cell editor is an instance of the customeditor, wich means the cell is an calendar.
                if (((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).CellEditor is Xceed.Grid.Editors.CustomEditor)
                {
                    ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).EnterEdit();
                    // Lets the editor open and paint before the key is handled further.
                    Application.DoEvents();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.ControlKey && gridSilo.gridControl1.CurrentRow != null)
                {
                    // The context menu opens at the grid's centre. For a 952 by 376 grid that is
                    // point (476, 188).
                    int width = gridSilo.gridControl1.Width;
                    int height = gridSilo.gridControl1.Height;

                    gridSilo.gridControl1.ContextMenu.Show(gridSilo.gridControl1,
                        new Point((int)width / 2, (int)height / 2));
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by gridSilo_cellValueChangedEvent.
        /// </summary>
        private void showNewBatch()
        {
            // The 250 ms pause gives the handler that started this thread time to return first.
            Thread.Sleep(250);
            // The click is marshalled from the worker thread started in
            // gridSilo_cellValueChangedEvent onto the UI thread.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(btnNewBatch.PerformClick));
            }
        }

        /// <summary>
        /// Helper method called from cell changed events. This method updates the fields for the
        /// cell factors and the price by the last batch in the sublist. This method should 
        /// be called after all changes to the gridhandler is done. This method should not be called
        /// during isReady is set to false.
        /// </summary>
        /// <param name="dataRow">The datarow which is the current selected row on the master grid, this object is used to find the last batch on this silo.</param>
        private void updateFieldsInCurrentBatchRow(Xceed.Grid.DataRow dataRow)
        {
            // Refreshes one batch row from the shared silo list after an edit or an activation.
            // The row's Tag is replaced with the list's Batch, and only Amount and SumKg are
            // copied to cells.
            SiloList_Adv silolist;

            // Skipped while isReady is false. Callers set isReady back to true before calling.
            if (isReady)
            {
                try
                {
                    // Cleared while this method writes to cells, so cell_ValueChanging does not
                    // send those writes to the server.
                    isReady = false;
                    if (dataRow.Tag != null && dataRow.Tag is Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch)
                    {
                        Batch tempBatch = (Batch)dataRow.Tag;

                        if (entityHolder.M_siloList_Adv != null)
                        {
                            lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                            {
                                for (int i = 0; i < entityHolder.M_siloList_Adv.Count; i++)
                                {
                                    // The silo is found by the batch's SiloId and the batch by
                                    // BatchNo. For SiloId 2 and BatchNo 5, the row takes batch 5
                                    // from silo 2's AllBatchesAL.
                                    if (tempBatch.SiloId == entityHolder.M_siloList_Adv[i].Id)
                                    {
                                        for (int j = 0; j < entityHolder.M_siloList_Adv[i].AllBatchesAL.Count; j++)
                                        {
                                            Batch batch = (Batch)entityHolder.M_siloList_Adv[i].AllBatchesAL[j];

                                            if (batch.BatchNo == tempBatch.BatchNo)
                                            {
                                                // Tag now points at the list's object, so later
                                                // edits clone from what the server last returned.
                                                dataRow.Tag = batch;

                                                dataRow.Cells["Amount"].Value = batch.Amount;
                                                dataRow.Cells["SumKg"].Value = batch.SumKg;
                                                break;
                                            }
                                        }
                                        // Stops after the first silo with a matching Id, whether
                                        // or not the batch was found in it.
                                        break;
                                    }
                                }
                            }
                        }
                    }
				}
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
				finally
				{
					isReady = true;
				}
			}
		}

        /// <summary>
        /// Handle silo update on a change.
        /// </summary>
        /// <param name="s"></param>
        private void updateSiloOnBatchChanged(Silo s)
        {
            // Puts a Silo returned by the server in place of the list entry with the same Id.
            // Nothing changes if no entry matches or s is null.
            SiloList_Adv silolist;

            try
            {
                if (entityHolder.M_siloList_Adv != null && s != null)
                {
                    lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                    {
                        for (int i = 0; i < entityHolder.M_siloList_Adv.Count; i++)
                        {
                            if (s.Id == entityHolder.M_siloList_Adv[i].Id)
                            {
                                // Only the first match is replaced.
                                entityHolder.M_siloList_Adv[i] = s;
                                break;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The event is triggered when the detailsgrid is initilized build from the server.
        /// on this event the gridhandler should populate the data from the itemslists to
        /// the grid.
        /// </summary>
        /// <param name="sender">the grid</param>
        /// <param name="e">eventargs grid and detailgrid</param>
        private void gridSilo_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
        {
            // The previous gate value is kept and restored, so filling detail rows inside a build
            // or a rebuild does not reopen the gate early.
            bool cstatus = isReady;
            try
            {
                isReady = false;
                // The parent grid's DataSource must be a SiloList_Adv. Any other type throws
                // InvalidCastException, which is reported below.
                SiloList_Adv tempSilolist = (SiloList_Adv)e.Grid.ParentGrid.DataSource;
                if (tempSilolist != null)
                {
                    // Batches of every silo are scanned and only those whose SiloId equals the
                    // parent row's Id are added. With parent Id 4, a batch with SiloId 4 is added
                    // even if another silo lists it.
                    for (int i = 0; i < tempSilolist.Count; i++)
                    {
                        Silo s = (Silo)tempSilolist[i];

                        for (int j = 0; j < s.AllBatchesAL.Count; j++)
                        {
                            Batch batch = (Batch)s.AllBatchesAL[j];
                            // The "Id" cell value must be an int, since the unboxing cast throws
                            // for any other type.
                            if (batch.SiloId == (int)e.Grid.ParentDataRow.Cells["Id"].Value)
                            {
                                // A new row holds the Batch in Tag. cell_ValueChanging,
                                // updateFieldsInCurrentBatchRow, checkBatchStatus and
                                // buildGridInvoker all read the batch from there.
                                Xceed.Grid.DataRow dataRow = e.Grid.DataRows.AddNew();
                                dataRow.Tag = batch;

                                dataRow.Cells["BatchNo"].Value = batch.BatchNo;
                                dataRow.Cells["DeliveryDate"].Value = batch.DeliveryDate;
                                dataRow.Cells["SupplierName"].Value = batch.SupplierName;
                                dataRow.Cells["SupplierBatchNo"].Value = batch.SupplierBatchNo;
                                dataRow.Cells["Price"].Value = batch.Price;
                                dataRow.Cells["Amount"].Value = batch.Amount;
                                dataRow.Cells["SumKg"].Value = batch.SumKg;
                                dataRow.Cells["Ana_v_1"].Value = batch.Ana_v_1;
                                dataRow.Cells["Ana_v_2"].Value = batch.Ana_v_2;
                                dataRow.Cells["Ana_v_3"].Value = batch.Ana_v_3;
                                dataRow.Cells["Ana_v_4"].Value = batch.Ana_v_4;
                                dataRow.Cells["Ana_v_5"].Value = batch.Ana_v_5;
                                dataRow.Cells["Ana_v_6"].Value = batch.Ana_v_6;
                                dataRow.Cells["Ana_v_7"].Value = batch.Ana_v_7;
                                dataRow.Cells["Ana_v_8"].Value = batch.Ana_v_8;
                                dataRow.Cells["Ana_v_9"].Value = batch.Ana_v_9;
                                dataRow.Cells["Ana_v_10"].Value = batch.Ana_v_10;
                                dataRow.Cells["Ana_v_11"].Value = batch.Ana_v_11;
                                dataRow.Cells["Ana_v_12"].Value = batch.Ana_v_12;
                                dataRow.Cells["SiloId"].Value = batch.SiloId;

                                // Status 1 marks the active batch and 2 any other. The ImageViewer
                                // set in buildGrid draws these values.
                                if (batch.ActiveOnSilo)
                                {
                                    dataRow.Cells["Status"].Value = 1;
                                    dataRow.ReadOnly = false;
                                }
                                else
                                {
                                    dataRow.Cells["Status"].Value = 2;
                                    dataRow.ReadOnly = true;
                                }

                                //Read only columns
                                dataRow.Cells["BatchNo"].ReadOnly = true;
                                dataRow.Cells["SiloId"].ReadOnly = true;
                                dataRow.Cells["Status"].ReadOnly = true;

                                // This last assignment overrides the status-based one above, so
                                // detailGridReadOnly alone decides whether the row is editable.
                                if (detailGridReadOnly)
                                {
                                    dataRow.ReadOnly = true;
                                }
                                else
                                {
                                    dataRow.ReadOnly = false;
                                }
                                
                                //Update all cells.
                                dataRow.EndEdit();
                            }
                        }
                    }
                }
			}
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Restores whatever gate value was in effect when the detail grid began to fill.
                isReady = cstatus;
            }
        }

		/// <summary>
		/// Method called when a cell is clicked on the details grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cell_Click(object sender, System.EventArgs e)
		{
            // Clicks do nothing while the master grid control is read-only.
            if (!gridSilo.gridControl1.ReadOnly)
			{
				try
				{
					//If the cell editor is an instance of the customeditor, wich means the cell is an calendar.
					if (((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).CellEditor is Xceed.Grid.Editors.CustomEditor)
					{
						//Guideline: If you have a cell that holds an event calendar in the cell editor you need to
						//enter edit mode when single-click on the cell.
                        ((Xceed.Grid.Cell)sender).EnterEdit();
                        // Processes pending messages so that the date picker opens on this single
                        // click.
                        Application.DoEvents();
                    }
                    else if (((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).FieldName == "Status" &&
                        ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).ParentRow != null &&
                        ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).ParentRow.Tag != null &&
                        ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).ParentRow.Tag is Batch)
                    {
                        // Clicking the Status cell of the active batch only shows a message. Only
                        // an inactive batch can be made active.
                        bool isActiveOnSilo = ((Batch)((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).ParentRow.Tag).ActiveOnSilo;
                        if (isActiveOnSilo)
                        {
                            //Display message that only other batches can be inactivated.
                            MessageBox.Show(coh.getConstText((CLIENT_LANGUAGE)19, coh.getUser().Language), "", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                        else
                        {
                            // The user confirms before the server call. Any answer other than Yes
                            // does nothing.
                            SimpleYesNoDialog yesOrNo = new SimpleYesNoDialog(coh.getConstText((CLIENT_LANGUAGE)20, coh.getUser().Language), "");
                            DialogResult result = yesOrNo.ShowDialog();
                            Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res = new Lanrarex.Ixvario.PDBServer.BusinessEntities.Result();
                            if (result == DialogResult.Yes)
                            {
                                // The server activates the batch and returns the silo with its
                                // updated batches in EntityObject.
                                res = coh.activateComponentBatchOnStock((Batch)((Xceed.Grid.Cell)(Xceed.Grid.DataCell)gridSilo.gridControl1.CurrentCell).ParentRow.Tag);

                                //Update localtement.
                                if (res != null && res.Succeed)
                                {
                                    SiloList_Adv silolist;
                                    // Same replace-by-Id under the list lock as
                                    // updateSiloOnBatchChanged.
                                    lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                                    {
                                        for (int i = 0; i < entityHolder.M_siloList_Adv.Count; i++)
                                        {
                                            if (((Lanrarex.Ixvario.PDBServer.BusinessEntities.Silo)res.EntityObject).Id == entityHolder.M_siloList_Adv[i].Id)
                                            {
                                                entityHolder.M_siloList_Adv[i] = (Silo)res.EntityObject;
                                                break;
                                            }
                                        }
                                    }
                                    // Re-tags the clicked row from the updated list, then
                                    // checkBatchStatus redraws status for every row.
                                    updateFieldsInCurrentBatchRow((Xceed.Grid.DataRow) ((Xceed.Grid.Cell)(Xceed.Grid.DataCell)sender).ParentRow);

                                    checkBatchStatus();
                                }
                                else
                                {
                                    // A null result also lands here and is passed to the error
                                    // translator.
                                    MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
				}
                catch (Exception ex)
                {
                    if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
			}
		}
		#endregion
        
        /// <summary>
        /// Wired to the Close button. Hide raises OnVisibleChanged, which also removes the silo
        /// update handler and saves the layout.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Entity unsubscription happens before hiding. The visibility handler then handles
            // silo updates.
            unsubscribeFromEntity();

            this.Hide();
        }

        #region Helpers

        /// <summary>
        /// Helper method to set fields that is used in many methods. Artithecture.
        /// </summary>
        /// <param name="ana1">Ana 1 number</param>
        /// <param name="ana2">Ana 2 number</param>
        /// <param name="ana3">Ana 3 number</param>
        /// <param name="ana4">Ana 4 number</param>
        /// <param name="price">Price number</param>
        private void setFields(string ana1, string ana2, string ana3, string ana4, string price)
        {
            // Writes the price and first four analysis values to the read-only boxes below the
            // grid. Callers pass empty strings to blank them.
            try
            {
                txtBatchAna1.Text = ana1;
                txtBatchAna2.Text = ana2;
                txtBatchAna3.Text = ana3;
                txtBatchAna4.Text = ana4;
                txtBatchPrice.Text = price;
            }
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Both filter boxes share doWork. Changes made while isReady is false, as during
        /// buildGrid, are ignored.
        /// </summary>
        private void numericUpDownFrom_ValueChanged(object sender, System.EventArgs e)
        {
            if (isReady)
            {
                doWork();
            }
        }

        private void numericUpDownTo_ValueChanged(object sender, System.EventArgs e)
        {
            if (isReady)
            {
                doWork();
            }
        }

        /// <summary>
        /// Saves the layout, stores the new from/to values, refilters and redraws.
        /// </summary>
        private void doWork()
        {
            try
            {
                //Logg current gridsettings
                saveGridSettings();
			
                // Stored again here, because the saveGridSettings call above returns without
                // storing anything when its guard fails.
                coh.getUser().Guisettings_silo_from = (int)gridSilo.numericUpDownFrom.Value;
                coh.getUser().Guisettings_silo_to = (int)gridSilo.numericUpDownTo.Value;
			
                //The grid handler has build it own logic to filter on server result.
                gridSilo._filterRows();
                // Status values and row images are set again after filtering.
                checkBatchStatus();
                // Passing true also invalidates the grid's child controls.
                gridSilo.gridControl1.Invalidate(true);
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fires this method when the grid on this usercontrol lost its focuse.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSilo_lostFocusEvent(object sender, System.EventArgs e)
        {
            // Blanks all five boxes, so values for a row are shown only while the grid has focus.
            setFields("", "", "", "", "");
        }

        /// <summary>
        /// Method called when a newRowChange event occour.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSilo_currentRowChangedEvent(object sender, System.EventArgs e)
        {
            // Fills the boxes below the grid for the new current row. A batch row shows its own
            // values, and a silo row shows those of the last batch in its AllBatchesAL.
            SiloList_Adv silolist;

            try
            {
                // Colours the BatchNo cell light grey when it becomes current.
                if (gridSilo.gridControl1.CurrentCell != null && gridSilo.gridControl1.CurrentCell.FieldName == "BatchNo")
                {
                    gridSilo.gridControl1.CurrentCell.BackColor = System.Drawing.Color.LightGray;
                }

                if ((Xceed.Grid.DataRow)((Xceed.Grid.GridControl)sender).CurrentRow != null)
                {
                    Xceed.Grid.DataRow dataRow = (Xceed.Grid.DataRow)((Xceed.Grid.GridControl)sender).CurrentRow;
                    // A Tag marks a batch row in a detail grid. Master rows are bound to silos and
                    // carry no Tag.
                    if (dataRow != null && dataRow.Tag != null)
                    {
                        // The cells must hold doubles. A null or other type throws, and the catch
                        // below reports it.
                        string ana1 = ((double)dataRow.Cells["Ana_v_1"].Value).ToString(provider);
                        string ana2 = ((double)dataRow.Cells["Ana_v_2"].Value).ToString(provider);
                        string ana3 = ((double)dataRow.Cells["Ana_v_3"].Value).ToString(provider);
                        string ana4 = ((double)dataRow.Cells["Ana_v_4"].Value).ToString(provider);
                        string price = ((double)dataRow.Cells["Price"].Value).ToString(provider);

                        setFields(ana1, ana2, ana3, ana4, price);
                    }
                    else if(sender != null && ((Xceed.Grid.GridControl)sender).CurrentRow != null)
                    {
                        // A master row: the silo is looked up by its Id cell in the shared list.
                        Xceed.Grid.DataRow newrow = (Xceed.Grid.DataRow)((Xceed.Grid.GridControl)sender).CurrentRow;
                        if (newrow.Cells["Id"] != null)
                        {
                            int silono = (int)newrow.Cells["Id"].Value;
                            lock (silolist = EntityHolder.Instance.M_siloList_Adv)
                            {
                                // The count check runs before the loop. For Id 3 and a list of 5
                                // the search runs. For Id 7 and a list of 5 nothing is shown and
                                // the boxes keep their old values.
                                if (entityHolder.M_siloList_Adv.Count >= silono)
                                {
                                    for (int i = 0; i < entityHolder.M_siloList_Adv.Count; i++)
                                    {
                                        if (silono == entityHolder.M_siloList_Adv[i].Id)
                                        {
                                            Silo s = (Silo)entityHolder.M_siloList_Adv[i];
                                            if (s.AllBatchesAL.Count > 0)
                                            {
                                                // The last element of AllBatchesAL is used,
                                                // whichever batch is marked active.
                                                Batch b = (Batch)s.AllBatchesAL[s.AllBatchesAL.Count - 1];
                                                if (b == null)
                                                {
                                                    // A null last batch leaves the boxes unchanged.
                                                    break;
                                                }

                                                setFields(
                                                    b.Ana_v_1.ToString(provider),
                                                    b.Ana_v_2.ToString(provider),
                                                    b.Ana_v_3.ToString(provider),
                                                    b.Ana_v_4.ToString(provider),
                                                    b.Price.ToString(provider));
                                            }
                                            else
                                            {
                                                // A silo with no batches blanks all five boxes.
                                                setFields("", "", "", "", "");
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Helper method to set the image on the master grid after a status
        /// changed on one or several batches in the detailsgrid.
        /// </summary>
        private void checkBatchStatus()
        {
            // Syncs every batch row's Status value and ReadOnly state with its Batch, and marks a
            // master row whose batches include an inactive one.
            try
            {
                bool inactive = false;
                // Cleared so that the Status writes below do not reach cell_ValueChanging. finally
                // sets it back to true.
                isReady = false;
                // Init brackets the loop so that the grid redraws once in finally, not once per
                // cell change.
                gridSilo._beginInit();
                for (int i = 0; i < gridSilo.gridControl1.DataRows.Count; i++)
                {
                    Xceed.Grid.DataRow mastergridDataRow = (Xceed.Grid.DataRow)gridSilo.gridControl1.DataRows[i];
                    if (mastergridDataRow.DetailGrids.Count > 0)
                    {
                        Xceed.Grid.DetailGrid detailgrid = mastergridDataRow.DetailGrids[0];
                        for (int j = 0; j < detailgrid.DataRows.Count; j++)
                        {
                            Xceed.Grid.DataRow detailgridDataRow = (Xceed.Grid.DataRow)detailgrid.DataRows[j];
                            if (detailgridDataRow.Tag != null && detailgridDataRow.Tag is Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch)
                            {
                                if (((Batch)detailgridDataRow.Tag).ActiveOnSilo == true)
                                {
                                    // Each active batch also resets its master row's selector
                                    // background. The image may be set again after the loop if
                                    // another batch of the same silo is inactive.
                                    detailgridDataRow.Cells["Status"].Value = 1;
                                    ((Xceed.Grid.VisualGridElement)mastergridDataRow.RowSelector).ResetBackgroundImage();
                                    detailgridDataRow.ReadOnly = false;
                                }
                                else
                                {
                                    detailgridDataRow.Cells["Status"].Value = 2;
                                    // One inactive batch is enough to mark the master row. For
                                    // batches [active, inactive], the background is reset and then
                                    // set to the inactive bitmap.
                                    inactive = true;
                                    detailgridDataRow.ReadOnly = true;
                                }

                                // As in gridSilo_initializingDetailGridEvent, this last assignment
                                // sets ReadOnly from the permission flag alone.
                                if (detailGridReadOnly)
                                {
                                    detailgridDataRow.ReadOnly = true;
                                }
                                else
                                {
                                    detailgridDataRow.ReadOnly = false;
                                }
                            }
                        }
                        if (inactive)
                        {
                            ((Xceed.Grid.VisualGridElement) mastergridDataRow.RowSelector).BackgroundImage = (Image) m_bitmapBatchNotActive;
                            // Cleared for each master row so one silo's inactive batch does not
                            // mark the next.
                            inactive = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated((Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs even after an exception, so the init count, the repaint and the gate are
                // always restored.
                gridSilo._endInit();
                gridSilo.gridControl1.Update();
                gridSilo.gridControl1.Refresh();

                isReady = true;
            }
        }

		/// <summary>
		/// Handler for GuiDelegates.siloUpdateEvent. BeginInvoke queues the rebuild on the thread
		/// that owns this control's handle, whatever thread raises the event.
		/// </summary>
		private void Instance_siloUpdateEvent(int listIndex)
		{
			// Without a handle, BeginInvoke would throw, so updates that arrive before the handle
			// exists are dropped.
			if(IsHandleCreated)
			{
				// BeginInvoke does not wait, so the raising thread continues while
				// buildGridInvoker is still queued.
				BeginInvoke(new GuiDelegates.SiloUpdateDelegate(buildGridInvoker), new object[]{listIndex});
			}
		}

		/// <summary>
		/// Delegate called by the siloUpdateEvent. This metthod should never be used explicit.
		/// </summary>
		/// <param name="listIndex">The index on the MASTER GRID to update.</param>
        private void buildGridInvoker(int listIndex)
        {
            // Rebuilds the detail rows of one master row from its silo's AllBatchesAL, keyed on
            // BatchNo, then redraws status and row images for all rows.
            gridSilo._beginInit();
            isReady = false;
            bool inactive = false;

            // The wrapper refreshes the detail grid of master row listIndex from the
            // "AllBatchesAL" property, matching rows by "BatchNo".
            gridSilo.UpdateDetailGrids(listIndex, "AllBatchesAL", "BatchNo", true);

            // Locked on the grid control so that code elsewhere locking the same object cannot run
            // at the same time as this loop.
            lock (gridSilo.gridControl1)
            {
                try
                {
                    foreach (Xceed.Grid.DataRow mastergridDataRow in gridSilo.gridControl1.DataRows)
                    {
                        if (mastergridDataRow.DetailGrids.Count > 0)
                        {
                            foreach (Xceed.Grid.DataRow detailgridDataRow in mastergridDataRow.DetailGrids[0].DataRows)
                            {
                                // A missing or hidden Status cell ends the scan of that detail
                                // grid.
                                if (detailgridDataRow.Cells["Status"] == null ||
                                    detailgridDataRow.Cells["Status"].Visible == false)
                                {
                                    break;
                                }
                                // Assumes every detail row carries a Batch in Tag, as rows from
                                // gridSilo_initializingDetailGridEvent do. Any exception in the
                                // loop is swallowed by the empty catch.
                                Batch b = (Batch)detailgridDataRow.Tag;
                                if (b.ActiveOnSilo == true)
                                {
                                    detailgridDataRow.Cells["Status"].Value = 1;
                                }
                                else
                                {
                                    detailgridDataRow.Cells["Status"].Value = 2;
                                    inactive = true;
                                }
                            }

                            // Only sets the inactive image. Unlike checkBatchStatus, this method
                            // does not reset the background of silos whose batches are all active.
                            if (inactive)
                            {
                                ((Xceed.Grid.VisualGridElement)mastergridDataRow.RowSelector).BackgroundImage = (Image)m_bitmapBatchNotActive;
                                inactive = false;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // _endInit and the gate reset run outside the try. An exception from UpdateDetailGrids
            // would leave init open and isReady false.
            gridSilo._endInit();

            isReady = true;
        }
	}
}
