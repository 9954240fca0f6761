/*
 * Shows one mix silo chosen from a drop-down, lets the user edit its values in text boxes, and
 * lists the silo's batches in a read-only grid with expandable component rows per batch. setData
 * wires help, the two invokers and two global events, then initControl fills the combo, selects
 * that silo in entityHolder, copies its values into the text boxes and builds the grid. Each
 * edited text box is committed through validateTextBox on Enter, on Validating, or on a global
 * commit request, which sends a changed clone through coh.updateMixsilo. Global silo updates are
 * marshalled onto the control's thread with BeginInvoke, and isEditing keeps the combo handler
 * from reacting while code itself sets the combo. Grid layouts are written back to the user record
 * before every rebuild and when the control is hidden.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using System.Drawing;
using System.Collections.Generic;


using Xceed.Grid;
using Xceed.Grid.DataCards;
using Xceed.Grid.Editors;
using Xceed.Utils;

using Clipboard = System.Windows.Forms.Clipboard;
using BE = System.Object;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using System.Drawing.Text;


namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for Mill_Silo.
	/// </summary>
	public class Mill_Silo : SuperCC
	{
		

		#region Declarations
		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Button btnClose;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox groupBox1;
		private AdvTextBox txtName;
		private System.Windows.Forms.Label lblMillSilo;
		/// <summary>
		/// Filled by buildCombo from entityHolder.getMixSiloDef; its Value is the selected entry's
		/// Key, which is parsed with int.Parse and passed to entityHolder.setMixsilo wherever the
		/// selected silo is resolved.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMillSilo;
		private System.Windows.Forms.Label lblMixsiloTopSensorPriority;
		private System.Windows.Forms.Label lblMixsiloMiddleSensorPriority;
		private System.Windows.Forms.Label lblMixsiloBottomSensorPriority;
		private System.Windows.Forms.Label lblMixsiloTopSensorContentKg;
		private System.Windows.Forms.Label lblMixsiloMiddleSensorContentKg;
		private System.Windows.Forms.Label lblOrderAmountKgTopSensor;
		private System.Windows.Forms.Label LblOrderAmountKgMiddleSensor;
		private System.Windows.Forms.Label lblOrderAmountKgBottomSensor;
		private System.Windows.Forms.Label lblPercentOfDailyQuantity;
		private System.Windows.Forms.Label lblMixtureId;
		private System.Windows.Forms.Label lblMultiphaseMixtureId;
		private System.Windows.Forms.Label lblNumberOfOrdersWaiting;
		private System.Windows.Forms.Label lblSectionId;
		private System.Windows.Forms.Label lblPenPcid;
		private AdvTextBox txtMixsiloTopSensorPriority;
		private AdvTextBox txtMixsiloMiddleSensorPriority;
		private AdvTextBox txtMixsiloBottomSensorPriority;
		private AdvTextBox txtMixsiloTopSensorContentKg;
		private AdvTextBox txtMixsiloMiddleSensorContentKg;
		private AdvTextBox txtMixsiloBottomSensorContentKg;
		private System.Windows.Forms.Label lblMixsiloBottomSensorContentKg;
		private AdvTextBox txtOrderAmountKgTopSensor;
		private AdvTextBox txtOrderAmountKgMiddleSensor;
		private AdvTextBox txtOrderAmountKgBottomSensor;
		private AdvTextBox txtPercentOfDailyQuantity;
		private AdvTextBox txtMixtureId;
		private AdvTextBox txtMultiphaseMixtureId;
		private AdvTextBox txtNumberOfOrdersWaiting;
		private AdvTextBox txtSectionId;
		private AdvTextBox txtPenPcid;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Runs only buildComboWithoutSettingValue; queued by Instance_mixSiloUpdateEvent when the
		/// updated silo is not the one shown. Both invokers are created in setData, so they are
		/// null until setData has run.
		/// </summary>
		private System.Windows.Forms.MethodInvoker methodInvokerOnlyDef;
		/// <summary>
		/// Runs buildGridInvoker, which rebuilds the list, reselects the silo and refreshes fields
		/// and grid; queued when the updated silo is the one shown.
		/// </summary>
		private System.Windows.Forms.MethodInvoker methodInvoker;
		/// <summary>
		/// True while initControl or cbMillSilo_TextChanged is working; cbMillSilo_TextChanged
		/// returns at once while it is set, so buildCombo assigning cbMillSilo.Value does not start
		/// a second, nested refresh.
		/// </summary>
		private bool isEditing=false;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
        private Grid.Grid grid1;
		private AdvTextBox txtMaxLimit;
		private System.Windows.Forms.Label lblMaxLimit;
		private System.Windows.Forms.Label lblActualContentKg;
		private AdvTextBox txtActualContentKg;
		private System.Windows.Forms.Label lblTotalConsumption;
		private AdvTextBox txtTotalConsumption;
		private AdvTextBox txtPCID;
		private System.Windows.Forms.Label lblPCID;
		/// <summary>
		/// Set by every text box TextChanged; validateTextBox sends an update only while it is true
		/// and clears it in its finally block, so pressing Enter twice or leaving an unchanged box
		/// sends nothing. It is also cleared after setData and initControl, because setFields
		/// writing into the boxes fires TextChanged too.
		/// </summary>
		private bool globalTextChanged = false;
		private System.Windows.Forms.Label lblOutletId;
		private AdvTextBox txtOutletId;
		/// <summary>
		/// Template for the per-batch component rows; buildBatchGrid replaces it with a new
		/// instance on every rebuild and adds it to grid1's DetailGridTemplates.
		/// </summary>
		DetailGrid batchConsistOfGrid = new DetailGrid();

		#endregion

		#region Constructor

        /// <summary>
        /// Holds the master grid layout string last read from grid1 by saveGridSettings.
        /// </summary>
        private string gridSettings = "";

        public Mill_Silo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            Tag = "P_mill_silo";
			// Hooked once here, unlike the global events in setData: both validation handlers show
			// a translated invalid-data message, and the detail-grid event fills each batch's
			// component rows when its detail grid is created.
			grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
		}
		#endregion
		#region Help

		/// <summary>
		/// Sets the help keyword on this control for helpProvider1; called from setData on every
		/// call.
		/// </summary>
		private void setupHelpProvider() {

			helpProvider1.SetHelpKeyword(this, "Færdigvaresilo.htm");
		}
		#endregion Help

		

		#region User Interface

		/// <summary>
		/// Entry point that the host calls after construction. The invokers must exist before
		/// mixSiloUpdateEvent is subscribed, because its handler passes them to BeginInvoke;
		/// doInheritedWork runs before initControl, which reads entityHolder. Calling setData twice
		/// adds the global handlers twice.
		/// </summary>
		public void setData() {
			try {
				setupHelpProvider();
				
				//======= method invoker 
				methodInvoker = new MethodInvoker(this.buildGridInvoker);
				methodInvokerOnlyDef = new MethodInvoker(this.buildGridInvokerDef);
			
				doInheritedWork();
				GuiDelegates.Instance.mixSiloUpdateEvent += new Lanrarex.Ixvario.UI.Util.GuiDelegates.MixSiloUpdateDelegate(Instance_mixSiloUpdateEvent);
				GuiDelegates.Instance.commitAnyActiveControlEvent += new Lanrarex.Ixvario.UI.Util.GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
				initControl();
			} catch (Exception ex) {
				// Error pattern used throughout: a DataValidatingException, thrown directly or
				// carried as InnerException, is shown as a translated message; anything else is
				// logged with its stack trace and shown in an error box. Nothing is rethrown, so
				// callers never see the failure.
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			} finally {
				// setFields, reached through initControl, writes every text box and so sets
				// globalTextChanged; clearing it here stops the next Validating from sending the
				// just-loaded values back as an edit.
				globalTextChanged = false;
			}
		}

		/// <summary>
		/// Does nothing until coh.StartFormIsLoaded is true. On hide it removes both global
		/// handlers (removing a new delegate for the same method and target removes the existing
		/// subscription) and saves the grid layouts. Showing again does not resubscribe; only
		/// setData adds these handlers.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e){
			base.OnVisibleChanged (e);
			if (!coh.StartFormIsLoaded){
				return;
			}
			if (coh.StartFormIsLoaded){
				if (this.Visible == false){
					GuiDelegates.Instance.mixSiloUpdateEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.MixSiloUpdateDelegate(Instance_mixSiloUpdateEvent);
					GuiDelegates.Instance.commitAnyActiveControlEvent -= new Lanrarex.Ixvario.UI.Util.GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
                    saveGridSettings();
				}
				else{
					cbMillSilo.Focus();
				}
			}
		}

        /// <summary>
        /// Copies grid1's current layouts into the user record and sends that record as an update.
        /// It needs grid1, coh and a current user; otherwise it does nothing.
        /// </summary>
        private void saveGridSettings()
        {

            if (grid1 != null && coh != null && coh.getUser() != null)
            {
                // The detail-grid layout can be read only when the first data row has at least one
                // detail grid; with no batches, only the master layout is read.
                if (grid1 != null &&
                    grid1.gridControl1.DataRows.Count > 0 &&
                    grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
                {
                    String gridSettingsDetailGrid = "";
                    DetailGrid detailGrid = grid1._getDetailGridIfExist();
                    if (detailGrid != null)
                    {
                        gridSettingsDetailGrid = grid1._getAllColumnSettingsDetailGrid(detailGrid);
                        // A layout string that trims to exactly "###" is not stored, so the user's
                        // previously saved value stays.
                        if (gridSettingsDetailGrid.Trim() != "###")
                        {
                            coh.getUser().Guisettings_batchConsist_mill = gridSettingsDetailGrid;
                        }
                    }
                }

                gridSettings = grid1._getAllColumnSettings();
                if (gridSettings.Trim() != "###")
                {
                    coh.getUser().Guisettings_batch_mill = gridSettings; 
                }
               


                // Sent on every call, even when neither layout string was stored; this runs before
                // every grid rebuild and on every hide.
                sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATE);
            
            }
        
        }



		/// <summary>
		/// Loads the first silo in the list. The order matters: buildCombo sets cbMillSilo.Value,
		/// setMixsilo then selects that silo so entityHolder.M_Mixsilo is the right one, setFields
		/// reads it, and buildBatchGrid binds that silo's batches. With entityHolder null nothing
		/// is loaded.
		/// </summary>
		public void initControl(){
			try {
				isEditing = true;
				if (entityHolder != null) {
					buildCombo();
					if (cbMillSilo.Value != null) {		
						// The key text becomes the silo id, e.g. a combo key "3" gives
						// setMixsilo(3); a key that is not an integer throws and is reported by
						// the catch below, and fields and grid are then left unfilled.
						entityHolder.setMixsilo(int.Parse(cbMillSilo.Value.ToString()));	
					}
					setFields();
					buildBatchGrid();
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			} finally {
				globalTextChanged = false;			
				isEditing = false;
			}

		}

		/// <summary>
		/// Binds the silo list to the drop-down and selects its first entry. The list items are
		/// DictionaryEntry objects, shown and valued by their Key; a null or empty list leaves the
		/// combo as it was. When RetrieveStructure yields at least two columns, the first is fixed
		/// at 35 pixels and the second sized to its content.
		/// </summary>
		private void buildCombo() {
			try {
				if(entityHolder != null) {
					ArrayList mixSiloDef	= entityHolder.getMixSiloDef();
					if (mixSiloDef != null && mixSiloDef.Count > 0) {
						
						cbMillSilo.DropDownList.DataSource		= mixSiloDef;
						cbMillSilo.DropDownList.DisplayMember	= "Key";
						cbMillSilo.DropDownList.ValueMember		= "Key";
						
						cbMillSilo.DropDownList.RetrieveStructure();

						if (cbMillSilo.DropDownList.Columns.Count > 1 ) {
							cbMillSilo.DropDownList.Columns[0].Width	= 35;
							cbMillSilo.DropDownList.Columns[1].AutoSize();
						}
						if (mixSiloDef.Count > 0) {
							// Reads the first entry through cbMillSilo.DataSource and selects its
							// Key; this fires cbMillSilo_TextChanged, which callers suppress with
							// isEditing.
							cbMillSilo.Value = ((DictionaryEntry)((ArrayList)cbMillSilo.DataSource)[0]).Key;
						}
					}
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Same binding as buildCombo but leaves cbMillSilo.Value alone, so the user's current
		/// selection survives a rebuild after an edit or a global update.
		/// </summary>
		private void buildComboWithoutSettingValue() {
			try {
				if(entityHolder != null) {
					ArrayList mixSiloDef	= entityHolder.getMixSiloDef();
					if (mixSiloDef != null && mixSiloDef.Count > 0) {
						
						cbMillSilo.DropDownList.DataSource		= mixSiloDef;
						cbMillSilo.DropDownList.DisplayMember	= "Key";
						cbMillSilo.DropDownList.ValueMember		= "Key";
						
						cbMillSilo.DropDownList.RetrieveStructure();

						if (cbMillSilo.DropDownList.Columns.Count > 1 ) {
							cbMillSilo.DropDownList.Columns[0].Width	= 35;
							cbMillSilo.DropDownList.Columns[1].AutoSize();
						}
						
					}
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}



		/// <summary>
		/// Copies the current silo into the text boxes. It runs only when entityHolder.M_Section is
		/// set; the values come from entityHolder.M_Mixsilo. Kilogram amounts and limits use the
		/// "N" format, which adds group separators and two decimals in the current culture, e.g.
		/// 12345.678 shows as "12,345.68" under en-US; priorities and ids use plain ToString.
		/// </summary>
		private void setFields() {
			try {
				if (entityHolder.M_Section != null) {
					
					txtName.Text = entityHolder.M_Mixsilo.Name;

					txtMixsiloTopSensorPriority.Text		= entityHolder.M_Mixsilo.MixsiloTopSensorPriority.ToString();
					txtMixsiloMiddleSensorPriority.Text		= entityHolder.M_Mixsilo.MixsiloMiddleSensorPriority.ToString();
					txtMixsiloBottomSensorPriority.Text		= entityHolder.M_Mixsilo.MixsiloBottomSensorPriority.ToString();
					txtMixsiloTopSensorContentKg.Text		= entityHolder.M_Mixsilo.MixsiloTopSensorContentKg.ToString("N");
					txtMixsiloMiddleSensorContentKg.Text	= entityHolder.M_Mixsilo.MixsiloMiddleSensorContentKg.ToString("N");
					txtMixsiloBottomSensorContentKg.Text	= entityHolder.M_Mixsilo.MixsiloBottomSensorContentKg.ToString("N");
					txtOrderAmountKgTopSensor.Text			= entityHolder.M_Mixsilo.OrderAmountKgTopSensor.ToString("N");
					txtOrderAmountKgMiddleSensor.Text		= entityHolder.M_Mixsilo.OrderAmountKgMiddleSensor.ToString("N");
					txtOrderAmountKgBottomSensor.Text		= entityHolder.M_Mixsilo.OrderAmountKgBottomSensor.ToString("N");
					txtPercentOfDailyQuantity.Text			= entityHolder.M_Mixsilo.PercentOfDailyQuantity.ToString("N");
					txtMixtureId.Text						= entityHolder.M_Mixsilo.MixtureId.ToString();
					// MultiphaseMixtureId is a string and is copied as is.
					txtMultiphaseMixtureId.Text				= entityHolder.M_Mixsilo.MultiphaseMixtureId;
					txtNumberOfOrdersWaiting.Text			= entityHolder.M_Mixsilo.NumberOfOrdersWaiting.ToString();
					txtSectionId.Text						= entityHolder.M_Mixsilo.SectionId.ToString();
					txtPenPcid.Text							= entityHolder.M_Mixsilo.PenPcid.ToString();

					txtOutletId.Text						= entityHolder.M_Mixsilo.OutletId.ToString();

					// Shown as whole numbers with no separators; Math.Round with digits rounds
					// half to even by default, so 1234.5 shows "1234" and 1235.5 shows "1236".
					txtActualContentKg.Text					= Math.Round(entityHolder.M_Mixsilo.ActualContentKg, 0).ToString();
					txtMaxLimit.Text						= entityHolder.M_Mixsilo.MaxLimit.ToString("N");
					txtTotalConsumption.Text				= Math.Round(entityHolder.M_Mixsilo.TotalConsumption, 0).ToString();
					txtPCID.Text							= entityHolder.M_Mixsilo.PcId.ToString();
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}


		#endregion

		#region Clean Up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose, not from a finalizer,
			// then lets the base class release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbMillSilo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtMaxLimit = new AdvTextBox();
			this.lblMaxLimit = new System.Windows.Forms.Label();
			this.txtPCID = new AdvTextBox();
			this.lblPCID = new System.Windows.Forms.Label();
			this.txtActualContentKg = new AdvTextBox();
			this.lblTotalConsumption = new System.Windows.Forms.Label();
			this.txtTotalConsumption = new AdvTextBox();
			this.lblActualContentKg = new System.Windows.Forms.Label();
			this.txtOrderAmountKgMiddleSensor = new AdvTextBox();
			this.txtMultiphaseMixtureId = new AdvTextBox();
			this.txtOrderAmountKgBottomSensor = new AdvTextBox();
			this.lblOrderAmountKgTopSensor = new System.Windows.Forms.Label();
			this.lblMultiphaseMixtureId = new System.Windows.Forms.Label();
			this.lblMixsiloBottomSensorContentKg = new System.Windows.Forms.Label();
			this.txtPercentOfDailyQuantity = new AdvTextBox();
			this.lblOrderAmountKgBottomSensor = new System.Windows.Forms.Label();
			this.txtMixsiloBottomSensorPriority = new AdvTextBox();
			this.txtMixsiloTopSensorPriority = new AdvTextBox();
			this.lblMixsiloMiddleSensorPriority = new System.Windows.Forms.Label();
			this.txtMixsiloTopSensorContentKg = new AdvTextBox();
			this.lblMixsiloBottomSensorPriority = new System.Windows.Forms.Label();
			this.txtOrderAmountKgTopSensor = new AdvTextBox();
			this.lblMixsiloTopSensorContentKg = new System.Windows.Forms.Label();
			this.lblMixtureId = new System.Windows.Forms.Label();
			this.lblMixsiloMiddleSensorContentKg = new System.Windows.Forms.Label();
			this.txtMixsiloMiddleSensorPriority = new AdvTextBox();
			this.txtMixtureId = new AdvTextBox();
			this.txtPenPcid = new AdvTextBox();
			this.lblMixsiloTopSensorPriority = new System.Windows.Forms.Label();
			this.lblPercentOfDailyQuantity = new System.Windows.Forms.Label();
			this.txtMixsiloMiddleSensorContentKg = new AdvTextBox();
			this.lblPenPcid = new System.Windows.Forms.Label();
			this.txtNumberOfOrdersWaiting = new AdvTextBox();
			this.txtMixsiloBottomSensorContentKg = new AdvTextBox();
			this.lblSectionId = new System.Windows.Forms.Label();
			this.txtSectionId = new AdvTextBox();
			this.LblOrderAmountKgMiddleSensor = new System.Windows.Forms.Label();
			this.lblNumberOfOrdersWaiting = new System.Windows.Forms.Label();
			this.lblOutletId = new System.Windows.Forms.Label();
			this.txtOutletId = new AdvTextBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtName = new AdvTextBox();
			this.lblMillSilo = new System.Windows.Forms.Label();
			this.cbMillSilo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel5.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 624);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(976, 48);
			this.panel1.TabIndex = 1;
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
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(976, 624);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(976, 624);
			this.panel3.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel4.Controls.Add(this.panel12);
			this.panel4.Controls.Add(this.panel11);
			this.panel4.Controls.Add(this.pnlTop);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(976, 624);
			this.panel4.TabIndex = 1;
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel12.Controls.Add(this.panel6);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel12.Location = new System.Drawing.Point(0, 48);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(976, 576);
			this.panel12.TabIndex = 9;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Controls.Add(this.panel5);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(974, 574);
			this.panel6.TabIndex = 113;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel8);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 192);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(974, 382);
			this.panel7.TabIndex = 113;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.grid1);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(974, 382);
			this.panel8.TabIndex = 0;
			// 
			// grid1
			// 
			this.grid1._AllowColumnnOrder = true;
			this.grid1._AllowColumnnSort = true;
			this.grid1._AllowColumnResize = true;
			this.grid1._InsertRowVisible = false;
			this.grid1._MayDeleteRow = true;
			this.grid1._RowHeight = 16;
			this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 382;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 974;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(974, 382);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtMaxLimit);
			this.panel5.Controls.Add(this.lblMaxLimit);
			this.panel5.Controls.Add(this.txtPCID);
			this.panel5.Controls.Add(this.lblPCID);
			this.panel5.Controls.Add(this.txtActualContentKg);
			this.panel5.Controls.Add(this.lblTotalConsumption);
			this.panel5.Controls.Add(this.txtTotalConsumption);
			this.panel5.Controls.Add(this.lblActualContentKg);
			this.panel5.Controls.Add(this.txtOrderAmountKgMiddleSensor);
			this.panel5.Controls.Add(this.txtMultiphaseMixtureId);
			this.panel5.Controls.Add(this.txtOrderAmountKgBottomSensor);
			this.panel5.Controls.Add(this.lblOrderAmountKgTopSensor);
			this.panel5.Controls.Add(this.lblMultiphaseMixtureId);
			this.panel5.Controls.Add(this.lblMixsiloBottomSensorContentKg);
			this.panel5.Controls.Add(this.txtPercentOfDailyQuantity);
			this.panel5.Controls.Add(this.lblOrderAmountKgBottomSensor);
			this.panel5.Controls.Add(this.txtMixsiloBottomSensorPriority);
			this.panel5.Controls.Add(this.txtMixsiloTopSensorPriority);
			this.panel5.Controls.Add(this.lblMixsiloMiddleSensorPriority);
			this.panel5.Controls.Add(this.txtMixsiloTopSensorContentKg);
			this.panel5.Controls.Add(this.lblMixsiloBottomSensorPriority);
			this.panel5.Controls.Add(this.txtOrderAmountKgTopSensor);
			this.panel5.Controls.Add(this.lblMixsiloTopSensorContentKg);
			this.panel5.Controls.Add(this.lblMixtureId);
			this.panel5.Controls.Add(this.lblMixsiloMiddleSensorContentKg);
			this.panel5.Controls.Add(this.txtMixsiloMiddleSensorPriority);
			this.panel5.Controls.Add(this.txtMixtureId);
			this.panel5.Controls.Add(this.txtPenPcid);
			this.panel5.Controls.Add(this.lblMixsiloTopSensorPriority);
			this.panel5.Controls.Add(this.lblPercentOfDailyQuantity);
			this.panel5.Controls.Add(this.txtMixsiloMiddleSensorContentKg);
			this.panel5.Controls.Add(this.lblPenPcid);
			this.panel5.Controls.Add(this.txtNumberOfOrdersWaiting);
			this.panel5.Controls.Add(this.txtMixsiloBottomSensorContentKg);
			this.panel5.Controls.Add(this.lblSectionId);
			this.panel5.Controls.Add(this.txtSectionId);
			this.panel5.Controls.Add(this.LblOrderAmountKgMiddleSensor);
			this.panel5.Controls.Add(this.lblNumberOfOrdersWaiting);
			this.panel5.Controls.Add(this.lblOutletId);
			this.panel5.Controls.Add(this.txtOutletId);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(974, 192);
			this.panel5.TabIndex = 112;
			// 
			// txtMaxLimit
			// 
			this.txtMaxLimit.Location = new System.Drawing.Point(840, 16);
			this.txtMaxLimit.MaxLength = 9;
			this.txtMaxLimit.Name = "txtMaxLimit";
			this.txtMaxLimit.Size = new System.Drawing.Size(120, 20);
			this.txtMaxLimit.TabIndex = 12;
			this.txtMaxLimit.Text = "";
			this.txtMaxLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMaxLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMaxLimit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMaxLimit.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMaxLimit
			// 
			this.lblMaxLimit.AutoSize = true;
			this.lblMaxLimit.Location = new System.Drawing.Point(680, 16);
			this.lblMaxLimit.Name = "lblMaxLimit";
			this.lblMaxLimit.Size = new System.Drawing.Size(49, 16);
			this.lblMaxLimit.TabIndex = 116;
			this.lblMaxLimit.Text = "Max limit";
			// 
			// txtPCID
			// 
			this.txtPCID.Location = new System.Drawing.Point(840, 88);
			this.txtPCID.MaxLength = 9;
			this.txtPCID.Name = "txtPCID";
			this.txtPCID.Size = new System.Drawing.Size(120, 20);
			this.txtPCID.TabIndex = 15;
			this.txtPCID.Text = "";
			this.txtPCID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPCID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtPCID.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtPCID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtPCID.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblPCID
			// 
			this.lblPCID.AutoSize = true;
			this.lblPCID.Location = new System.Drawing.Point(680, 88);
			this.lblPCID.Name = "lblPCID";
			this.lblPCID.Size = new System.Drawing.Size(31, 16);
			this.lblPCID.TabIndex = 118;
			this.lblPCID.Text = "PCID";
			// 
			// txtActualContentKg
			// 
			this.txtActualContentKg.Location = new System.Drawing.Point(840, 40);
			this.txtActualContentKg.MaxLength = 12;
			this.txtActualContentKg.Name = "txtActualContentKg";
			this.txtActualContentKg.Size = new System.Drawing.Size(120, 20);
			this.txtActualContentKg.TabIndex = 13;
			this.txtActualContentKg.Text = "";
			this.txtActualContentKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtActualContentKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtActualContentKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtActualContentKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtActualContentKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblTotalConsumption
			// 
			this.lblTotalConsumption.AutoSize = true;
			this.lblTotalConsumption.Location = new System.Drawing.Point(680, 64);
			this.lblTotalConsumption.Name = "lblTotalConsumption";
			this.lblTotalConsumption.Size = new System.Drawing.Size(97, 16);
			this.lblTotalConsumption.TabIndex = 117;
			this.lblTotalConsumption.Text = "Total consumption";
			// 
			// txtTotalConsumption
			// 
			this.txtTotalConsumption.Location = new System.Drawing.Point(840, 64);
			this.txtTotalConsumption.MaxLength = 12;
			this.txtTotalConsumption.Name = "txtTotalConsumption";
			this.txtTotalConsumption.Size = new System.Drawing.Size(120, 20);
			this.txtTotalConsumption.TabIndex = 14;
			this.txtTotalConsumption.Text = "";
			this.txtTotalConsumption.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalConsumption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtTotalConsumption.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtTotalConsumption.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtTotalConsumption.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblActualContentKg
			// 
			this.lblActualContentKg.AutoSize = true;
			this.lblActualContentKg.Location = new System.Drawing.Point(680, 40);
			this.lblActualContentKg.Name = "lblActualContentKg";
			this.lblActualContentKg.Size = new System.Drawing.Size(91, 16);
			this.lblActualContentKg.TabIndex = 119;
			this.lblActualContentKg.Text = "Actual content kg";
			// 
			// txtOrderAmountKgMiddleSensor
			// 
			this.txtOrderAmountKgMiddleSensor.Location = new System.Drawing.Point(528, 40);
			this.txtOrderAmountKgMiddleSensor.MaxLength = 12;
			this.txtOrderAmountKgMiddleSensor.Name = "txtOrderAmountKgMiddleSensor";
			this.txtOrderAmountKgMiddleSensor.Size = new System.Drawing.Size(120, 20);
			this.txtOrderAmountKgMiddleSensor.TabIndex = 7;
			this.txtOrderAmountKgMiddleSensor.Text = "";
			this.txtOrderAmountKgMiddleSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOrderAmountKgMiddleSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtOrderAmountKgMiddleSensor.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtOrderAmountKgMiddleSensor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtOrderAmountKgMiddleSensor.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtMultiphaseMixtureId
			// 
			this.txtMultiphaseMixtureId.Location = new System.Drawing.Point(840, 136);
			this.txtMultiphaseMixtureId.MaxLength = 9;
			this.txtMultiphaseMixtureId.Name = "txtMultiphaseMixtureId";
			this.txtMultiphaseMixtureId.Size = new System.Drawing.Size(120, 20);
			this.txtMultiphaseMixtureId.TabIndex = 18;
			this.txtMultiphaseMixtureId.Text = "";
			this.txtMultiphaseMixtureId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMultiphaseMixtureId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMultiphaseMixtureId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMultiphaseMixtureId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMultiphaseMixtureId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtOrderAmountKgBottomSensor
			// 
			this.txtOrderAmountKgBottomSensor.Location = new System.Drawing.Point(528, 64);
			this.txtOrderAmountKgBottomSensor.MaxLength = 9;
			this.txtOrderAmountKgBottomSensor.Name = "txtOrderAmountKgBottomSensor";
			this.txtOrderAmountKgBottomSensor.Size = new System.Drawing.Size(120, 20);
			this.txtOrderAmountKgBottomSensor.TabIndex = 8;
			this.txtOrderAmountKgBottomSensor.Text = "";
			this.txtOrderAmountKgBottomSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOrderAmountKgBottomSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtOrderAmountKgBottomSensor.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtOrderAmountKgBottomSensor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtOrderAmountKgBottomSensor.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblOrderAmountKgTopSensor
			// 
			this.lblOrderAmountKgTopSensor.AutoSize = true;
			this.lblOrderAmountKgTopSensor.Location = new System.Drawing.Point(344, 16);
			this.lblOrderAmountKgTopSensor.Name = "lblOrderAmountKgTopSensor";
			this.lblOrderAmountKgTopSensor.Size = new System.Drawing.Size(145, 16);
			this.lblOrderAmountKgTopSensor.TabIndex = 93;
			this.lblOrderAmountKgTopSensor.Text = "Order amount kg top sensor";
			// 
			// lblMultiphaseMixtureId
			// 
			this.lblMultiphaseMixtureId.AutoSize = true;
			this.lblMultiphaseMixtureId.Location = new System.Drawing.Point(680, 136);
			this.lblMultiphaseMixtureId.Name = "lblMultiphaseMixtureId";
			this.lblMultiphaseMixtureId.Size = new System.Drawing.Size(111, 16);
			this.lblMultiphaseMixtureId.TabIndex = 104;
			this.lblMultiphaseMixtureId.Text = "Multiphase mixture id";
			// 
			// lblMixsiloBottomSensorContentKg
			// 
			this.lblMixsiloBottomSensorContentKg.AutoSize = true;
			this.lblMixsiloBottomSensorContentKg.Location = new System.Drawing.Point(16, 136);
			this.lblMixsiloBottomSensorContentKg.Name = "lblMixsiloBottomSensorContentKg";
			this.lblMixsiloBottomSensorContentKg.Size = new System.Drawing.Size(172, 16);
			this.lblMixsiloBottomSensorContentKg.TabIndex = 91;
			this.lblMixsiloBottomSensorContentKg.Text = "Mix silo bottom sensor content kg";
			// 
			// txtPercentOfDailyQuantity
			// 
			this.txtPercentOfDailyQuantity.Location = new System.Drawing.Point(840, 112);
			this.txtPercentOfDailyQuantity.MaxLength = 12;
			this.txtPercentOfDailyQuantity.Name = "txtPercentOfDailyQuantity";
			this.txtPercentOfDailyQuantity.Size = new System.Drawing.Size(120, 20);
			this.txtPercentOfDailyQuantity.TabIndex = 16;
			this.txtPercentOfDailyQuantity.Text = "";
			this.txtPercentOfDailyQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPercentOfDailyQuantity.Visible = false;
			this.txtPercentOfDailyQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtPercentOfDailyQuantity.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtPercentOfDailyQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtPercentOfDailyQuantity.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblOrderAmountKgBottomSensor
			// 
			this.lblOrderAmountKgBottomSensor.AutoSize = true;
			this.lblOrderAmountKgBottomSensor.Location = new System.Drawing.Point(344, 64);
			this.lblOrderAmountKgBottomSensor.Name = "lblOrderAmountKgBottomSensor";
			this.lblOrderAmountKgBottomSensor.Size = new System.Drawing.Size(164, 16);
			this.lblOrderAmountKgBottomSensor.TabIndex = 52;
			this.lblOrderAmountKgBottomSensor.Text = "Order amount kg bottom sensor";
			// 
			// txtMixsiloBottomSensorPriority
			// 
			this.txtMixsiloBottomSensorPriority.Location = new System.Drawing.Point(200, 64);
			this.txtMixsiloBottomSensorPriority.MaxLength = 12;
			this.txtMixsiloBottomSensorPriority.Name = "txtMixsiloBottomSensorPriority";
			this.txtMixsiloBottomSensorPriority.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloBottomSensorPriority.TabIndex = 2;
			this.txtMixsiloBottomSensorPriority.Text = "";
			this.txtMixsiloBottomSensorPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloBottomSensorPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloBottomSensorPriority.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloBottomSensorPriority.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloBottomSensorPriority.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtMixsiloTopSensorPriority
			// 
			this.txtMixsiloTopSensorPriority.Location = new System.Drawing.Point(200, 16);
			this.txtMixsiloTopSensorPriority.MaxLength = 12;
			this.txtMixsiloTopSensorPriority.Name = "txtMixsiloTopSensorPriority";
			this.txtMixsiloTopSensorPriority.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloTopSensorPriority.TabIndex = 0;
			this.txtMixsiloTopSensorPriority.Text = "";
			this.txtMixsiloTopSensorPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloTopSensorPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloTopSensorPriority.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloTopSensorPriority.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloTopSensorPriority.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMixsiloMiddleSensorPriority
			// 
			this.lblMixsiloMiddleSensorPriority.AutoSize = true;
			this.lblMixsiloMiddleSensorPriority.Location = new System.Drawing.Point(16, 40);
			this.lblMixsiloMiddleSensorPriority.Name = "lblMixsiloMiddleSensorPriority";
			this.lblMixsiloMiddleSensorPriority.Size = new System.Drawing.Size(153, 16);
			this.lblMixsiloMiddleSensorPriority.TabIndex = 36;
			this.lblMixsiloMiddleSensorPriority.Text = "Mix silo middle sensor priority";
			// 
			// txtMixsiloTopSensorContentKg
			// 
			this.txtMixsiloTopSensorContentKg.Location = new System.Drawing.Point(200, 88);
			this.txtMixsiloTopSensorContentKg.MaxLength = 12;
			this.txtMixsiloTopSensorContentKg.Name = "txtMixsiloTopSensorContentKg";
			this.txtMixsiloTopSensorContentKg.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloTopSensorContentKg.TabIndex = 3;
			this.txtMixsiloTopSensorContentKg.Text = "";
			this.txtMixsiloTopSensorContentKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloTopSensorContentKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloTopSensorContentKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloTopSensorContentKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloTopSensorContentKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMixsiloBottomSensorPriority
			// 
			this.lblMixsiloBottomSensorPriority.AutoSize = true;
			this.lblMixsiloBottomSensorPriority.Location = new System.Drawing.Point(16, 64);
			this.lblMixsiloBottomSensorPriority.Name = "lblMixsiloBottomSensorPriority";
			this.lblMixsiloBottomSensorPriority.Size = new System.Drawing.Size(154, 16);
			this.lblMixsiloBottomSensorPriority.TabIndex = 39;
			this.lblMixsiloBottomSensorPriority.Text = "Mix silo bottom sensor priority";
			// 
			// txtOrderAmountKgTopSensor
			// 
			this.txtOrderAmountKgTopSensor.Location = new System.Drawing.Point(528, 16);
			this.txtOrderAmountKgTopSensor.MaxLength = 12;
			this.txtOrderAmountKgTopSensor.Name = "txtOrderAmountKgTopSensor";
			this.txtOrderAmountKgTopSensor.Size = new System.Drawing.Size(120, 20);
			this.txtOrderAmountKgTopSensor.TabIndex = 6;
			this.txtOrderAmountKgTopSensor.Text = "";
			this.txtOrderAmountKgTopSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOrderAmountKgTopSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtOrderAmountKgTopSensor.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtOrderAmountKgTopSensor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtOrderAmountKgTopSensor.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMixsiloTopSensorContentKg
			// 
			this.lblMixsiloTopSensorContentKg.AutoSize = true;
			this.lblMixsiloTopSensorContentKg.Location = new System.Drawing.Point(16, 88);
			this.lblMixsiloTopSensorContentKg.Name = "lblMixsiloTopSensorContentKg";
			this.lblMixsiloTopSensorContentKg.Size = new System.Drawing.Size(153, 16);
			this.lblMixsiloTopSensorContentKg.TabIndex = 41;
			this.lblMixsiloTopSensorContentKg.Text = "Mix silo top sensor content kg";
			// 
			// lblMixtureId
			// 
			this.lblMixtureId.AutoSize = true;
			this.lblMixtureId.Location = new System.Drawing.Point(680, 112);
			this.lblMixtureId.Name = "lblMixtureId";
			this.lblMixtureId.Size = new System.Drawing.Size(53, 16);
			this.lblMixtureId.TabIndex = 103;
			this.lblMixtureId.Text = "Mixture id";
			// 
			// lblMixsiloMiddleSensorContentKg
			// 
			this.lblMixsiloMiddleSensorContentKg.AutoSize = true;
			this.lblMixsiloMiddleSensorContentKg.Location = new System.Drawing.Point(16, 112);
			this.lblMixsiloMiddleSensorContentKg.Name = "lblMixsiloMiddleSensorContentKg";
			this.lblMixsiloMiddleSensorContentKg.Size = new System.Drawing.Size(171, 16);
			this.lblMixsiloMiddleSensorContentKg.TabIndex = 44;
			this.lblMixsiloMiddleSensorContentKg.Text = "Mix silo middle sensor content kg";
			// 
			// txtMixsiloMiddleSensorPriority
			// 
			this.txtMixsiloMiddleSensorPriority.Location = new System.Drawing.Point(200, 40);
			this.txtMixsiloMiddleSensorPriority.MaxLength = 12;
			this.txtMixsiloMiddleSensorPriority.Name = "txtMixsiloMiddleSensorPriority";
			this.txtMixsiloMiddleSensorPriority.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloMiddleSensorPriority.TabIndex = 1;
			this.txtMixsiloMiddleSensorPriority.Text = "";
			this.txtMixsiloMiddleSensorPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloMiddleSensorPriority.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloMiddleSensorPriority.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloMiddleSensorPriority.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloMiddleSensorPriority.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtMixtureId
			// 
			this.txtMixtureId.Location = new System.Drawing.Point(840, 112);
			this.txtMixtureId.MaxLength = 12;
			this.txtMixtureId.Name = "txtMixtureId";
			this.txtMixtureId.Size = new System.Drawing.Size(120, 20);
			this.txtMixtureId.TabIndex = 17;
			this.txtMixtureId.Text = "";
			this.txtMixtureId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixtureId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixtureId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixtureId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixtureId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtPenPcid
			// 
			this.txtPenPcid.Location = new System.Drawing.Point(528, 136);
			this.txtPenPcid.MaxLength = 9;
			this.txtPenPcid.Name = "txtPenPcid";
			this.txtPenPcid.Size = new System.Drawing.Size(120, 20);
			this.txtPenPcid.TabIndex = 11;
			this.txtPenPcid.Text = "";
			this.txtPenPcid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPenPcid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtPenPcid.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtPenPcid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtPenPcid.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMixsiloTopSensorPriority
			// 
			this.lblMixsiloTopSensorPriority.AutoSize = true;
			this.lblMixsiloTopSensorPriority.Location = new System.Drawing.Point(16, 16);
			this.lblMixsiloTopSensorPriority.Name = "lblMixsiloTopSensorPriority";
			this.lblMixsiloTopSensorPriority.Size = new System.Drawing.Size(135, 16);
			this.lblMixsiloTopSensorPriority.TabIndex = 34;
			this.lblMixsiloTopSensorPriority.Text = "Mix silo top sensor priority";
			// 
			// lblPercentOfDailyQuantity
			// 
			this.lblPercentOfDailyQuantity.AutoSize = true;
			this.lblPercentOfDailyQuantity.Location = new System.Drawing.Point(680, 112);
			this.lblPercentOfDailyQuantity.Name = "lblPercentOfDailyQuantity";
			this.lblPercentOfDailyQuantity.Size = new System.Drawing.Size(125, 16);
			this.lblPercentOfDailyQuantity.TabIndex = 105;
			this.lblPercentOfDailyQuantity.Text = "Percent of daily quantity";
			this.lblPercentOfDailyQuantity.Visible = false;
			// 
			// txtMixsiloMiddleSensorContentKg
			// 
			this.txtMixsiloMiddleSensorContentKg.Location = new System.Drawing.Point(200, 112);
			this.txtMixsiloMiddleSensorContentKg.MaxLength = 12;
			this.txtMixsiloMiddleSensorContentKg.Name = "txtMixsiloMiddleSensorContentKg";
			this.txtMixsiloMiddleSensorContentKg.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloMiddleSensorContentKg.TabIndex = 4;
			this.txtMixsiloMiddleSensorContentKg.Text = "";
			this.txtMixsiloMiddleSensorContentKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloMiddleSensorContentKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloMiddleSensorContentKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloMiddleSensorContentKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloMiddleSensorContentKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblPenPcid
			// 
			this.lblPenPcid.AutoSize = true;
			this.lblPenPcid.Location = new System.Drawing.Point(344, 136);
			this.lblPenPcid.Name = "lblPenPcid";
			this.lblPenPcid.Size = new System.Drawing.Size(54, 16);
			this.lblPenPcid.TabIndex = 110;
			this.lblPenPcid.Text = "Pen PCID";
			// 
			// txtNumberOfOrdersWaiting
			// 
			this.txtNumberOfOrdersWaiting.Location = new System.Drawing.Point(528, 88);
			this.txtNumberOfOrdersWaiting.MaxLength = 12;
			this.txtNumberOfOrdersWaiting.Name = "txtNumberOfOrdersWaiting";
			this.txtNumberOfOrdersWaiting.Size = new System.Drawing.Size(120, 20);
			this.txtNumberOfOrdersWaiting.TabIndex = 9;
			this.txtNumberOfOrdersWaiting.Text = "";
			this.txtNumberOfOrdersWaiting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumberOfOrdersWaiting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtNumberOfOrdersWaiting.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtNumberOfOrdersWaiting.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtNumberOfOrdersWaiting.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtMixsiloBottomSensorContentKg
			// 
			this.txtMixsiloBottomSensorContentKg.Location = new System.Drawing.Point(200, 136);
			this.txtMixsiloBottomSensorContentKg.MaxLength = 12;
			this.txtMixsiloBottomSensorContentKg.Name = "txtMixsiloBottomSensorContentKg";
			this.txtMixsiloBottomSensorContentKg.Size = new System.Drawing.Size(120, 20);
			this.txtMixsiloBottomSensorContentKg.TabIndex = 5;
			this.txtMixsiloBottomSensorContentKg.Text = "";
			this.txtMixsiloBottomSensorContentKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMixsiloBottomSensorContentKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtMixsiloBottomSensorContentKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtMixsiloBottomSensorContentKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtMixsiloBottomSensorContentKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblSectionId
			// 
			this.lblSectionId.AutoSize = true;
			this.lblSectionId.Location = new System.Drawing.Point(344, 112);
			this.lblSectionId.Name = "lblSectionId";
			this.lblSectionId.Size = new System.Drawing.Size(54, 16);
			this.lblSectionId.TabIndex = 109;
			this.lblSectionId.Text = "Section id";
			// 
			// txtSectionId
			// 
			this.txtSectionId.Location = new System.Drawing.Point(528, 112);
			this.txtSectionId.MaxLength = 12;
			this.txtSectionId.Name = "txtSectionId";
			this.txtSectionId.Size = new System.Drawing.Size(120, 20);
			this.txtSectionId.TabIndex = 10;
			this.txtSectionId.Text = "";
			this.txtSectionId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSectionId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtSectionId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtSectionId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtSectionId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// LblOrderAmountKgMiddleSensor
			// 
			this.LblOrderAmountKgMiddleSensor.AutoSize = true;
			this.LblOrderAmountKgMiddleSensor.Location = new System.Drawing.Point(344, 40);
			this.LblOrderAmountKgMiddleSensor.Name = "LblOrderAmountKgMiddleSensor";
			this.LblOrderAmountKgMiddleSensor.Size = new System.Drawing.Size(162, 16);
			this.LblOrderAmountKgMiddleSensor.TabIndex = 33;
			this.LblOrderAmountKgMiddleSensor.Text = "Order amount kg middle sensor";
			// 
			// lblNumberOfOrdersWaiting
			// 
			this.lblNumberOfOrdersWaiting.AutoSize = true;
			this.lblNumberOfOrdersWaiting.Location = new System.Drawing.Point(344, 88);
			this.lblNumberOfOrdersWaiting.Name = "lblNumberOfOrdersWaiting";
			this.lblNumberOfOrdersWaiting.Size = new System.Drawing.Size(130, 16);
			this.lblNumberOfOrdersWaiting.TabIndex = 111;
			this.lblNumberOfOrdersWaiting.Text = "Number of orders waiting";
			// 
			// lblOutletId
			// 
			this.lblOutletId.AutoSize = true;
			this.lblOutletId.Location = new System.Drawing.Point(344, 160);
			this.lblOutletId.Name = "lblOutletId";
			this.lblOutletId.Size = new System.Drawing.Size(88, 16);
			this.lblOutletId.TabIndex = 110;
			this.lblOutletId.Text = "Outlet above silo";
			// 
			// txtOutletId
			// 
			this.txtOutletId.Location = new System.Drawing.Point(528, 160);
			this.txtOutletId.MaxLength = 9;
			this.txtOutletId.Name = "txtOutletId";
			this.txtOutletId.Size = new System.Drawing.Size(120, 20);
			this.txtOutletId.TabIndex = 11;
			this.txtOutletId.Text = "";
			this.txtOutletId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtOutletId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			this.txtOutletId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtOutletId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtOutletId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// panel11
			// 
			this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left);
			this.panel11.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel11.Location = new System.Drawing.Point(568, 688);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(8, 160);
			this.panel11.TabIndex = 7;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.groupBox1);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(976, 48);
			this.pnlTop.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.lblMillSilo);
			this.groupBox1.Controls.Add(this.cbMillSilo);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(976, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(208, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblMillSilo
			// 
			this.lblMillSilo.AutoSize = true;
			this.lblMillSilo.Location = new System.Drawing.Point(8, 19);
			this.lblMillSilo.Name = "lblMillSilo";
			this.lblMillSilo.Size = new System.Drawing.Size(60, 16);
			this.lblMillSilo.TabIndex = 0;
			this.lblMillSilo.Text = "Mill silo no.";
			// 
			// cbMillSilo
			// 
			this.cbMillSilo.BackColor = System.Drawing.SystemColors.Window;
			this.cbMillSilo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMillSilo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbMillSilo_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbMillSilo.DesignTimeLayout = cbMillSilo_DesignTimeLayout;
			this.cbMillSilo.DisplayMember = "";
			this.cbMillSilo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMillSilo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbMillSilo.Location = new System.Drawing.Point(128, 16);
			this.cbMillSilo.Name = "cbMillSilo";
			this.cbMillSilo.Size = new System.Drawing.Size(64, 20);
			this.cbMillSilo.TabIndex = 0;
			this.cbMillSilo.ValueMember = "";
			this.cbMillSilo.TextChanged += new System.EventHandler(this.cbMillSilo_TextChanged);
			// 
			// Mill_Silo
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "Mill_Silo";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(976, 672);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Init


		#endregion

		#region GUI interaction



		/// <summary>
		/// Hides rather than disposes, which runs OnVisibleChanged: the global handlers are removed
		/// and the grid layouts saved.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		#endregion

		#region Delegates
		/// <summary>
		/// Runs on the control's thread through BeginInvoke after the shown silo was updated
		/// elsewhere. It rebuilds the list without changing the selection, reselects the silo from
		/// the combo value, and refreshes fields and grid; unlike initControl it does not set
		/// isEditing.
		/// </summary>
		private void buildGridInvoker() {
			if (entityHolder != null) {
				buildComboWithoutSettingValue();
				if (cbMillSilo.Value != null) {		
					entityHolder.setMixsilo(int.Parse(cbMillSilo.Value.ToString()));	
				}
				setFields();
				buildBatchGrid();
			}
		}
		/// <summary>
		/// Used when another silo changed: only the list is refreshed, the displayed silo stays as
		/// it is.
		/// </summary>
		private void buildGridInvokerDef() {
			buildComboWithoutSettingValue();
		}

		/// <summary>
		/// Without a window handle BeginInvoke cannot queue work, so updates that arrive before the
		/// handle exists are dropped. With the combo on 3, an event for 3 queues the full refresh
		/// and an event for 5 only the list rebuild; a null combo value also gets only the list
		/// rebuild.
		/// </summary>
		void Instance_mixSiloUpdateEvent(int mixSiloId) {
			if (IsHandleCreated) {
				if (cbMillSilo.Value != null && int.Parse(cbMillSilo.Value.ToString()) == mixSiloId) {
					BeginInvoke(methodInvoker);
				} else {
					BeginInvoke(methodInvokerOnlyDef);
				}
			}
		}

		/// <summary>
		/// On a COMMIT request, the focused text box is committed as if Enter had been pressed, so
		/// a pending edit reaches the server before the requester continues; null event args are
		/// accepted by validateTextBox.
		/// </summary>
		private void Instance_commitAnyActiveControlEvent(Lanrarex.Ixvario.UI.Util.COMMIT_ANY_ACTIVE_CONTROL_TYPE type) {
			if (type == Lanrarex.Ixvario.UI.Util.COMMIT_ANY_ACTIVE_CONTROL_TYPE.COMMIT) {
				if (ActiveControl != null && ActiveControl is AdvTextBox) {
					validateTextBox(ActiveControl, null, null);
				}
			}
		}

		/// <summary>
		/// Handles a selection change made by the user. The layout of the grid for the previous
		/// silo is saved first, then the list is scanned for the entry whose Key text equals the
		/// combo value; on a match the silo is selected and fields and grid are rebuilt, and with
		/// no match nothing changes. isEditing blocks re-entry while this runs.
		/// </summary>
		private void cbMillSilo_TextChanged(object sender, System.EventArgs e) {
			if (!isEditing) {
				try {
					isEditing = true;
					saveGridSettings();
					ArrayList alist = (ArrayList)((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).DataSource;
					// The list is locked through its SyncRoot while it is enumerated.
					lock(alist.SyncRoot) {
						foreach (DictionaryEntry de in alist) {
							if (de.Key.ToString() == ((Janus.Windows.GridEX.EditControls.MultiColumnCombo)sender).Value.ToString()) {
								if (cbMillSilo.Value != null) {
									entityHolder.setMixsilo(int.Parse(cbMillSilo.Value.ToString()));
								}
								setFields();
								buildBatchGrid();
								break;
							}
						}
					}
				} catch (Exception ex) {
					if (ex != null && ex is DataValidatingException) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						} else {
							Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				} finally {
					globalTextChanged = false;
					isEditing = false;
				}
				
			}

		}

		/// <summary>
		/// Characters not in allowedKeyPress are dropped by marking the key handled. txtName has no
		/// KeyPress handler, so the name box accepts any character.
		/// </summary>
		private void txtName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (!allowedKeyPress.Contains(e.KeyChar)) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Enter commits the box at once instead of waiting for focus to leave it.
		/// </summary>
		private void txtName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) {
				validateTextBox(sender, e, null);
			}
		}

		private void txtName_TextChanged(object sender, System.EventArgs e) {
			globalTextChanged = true;
		}

		/// <summary>
		/// Leaving a box commits it; validateTextBox never sets Cancel, so focus always moves on,
		/// even when the update fails.
		/// </summary>
		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			validateTextBox(sender, null, e);
		}

		/// <summary>
		/// Commits one edited text box to the server. It locks entityHolder.M_SectionList and then
		/// M_Section, and acts only if globalTextChanged is true. The current silo is cloned so
		/// that a failed update leaves entityHolder's object untouched. The branch is chosen by the
		/// sender's Name; each branch parses the text, sets that single field on the clone, and
		/// sends it through coh.updateMixsilo.
		/// </summary>
		private void validateTextBox(object sender, System.Windows.Forms.KeyEventArgs keyEventArgs, System.ComponentModel.CancelEventArgs cancelEventArgs) {
			
			MP_Mixsilo newMixsilo					= null;

			lock (entityHolder.M_SectionList)
			{
				lock (entityHolder.M_Section)
				{
					if (globalTextChanged) {
						try {

							// The clone is the only object changed before the server answers;
							// entityHolder.M_Mixsilo is replaced only by the entity returned on
							// success.
							newMixsilo					= entityHolder.M_Mixsilo.clone();
							Result r					= new Result();

								if (entityHolder.M_Mixsilo != null) {
									// Every branch follows this shape: wrap the clone in a
									// successful Result, send it, then either store the returned
									// entity and refresh the list and fields, or undo the text box
									// edit, clear its undo buffer so a second Undo cannot restore
									// the rejected text, and show the translated error code.
									if (((AdvTextBox)sender).Name == txtName.Name) {
										newMixsilo.Name = ((AdvTextBox)sender).Text;
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											// setFields reformats the saved value, e.g. typing
											// 1500 into a kilogram box shows "1,500.00"
											// afterwards; its writes set globalTextChanged again,
											// which the finally block clears.
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloTopSensorPriority.Name) {
										// int.Parse accepts only whole numbers here: "12" gives
										// 12, while "12.5", "" or "1,000" throw FormatException
										// and the catch below undoes the edit.
										newMixsilo.MixsiloTopSensorPriority = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR = coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloMiddleSensorPriority.Name) {
										newMixsilo.MixsiloMiddleSensorPriority = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloBottomSensorPriority.Name) {
										newMixsilo.MixsiloBottomSensorPriority	= int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloTopSensorContentKg.Name) {
										// double.Parse uses the current culture and accepts group
										// separators, so text shown by setFields such as
										// "12,345.68" under en-US parses back to 12345.68.
										newMixsilo.MixsiloTopSensorContentKg = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloMiddleSensorContentKg.Name) {
										newMixsilo.MixsiloMiddleSensorContentKg = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixsiloBottomSensorContentKg.Name) {
										newMixsilo.MixsiloBottomSensorContentKg = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtOrderAmountKgTopSensor.Name) {
										newMixsilo.OrderAmountKgTopSensor = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtOrderAmountKgMiddleSensor.Name) {
										newMixsilo.OrderAmountKgMiddleSensor = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtOrderAmountKgBottomSensor.Name) {
										newMixsilo.OrderAmountKgBottomSensor = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtPercentOfDailyQuantity.Name) {
										// The box for this field is hidden, so this branch runs
										// only when code sets its text.
										newMixsilo.PercentOfDailyQuantity = double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMixtureId.Name) {
										newMixsilo.MixtureId = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMultiphaseMixtureId.Name) {
										// Stored as text with no parsing; the KeyPress filter is
										// the only check on what can be typed.
										newMixsilo.MultiphaseMixtureId = ((AdvTextBox)sender).Text;
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtNumberOfOrdersWaiting.Name) {
										// Same whole-number parsing as the priorities; a value too
										// large for an int throws OverflowException and is undone
										// by the catch.
										newMixsilo.NumberOfOrdersWaiting = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtSectionId.Name) {
										newMixsilo.SectionId = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtPenPcid.Name) {
										newMixsilo.PenPcid = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtOutletId.Name) {
										newMixsilo.OutletId = int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtMaxLimit.Name) {
										// The box allows at most 9 characters, so a value shown as
										// "1,234,567.00" cannot be retyped in full with its
										// separators.
										newMixsilo.MaxLimit						= double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtActualContentKg.Name) {
										// Only the edited field is copied into the clone, so the
										// rounded display of this value is written back only when
										// this box itself is edited: a stored 1234.56 shows as
										// "1235" and becomes 1235 only after an edit here.
										newMixsilo.ActualContentKg				= double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtTotalConsumption.Name) {
										newMixsilo.TotalConsumption				= double.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									} else if (((AdvTextBox)sender).Name == txtPCID.Name) {
										newMixsilo.PcId				= int.Parse(((AdvTextBox)sender).Text);
										r.setResult(true, (BE)newMixsilo);
										Result newR				= coh.updateMixsilo(r);
										if (newR.Succeed) {
											entityHolder.M_Mixsilo = (MP_Mixsilo)newR.EntityObject;
											buildComboWithoutSettingValue();
											setFields();
										} else {
											((AdvTextBox)sender).Undo();
											((AdvTextBox)sender).ClearUndo();
											MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(newR), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									}
								}
						} catch (Exception ex) {
							((AdvTextBox)sender).Undo();
							((AdvTextBox)sender).ClearUndo();
							// Parse errors and errors thrown by the update both reach this catch;
							// the edit was already undone above, then the shared error pattern
							// reports it.
							if (ex != null && ex is DataValidatingException) {
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
							} else {
								if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
									GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								} else {
									Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
									MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						} finally {
							// Cleared on success, failure and exception alike, so the same text is
							// not sent again on the next Enter or Validating.
							globalTextChanged = false;
						}
					}
				}
			}
		}


		#endregion

		/// <summary>
		/// Rebuilds the batch grid for the current silo. The current layouts are saved before the
		/// detail templates are cleared, so changes the user made to the previous view are kept.
		/// The silo's batch list is bound, unwanted columns are removed, the rest are ordered,
		/// formatted and titled, and the saved layout is applied; a fresh detail template is then
		/// added and the grid made read-only. Nothing is bound when entityHolder is null.
		/// </summary>
		private void buildBatchGrid() {
			lock (this) {
			try {
				// This also sends the user record as an update on every rebuild.
				saveGridSettings();
				grid1.gridControl1.DetailGridTemplates.Clear();
				grid1._beginInit();

				// end edit of current cell 
				if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is CellRow) {
					// An in-progress cell edit is ended before rebinding; if EndEdit throws
					// because the value is invalid, the edit is cancelled instead, so the rebind
					// never starts with an open edit.
					try {
						((CellRow)grid1.gridControl1.CurrentRow).EndEdit();
					} catch {
						((CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
					}
				}

				if (entityHolder != null) {
					// entityHolder.M_Mixsilo is cast to Silo; its BatchAL list becomes the master
					// rows, one per batch.
					grid1._SetDataSource(((Silo)entityHolder.M_Mixsilo).BatchAL);

					ArrayList removeColumns =new ArrayList();
					// Columns named here are dropped from the grid; a name with no matching column
					// is passed to _RemoveColumns like the others.
					removeColumns.AddRange(new string[] { "ScaleId", "ActualFermPercent", "FK_ifMix_ID","IfMixID1","IfMixID2",
																"RemotePcId","RemoteComponentId","ActiveOnSilo","PercentMix1","PercentMix2","Status"});
					grid1._RemoveColumns(removeColumns);

					ArrayList columnPosition =new ArrayList();
					// Master columns are placed in this order; columns not listed keep whatever
					// position _setColumnPosition gives them.
					columnPosition.AddRange(new string[] { "BatchNo", "DeliveryDate", "SupplierName", "SiloId", "SupplierBatchNo", "Price",															"Amount","SumKg",
														   "Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4", "Ana_v_5",
														   "Ana_v_6", "Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10", "Ana_v_11",
														   "Ana_v_12"});
					grid1._setColumnPosition(columnPosition);

					// BatchNo is the row id and cannot be edited;
					// grid1_initializingDetailGridEvent reads this cell to match component rows to
					// their batch.
					grid1._SetIdColumn("BatchNo");
					grid1._SetColumnReadOnly("BatchNo", true);
					grid1._SetColumnVisible("BatchConsistOfHT", false);
					grid1._SetColumnTag("BatchConsistOfHT", Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.NOT_HIDE_ABLE);

					
					if (grid1.gridControl1.Columns["DeliveryDate"] != null) {
						grid1.gridControl1.Columns["DeliveryDate"].CellViewer = new Lanrarex.Ixvario.UI.Grid.DateTimeViewer(Lanrarex.Ixvario.UI.Grid.DATE_TIME_VIEWER_FORMAT.DATE_WITHOUT_TIME);
					}

					// viewAmount is shared by the Amount and SumKg columns, viewActAmount by the
					// two amount columns of the detail grid.
					DecimalCellViewer viewAmount		= new DecimalCellViewer(0);
					DecimalCellViewer viewActAmount		= new DecimalCellViewer(3);

					if (grid1.gridControl1.Columns["Amount"] != null) {
						grid1.gridControl1.Columns["Amount"].CellViewer = viewAmount;
					}

					if (grid1.gridControl1.Columns["SumKg"] != null) {
						grid1.gridControl1.Columns["SumKg"].CellViewer = viewAmount;
					}


					// Column titles are looked up through coh.getConstText in the current user's
					// language, so they follow a language change on the next rebuild.
					grid1._SetColumnTitle("BatchNo", coh.getConstText(CLIENT_LANGUAGE.BATCH_NO, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("DeliveryDate", coh.getConstText(CLIENT_LANGUAGE.DELIVERY_DATE, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("SupplierName", coh.getConstText(CLIENT_LANGUAGE.SUPPLIER, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("SupplierBatchNo", coh.getConstText(CLIENT_LANGUAGE.SUPPLIER_BATCH_NO, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Price", coh.getConstText(CLIENT_LANGUAGE.PRICE, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Amount", coh.getConstText(CLIENT_LANGUAGE.AMOUNT, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("SumKg", coh.getConstText(CLIENT_LANGUAGE.SUM_KG, ClientObjectHolder.Instance.getUser().Language));


					grid1._SetColumnTitle("Ana_v_1", coh.getConstText(CLIENT_LANGUAGE.MOISTURE, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_2", coh.getConstText(CLIENT_LANGUAGE.PROTEIN, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_3", coh.getConstText(CLIENT_LANGUAGE.ASH, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_4", coh.getConstText(CLIENT_LANGUAGE.DIETARY_FIBRE, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_5", coh.getConstText(CLIENT_LANGUAGE.STARCH, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_6", coh.getConstText(CLIENT_LANGUAGE.SUGAR, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_7", coh.getConstText(CLIENT_LANGUAGE.TOTAL_SOLUBLE, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_8", coh.getConstText(CLIENT_LANGUAGE.NITROGEN, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_9", coh.getConstText(CLIENT_LANGUAGE.PROTEIN_SCALED, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_10", coh.getConstText(CLIENT_LANGUAGE.EM_CALCULATED, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_11", coh.getConstText(CLIENT_LANGUAGE.F, ClientObjectHolder.Instance.getUser().Language));
					grid1._SetColumnTitle("Ana_v_12", coh.getConstText(CLIENT_LANGUAGE.K, ClientObjectHolder.Instance.getUser().Language));

					grid1._SetColumnTitle("SiloId", coh.getConstText(CLIENT_LANGUAGE.SILO_ID, ClientObjectHolder.Instance.getUser().Language));
					grid1.ContextMenuLanguageAL = getGridContextLanguage();
					// Widths are optimized first so the saved layout applied next can override
					// them; reversing these two lines would discard the user's saved widths.
					grid1._optimizeColumnWidth();

					grid1._setAllGridSettings(coh.getUser().Guisettings_batch_mill);
					
					
					// detail grid 
					batchConsistOfGrid						= new DetailGrid();
					batchConsistOfGrid.BackColor			= Color.LightYellow;
					Xceed.Grid.ColumnManagerRow cmrbatchConsistOfGrid = new ColumnManagerRow();
					cmrbatchConsistOfGrid.AutoHeightMode	= AutoHeightMode.Default;
					batchConsistOfGrid.HeaderRows.Add(cmrbatchConsistOfGrid);
					batchConsistOfGrid.Columns.Add(new Column("Id", typeof(long)));
					batchConsistOfGrid.Columns.Add(new Column("ComponentAmount", typeof(double)));
					batchConsistOfGrid.Columns.Add(new Column("FK_Component_ID", typeof(int)));
					batchConsistOfGrid.Columns.Add(new Column("FK_Batch_ID", typeof(int)));
					batchConsistOfGrid.Columns.Add(new Column("FK_ComponentBatch_ID", typeof(int)));
					batchConsistOfGrid.Columns.Add(new Column("CalculatedAmount", typeof(double)));
					batchConsistOfGrid.Columns.Add(new Column("RemotePcId", typeof(int)));

					if (batchConsistOfGrid.Columns["CalculatedAmount"] != null) {
						batchConsistOfGrid.Columns["CalculatedAmount"].CellViewer = viewActAmount;
					}

					if (batchConsistOfGrid.Columns["ComponentAmount"] != null) {
						batchConsistOfGrid.Columns["ComponentAmount"].CellViewer = viewActAmount;
					}
					batchConsistOfGrid.Columns["Id"].Title					= coh.getConstText(CLIENT_LANGUAGE.BATCH_CONIST_OF_ID, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["ComponentAmount"].Title		= coh.getConstText(CLIENT_LANGUAGE.COMPONENT_AMOUNT, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["FK_Component_ID"].Title		= coh.getConstText(CLIENT_LANGUAGE.BATCH_CONSIST_FK_COMPONENT_ID, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["FK_Batch_ID"].Title			= coh.getConstText(CLIENT_LANGUAGE.BATCH_CONSIST_FK_BATCH_ID, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["FK_ComponentBatch_ID"].Title= coh.getConstText(CLIENT_LANGUAGE.BATCH_CONSIST_FK_COMPONENT_BATCH_ID, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["CalculatedAmount"].Title	= coh.getConstText(CLIENT_LANGUAGE.CALCULATED_AMOUNT, ClientObjectHolder.Instance.getUser().Language);
					batchConsistOfGrid.Columns["RemotePcId"].Title			= coh.getConstText(CLIENT_LANGUAGE.REMOTE_PC_ID, ClientObjectHolder.Instance.getUser().Language);
					grid1.gridControl1.DetailGridTemplates.Add(batchConsistOfGrid);
					// The template starts collapsed, so every batch shows closed until expanded
					// with the plus sign or Enter.
					if (grid1.gridControl1.DetailGridTemplates.Count > 0) {
						grid1.gridControl1.DetailGridTemplates[0].Collapse();
					}

					if (grid1.gridControl1.DetailGridTemplates.Count > 0) {
						// Value-changing, validation-error and key handlers are attached to the
						// template's data row cells, and the row validation handler to the
						// template's data rows, before the grid leaves init mode.
						foreach (Cell c in grid1.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells) {
							c.ValueChanging += new Xceed.Grid.ValueChangingEventHandler(this.cell_ValueChanging);
							c.ValidationError += new CellValidationErrorEventHandler(grid1_cellValidationErrorEvent);
							c.KeyDown += new KeyEventHandler(cell_KeyDown);
						}
						foreach (DataRow r in grid1.gridControl1.DetailGridTemplates[0].DataRows) {
							r.ValidationError += new RowValidationErrorEventHandler(grid1_rowValidationErrorEvent);
						}
					}
					

					// Set after setup so the whole grid, master and detail, cannot be edited by
					// the user.
					grid1._SetGridReadOnly = true;
					grid1._endInit();

                    // The detail layout is applied only when the first batch already has a detail
                    // grid and the stored setting is not the string "0"; that first detail grid is
                    // the target the settings are written into.
                    if (grid1 != null &&
                         grid1.gridControl1.DataRows.Count > 0 &&
                         grid1.gridControl1.DataRows[0].DetailGrids.Count > 0 &&
                         coh.getUser().Guisettings_batchConsist_mill != "0")
                    {

                        grid1._setAllGridSettingsDetailGrid(coh.getUser().Guisettings_batchConsist_mill,
                                                            grid1.gridControl1.DataRows[0].DetailGrids[0]);
                    }

					// The plus/minus signs are shown after init ends, then the grid is updated and
					// repainted so the new data appears at once.
					grid1._showPlusMinusSign();
					grid1.gridControl1.Update();
					grid1.gridControl1.Refresh();
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			}
		}

		/// <summary>
		/// Fills a batch's detail grid when it is created. Every batch in the parent grid's data
		/// source is scanned, and for each component entry whose FK_Batch_ID equals the parent
		/// row's BatchNo a read-only row is added. For parent BatchNo 17, every entry with
		/// FK_Batch_ID 17 is listed, whichever batch holds it; the row's Tag is the batch whose
		/// table held the entry.
		/// </summary>
		private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e) {
			try {
				ArrayList al = (ArrayList)((Xceed.Grid.GridElement)e.Grid).ParentGrid.DataSource;
				if (al != null) {
					for (int i = 0; i < al.Count; i++) {
						Batch currentBatch = (Batch)al[i];
						foreach (BatchConsistOf bat in currentBatch.BatchConsistOfHT.Values) {
							// The BatchNo cell is cast straight to int, so a value of another type
							// throws InvalidCastException, which the catch below reports, and the
							// detail grid stays partly filled.
							if (bat.FK_Batch_ID == (int)e.Grid.ParentDataRow.Cells["BatchNo"].Value) {
								DataRow dr = e.Grid.DataRows.AddNew();
								dr.Tag = currentBatch;
								dr.Cells["Id"].Value = bat.Id;
								dr.Cells["ComponentAmount"].Value = bat.ComponentAmount;
								dr.Cells["FK_Component_ID"].Value = bat.FK_Component_ID;
								dr.Cells["FK_Batch_ID"].Value = bat.FK_Batch_ID;						
								dr.Cells["FK_ComponentBatch_ID"].Value = bat.FK_ComponentBatch_ID;
								dr.Cells["CalculatedAmount"].Value = bat.CalculatedAmount;						
								dr.Cells["RemotePcId"].Value = bat.RemotePcId;
								dr.ReadOnly = true;
								// Each row is committed at once so it counts as a finished data
								// row in the detail grid.
								dr.EndEdit();
							}
						}
					}
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}


		}

		/// <summary>
		/// Subscribed in the constructor but has no body, so cell value changes in grid1 have no
		/// effect here.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e) {
			
		}

		/// <summary>
		/// Setting CancelEdit to false keeps the user's edit instead of reverting it, then a
		/// translated invalid-data message is shown; an error while showing it is displayed as raw
		/// exception text.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e) {
			try {
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.INVALID_DATA, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Same handling as the row validation error, for a single cell; it is hooked both on grid1
		/// and on each detail template cell.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e) {
			try					  { 
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.INVALID_DATA, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Hooked on the detail template cells but has no body, so value changes there pass
		/// unchanged.
		/// </summary>
		private void cell_ValueChanging(object sender, ValueChangingEventArgs e) {

		}

		/// <summary>
		/// Keyboard handling for detail cells. Enter toggles the current row's first detail grid,
		/// only when the row is not being edited and has a detail grid. The Ctrl key opens grid1's
		/// context menu at the grid's centre, e.g. a 974 by 382 grid opens it at (487, 191). A
		/// current row that is not a DataRow makes the cast throw, which the catch reports.
		/// </summary>
		private void cell_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) {
					if (grid1.gridControl1.CurrentRow != null && !(((DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited) && (((DataRow)grid1.gridControl1.CurrentRow).DetailGrids.Count > 0)) {
						if (((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapsed) {
							((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Expand();
						} else {
							((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapse();
						}
					}

				} else if (e.KeyCode == Keys.ControlKey) {
					if ((DataRow)grid1.gridControl1.CurrentRow != null) {
						int i = grid1.gridControl1.Width;
						int j = grid1.gridControl1.Height;
						grid1.gridControl1.ContextMenu.Show(grid1.gridControl1, new Point(i / 2, j / 2));
					}
				} else if (grid1.gridControl1.CurrentCell != null && (grid1.gridControl1.CurrentCell.ParentColumn.FieldName == "MinRateKgSec")) {
					//Do nothing
					Xceed.Grid.Editors.GridMaskedTextBox itb = (Xceed.Grid.Editors.GridMaskedTextBox)grid1.gridControl1.CurrentCell.CellEditor;
				}
			} catch (Exception ex) {
				if (ex != null && ex is DataValidatingException) {
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				} else {
					if ((ex != null) && (ex.InnerException != null) && (ex.InnerException is DataValidatingException)) {
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					} else {
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		
		
	}
}
