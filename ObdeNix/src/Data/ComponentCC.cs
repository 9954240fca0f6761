/*
 * Presents the component list held in the entity holder as an editable master grid and sends every
 * accepted edit to the server. The grid's columns, combo editors and nested detail grids depend on
 * the plant type. setData sets up help and the add button, calls buildGrid and subscribes to
 * component updates. buildGrid rebuilds columns, titles, editors and detail templates between
 * _beginInit and _endInit, then reapplies the user's saved layout and From/To range. Detail rows
 * are filled on demand from each component's EquipmentListHT and each equipment entry's
 * HaveEquipmentHT, and edits are written into those entities by reflection on the column field
 * name. The shared isReady flag keeps edits and settings saves from running while the grid is
 * being built, filled or hidden.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Xceed.Grid;
	using System.Collections;
	using System.Reflection;
	using Lanrarex.Ixvario.PDBServer;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Util;
	using Xceed.Utils;
	using Lanrarex.Ixvario.UI.Dialog;
	using Lanrarex.Ixvario.UI.Grid;
	using Xceed.Grid.Editors;

	/// <summary>
	/// Uses coh, entityHolder, helpProvider1, guiDelegate, doInheritedWork, sendChangedUserData,
	/// getGridContextLanguage and unsubscribeFromEntity from SuperCC, since none of them is
	/// declared here. This class adds only the grid layout and the handlers that turn grid edits
	/// into server updates.
	/// </summary>
	public class ComponentCC : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// panel2 fills the area above the bottom button strip and nests panel3, panel6 and panel4,
		/// each docked Fill, so grid1 and lblInfo end up covering the whole space above panel1.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// Gate for side effects. cell_ValueChanging and both From/To spinner handlers act only
		/// while it is true. It becomes true when the control is shown after the start form has
		/// loaded, and false when hidden and after setData. It is also false while first-level
		/// detail rows are filled (restored afterwards) and during buildGridInvoker's refresh,
		/// which leaves it true.
		/// </summary>
		private bool isReady;
		/// <summary>
		/// Last serialized master-grid column layout produced by saveGridSettings; the same string
		/// is stored on the user as Guisettings_comp and read back by buildGrid.
		/// </summary>
		private string gridSettings = "";
		/// <summary>
		/// Project grid wrapper around an Xceed GridControl (gridControl1) with From/To spinners
		/// used for row filtering; every handler in this class reaches the grid through this field
		/// rather than through the event sender.
		/// </summary>
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Hidden in the designer; setData makes it visible only for the LM plant type, where it
		/// adds an existing component to the local list.
		/// </summary>
		private System.Windows.Forms.Button btnAddLMComponent;

		/// <summary>
		/// Subscribes the grid's validation, value-change, detail-initializing and cell-click
		/// events and the From/To spinners once per instance. No data is loaded here, so setData
		/// must run before the control shows anything.
		/// </summary>
		public ComponentCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Must come after InitializeComponent, which ends by setting Tag to an empty string;
			// in the other order this tag would be overwritten.
			this.Tag = "P_componentcc";

			this.colorDialog1.AllowFullOpen = false;
			this.colorDialog1.ShowHelp = true;

			// Both the row and the cell validation handlers show the translated invalid-value
			// message and leave the edit open instead of cancelling it.
			this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			// The handler receives ValueChangingEventArgs, so it can still replace e.NewValue with
			// the old value when the server rejects a master-grid edit.
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);			
			// Raised when a master row's detail grid is created; the handler fills it with that
			// component's equipment-list rows.
			this.grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
			// Cell clicks are only acted on for the Color column, where a colour dialog replaces
			// typing.
			this.grid1.dataCellClickEvent +=new Lanrarex.Ixvario.UI.Grid.Grid.DataCellClickDelegate(grid1_dataCellClickEvent);			
			// Spinner changes save settings and refilter rows, but only while isReady is true, so
			// programmatic value changes during a build are ignored.
			this.grid1.numericUpDownFrom.ValueChanged +=new EventHandler(numericUpDownFrom_ValueChanged);
			this.grid1.numericUpDownTo.ValueChanged +=new EventHandler(numericUpDownTo_ValueChanged);
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls in Controls are
			// disposed by the base Control.Dispose call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnAddLMComponent = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnAddLMComponent);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 504);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(872, 48);
			this.panel1.TabIndex = 4;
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
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(872, 504);
			this.panel2.TabIndex = 5;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.panel6);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(872, 504);
			this.panel3.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel6.Controls.Add(this.panel4);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(872, 504);
			this.panel6.TabIndex = 9;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel4.Controls.Add(this.lblInfo);
			this.panel4.Controls.Add(this.grid1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(872, 504);
			this.panel4.TabIndex = 8;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblInfo.Location = new System.Drawing.Point(304, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(171, 16);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "Click on the + sign to view details";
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
			this.grid1._SetGridHeight = 472;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 872;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = true;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(872, 504);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// btnAddLMComponent
			// 
			this.btnAddLMComponent.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddLMComponent.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAddLMComponent.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAddLMComponent.Location = new System.Drawing.Point(104, 13);
			this.btnAddLMComponent.Name = "btnAddLMComponent";
			this.btnAddLMComponent.Size = new System.Drawing.Size(128, 23);
			this.btnAddLMComponent.TabIndex = 1;
			this.btnAddLMComponent.Text = "Add component";
			this.btnAddLMComponent.Visible = false;
			this.btnAddLMComponent.Click += new System.EventHandler(this.btnAddLMComponent_Click);
			// 
			// ComponentCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ComponentCC";
			this.Size = new System.Drawing.Size(872, 552);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region setData()

		/// <summary>
		/// Entry point that loads the control and must be called after construction. It runs the
		/// base preparation, decides the add button's visibility by plant type, builds grid1 and
		/// subscribes to component updates. Exceptions are reported to the user, not thrown.
		/// isReady is always left false, so edits stay disabled until OnVisibleChanged sees the
		/// control shown.
		/// </summary>
		public void setData()
		{
			try
			{

				// Registers the control's help keyword and the add button's help navigator before
				// anything else runs.
				setupHelpProvider();

				this.doInheritedWork();

				// Only LM turns the add-component button on. BALL_MILL and any plant type not
				// listed leave the visibility as it was, which is hidden after
				// InitializeComponent.
				switch(this.coh.Plant_type)
				{
					case PLANT_TYPE.COMPONENT_HANDLING:
						this.btnAddLMComponent.Visible = false;
						break;
					case PLANT_TYPE.SINGLEPATH:
						this.btnAddLMComponent.Visible = false;
						break;
					case PLANT_TYPE.LM:
						this.btnAddLMComponent.Visible = true;
						break;
					case PLANT_TYPE.ROD_MILL:
						this.btnAddLMComponent.Visible = false;
						break;
					case PLANT_TYPE.BALL_MILL:
						this.btnAddLMComponent.Visible = false;
						break;
				}

				// buildGrid catches and reports its own exceptions, so a failed build does not
				// skip the subscription below.
				this.buildGrid(grid1);
				
				// The handler does not touch the grid itself; it queues buildGridInvoker on the
				// control's thread with BeginInvoke.
				guiDelegate.componentUpdateEvent += new GuiDelegates.ComponentUpdateDelegate (guiDelegate_componentUpdateEvent);

			}
			catch(Exception e)
			{
				// A DataValidatingException, thrown directly or wrapped as the inner exception,
				// gets the translated validation message. Anything else is logged with its stack
				// trace and shown in an error box. The same three-way pattern recurs in most
				// handlers below.
				if ( e is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if ( e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs even after a failure, so cell edits and spinner handling remain off until
				// the control is next made visible.
				isReady = false;
			}
		}
		#endregion


		/// <summary>
		/// Once the start form is loaded, isReady follows visibility. Hiding disables edits and
		/// writes the grid layout to the user record, and showing focuses the grid and enables
		/// edits. Before the start form is loaded nothing here changes, and isReady keeps the false
		/// left by setData.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			if ( coh.StartFormIsLoaded && coh.StartFormIsLoaded )
			{
                
				if ( !this.Visible )
				{
					// Cleared before saving so cell_ValueChanging and the spinner handlers stay
					// idle from the moment the control is hidden.
					this.isReady = false;

					// Gem settings i databasen når man skifter til andet view.
					saveGridSettings();
				}
				else
				{
					// Focus is given while isReady is still false, so anything raised by focusing
					// the grid happens before edits are enabled.
					this.grid1.Focus();
                    
					this.isReady = true;
				}
			}
		}


		#region setupHelpProvider()

		private void setupHelpProvider()
		{
			// F1 on this control opens the component help topic through the inherited
			// helpProvider1.
			this.helpProvider1.SetHelpKeyword(this,					"KOKomponenter.htm");
			this.helpProvider1.SetHelpNavigator(this.btnAddLMComponent,		HelpNavigator.Topic);
		}
		#endregion


		#region GetComponentName(...)

		/// <summary>
		/// Returns the name of the component at list position id, or an empty string when id is
		/// outside 0 to Count-1. The argument is a list index, not a component Id. buildGrid calls
		/// it with i-1, so choice 1 shows the first listed component and choice 0 gets an empty
		/// name because -1 fails the range test.
		/// </summary>
		private string GetComponentName(int id)
		{
			if ( id > -1 && id < this.entityHolder.M_componentList_Adv.Count )
				return this.entityHolder.M_componentList_Adv[id].Name;
			else
				return "";
			
		}

		#endregion


		#region saveGridSettings()

		/// <summary>
		/// Serializes the column layout of the master grid, and of the first two detail levels when
		/// they exist. It copies the From/To bounds onto the current user and sends the whole user
		/// record to the server as an UPDATE. It does nothing without grid1, coh or a current user,
		/// and failures are reported rather than thrown.
		/// </summary>
		private void saveGridSettings()
		{

			try
			{
				if ( this.grid1 != null && this.coh != null && this.coh.getUser() != null )
				{
					// Detail layouts are read only when the first master row has a detail grid
					// whose first row has its own detail grid. Otherwise Guisettings_equipment and
					// Guisettings_haveequipment keep whatever values they already had.
					if ( this.grid1.gridControl1.DataRows.Count > 0 &&
						this.grid1.gridControl1.DataRows[0].DetailGrids.Count > 0 &&
						this.grid1.gridControl1.DataRows[0].DetailGrids[0].DataRows.Count > 0 &&
						this.grid1.gridControl1.DataRows[0].DetailGrids[0].DataRows[0].DetailGrids.Count > 0 )
					{
						string detailGridSettings = "";
						// _getDetailGridIfExist supplies the first-level (equipment list) grid to
						// read column settings from; a null result leaves the stored equipment
						// layout untouched.
						Xceed.Grid.DetailGrid dgOld = this.grid1._getDetailGridIfExist();
						if ( dgOld != null )
						{
							detailGridSettings = this.grid1._getAllColumnSettingsDetailGrid(dgOld);
							this.coh.getUser().Guisettings_equipment = detailGridSettings;
						}

						detailGridSettings = "";
						// The second level (have-equipment rows) is read the same way and stored
						// separately in Guisettings_haveequipment.
						Xceed.Grid.DetailGrid dgOld2 = this.grid1._getDetailGridOnDetailGridIfExist();
						if ( dgOld2 != null )
						{
							detailGridSettings = this.grid1._getAllColumnSettingsDetailGrid(dgOld2);
							this.coh.getUser().Guisettings_haveequipment = detailGridSettings;
						}
					}

					// The master layout and the spinner bounds are written on every call, whether
					// or not any detail grid exists.
					gridSettings =  this.grid1._getAllColumnSettings();
					this.coh.getUser().Guisettings_comp = gridSettings;
					// The spinners hold decimals and the casts truncate them to ints; buildGrid
					// restores these through _setFromField and _setToField.
					this.coh.getUser().Guisettings_comp_from = (int)this.grid1.numericUpDownFrom.Value;
					this.coh.getUser().Guisettings_comp_to = (int)this.grid1.numericUpDownTo.Value;
					// One UPDATE carries all five settings. It is sent when the control is hidden
					// and on every From/To change while isReady is true.
					this.sendChangedUserData(EntityType.USER,this.coh.getUser(),Status.UPDATE);
				}
			}
			catch(Exception e)
			{
				if ( e is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if ( e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion


		#region buildGrid()
		/// <summary>
		/// Rebuilds the given grid from entityHolder's component list. It binds the list, removes
		/// and orders columns per plant type, sets translated titles and installs combo editors and
		/// viewers. It then creates the nested detail templates, restores saved settings and
		/// colours the Color cells. The whole rebuild holds a lock on this control, the object
		/// removeUnwantedComponents also locks, so the two cannot interleave. With a null
		/// entityHolder nothing is built, but the init is still closed and rows are still filtered
		/// in finally.
		/// </summary>
		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			lock(this)
			{
			// Tracks whether _beginInit is still unmatched, so finally calls _endInit exactly once
			// whether the build completed, was skipped or threw.
			bool initOpen = false;
			try
			{
				
				this.doInheritedWork(false);

				grid._beginInit();
				initOpen = true;

				// Clearing first keeps repeated builds from stacking templates. Each build adds
				// one outer template and configures it as DetailGridTemplates[0], so templates
				// from an earlier build would otherwise remain at index 0 and the new one would
				// land at index 1.
				grid.gridControl1.DetailGridTemplates.Clear();

				// A row left in edit mode is committed before the data source is rebound; if
				// committing throws, the edit is cancelled instead so the rebuild can go on.
				if ( grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow )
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

				// With no entity holder the grid is left as cleared; initOpen stays true so
				// finally closes the init.
				if ( entityHolder != null )
				{
					// Creating arrays for the combo column editors
					#region Create and Fill ArrayLists
					ArrayList typesOnList = new ArrayList();

					// Type choices per plant. ROD_MILL gets 14 entries without LM, and
					// COMPONENT_HANDLING only LIQUIDFEED, PREMIX and FAT. Every other plant type,
					// LM included, gets 15 entries including LM. Each entry pairs the enum value
					// as Key with its translation in the user's language as Value.
					if (coh.Plant_type==PLANT_TYPE.ROD_MILL)
					{
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.LIQUIDFEED, this.coh.getConstText(CLIENT_LANGUAGE.LIQUIDFEED,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.BULK, this.coh.getConstText(CLIENT_LANGUAGE.BULK,            Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.RECIPE, this.coh.getConstText(CLIENT_LANGUAGE.RECIPE,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MINERAL, this.coh.getConstText(CLIENT_LANGUAGE.MINERAL,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.PIGMENT, this.coh.getConstText(CLIENT_LANGUAGE.PIGMENT,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.CHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.CHEMICAL,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MICRO, this.coh.getConstText(CLIENT_LANGUAGE.MICRO,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.WATER, this.coh.getConstText(CLIENT_LANGUAGE.WATER,             Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MICROCHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.MICROCHEMICAL,      Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.REGULATIVECHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.REGULATIVECHEMICAL,  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.REGULATIVE, this.coh.getConstText(CLIENT_LANGUAGE.REGULATIVE,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.PREMIX, this.coh.getConstText(CLIENT_LANGUAGE.PREMIX,            Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.FAT, this.coh.getConstText(CLIENT_LANGUAGE.FAT,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.CONVERSION, this.coh.getConstText(CLIENT_LANGUAGE.CONVERSION,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					}
					else if(coh.Plant_type==PLANT_TYPE.COMPONENT_HANDLING)
					{
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.LIQUIDFEED, this.coh.getConstText(CLIENT_LANGUAGE.LIQUIDFEED,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.PREMIX, this.coh.getConstText(CLIENT_LANGUAGE.PREMIX,            Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.FAT, this.coh.getConstText(CLIENT_LANGUAGE.FAT,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					}
					else
					{
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.LIQUIDFEED, this.coh.getConstText(CLIENT_LANGUAGE.LIQUIDFEED,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.BULK, this.coh.getConstText(CLIENT_LANGUAGE.BULK,            Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.RECIPE, this.coh.getConstText(CLIENT_LANGUAGE.RECIPE,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MINERAL, this.coh.getConstText(CLIENT_LANGUAGE.MINERAL,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.PIGMENT, this.coh.getConstText(CLIENT_LANGUAGE.PIGMENT,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.CHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.CHEMICAL,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MICRO, this.coh.getConstText(CLIENT_LANGUAGE.MICRO,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.WATER, this.coh.getConstText(CLIENT_LANGUAGE.WATER,             Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.MICROCHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.MICROCHEMICAL,      Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.REGULATIVECHEMICAL, this.coh.getConstText(CLIENT_LANGUAGE.REGULATIVECHEMICAL,  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.REGULATIVE, this.coh.getConstText(CLIENT_LANGUAGE.REGULATIVE,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.PREMIX, this.coh.getConstText(CLIENT_LANGUAGE.PREMIX,            Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.LM, this.coh.getConstText(CLIENT_LANGUAGE.LM,              Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.FAT, this.coh.getConstText(CLIENT_LANGUAGE.FAT,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
						typesOnList.Add(new DictionaryEntry(COMPONENT_TYPE.CONVERSION, this.coh.getConstText(CLIENT_LANGUAGE.CONVERSION,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					}
				
					// Comp. groups
				
					ArrayList compGroupsOnList = new ArrayList();

					// Every COMPONENT_GROUP value is offered, in enum order.
					Type compGroupEnum = typeof(COMPONENT_GROUP);
					ArrayList compGroupEnumList = new ArrayList(Enum.GetValues(compGroupEnum));

					// The translation key is the enum member's own name, unlike the other lists,
					// which use CLIENT_LANGUAGE constants.
					foreach ( COMPONENT_GROUP cg in compGroupEnumList )
						compGroupsOnList.Add(new DictionaryEntry(cg, this.coh.getConstText(cg.ToString(), Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				

					// Three digital mill speeds (LO, HI, AN) for the MillSpeedDigital column of
					// the SINGLEPATH and ROD_MILL outer detail grids.
					ArrayList millSpeedOnList = new ArrayList();
					millSpeedOnList.Add(new DictionaryEntry(MILL_SPEED.LO, this.coh.getConstText(CLIENT_LANGUAGE.LO,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					millSpeedOnList.Add(new DictionaryEntry(MILL_SPEED.HI, this.coh.getConstText(CLIENT_LANGUAGE.HI,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					millSpeedOnList.Add(new DictionaryEntry(MILL_SPEED.AN, this.coh.getConstText(CLIENT_LANGUAGE.AN,               Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));

					// F/N choices for MillF, MillI and MillP; all three mill columns bind to this
					// single list instance.
					ArrayList codeOnList = new ArrayList();
					codeOnList.Add(new DictionaryEntry(CODE_FIP.F, this.coh.getConstText(CLIENT_LANGUAGE.Flow,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList.Add(new DictionaryEntry(CODE_FIP.N, this.coh.getConstText(CLIENT_LANGUAGE.Intake,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));

					// codeOnList2, codeOnList3 and codeOnList4 get the same two F/N entries as
					// codeOnList but are separate ArrayList instances, used for FlagI, FlagF and
					// FlagP respectively.
					ArrayList codeOnList2 = new ArrayList();

					ArrayList codeOnList3 = new ArrayList();
					ArrayList codeOnList4 = new ArrayList();

					codeOnList3.Add(new DictionaryEntry(CODE_FIP.F, this.coh.getConstText(CLIENT_LANGUAGE.Flow,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList3.Add(new DictionaryEntry(CODE_FIP.N, this.coh.getConstText(CLIENT_LANGUAGE.Intake,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList2.Add(new DictionaryEntry(CODE_FIP.F, this.coh.getConstText(CLIENT_LANGUAGE.Flow,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList2.Add(new DictionaryEntry(CODE_FIP.N, this.coh.getConstText(CLIENT_LANGUAGE.Intake,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList4.Add(new DictionaryEntry(CODE_FIP.F, this.coh.getConstText(CLIENT_LANGUAGE.Flow,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					codeOnList4.Add(new DictionaryEntry(CODE_FIP.N, this.coh.getConstText(CLIENT_LANGUAGE.Intake,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));

					ArrayList siloIdOnList = new ArrayList();
					// Silo choices 0 to 99, each shown as its own number; a stored silo id outside
					// that range has no matching entry in the combo.
					for (int i = 0; i < 100; i++)
					{
						siloIdOnList.Add(new DictionaryEntry(i, i.ToString()));
					}


					ArrayList alternativComponentIdOnList = new ArrayList();

					// Replacement choices 0 to 99. The text is the number followed by
					// GetComponentName(i-1), so choice 5 shows the fifth component in list order,
					// which need not be the component with Id 5. For LM this list is replaced
					// further down by one built on Ids.
					for (int i=0;i<100;i++)
					{
						alternativComponentIdOnList.Add(new DictionaryEntry(i,i.ToString()+" "+GetComponentName(i-1)));
					}
					#endregion


					#region Create GridcomboBox
					// Every combo column gets a pair: the editor is used while the cell is edited,
					// and the viewer turns the stored Key into its display text the rest of the
					// time.
					GridComboBox codeF_CellEditor = new GridComboBox();
					GridComboBox codeF_Cell = new GridComboBox();
					GridComboBox codeP_CellEditor = new GridComboBox();
					GridComboBox codeP_Cell = new GridComboBox();

					GridComboBox cellEditor = new GridComboBox();
					GridComboBox cell = new GridComboBox();

					GridComboBox siloId_CellEditor = new GridComboBox();
					GridComboBox siloId_Cell = new GridComboBox();

					GridComboBox alternativComponent_CellEditor = new GridComboBox();
					GridComboBox alternativComponent_Cell = new GridComboBox();

					GridComboBox millSpeedDigital_CellEditor = new GridComboBox();
					GridComboBox millSpeedDigital_Cell = new GridComboBox();

					GridComboBox codeMillF_CellEditor = new GridComboBox();
					GridComboBox codeMillF_Cell = new GridComboBox();

					GridComboBox codeI_CellEditor = new GridComboBox();
					GridComboBox codeI_Cell = new GridComboBox();

					// The mill and flag pairs are only configured in the plant-type cases that
					// create detail columns for them; other plant types leave them unused.
					GridComboBox codeMillI_CellEditor = new GridComboBox();
					GridComboBox codeMillI_Cell = new GridComboBox();
					GridComboBox codeMillP_CellEditor = new GridComboBox();
					GridComboBox codeMillP_Cell = new GridComboBox();

					#endregion

					#region datasource and more
					// Binds the same list object that grid1_cellValueChangedEvent later indexes by
					// edited row, and that removeUnwantedComponents and btnAddLMComponent_Click
					// modify directly.
					grid._SetDataSource(this.entityHolder.M_componentList_Adv);

					// Each handled plant type removes the columns it does not use and puts the
					// rest in a fixed order. BALL_MILL and any other type skip this switch and
					// keep every column in default order.
					switch(this.coh.Plant_type)
					{
						#region COMPONENT HANDLING
						case PLANT_TYPE.COMPONENT_HANDLING:

							ArrayList removeColumns1 = new ArrayList();
							// COMPONENT_HANDLING drops the scale, I/O, daily-use and
							// ComponentGroup columns along with ExtractSpeed.
							removeColumns1.AddRange(new string[] { "FK_Scale_ID", "ExtractSpeed", "MinRateKgSec", "EquipmentListHT", "LogicIOIntakeComponentOut", 
																  "LogicIOPrepComponentOut", "LogicIOIntakeSpeedOut", "LogicIOIntakeFailIn", "LogicIOPrepFailIn", "LM_logicIO_IntakePump_DOut", "LM_logicIO_IntakeValve_DOut", 
																  "LM_logicIO_IntakeFail_DIn", "LM_logicIO_AlarmLimit_DIn","LM_logicIO_PumpLimit_DIn","ReplacementComponent",
																  "ReplacementFactor", "LM_logicIO_FlowCounter_DIn", "LM_logicIO_PumpSpeed_AOut", 
																  "DatoTid", "DailyUseOfComponent", "ExpectedDailyUseOfComponent", "ComponentGroup"});

							grid._RemoveColumns(removeColumns1);

							ArrayList columns_ComponentHandling = new ArrayList();
							columns_ComponentHandling.AddRange(new string[] { "Id", "Name", "IntakeRate", "MinRateKg", "MinRateSec", 
																			"PauseTime", "PreparationTime",  "TriviaBoundary", "ReplacementFactor",
																			"Color", "ComponentType", "ReplacementComponent", "FK_Silo_ID"});
						
							// The order of names in the list becomes the left-to-right order of
							// the columns.
							grid._setColumnPosition(columns_ComponentHandling);

							break;
						#endregion

						#region PROCESS+
						case PLANT_TYPE.SINGLEPATH:

							ArrayList removeColumns3 = new ArrayList();
							// SINGLEPATH is the only handled type that keeps ComponentGroup and
							// ReplacementFactor; it also keeps ExtractSpeed and
							// ReplacementComponent.
							removeColumns3.AddRange(new string[] {"FK_Scale_ID", "MinRateKgSec", "EquipmentListHT", "LogicIOIntakeComponentOut", 
																  "LogicIOPrepComponentOut", "LogicIOIntakeSpeedOut", "LogicIOIntakeFailIn", "LogicIOPrepFailIn", "LM_logicIO_IntakePump_DOut", "LM_logicIO_IntakeValve_DOut", 
																  "LM_logicIO_IntakeFail_DIn", "LM_logicIO_AlarmLimit_DIn","LM_logicIO_PumpLimit_DIn",
																  "LM_logicIO_FlowCounter_DIn", "LM_logicIO_PumpSpeed_AOut", 
																  "DatoTid", "DailyUseOfComponent", "ExpectedDailyUseOfComponent"});

							grid._RemoveColumns(removeColumns3);

							ArrayList columns_ProcessPlus = new ArrayList();

							columns_ProcessPlus.AddRange(new string[] { "Id", "Name", "IntakeRate", "MinRateKg", "MinRateSec", 
																		"PauseTime", "PreparationTime", "ExtractSpeed", "TriviaBoundary",  
																		"ReplacementFactor", "Color", "ComponentType","ReplacementComponent","FK_Silo_ID"});
						
							grid._setColumnPosition(columns_ProcessPlus);
						
							break;
						#endregion

						#region LM
						case PLANT_TYPE.LM:

							ArrayList removeColumns5 = new ArrayList();
							// LM keeps ReplacementComponent but drops ExtractSpeed,
							// ReplacementFactor and ComponentGroup, and puts PauseTime and
							// PreparationTime last.
							removeColumns5.AddRange(new string[] {"FK_Scale_ID", "ExtractSpeed", "MinRateKgSec", "EquipmentListHT", "LogicIOIntakeComponentOut", 
																  "LogicIOPrepComponentOut", "LogicIOIntakeSpeedOut", "LogicIOIntakeFailIn", "LogicIOPrepFailIn", "LM_logicIO_IntakePump_DOut", "LM_logicIO_IntakeValve_DOut", 
																  "LM_logicIO_IntakeFail_DIn", "LM_logicIO_AlarmLimit_DIn","LM_logicIO_PumpLimit_DIn",
																  "LM_logicIO_FlowCounter_DIn", "LM_logicIO_PumpSpeed_AOut", 
																  "DatoTid", "ReplacementFactor", "DailyUseOfComponent", "ExpectedDailyUseOfComponent", "ComponentGroup"});

							grid._RemoveColumns(removeColumns5);
							ArrayList columns_lm = new ArrayList();
						
							columns_lm.AddRange(new string[] { "Id", "Name", "IntakeRate", "MinRateKg", "MinRateSec", "TriviaBoundary",
																 "Color", "ComponentType","ReplacementComponent","FK_Silo_ID", "PauseTime", "PreparationTime"});
						
							grid._setColumnPosition(columns_lm);

							// LM alone gets a DecimalCellViewer built with 0 for IntakeRate; the
							// null check covers a column that is not present.
							DecimalCellViewer lmViewer = new DecimalCellViewer(0);
							if(grid.gridControl1.Columns["IntakeRate"] != null)
								grid.gridControl1.Columns["IntakeRate"].CellViewer = lmViewer;

							break;
						#endregion

						#region ROD MILL
						case PLANT_TYPE.ROD_MILL:

							ArrayList removeColumns6 = new ArrayList();
							
							// ROD_MILL additionally drops TriviaBoundary and ReplacementComponent
							// but keeps ExtractSpeed.
							removeColumns6.AddRange(new string[] {"FK_Scale_ID", "MinRateKgSec", "EquipmentListHT", "LogicIOIntakeComponentOut", 
																  "LogicIOPrepComponentOut", "LogicIOIntakeSpeedOut", "LogicIOIntakeFailIn", "LogicIOPrepFailIn", "LM_logicIO_IntakePump_DOut", "LM_logicIO_IntakeValve_DOut", 
																  "LM_logicIO_IntakeFail_DIn", "LM_logicIO_AlarmLimit_DIn","LM_logicIO_PumpLimit_DIn", "LM_logicIO_FlowCounter_DIn", "LM_logicIO_PumpSpeed_AOut", 
																  "DatoTid", "ReplacementComponent", "ReplacementFactor", "TriviaBoundary", "DailyUseOfComponent", "ExpectedDailyUseOfComponent", "ComponentGroup"});

							grid._RemoveColumns(removeColumns6);
							
							ArrayList columns_rm = new ArrayList();
							
							columns_rm.AddRange(new string[] { "Id", "Name", "IntakeRate", "MinRateKg", "MinRateSec", 
																"ExtractSpeed", "PauseTime", "PreparationTime", 
																"Color", "ComponentType","FK_Silo_ID"});
						
							grid._setColumnPosition(columns_rm);

							break;
						#endregion

					}
					#endregion

					#region Titles
					// Titles come from coh in the user's language. For LM, IntakeRate, MinRateKg
					// and TriviaBoundary are titled again in the detail-template switch below, and
					// that later call wins.
					grid._SetColumnTitle("Id",						this.coh.getConstText(CLIENT_LANGUAGE.COMPONENT_ID,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("Name",					this.coh.getConstText(CLIENT_LANGUAGE.COMPONENT_NAME,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("IntakeRate",				this.coh.getConstText(CLIENT_LANGUAGE.INTAKERATE,             Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("MinRateKg",				this.coh.getConstText(CLIENT_LANGUAGE.MINRATEKG,              Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("MinRateSec",				this.coh.getConstText(CLIENT_LANGUAGE.MINRATESEC,             Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("PauseTime",				this.coh.getConstText(CLIENT_LANGUAGE.PAUSE_TIME,             Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("PreparationTime",			this.coh.getConstText(CLIENT_LANGUAGE.PREPARATION_TIME,       Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("TriviaBoundary",			this.coh.getConstText(CLIENT_LANGUAGE.TRIVIA_BOUNDARY,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ReplacementFactor",		this.coh.getConstText(CLIENT_LANGUAGE.REPLACEMENT_FACTOR,     Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("Color",					this.coh.getConstText(CLIENT_LANGUAGE.COLOR,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ComponentType",			this.coh.getConstText(CLIENT_LANGUAGE.COMPONENT_TYPE,         Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ComponentGroup",			this.coh.getConstText(CLIENT_LANGUAGE.COMPONENT_GROUP_HEADING,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));

					// ReplacementComponent gets an LM-specific title. For LM the choice list is
					// also rebuilt on component Ids instead of list positions.
					if ( coh.Plant_type!=PLANT_TYPE.LM )
					{
						grid._SetColumnTitle("ReplacementComponent",	this.coh.getConstText(CLIENT_LANGUAGE.ALTERNATIV_COMPONENT,    Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					}
					else if ( coh.Plant_type==PLANT_TYPE.LM )
					{
						grid._SetColumnTitle("ReplacementComponent",	this.coh.getConstText(CLIENT_LANGUAGE.LM_REPLACE_COMPONENT,  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
						
						// Sorting necessary due to replacement component can contain uncaught component id's
						alternativComponentIdOnList = new ArrayList();
						// Reset on every pass, so a number with no matching component never
						// carries the previous name.
						string componentName = "";
						
						// Choice 0 is always present with an empty name. Choices 1 to 99 appear
						// only when a component with that Id exists, so with components 3 and 7
						// the list is 0, 3, 7.
						for (int i = 0; i < 100; i++ )
						{
							componentName = "";

							if ( i == 0)
							{
								alternativComponentIdOnList.Add(new DictionaryEntry(i, i.ToString()+" "+componentName));
							}
							else
							{
								componentName = "";

								// Linear search over the whole list for each number; break stops
								// at the first match, so two components with the same Id still
								// yield one entry.
								foreach ( Component comp in this.entityHolder.M_componentList_Adv )
									if ( comp.Id == i )
									{
										componentName = comp.Name;
										alternativComponentIdOnList.Add(new DictionaryEntry(i, i.ToString()+" "+componentName));
										break;
									}
							}
						}
					}

					// Titles for the silo and extract-speed columns; ExtractSpeed is only present
					// for SINGLEPATH, ROD_MILL and unhandled plant types.
					grid._SetColumnTitle("FK_Silo_ID",				this.coh.getConstText(CLIENT_LANGUAGE.SILO_ID,                Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ExtractSpeed",			this.coh.getConstText(CLIENT_LANGUAGE.EXTRACT_SPEED,          Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					

					// Color is read-only so it cannot be typed into; it changes only through the
					// colour dialog opened by grid1_dataCellClickEvent.
					grid._SetColumnReadOnly("Color", true);

					#endregion

					// Editor for combobox column 
					#region ComponentType

					cellEditor.DataSource = typesOnList;
					// Key is the enum value stored in the entity, Value is the translated text the
					// user sees.
					cellEditor.ValueMember = "Key";
					cellEditor.DisplayMember = "Value";
					// The wider drop-down keeps long translated type names readable.
					cellEditor.DropDownWidth = 300;
					cellEditor.TabStop = false;
					// Committing a type choice ends the row edit at once, and for LM drops
					// components whose new type is not allowed (see
					// componentTypeComboEditor_SelectionChangeCommitted).
					cellEditor.SelectionChangeCommitted+=new EventHandler(componentTypeComboEditor_SelectionChangeCommitted);

					cell.DataSource = typesOnList;
					cell.ValueMember = "Key";
					cell.DisplayMember = "Value";
					cell.DropDownWidth = 300;
					cell.TabStop = false;

					// The viewer combo must belong to the grid's controls to be used, so it is
					// added and then parked at (-1000, -1000), outside the visible area. The same
					// pattern repeats for every viewer below.
					grid.gridControl1.Controls.Add(cell);
					cell.Location = new Point(-1000, -1000);
					
					// Null check because the plant-type switch may have removed the column.
					if ( grid.gridControl1.Columns["ComponentType"] != null )
					{
						grid.gridControl1.Columns["ComponentType"].CellEditor = cellEditor;
						grid.gridControl1.Columns["ComponentType"].CellViewer = cell;
					}

					#endregion

					// Editor for combobox column 
					#region FK_Silo_Id

					siloId_CellEditor.DataSource = siloIdOnList;
					siloId_CellEditor.ValueMember = "Key";
					siloId_CellEditor.DisplayMember = "Value";
					siloId_CellEditor.TabStop = false;
					// A committed silo choice ends the row edit like the others; for LM,
					// grid1_cellValueChangedEvent also reloads the LM silo data after FK_Silo_ID
					// changes.
					siloId_CellEditor.SelectionChangeCommitted+=new EventHandler(siloIdComboEditor_SelectionChangeCommitted);

					siloId_Cell.DataSource = siloIdOnList;
					siloId_Cell.ValueMember = "Key";
					siloId_Cell.DisplayMember = "Value";
					siloId_Cell.TabStop = false;

					grid.gridControl1.Controls.Add(siloId_Cell);
					siloId_Cell.Location = new Point(-1000, -1000);
					
					if ( grid.gridControl1.Columns["FK_Silo_ID"] != null )
					{
						grid.gridControl1.Columns["FK_Silo_ID"].CellEditor = siloId_CellEditor;
						grid.gridControl1.Columns["FK_Silo_ID"].CellViewer = siloId_Cell;
					}

					#endregion

					// Editor for combobox column 
					#region FK_AlternativComponentId_ID

					alternativComponent_CellEditor.DataSource = alternativComponentIdOnList;
					alternativComponent_CellEditor.ValueMember = "Key";
					alternativComponent_CellEditor.DisplayMember = "Value";
					alternativComponent_CellEditor.TabStop = false;
					alternativComponent_CellEditor.SelectionChangeCommitted+=new EventHandler(alternativComponentIdComboEditor_SelectionChangeCommitted);
					alternativComponent_CellEditor.DropDown += new EventHandler(alternativComponentIdComboEditor_DropDown);
					
	

					// Editor and viewer share alternativComponentIdOnList, which for LM is the
					// Id-based list built in the Titles region.
					alternativComponent_Cell.DataSource = alternativComponentIdOnList;
					alternativComponent_Cell.ValueMember = "Key";
					alternativComponent_Cell.DisplayMember = "Value";
					alternativComponent_Cell.TabStop = false;

					grid.gridControl1.Controls.Add(alternativComponent_Cell);
					alternativComponent_Cell.Location = new Point(-1000, -1000);
					
					// Only LM, SINGLEPATH and unhandled plant types still have
					// ReplacementComponent here.
					if ( grid.gridControl1.Columns["ReplacementComponent"] != null )
					{
						grid.gridControl1.Columns["ReplacementComponent"].CellEditor = alternativComponent_CellEditor;
						grid.gridControl1.Columns["ReplacementComponent"].CellViewer = alternativComponent_Cell;
					}

					#endregion

					// Editor for combobox column 
					#region ComponentGroup

					GridComboBox cb_CellEditor = new GridComboBox();

					// The group editor and viewer both show compGroupsOnList.
					cb_CellEditor.DataSource = compGroupsOnList;
					cb_CellEditor.ValueMember = "Key";
					cb_CellEditor.DisplayMember = "Value";
					cb_CellEditor.TabStop = false;
					cb_CellEditor.DropDownWidth = 300;
				
					GridComboBox cb_Cell = new GridComboBox();

					cb_Cell.DataSource = compGroupsOnList;
					cb_Cell.ValueMember = "Key";
					cb_Cell.DisplayMember = "Value";
					cb_Cell.TabStop = false;

					grid.gridControl1.Controls.Add(cb_Cell);
					cb_Cell.Location = new Point(-1000, -1000);
					
					// Only SINGLEPATH and unhandled plant types such as BALL_MILL keep
					// ComponentGroup, so elsewhere this assignment is skipped.
					if ( grid.gridControl1.Columns["ComponentGroup"] != null )
					{
						grid.gridControl1.Columns["ComponentGroup"].CellEditor = cb_CellEditor;
						grid.gridControl1.Columns["ComponentGroup"].CellViewer = cb_Cell;
					}

					// Attached after the column assignment, before any selection can be made, so
					// it behaves like the other commit handlers.
					cb_CellEditor.SelectionChangeCommitted+=new EventHandler(cbComponentGroupEditor_SelectionChangeCommitted);
					
					#endregion

					#region Editing and context menu
					// Id cannot be edited and is registered with the grid as its identifying
					// column through _SetIdColumn.
					grid._SetColumnReadOnly("Id", true);
					grid._SetIdColumn ("Id");

					// Context-menu texts come from the inherited getGridContextLanguage.
					grid.ContextMenuLanguageAL   = this.getGridContextLanguage();
					#endregion
				
					#region Equipment gridColumns

					// Choices for FK_LogicIO_ID start with 0 and an empty text for no I/O, then
					// one entry per M_IO_equip item shown as id and name, for example 12 and
					// "Pump" become "12: Pump". Only the SINGLEPATH and ROD_MILL inner templates
					// use this list.
					ArrayList logicalInputList = new ArrayList();
							
					logicalInputList.Add(new DictionaryEntry(0, ""));
							
					foreach ( ViewLogicPhysicIOs element_viewLogPhIO in this.entityHolder.M_IO_equip ) 
						logicalInputList.Add(new DictionaryEntry(element_viewLogPhIO.LogicIOId,element_viewLogPhIO.LogicIOId+": "+element_viewLogPhIO.Name));
							
					// Declared once and assigned a fresh editor/viewer pair in each case that
					// needs them.
					GridComboBox LogicalInput_CellEditor;

					GridComboBox LogicalInput_Cell;

					// Detail templates per plant type. COMPONENT_HANDLING has scale/afterflow rows
					// with a flag grid below them and no logic-I/O combo. SINGLEPATH and
					// ROD_MILL add mill speed and mill F/I/P columns plus a logic-I/O combo. LM
					// has a single level without Scale. BALL_MILL gets no detail template.
					switch(coh.Plant_type)
					{
						#region COMPONENT HANDLING

						// Outer template columns are unbound. grid1_initializingDetailGridEvent
						// adds the rows and stores each EquipmentList in the row Tag. Column names
						// must equal EquipmentList property names, because cell_ValueChanging
						// writes edits back by FieldName.
						case PLANT_TYPE.COMPONENT_HANDLING:

							#region Outer detailgrid
						
							// set up the detail grid template
							Xceed.Grid.DetailGrid outerDetail4 = new Xceed.Grid.DetailGrid();
							outerDetail4.BackColor = Color.LightYellow;
						
							// create a ColumnManagerRow and add it to the outer deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail4 = new ColumnManagerRow();
							columnmanagerdetail4.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							outerDetail4.HeaderRows.Add(columnmanagerdetail4);
							
							// The hidden Id column holds the EquipmentList Id, which
							// equipmentListDetailGrid_InitializingDetailGrid compares with
							// FK_EquipmentList_ID to pick the child rows.
							outerDetail4.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							outerDetail4.Columns["Id"].Visible = false;
							// Scale is filled from FK_Scale_ID and made read-only on each row as
							// it is added.
							outerDetail4.Columns.Add(new Xceed.Grid.Column("Scale", typeof(int)));
							outerDetail4.Columns.Add(new Xceed.Grid.Column("TimeInSec", typeof(int)));
							outerDetail4.Columns.Add(new Xceed.Grid.Column("AfterflowInKg", typeof(double)));
							outerDetail4.Columns.Add(new Xceed.Grid.Column("MaxAfterflowInKg", typeof(double)));				
						
							outerDetail4.Columns["Scale"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.SCALE,                Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail4.Columns["TimeInSec"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.TIME,                 Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail4.Columns["AfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.AFTERFLOWKG,          Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail4.Columns["MaxAfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MAX_AFTERFLOWKG,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

							// add the outer detailgrid to the master grid's detailgrid templates
							grid.gridControl1.DetailGridTemplates.Add(outerDetail4);

							// Alt+Down on an outer detail row opens the current cell's combo list
							// (see DataRowTemplate_KeyDown).
							outerDetail4.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);
							outerDetail4.CollapsedChanged +=new EventHandler(equipmentListDetailGrid_CollapsedChanged);

							// Collapsing the template makes the detail grids of master rows start
							// closed.
							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								// Handlers attached to the template's cells apply to the detail
								// rows created from it; cell_ValueChanging is the one that writes
								// equipment edits to the server.
								foreach ( Cell c in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in grid.gridControl1.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}

							#endregion

							#region Inner detailgrid

							// Now it's time to create an extra inner detailgrid to display HaveEquipment
							Xceed.Grid.DetailGrid innerDetail4 = new Xceed.Grid.DetailGrid();
							// The inner template lists the HaveEquipment entries of an expanded
							// equipment row, each row carrying its entity in Tag for
							// cell_ValueChanging.
							innerDetail4.BackColor = Color.AliceBlue;
							
							// create a ColumnManagerRow and add it to the inner deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail11 = new ColumnManagerRow();
							columnmanagerdetail11.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							innerDetail4.HeaderRows.Add(columnmanagerdetail11);
			
							innerDetail4.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							innerDetail4.Columns["Id"].Visible = false;
							innerDetail4.Columns.Add(new Xceed.Grid.Column("FK_LogicIO_ID", typeof(int)));
							// FlagF, FlagI and FlagP hold CODE_FIP values; cell_ValueChanging
							// derives the code string from them and sends it with
							// updateHaveEquipmentCode.
							innerDetail4.Columns.Add(new Xceed.Grid.Column("FlagF", typeof(CODE_FIP)));
							innerDetail4.Columns.Add(new Xceed.Grid.Column("FlagI", typeof(CODE_FIP)));
							innerDetail4.Columns.Add(new Xceed.Grid.Column("FlagP", typeof(CODE_FIP)));

							innerDetail4.Columns["FK_LogicIO_ID"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.LOGIC_INPUT_NO, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail4.Columns["FlagF"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_F,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail4.Columns["FlagI"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_I,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail4.Columns["FlagP"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_P,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							
							// add the inner detailgrid to the outer detailgrid's templates
							outerDetail4.DetailGridTemplates.Add(innerDetail4);
							
							// Each inner grid is filled from its parent equipment row's
							// HaveEquipmentHT when it is initialized.
							outerDetail4.InitializingDetailGrid += new InitializingDetailGridEventHandler(equipmentListDetailGrid_InitializingDetailGrid);

							innerDetail4.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);

							//FlagF
							#region Flag_F
							codeF_CellEditor.DataSource = codeOnList3;
							codeF_CellEditor.ValueMember = "Key";
							codeF_CellEditor.DisplayMember = "Value";
							codeF_CellEditor.TabStop = false;
							codeF_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagF_comboEditor_SelectionChangeCommitted);

							codeF_Cell.DataSource = codeOnList3;
							codeF_Cell.ValueMember = "Key";
							codeF_Cell.DisplayMember = "Value";
							codeF_Cell.TabStop = false;

							// DetailGridTemplates[0].DetailGridTemplates[0] reaches innerDetail4
							// through the master grid; index 0 is reliable because all templates
							// were cleared at the start of buildGrid.
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeF_Cell);
							codeF_Cell.Location = new Point(-1000, -1000);

							// No null check is needed here because FlagF was added to this
							// template just above.
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellEditor = codeF_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellViewer = codeF_Cell;
							#endregion


							//FlagI
							#region Flag_I
							codeI_CellEditor.DataSource = codeOnList2;
							codeI_CellEditor.ValueMember = "Key";
							codeI_CellEditor.DisplayMember = "Value";
							codeI_CellEditor.TabStop = false;
							codeI_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagI_comboEditor_SelectionChangeCommitted);

							codeI_Cell.DataSource = codeOnList2;
							codeI_Cell.ValueMember = "Key";
							codeI_Cell.DisplayMember = "Value";
							codeI_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeI_Cell);
							codeI_Cell.Location = new Point(-1000, -1000);

							if ( grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"] != null )
							{
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellEditor = codeI_CellEditor;
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellViewer = codeI_Cell;
							}
							#endregion


							//FlagP
							#region Flag_P
							codeP_CellEditor.DataSource = codeOnList4;
							codeP_CellEditor.ValueMember = "Key";
							codeP_CellEditor.DisplayMember = "Value";
							codeP_CellEditor.TabStop = false;
							codeP_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagP_comboEditor_SelectionChangeCommitted);
						
							codeP_Cell.DataSource = codeOnList4;
							codeP_Cell.ValueMember = "Key";
							codeP_Cell.DisplayMember = "Value";
							codeP_Cell.TabStop = false;
						
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeP_Cell);
							codeP_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellEditor = codeP_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellViewer = codeP_Cell;
							#endregion

							// The inner template is collapsed so have-equipment grids start
							// closed.
							if ( outerDetail4.DetailGridTemplates.Count > 0 )
							{
								outerDetail4.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail4.DetailGridTemplates.Count > 0 )
							{
								outerDetail4.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail4.DetailGridTemplates.Count > 0 )
							{
								// The inner template's cells get the same handlers, so FlagF,
								// FlagI, FlagP and FK_LogicIO_ID edits also go through
								// cell_ValueChanging.
								foreach ( Cell c in outerDetail4.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);

									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in outerDetail4.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}
							#endregion

							break;
						#endregion

						#region PROCESS+
						// The outer template adds MillSpeedDigital (MILL_SPEED), MillSpeedAnalog
						// (int) and MillF/MillI/MillP (CODE_FIP) to the scale and afterflow
						// columns.
						case PLANT_TYPE.SINGLEPATH:

							#region Outer detailgrid

							// set up the detail grid template
							Xceed.Grid.DetailGrid outerDetail = new Xceed.Grid.DetailGrid();
							outerDetail.BackColor = Color.LightYellow;
						
							// create a ColumnManagerRow and add it to the outer deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail = new ColumnManagerRow();
							columnmanagerdetail.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							outerDetail.HeaderRows.Add(columnmanagerdetail);
						
							// The hidden Id carries the EquipmentList Id used to match
							// HaveEquipment rows one level down.
							outerDetail.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							outerDetail.Columns["Id"].Visible = false;
							outerDetail.Columns.Add(new Xceed.Grid.Column("Scale", typeof(int)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("TimeInSec", typeof(int)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("AfterflowInKg", typeof(double)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MaxAfterflowInKg", typeof(double)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MillSpeedDigital", typeof(MILL_SPEED)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MillSpeedAnalog", typeof(int)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MillF", typeof(CODE_FIP)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MillI", typeof(CODE_FIP)));
							outerDetail.Columns.Add(new Xceed.Grid.Column("MillP", typeof(CODE_FIP)));
							
							outerDetail.Columns["Scale"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.SCALE,                Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["TimeInSec"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.TIME,                 Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["AfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.AFTERFLOWKG,          Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MaxAfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MAX_AFTERFLOWKG,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MillSpeedDigital"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MILL_SPEED_DIGITAL,     Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MillSpeedAnalog"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MILL_SPEED_ANALOG,      Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MillF"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_F,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MillI"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_I,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail.Columns["MillP"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_P,					Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

							// The template must be in DetailGridTemplates before the code below
							// reaches it as DetailGridTemplates[0].
							grid.gridControl1.DetailGridTemplates.Add(outerDetail);
							outerDetail.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);
							outerDetail.CollapsedChanged +=new EventHandler(equipmentListDetailGrid_CollapsedChanged);

							//MillSpeedDigital
							#region
							millSpeedDigital_CellEditor.DataSource = millSpeedOnList;
							millSpeedDigital_CellEditor.ValueMember = "Key";
							millSpeedDigital_CellEditor.DisplayMember = "Value";
							millSpeedDigital_CellEditor.TabStop = false;
							millSpeedDigital_CellEditor.SelectionChangeCommitted+=new EventHandler(millSpeedDigital_comboEditor_SelectionChangeCommitted);

							millSpeedDigital_Cell.DataSource = millSpeedOnList;
							millSpeedDigital_Cell.ValueMember = "Key";
							millSpeedDigital_Cell.DisplayMember = "Value";
							millSpeedDigital_Cell.TabStop = false;

							// Here DetailGridTemplates[0] is outerDetail itself, so the viewer is
							// hosted by the outer template's grid control.
							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(millSpeedDigital_Cell);
							millSpeedDigital_Cell.Location = new Point(-1000, -1000);
							
							if ( grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"] != null )
							{
								grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"].CellEditor = millSpeedDigital_CellEditor;
								grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"].CellViewer = millSpeedDigital_Cell;
							}
							#endregion


							//MillF
							#region
							codeMillF_CellEditor.DataSource = codeOnList;
							codeMillF_CellEditor.ValueMember = "Key";
							codeMillF_CellEditor.DisplayMember = "Value";
							codeMillF_CellEditor.TabStop = false;
							codeMillF_CellEditor.SelectionChangeCommitted+=new EventHandler(MillF_comboEditor_SelectionChangeCommitted);

							codeMillF_Cell.DataSource = codeOnList;
							codeMillF_Cell.ValueMember = "Key";
							codeMillF_Cell.DisplayMember = "Value";
							codeMillF_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillF_Cell);
							codeMillF_Cell.Location = new Point(-1000, -1000);

							// No null check: MillF was added to this template above. MillI and
							// MillP below work the same way.
							grid.gridControl1.DetailGridTemplates[0].Columns["MillF"].CellEditor   = codeMillF_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillF"].CellViewer   = codeMillF_Cell;
							#endregion

							//MillI
							#region
							codeMillI_CellEditor.DataSource = codeOnList;
							codeMillI_CellEditor.ValueMember = "Key";
							codeMillI_CellEditor.DisplayMember = "Value";
							codeMillI_CellEditor.TabStop = false;
							codeMillI_CellEditor.SelectionChangeCommitted+=new EventHandler(MillI_comboEditor_SelectionChangeCommitted);

							codeMillI_Cell.DataSource = codeOnList;
							codeMillI_Cell.ValueMember = "Key";
							codeMillI_Cell.DisplayMember = "Value";
							codeMillI_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillI_Cell);
							codeMillI_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].Columns["MillI"].CellEditor   = codeMillI_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillI"].CellViewer   = codeMillI_Cell;
							#endregion

							//MillP
							#region
							codeMillP_CellEditor.DataSource = codeOnList;
							codeMillP_CellEditor.ValueMember = "Key";
							codeMillP_CellEditor.DisplayMember = "Value";
							codeMillP_CellEditor.TabStop = false;
							codeMillP_CellEditor.SelectionChangeCommitted+=new EventHandler(MillP_comboEditor_SelectionChangeCommitted);

							codeMillP_Cell.DataSource = codeOnList;
							codeMillP_Cell.ValueMember = "Key";
							codeMillP_Cell.DisplayMember = "Value";
							codeMillP_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillP_Cell);
							codeMillP_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].Columns["MillP"].CellEditor   = codeMillP_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillP"].CellViewer   = codeMillP_Cell;
							#endregion

							// Outer template starts collapsed, as for the other plant types.
							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								// Handlers on the outer template's cells route mill and afterflow
								// edits to cell_ValueChanging.
								foreach ( Cell c in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in grid.gridControl1.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}

							#endregion
						
							#region Inner detailgrid

							// Now it's time to create an extra inner detailgrid to display HaveEquipment
							Xceed.Grid.DetailGrid innerDetail = new Xceed.Grid.DetailGrid();
							innerDetail.BackColor = Color.AliceBlue;
						
							// create a ColumnManagerRow and add it to the inner deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail2 = new ColumnManagerRow();
							columnmanagerdetail2.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							innerDetail.HeaderRows.Add(columnmanagerdetail2);
			
							// Hidden Id holds the HaveEquipment Id; the visible columns are the
							// logic I/O and the three flags.
							innerDetail.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							innerDetail.Columns["Id"].Visible = false;
							innerDetail.Columns.Add(new Xceed.Grid.Column("FK_LogicIO_ID", typeof(int)));
							innerDetail.Columns.Add(new Xceed.Grid.Column("FlagF", typeof(CODE_FIP)));
							innerDetail.Columns.Add(new Xceed.Grid.Column("FlagI", typeof(CODE_FIP)));
							innerDetail.Columns.Add(new Xceed.Grid.Column("FlagP", typeof(CODE_FIP)));
						
							innerDetail.Columns["FK_LogicIO_ID"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.LOGIC_INPUT_NO, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail.Columns["FlagF"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_F,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail.Columns["FlagI"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_I,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail.Columns["FlagP"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_P,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

						
							// add the inner detailgrid to the outer detailgrid's templates
							outerDetail.DetailGridTemplates.Add(innerDetail);
						
							outerDetail.InitializingDetailGrid += new InitializingDetailGridEventHandler(equipmentListDetailGrid_InitializingDetailGrid);

							innerDetail.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);
							
							//LogicalInput
							#region logicalInput
							LogicalInput_CellEditor = new GridComboBox();
							// A new editor/viewer pair per case shows logicalInputList for
							// FK_LogicIO_ID.
							LogicalInput_CellEditor.DataSource = logicalInputList;
							LogicalInput_CellEditor.ValueMember = "Key";
							LogicalInput_CellEditor.DisplayMember = "Value";
							LogicalInput_CellEditor.TabStop = false;
							LogicalInput_CellEditor.SelectionChangeCommitted+=new EventHandler(LogicIO_Selector_editor_SelectionChangeCommitted);
							// Closing the list ends the cell edit (Celleditor_DropDownClosed), and
							// a committed choice also ends the row edit through the shared commit
							// handler.
							LogicalInput_CellEditor.DropDownClosed+=new EventHandler(Celleditor_DropDownClosed);
							LogicalInput_CellEditor.SelectionChangeCommitted+=new EventHandler(CellEditor_SelectionChangeCommitted);

							LogicalInput_Cell = new GridComboBox();
							LogicalInput_Cell.DataSource = logicalInputList;
							LogicalInput_Cell.ValueMember = "Key";
							LogicalInput_Cell.DisplayMember = "Value";
							LogicalInput_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(LogicalInput_Cell);
							LogicalInput_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
							// Wider, left-aligned column so the id-and-name texts fit.
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].Width = 200;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].CellEditor = LogicalInput_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].CellViewer = LogicalInput_Cell;
							#endregion


							//FlagF
							#region
							codeF_CellEditor.DataSource = codeOnList3;
							codeF_CellEditor.ValueMember = "Key";
							codeF_CellEditor.DisplayMember = "Value";
							codeF_CellEditor.TabStop = false;
							codeF_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagF_comboEditor_SelectionChangeCommitted);

							codeF_Cell.DataSource = codeOnList3;
							codeF_Cell.ValueMember = "Key";
							codeF_Cell.DisplayMember = "Value";
							codeF_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeF_Cell);
							codeF_Cell.Location = new Point(-1000, -1000);

							// FlagF, FlagI and FlagP use the separate lists codeOnList3,
							// codeOnList2 and codeOnList4.
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellEditor = codeF_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellViewer = codeF_Cell;
							#endregion


							//FlagI
							#region
							codeI_CellEditor.DataSource = codeOnList2;
							codeI_CellEditor.ValueMember = "Key";
							codeI_CellEditor.DisplayMember = "Value";
							codeI_CellEditor.TabStop = false;
							codeI_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagI_comboEditor_SelectionChangeCommitted);

							codeI_Cell.DataSource = codeOnList2;
							codeI_Cell.ValueMember = "Key";
							codeI_Cell.DisplayMember = "Value";
							codeI_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeI_Cell);
							codeI_Cell.Location = new Point(-1000, -1000);

							if ( grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"] != null )
							{
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellEditor = codeI_CellEditor;
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellViewer = codeI_Cell;
							}
							#endregion


							//FlagP
							#region
							codeP_CellEditor.DataSource = codeOnList4;
							codeP_CellEditor.ValueMember = "Key";
							codeP_CellEditor.DisplayMember = "Value";
							codeP_CellEditor.TabStop = false;
							codeP_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagP_comboEditor_SelectionChangeCommitted);
						
							codeP_Cell.DataSource = codeOnList4;
							codeP_Cell.ValueMember = "Key";
							codeP_Cell.DisplayMember = "Value";
							codeP_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeP_Cell);
							codeP_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellEditor = codeP_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellViewer = codeP_Cell;
							#endregion

							// The inner template starts collapsed.
							if ( outerDetail.DetailGridTemplates.Count > 0 )
							{
								outerDetail.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail.DetailGridTemplates.Count > 0 )
							{
								outerDetail.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail.DetailGridTemplates.Count > 0 )
							{
								// Inner cells get the same four handlers as the outer ones, with
								// Click attached before KeyDown.
								foreach ( Cell c in outerDetail.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									c.Click +=new EventHandler(cell_Click);
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
								}

								foreach ( DataRow row in outerDetail.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}

							#endregion

							break;
						#endregion

						#region LM
						// For LM the three titles set here replace those from the Titles region,
						// because they run later.
						case PLANT_TYPE.LM:
						
							grid._SetColumnTitle("IntakeRate",		this.coh.getConstText(CLIENT_LANGUAGE.INTAKERATE_LM,          Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
							grid._SetColumnTitle("MinRateKg",		this.coh.getConstText(CLIENT_LANGUAGE.MINRATEKG_LM,           Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
							grid._SetColumnTitle("TriviaBoundary",	this.coh.getConstText(CLIENT_LANGUAGE.TRIVIA_BOUNDARY_LM,     Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
							

							#region Outer detailgrid
						
							// set up the detail grid template
							Xceed.Grid.DetailGrid outerDetail5 = new Xceed.Grid.DetailGrid();
							outerDetail5.BackColor = Color.LightYellow;
						
							// create a ColumnManagerRow and add it to the outer deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail5 = new ColumnManagerRow();
							columnmanagerdetail5.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							outerDetail5.HeaderRows.Add(columnmanagerdetail5);
							
							// With no Scale column, grid1_initializingDetailGridEvent skips that
							// cell through its null check, and there are no mill or flag columns
							// to fill.
							outerDetail5.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							outerDetail5.Columns["Id"].Visible = false;
							outerDetail5.Columns.Add(new Xceed.Grid.Column("TimeInSec", typeof(int)));
							outerDetail5.Columns.Add(new Xceed.Grid.Column("AfterflowInKg", typeof(double)));
							outerDetail5.Columns.Add(new Xceed.Grid.Column("MaxAfterflowInKg", typeof(double)));
							outerDetail5.Columns["TimeInSec"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.TIME,                 Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail5.Columns["AfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.AFTERFLOWKG_LM,       Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail5.Columns["MaxAfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MAX_AFTERFLOWKG_LM,     Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

							// add the outer detailgrid to the master grid's detailgrid templates
							grid.gridControl1.DetailGridTemplates.Add(outerDetail5);


							outerDetail5.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);
							outerDetail5.CollapsedChanged +=new EventHandler(equipmentListDetailGrid_CollapsedChanged);

							// Outer LM template starts collapsed.
							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								// LM equipment edits go through cell_ValueChanging like the other
								// plant types.
								foreach ( Cell c in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in grid.gridControl1.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}
							#endregion

							break;
						#endregion

						#region ROD MILL
						// Same structure as SINGLEPATH, with MaxAfterflowInKg placed after the
						// mill columns. grid1_initializingDetailGridEvent also filters ROD_MILL
						// equipment rows by the plant-definition flags.
						case PLANT_TYPE.ROD_MILL:

							#region Outer detailgrid

							// set up the detail grid template
							Xceed.Grid.DetailGrid outerDetail2 = new Xceed.Grid.DetailGrid();
							outerDetail2.BackColor = Color.LightYellow;
						
							// create a ColumnManagerRow and add it to the outer deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail6 = new ColumnManagerRow();
							columnmanagerdetail6.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							outerDetail2.HeaderRows.Add(columnmanagerdetail6);
							
							outerDetail2.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							outerDetail2.Columns["Id"].Visible = false;
							outerDetail2.Columns.Add(new Xceed.Grid.Column("Scale", typeof(int)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("TimeInSec", typeof(int)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("AfterflowInKg", typeof(double)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MillSpeedDigital", typeof(MILL_SPEED)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MillSpeedAnalog", typeof(int)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MillF", typeof(CODE_FIP)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MillI", typeof(CODE_FIP)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MillP", typeof(CODE_FIP)));
							outerDetail2.Columns.Add(new Xceed.Grid.Column("MaxAfterflowInKg", typeof(double)));	

							outerDetail2.Columns["Scale"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.SCALE,                Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["TimeInSec"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.TIME,                 Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["AfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.AFTERFLOWKG,          Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MaxAfterflowInKg"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MAX_AFTERFLOWKG,        Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MillSpeedDigital"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MILL_SPEED_DIGITAL,     Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MillSpeedAnalog"].Title = this.coh.getConstText(CLIENT_LANGUAGE.MILL_SPEED_ANALOG,      Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MillF"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_F,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MillI"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_I,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							outerDetail2.Columns["MillP"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.MILL_P,                  Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

							// add the outer detailgrid to the master grid's detailgrid templates
							grid.gridControl1.DetailGridTemplates.Add(outerDetail2);

							outerDetail2.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);
							outerDetail2.CollapsedChanged +=new EventHandler(equipmentListDetailGrid_CollapsedChanged);

							#region MillSpeedDigital
							millSpeedDigital_CellEditor.DataSource = millSpeedOnList;
							millSpeedDigital_CellEditor.ValueMember = "Key";
							millSpeedDigital_CellEditor.DisplayMember = "Value";
							millSpeedDigital_CellEditor.TabStop = false;
							millSpeedDigital_CellEditor.SelectionChangeCommitted+=new EventHandler(millSpeedDigital_comboEditor_SelectionChangeCommitted);

							millSpeedDigital_Cell.DataSource = millSpeedOnList;
							millSpeedDigital_Cell.ValueMember = "Key";
							millSpeedDigital_Cell.DisplayMember = "Value";
							millSpeedDigital_Cell.TabStop = false;

							// DetailGridTemplates[0] is outerDetail2 here.
							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(millSpeedDigital_Cell);
							millSpeedDigital_Cell.Location = new Point(-1000, -1000);
							
							if ( grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"] != null )
							{
								grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"].CellEditor = millSpeedDigital_CellEditor;
								grid.gridControl1.DetailGridTemplates[0].Columns["MillSpeedDigital"].CellViewer = millSpeedDigital_Cell;
							}
							#endregion


							//MillF
							#region
							codeMillF_CellEditor.DataSource = codeOnList;
							codeMillF_CellEditor.ValueMember = "Key";
							codeMillF_CellEditor.DisplayMember = "Value";
							codeMillF_CellEditor.TabStop = false;
							codeMillF_CellEditor.SelectionChangeCommitted+=new EventHandler(MillF_comboEditor_SelectionChangeCommitted);

							codeMillF_Cell.DataSource = codeOnList;
							codeMillF_Cell.ValueMember = "Key";
							codeMillF_Cell.DisplayMember = "Value";
							codeMillF_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillF_Cell);
							codeMillF_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].Columns["MillF"].CellEditor   = codeMillF_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillF"].CellViewer   = codeMillF_Cell;
							#endregion

							//MillI
							#region
							codeMillI_CellEditor.DataSource = codeOnList;
							codeMillI_CellEditor.ValueMember = "Key";
							codeMillI_CellEditor.DisplayMember = "Value";
							codeMillI_CellEditor.TabStop = false;
							codeMillI_CellEditor.SelectionChangeCommitted+=new EventHandler(MillI_comboEditor_SelectionChangeCommitted);

							codeMillI_Cell.DataSource = codeOnList;
							codeMillI_Cell.ValueMember = "Key";
							codeMillI_Cell.DisplayMember = "Value";
							codeMillI_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillI_Cell);
							codeMillI_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].Columns["MillI"].CellEditor   = codeMillI_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillI"].CellViewer   = codeMillI_Cell;
							#endregion

							//MillP
							#region
							codeMillP_CellEditor.DataSource = codeOnList;
							codeMillP_CellEditor.ValueMember = "Key";
							codeMillP_CellEditor.DisplayMember = "Value";
							codeMillP_CellEditor.TabStop = false;
							codeMillP_CellEditor.SelectionChangeCommitted+=new EventHandler(MillP_comboEditor_SelectionChangeCommitted);

							codeMillP_Cell.DataSource = codeOnList;
							codeMillP_Cell.ValueMember = "Key";
							codeMillP_Cell.DisplayMember = "Value";
							codeMillP_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].GridControl.Controls.Add(codeMillP_Cell);
							codeMillP_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].Columns["MillP"].CellEditor   = codeMillP_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].Columns["MillP"].CellViewer   = codeMillP_Cell;
							#endregion

							// Conditionally collapse row.
							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								grid.gridControl1.DetailGridTemplates[0].Collapse();
							}

							if ( grid.gridControl1.DetailGridTemplates.Count > 0 )
							{
								// The outer template's cells get the shared handlers, so ROD_MILL
								// mill and afterflow edits reach cell_ValueChanging.
								foreach ( Cell c in grid.gridControl1.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in grid.gridControl1.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}
							#endregion

							#region Inner detailgrid

							// Now it's time to create an extra inner detailgrid to display HaveEquipment
							Xceed.Grid.DetailGrid innerDetail2 = new Xceed.Grid.DetailGrid();
							innerDetail2.BackColor = Color.AliceBlue;
						
							// create a ColumnManagerRow and add it to the inner deatilgrid
							// fill it with some columns in code
							ColumnManagerRow columnmanagerdetail3 = new ColumnManagerRow();
							columnmanagerdetail3.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
							innerDetail2.HeaderRows.Add(columnmanagerdetail3);
			
							innerDetail2.Columns.Add(new Xceed.Grid.Column("Id", typeof(int)));
							innerDetail2.Columns["Id"].Visible = false;
							innerDetail2.Columns.Add(new Xceed.Grid.Column("FK_LogicIO_ID", typeof(int)));
							innerDetail2.Columns.Add(new Xceed.Grid.Column("FlagF", typeof(CODE_FIP)));
							innerDetail2.Columns.Add(new Xceed.Grid.Column("FlagI", typeof(CODE_FIP)));
							innerDetail2.Columns.Add(new Xceed.Grid.Column("FlagP", typeof(CODE_FIP)));
						
							innerDetail2.Columns["FK_LogicIO_ID"].Title	= this.coh.getConstText(CLIENT_LANGUAGE.LOGIC_INPUT_NO, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail2.Columns["FlagF"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_F,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail2.Columns["FlagI"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_I,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
							innerDetail2.Columns["FlagP"].Title		= this.coh.getConstText(CLIENT_LANGUAGE.FLAG_P,			Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
						
							// add the inner detailgrid to the outer detailgrid's templates
							outerDetail2.DetailGridTemplates.Add(innerDetail2);
						
							// Inner ROD_MILL grids are filled by the same have-equipment handler
							// as SINGLEPATH and COMPONENT_HANDLING.
							outerDetail2.InitializingDetailGrid += new InitializingDetailGridEventHandler(equipmentListDetailGrid_InitializingDetailGrid);

							innerDetail2.DataRowTemplate.KeyDown +=new System.Windows.Forms.KeyEventHandler(DataRowTemplate_KeyDown);

						
							//LogicalInput
							#region logicalInput
							LogicalInput_CellEditor = new GridComboBox();
							// Logic-I/O choices come from logicalInputList, the same list
							// SINGLEPATH uses.
							LogicalInput_CellEditor.DataSource = logicalInputList;
							LogicalInput_CellEditor.ValueMember = "Key";
							LogicalInput_CellEditor.DisplayMember = "Value";
							LogicalInput_CellEditor.TabStop = false;
							LogicalInput_CellEditor.SelectionChangeCommitted+=new EventHandler(LogicIO_Selector_editor_SelectionChangeCommitted);
							LogicalInput_CellEditor.DropDownClosed+=new EventHandler(Celleditor_DropDownClosed);
							LogicalInput_CellEditor.SelectionChangeCommitted+=new EventHandler(CellEditor_SelectionChangeCommitted);

							LogicalInput_Cell = new GridComboBox();
							LogicalInput_Cell.DataSource = logicalInputList;
							LogicalInput_Cell.ValueMember = "Key";
							LogicalInput_Cell.DisplayMember = "Value";
							LogicalInput_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(LogicalInput_Cell);
							LogicalInput_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].Width = 200;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].CellEditor = LogicalInput_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FK_LogicIO_ID"].CellViewer = LogicalInput_Cell;
							#endregion

							//FlagF
							#region
							codeF_CellEditor.DataSource = codeOnList3;
							codeF_CellEditor.ValueMember = "Key";
							codeF_CellEditor.DisplayMember = "Value";
							codeF_CellEditor.TabStop = false;
							codeF_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagF_comboEditor_SelectionChangeCommitted);

							codeF_Cell.DataSource = codeOnList3;
							codeF_Cell.ValueMember = "Key";
							codeF_Cell.DisplayMember = "Value";
							codeF_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeF_Cell);
							codeF_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellEditor = codeF_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagF"].CellViewer = codeF_Cell;
							#endregion


							//FlagI
							#region
							codeI_CellEditor.DataSource = codeOnList2;
							codeI_CellEditor.ValueMember = "Key";
							codeI_CellEditor.DisplayMember = "Value";
							codeI_CellEditor.TabStop = false;
							codeI_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagI_comboEditor_SelectionChangeCommitted);

							codeI_Cell.DataSource = codeOnList2;
							codeI_Cell.ValueMember = "Key";
							codeI_Cell.DisplayMember = "Value";
							codeI_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeI_Cell);
							codeI_Cell.Location = new Point(-1000, -1000);

							if ( grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"] != null )
							{
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellEditor = codeI_CellEditor;
								grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagI"].CellViewer = codeI_Cell;
							}
							#endregion


							//FlagP
							#region
							codeP_CellEditor.DataSource = codeOnList4;
							codeP_CellEditor.ValueMember = "Key";
							codeP_CellEditor.DisplayMember = "Value";
							codeP_CellEditor.TabStop = false;
							codeP_CellEditor.SelectionChangeCommitted+=new EventHandler(FlagP_comboEditor_SelectionChangeCommitted);
						
							codeP_Cell.DataSource = codeOnList4;
							codeP_Cell.ValueMember = "Key";
							codeP_Cell.DisplayMember = "Value";
							codeP_Cell.TabStop = false;

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].GridControl.Controls.Add(codeP_Cell);
							codeP_Cell.Location = new Point(-1000, -1000);

							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellEditor = codeP_CellEditor;
							grid.gridControl1.DetailGridTemplates[0].DetailGridTemplates[0].Columns["FlagP"].CellViewer = codeP_Cell;
							#endregion

							// The inner template starts collapsed.
							if ( outerDetail2.DetailGridTemplates.Count > 0 )
							{
								outerDetail2.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail2.DetailGridTemplates.Count > 0 )
							{
								outerDetail2.DetailGridTemplates[0].Collapse();
							}

							if ( outerDetail2.DetailGridTemplates.Count > 0 )
							{
								// Inner cells get the shared handlers so flag and logic-I/O edits
								// are sent through cell_ValueChanging.
								foreach ( Cell c in outerDetail2.DetailGridTemplates[0].DataRowTemplate.Cells )
								{
									c.ValueChanging +=new Xceed.Grid.ValueChangingEventHandler(cell_ValueChanging);
									c.ValidationError +=new Xceed.Grid.CellValidationErrorEventHandler(cell_ValidationError);
									
									((VisualGridElement)c).KeyDown +=new System.Windows.Forms.KeyEventHandler(cell_KeyDown);
									c.Click +=new EventHandler(cell_Click);
								}

								foreach ( DataRow row in outerDetail2.DetailGridTemplates[0].DataRows )
								{
									row.ValidationError +=new Xceed.Grid.RowValidationErrorEventHandler(row_ValidationError);
								}
							}

							#endregion

							break;
						#endregion
					}
					#endregion

					// Widths are computed before the user's saved layout is applied, so the saved
					// layout is applied last.
					grid._optimizeColumnWidth();

					// Restores the spinner bounds written by saveGridSettings. While isReady is
					// false, as on the first setData, the spinner handlers ignore these changes
					// instead of saving and refiltering.
					grid._setFromField(this.coh.getUser().Guisettings_comp_from);
					grid._setToField(this.coh.getUser().Guisettings_comp_to);
					grid._setAllGridSettings(this.coh.getUser().Guisettings_comp);
						
					// Detail layouts can only be applied when the first master row already has
					// detail grids at both levels; otherwise the stored strings are not used in
					// this build.
					if ( grid.gridControl1.DataRows.Count > 0 &&
						grid.gridControl1.DataRows[0].DetailGrids.Count > 0 &&
						grid.gridControl1.DataRows[0].DetailGrids[0].DataRows.Count > 0 &&
						grid.gridControl1.DataRows[0].DetailGrids[0].DataRows[0].DetailGrids.Count > 0 )
					{
						// The string "0" is treated as having no stored layout, and the level is
						// skipped.
						if ( this.coh.getUser().Guisettings_equipment != "0" )
						{
							grid._setAllGridSettingsDetailGrid(this.coh.getUser().Guisettings_equipment, grid.gridControl1.DataRows[0].DetailGrids[0]);
						}

						if ( this.coh.getUser().Guisettings_haveequipment != "0" )
						{							
							grid._setAllGridSettingsDetailGrid(this.coh.getUser().Guisettings_haveequipment, grid.gridControl1.DataRows[0].DetailGrids[0].DataRows[0].DetailGrids[0]);
						}
					}

					// _endInit closes the _beginInit opened at the start.
					grid._showPlusMinusSign();

					// Cleared before _endInit so that if _endInit throws, finally does not call it
					// a second time.
					initOpen = false;
					grid._endInit();

					// Colouring runs after _endInit, on the finished master rows.
					this.colorCell(grid);				

					// Update and Refresh repaint the grid with its new columns and colours right
					// away.
					grid.gridControl1.Update();	
					grid.gridControl1.Refresh();	

				}
			}
			catch(Exception e)
			{
				if ( e is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if ( e.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				if (initOpen)
					grid._endInit();
				// Runs after a successful, skipped or failed build alike, applying the From/To
				// range to whatever rows exist.
				grid._filterRows();
			}
			}

		}
		#endregion


		private void LogicIO_Selector_editor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// When a combo editor whose parent is exactly a GridControl closes its list, the cell
		/// being edited gets LeaveEdit(false). The test compares exact types, so an editor hosted
		/// by any other control type, including a subclass of GridControl, is ignored.
		/// </summary>
		private void Celleditor_DropDownClosed(object sender, System.EventArgs e)
		{
			if ( ((GridComboBox)sender).Parent.GetType() == typeof(GridControl) )
			{
				GridControl gridcontrol = (GridControl)((GridComboBox)sender).Parent;

				if ( gridcontrol.CurrentCell.IsBeingEdited)
				{
					gridcontrol.CurrentCell.LeaveEdit(false);
				}
			}
		}

		#region Event Handlers

		#region grid1_rowValidationErrorEvent

		/// <summary>
		/// Shows the translated invalid-value message and sets CancelEdit to false so the row edit
		/// is not cancelled. If showing the message fails, the raw exception text is shown instead.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				
				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE,	this.coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region grid1_cellValidationErrorEvent

		/// <summary>
		/// Same behaviour as the row handler, for a single master-grid cell.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{

			try
			{
				e.CancelEdit = false;
				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE,	this.coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);

			}
			catch(Exception ex)
			{

				MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region grid1_cellValueChangedEvent

		/// <summary>
		/// Writes a master-grid edit into the matching Component by reflection and sends it as an
		/// UPDATE. A successful reply replaces the list entry with the returned entity. A rejected
		/// reply or an exception puts the old value back into e.NewValue. It is skipped when the
		/// grid is read-only and, unlike cell_ValueChanging, does not check isReady.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			if ( !this.grid1.gridControl1.ReadOnly )
			{
				// Placeholder so the catch always has something to restore; it is replaced by the
				// cell's current value as the first step of the try.
				object oldValue = new object();
				int editedRowIndex = -1;

				try
				{
					oldValue = ((DataCell)sender).Value;

					string fieldName = ((DataCell)sender).FieldName.ToString();

					// Color is set through the dialog in grid1_dataCellClickEvent, so its row is
					// taken from the cell's own parent row; other fields use the index of the row
					// being edited.
					if ( fieldName == "Color")
					{
						editedRowIndex = ((DataRow)((DataCell)sender).ParentRow).Index;

					}
					else
					{
						editedRowIndex = this.grid1._getEditedRowIndex();
					}

					// Held across the reflection call, the server round trip and the replacement,
					// so the index keeps pointing at the same list entry throughout.
					lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_componentList_Adv)
					{
						// The row index is used directly as the position in M_componentList_Adv.
						Component entityObject = this.entityHolder.M_componentList_Adv[editedRowIndex];

                        // Is component name empty...
                        string propertyName = ((DataCell)sender).FieldName;

                        // Clearing a name to empty or whitespace asks for confirmation. Any answer
                        // other than Yes restores the old value and returns before anything is
                        // changed or sent.
                        if (propertyName == "Name" && e.NewValue.ToString().Trim().Length == 0 &&
                            new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.ARE_YOU_SURE, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language), coh.getConstText(CLIENT_LANGUAGE.COMPONENT_NAME_WILL_BE_EMPTY, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                                e.NewValue = oldValue;
                                e.Cancel = false;
                                return;
                           
                        }  

						Type ot = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.Component);
						// The grid's FieldName is used as the Component property name, so column
						// names must match property names exactly. DeclaredOnly limits this to
						// properties declared on Component itself. A name that is not found throws
						// MissingMethodException, which the catch turns into a restored value and
						// an error box.
						ot.InvokeMember(propertyName,System.Reflection.BindingFlags.DeclaredOnly |
							System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
							System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
							entityObject,
							new object[] {e.NewValue});

						Result result = null;
						// With a null result the entity keeps the value set by reflection and no
						// message is shown.
						result = this.coh.sendChangedEntity(EntityType.COMPONENT,entityObject,Status.UPDATE);

						if(result != null)
						{
							if(result.Succeed)
							{
								if(result.EntityObject is Lanrarex.Ixvario.PDBServer.BusinessEntities.Component)
								{
									// Opdatering af objektet i klienten
									lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_componentList_Adv)
									{										
										// The server's copy replaces the local object, so later
										// edits of this row start from the stored state.
										this.entityHolder.M_componentList_Adv[editedRowIndex] = (Component)result.EntityObject;
									}
								}
							}
							else
							{
								// A rejected update shows the translated error code and keeps the
								// cell's old value.
								e.NewValue = oldValue;
								e.Cancel = false;
								MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}

						// For LM, a silo change also makes the entity holder reload its LM silo
						// data, whatever the outcome of the update.
						if ( this.coh.Plant_type == PLANT_TYPE.LM && fieldName == "FK_Silo_ID")
						{
							Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.retriveLMSilo();
						}
					}
				}
				catch(Exception ex)
				{
					e.NewValue = oldValue;
					e.Cancel = false;

					if ( ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ( ex.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		#region grid1_attributeChanging

		/// <summary>
		/// Handles edits in both detail levels and tells them apart by the row Tag. An
		/// EquipmentList row is updated by reflection and sent with sendChangedEntity. A
		/// HaveEquipment row is updated, given a code string built from its three flags, and sent
		/// with updateHaveEquipmentCode. Rows with no Tag or another Tag type are ignored, as is
		/// everything while the grid is read-only or isReady is false.
		/// </summary>
		private void cell_ValueChanging(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			if ( !this.grid1.gridControl1.ReadOnly && isReady )
			{
				// Captured before the try so both the rejection path and the catch can put it back
				// into e.NewValue.
				object oldValue = ((DataCell)sender).Value;
				
				try
				{
					DataRow parentRow = (DataRow)((DataCell)sender).ParentRow;

					if ( parentRow != null && parentRow.Tag != null )
					{
						if ( parentRow.Tag is Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList )
						{
							Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList eqli = (Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList)parentRow.Tag;

							string propertyName = ((DataCell)sender).FieldName;

							Type ot = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList);
							// FieldName must match an EquipmentList property declared on that
							// type, such as TimeInSec, AfterflowInKg or MillF.
							ot.InvokeMember(propertyName,System.Reflection.BindingFlags.DeclaredOnly |
								System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
								System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
								eqli,
								new object[] {e.NewValue});

							// Only a rejected result restores the old value; a successful result
							// needs no local update.
							Result result = this.coh.sendChangedEntity(EntityType.EQUIPMENT_LIST, eqli, Status.UPDATE);

							if(result != null)
							{
								if ( !result.Succeed )
								{
									e.NewValue = oldValue;
									e.Cancel = false;
									MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}

						}
						else if ( parentRow.Tag is Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment )
						{
							// The code string lists, in F, I, P order, the flags whose value is F,
							// joined by "+". For example F, N, F gives "F+P", and N, F, N gives
							// "I".
							Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment eqli = (Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment)parentRow.Tag;

							string propertyName = ((DataCell)sender).FieldName;

							Type ot = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment);
							// The flag is set on the entity before the code is derived, so the
							// code reflects the new value.
							ot.InvokeMember(propertyName,System.Reflection.BindingFlags.DeclaredOnly |
								System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |
								System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null,
								eqli,
								new object[] {e.NewValue});
							
							// Equipmentlistcode
							if (eqli.FlagF==CODE_FIP.F && eqli.FlagI==CODE_FIP.F && eqli.FlagP==CODE_FIP.F)
							{
								eqli.setCode("F+I+P");
							}
							else if (eqli.FlagF==CODE_FIP.F && eqli.FlagI==CODE_FIP.F && eqli.FlagP==CODE_FIP.N)
							{
								eqli.setCode("F+I");
							}
							else if (eqli.FlagF==CODE_FIP.F && eqli.FlagI==CODE_FIP.N && eqli.FlagP==CODE_FIP.F)
							{
								eqli.setCode("F+P");
							}
							else if (eqli.FlagF==CODE_FIP.F && eqli.FlagI==CODE_FIP.N && eqli.FlagP==CODE_FIP.N)
							{
								eqli.setCode("F");
							}
							else if (eqli.FlagF==CODE_FIP.N && eqli.FlagI==CODE_FIP.F && eqli.FlagP==CODE_FIP.F)
							{
								eqli.setCode("I+P");
							}
							else if (eqli.FlagF==CODE_FIP.N && eqli.FlagI==CODE_FIP.F && eqli.FlagP==CODE_FIP.N)
							{
								eqli.setCode("I");
							}
							else if (eqli.FlagF==CODE_FIP.N && eqli.FlagI==CODE_FIP.N && eqli.FlagP==CODE_FIP.F)
							{
								eqli.setCode("P");
							}
							
							// All three flags N match none of the branches above, so the entity
							// keeps its previous code when it is sent.
							Result result = this.coh.updateHaveEquipmentCode(eqli);

							if(result != null)
							{
								if ( !result.Succeed )
								{
									e.NewValue = oldValue;
									e.Cancel = false;
									MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}

						}


					}

				}
				catch(Exception ex)
				{
					e.NewValue = oldValue;
					e.Cancel = false;

					if ( ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ( ex.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		#region cell_KeyDown
		/// <summary>
		/// Enter toggles the first detail grid of the current row, but only when that row is not
		/// being edited. Pressing Ctrl alone opens the grid's context menu.
		/// </summary>
		private void cell_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if ( (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return) ) 
				{

					// The current row is cast to DataRow; any other row type throws and is
					// reported by the catch.
					if ( grid1.gridControl1.CurrentRow != null && !((DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited )
					{
						if ( ((DataRow)grid1.gridControl1.CurrentRow).DetailGrids.Count > 0 )
						{
							if ( ((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapsed )
							{
								((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Expand();
							}
							else
							{
								((DataRow)grid1.gridControl1.CurrentRow).DetailGrids[0].Collapse();
							}
						}
					}
				}
				else if ( e.KeyCode == Keys.ControlKey )
				{
					// The menu appears only when there is a current row.
					DataRow dataRow = (DataRow)grid1.gridControl1.CurrentRow;

					if ( dataRow != null )
					{							
						int w = this.grid1.gridControl1.Width;
						int h = this.grid1.gridControl1.Height;

						this.grid1.gridControl1.ContextMenu.Show(this.grid1.gridControl1, new Point(h/2, h/2));
					}
				}
				else if ( (grid1.gridControl1.CurrentCell != null) && (grid1.gridControl1.CurrentCell.ParentColumn.FieldName == "MinRateKgSec") )
				{
					GridMaskedTextBox maskedCell = (GridMaskedTextBox)grid1.gridControl1.CurrentCell.CellEditor;
					Console.WriteLine(maskedCell.Text.Length.ToString());
				}

			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}
		#endregion

		#region equipmentListDetailGrid_CollapsedChanged
		private void equipmentListDetailGrid_CollapsedChanged(object sender, EventArgs e)
		{
			
		}
		#endregion

		#region cell_ValidationError

		/// <summary>
		/// Same behaviour as the grid-level validation handlers, attached to detail-template cells.
		/// </summary>
		private void cell_ValidationError(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				
				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE,	this.coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region row_ValidationError

		/// <summary>
		/// Row-level counterpart for detail rows; it shows the same message and does not cancel the
		/// edit.
		/// </summary>
		private void row_ValidationError(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				e.CancelEdit = false;
				
				MessageBox.Show(this.coh.getConstText(CLIENT_LANGUAGE.INVALID_VALUE	,this.coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region cell_Click
		
		/// <summary>
		/// When the current cell's editor is a GridComboBox, one click enters edit mode and drops
		/// the list immediately. Nothing happens on a read-only grid. The editor type is read from
		/// the grid's current cell, while EnterEdit is called on the clicked sender.
		/// </summary>
		private void cell_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ( this.grid1.gridControl1.CurrentCell != null 
					&& !this.grid1.gridControl1.ReadOnly 
					&& ((DataCell)this.grid1.gridControl1.CurrentCell).CellEditor is GridComboBox )
				{
					((Cell)sender).EnterEdit();
					((GridComboBox)((DataCell)this.grid1.gridControl1.CurrentCell).CellEditor).DroppedDown = true;
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion
		#endregion

		/// <summary>
		/// Paints each master-row Color cell in the colour it stores, read as an ARGB int. For
		/// example -65536 (0xFFFF0000) gives opaque red. Back and fore colour are set alike so the
		/// number itself does not show. Null values are skipped, and a value that is not an int
		/// throws InvalidCastException, which is reported.
		/// </summary>
		public void colorCell(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			try
			{
				// Locks the grid wrapper object; buildGrid locks the control and buildGridInvoker
				// locks gridControl1, so this lock does not exclude either of them.
				lock(grid)
				{
					foreach ( DataRow row in grid.gridControl1.DataRows )
					{
						foreach ( Cell c in row.Cells )
						{
							if ( c.FieldName == "Color" && c.Value != null )
							{
								int v =  (int)c.Value;																	
								int u =  (int)v;																
								Color col = Color.FromArgb(u);
								c.BackColor = col;
								c.ForeColor = col;
							}									
						}
					}	
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// On Alt+Down the current cell enters edit mode and DoEvents lets the grid finish that
		/// before the cell's GridComboBox list is dropped. Cells whose editor is not a combo only
		/// enter edit mode.
		/// </summary>
		private void DataRowTemplate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Back (8) OR Space (32) is 40, the value of Keys.Down, so this matches Alt+Down.
				if ( (e.KeyData == (Keys.Back | Keys.Alt | Keys.Space)) ) 
				{

					((Cell)grid1.gridControl1.CurrentCell).EnterEdit();

					Application.DoEvents();

					if ( (grid1.gridControl1.CurrentCell != null) && ((DataCell)grid1.gridControl1.CurrentCell).CellEditor is GridComboBox )
					{
						((GridComboBox)((DataCell)grid1.gridControl1.CurrentCell).CellEditor).DroppedDown = true;
					}
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Fills the first detail grid of every master row that has one by calling the initializing
		/// handler directly with new event args, and skips rows without a detail grid. The handler
		/// appends rows with AddNew and never clears, so a grid filled already gets its equipment
		/// rows a second time.
		/// </summary>
		public void ForceBuildOfDetailGrids(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			for (int i = 0; i < grid.gridControl1.DataRows.Count; i++)
			{
				if (grid.gridControl1.DataRows[i].DetailGrids.Count > 0) 
				{
					this.grid1_initializingDetailGridEvent(null, new Xceed.Grid.InitializingDetailGridEventArgs(grid.gridControl1.DataRows[i].DetailGrids[0]));
				}
			}
		}

		/// <summary>
		/// Fills a new first-level detail grid with the equipment-list rows of its parent
		/// component, but only when the user's P_equipment_and_haveequipment is 1 or 2. Each row
		/// stores its EquipmentList in Tag and copies its values into the matching cells, skipping
		/// cells the template lacks. isReady is forced false while rows are written so
		/// cell_ValueChanging ignores them, and finally restores its earlier value.
		/// </summary>
		private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			bool storeIsReady = this.isReady;

			try
			{
				if ( (this.coh.getUser().P_equipment_and_haveequipment == 1 || this.coh.getUser().P_equipment_and_haveequipment == 2) )
				{
					// Indexed by FK_Scale_ID for ROD_MILL. LOCAL_COMPONENT4 or 5 sets index 1,
					// LOCAL_COMPONENT6 index 2 and LOCAL_COMPONENT7 index 3. Indexes 0, 4 and 5
					// stay false, so ROD_MILL rows on those scales never appear. A ROD_MILL scale
					// id of 6 or more, or below 0, throws IndexOutOfRangeException.
					bool[] localComponentExists = new bool[6];

					if ( this.coh.Plant_type == PLANT_TYPE.ROD_MILL )
					{
                        Lanrarex.Ixvario.PDBServer.BusinessEntities.PlantDefinitionList plantDefList = null;	
						// Plant definition 1 is requested from the server on every detail-grid
						// initialization. A failed result leaves all flags false, which hides
						// every ROD_MILL equipment row.
						Result result = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getPlantDefinition(1);

						if ( result.Succeed )
						{
							plantDefList = (PlantDefinitionList)result.EntityObject;
								
							for ( int i = 0; i < plantDefList.List.Count; i++ )
							{
								Lanrarex.Ixvario.PDBServer.BusinessEntities.PlantDefinition pd = (PlantDefinition)plantDefList.List[i];
								if ( pd.PlantType == this.coh.Plant_type && pd.Visible == 1)
								{
									// Names are upper-cased and compared with the CLIENT_LANGUAGE
									// member names; only entries of the current plant type with
									// Visible equal to 1 count.
									if	( pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.LOCAL_COMPONENT4.ToString() ||
										pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.LOCAL_COMPONENT5.ToString() )
									{
										localComponentExists[1] = true;
									}
									else if ( pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.LOCAL_COMPONENT6.ToString() )
									{
										localComponentExists[2] = true;
									}
									else if ( pd.ComponentName.ToUpper() == CLIENT_LANGUAGE.LOCAL_COMPONENT7.ToString() )
									{
										localComponentExists[3] = true;
									}
								}
							}
						}

					}

					this.isReady = false;

					// The parent grid's data source must be a ComponentList_Adv; any other type
					// makes the cast throw, and the catch reports it.
					Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentList_Adv componentList = (ComponentList_Adv)e.Grid.ParentGrid.DataSource;

					if ( componentList != null )
					{
						lock(this.grid1.gridControl1)
						{
							// Every component's EquipmentListHT is scanned, not just this row's,
							// and entries are matched on FK_Component_ID, so the work grows with
							// all equipment lists in the list.
							foreach ( Lanrarex.Ixvario.PDBServer.BusinessEntities.Component comp in componentList )
							{
					
								foreach ( DictionaryEntry de in comp.EquipmentListHT )
								{
									Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList entityObject = (EquipmentList)de.Value;

									// The parent row's Id cell must hold an int; the match uses
									// that value rather than the component being iterated.
									if ( entityObject.FK_Component_ID == (int)((Xceed.Grid.CellRow)e.Grid.ParentDataRow).Cells["Id"].Value )
									{
										// The short-circuit means localComponentExists is only
										// indexed for ROD_MILL; every other plant type shows all
										// matching entries.
										if( this.coh.Plant_type != PLANT_TYPE.ROD_MILL || localComponentExists[entityObject.FK_Scale_ID])
										{																					

											// Entries on scales above the number of active scales
											// are hidden; with 2 active scales, FK_Scale_ID 1 and
											// 2 show and 3 does not.
											if(coh.NoOfActiveScalesOnPlant >= entityObject.FK_Scale_ID)
											{
												// AddNew opens a new row; the cells are filled and
												// EndEdit commits it. The Tag links the row to its
												// entity for cell_ValueChanging and for the
												// have-equipment level below.
												Xceed.Grid.DataRow dataRow = e.Grid.DataRows.AddNew();

												dataRow.Tag = entityObject;

												// Each cell is written only if the plant type's
												// template has that column, so one method serves all
												// templates.
												if ( ((Xceed.Grid.CellRow)dataRow).Cells["Id"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["Id"].Value			= entityObject.Id;
													((Xceed.Grid.CellRow)dataRow).Cells["Id"].ReadOnly = true;
													((Xceed.Grid.CellRow)dataRow).Cells["Id"].Visible = false;
												}
									
												// Scale is locked per row, so the scale assignment
												// cannot be edited here.
												if ( ((Xceed.Grid.CellRow)dataRow).Cells["Scale"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["Scale"].Value	= entityObject.FK_Scale_ID;
													((Xceed.Grid.CellRow)dataRow).Cells["Scale"].ReadOnly = true;
												}

												if ( ((Xceed.Grid.CellRow)dataRow).Cells["TimeInSec"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["TimeInSec"].Value	= entityObject.TimeInSec;
												}

												if ( ((Xceed.Grid.CellRow)dataRow).Cells["AfterflowInKg"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["AfterflowInKg"].Value	= entityObject.AfterflowInKg;
												}

												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MaxAfterflowInKg"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MaxAfterflowInKg"].Value	= entityObject.MaxAfterflowInKg;
												}
								
												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MillSpeedDigital"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MillSpeedDigital"].Value	= entityObject.MillSpeedDigital;
												}

												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MillSpeedAnalog"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MillSpeedAnalog"].Value	= entityObject.MillSpeedAnalog;
												}

												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MillF"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MillF"].Value	= entityObject.MillF;
												}
								
												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MillI"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MillI"].Value	= entityObject.MillI;
												}
								
												if ( ((Xceed.Grid.CellRow)dataRow).Cells["MillP"] != null )
												{
													((Xceed.Grid.CellRow)dataRow).Cells["MillP"].Value	= entityObject.MillP;
												}

												((Xceed.Grid.CellRow)dataRow).EndEdit();
											}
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
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.isReady = storeIsReady;
			}
		}

		/// <summary>
		/// Fills a second-level grid from the parent equipment row's HaveEquipmentHT, keeping only
		/// entries whose FK_EquipmentList_ID equals the parent row's Id. It does nothing when the
		/// parent Tag is not an EquipmentList. Exceptions are logged and shown without the
		/// DataValidatingException handling used elsewhere, and isReady is not changed here.
		/// </summary>
		private void equipmentListDetailGrid_InitializingDetailGrid(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			try 
			{
				if ( ((Xceed.Grid.DataRow)e.Grid.ParentDataRow).Tag != null && ((Xceed.Grid.DataRow)e.Grid.ParentDataRow).Tag is Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList )
				{
					lock(this.grid1.gridControl1)
					{
						foreach(DictionaryEntry de in ((Lanrarex.Ixvario.PDBServer.BusinessEntities.EquipmentList)((Xceed.Grid.DataRow)e.Grid.ParentDataRow).Tag).HaveEquipmentHT)
						{
							Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment entityObject = (Lanrarex.Ixvario.PDBServer.BusinessEntities.HaveEquipment)de.Value;

							// The parent's hidden Id cell holds the EquipmentList Id set when the
							// outer row was added.
							if ( entityObject.FK_EquipmentList_ID == (int)((Xceed.Grid.CellRow)e.Grid.ParentDataRow).Cells["Id"].Value)
							{
								// Each new row keeps its HaveEquipment in Tag, which is how
								// cell_ValueChanging recognises a flag edit.
								Xceed.Grid.DataRow dataRow2 = e.Grid.DataRows.AddNew();

								dataRow2.Tag = entityObject;

								if ( ((Xceed.Grid.CellRow)dataRow2).Cells["Id"] != null )
								{
									((Xceed.Grid.CellRow)dataRow2).Cells["Id"].Value			= entityObject.Id;
									((Xceed.Grid.CellRow)dataRow2).Cells["Id"].ReadOnly = true;
									((Xceed.Grid.CellRow)dataRow2).Cells["Id"].Visible = false;
								}
					
								if ( ((Xceed.Grid.CellRow)dataRow2).Cells["FK_LogicIO_ID"] != null )
								{
									((Xceed.Grid.CellRow)dataRow2).Cells["FK_LogicIO_ID"].Value= entityObject.FK_LogicIO_ID;
								}

								if ( ((Xceed.Grid.CellRow)dataRow2).Cells["FlagF"] != null )
								{
									((Xceed.Grid.CellRow)dataRow2).Cells["FlagF"].Value		= entityObject.FlagF;
								}

								if ( ((Xceed.Grid.CellRow)dataRow2).Cells["FlagI"] != null )
								{
									((Xceed.Grid.CellRow)dataRow2).Cells["FlagI"].Value		= entityObject.FlagI;
								}

								if ( ((Xceed.Grid.CellRow)dataRow2).Cells["FlagP"] != null )
								{
									((Xceed.Grid.CellRow)dataRow2).Cells["FlagP"].Value		= entityObject.FlagP;
								}

								((Xceed.Grid.CellRow)dataRow2).EndEdit();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region grid1_attributeDoubleClickEvent

		/// <summary>
		/// A click on a Color cell of an editable grid opens a colour dialog limited to the basic
		/// palette. OK stores the chosen colour's ARGB int in the cell and paints it, while any
		/// other result repaints the cell from its original value. Setting Value is an ordinary
		/// cell change, and grid1_cellValueChangedEvent has a Color case that finds the row from
		/// the cell itself.
		/// </summary>
		private void grid1_dataCellClickEvent(object sender, EventArgs e)
		{
			if ( !this.grid1.gridControl1.ReadOnly )
			{
				bool enableCellMouseClick = true;

				try
				{
					if ( ((DataCell)sender).FieldName == "Color" )
					{
						switch(this.coh.Plant_type)
						{
							case PLANT_TYPE.COMPONENT_HANDLING:
								COMPONENT_TYPE componentType = 0;

								if ( ((DataCell)sender).ParentRow.Cells["ComponentType"] != null )
									componentType = (COMPONENT_TYPE)((DataCell)sender).ParentRow.Cells["ComponentType"].Value;

								break;


							case PLANT_TYPE.SINGLEPATH:
								COMPONENT_TYPE cpis = 0;

								if ( ((DataCell)sender).ParentRow.Cells["ComponentType"] != null )
									cpis = (COMPONENT_TYPE)((DataCell)sender).ParentRow.Cells["ComponentType"].Value;

								break;

					
							case PLANT_TYPE.ROD_MILL:
								COMPONENT_TYPE cprm = 0;

								if ( ((DataCell)sender).ParentRow.Cells["ComponentType"] != null )
									cprm = (COMPONENT_TYPE)((DataCell)sender).ParentRow.Cells["ComponentType"].Value;

								break;

							case PLANT_TYPE.LM:
								break;
						}

						if ( enableCellMouseClick )
						{
							((DataCell)sender).ForeColor = Color.Transparent; 
						
							// The cast requires an int in the cell; a null or non-int value throws
							// here, the dialog does not open and the catch reports it.
							int origValue = (int)((DataCell)sender).Value;

							ColorDialog fontDialog = new ColorDialog();
							// With AnyColor and AllowFullOpen off, only the basic colours are
							// offered and custom colours cannot be defined.
							fontDialog.AnyColor = false;
							fontDialog.AllowFullOpen = false;
							fontDialog.ShowHelp = false;

							DialogResult dlgRes = fontDialog.ShowDialog();

							if (dlgRes == DialogResult.OK)
							{
								Color installFont = fontDialog.Color;

								((DataCell)sender).BackColor = installFont;
								((DataCell)sender).ForeColor = installFont;		
								((DataCell)sender).Value = installFont.ToArgb();
								Console.WriteLine(installFont.ToArgb().ToString());
							}
							else
							{
								((DataCell)sender).BackColor = Color.FromArgb(origValue);
								((DataCell)sender).ForeColor = Color.FromArgb(origValue);
							}
						}
					}
				}
				catch(Exception ex)
				{
					if ( ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if ( ex.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		#region From/To

		/// <summary>
		/// While isReady is true, a change first saves the layout and bounds, which already picks
		/// up the new From value from the spinner. It then sets it on the user again, refilters
		/// rows and invalidates the grid and its child controls so they repaint.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if ( isReady )
				{
					this.saveGridSettings();
					this.coh.getUser().Guisettings_comp_from = (int)this.grid1.numericUpDownFrom.Value;
					this.grid1._filterRows();
					this.grid1.gridControl1.Invalidate(true);
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Mirror of the From handler for the upper bound, saved as Guisettings_comp_to.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if ( isReady )
				{
					this.saveGridSettings();
					this.coh.getUser().Guisettings_comp_to = (int)this.grid1.numericUpDownTo.Value;
					this.grid1._filterRows();
					this.grid1.gridControl1.Invalidate(true);
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
	
		}

		#endregion

		/// <summary>
		/// Shared commit handler for every combo editor in this control. It ends the current row's
		/// edit so the picked value is committed at once, and for LM it removes components whose
		/// type is no longer allowed. It always works on grid1's current row, whichever grid raised
		/// the event.
		/// </summary>
		private void componentTypeComboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				// A current row that is not a DataRow makes this cast throw, and the catch reports
				// it.
				if ( (DataRow)grid1.gridControl1.CurrentRow != null )
				{
					if ( ((DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited )
					{
						((DataRow)grid1.gridControl1.CurrentRow).EndEdit();
					}

					// LM: only components of the allowed types stay on the list
					if ( this.coh.Plant_type == PLANT_TYPE.LM )
					{
						// Runs after EndEdit, so a type just changed to a disallowed one is
						// already on the entity and the component is removed from the local list.
						removeUnwantedComponents();
					}
				}
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The silo, replacement, mill, flag, group and logic-I/O combos all forward to the same
		/// commit handler.
		/// </summary>
		private void siloIdComboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void alternativComponentIdComboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void millSpeedDigital_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}
		private void MillF_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}
		private void MillI_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}
		private void MillP_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}
		private void FlagF_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void FlagI_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void FlagP_comboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void cbComponentGroupEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}

		private void CellEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.componentTypeComboEditor_SelectionChangeCommitted( sender,  e);
		}	

		/// <summary>
		/// Unsubscribes the control from entity updates and hides it. Hiding raises
		/// OnVisibleChanged, which saves the grid layout once the start form is loaded.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception ex)
			{
				if ( ex is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if ( ex.InnerException is DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// BeginInvoke queues buildGridInvoker on the control's thread without waiting. Updates
		/// that arrive before the window handle exists are dropped.
		/// </summary>
		private void guiDelegate_componentUpdateEvent(int listIndex)
		{
			if ( this.IsHandleCreated )
				this.BeginInvoke (new GuiDelegates.ComponentUpdateDelegate  (this.buildGridInvoker),new object[]{listIndex});
		}

		/// <summary>
		/// Refreshes the detail grids of the master row at listIndex through UpdateDetailGrids,
		/// then recolours and refilters. It passes the collection names EquipmentListHT and
		/// HaveEquipmentHT with Id as key for both levels. For LM, unwanted components are removed
		/// first and listIndex is clamped to the last position. isReady is left true at the end.
		/// </summary>
		private void buildGridInvoker(int listIndex)
		{
			if(coh.Plant_type==PLANT_TYPE.LM)
			{
				removeUnwantedComponents();

				// Clamping example: after removal leaves 5 components, listIndex 7 becomes 4; an
				// empty list gives -1 and the method returns without touching the grid.
				if(listIndex>this.entityHolder.M_componentList_Adv.Count-1)
				{
					listIndex=this.entityHolder.M_componentList_Adv.Count-1;
					if(listIndex<0)
					{
						return;
					}
				}

			}

            lock (this.grid1.gridControl1)
			{
                // Off during the refresh so rows written by UpdateDetailGrids are not sent back to
                // the server by cell_ValueChanging.
                this.isReady = false;
                grid1.UpdateDetailGrids(listIndex, "EquipmentListHT", "Id", false, "HaveEquipmentHT", "Id", false);	
				this.colorCell(grid1);
				grid1._filterRows();
				this.isReady = true;
			}
		}

		/// <summary>
		/// Asks for a component number and fetches that single component from the server. It sets
		/// the component's type to BULK and sends the change. If the server accepts it and no
		/// component with the same Id is already in M_componentList_Adv, it is appended and the
		/// grid is sorted, recoloured and refiltered. int.Parse throws FormatException on
		/// non-numeric input, and this handler has no catch.
		/// </summary>
		private void btnAddLMComponent_Click(object sender, System.EventArgs e)
		{
			AddLMComponentDialog addDlg = new AddLMComponentDialog("Indtast komponent nr.:");
			DialogResult result = addDlg.ShowDialog();
			if(result==DialogResult.OK)
			{
				int compid= int.Parse(addDlg.resultText.Trim());
				// Equal lower and upper bounds request exactly that one component number.
				Result res = this.coh.getComponentRange(compid,compid);
				if(res.Succeed)
				{
					ComponentList cl=(ComponentList)res.EntityObject;
					// Any count other than one shows a message and returns without changing
					// anything.
					if(cl.List.Count==1)
					{
						Component comp=(Component)cl.List[0];
						// BULK is one of the types removeUnwantedComponents keeps, so the added
						// component survives the LM filtering.
						comp.ComponentType= COMPONENT_TYPE.BULK;
						res=this.coh.sendChangedEntity(EntityType.COMPONENT,comp,Status.UPDATE);
						Component c=null;
						// If the update is rejected, c stays null and the list is left unchanged
						// without a message.
						if(res.Succeed)
						{
							c=(Component)res.EntityObject;
						}

						lock(this.entityHolder.M_componentList_Adv)
						{

							if(c!=null)
							{
								bool found=false;
								// Duplicate check by Id, so adding a component already on the list
								// does nothing.
								foreach(Component comp1 in this.entityHolder.M_componentList_Adv)
								{
									if(comp1.Id==c.Id)
									{
										found=true;
										break;
									}
								}

								if(!found)
								{
									this.entityHolder.M_componentList_Adv.Add(c);
									// Sorting, colouring and filtering happen only when the Id
									// column exists.
									if(this.grid1.gridControl1.Columns["Id"]!=null)
									{
										this.grid1.gridControl1.Columns["Id"].SortDirection=Xceed.Grid.SortDirection.Ascending;
										this.colorCell(this.grid1); 
										this.grid1._filterRows();
									}
								
								}
							}
						}
						
					}
					else
					{
						MessageBox.Show("Komponent ikke fundet");
						return;
					}
				}
				else
				{
					MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
		}

		private void alternativComponentIdComboEditor_DropDown(object sender, EventArgs e)
		{
		}


		
		#region Private void removeUnwantedComponents(...)
		
		/// <summary>
		/// Removes from M_componentList_Adv every component whose type is not one of the ten
		/// allowed types, BULK through REGULATIVE. This drops LIQUIDFEED, PREMIX, LM, FAT,
		/// CONVERSION and any other type. Only the local list changes and nothing is sent to the
		/// server. It locks this control, the same object buildGrid locks.
		/// </summary>
		private void removeUnwantedComponents()
		{
			lock(this)
			{
				ArrayList indexArr = new ArrayList();

				// The first pass only collects positions; removing while scanning forward would
				// shift later items and skip some.
				for(int i = 0; i<this.entityHolder.M_componentList_Adv.Count; i++)
				{
					Component c=this.entityHolder.M_componentList_Adv[i];

					if( c.ComponentType!=COMPONENT_TYPE.BULK &&
						c.ComponentType!=COMPONENT_TYPE.RECIPE &&
						c.ComponentType!=COMPONENT_TYPE.MINERAL &&
						c.ComponentType!=COMPONENT_TYPE.PIGMENT &&
						c.ComponentType!=COMPONENT_TYPE.CHEMICAL &&
						c.ComponentType!=COMPONENT_TYPE.MICRO &&
						c.ComponentType!=COMPONENT_TYPE.WATER &&
						c.ComponentType!=COMPONENT_TYPE.MICROCHEMICAL &&
						c.ComponentType!=COMPONENT_TYPE.REGULATIVECHEMICAL &&
						c.ComponentType!=COMPONENT_TYPE.REGULATIVE)

						indexArr.Add(i);
				}

				// Remove from the highest index down so the remaining indices stay valid
				indexArr.Reverse();
		
				foreach( int element in indexArr)
				{
					// When the row about to go is the last data row, the current row first moves
					// to the row above, or to none if it is the only row. With 4 rows, removing
					// position 3 makes row 2 current.
					if ( this.grid1.gridControl1.DataRows.Count == element + 1 )
					{
						if ( element > 0 )
						{
							this.grid1.gridControl1.CurrentRow = (Row)this.grid1.gridControl1.DataRows[element - 1];
						}
						else
						{
							this.grid1.gridControl1.CurrentRow = null;
						}
					}

					// Positions refer to the bound list; grid rows are compared with them above on
					// the assumption that rows follow list order.
					this.entityHolder.M_componentList_Adv.RemoveAt(element);
				}
			}
		}

		#endregion

	}
}
