/*
 * Shows two read-only grids of container batch components, one for the scale container and one for
 * the tank container, with the summed component amount of each shown beneath them. setData must
 * run first: it subscribes to scale updates, creates the invoker that moves those updates onto the
 * UI thread, builds both grids and fills the totals. Each later scale update recomputes only the
 * totals, through BeginInvoke; the grids are not rebuilt. Hiding the control, as the Close button
 * does, unsubscribes from updates and writes both grids' column settings back to the user, and the
 * next grid build applies them again.
 */
#region

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;
using Xceed.Grid.Editors;

#endregion

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Summary description for LM_ContainerBatchCC.
    /// </summary>
    public class LM_ContainerBatchCC : SuperCC
    {
        private Panel panel1;
        private Button btnClose;
        // Method called by other thread than this- remember Invoker.
        private MethodInvoker methodInvoker;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Panel panel2;
        private Panel panel3;
        private Splitter splitter1;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Grid.Grid gridScaleContainerBatch;
        private GroupBox gbScaleContainerBatch;
        private GroupBox gbTankContainerBatch;
        private Grid.Grid gridTankContainerBatch;
        private Label lblScaleBatchAmout;
        /// <summary>
        /// Filled by setFields with the rounded sum of the scale batch amounts; read-only and kept
        /// out of the tab order.
        /// </summary>
        private TextBox txtScaleBatchAmout;
        /// <summary>
        /// Filled by setFields with the rounded sum of only those tank batch entries flagged
        /// ShowOnGUI.
        /// </summary>
        private TextBox txtTankBatchAmout;
        private Label lblTankBatchAmout;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

    	/// <summary>
    	/// constructor
    	/// </summary>
    	public LM_ContainerBatchCC()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Tag for formspecific settings in gui- localization
            //
            Tag = "P_lm_containerbatchcc";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtScaleBatchAmout = new System.Windows.Forms.TextBox();
			this.lblScaleBatchAmout = new System.Windows.Forms.Label();
			this.txtTankBatchAmout = new System.Windows.Forms.TextBox();
			this.lblTankBatchAmout = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.gbTankContainerBatch = new System.Windows.Forms.GroupBox();
			this.gridTankContainerBatch = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.gbScaleContainerBatch = new System.Windows.Forms.GroupBox();
			this.gridScaleContainerBatch = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.gbTankContainerBatch.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.gbScaleContainerBatch.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 496);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1008, 72);
			this.panel1.TabIndex = 2;
			this.panel1.TabStop = true;
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.txtScaleBatchAmout);
			this.groupBox2.Controls.Add(this.lblScaleBatchAmout);
			this.groupBox2.Controls.Add(this.txtTankBatchAmout);
			this.groupBox2.Controls.Add(this.lblTankBatchAmout);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(304, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(696, 64);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// txtScaleBatchAmout
			// 
			this.txtScaleBatchAmout.Cursor = System.Windows.Forms.Cursors.No;
			this.txtScaleBatchAmout.Location = new System.Drawing.Point(204, 24);
			this.txtScaleBatchAmout.Name = "txtScaleBatchAmout";
			this.txtScaleBatchAmout.ReadOnly = true;
			this.txtScaleBatchAmout.Size = new System.Drawing.Size(112, 20);
			this.txtScaleBatchAmout.TabIndex = 3;
			this.txtScaleBatchAmout.TabStop = false;
			this.txtScaleBatchAmout.Text = "";
			this.txtScaleBatchAmout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblScaleBatchAmout
			// 
			this.lblScaleBatchAmout.AutoSize = true;
			this.lblScaleBatchAmout.Location = new System.Drawing.Point(8, 25);
			this.lblScaleBatchAmout.Name = "lblScaleBatchAmout";
			this.lblScaleBatchAmout.Size = new System.Drawing.Size(158, 16);
			this.lblScaleBatchAmout.TabIndex = 2;
			this.lblScaleBatchAmout.Text = "Scale batch calculated amount";
			// 
			// txtTankBatchAmout
			// 
			this.txtTankBatchAmout.Cursor = System.Windows.Forms.Cursors.No;
			this.txtTankBatchAmout.Location = new System.Drawing.Point(568, 24);
			this.txtTankBatchAmout.Name = "txtTankBatchAmout";
			this.txtTankBatchAmout.ReadOnly = true;
			this.txtTankBatchAmout.Size = new System.Drawing.Size(112, 20);
			this.txtTankBatchAmout.TabIndex = 5;
			this.txtTankBatchAmout.TabStop = false;
			this.txtTankBatchAmout.Text = "";
			this.txtTankBatchAmout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTankBatchAmout
			// 
			this.lblTankBatchAmout.AutoSize = true;
			this.lblTankBatchAmout.Location = new System.Drawing.Point(364, 25);
			this.lblTankBatchAmout.Name = "lblTankBatchAmout";
			this.lblTankBatchAmout.Size = new System.Drawing.Size(155, 16);
			this.lblTankBatchAmout.TabIndex = 4;
			this.lblTankBatchAmout.Text = "Tank batch calculated amount";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.btnClose);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(288, 64);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(11, 32);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Controls.Add(this.splitter1);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1008, 496);
			this.panel2.TabIndex = 8;
			this.panel2.TabStop = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 244);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1008, 252);
			this.panel4.TabIndex = 1;
			this.panel4.TabStop = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.gbTankContainerBatch);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(1008, 252);
			this.panel6.TabIndex = 0;
			this.panel6.TabStop = true;
			// 
			// gbTankContainerBatch
			// 
			this.gbTankContainerBatch.Controls.Add(this.gridTankContainerBatch);
			this.gbTankContainerBatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbTankContainerBatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTankContainerBatch.Location = new System.Drawing.Point(0, 0);
			this.gbTankContainerBatch.Name = "gbTankContainerBatch";
			this.gbTankContainerBatch.Size = new System.Drawing.Size(1008, 252);
			this.gbTankContainerBatch.TabIndex = 0;
			this.gbTankContainerBatch.TabStop = false;
			this.gbTankContainerBatch.Text = "Tank container batch";
			// 
			// gridTankContainerBatch
			// 
			this.gridTankContainerBatch._AllowColumnnOrder = true;
			this.gridTankContainerBatch._AllowColumnnSort = true;
			this.gridTankContainerBatch._AllowColumnResize = true;
			this.gridTankContainerBatch._InsertRowVisible = false;
			this.gridTankContainerBatch._MayDeleteRow = true;
			this.gridTankContainerBatch._RowHeight = 16;
			this.gridTankContainerBatch._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.gridTankContainerBatch._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridTankContainerBatch._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.gridTankContainerBatch._SetGridHeight = 233;
			this.gridTankContainerBatch._SetGridLeft = 0;
			this.gridTankContainerBatch._SetGridReadOnly = true;
			this.gridTankContainerBatch._SetGridTop = 0;
			this.gridTankContainerBatch._SetGridVisible = true;
			this.gridTankContainerBatch._SetGridWidth = 1002;
			this.gridTankContainerBatch._SetGridWordWrap = true;
			this.gridTankContainerBatch._SetRowMaxHeight = -1;
			this.gridTankContainerBatch._SetRowMinHeight = 0;
			this.gridTankContainerBatch._ShowColumnRowGroupBox = false;
			this.gridTankContainerBatch._ShowContextmenu = true;
			this.gridTankContainerBatch._ShowLogControls = false;
			this.gridTankContainerBatch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridTankContainerBatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTankContainerBatch.Location = new System.Drawing.Point(3, 16);
			this.gridTankContainerBatch.Name = "gridTankContainerBatch";
			this.gridTankContainerBatch.ScroolGridToLeftWhenLostFocus = false;
			this.gridTankContainerBatch.Size = new System.Drawing.Size(1002, 233);
			this.gridTankContainerBatch.TabIndex = 0;
			this.gridTankContainerBatch.Tag = "";
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 232);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1008, 12);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1008, 232);
			this.panel3.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.gbScaleContainerBatch);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(1008, 232);
			this.panel5.TabIndex = 0;
			this.panel5.TabStop = true;
			// 
			// gbScaleContainerBatch
			// 
			this.gbScaleContainerBatch.Controls.Add(this.gridScaleContainerBatch);
			this.gbScaleContainerBatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbScaleContainerBatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbScaleContainerBatch.Location = new System.Drawing.Point(0, 0);
			this.gbScaleContainerBatch.Name = "gbScaleContainerBatch";
			this.gbScaleContainerBatch.Size = new System.Drawing.Size(1008, 232);
			this.gbScaleContainerBatch.TabIndex = 0;
			this.gbScaleContainerBatch.TabStop = false;
			this.gbScaleContainerBatch.Text = "Scale container batch";
			// 
			// gridScaleContainerBatch
			// 
			this.gridScaleContainerBatch._AllowColumnnOrder = true;
			this.gridScaleContainerBatch._AllowColumnnSort = true;
			this.gridScaleContainerBatch._AllowColumnResize = true;
			this.gridScaleContainerBatch._InsertRowVisible = false;
			this.gridScaleContainerBatch._MayDeleteRow = true;
			this.gridScaleContainerBatch._RowHeight = 16;
			this.gridScaleContainerBatch._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.gridScaleContainerBatch._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gridScaleContainerBatch._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.gridScaleContainerBatch._SetGridHeight = 213;
			this.gridScaleContainerBatch._SetGridLeft = 0;
			this.gridScaleContainerBatch._SetGridReadOnly = true;
			this.gridScaleContainerBatch._SetGridTop = 0;
			this.gridScaleContainerBatch._SetGridVisible = true;
			this.gridScaleContainerBatch._SetGridWidth = 1002;
			this.gridScaleContainerBatch._SetGridWordWrap = true;
			this.gridScaleContainerBatch._SetRowMaxHeight = -1;
			this.gridScaleContainerBatch._SetRowMinHeight = 0;
			this.gridScaleContainerBatch._ShowColumnRowGroupBox = false;
			this.gridScaleContainerBatch._ShowContextmenu = true;
			this.gridScaleContainerBatch._ShowLogControls = false;
			this.gridScaleContainerBatch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridScaleContainerBatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridScaleContainerBatch.Location = new System.Drawing.Point(3, 16);
			this.gridScaleContainerBatch.Name = "gridScaleContainerBatch";
			this.gridScaleContainerBatch.ScroolGridToLeftWhenLostFocus = false;
			this.gridScaleContainerBatch.Size = new System.Drawing.Size(1002, 213);
			this.gridScaleContainerBatch.TabIndex = 0;
			this.gridScaleContainerBatch.Tag = "";
			// 
			// LM_ContainerBatchCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "LM_ContainerBatchCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(1008, 568);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.gbTankContainerBatch.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.gbScaleContainerBatch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        #region methods

        /// <summary>
        /// setData
        /// </summary>
        public void setData()
        {
			// Monitor locks are re-entrant for the same thread, so the nested lock (this) taken by
			// buildScaleGrid, buildTankGrid and setFields does not block while this lock is held.
			lock (this)
			{
				try
				{
					// Help keywords are attached before the data load, so they are in place even
					// if a later step throws into the catch below.
					this.setupHelpProvider();
					// Each call adds one subscription. OnVisibleChanged removes one when the
					// control is hidden, so setData should run once per showing.
					guiDelegate.scaleUpdateEvent += new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
					// guiDelegate_scaleUpdateEvent posts this invoker, so it has to be assigned
					// before any update arrives.
					this.methodInvoker = new MethodInvoker(this.buildGridInvoker);

					// Runs before the grids are built, so the grid build and totals happen after
					// it.
					this.doInheritedWork();
					// The grids are built before setFields, so a failure in either grid build is
					// reported inside that method and the totals are still computed.
					this.buildScaleGrid();
					this.buildTankGrid();
					this.setFields();
				}
				catch (Exception ex)
				{
					// A validation error, thrown directly or wrapped as the inner exception, gets
					// the translated validation message. Any other error is logged with its stack
					// trace and shown in a plain error box. The same three-way handling is
					// repeated in every method below.
					if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if ((ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
        }

		/// <summary>
		/// Fires both when the control is shown and when it is hidden; only the hiding case does
		/// anything here.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			// Acts only when StartFormIsLoaded is true and the control has just become invisible.
			// A change to visible, or any change while the flag is false, leaves the subscription
			// and settings untouched.
			if (coh.StartFormIsLoaded && (coh.StartFormIsLoaded == true) && !Visible) // This form was open and is closing
			{
				// A new delegate instance still removes the handler added in setData, because
				// delegate equality compares the target object and method rather than the
				// instance.
				guiDelegate.scaleUpdateEvent -= new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
				// Stores the column layout that buildScaleGrid and buildTankGrid apply on their
				// next run.
				this.saveGridSettings();
			}
		}

		
		/// <summary>
		/// setupHelpProvider
		/// </summary>
		private void setupHelpProvider()
		{
			// The control itself and each of the three controls below get a topic keyword; the F1
			// help that opens depends on which of them has focus.
			this.helpProvider1.SetHelpKeyword(this, "Flydendemineralerbatch.htm");
			
			// Button
			this.helpProvider1.SetShowHelp(this.btnClose, true);
			this.helpProvider1.SetHelpKeyword(this.btnClose, "Luk.htm");
			this.helpProvider1.SetHelpNavigator(this.btnClose, HelpNavigator.Topic);
			
			// Textbox
			this.helpProvider1.SetShowHelp(this.txtScaleBatchAmout, true);
			this.helpProvider1.SetHelpKeyword(this.txtScaleBatchAmout, "Overbeholderberegnedemængde.htm");
			this.helpProvider1.SetHelpNavigator(this.txtScaleBatchAmout, HelpNavigator.Topic);
		
			// Textbox
			this.helpProvider1.SetShowHelp(this.txtTankBatchAmout, true);
			this.helpProvider1.SetHelpKeyword(this.txtTankBatchAmout, "Underbeholderberegnedemængde.htm");
			this.helpProvider1.SetHelpNavigator(this.txtTankBatchAmout, HelpNavigator.Topic);
		}


		/// <summary>
		/// setFields
		/// </summary>
		private void setFields()
		{
			// Both sums start at zero, so a missing batch or an empty table displays "0".
			double sumScale = 0;
			double sumTank  = 0;
			
			lock (this)
			{ 
				try
				{
					// If no scale comes back, neither text box is touched and both keep their
					// previous text, which is empty on the first call.
					Scale declaredScale = entityHolder.getScale(1);
					if (declaredScale != null)
					{
						#region SumScale
						if (declaredScale.ScaleContainerBatch != null)
						{
							// Holding the entity's lock while enumerating keeps any other code
							// that locks the same entity from running during the loop.
							lock (declaredScale) // Lock BusinessEntity
							{
								foreach (DictionaryEntry currentDE in declaredScale.ScaleContainerBatch.BatchConsistOfHT)
								{
									// Entries whose value is null or not a BatchConsistOf are
									// skipped; unlike the tank loop, this one ignores ShowOnGUI.
									if ((currentDE.Value != null) && (currentDE.Value is BatchConsistOf))
									{
										sumScale += ((BatchConsistOf)currentDE.Value).ComponentAmount;
									}
								}
							}
						}
						#endregion

						#region SumTank
						if (declaredScale.TankContainerBatch != null)
						{
							lock (declaredScale) // Lock BusinessEntity
							{
								foreach (DictionaryEntry currentDE in declaredScale.TankContainerBatch.BatchConsistOfHT)
								{
									// Only entries flagged ShowOnGUI count. For example, tank
									// entries of 100 (shown) and 50 (hidden) give a total of 100.
									if ((currentDE.Value != null) && (currentDE.Value is BatchConsistOf) && ((BatchConsistOf)currentDE.Value).ShowOnGUI)
									{
										sumTank += ((BatchConsistOf)currentDE.Value).ComponentAmount;
									}
								}
							}
						}
						#endregion

						// Math.Round with 0 digits rounds halves to the even neighbour: 1234.5
						// shows "1234", 1235.5 shows "1236" and 99.4 shows "99". The decimal
						// conversion makes large values print as plain digits. A sum too large for
						// decimal throws and is reported by the catch below.
						this.txtScaleBatchAmout.Text = ((decimal)Math.Round(sumScale, 0)).ToString();
						this.txtTankBatchAmout.Text = ((decimal)Math.Round(sumTank, 0)).ToString();
					}
				}
				catch (Exception ex)
				{
					if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if ((ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
    	}


        /// <summary>
        /// buildScaleGrid
        /// </summary>
        public void buildScaleGrid()
        {
            // Two locks are taken in order: first the shared scale list, then this control. This
            // keeps other code that locks the same list from running during the rebind.
            lock (entityHolder.M_ScaleList)
            {
                lock (this)
                {
                    bool initOpen = false;
                    try
                    {
						// A pending cell edit is committed before the data source is replaced. If
						// the commit throws, the edit is discarded so that the rebind can still go
						// ahead. CurrentRow may be absent or another row type, and then nothing is
						// done.
						if (this.gridScaleContainerBatch.gridControl1.CurrentRow is CellRow)
						{
							try
							{
								((CellRow)this.gridScaleContainerBatch.gridControl1.CurrentRow).EndEdit();
							}
							catch
							{
								((CellRow)this.gridScaleContainerBatch.gridControl1.CurrentRow).CancelEdit();
							}
						}

                        // initOpen records that _beginInit has been called without a matching
                        // _endInit, so that the finally block can close it exactly once.
                        this.gridScaleContainerBatch._beginInit();
                        initOpen = true;

                        // With no list, the grid is not bound; initOpen stays true and the finally
                        // block closes the init.
                        if (entityHolder.M_ScaleContainerBatchList != null)
                        {
                            this.gridScaleContainerBatch._SetDataSource(entityHolder.M_ScaleContainerBatchList);

                            // The internal columns are removed before positioning, so the position
                            // list names only columns that remain visible.
                            this.gridScaleContainerBatch._RemoveColumn("Id");
                            this.gridScaleContainerBatch._RemoveColumn("FK_Batch_ID");
                            this.gridScaleContainerBatch._RemoveColumn("ShowOnGUI");
                            this.gridScaleContainerBatch._RemoveColumn("RemotePcId");

                            ArrayList columnPositionList = new ArrayList();
                            // Visible column order from left to right; _setAllGridSettings below
                            // can still change it from the user's saved layout.
                            columnPositionList.AddRange(new string[] {"ComponentAmount",
                                                                      "FK_Component_ID",
                                                                      "FK_ComponentBatch_ID",
                                                                      "CalculatedAmount",
                                                                      "ComponentType"});

                            this.gridScaleContainerBatch._setColumnPosition(columnPositionList);

							// Read-only is set again after binding, in addition to the designer
							// setting.
							this.gridScaleContainerBatch._SetGridReadOnly = true;

							// One viewer instance, constructed with 0, is shared by the two amount
							// columns.
							DecimalCellViewer dcv = new DecimalCellViewer(0);

                            // Each title is the localized text for the current user's language.
                            this.gridScaleContainerBatch._SetColumnTitle("ComponentAmount",          this.coh.getConstText(CLIENT_LANGUAGE.DISP443, ClientObjectHolder.Instance.getUser().Language));
							if (this.gridScaleContainerBatch.gridControl1.Columns["ComponentAmount"] != null)
							{
								this.gridScaleContainerBatch.gridControl1.Columns["ComponentAmount"].CellViewer = dcv;
							}

                            this.gridScaleContainerBatch._SetColumnTitle("FK_Component_ID",          this.coh.getConstText(CLIENT_LANGUAGE.DISP444, ClientObjectHolder.Instance.getUser().Language));
                            this.gridScaleContainerBatch._SetColumnTitle("FK_ComponentBatch_ID",     this.coh.getConstText(CLIENT_LANGUAGE.DISP445, ClientObjectHolder.Instance.getUser().Language));

                            this.gridScaleContainerBatch._SetColumnTitle("CalculatedAmount",         this.coh.getConstText(CLIENT_LANGUAGE.DISP446, ClientObjectHolder.Instance.getUser().Language));
							if (this.gridScaleContainerBatch.gridControl1.Columns["CalculatedAmount"] != null)
							{
								this.gridScaleContainerBatch.gridControl1.Columns["CalculatedAmount"].CellViewer = dcv;
							}

                            this.gridScaleContainerBatch._SetColumnTitle("ComponentType",            this.coh.getConstText(CLIENT_LANGUAGE.DISP447, ClientObjectHolder.Instance.getUser().Language));
							if (this.gridScaleContainerBatch.gridControl1.Columns["ComponentType"] != null)
							{
								// Called only when the column exists, because
								// AddCompoentTypeViewer indexes the ComponentType column without
								// checking it.
								this.AddCompoentTypeViewer(this.gridScaleContainerBatch);
							}
							// Applied last, so the user's stored layout overrides the titles,
							// order and viewers set above. saveGridSettings writes this same
							// property.
							this.gridScaleContainerBatch._setAllGridSettings(coh.getUser().Guisettings_scaleContainerBatch);
                            // The flag is cleared before _endInit so that the finally block does
                            // not call it a second time.
                            initOpen = false;
                            this.gridScaleContainerBatch._endInit();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
						// Reached on success, on a null list and after an exception. The init is
						// closed only if it is still open, and then the grid is repainted.
						if (initOpen)
							this.gridScaleContainerBatch._endInit();
						// Update paints any already-invalidated area at once; Refresh then
						// invalidates and repaints the whole control and its children.
						this.gridScaleContainerBatch.gridControl1.Update();
						this.gridScaleContainerBatch.gridControl1.Refresh();
                    }
                }
            }
        }

		/// <summary>
		/// AddCompoentTypeViewer
		/// </summary>
		private void AddCompoentTypeViewer(Grid.Grid grid)
		{
			// Create the list of items to display
			ArrayList itemsList = new ArrayList();

			// Each entry pairs a COMPONENT_TYPE value with its localized label; the combo uses
			// this list to turn a stored type into display text.
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.UNDEFINED,   this.coh.getConstText(CLIENT_LANGUAGE.DISP420, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.BASE,        this.coh.getConstText(CLIENT_LANGUAGE.DISP421, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.BLEND,       this.coh.getConstText(CLIENT_LANGUAGE.DISP422, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.BLENDTABLE,  this.coh.getConstText(CLIENT_LANGUAGE.DISP423, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.WATER,       this.coh.getConstText(CLIENT_LANGUAGE.DISP424, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.WATERSCALE,  this.coh.getConstText(CLIENT_LANGUAGE.DISP425, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.CHEMICAL,    this.coh.getConstText(CLIENT_LANGUAGE.DISP426, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.CHEMICALIN,  this.coh.getConstText(CLIENT_LANGUAGE.DISP427, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.CHEMICALOUT, this.coh.getConstText(CLIENT_LANGUAGE.DISP428, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.EMPTY,       this.coh.getConstText(CLIENT_LANGUAGE.DISP429, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.OTHER,       this.coh.getConstText(CLIENT_LANGUAGE.DISP430, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.CALIBRATE,   this.coh.getConstText(CLIENT_LANGUAGE.DISP464, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.CLEAN,       this.coh.getConstText(CLIENT_LANGUAGE.DISP463, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.WORK,        this.coh.getConstText(CLIENT_LANGUAGE.DISP461, ClientObjectHolder.Instance.getUser().Language)));
			itemsList.Add(new DictionaryEntry(COMPONENT_TYPE.ORIGIN,      this.coh.getConstText(CLIENT_LANGUAGE.DISP462, ClientObjectHolder.Instance.getUser().Language)));

			// ValueMember Key matches the cell's stored type value, and DisplayMember Value
			// supplies the text shown for it.
			GridComboBox combo = new GridComboBox();
			combo.DataSource = itemsList;
			combo.ValueMember = "Key";
			combo.DisplayMember = "Value";
			
			grid.gridControl1.Controls.Add(combo);
			// The combo is placed far outside the visible area, so only its role as the column's
			// cell viewer shows.
			combo.Location = new System.Drawing.Point(-1000, -1000);
			grid.gridControl1.Controls.Add(combo);
			// The caller must ensure the column exists, or this indexer access has nothing to
			// assign to.
			grid.gridControl1.Columns["ComponentType"].CellViewer = combo;

		}


        /// <summary>
        /// buildTankGrid
        /// </summary>
        public void buildTankGrid()
        {
            // Follows buildScaleGrid step for step, but uses the tank list, the tank grid and the
            // tank settings property.
            lock (entityHolder.M_ScaleList)
            {
                lock (this)
                {
                    bool initOpen = false;
                    try
                    {
						// Commit or discard any pending edit before rebinding, exactly as in the
						// scale grid.
						if (this.gridTankContainerBatch.gridControl1.CurrentRow is CellRow)
						{
							try
							{
								((CellRow)this.gridTankContainerBatch.gridControl1.CurrentRow).EndEdit();
							}
							catch
							{
								((CellRow)this.gridTankContainerBatch.gridControl1.CurrentRow).CancelEdit();
							}
						}

                        // initOpen tracks the open init so that the finally block closes it
                        // exactly once.
                        this.gridTankContainerBatch._beginInit();
                        initOpen = true;

                        // A null tank list leaves the grid unbound, and the finally block closes
                        // the init.
                        if (entityHolder.M_TankContainerBatchList != null)
                        {
                            this.gridTankContainerBatch._SetDataSource(entityHolder.M_TankContainerBatchList);

                            // Same hidden columns as the scale grid, so both grids show the same
                            // five columns.
                            this.gridTankContainerBatch._RemoveColumn("Id");
                            this.gridTankContainerBatch._RemoveColumn("FK_Batch_ID");
                            this.gridTankContainerBatch._RemoveColumn("ShowOnGUI");
                            this.gridTankContainerBatch._RemoveColumn("RemotePcId");

                            ArrayList columnPositionList = new ArrayList();
                            columnPositionList.AddRange(new string[] {"ComponentAmount",
                                                                      "FK_Component_ID",
                                                                      "FK_ComponentBatch_ID",
                                                                      "CalculatedAmount",
                                                                      "ComponentType"});

                            this.gridTankContainerBatch._setColumnPosition(columnPositionList);

							this.gridTankContainerBatch._SetGridReadOnly = true;


							// One viewer instance, constructed with 0, is shared by the two amount
							// columns.
							DecimalCellViewer dcv = new DecimalCellViewer(0);

                            this.gridTankContainerBatch._SetColumnTitle("ComponentAmount",          this.coh.getConstText(CLIENT_LANGUAGE.DISP443, ClientObjectHolder.Instance.getUser().Language));
							if (this.gridTankContainerBatch.gridControl1.Columns["ComponentAmount"] != null)
							{
								this.gridTankContainerBatch.gridControl1.Columns["ComponentAmount"].CellViewer = dcv;
							}
                            this.gridTankContainerBatch._SetColumnTitle("FK_Component_ID",          this.coh.getConstText(CLIENT_LANGUAGE.DISP444, ClientObjectHolder.Instance.getUser().Language));
                            this.gridTankContainerBatch._SetColumnTitle("FK_ComponentBatch_ID",     this.coh.getConstText(CLIENT_LANGUAGE.DISP445, ClientObjectHolder.Instance.getUser().Language));
                            this.gridTankContainerBatch._SetColumnTitle("CalculatedAmount",         this.coh.getConstText(CLIENT_LANGUAGE.DISP446, ClientObjectHolder.Instance.getUser().Language));
							if (this.gridTankContainerBatch.gridControl1.Columns["CalculatedAmount"] != null)
							{
								this.gridTankContainerBatch.gridControl1.Columns["CalculatedAmount"].CellViewer = dcv;
							}
                            this.gridTankContainerBatch._SetColumnTitle("ComponentType",            this.coh.getConstText(CLIENT_LANGUAGE.DISP447, ClientObjectHolder.Instance.getUser().Language));
							// As in the scale grid, the combo viewer is added only when the column
							// exists.
							if (this.gridTankContainerBatch.gridControl1.Columns["ComponentType"] != null)
							{
								this.AddCompoentTypeViewer(this.gridTankContainerBatch);
							}
							// The tank layout comes from a property separate from the scale
							// layout, so each grid restores its own settings.
							this.gridTankContainerBatch._setAllGridSettings(coh.getUser().Guisettings_tankContainerBatch);
                            // Cleared before _endInit so the finally block skips a second call.
                            initOpen = false;
                            this.gridTankContainerBatch._endInit();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else if ((ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                        {
                            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                        }
                        else
                        {
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
						// Closes the init only if the try block left it open, then repaints.
						if (initOpen)
							this.gridTankContainerBatch._endInit();
						this.gridTankContainerBatch.gridControl1.Update();
						this.gridTankContainerBatch.gridControl1.Refresh();
                    }
                }
            }
        }
        #endregion methods

        #region eventhandler

        /// <summary>
        /// saveGridSettings
        /// </summary>
        private void saveGridSettings()
        {
            lock(this)
            {
                try
                {
					// Nothing is saved unless both grids and the current user are available, so a
					// partly torn-down control leaves the stored settings unchanged.
					if (gridTankContainerBatch != null && gridScaleContainerBatch != null && coh != null && coh.getUser() != null)
					{
						// Both layouts are read before either is written, so a failure while
						// reading leaves the user's stored settings untouched.
						string tankContainerBatchGridSetting = gridTankContainerBatch._getAllColumnSettings();
						string scaleContainerBatchGridSetting = gridScaleContainerBatch._getAllColumnSettings();

						coh.getUser().Guisettings_tankContainerBatch  = tankContainerBatchGridSetting;
						coh.getUser().Guisettings_scaleContainerBatch = scaleContainerBatchGridSetting;

						// Sends the user with both new layouts as an update; a failure is reported
						// by the catch below, and the new values stay set on the user object.
						this.sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATE);
               		}
                }
                catch (Exception ex)
                {
                    if (ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if ((ex.InnerException != null) && (ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException))
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
            }

        }


        #region Gui buttons
        /// <summary>
        /// btnClose_Click
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
		{
            // Hiding sets Visible to false, which triggers OnVisibleChanged to unsubscribe and
            // save the grid settings.
            this.Hide();
		}
        #endregion Gui buttons

        /// <summary>
        /// Delegate scaleUpdateEvent when a scale is updated
        /// </summary>
        private void guiDelegate_scaleUpdateEvent()
        {
			// The scale update handler: it may run on another thread, so it only schedules work on
			// the UI thread.
			lock (this)
			{
				// Need to execute this in the gui thread -> Invoker..
				if (this.IsHandleCreated)
				{
					// BeginInvoke needs a window handle and returns without waiting. Before the
					// handle exists, the update is dropped, and setData computes the totals itself
					// anyway.
					this.BeginInvoke(this.methodInvoker);
				}
			}
		}


		/// <summary>
		/// Method to be called by other thread.
		/// </summary>
		private void buildGridInvoker()
		{
			// Runs on the UI thread through BeginInvoke and refreshes only the two totals; the
			// grid contents are not rebuilt here.
			lock (this)
			{
				this.setFields();
			}
		}

		#endregion eventhandler
    }
}
