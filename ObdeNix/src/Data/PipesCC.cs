/*
 * Shows and edits the pipe list held in entityHolder.M_PipeList_Adv in a grid. The grid's columns,
 * titles, combo editors and saved layout depend on coh.Plant_type, with separate branches for
 * SINGLEPATH, MILL and DELIVERY_PLANT. setData drives the setup: it picks the help keyword, calls
 * buildGrid, fills the delivery-plant combo and hides rows by the selected plant, all with
 * isEditing set so the change handlers stay quiet. Each committed cell edit is written onto the
 * matching Pipe by reflection and sent through coh.sendChangedEntity, and the Pipe the server
 * returns replaces the list entry. Column layout and from/to filter values are stored in the
 * user's settings when the control is hidden, when a filter value changes and when the selected
 * delivery plant changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using System.Reflection;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// User control built on SuperCC, whose coh, entityHolder, helpProvider1 and
	/// LanguageAppendToFormName are used throughout. The grid gets its data source only in
	/// buildGrid, which setData calls.
	/// </summary>
	public class PipesCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{

		private Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;

		/// <summary>
		/// Wrapper grid; gridControl1 is the underlying Xceed grid, and
		/// numericUpDownFrom/numericUpDownTo hold the from/to filter values that are saved per
		/// plant type.
		/// </summary>
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		/// <summary>
		/// The designer leaves this disabled and hidden, at the same position as btnShortenChain.
		/// </summary>
		private System.Windows.Forms.CheckBox chbDualPipe;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Panel pnlDF;
		/// <summary>
		/// Delivery-plant selector; its SelectedValue is cast to Util.DELIVERYPLANT_SELECTION, so
		/// the keys of its bound items must be of that type.
		/// </summary>
		private System.Windows.Forms.ComboBox cbDeliveryPlantId;
		private System.Windows.Forms.Label lblDeliveryPlant;
		private Panel panel6;
		private System.Windows.Forms.Button btnShortenChain;
		/// <summary>
		/// Last serialized column layout read from grid1 in saveGridSettings and written into the
		/// user settings in the same call.
		/// </summary>
		private string gridSettings="";
		/// <summary>
		/// True while setData runs. The from/to and delivery-plant handlers check it and do
		/// nothing, so the intermediate values produced during setup are neither saved nor used to
		/// refilter.
		/// </summary>
		private bool isEditing=false;
		
		public PipesCC()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Set after InitializeComponent because that method assigns an empty Tag to the
            // control; a value set before the call would be overwritten.
            this.Tag = "P_pipescc";
			
			// These grid events route every cell edit through this control, which writes the value
			// to the Pipe and sends it to the server.
			grid1.cellValidationErrorEvent+=new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.rowValidationErrorEvent+=new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValueChangedEvent+=new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			// From/to changes save the settings and refilter immediately, except while isEditing
			// is true.
			grid1.numericUpDownFrom.ValueChanged+=new EventHandler(numericUpDownFrom_ValueChanged);
			grid1.numericUpDownTo.ValueChanged+=new EventHandler(numericUpDownTo_ValueChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not when disposing is
			// false.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.chbDualPipe = new System.Windows.Forms.CheckBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.pnlDF = new System.Windows.Forms.Panel();
			this.cbDeliveryPlantId = new System.Windows.Forms.ComboBox();
			this.lblDeliveryPlant = new System.Windows.Forms.Label();
			this.btnShortenChain = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.pnlDF.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnShortenChain);
			this.panel1.Controls.Add(this.chbDualPipe);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 528);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 48);
			this.panel1.TabIndex = 1;
			// 
			// chbDualPipe
			// 
			this.chbDualPipe.Enabled = false;
			this.chbDualPipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbDualPipe.Location = new System.Drawing.Point(112, 13);
			this.chbDualPipe.Name = "chbDualPipe";
			this.chbDualPipe.Size = new System.Drawing.Size(224, 24);
			this.chbDualPipe.TabIndex = 2;
			this.chbDualPipe.Text = "Show dual pipe";
			this.chbDualPipe.Visible = false;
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
			// lbInfoText
			// 
			this.lbInfoText.AutoSize = true;
			this.lbInfoText.ForeColor = System.Drawing.Color.Red;
			this.lbInfoText.Location = new System.Drawing.Point(8, 8);
			this.lbInfoText.Name = "lbInfoText";
			this.lbInfoText.Size = new System.Drawing.Size(0, 16);
			this.lbInfoText.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(792, 528);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 528);
			this.panel3.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(792, 528);
			this.panel4.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.pnlDF);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(792, 528);
			this.panel5.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.grid1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 40);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(792, 488);
			this.panel6.TabIndex = 3;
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
			this.grid1._SetGridHeight = 488;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 792;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.HorizontalColumnFieldName = "";
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(792, 488);
			this.grid1.TabIndex = 1;
			this.grid1.Tag = "";
			// 
			// pnlDF
			// 
			this.pnlDF.Controls.Add(this.cbDeliveryPlantId);
			this.pnlDF.Controls.Add(this.lblDeliveryPlant);
			this.pnlDF.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDF.Location = new System.Drawing.Point(0, 0);
			this.pnlDF.Name = "pnlDF";
			this.pnlDF.Size = new System.Drawing.Size(792, 40);
			this.pnlDF.TabIndex = 2;
			// 
			// cbDeliveryPlantId
			// 
			this.cbDeliveryPlantId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeliveryPlantId.Location = new System.Drawing.Point(136, 8);
			this.cbDeliveryPlantId.Name = "cbDeliveryPlantId";
			this.cbDeliveryPlantId.Size = new System.Drawing.Size(136, 21);
			this.cbDeliveryPlantId.TabIndex = 1;
			this.cbDeliveryPlantId.SelectedValueChanged += new System.EventHandler(this.cbDeliveryPlantId_SelectedValueChanged);
			// 
			// lblDeliveryPlant
			// 
			this.lblDeliveryPlant.Location = new System.Drawing.Point(16, 8);
			this.lblDeliveryPlant.Name = "lblDeliveryPlant";
			this.lblDeliveryPlant.Size = new System.Drawing.Size(120, 21);
			this.lblDeliveryPlant.TabIndex = 0;
			this.lblDeliveryPlant.Text = "Delivery plant:";
			this.lblDeliveryPlant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnShortenChain
			// 
			this.btnShortenChain.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnShortenChain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnShortenChain.Location = new System.Drawing.Point(112, 13);
			this.btnShortenChain.Name = "btnShortenChain";
			this.btnShortenChain.Size = new System.Drawing.Size(104, 23);
			this.btnShortenChain.TabIndex = 3;
			this.btnShortenChain.Text = "Shorten Chain";
			this.btnShortenChain.Click += new System.EventHandler(this.btnShortenChain_Click);
			// 
			// PipesCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "PipesCC";
			this.Size = new System.Drawing.Size(792, 576);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.pnlDF.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the whole view for the current plant type once coh and entityHolder are set. The
		/// steps run in this order: help suffix and keyword, inherited setup, grid build,
		/// delivery-plant combo, row hiding, then panel visibility.
		/// </summary>
		public void setData()
		{
			try
			{
				// Suppresses the from/to and combo change handlers during setup; the finally block
				// clears the flag even when a step throws.
				isEditing=true;
				// set the language append for the Help File
				if (coh.Plant_type==PLANT_TYPE.MILL)
				{
					LanguageAppendToFormName="_Mill";
				}
				else if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
				{
					// A delivery plant gets an underscore followed by the enum name from ToString.
					// Any type other than MILL and DELIVERY_PLANT gets an empty suffix.
					LanguageAppendToFormName="_" + PLANT_TYPE.DELIVERY_PLANT.ToString() ;
				}
				else
				{
					LanguageAppendToFormName="";
				}

				// Runs after the suffix is chosen; the help keyword only distinguishes delivery
				// plants from all other types.
				setupHelpProvider();
				doInheritedWork();

				// buildGrid calls doInheritedWork(false) again and locks this control while it
				// rebuilds.
				buildGrid(grid1);

				// The combo's change handler is called inside this method but returns at once
				// because isEditing is true, so row hiding is done explicitly below.
				fillDeliveryPlantCombo();

				if (cbDeliveryPlantId.SelectedValue != null)
				{
					// Has an effect only for a delivery plant; hideRows leaves the rows unchanged
					// for every other type.
					hideRows((Util.DELIVERYPLANT_SELECTION)cbDeliveryPlantId.SelectedValue, grid1.gridControl1);
				}

				if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
				{
					// The plant-selector panel and the shorten-chain button are shown only for
					// delivery plants.
					pnlDF.Visible=true;
					btnShortenChain.Visible=true;
				}
				else
				{
					pnlDF.Visible=false;
					btnShortenChain.Visible=false;
				}
			}
			catch (Exception e)
			{
				// A DataValidatingException, thrown directly or wrapped as the inner exception,
				// gets a translated message. Anything else is logged with its stack trace and
				// shown raw.
				if (e != null && e is DataValidatingException)
				{
					// Translate the exception
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// Translate the exception
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
			finally
			{
				isEditing=false;
			}
		}


		/// <summary>
		/// Binds the delivery-plant combo to entityHolder.DeliveryPlantNumbers, whose items must
		/// expose Key and Value members, and preselects PLANT_1 when the list has entries. With an
		/// empty list no selection is made here, and setData calls hideRows only if SelectedValue
		/// is not null.
		/// </summary>
		public void fillDeliveryPlantCombo()
		{
			try
			{
				cbDeliveryPlantId.DataSource =entityHolder.DeliveryPlantNumbers;
				cbDeliveryPlantId.ValueMember="Key";
				cbDeliveryPlantId.DisplayMember="Value";

				// Set first selectedIndex

				if (entityHolder.DeliveryPlantNumbers.Count>0)
				{
					try 
					{
						// Any exception from selecting PLANT_1 or from running the handler is
						// swallowed by the empty catch.
						cbDeliveryPlantId.SelectedValue=Util.DELIVERYPLANT_SELECTION.PLANT_1;
						// The handler is called directly, so its save-and-hide step runs even if
						// the assignment above raised no change event; it still does nothing while
						// isEditing is true.
						cbDeliveryPlantId_SelectedValueChanged(cbDeliveryPlantId, null);
					}
					catch {}
				}
			}
			catch (Exception e)
			{
				// Binding failures are only written to the console; no message is shown to the
				// user.
				Console.Out.WriteLine(e.ToString());
			}
		}


		/// <summary>
		/// Acts only when coh.StartFormIsLoaded is true. Hiding the control saves the grid layout;
		/// showing it refilters the rows (except for delivery plants) and focuses the grid. The
		/// Hide call in btnClose_Click reaches the save path through this override.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (coh.StartFormIsLoaded==true)
			{
				if (this.Visible==false)
				{
					saveGridSettings();
				}
				else
				{
					if (coh.Plant_type != PLANT_TYPE.DELIVERY_PLANT)
					{
						grid1._filterRows();
					}
					grid1.Focus();
				}
			}
		}

		/// <summary>
		/// The help keyword is a page name chosen only by whether the plant is a delivery plant.
		/// </summary>
		private void setupHelpProvider()
		{
			if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
			{
				helpProvider1.SetHelpKeyword(this, "Opfyldningsanlægsniveau_2.htm");
			}
			else
			{
				helpProvider1.SetHelpKeyword(this, "Rørstrenge.htm");
			}
		}

		/// <summary>
		/// Serializes grid1's column settings and stores them, plus the from/to values, where
		/// buildGrid reads them back for the same plant type. Delivery plant and mill use keyed
		/// user settings; any other type uses the user's Guisettings_pipe* properties. The user
		/// entity is then passed to sendChangedUserData with status CHANGED. Nothing happens when
		/// grid1, coh or the user is null.
		/// </summary>
		private void saveGridSettings()
		{
			if (grid1!=null && coh!=null && coh.getUser()!=null)
			{
				gridSettings = grid1._getAllColumnSettings();
				
				// A delivery plant stores only the column layout; its from/to values are neither
				// saved here nor restored in buildGrid.
				if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
				{
					coh.getUser().setSetting(Lanrarex.Ixvario.PDBServer.BusinessEntities.USER_SETTING.DELIVERYPLANT_PIPEGUI_VALUES, gridSettings);
				}
				else if (coh.Plant_type==PLANT_TYPE.MILL)
				{
					coh.getUser().setSetting(Lanrarex.Ixvario.PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_VALUES, gridSettings);
					coh.getUser().setSetting(Lanrarex.Ixvario.PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_FROM_ID, (int)grid1.numericUpDownFrom.Value);
					coh.getUser().setSetting(Lanrarex.Ixvario.PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_TO_ID, (int)grid1.numericUpDownTo.Value);
				}
				else	// compound plant
				{
					// These are the properties the SINGLEPATH branch of buildGrid reads back.
					coh.getUser().Guisettings_pipecircuits=gridSettings;
					coh.getUser().Guisettings_pipe_from = (int)grid1.numericUpDownFrom.Value;
					coh.getUser().Guisettings_pipe_to = (int)grid1.numericUpDownTo.Value;
				}

				sendChangedUserData(PDBServer.BusinessEntities.EntityType.USER,coh.getUser(),PDBServer.BusinessEntities.Status.CHANGED );
			}
		}
	
		#region --- Methods that happen when a user is clicking on something in the GUI ---
		/// <summary>
		/// Unsubscribes before hiding. Hide raises OnVisibleChanged, which saves the grid settings
		/// once the start form is loaded.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			unsubscribeFromEntity();
			
			this.Hide();
		}
		

		/// <summary>
		/// Each committed change of the from value saves all grid settings, including the to value,
		/// and then refilters for non-delivery plants.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				saveGridSettings();
				if (coh.Plant_type != PLANT_TYPE.DELIVERY_PLANT)
				{
					grid1._filterRows();
				}
			}
		}
		/// <summary>
		/// Same as the from handler, but also repaints gridControl1 and its child controls after
		/// refiltering.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, System.EventArgs e)
		{
			if (!isEditing)
			{
				saveGridSettings();
				if (coh.Plant_type != PLANT_TYPE.DELIVERY_PLANT)
				{
					grid1._filterRows();
				}
				grid1.gridControl1.Invalidate(true);
			}
		}

		#endregion

		#region --- Print ---

		#region --- Grid ---
		
		/// <summary>
		/// Configures the grid for the current plant type and binds it to
		/// entityHolder.M_PipeList_Adv. Any edit in progress on the current row is committed first,
		/// or cancelled if committing throws, so rebinding does not leave it half applied. Nothing
		/// is rebuilt when entityHolder is null. Plant types other than SINGLEPATH, MILL and
		/// DELIVERY_PLANT get the data source without any column setup.
		/// </summary>
		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Serializes concurrent calls on this control instance.
			lock (this)
			{
				doInheritedWork(false);

				try
				{
					 // to save newest data 
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
					{
						try
						{
							((CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}

					if (this.entityHolder!=null)
					{
						if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
						{
							// The group-by box starts hidden for delivery plants and visible for
							// the others; the SINGLEPATH and MILL branches set it to true again
							// later.
							grid._ShowColumnRowGroupBox=false;
						}
						else
						{
							grid._ShowColumnRowGroupBox=true;
						}
						
						// All column changes below happen between _beginInit and _endInit.
						grid._beginInit();
						grid._SetDataSource(entityHolder.M_PipeList_Adv);

						// Each branch follows the same order: remove columns, order them, set
						// titles, attach combo editors, apply the saved layout, then set read-only
						// flags.
						if (coh.Plant_type==PLANT_TYPE.SINGLEPATH)
						{
							ArrayList arrRemove = new ArrayList();
							arrRemove.AddRange(new string[] {"LogicIOCentralFlowMix1Out", "LogicIODecentralFlowMix1Out", "LogicIOCentralRecirculationMix1Out", "LogicIODecentralRecirculationMix1Out",
												"LogicIOCentralFlowMix2Out", "LogicIODecentralFlowMix2Out", "LogicIOCentralRecirculationMix2Out", "LogicIODecentralRecirculationMix2Out",
												"LogicIOLightOut", "LogicIOAirPressureIn", "GridId", "Auger_EntranceOutletId", "Auger_PreviousAugerId", "Auger_LastOutLetId", "Auger_FirstOutletId",
												"Auger_ActivateAugerDigitalOutLogicId", "Auger_EmptyingTime", "Auger_AllocationDependence", "Auger_Name", "Auger_ErrorOnAugerDigitalIn", "Auger_Type",
											
												"DF_DeliveryPlantId", "DF_DeliveryPlantLevelId", "DF_EntranceOutletId", "DF_ExclusiveAllocated", "DF_FirstValveOnLevel", "DF_LastValveOnLevel",
												"DF_Name", "DF_PowerlineLengthInDiscs", "DF_ReturnEntrancePosition"}) ;
							grid._RemoveColumns(arrRemove);

							ArrayList arrPos = new ArrayList();
							arrPos.AddRange(new string[] {"Id", "Name", "SignForCorrection", "CorrectionOnFirstFeedValveKg", "FeedDistributionRate",
															 "OpeningPercentage", "WaterPerPen", "LightTime", "AlarmLimit", "FlowVolume", 
															 "RecirculationVolume", "PipeVolume", "PipeIsPrimaryOrSecondary", "DigitalFeedPumpSpeed", "RecirculationDigitalFeedPumpSpeed", "AnalogFeedPumpSpeed", "PressureTestTimeInSec", "MaxLossByPressureTest",
															 "FK_BatchFlow_ID", "FK_BatchRecirkulation_ID", "FK_BatchPipe_ID", "LastPenId", "PrevPipeId", "NextPipeId",
															 "MixNo_BatchFlow", "MixNo_BatchRecirkulation", "MixNo_BatchPipe", "SecondaryPipeId",
															 "Auger_EntranceOutletId", "Auger_PreviousAugerId", "Auger_LastOutLetId", "Auger_FirstOutletId", "Auger_ActivateAugerDigitalOutLogicId", "Auger_EmptyingTime"});
							// Columns are placed in the order of this list.
							grid._setColumnPosition(arrPos);

							grid._SetIdColumn("Id");  

							grid._SetColumnTitle("Id",								coh.getConstText(CLIENT_LANGUAGE.LIT_ZONEID, coh.getUser().Language));
							grid._SetColumnTitle("Name",							coh.getConstText(CLIENT_LANGUAGE.LIT_ZONENAME, coh.getUser().Language));
							grid._SetColumnTitle("SignForCorrection",				coh.getConstText(CLIENT_LANGUAGE.LIT_CORRECTIONSIGN, coh.getUser().Language));
							grid._SetColumnTitle("CorrectionOnFirstFeedValveKg",	coh.getConstText(CLIENT_LANGUAGE.LIT_FIRSTVALVECORR, coh.getUser().Language));
							grid._SetColumnTitle("FeedDistributionRate",			coh.getConstText(CLIENT_LANGUAGE.LIT_FEEDDISTRIBUTIONRATE, coh.getUser().Language));
							grid._SetColumnTitle("OpeningPercentage",				coh.getConstText(CLIENT_LANGUAGE.LIT_OPENINGPERCENTAGE, coh.getUser().Language));
							grid._SetColumnTitle("WaterPerPen",					coh.getConstText(CLIENT_LANGUAGE.LIT_WATERPERPEN, coh.getUser().Language));
							grid._SetColumnTitle("LightTime",						coh.getConstText(CLIENT_LANGUAGE.LIT_LIGHTTIME, coh.getUser().Language));
							grid._SetColumnTitle("AlarmLimit",					coh.getConstText(CLIENT_LANGUAGE.LIT_ALARM_LIMIT, coh.getUser().Language));
							grid._SetColumnTitle("FlowVolume",					coh.getConstText(CLIENT_LANGUAGE.LIT_FLOWVOLUME, coh.getUser().Language));
							grid._SetColumnTitle("RecirculationVolume",			coh.getConstText(CLIENT_LANGUAGE.LIT_RECIRCULATIONVOLUME, coh.getUser().Language));
							grid._SetColumnTitle("PipeVolume",					coh.getConstText(CLIENT_LANGUAGE.LIT_PIPEVOLUME, coh.getUser().Language));
							grid._SetColumnTitle("PipeIsPrimaryOrSecondary",		coh.getConstText(CLIENT_LANGUAGE.LIT_PIPEISPRIMARYORSECONDARY, coh.getUser().Language));
							grid._SetColumnTitle("DigitalFeedPumpSpeed",			coh.getConstText(CLIENT_LANGUAGE.LIT_DIGITALFEEDPUMPSPEED, coh.getUser().Language));
							grid._SetColumnTitle("RecirculationDigitalFeedPumpSpeed",			coh.getConstText(CLIENT_LANGUAGE.LIT_RECIRCULATION_DIGITALFEEDPUMPSPEED, coh.getUser().Language));
							grid._SetColumnTitle("AnalogFeedPumpSpeed",			coh.getConstText(CLIENT_LANGUAGE.LIT_ANALOGFEEDPUMPSPEED, coh.getUser().Language));
							grid._SetColumnTitle("PressureTestTimeInSec",			coh.getConstText(CLIENT_LANGUAGE.LIT_PRESSURETESTTIMEINSEC, coh.getUser().Language));
							grid._SetColumnTitle("MaxLossByPressureTest",			coh.getConstText(CLIENT_LANGUAGE.LIT_MAXPRESSURELOSSINPSI, coh.getUser().Language));
							grid._SetColumnTitle("FK_BatchFlow_ID",				coh.getConstText(CLIENT_LANGUAGE.LIT_FK_BATCHFLOW_ID, coh.getUser().Language));
							grid._SetColumnTitle("FK_BatchRecirkulation_ID",		coh.getConstText(CLIENT_LANGUAGE.LIT_FK_BATCHRECIRKULATION_ID, coh.getUser().Language));
							grid._SetColumnTitle("FK_BatchPipe_ID",				coh.getConstText(CLIENT_LANGUAGE.LIT_FK_BATCHPIPE_ID, coh.getUser().Language));
							grid._SetColumnTitle("LastPenId",						coh.getConstText(CLIENT_LANGUAGE.LIT_LASTPENID, coh.getUser().Language));
							grid._SetColumnTitle("PrevPipeId",					coh.getConstText(CLIENT_LANGUAGE.LIT_PREVPIPEID, coh.getUser().Language));
							grid._SetColumnTitle("NextPipeId",					coh.getConstText(CLIENT_LANGUAGE.LIT_NEXTPIPEID, coh.getUser().Language));
							grid._SetColumnTitle("MixNo_BatchFlow",				coh.getConstText(CLIENT_LANGUAGE.LIT_MIXNO_BATCHFLOW, coh.getUser().Language));
							grid._SetColumnTitle("MixNo_BatchRecirkulation",		coh.getConstText(CLIENT_LANGUAGE.LIT_MIXNO_BATCHRECIRKULATION, coh.getUser().Language));
							grid._SetColumnTitle("MixNo_BatchPipe",				coh.getConstText(CLIENT_LANGUAGE.LIT_MIXNO_BATCHPIPE, coh.getUser().Language));
							grid._SetColumnTitle("SecondaryPipeId",				coh.getConstText(CLIENT_LANGUAGE.LIT_SECONDARYPIPEID, coh.getUser().Language));
							grid._SetColumnTitle("LinkedPipe",					coh.getConstText(CLIENT_LANGUAGE.LIT_LINKED_TO_PIPE, coh.getUser().Language));
							grid._SetColumnTitle("ChangeFeedSpeedAtKgMissing",	coh.getConstText(CLIENT_LANGUAGE.LIT_CHANGE_FEEDSPEED_AT_KGMISSING, coh.getUser().Language));
							grid._SetColumnTitle("PreSafetyMargin",				coh.getConstText(CLIENT_LANGUAGE.LIT_PRESAFETYMARGIN, coh.getUser().Language));
							grid._SetColumnTitle("PostSafetyMargin",				coh.getConstText(CLIENT_LANGUAGE.LIT_POSTSAFETYMARGIN, coh.getUser().Language));

							// Each entry is a DictionaryEntry whose Key is the stored
							// FEED_PUMP_SPEED value and whose Value is the localized text; the
							// combos bind through ValueMember Key and DisplayMember Value.
							ArrayList alDFSPARL = new ArrayList();
							alDFSPARL.Add(new DictionaryEntry(FEED_PUMP_SPEED.SLOW, coh.getConstText(CLIENT_LANGUAGE.LIT_SPEED_SLOW_ID, coh.getUser().Language)));
							alDFSPARL.Add(new DictionaryEntry(FEED_PUMP_SPEED.MEDIUM, coh.getConstText(CLIENT_LANGUAGE.LIT_SPEED_MEDIUM_ID, coh.getUser().Language)));
							alDFSPARL.Add(new DictionaryEntry(FEED_PUMP_SPEED.HIGH, coh.getConstText(CLIENT_LANGUAGE.LIT_SPEED_HIGH_ID, coh.getUser().Language)));
							alDFSPARL.Add(new DictionaryEntry(FEED_PUMP_SPEED.ANIMAL_INFORMATION_SYSTEM, coh.getConstText(CLIENT_LANGUAGE.LIT_SPEED_ANIMAL_INFORMATION_SYSTEM_ID, coh.getUser().Language)));

							// Each combo column uses two GridComboBox instances over the same
							// list, one as CellEditor for editing and one as CellViewer for
							// display. The viewer is added to gridControl1.Controls and moved to
							// (-1000,-1000), outside the visible area.
							GridComboBox gcbDFSPARL = new GridComboBox();
							GridComboBox gcbDFSPARL_Use = new GridComboBox();
							gcbDFSPARL.DataSource=alDFSPARL;
							gcbDFSPARL.ValueMember="Key";
							gcbDFSPARL.DisplayMember="Value";
							gcbDFSPARL.DropDownWidth=200;
							gcbDFSPARL.TabStop=false;
							// Committing a selection ends the current row's edit at once, so the
							// chosen value is applied without leaving the cell.
							gcbDFSPARL.SelectionChangeCommitted +=new EventHandler(digitalFeedPumpSpeed_comboEditor_SelectionChangeCommitted);
							gcbDFSPARL_Use.DataSource=alDFSPARL;
							gcbDFSPARL_Use.ValueMember="Key";
							gcbDFSPARL_Use.DisplayMember="Value";
							gcbDFSPARL_Use.DropDownWidth=200;
							gcbDFSPARL_Use.TabStop=false;
							grid.gridControl1.Controls.Add(gcbDFSPARL_Use);
							gcbDFSPARL_Use.Location=new Point(-1000,-1000);
							// Editors are attached only if the column exists in the grid;
							// otherwise the combos are created but not used.
							if (grid.gridControl1.Columns["DigitalFeedPumpSpeed"]!=null)
							{
								grid.gridControl1.Columns["DigitalFeedPumpSpeed"].CellEditor = gcbDFSPARL;
								grid.gridControl1.Columns["DigitalFeedPumpSpeed"].CellViewer = gcbDFSPARL_Use;
							}

							// Recirculation speed reuses the same speed list with its own editor
							// and viewer pair.
							GridComboBox gcbRDFSPARL = new GridComboBox();
							GridComboBox gcbRDFSPARL_Use = new GridComboBox();
							gcbRDFSPARL.DataSource=alDFSPARL;
							gcbRDFSPARL.ValueMember="Key";
							gcbRDFSPARL.DisplayMember="Value";
							gcbRDFSPARL.DropDownWidth=200;
							gcbRDFSPARL.TabStop=false;
							gcbRDFSPARL.SelectionChangeCommitted +=new EventHandler(digitalFeedPumpSpeed_comboEditor_SelectionChangeCommitted);
							gcbRDFSPARL_Use.DataSource=alDFSPARL;
							gcbRDFSPARL_Use.ValueMember="Key";
							gcbRDFSPARL_Use.DisplayMember="Value";
							gcbRDFSPARL_Use.DropDownWidth=200;
							gcbRDFSPARL_Use.TabStop=false;
							grid.gridControl1.Controls.Add(gcbRDFSPARL_Use);
							gcbRDFSPARL_Use.Location=new Point(-1000,-1000);
							if (grid.gridControl1.Columns["RecirculationDigitalFeedPumpSpeed"]!=null)
							{
								grid.gridControl1.Columns["RecirculationDigitalFeedPumpSpeed"].CellEditor = gcbRDFSPARL;
								grid.gridControl1.Columns["RecirculationDigitalFeedPumpSpeed"].CellViewer = gcbRDFSPARL_Use;
							}

							// Two entries map PIPE_IS_PRIMARY_OR_SECONDARY.NO and YES to localized
							// texts.
							ArrayList altmp = new ArrayList();
							altmp.Add(new DictionaryEntry(PIPE_IS_PRIMARY_OR_SECONDARY.NO, coh.getConstText(CLIENT_LANGUAGE.LIT_NO_MAIN_PIPE, coh.getUser().Language)));
							altmp.Add(new DictionaryEntry(PIPE_IS_PRIMARY_OR_SECONDARY.YES, coh.getConstText(CLIENT_LANGUAGE.LIT_YES_MAIN_PIPE, coh.getUser().Language)));

							GridComboBox gcb = new GridComboBox();
							GridComboBox gcb_Use = new GridComboBox();
							gcb.DataSource=altmp;
							gcb.ValueMember="Key";
							gcb.DisplayMember="Value";
							gcb.DropDownWidth=400;
							gcb.TabStop=false;
							gcb.SelectionChangeCommitted +=new EventHandler(PipeIsPrimaryOrSecondary_comboEditor_SelectionChangeCommitted);
							
							gcb_Use.DataSource=altmp;
							gcb_Use.ValueMember="Key";
							gcb_Use.DisplayMember="Value";
							gcb_Use.DropDownWidth=400;
							gcb_Use.TabStop=false;
							grid.gridControl1.Controls.Add(gcb_Use);
							gcb_Use.Location=new Point(-1000,-1000);
							if (grid.gridControl1.Columns["PipeIsPrimaryOrSecondary"]!=null)
							{
								grid.gridControl1.Columns["PipeIsPrimaryOrSecondary"].CellEditor = gcb;
								grid.gridControl1.Columns["PipeIsPrimaryOrSecondary"].CellViewer = gcb_Use;
							}

							// LinkedPipe is a bool column; the keys true and false map to
							// localized texts.
							ArrayList altmpBool = new ArrayList();
							altmpBool.Add(new DictionaryEntry(true, coh.getConstText(CLIENT_LANGUAGE.LIT_LINKED_PIPE_TRUE, coh.getUser().Language)));
							altmpBool.Add(new DictionaryEntry(false, coh.getConstText(CLIENT_LANGUAGE.LIT_LINKED_PIPE_FALSE, coh.getUser().Language)));

							GridComboBox gcbLinked = new GridComboBox();
							GridComboBox gcb_LinkedUse = new GridComboBox();
							gcbLinked.DataSource=altmpBool;
							gcbLinked.ValueMember="Key";
							gcbLinked.DisplayMember="Value";
							gcbLinked.DropDownWidth=400;
							gcbLinked.TabStop=false;
							gcbLinked.SelectionChangeCommitted +=new EventHandler(LinkedPipe_comboEditor_SelectionChangeCommitted);
							
							gcb_LinkedUse.DataSource=altmpBool;
							gcb_LinkedUse.ValueMember="Key";
							gcb_LinkedUse.DisplayMember="Value";
							gcb_LinkedUse.DropDownWidth=400;
							gcb_LinkedUse.TabStop=false;
							grid.gridControl1.Controls.Add(gcb_LinkedUse);
							gcb_LinkedUse.Location=new Point(-1000,-1000);
							if (grid.gridControl1.Columns["LinkedPipe"]!=null)
							{
								grid.gridControl1.Columns["LinkedPipe"].CellEditor = gcbLinked;
								grid.gridControl1.Columns["LinkedPipe"].CellViewer = gcb_LinkedUse;
							}

							grid._ShowColumnRowGroupBox=true;  
							grid._SetIdColumn("Id");  
							grid.ContextMenuLanguageAL=getGridContextLanguage();
							grid._optimizeColumnWidth();
							// Last thing to do, setGridLayout.
							grid._setAllGridSettings(coh.getUser().Guisettings_pipecircuits);
							// Sets the default value for show from/to filter
							grid._setFromField(coh.getUser().Guisettings_pipe_from);
							// From/to filter values come from Guisettings_pipe_from and
							// Guisettings_pipe_to, which saveGridSettings writes for plants that
							// are neither mill nor delivery plant.
							grid._setToField(coh.getUser().Guisettings_pipe_to);

							// Read-only flags are set after the saved layout is applied.
							grid._SetColumnReadOnly("Id", true); 
							grid._SetColumnReadOnly("FK_BatchFlow_ID", true); 
							grid._SetColumnReadOnly("FK_BatchRecirkulation_ID", true); 
							grid._SetColumnReadOnly("FK_BatchPipe_ID", true); 
						}
						else if (coh.Plant_type==PLANT_TYPE.MILL)
						{
							// For a mill almost all pipe, I/O and DF_ fields are removed, leaving
							// Id and most auger columns.
							ArrayList arrRemove = new ArrayList();
							arrRemove.AddRange(new string[] {"Name", "LastPenId", "SignForCorrection", "CorrectionOnFirstFeedValveKg", "FeedDistributionRate",
												 "OpeningPercentage", "WaterPerPen", "LightTime", "AlarmLimit", "FlowVolume", 
												 "RecirculationVolume", "PipeVolume", "PrevPipeId", "NextPipeId", "PipeIsPrimaryOrSecondary", "SecondaryPipeId", 
												 "DigitalFeedPumpSpeed", "AnalogFeedPumpSpeed", "PressureTestTimeInSec", "MaxLossByPressureTest",
												 "FK_BatchFlow_ID", "FK_BatchRecirkulation_ID", "FK_BatchPipe_ID",
												 "MixNo_BatchFlow", "MixNo_BatchRecirkulation", "MixNo_BatchPipe",
												 "LogicIOCentralFlowMix1Out", "LogicIODecentralFlowMix1Out", "LogicIOCentralRecirculationMix1Out", "LogicIODecentralRecirculationMix1Out",
												 "LogicIOCentralFlowMix2Out", "LogicIODecentralFlowMix2Out", "LogicIOCentralRecirculationMix2Out", "LogicIODecentralRecirculationMix2Out",
												 "LogicIOLightOut", "LogicIOAirPressureIn", "GridId", "Auger_ActivateAugerDigitalOutLogicId", "Auger_ErrorOnAugerDigitalIn",
												 "DF_DeliveryPlantId",
												 "DF_DeliveryPlantId", "DF_DeliveryPlantLevelId", "DF_EntranceOutletId", "DF_ExclusiveAllocated", "DF_FirstValveOnLevel", "DF_LastValveOnLevel",
												 "DF_Name", "DF_PowerlineLengthInDiscs", "DF_ReturnEntrancePosition", "RecirculationDigitalFeedPumpSpeed", "LinkedPipe", "ChangeFeedSpeedAtKgMissing", "PreSafetyMargin", "PostSafetyMargin"}) ;
							grid._RemoveColumns(arrRemove);

							ArrayList arrPos = new ArrayList();
							arrPos.AddRange(new string[] {"Id", "Auger_Name", "Auger_EntranceOutletId", "Auger_PreviousAugerId", "Auger_FirstOutletId", "Auger_LastOutLetId", "Auger_EmptyingTime", "Auger_AllocationDependence", "Auger_ErrorOnAugerDigitalIn", "Auger_Type"});
							grid._setColumnPosition(arrPos);

							grid._SetIdColumn("Id");  

							grid._SetColumnTitle("Id",							coh.getConstText(CLIENT_LANGUAGE.LIT_ZONE_ID_MILL, coh.getUser().Language));
							grid._SetColumnTitle("Auger_Name",					coh.getConstText(CLIENT_LANGUAGE.LIT_AUGER_NAME, coh.getUser().Language));
							grid._SetColumnTitle("Auger_EntranceOutletId",		coh.getConstText(CLIENT_LANGUAGE.LIT_ENTRANCEOUTLETID, coh.getUser().Language));
							grid._SetColumnTitle("Auger_PreviousAugerId",			coh.getConstText(CLIENT_LANGUAGE.LIT_PREVIOUSAUGERID, coh.getUser().Language));
							grid._SetColumnTitle("Auger_LastOutLetId",			coh.getConstText(CLIENT_LANGUAGE.LIT_LASTOUTLETID, coh.getUser().Language));
							grid._SetColumnTitle("Auger_FirstOutletId",			coh.getConstText(CLIENT_LANGUAGE.LIT_FIRSTOUTLETID, coh.getUser().Language));
							grid._SetColumnTitle("Auger_ActivateAugerDigitalOutLogicId",	coh.getConstText(CLIENT_LANGUAGE.LIT_ACTIVATEAUGERDIGITALOUTLOGICID, coh.getUser().Language));
							grid._SetColumnTitle("Auger_EmptyingTime",			coh.getConstText(CLIENT_LANGUAGE.LIT_EMPTYINGTIME, coh.getUser().Language));
							grid._SetColumnTitle("Auger_AllocationDependence",	coh.getConstText(CLIENT_LANGUAGE.LIT_AUGER_ALLOCATION, coh.getUser().Language));
							grid._SetColumnTitle("Auger_Type",					coh.getConstText(CLIENT_LANGUAGE.LIT_AUGER_TYPE, coh.getUser().Language));

							// Key is the AUGER_TYPE value and Value the localized text for the
							// Auger_Type column.
							ArrayList alRemoveTypeList = new ArrayList();
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.NORMAL, coh.getConstText(CLIENT_LANGUAGE.LIT_NORMAL, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.MIX, coh.getConstText(CLIENT_LANGUAGE.LIT_MIX, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.RETURN, coh.getConstText(CLIENT_LANGUAGE.LIT_RETURN, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.INTERNALRETURN, coh.getConstText(CLIENT_LANGUAGE.LIT_INTERNALRETURN, coh.getUser().Language)));

							GridComboBox gcbRemoveType_Edit = new GridComboBox();
							GridComboBox gcbRemoveType_Use = new GridComboBox();
							gcbRemoveType_Edit.DataSource=alRemoveTypeList;
							gcbRemoveType_Edit.ValueMember="Key";
							gcbRemoveType_Edit.DisplayMember="Value";
							gcbRemoveType_Edit.DropDownWidth=200;
							gcbRemoveType_Edit.TabStop=false;
							// The auger-type editor reuses the feed-pump-speed commit handler,
							// which only ends the current row's edit and does not depend on which
							// column triggered it.
							gcbRemoveType_Edit.SelectionChangeCommitted +=new EventHandler(digitalFeedPumpSpeed_comboEditor_SelectionChangeCommitted);


							gcbRemoveType_Use.DataSource=alRemoveTypeList;
							gcbRemoveType_Use.ValueMember="Key";
							gcbRemoveType_Use.DisplayMember="Value";
							gcbRemoveType_Use.DropDownWidth=200;
							gcbRemoveType_Use.TabStop=false;
							grid.gridControl1.Controls.Add(gcbRemoveType_Use);
							gcbRemoveType_Use.Location=new Point(-1000,-1000);
							if (grid.gridControl1.Columns["Auger_Type"]!=null)
							{
								grid.gridControl1.Columns["Auger_Type"].CellEditor = gcbRemoveType_Edit;
								grid.gridControl1.Columns["Auger_Type"].CellViewer = gcbRemoveType_Use;
							}

							grid._ShowColumnRowGroupBox=true;  
							grid._SetIdColumn("Id");  
							grid.ContextMenuLanguageAL=getGridContextLanguage();
							grid._optimizeColumnWidth();
							// Last thing to do, setGridLayout.
							grid._setAllGridSettings(coh.getUser().getStringSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_VALUES));
							// Sets the default value for show from/to filter
							grid._setFromField(coh.getUser().getIntSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_FROM_ID));
							// Layout and from/to values come from the MILL_PIPEGUI_* keys that
							// saveGridSettings writes for a mill.
							grid._setToField(coh.getUser().getIntSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_TO_ID));
							grid._SetColumnReadOnly("Id", true); 
						}
						else if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
						{
							// For a delivery plant, Id and the pipe, I/O and auger fields are
							// removed; the DF_ columns in the position list below are placed
							// first.
							ArrayList arrRemove = new ArrayList();
							arrRemove.AddRange(new string[] {"Id", "Name", "LastPenId", "SignForCorrection", "CorrectionOnFirstFeedValveKg", "FeedDistributionRate",
																"OpeningPercentage", "WaterPerPen", "LightTime", "AlarmLimit", "FlowVolume", 
																"RecirculationVolume", "PipeVolume", "PrevPipeId", "NextPipeId", "PipeIsPrimaryOrSecondary", "SecondaryPipeId", 
																"DigitalFeedPumpSpeed", "AnalogFeedPumpSpeed", "PressureTestTimeInSec", "MaxLossByPressureTest",
																"FK_BatchFlow_ID", "FK_BatchRecirkulation_ID", "FK_BatchPipe_ID",
																"MixNo_BatchFlow", "MixNo_BatchRecirkulation", "MixNo_BatchPipe",
																"LogicIOCentralFlowMix1Out", "LogicIODecentralFlowMix1Out", "LogicIOCentralRecirculationMix1Out", "LogicIODecentralRecirculationMix1Out",
																"LogicIOCentralFlowMix2Out", "LogicIODecentralFlowMix2Out", "LogicIOCentralRecirculationMix2Out", "LogicIODecentralRecirculationMix2Out",
																"LogicIOLightOut", "LogicIOAirPressureIn", "GridId", "Auger_ActivateAugerDigitalOutLogicId", "Auger_ErrorOnAugerDigitalIn", "DF_NumberOfActiveDeliverys", "DF_EntranceOutletId",
																"Auger_Name", "Auger_EntranceOutletId", "Auger_PreviousAugerId", "Auger_FirstOutletId", "Auger_LastOutLetId", "Auger_EmptyingTime", "Auger_AllocationDependence", "Auger_ErrorOnAugerDigitalIn", "Auger_Type",
																"RecirculationDigitalFeedPumpSpeed", "LinkedPipe", "ChangeFeedSpeedAtKgMissing", "PreSafetyMargin", "PostSafetyMargin"}) ;
							grid._RemoveColumns(arrRemove);

							ArrayList arrPos = new ArrayList();
							arrPos.AddRange(new string[] {"DF_DeliveryPlantId", "DF_DeliveryPlantLevelId", "DF_Name", "DF_FirstValveOnLevel", "DF_LastValveOnLevel", "DF_ReturnEntrancePosition", "DF_PowerlineLengthInDiscs", "DF_ExclusiveAllocated"});
							grid._setColumnPosition(arrPos);

							// Plant and level ids are read only; hideRows compares
							// DF_DeliveryPlantId against the combo selection.
							grid._SetColumnReadOnly("DF_DeliveryPlantId", true);
							grid._SetColumnReadOnly("DF_DeliveryPlantLevelId", true);

							grid._SetColumnTitle("DF_DeliveryPlantId",							coh.getConstText(CLIENT_LANGUAGE.LIT_DF_DELIVERYPLANT, coh.getUser().Language));
							grid._SetColumnTitle("DF_DeliveryPlantLevelId",						coh.getConstText(CLIENT_LANGUAGE.LIT_DF_DELIVERYPLANTLEVEL, coh.getUser().Language));
							grid._SetColumnTitle("DF_Name",										coh.getConstText(CLIENT_LANGUAGE.LIT_NAME_ID, coh.getUser().Language));
							grid._SetColumnTitle("DF_FirstValveOnLevel",							coh.getConstText(CLIENT_LANGUAGE.LIT_DF_FIRSTVALVEONLEVEL, coh.getUser().Language));
							grid._SetColumnTitle("DF_LastValveOnLevel",							coh.getConstText(CLIENT_LANGUAGE.LIT_DF_LASTVALVEONLEVEL, coh.getUser().Language));
							grid._SetColumnTitle("DF_ReturnEntrancePosition",						coh.getConstText(CLIENT_LANGUAGE.LIT_DF_RETURNENTRANCEPOSTION, coh.getUser().Language));
							grid._SetColumnTitle("DF_PowerlineLengthInDiscs",						coh.getConstText(CLIENT_LANGUAGE.LIT_DF_POWERLINELENGTH, coh.getUser().Language));
							grid._SetColumnTitle("DF_ExclusiveAllocated",							coh.getConstText(CLIENT_LANGUAGE.LIT_DF_EXCLUSIVEALLOCATED, coh.getUser().Language));
															
							ArrayList alRemoveTypeList = new ArrayList();
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.NORMAL, coh.getConstText(CLIENT_LANGUAGE.LIT_NORMAL, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.MIX, coh.getConstText(CLIENT_LANGUAGE.LIT_MIX, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.RETURN, coh.getConstText(CLIENT_LANGUAGE.LIT_RETURN, coh.getUser().Language)));
							alRemoveTypeList.Add(new DictionaryEntry(AUGER_TYPE.INTERNALRETURN, coh.getConstText(CLIENT_LANGUAGE.LIT_INTERNALRETURN, coh.getUser().Language)));

							GridComboBox gcbRemoveType_Edit = new GridComboBox();
							GridComboBox gcbRemoveType_Use = new GridComboBox();
							gcbRemoveType_Edit.DataSource=alRemoveTypeList;
							gcbRemoveType_Edit.ValueMember="Key";
							gcbRemoveType_Edit.DisplayMember="Value";
							gcbRemoveType_Edit.DropDownWidth=200;
							gcbRemoveType_Edit.TabStop=false;
							gcbRemoveType_Edit.SelectionChangeCommitted +=new EventHandler(digitalFeedPumpSpeed_comboEditor_SelectionChangeCommitted);


							gcbRemoveType_Use.DataSource=alRemoveTypeList;
							gcbRemoveType_Use.ValueMember="Key";
							gcbRemoveType_Use.DisplayMember="Value";
							gcbRemoveType_Use.DropDownWidth=200;
							gcbRemoveType_Use.TabStop=false;
							grid.gridControl1.Controls.Add(gcbRemoveType_Use);
							gcbRemoveType_Use.Location=new Point(-1000,-1000);
							if (grid.gridControl1.Columns["Auger_Type"]!=null)
							{
								grid.gridControl1.Columns["Auger_Type"].CellEditor = gcbRemoveType_Edit;
								grid.gridControl1.Columns["Auger_Type"].CellViewer = gcbRemoveType_Use;
							}

							if (coh.Plant_type != PLANT_TYPE.DELIVERY_PLANT)
							{
								grid._ShowColumnRowGroupBox=true;  
							}
							grid._SetIdColumn("Id");  
							grid.ContextMenuLanguageAL=getGridContextLanguage();
							grid._optimizeColumnWidth();
							// Last thing to do, setGridLayout.
							
							if (coh.Plant_type != PLANT_TYPE.DELIVERY_PLANT)
							{
								grid._setAllGridSettings(coh.getUser().getStringSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_VALUES));
								// Sets the default value for show from/to filter
								grid._setFromField(coh.getUser().getIntSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_FROM_ID));
								grid._setToField(coh.getUser().getIntSetting(PDBServer.BusinessEntities.USER_SETTING.MILL_PIPEGUI_TO_ID));
							}
							else
							{
								// For a delivery plant only the layout is restored; the from/to
								// filter fields keep their current values.
								grid._setAllGridSettings(coh.getUser().getStringSetting(PDBServer.BusinessEntities.USER_SETTING.DELIVERYPLANT_PIPEGUI_VALUES));

							}
							grid._SetColumnReadOnly("Id", true); 

						}

						// Ends the batch of column changes started by _beginInit.
						grid._endInit();
						// After binding, the first data row is hidden whenever there is at least
						// one row; with five pipes, for example, the grid shows only rows 1 to 4.
						if( grid.gridControl1.DataRows.Count > 0 )
						{
							grid.gridControl1.DataRows[0].Visible=false;
						}
						grid._RefreshGrid();
					}
				}
				catch (Exception e)
				{
					// Same translation-or-log split as in setData.
					if (e != null && e is DataValidatingException)
					{
						// Translate the exception
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
					{
						// Translate the exception
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else
					{
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
						MessageBox.Show(e.Message, "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}
				}
			}
		}
		#endregion
		#endregion
		#region --- Grid events ---
		/// <summary>
		/// Setting CancelEdit to false keeps the cell's edit instead of discarding it, and the user
		/// sees the localized data error text. An exception while showing that text is shown raw.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{	
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.LIT_ERRORINDATA, coh.getUser().Language), "",  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Row-level counterpart of the cell handler, with the same text and the same CancelEdit
		/// setting.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.LIT_ERRORINDATA, coh.getUser().Language), "",  MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Writes one committed cell value to the matching Pipe and sends it to the server. The
		/// index from _getEditedRowIndex is used directly on M_PipeList_Adv, so grid row order must
		/// match list order. When the user refuses, the server fails or an exception occurs, the
		/// edit is undone by putting the old value back into e.NewValue with Cancel false, not by
		/// cancelling the event.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			// Read before the new value is written, so it serves as the restore value on every
			// undo path.
			object oldValue = ((DataCell)sender).Value;
			int selectedIndex;
			
			try
			{
				
				selectedIndex=grid1._getEditedRowIndex();
				// Locks the shared pipe list for the read, the reflection write and the
				// replacement; the nested lock below is on the same object and re-enters on the
				// same thread.
				lock (entityHolder.M_PipeList_Adv)
				{
					Pipe pipe = entityHolder.M_PipeList_Adv[selectedIndex];

					string fieldName=((DataCell)sender).FieldName;
					
					// Asks for confirmation when the edit would leave Name empty and LastPenId
					// zero together, e.g. Name cleared to spaces while LastPenId is 0, or
					// LastPenId set to 0 while Name is blank. For these two fields a null NewValue
					// makes ToString throw, and the catch reverts the cell.
					if ((fieldName=="Name" && e.NewValue.ToString().Trim().Length==0 && pipe.LastPenId==0) ||
						 (fieldName=="LastPenId" && e.NewValue.ToString()=="0" && pipe.Name.Trim().Length==0) )
					{
						// clearing both Name and LastPenId deletes the pipe
						DialogResult d = new Lanrarex.Ixvario.UI.Dialog.SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.GUI_DELETE_PIPE_DOCONTINUEQUESTION, coh.getUser().Language), coh.getConstText(CLIENT_LANGUAGE.LIT_INFORMATION, coh.getUser().Language)).ShowDialog();
						// Any answer other than Yes restores the old value and returns before the
						// Pipe is touched.
						if( d != DialogResult.Yes)
						{
							e.NewValue = oldValue;
							e.Cancel=false;
							return;
						}

					}
					Type myType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.Pipe);
					// Sets the Pipe property named like the column's FieldName; for example,
					// AlarmLimit set to 5 performs pipe.AlarmLimit = 5. DeclaredOnly means the
					// property must be declared on Pipe itself; a missing property or an
					// incompatible value throws, and the catch reverts the cell.
					myType.InvokeMember(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty | BindingFlags.DeclaredOnly, null, pipe, new object[]{e.NewValue});
					// The Result decides between adopting the server's Pipe and reverting the cell
					// with a translated error.
					Lanrarex.Ixvario.PDBServer.BusinessEntities.Result r = coh.sendChangedEntity(EntityType.PIPE, pipe, Status.CHANGED);
					if( r.Succeed )
					{
						if (r.EntityObject != null && r.EntityObject is Lanrarex.Ixvario.PDBServer.BusinessEntities.Pipe)
						{
							lock(entityHolder.M_PipeList_Adv)
							{
								// The Pipe returned by the server replaces the list entry at the
								// same index; a success without a Pipe leaves the locally changed
								// instance in place.
								entityHolder.M_PipeList_Adv[selectedIndex] = (Lanrarex.Ixvario.PDBServer.BusinessEntities.Pipe)r.EntityObject;
							}
						}
					}
					else
					{
						e.NewValue = oldValue;
						e.Cancel=false;
						MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r), "",  MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch (Exception ex)
			{
				e.NewValue = oldValue;
				e.Cancel=false;

				if (ex != null && ex is DataValidatingException)
				{
					// Translate the exception
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					// Translate the exception
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error",  MessageBoxButtons.OK, MessageBoxIcon.Error);	
				}
			}
		}

		/// <summary>
		/// Ends the current row's edit when one is active, so the combo selection is committed
		/// immediately; this handler is also wired to the auger-type editors.
		/// </summary>
		private void digitalFeedPumpSpeed_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if( ((DataRow)grid1.gridControl1.CurrentRow) != null && ((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).IsBeingEdited )
			{
				((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).EndEdit();
			}
		}

		
		/// <summary>
		/// Same commit-on-select behaviour for the primary/secondary column.
		/// </summary>
		private void PipeIsPrimaryOrSecondary_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if( ((DataRow)grid1.gridControl1.CurrentRow) != null && ((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).IsBeingEdited )
			{
				((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).EndEdit();
			}
		}

		/// <summary>
		/// Same commit-on-select behaviour for the LinkedPipe column.
		/// </summary>
		private void LinkedPipe_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if( ((DataRow)grid1.gridControl1.CurrentRow) != null && ((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).IsBeingEdited )
			{
				((CellRow)((DataRow)grid1.gridControl1.CurrentRow)).EndEdit();
			}
		}

		/// <summary>
		/// For delivery plants only: shows every row for BOTH, otherwise only rows whose
		/// DF_DeliveryPlantId equals the selection cast to int. Other plant types are left
		/// untouched. Visible is set on every row, so a matching first row hidden by buildGrid
		/// becomes visible again.
		/// </summary>
		public void hideRows(Util.DELIVERYPLANT_SELECTION selection, Xceed.Grid.GridControl grid)
		{
			if (coh.Plant_type==PLANT_TYPE.DELIVERY_PLANT)
			{
				foreach (DataRow row in grid.DataRows )
				{
					// For example, with PLANT_1 selected a row is shown when its
					// DF_DeliveryPlantId cell equals (int)PLANT_1 and hidden otherwise; the cell
					// value must be a boxed int because it is unboxed directly.
					if (selection == Util.DELIVERYPLANT_SELECTION.BOTH)
					{
						row.Visible=true;
					}
					else if (((int)((CellRow)row).Cells["DF_DeliveryPlantId"].Value==(int)selection))
					{
						row.Visible=true;
					}
					else
					{
						row.Visible=false;
					}
				}
			}
		}
		#endregion
		private void buildGridInvoker()
		{
		}

		#region --- GUI guiDelegate ---
		private void guiDelegate_pipeUpdateEvent() 
		{
		}
		#endregion

		/// <summary>
		/// Outside setup, saves the grid settings and then applies the plant filter for the newly
		/// selected value.
		/// </summary>
		private void cbDeliveryPlantId_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				saveGridSettings();
				if (cbDeliveryPlantId.SelectedValue != null)
				{
					hideRows((Util.DELIVERYPLANT_SELECTION)cbDeliveryPlantId.SelectedValue, grid1.gridControl1);
				}
			}
		}

		/// <summary>
		/// The dialog offers one delivery plant, or two when more than one exists: three plants
		/// still give 2, while none or one give 1. On OK the chosen plant, level and removed disc
		/// count go to coh.shortenChain. Only a failed Result is reported, and nothing is refreshed
		/// here.
		/// </summary>
		private void btnShortenChain_Click(object sender, EventArgs e)
		{
			int noOfDeliveryPlantsToDisplay=1;
			if (entityHolder.DeliveryPlantNumbers.Count>1)
			{
				noOfDeliveryPlantsToDisplay=2;
			}

			Lanrarex.Ixvario.UI.Dialog.ShortenChainDialog shortenDialog = new Dialog.ShortenChainDialog(noOfDeliveryPlantsToDisplay);
			if (shortenDialog.ShowDialog()==DialogResult.OK)
			{
				Result r = coh.shortenChain(shortenDialog.DeliveryPlantId, shortenDialog.DeliveryPlantLevelId, shortenDialog.RemovedDiscsCount);
				if (!r.Succeed)
				{
					MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r), "",  MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			
			}
		}
	}
}
