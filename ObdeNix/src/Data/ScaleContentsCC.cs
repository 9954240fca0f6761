/*
 * Shows what the scales and pipes contain as a read-only grid of content batches, where each batch
 * row expands into a detail grid of its component parts. setData is the entry point: it sets up
 * help, adjusts the radio buttons to the plant type, and builds the grid. buildGrid saves the
 * current column layout, then calls getServerData, which stores the server's batch list on
 * entityHolder. It then filters that list by the current selection, binds it, and sets up the
 * detail template. Detail rows are filled only when a row is expanded, by
 * grid1_initializingDetailGridEvent. Every radio button writes the shared selection fields and
 * rebuilds the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// A user control whose selection state lives in currentPIPE_SEGMENT_TYPE and
	/// currentContentBatchSelection; coh, entityHolder, hashLanguage and helpProvider1 come from
	/// SuperCC.
	/// </summary>
	public class ScaleContentsCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton rbScale;
		private System.Windows.Forms.RadioButton rbPipe;
		private System.Windows.Forms.RadioButton rbFlow;
		private System.Windows.Forms.RadioButton rbRecirculation;
		private System.Collections.ArrayList scaleNoList = new ArrayList();
		/// <summary>
		///		Save the grid settings when the contents of layer or pipe-type is changed
		/// </summary>
		private string gridSettings = "";

		/// <summary>
		/// Detail template for the batch rows. buildGrid replaces it on every build, so settings
		/// made on an older instance do not carry over.
		/// </summary>
		private Xceed.Grid.DetailGrid contentBatchConsistOfDetailGrid = new Xceed.Grid.DetailGrid();

		/// <summary>
		/// Set to false while detail rows are being filled and restored afterwards; this is the
		/// only place in this control that touches it.
		/// </summary>
		private bool isReady = false;

		/// <summary>
		///		Container for the grid data
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv contentBatchList_Adv = new Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv();
		/// <summary>
		/// Always cleared before use. buildGrid binds this empty list first, to detach the grid
		/// from the old data before binding the filtered list.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv tempList = new Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv();
		private System.Windows.Forms.RadioButton rbAll;
		private System.Windows.Forms.Button btnRefresh;

		/// <summary>
		/// Decides which batches buildGrid keeps for plants that are not DF_ON_LINE; ALL keeps one
		/// batch per BatchNo.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.PIPE_SEGMENT_TYPE currentPIPE_SEGMENT_TYPE;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.RadioButton rbMixTank;
		private System.Windows.Forms.RadioButton rbSubcontainer1;
		private System.Windows.Forms.RadioButton rbSubcontainer2;
		/// <summary>
		/// Used only for DF_ON_LINE plants, where getServerData maps it to the container whose
		/// contents it requests.
		/// </summary>
		private CONTENTBATCH_SELECTION currentContentBatchSelection;
		public ScaleContentsCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set after InitializeComponent, because the designer code sets Tag to an empty
			// string.
			this.Tag = "P_scalecontentscc";

			// Without this handler, expanding a batch row would show an empty detail grid, because
			// detail rows are not filled anywhere else.
			grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer component container is disposed here; the controls are disposed
			// through base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Scale, Pipe, Flow, Recirculation and All share the top row with Mix
		/// tank and both Subcontainer buttons; hideAccordingToPlanttypes decides which of them are
		/// visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbSubcontainer2 = new System.Windows.Forms.RadioButton();
			this.rbSubcontainer1 = new System.Windows.Forms.RadioButton();
			this.rbMixTank = new System.Windows.Forms.RadioButton();
			this.lblInfo = new System.Windows.Forms.Label();
			this.rbAll = new System.Windows.Forms.RadioButton();
			this.rbRecirculation = new System.Windows.Forms.RadioButton();
			this.rbFlow = new System.Windows.Forms.RadioButton();
			this.rbPipe = new System.Windows.Forms.RadioButton();
			this.rbScale = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnRefresh);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 536);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(912, 48);
			this.panel1.TabIndex = 1;
			// 
			// btnRefresh
			// 
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefresh.Location = new System.Drawing.Point(112, 13);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 9;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lbInfoText
			// 
			this.lbInfoText.AutoSize = true;
			this.lbInfoText.ForeColor = System.Drawing.Color.Red;
			this.lbInfoText.Location = new System.Drawing.Point(8, 8);
			this.lbInfoText.Name = "lbInfoText";
			this.lbInfoText.Size = new System.Drawing.Size(0, 16);
			this.lbInfoText.TabIndex = 1;
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlTop.Controls.Add(this.groupBox1);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(912, 72);
			this.pnlTop.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.rbSubcontainer2);
			this.groupBox1.Controls.Add(this.rbSubcontainer1);
			this.groupBox1.Controls.Add(this.rbMixTank);
			this.groupBox1.Controls.Add(this.lblInfo);
			this.groupBox1.Controls.Add(this.rbAll);
			this.groupBox1.Controls.Add(this.rbRecirculation);
			this.groupBox1.Controls.Add(this.rbFlow);
			this.groupBox1.Controls.Add(this.rbPipe);
			this.groupBox1.Controls.Add(this.rbScale);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(912, 72);
			this.groupBox1.TabIndex = 100;
			this.groupBox1.TabStop = false;
			// 
			// rbSubcontainer2
			// 
			this.rbSubcontainer2.Checked = true;
			this.rbSubcontainer2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSubcontainer2.Location = new System.Drawing.Point(512, 16);
			this.rbSubcontainer2.Name = "rbSubcontainer2";
			this.rbSubcontainer2.Size = new System.Drawing.Size(160, 24);
			this.rbSubcontainer2.TabIndex = 109;
			this.rbSubcontainer2.TabStop = true;
			this.rbSubcontainer2.Text = "Subcontainer 2";
			this.rbSubcontainer2.CheckedChanged += new System.EventHandler(this.rbSubcontainer2_CheckedChanged);
			// 
			// rbSubcontainer1
			// 
			this.rbSubcontainer1.Checked = true;
			this.rbSubcontainer1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbSubcontainer1.Location = new System.Drawing.Point(264, 16);
			this.rbSubcontainer1.Name = "rbSubcontainer1";
			this.rbSubcontainer1.Size = new System.Drawing.Size(160, 24);
			this.rbSubcontainer1.TabIndex = 108;
			this.rbSubcontainer1.TabStop = true;
			this.rbSubcontainer1.Text = "Subcontainer 1";
			this.rbSubcontainer1.CheckedChanged += new System.EventHandler(this.rbSubcontainer1_CheckedChanged);
			// 
			// rbMixTank
			// 
			this.rbMixTank.Checked = true;
			this.rbMixTank.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbMixTank.Location = new System.Drawing.Point(16, 16);
			this.rbMixTank.Name = "rbMixTank";
			this.rbMixTank.Size = new System.Drawing.Size(160, 24);
			this.rbMixTank.TabIndex = 107;
			this.rbMixTank.TabStop = true;
			this.rbMixTank.Text = "Mix tank";
			this.rbMixTank.CheckedChanged += new System.EventHandler(this.rbMixTank_CheckedChanged);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblInfo.Location = new System.Drawing.Point(15, 48);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(171, 16);
			this.lblInfo.TabIndex = 106;
			this.lblInfo.Text = "Click on the + sign to view details";
			// 
			// rbAll
			// 
			this.rbAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbAll.Location = new System.Drawing.Point(764, 16);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(96, 24);
			this.rbAll.TabIndex = 105;
			this.rbAll.Text = "All";
			this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
			// 
			// rbRecirculation
			// 
			this.rbRecirculation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbRecirculation.Location = new System.Drawing.Point(542, 16);
			this.rbRecirculation.Name = "rbRecirculation";
			this.rbRecirculation.Size = new System.Drawing.Size(160, 24);
			this.rbRecirculation.TabIndex = 104;
			this.rbRecirculation.Text = "Recirculation";
			this.rbRecirculation.CheckedChanged += new System.EventHandler(this.rbRecirculation_CheckedChanged);
			// 
			// rbFlow
			// 
			this.rbFlow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbFlow.Location = new System.Drawing.Point(371, 16);
			this.rbFlow.Name = "rbFlow";
			this.rbFlow.Size = new System.Drawing.Size(160, 24);
			this.rbFlow.TabIndex = 103;
			this.rbFlow.Text = "Flow";
			this.rbFlow.CheckedChanged += new System.EventHandler(this.rbFlow_CheckedChanged);
			// 
			// rbPipe
			// 
			this.rbPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbPipe.Location = new System.Drawing.Point(190, 16);
			this.rbPipe.Name = "rbPipe";
			this.rbPipe.Size = new System.Drawing.Size(160, 24);
			this.rbPipe.TabIndex = 102;
			this.rbPipe.Text = "Pipe";
			this.rbPipe.CheckedChanged += new System.EventHandler(this.rbPipe_CheckedChanged);
			// 
			// rbScale
			// 
			this.rbScale.Checked = true;
			this.rbScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbScale.Location = new System.Drawing.Point(15, 16);
			this.rbScale.Name = "rbScale";
			this.rbScale.Size = new System.Drawing.Size(160, 24);
			this.rbScale.TabIndex = 101;
			this.rbScale.TabStop = true;
			this.rbScale.Text = "Scale";
			this.rbScale.CheckedChanged += new System.EventHandler(this.rbScale_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 72);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(912, 464);
			this.panel2.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(912, 464);
			this.panel3.TabIndex = 0;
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
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight = 464;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 912;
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
			this.grid1.Size = new System.Drawing.Size(912, 464);
			this.grid1.TabIndex = 1;
			this.grid1.Tag = "";
			// 
			// ScaleContentsCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.panel1);
			this.Name = "ScaleContentsCC";
			this.Size = new System.Drawing.Size(912, 584);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}		


		/// <summary>
		/// Each step below catches its own errors. A DataValidatingException, thrown directly or as
		/// the inner exception, is shown translated; any other error is logged with its stack trace
		/// and shown in a message box. The other handlers in this control follow the same pattern.
		/// </summary>
		public void setData()
		{
			try
			{
				this.setupHelpProvider();	// must be done every time.

				doInheritedWork();			// must be done every time.

				// Checking a radio button here can raise its CheckedChanged event, which already
				// rebuilds the grid once before the explicit buildGrid call below.
				this.hideAccordingToPlanttypes();

				// Forces the scale view for the explicit build, whatever the radio button handlers
				// wrote into the field.
				this.SetPipeSegmentType(PIPE_SEGMENT_TYPE.SCALE);

				// buildGrid fetches its own data from the server, so setData needs no separate
				// getServerData call.
				this.buildGrid(this.grid1);	// Also show data here

			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		}

		/// <summary>
		/// The base call runs first so that visibility has already changed when the checks below
		/// run.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			// Before the start form is loaded, no layout is saved and focus is not moved.
			if (this.coh.StartFormIsLoaded)
			{
				if (!this.Visible)
				{
					// Hiding the control, including through btnClose, is what stores the user's
					// column layout.
					this.saveGridSettings();
				}
				else
				{
					this.groupBox1.Focus();
				}
			}
		}

		/// <summary>
		/// Hide rows according to plant types
		/// </summary>
		private void hideAccordingToPlanttypes()
		{
			// Separate-tank plants hide the whole selector panel, so the user can only see the
			// scale view.
			if (this.coh.Plant_type == PLANT_TYPE.SEPERATTANKE)
			{
				this.pnlTop.Visible = false;

				// Checking rbScale makes its CheckedChanged handler set the scale type and build
				// the grid.
				this.rbScale.Checked = true; // Must be done
			}

			// DF_ON_LINE plants select by container (mix tank or subcontainer) rather than by pipe
			// segment type, so the two button sets are swapped.
			if (this.coh.Plant_type == PLANT_TYPE.DF_ON_LINE)
			{
				this.rbScale.Visible = false;
				this.rbFlow.Visible = false;
				this.rbPipe.Visible =false;
				this.rbMixTank.Visible = true;
				this.rbSubcontainer1.Visible = true;
				this.rbSubcontainer2.Visible = true;
				// Checking rbMixTank sets currentContentBatchSelection to MIX_TANK, which
				// getServerData then uses.
				this.rbMixTank.Checked = true; // Must be done
			}
			else
			{
				this.rbScale.Visible = true;
				this.rbFlow.Visible = true;
				this.rbPipe.Visible = true;
				this.rbMixTank.Visible = false;
				this.rbSubcontainer1.Visible = false;
				this.rbSubcontainer2.Visible = false;
				this.rbScale.Checked = true; // Must be done
			}
		}// end method

		#region Language Functionality
		// HelpProvider has approximately the same
		// functionality as Tooltip Control.
		private void setupHelpProvider() 
		{
			helpProvider1.SetHelpKeyword(this, "Indholditank.htm");
		}
		#endregion	// end Language 

		#region Communication Functionality
		/// <summary>
		/// Non-DF plants get every scale and pipe in one call, and buildGrid filters the result on
		/// the client; DF plants ask the server for a single container.
		/// </summary>
		public void getServerData()
		{
			try
			{
				Result result = null;

				if (this.coh.Plant_type != PLANT_TYPE.DF_ON_LINE)
				{
					result = this.coh.getContentOfScalesAndPipes();
				}
				else
				{
					// MIXTANK is the fallback when the selection matches none of the four cases.
					SCALE_CONTAINER scale_id = SCALE_CONTAINER.MIXTANK;
					if (this.currentContentBatchSelection == CONTENTBATCH_SELECTION.ALL)
					{
						scale_id = SCALE_CONTAINER.ALL;
					}
					else if (this.currentContentBatchSelection == CONTENTBATCH_SELECTION.MIX_TANK)
					{
						scale_id = SCALE_CONTAINER.MIXTANK;
					}
					else if (this.currentContentBatchSelection == CONTENTBATCH_SELECTION.SUBCONTAINER_1)
					{
						scale_id = SCALE_CONTAINER.SUBCONTAINER_1;
					}
					else if (this.currentContentBatchSelection == CONTENTBATCH_SELECTION.SUBCONTAINER_2)
					{
						scale_id = SCALE_CONTAINER.SUBCONTAINER_2;
					}

					result = this.coh.getDFContentOfScale(scale_id);
				}
				
				// On failure a translated error is shown and entityHolder keeps its previous list,
				// so buildGrid shows the old data again.
				if (result.Succeed)
				{
                    // An empty list is only logged; it is still stored, so the grid is shown
                    // empty.
                    if (((ContentBatchList_Adv)result.EntityObject).Count < 1)
					{
						GUI_Logger.Instance.logMessage("ScaleContentsCC_getServerData: getContentOfScalesAndPipes() returneret 0 elementer!!!!");
					}

					this.entityHolder.M_ContentBatchList_Adv = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv)result.EntityObject;
				}
				else
				{
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result),"",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}
		#endregion

		/// <summary>
		/// Reads the current main and detail column layouts into the user entity and sends that
		/// entity to the server as changed.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{

				// Does nothing if the grid, the object holder or the user is missing, for example
				// before login.
				if (this.grid1 != null && this.coh != null && this.coh.getUser() != null)
				{
					// A detail layout can only be read once the first data row has a detail grid.
					if (this.grid1 != null && this.grid1.gridControl1.DataRows.Count > 0 && this.grid1.gridControl1.DataRows[0].DetailGrids.Count > 0)
					{
						string detailGridSettings = "";
						Xceed.Grid.DetailGrid detailGridToBeSaved = this.grid1._getDetailGridIfExist();
						if (detailGridToBeSaved != null)
						{
							detailGridSettings = this.grid1._getAllColumnSettingsDetailGrid(detailGridToBeSaved);
							// This value is stored on the user object, but it reaches the server
							// only through the sendChangedUserData call below.
							this.coh.getUser().Guisettings_contentsoftank_detail = detailGridSettings;
						}
					}
					this.gridSettings = this.grid1._getAllColumnSettings();
					// The main layout is saved and sent only when it does not trim to "###".
					if (this.gridSettings.Trim() != "###")
					{
						this.coh.getUser().Guisettings_contentsoftank = this.gridSettings;
						this.sendChangedUserData(EntityType.USER, this.coh.getUser(), Status.CHANGED);
					}
				}
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{

				// Hide raises OnVisibleChanged, which saves the grid layout.
				this.unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Only stores the type. The caller must then run buildGrid for the grid to change.
		/// </summary>
		public void SetPipeSegmentType(PIPE_SEGMENT_TYPE pipeType)
		{
			this.currentPIPE_SEGMENT_TYPE = pipeType;
		}

		#region buildGrid ( CriteriaCC )
		/// <summary>
		/// Bind the selected row to the grid, implements the advanced grid for the criteria
		/// </summary>
        public void buildGrid(Grid.Grid grid)
		{
			// Multithread issues, since the FarmMonitorOverviewGUI may want to update this ClientCO
			// BindingCollection while ClientObjectHolder is downloading.
			lock(this)
			{
                // One flag per scale Id, used only for separate-tank plants. Indexes 1 to 4 are
                // set from the plant definition, and all others stay false.
                bool[] showScaleNumber;
				try
				{
					// The false argument differs from the call in setData; what it changes is
					// defined in SuperCC.
					this.doInheritedWork(false);

					#region Temporary implementation to make a nice start up

					// make a list with the shown scales
					showScaleNumber = new bool[6];

					// Reads which scales the plant definition marks as visible. For example, a
					// visible definition whose upper-cased ComponentName equals "SCALE_2" sets
					// showScaleNumber[2], so batches with Id 2 are kept.
					if (this.coh.Plant_type == PLANT_TYPE.SEPERATTANKE)
					{
						PlantDefinitionList plantDefList = null;
						Result result = ClientObjectHolder.Instance.getPlantDefinition((int)PLANT_TYPE.SEPERATTANKE);

						if (result.Succeed)
						{
							plantDefList = (Lanrarex.Ixvario.PDBServer.BusinessEntities.PlantDefinitionList)result.EntityObject;

							for(int i=0; i<plantDefList.List.Count;i++)
							{
								PlantDefinition plantDef = (PlantDefinition)plantDefList.List[i];
								if (plantDef.PlantType == this.coh.Plant_type)
								{
									// Definitions whose Visible is not 1 leave their flag false,
									// and their scales' batches are filtered out.
									if (plantDef.Visible == 1)
									{
										string compName = plantDef.ComponentName.ToUpper();

										// SCALE_n enables index n, the Id of that scale's batches.
										if ( compName == CLIENT_LANGUAGE.SCALE_1.ToString())
										{
											showScaleNumber[1] = true;
										}
										else if ( compName == CLIENT_LANGUAGE.SCALE_2.ToString())
										{
											showScaleNumber[2] = true;
										}
										else if ( compName == CLIENT_LANGUAGE.SCALE_3.ToString())
										{
											showScaleNumber[3] = true;
										}
										else if ( compName == CLIENT_LANGUAGE.SCALE_4.ToString())
										{
											showScaleNumber[4] = true;
										}

									}
								}
							}
						}
					}
					#endregion

					// Store settings
					this.saveGridSettings();

					// get the data from the server
					this.getServerData();

					// Ending any open edit, then binding an empty list, detaches the grid from the
					// old rows before the new list is bound. If EndEdit throws, the edit is
					// cancelled instead.
					grid._beginInit();

					// Clear rows in grid control
					grid.gridControl1.DataRows.Clear();

					// End editing mode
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

					// Clear rows in grid
					tempList.Clear();

					// Rebind grid datasource					
					grid._SetDataSource(tempList);

					grid._endInit();

					///////////////////////////////////
					// Set up columns in grid
					///////////////////////////////////

					grid._beginInit();

					// Non-DF plants are filtered into a new list, and the lock keeps others from
					// writing the shared list during the scan.
					if (this.coh.Plant_type != PLANT_TYPE.DF_ON_LINE)
					{
						lock(this.entityHolder.M_ContentBatchList_Adv)
						{
							contentBatchList_Adv = new ContentBatchList_Adv();

							for (int ix = 0; ix < entityHolder.M_ContentBatchList_Adv.Count; ix++)
							{
								ContentBatch contentBatch = entityHolder.M_ContentBatchList_Adv[ix];

								// ALL keeps the first batch for each BatchNo and drops later ones.
								// For example, batches with BatchNo 5, 7, 5 give a list of 5 and
								// 7. The check is a linear scan of the list built so far.
								if (this.currentPIPE_SEGMENT_TYPE == PIPE_SEGMENT_TYPE.ALL)
								{
									bool isInContentBatchList = false;
									for(int ibatch=0; ibatch<contentBatchList_Adv.Count; ibatch++)
									{
										ContentBatch cbatch = contentBatchList_Adv[ibatch];
										if (contentBatch.BatchNo == cbatch.BatchNo)
										{
											// Object already inside list
											isInContentBatchList = true;
											break;
										}
									}

									if (!isInContentBatchList)
									{
										// Add item to list
										contentBatchList_Adv.Add(contentBatch);
									}
								}
								else if (contentBatch.PipeSegmentType == this.currentPIPE_SEGMENT_TYPE)
								{
                                    // For separate-tank plants a batch must also have its scale
                                    // flagged. Its Id is used directly as the index into
                                    // showScaleNumber.
                                    if (this.coh.Plant_type != PLANT_TYPE.SEPERATTANKE || showScaleNumber[contentBatch.Id])
									{
										contentBatchList_Adv.Add(contentBatch);
									}
								}
							} // end for
						} // end lock(M_ContentBatchList_Adv)
					}// end if
					else
					{
						// Den Store Temp dataliste
						contentBatchList_Adv = this.entityHolder.M_ContentBatchList_Adv;
					}

					// Rebind grid datasource					
					grid._SetDataSource(contentBatchList_Adv);

					// The component list of each batch is shown through the detail grid instead of
					// as a column.
					grid._RemoveColumn("BatchConsistOfAL");

					// Set position of columns
					ArrayList alColumnInOrder = new ArrayList();

					alColumnInOrder.AddRange(	new string[]
						{
							"BatchNo",
							"Id", 
							"Ana_v_1",
							"Ana_v_2",
							"Ana_v_3",
							"Ana_v_4",
							"Ana_v_5",
							"Ana_v_6",
							"Ana_v_7",
							"Ana_v_8",
							"Ana_v_9",
							"Ana_v_10",
							"Ana_v_11",
							"Ana_v_12",
							"PipeSegmentType",
							"ActualFermPercent"
						});
					// Sets the default column order. The user's saved settings, applied further
					// down, can override it.
					grid._setColumnPosition(alColumnInOrder);

					// Make some columns visible/invisible
					grid._SetColumnVisible("PipeSegmentType", false);
					if (this.coh.Plant_type == PLANT_TYPE.DF_ON_LINE)
					{
						grid._SetColumnVisible( "Id" , false);
						grid._SetColumnVisible( "ActualFermPercent" , false);
					}
					else if (this.coh.Plant_type == PLANT_TYPE.SEPERATTANKE)
					{
						grid._SetColumnVisible( "ActualFermPercent" , false);
					}
					else
					{
						grid._SetColumnVisible( "Id" , true);
						grid._SetColumnVisible( "ActualFermPercent" , true);
					}

					// PipeSegmentType is always hidden, and Id is made visible at the end whatever
					// the plant-type branch above set.
					grid._SetColumnTag("PipeSegmentType", COLUMN_TAG.NONE);
					grid._SetColumnVisible( "Id" , true);
									
					grid._SetGridReadOnly = true;

					grid.ContextMenuLanguageAL = this.getGridContextLanguage();

					// Pack columns
					grid._optimizeColumnWidth();

					if (grid.gridControl1.Columns["BatchNo"] != null)
					{
						// Newest batch numbers come first by default, unless the saved settings
						// below change the sort.
						grid.gridControl1.Columns["BatchNo"].SortDirection = Xceed.Grid.SortDirection.Descending;
					}

					// set grid settings
					grid._setAllGridSettings(this.coh.getUser().Guisettings_contentsoftank);

					// Templates are cleared first so that repeated builds do not stack detail
					// grids.
					grid.gridControl1.DetailGridTemplates.Clear();

                    this.contentBatchConsistOfDetailGrid = new Xceed.Grid.DetailGrid();
                    #region contentBatchConsistOfDetailGrid
                    this.contentBatchConsistOfDetailGrid.BackColor = Color.LightYellow;

                    Xceed.Grid.ColumnManagerRow headerRow1Detail = new Xceed.Grid.ColumnManagerRow();
                    headerRow1Detail.AutoHeightMode = Xceed.Grid.AutoHeightMode.ContainerSize;
                    this.contentBatchConsistOfDetailGrid.HeaderRows.Add(headerRow1Detail);

                     // These column names must match the cells that
                     // grid1_initializingDetailGridEvent fills, or the lookups there fail.
                     this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("ComponentId", typeof (System.Int32)));
                     this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Name", typeof (System.String)));

					this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("ActualKg", typeof (System.Double)));
					this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("ComponentType_GUI", typeof (System.String)));

                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_1", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_2", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_3", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_4", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_5", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_6", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_7", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_8", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_9", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_10", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_11", typeof (System.Double)));
                    this.contentBatchConsistOfDetailGrid.Columns.Add(new Xceed.Grid.Column("Ana_v_12", typeof (System.Double)));
					

					grid._SetColumnTag("ComponentType", COLUMN_TAG.NONE);
					if (this.contentBatchConsistOfDetailGrid.Columns["ComponentType"] != null)
					{
						this.contentBatchConsistOfDetailGrid.Columns["ComponentType"].Visible = false;
					}

					grid.gridControl1.DetailGridTemplates.Add(contentBatchConsistOfDetailGrid);

					// ActualKg is shown through a DecimalCellViewer built with the argument 3.
					DecimalCellViewer actualKG_per_CellViewer = new DecimalCellViewer(3);

					if (this.contentBatchConsistOfDetailGrid.Columns["ActualKg"] != null)
					{
						this.contentBatchConsistOfDetailGrid.Columns["ActualKg"].CellViewer = actualKG_per_CellViewer;
					}
                    #endregion

					// Den alle forste detailgrid bliver collapsed
					if (grid.gridControl1.DetailGridTemplates.Count > 0)
					{
						// The template is collapsed, so every batch row starts closed until the
						// user expands it.
						grid.gridControl1.DetailGridTemplates[0].Collapse();
					}

					// Gør det muligt at expanderer/But/Collapse med vha. tastatur
					if (grid.gridControl1.DetailGridTemplates.Count > 0)
					{
						// Attaches cell_KeyDown to every cell of the detail template's data row,
						// so Enter and Ctrl work on it.
						foreach(Xceed.Grid.Cell cell in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells)
						{
							cell.KeyDown += new KeyEventHandler(cell_KeyDown);
						}
					}

					grid._endInit();

					// The saved detail layout is applied only when it is not "0" and a first row
					// with a detail grid exists.
					if (grid != null && grid.gridControl1.DataRows.Count > 0
						&& grid.gridControl1.DataRows[0].DetailGrids.Count > 0
						&& this.coh.getUser().Guisettings_contentsoftank_detail != "0")
					{
						grid._setAllGridSettingsDetailGrid(this.coh.getUser().Guisettings_contentsoftank_detail, grid.gridControl1.DataRows[0].DetailGrids[0]); 
					}


					// Show the plus minus sign in  column Start
					grid._showPlusMinusSign();

					// Make underwrite
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					
					// Column titles are translated here. The Id title is then replaced to match
					// the selected type.
					grid._setupLanguageOnGrid(this.hashLanguage);

					if (this.currentPIPE_SEGMENT_TYPE == PIPE_SEGMENT_TYPE.SCALE)
					{
						// Scale view titles Id as the scale; Pipe, Flow and Recirculation title it
						// as the pipe; ALL keeps the translated title.
						grid._SetColumnTitle("Id", this.coh.getConstText( CLIENT_LANGUAGE.SCALE, ClientObjectHolder.Instance.getUser().Language) );
					}
					else if (this.currentPIPE_SEGMENT_TYPE != PIPE_SEGMENT_TYPE.ALL)
					{
						grid._SetColumnTitle("Id", this.coh.getConstText( CLIENT_LANGUAGE.PIPE, ClientObjectHolder.Instance.getUser().Language) );
					}

					// Read-only is set again after the language and settings calls, and the detail
					// template is locked too.
					grid._SetGridReadOnly = true;
					contentBatchConsistOfDetailGrid.ReadOnly = true;
					
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
				}
				catch(Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			} // end lock(this)
		}// end method
		#endregion

		/// <summary>
		/// Forces the build of the detailgrids
		/// The DetailGrids are not build automatic before you have clicked on the +
		/// e.g. when using the searchfunction
		/// </summary>
		/// <param name="grid"></param>
		public void ForceBuildOfDetailGrids(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Only the first detail grid of each row is filled, matching the single template
			// buildGrid installs.
			for(int i=0;i<grid.gridControl1.DataRows.Count;i++)
			{
				if (grid.gridControl1.DataRows[i].DetailGrids.Count > 0)
				{
					// The sender is null here, which the handler allows because it reads
					// everything from the event arguments.
					this.grid1_initializingDetailGridEvent(null, new Xceed.Grid.InitializingDetailGridEventArgs(grid.gridControl1.DataRows[i].DetailGrids[0]));
				}
			}
		}

		/// <summary>
		/// Fills one detail grid. It scans every batch in the parent grid's data source and adds
		/// one row for each part whose ContentBatchNo equals the parent row's BatchNo.
		/// </summary>
		private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{ 
			// The previous isReady value is restored in finally, so the flag is false only while
			// rows are added, even if adding fails.
			bool lastComputedReady = this.isReady; 

			try
			{
				this.isReady = false;
				
				Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv tempContentBatchList_Adv = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ContentBatchList_Adv)e.Grid.ParentGrid.DataSource;
				if (tempContentBatchList_Adv != null)
				{
					for (int i = 0; i < tempContentBatchList_Adv.Count; i++)
					{
						ContentBatch content = tempContentBatchList_Adv[i];
						for (int j = 0; j < content.BatchConsistOfAL.Count; j++)
						{
							ContentBatchConsistOf contentBatchConsistOf = (ContentBatchConsistOf)content.BatchConsistOfAL[j];
							if (contentBatchConsistOf.ContentBatchNo == (int)e.Grid.ParentDataRow.Cells["BatchNo"].Value)
							{
								// Because && binds tighter than ||, parts are matched on BatchNo
								// alone in the scale and all views; in the flow, pipe or
								// recirculation view, the batch Id must also equal the parent
								// row's Id. Example: parent BatchNo 17 and Id 3 in the pipe view
								// shows parts numbered 17 only from batches whose Id is 3.
								if (!this.rbFlow.Checked && !this.rbPipe.Checked && !this.rbRecirculation.Checked
									|| content.Id == (int)e.Grid.ParentDataRow.Cells["Id"].Value)
								{
									Xceed.Grid.DataRow childRow = e.Grid.DataRows.AddNew();
									// The source part is kept on the row's Tag, so it can be
									// reached from the grid row.
									childRow.Tag = contentBatchConsistOf;

									childRow.Cells["ComponentId"].Value = contentBatchConsistOf.ComponentId;
									childRow.Cells["Name"].Value = contentBatchConsistOf.Name;
									childRow.Cells["ActualKg"].Value = contentBatchConsistOf.ActualKg;
									childRow.Cells["ComponentType_GUI"].Value = this.getComponentTypeLanguage(contentBatchConsistOf.ComponentType);
									
									childRow.Cells["Ana_v_1"].Value = contentBatchConsistOf.Ana_v_1;
									childRow.Cells["Ana_v_2"].Value = contentBatchConsistOf.Ana_v_2;
									childRow.Cells["Ana_v_3"].Value = contentBatchConsistOf.Ana_v_3;
									childRow.Cells["Ana_v_4"].Value = contentBatchConsistOf.Ana_v_4;
									childRow.Cells["Ana_v_5"].Value = contentBatchConsistOf.Ana_v_5;
									childRow.Cells["Ana_v_6"].Value = contentBatchConsistOf.Ana_v_6;
									childRow.Cells["Ana_v_7"].Value = contentBatchConsistOf.Ana_v_7;
									childRow.Cells["Ana_v_8"].Value = contentBatchConsistOf.Ana_v_8;
									childRow.Cells["Ana_v_9"].Value = contentBatchConsistOf.Ana_v_9;
									childRow.Cells["Ana_v_10"].Value = contentBatchConsistOf.Ana_v_10;
									childRow.Cells["Ana_v_11"].Value = contentBatchConsistOf.Ana_v_11;
									childRow.Cells["Ana_v_12"].Value = contentBatchConsistOf.Ana_v_12;
				
									// Each child row is marked read-only and committed right away,
									// so it never stays in edit mode.
									childRow.ReadOnly = true;
									childRow.EndEdit();
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			finally
			{
				this.isReady = lastComputedReady; 
			}
		}

		/// <summary>
		/// Returns the translated name of a component type, looked up by the enum name. If no
		/// language table is loaded or the key is missing, it returns an empty string.
		/// </summary>
		private string getComponentTypeLanguage(Lanrarex.Ixvario.PDBServer.BusinessEntities.COMPONENT_TYPE type)
		{
			string compType = "";
			if (this.hashLanguage != null)
			{
				if (this.hashLanguage.ContainsKey(type.ToString()))
				{
					compType = (string)this.hashLanguage[type.ToString()];
				}
			}
			return compType;
		}

		#region Event Handling

		/// <summary>
		/// The field is written even when the event reports the button being unchecked; only the
		/// Checked branch rebuilds the grid. The other pipe handlers follow the same pattern.
		/// </summary>
		private void rbScale_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentPIPE_SEGMENT_TYPE = PIPE_SEGMENT_TYPE.SCALE;
			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		private void rbPipe_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentPIPE_SEGMENT_TYPE = PIPE_SEGMENT_TYPE.PIPE;
			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		private void rbFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentPIPE_SEGMENT_TYPE = PIPE_SEGMENT_TYPE.FLOW;
			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		private void rbRecirculation_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentPIPE_SEGMENT_TYPE = PIPE_SEGMENT_TYPE.RECIRCULATION;
			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		/// <summary>
		/// All resets both selection fields, so it serves pipe types and DF containers alike.
		/// </summary>
		private void rbAll_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentPIPE_SEGMENT_TYPE = PIPE_SEGMENT_TYPE.ALL;
			this.currentContentBatchSelection = CONTENTBATCH_SELECTION.ALL;

			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}
		/// <summary>
		/// Only the container selection changes, and the rebuild refetches that container from the
		/// server.
		/// </summary>
		private void rbMixTank_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentContentBatchSelection = CONTENTBATCH_SELECTION.MIX_TANK;

			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		private void rbSubcontainer1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentContentBatchSelection = CONTENTBATCH_SELECTION.SUBCONTAINER_1;

			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		private void rbSubcontainer2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.currentContentBatchSelection = CONTENTBATCH_SELECTION.SUBCONTAINER_2;

			if (((RadioButton)sender).Checked)
			{
				this.buildGrid(this.grid1);
			}
		}

		#endregion 


		private void filterRows()
		{
		}

		/// <summary>
		/// buildGrid fetches again as part of its own work, so a refresh requests the data twice.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			this.getServerData();
			this.buildGrid(this.grid1);
		}

		/// <summary>
		/// Enter toggles the first detail grid of the current row, but only when that row is not
		/// being edited. Ctrl opens the grid's context menu at the grid's centre.
		/// </summary>
		private void cell_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					if (this.grid1.gridControl1.CurrentRow != null)
					{
						if (!((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).IsBeingEdited)
						{
							if (((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).DetailGrids.Count>0)
							{
								if (((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).DetailGrids[0].Collapsed)
								{
									((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).DetailGrids[0].Expand();					
								}
								else
								{
									((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).DetailGrids[0].Collapse();
								}
							}
						}
					}
				}
				else if (e.KeyCode == Keys.ControlKey)
				{
					if ((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow != null)
					{
						int x = this.grid1.gridControl1.Width;
						int y = this.grid1.gridControl1.Height;
						// The menu is placed at half the grid's width and height. For example, a
						// 912 by 464 grid opens it at 456, 232.
						this.grid1.gridControl1.ContextMenu.Show(this.grid1.gridControl1, new Point(x/2,y/2));
					}
				}
			}
			catch(Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

		}


	}
}
