/*
 * Shows the log-order list in a grid, with a detail grid of batch components under each order, and
 * lets users with the right permission change an order's status. setData or btnRefresh_Click runs
 * buildGrid, which fetches orders and content batches through getServerData into entityHolder and
 * binds the order list. It then shapes the grid's columns by plant type, restores the user's saved
 * layout and adds a detail template. The grid's events write a status edit back to the server, and
 * they fill each detail grid from the cached content batches when it is first opened. Column
 * layout is saved to the user record before each rebuild and when the control is hidden.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Editors;


using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;



namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for LogOrders.
	/// </summary>
	public class LogOrders : SuperCC
	{
		/// <summary>
		/// The bottom bar, panel1, holds the Close and Refresh buttons and a red info label; panel2
		/// and panel3 fill the rest and host the grid.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Wrapper grid whose inner gridControl1 is reached directly for columns, current row and
		/// detail templates.
		/// </summary>
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Refetches the data and rebuilds the whole grid on click.
        /// </summary>
        private Button btnRefresh;
		/// <summary>
		/// Last column-settings string read from the grid by saveGridSettings; it is only written
		/// there and copied to the user record.
		/// </summary>
		private String gridSettings = "";

		/// <summary>
		/// The grid event handlers are attached once here, so rebuilding the grid in buildGrid does
		/// not subscribe them again.
		/// </summary>
		public LogOrders()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Must run after InitializeComponent, because the designer code sets Tag to an empty
			// string and would overwrite this value.
			this.Tag = "P_logorders";

            // Routes the wrapper grid's validation, value-change and detail-initialisation events
            // to the handlers further down.
            grid1.cellValidationErrorEvent += 
                new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
            grid1.rowValidationErrorEvent +=
                new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
            grid1.cellValueChangedEvent += 
                new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
            grid1.initializingDetailGridEvent +=
                new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(this.grid1_initializingDetailGridEvent);

		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the rest is left to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1.SuspendLayout();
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
			this.panel1.Location = new System.Drawing.Point(0, 432);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 48);
			this.panel1.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 3;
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
			this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(792, 432);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 432);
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
			this.grid1._SetGridHeight = 432;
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
			this.grid1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(792, 432);
			this.grid1.TabIndex = 1;
			this.grid1.Tag = "";
			// 
			// btnRefresh
			// 
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefresh.Location = new System.Drawing.Point(112, 12);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 10;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// LogOrders
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "LogOrders";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(792, 480);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>
		/// Entry point that prepares help, runs the base class's doInheritedWork and then builds
		/// the grid, in that order. Any exception is reported rather than rethrown.
		/// </summary>
		public void setData()
		{
			try
			{
				// Help keywords are set before the grid is built, so they apply even if building
				// the grid fails.
				setupHelpProvider();
				doInheritedWork();
				buildGrid();
			}
			catch (Exception ex)
			{
				// The same three-way handling appears in every handler. A DataValidatingException,
				// thrown directly or wrapped as the inner exception, gets a translated message.
				// Anything else is logged with its stack trace and shown raw in an error box.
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}








		/// <summary>
		/// Attaches help topics to the control itself and to the Close button through the inherited
		/// helpProvider1.
		/// </summary>
		private void setupHelpProvider() 
		{
			helpProvider1.SetHelpKeyword(this, "Bestillinger.htm");
			helpProvider1.SetShowHelp(btnClose, true);
			helpProvider1.SetHelpKeyword(this.btnClose, "Luk6.htm");
			helpProvider1.SetHelpNavigator(this.btnClose, HelpNavigator.Topic);
		}

		/// <summary>
		/// Captures the current column layout and stores it on the logged-in user, then sends that
		/// user record to the server as an update.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				// Nothing is saved when the grid, the holder or the user is missing, so a call
				// during early setup does nothing.
				if( grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					// A settings string that trims to "###" is not stored, so the user's existing
					// saved layout is kept in that case.
					if( gridSettings.Trim() != "###")
					{
						// The layout is kept in the user's Guisettings_logorder, which buildGrid
						// reads back through _setAllGridSettings.
						coh.getUser().Guisettings_logorder = gridSettings;
						this.sendChangedUserData( Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType.USERDATA, 
							coh.getUser(), Status.UPDATED );
					}
				}
			}
			catch (Exception ex)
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Layout is saved when the control becomes hidden, and the grid gets focus when it is
		/// shown. Both happen only after the start form has loaded.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			// Guarding on StartFormIsLoaded keeps visibility changes made while the application is
			// still starting from saving or focusing.
			if (coh.StartFormIsLoaded)
			{
				// Vi kommer ud
				if (!this.Visible)
				{
					saveGridSettings();
				}
				else
				{
					grid1.Focus();
				}
			}
		}

		/// <summary>
		/// Unsubscribes from entity updates and then hides the control. The Hide call triggers
		/// OnVisibleChanged, which saves the grid layout.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				// The unsubscribe step runs first, so if it throws, the control stays visible and
				// the error is shown.
				unsubscribeFromEntity();
				this.Hide();
			}
			catch (Exception ex)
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Rebuilds the grid from fresh server data. It ends any pending edit, saves the old
		/// layout, fetches, rebinds, then configures columns for the plant type, the Status editor,
		/// read-only state and the detail template. It finishes by restoring the user's layout and
		/// applying language.
		/// </summary>
		public void buildGrid()
		{
			// Locks on the control instance, so two rebuilds, such as Refresh during setData, do
			// not interleave.
			lock (this)
			{
				try 
				{
					/* Hvis mit datasource i gridden bliver restet, vil den gammel værdi
					 * af den redigerede række ikke komme add til noget. 
					 * Derfor skal evt. redigneringen slutte først */
					if( grid1.gridControl1.CurrentRow != null &&
						grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).EndEdit();
						}
						catch 
						{
							((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
						}
					}

					// Vi gemmer settings for den forrige grid
					saveGridSettings();

					// Without an entityHolder nothing is fetched or rebound; only the edit ending
					// and layout save above take effect.
					if( entityHolder != null )
					{
						// Replaces both cached lists on success; on failure the previous lists
						// stay and are rebound.
						getServerData();

						// Column changes are made between _beginInit and _endInit, so the grid
						// applies them together.
						grid1._beginInit();
						// Binds the freshly fetched order list; editing and detail rows later
						// index this same list by row position.
						grid1._SetDataSource( entityHolder.M_LogOrderList_Adv);


						// COMMUNES core
						grid1._RemoveColumn("Tid");
						// These three columns are removed for every plant type before the
						// type-specific trimming below.
						grid1._RemoveColumn("RetAf");
						grid1._RemoveColumn("GridId");

						// Exactly one of the four plant-type branches runs. Each removes unwanted
						// columns, sets the display order and attaches a viewer to OrderedAmount.
						// An unmatched plant type keeps all remaining columns.
						if( ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.Confectionery_plant_type )
						{
							ArrayList gridCBCutColumns = new ArrayList();
							gridCBCutColumns.AddRange(new String[] {
								"PcIdClient", "PcId","SiloId",  "ScaleIdClient", "IfComponentId", 
								"Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4",  "Ana_v_5",  "Ana_v_6",
								"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12",
								"Priority", "MixId", "MixName", "MixtureId",   "ReceiverId", "OrderType", 
								"MixSiloId1", "MixSiloId2", "DeliveryPlantId", "PercentOfMixSilo1", "PercentOfMixSilo2", "Amount"});
							
							// Confectionery hides the analysis values, the mix and silo fields,
							// Priority and Amount. Only the columns in the order list below remain
							// in use.
							grid1._RemoveColumns( gridCBCutColumns );

							ArrayList CBCheckOrder = new ArrayList();
							CBCheckOrder.AddRange(new String[] 
								{	"Id","DatoTid", "IfMixesId","ScaleId","OrderedAmount", "Status"}); 
							// Sets the visible column order; columns not named keep their position
							// after these.
							grid1._setColumnPosition( CBCheckOrder );
						
							// Confectionery shows OrderedAmount with no decimals, so a stored 12.6
							// displays as a whole number.
							DecimalCellViewer con_0Viewer = new DecimalCellViewer( (int)DecimalCellViewer.DECIMALS._0);
                            if (grid1.gridControl1.Columns["OrderedAmount"] != null)
							{
								grid1.gridControl1.Columns["OrderedAmount"].CellViewer = con_0Viewer;
							}
						}
						else if( ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.Liquid_plant_type )
						{
							// Liquid plants keep MixId and MixName, which are absent from this
							// removal list, and drop Priority and the mix-silo fields.
							ArrayList gridCBLiquidCutColumns = new ArrayList();
							gridCBLiquidCutColumns.AddRange(new String[] {
								"PcIdClient", "PcId", "SiloId","ScaleIdClient", "IfComponentId", 
								"Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4",  "Ana_v_5",  "Ana_v_6",
								"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12",
								"Priority",
                                "MixtureId", "ReceiverId", "OrderType",
								"MixSiloId1", "MixSiloId2", "DeliveryPlantId", "PercentOfMixSilo1",
                                "PercentOfMixSilo2", "Amount"});
							
							grid1._RemoveColumns( gridCBLiquidCutColumns );

							ArrayList CBLiquidCheckOrder = new ArrayList();
							CBLiquidCheckOrder.AddRange(new String[] 
								{	"Id","DatoTid", "IfMixesId","ScaleId","OrderedAmount", "Status", 
								"Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4",  "Ana_v_5",  "Ana_v_6",
								"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12"
                                });
							grid1._setColumnPosition( CBLiquidCheckOrder );
						
							// Liquid and feed plants show OrderedAmount with one decimal.
							DecimalCellViewer con_1Viewer = new DecimalCellViewer( (int)DecimalCellViewer.DECIMALS._1);
							if (grid1.gridControl1.Columns["OrderedAmount"] != null)
							{
								grid1.gridControl1.Columns["OrderedAmount"].CellViewer = con_1Viewer;
							}
						}
						else if( ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.Feed_plant_type )
						{
							// Feed plants keep SiloId and Priority, which are absent from this
							// removal list, and place Priority last in the column order.
							ArrayList gridCBFeedCutColumns = new ArrayList();
							gridCBFeedCutColumns.AddRange(new String[] {
								"PcIdClient", "PcId", "ScaleIdClient", "IfComponentId", 
								"Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4",  "Ana_v_5",  "Ana_v_6",
								"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12",
                                "MixtureId", "ReceiverId", "OrderType",
								"MixSiloId1", "MixSiloId2", "DeliveryPlantId", "PercentOfMixSilo1","PercentOfMixSilo2", "Amount"});
                            
							grid1._RemoveColumns( gridCBFeedCutColumns );

							ArrayList CBFeedCheckOrder = new ArrayList();
							CBFeedCheckOrder.AddRange(new String[] 
								{	
									"Id",
									"DatoTid", 
									"IfMixesId",
									"SiloId", 
									"ScaleId",
									"OrderedAmount", 
									"Status", 
									"Ana_v_1", 
									"Ana_v_2", 
									"Ana_v_3", 
									"Ana_v_4",  
									"Ana_v_5",  
									"Ana_v_6",
									"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12",

									"Priority"});
							grid1._setColumnPosition( CBFeedCheckOrder );
						
							DecimalCellViewer con_1Viewer = new DecimalCellViewer( (int)DecimalCellViewer.DECIMALS._1);
							if (grid1.gridControl1.Columns["OrderedAmount"] != null)
							{
								grid1.gridControl1.Columns["OrderedAmount"].CellViewer = con_1Viewer;
							}
						}
						else if( ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.Premix_plant_type )
						{
							// Premix drops ScaleId and MixId but keeps the receiver, order type,
							// mixture and mix-silo columns listed in the order below.
							ArrayList gridCBCutColumns = new ArrayList();
							gridCBCutColumns.AddRange(new String[] {
								"PcIdClient", "PcId","SiloId",  "ScaleIdClient", "IfComponentId", 
								"Ana_v_1", "Ana_v_2", "Ana_v_3", "Ana_v_4",  "Ana_v_5",  "Ana_v_6",
								"Ana_v_7", "Ana_v_8", "Ana_v_9", "Ana_v_10",  "Ana_v_11",  "Ana_v_12",
								"ScaleId","MixId"});
							
							grid1._RemoveColumns( gridCBCutColumns );

							ArrayList CBCheckOrder = new ArrayList();
							CBCheckOrder.AddRange(new String[] 
								{	"Id","DatoTid", "IfMixesId", "Priority",
									"OrderedAmount", "ReceiverId", "OrderType", 
									"MixtureId",  "MixName", "Status", 
									"DeliveryPlantId", "MixSiloId1", "PercentOfMixSilo1",
									"MixSiloId2", "PercentOfMixSilo2"}); 
							grid1._setColumnPosition( CBCheckOrder );
						
							// OrderType values are shown as translated text from the
							// DF_DELIVERY_FOR enum list built by coh.
							if (grid1.gridControl1.Columns["OrderType"] != null)
							{
								DictionaryEntryViewer orderTypeViewer = new DictionaryEntryViewer();
								orderTypeViewer.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVERY_FOR));

								grid1.gridControl1.Columns["OrderType"].CellViewer = orderTypeViewer;
							}

							// For premix, OrderedAmount is shown through a key-to-text viewer
							// instead of a number. Its keys are the DF_MIXTYPE values QUANTITY and
							// FOR_EACH cast to double.
							if (grid1.gridControl1.Columns["OrderedAmount"] != null)
							{
								DictionaryEntryViewer orderTypeViewer = new DictionaryEntryViewer();
								
								// QUANTITY / FOR-EACH
								ArrayList alList = new ArrayList();
								// The keys must be doubles to match the column's numeric values;
								// each maps to that enum member's translated name.
								alList.Add(new DictionaryEntry((double)DF_MIXTYPE.QUANTITY, coh.getEnumText(DF_MIXTYPE.QUANTITY.ToString())));
								alList.Add(new DictionaryEntry((double)DF_MIXTYPE.FOR_EACH, coh.getEnumText(DF_MIXTYPE.FOR_EACH.ToString())));
								orderTypeViewer.DataSource = alList ;

								grid1.gridControl1.Columns["OrderedAmount"].CellViewer = orderTypeViewer;
							}
						}

						// Skal formateres efter katalog
						if (grid1.gridControl1.Columns["DatoTid"] != null)
						{
							// Dates are shown as year-month-day and hours-minutes-seconds,
							// whatever the plant type.
							grid1.gridControl1.Columns["DatoTid"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.YYYY_MM_DD_HH_MM_SS);
						}


						// Marks Id as the row identity column for the wrapper grid.
						grid1._SetIdColumn("Id");

						
						// Builds the status key-to-text list shared by the Status editor and
						// viewer. Every plant type gets IN_PENDING and IN_PROGRESS, and the
						// branches below add the type-specific later states.
						ArrayList alStatus = new ArrayList();
						alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_PENDING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_PENDING ,ClientObjectHolder.Instance.getUser().Language))); 				
						alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_PROGRESS, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_PROGRESS ,ClientObjectHolder.Instance.getUser().Language)));
						
						// The same status key can get different text per plant type.
						// IN_MIXER_IN_FILLING reads as "mix ordered" for liquid and premix but
						// uses its own text for feed.
						if( coh.Plant_type == PLANT_TYPE.Liquid_plant_type )
						{
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_IN_FILLING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_MIX_ORDERED ,ClientObjectHolder.Instance.getUser().Language)));
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_FILL_COMP, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_MIX_COMPLETED ,ClientObjectHolder.Instance.getUser().Language)));
						}
						else if( coh.Plant_type == PLANT_TYPE.Confectionery_plant_type )
						{
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_FILLING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_FILLING ,ClientObjectHolder.Instance.getUser().Language))); 
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_FILL_COMP, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_FILL_COMP ,ClientObjectHolder.Instance.getUser().Language)));
						}
						else if( coh.Plant_type == PLANT_TYPE.Feed_plant_type )
						{
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_IN_FILLING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_MIXER_IN_FILLING ,ClientObjectHolder.Instance.getUser().Language))); 
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_FILL_COMP, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_MIXER_FILL_COMP ,ClientObjectHolder.Instance.getUser().Language))); 
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_MIXING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_IN_MIXER_MIXING ,ClientObjectHolder.Instance.getUser().Language)));
						}
						else if( coh.Plant_type == PLANT_TYPE.Premix_plant_type )
						{
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_IN_FILLING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_MIX_ORDERED ,ClientObjectHolder.Instance.getUser().Language))); 
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_FILL_COMP, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_MIX_COMPLETED ,ClientObjectHolder.Instance.getUser().Language))); 
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.OUT_LEAD_WEIGH, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_OUT_LEAD_WEIGH ,ClientObjectHolder.Instance.getUser().Language)));
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.IN_MIXER_MIXING, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_PREMIX_MIXING ,ClientObjectHolder.Instance.getUser().Language)));
							alStatus.Add(new DictionaryEntry( LOG_ORDER_STATUS.OUT_POST_MIX, coh.getConstText(CLIENT_LANGUAGE.LOG_ORDER_OUT_POST_MIX ,ClientObjectHolder.Instance.getUser().Language)));
						}

						// Editor and viewer are separate combo boxes bound to the same list, so a
						// status key shows the same text whether or not the cell is being edited.
						GridComboBox cellEditor = new GridComboBox();
						GridComboBox cellViewer = new GridComboBox();
						cellEditor.DataSource = alStatus;
						cellEditor.ValueMember = "Key";
						cellEditor.DisplayMember = "Value";
						cellEditor.DropDownWidth = 200;
						cellEditor.TabStop = false;
						// Eventhandler er der fordi kolonnen/værdien ellers først opdateres
						// når man forlader rækken.
						cellEditor.SelectionChangeCommitted += new EventHandler(status_comboEditor_SelectionChangeCommitted);
						cellViewer.DataSource = alStatus;
						cellViewer.ValueMember = "Key";
						cellViewer.DisplayMember = "Value";
						cellViewer.DropDownWidth = 200;
						cellViewer.TabStop = false;
                        // The viewer combo is hosted by the grid control but moved far outside its
                        // visible area.
                        grid1.gridControl1.Controls.Add(cellViewer);
                        cellViewer.Location = new Point(-1000, -1000);

						// Note til teknik: Begge der skal bruges !
						if (grid1.gridControl1.Columns["Status"] != null)
						{
							// Status is only given these combos when the column exists after the
							// plant-type trimming.
							grid1.gridControl1.Columns["Status"].CellEditor =  cellEditor;
							grid1.gridControl1.Columns["Status"].CellViewer =  cellViewer;
						}

						// These columns are hidden for every plant type, including one where they
						// were not removed above.
						grid1._SetColumnVisible("PcIdClient", false);
						grid1._SetColumnVisible("PcId", false);
						grid1._SetColumnVisible("ScaleIdClient", false);


						// Contectmenuen
						grid1.ContextMenuLanguageAL = (ArrayList)getGridContextLanguage();


						// Vi optimere først, så gendannelsen af brugerens settings ændre i de optimerede.
						grid1._optimizeColumnWidth(); 
						
						// Aktuelle gemte settings
						grid1._setAllGridSettings( coh.getUser().Guisettings_logorder );
						
						// Sikre os at kolonnerne ikke er editerbare
						grid1._SetGridReadOnly = true;
						// The whole grid is made read-only, and Status is opened for editing only
						// when the user's P_logorders permission equals 2. All other permission
						// values leave it read-only.
						if (grid1.gridControl1.Columns["Status"] != null &&
							coh.getUser().P_logorders == 2)
						{
							grid1.gridControl1.Columns["Status"].ReadOnly = false;
						}


						// Content batch Components
						grid1.gridControl1.DetailGridTemplates.Clear();
						// Builds the template for the detail grid under each order. It has its own
						// header row and five typed columns, which
						// grid1_initializingDetailGridEvent fills by these exact names.
						DetailGrid  detailsGrid = new DetailGrid();
						detailsGrid.BackColor = Color.LightYellow;
						ColumnManagerRow columnHeaderRow = new ColumnManagerRow();
						columnHeaderRow.AutoHeightMode = Xceed.Grid.AutoHeightMode.UseCellHeight;
						detailsGrid.HeaderRows.Add(columnHeaderRow);
						detailsGrid.Columns.Add(new Xceed.Grid.Column("ComponentId", typeof(int)));
						detailsGrid.Columns.Add(new Xceed.Grid.Column("Name", typeof(string)));
						detailsGrid.Columns.Add(new Xceed.Grid.Column("ActualKg", typeof(double)));
						detailsGrid.Columns.Add(new Xceed.Grid.Column("CalculatedKg", typeof(double)));
						detailsGrid.Columns.Add(new Xceed.Grid.Column("ComponentType_GUI", typeof(string)));
							

						grid1._SetColumnTag("ComponentType", COLUMN_TAG.eNO_VIEW);
						if (detailsGrid.Columns["ComponentType"] != null)
						{
							detailsGrid.Columns["ComponentType"].Visible = false;
						}

						// The template list was cleared above, so repeated rebuilds do not stack
						// templates.
						grid1.gridControl1.DetailGridTemplates.Add(detailsGrid);

						// Actual weights in the detail grid show three decimals; CalculatedKg has
						// no viewer set here.
						DecimalCellViewer con_3Viewer = new DecimalCellViewer( (int)DecimalCellViewer.DECIMALS._3);
						if (detailsGrid.Columns["ActualKg"] != null)
						{
							detailsGrid.Columns["ActualKg"].CellViewer = con_3Viewer;
						}
							

						// The template starts collapsed, so detail rows appear only after the user
						// expands an order.
						if (grid1.gridControl1.DetailGridTemplates.Count > 0)
						{
							grid1.gridControl1.DetailGridTemplates[0].Collapse();
						}

						
						// Ending initialisation applies all column changes made since _beginInit;
						// the detail grids are then updated and the control repainted.
						grid1._endInit();

						grid1.gridControl1.UpdateDetailGrids();
						grid1.gridControl1.Update();
						grid1.gridControl1.Refresh();


						// Language is applied last, after the layout is final, using a suffix made
						// of an underscore and the plant type.
						grid1._setupLanguageOnGrid(hashLanguage, "_"+coh.Plant_type);
					}
				}
				catch (Exception ex)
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
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}



		/// <summary>
		/// Writes one edited cell back to the server. It sets the matching property on the LogOrder
		/// by reflection and sends the order with updateLogOrder. On failure the cell is reverted.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
		{
			// The value is read before the change is applied, so it can be restored if the server
			// rejects the change.
			object oldValue = ((Xceed.Grid.DataCell)sender).Value;

			try 
			{
				// Vi får column.fieldName, ikke HeaderText som vi ønsker.
				((Xceed.Grid.DataCell)sender).FieldName.ToString();

				// The edited grid row index is used as the index into M_LogOrderList_Adv. This
				// relies on the grid rows matching the bound list's order.
				int swDataGridRowIndex = grid1._getEditedRowIndex();

				// The later inner lock on the same object re-enters without blocking, because .NET
				// monitor locks are reentrant.
				lock (EntityHolder.Instance.M_LogOrderList_Adv)
				{
					// Item arbejdes der med
					LogOrder item = entityHolder.M_LogOrderList_Adv[swDataGridRowIndex];

					// Vi opdaterer vores item med den ændret værdi
					// Type objektet
					Type t = typeof(LogOrder ); 
					// Udføre konkret set af den property der svarer til fieldName
					t.InvokeMember( ((Xceed.Grid.DataCell)sender).FieldName, 
						System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic,
						null, 
                                // Objekt
						item, 
						// Indsende den ændrede værdi
						new object[]{ e.NewValue}, 
						null, null, null);


					// Sender til serveren
					Result result = coh.updateLogOrder(item);
						
					// On success the list item is replaced by the entity the server returned, so
					// later edits start from the server's copy. For example, when the cell's field
					// name is "Status", reflection calls that property's setter with e.NewValue
					// before sending.
					if( result.Succeed )
					{
						if( result.EntityObject is  LogOrder )
						{
							lock (EntityHolder.Instance.M_LogOrderList_Adv)
							{
								entityHolder.M_LogOrderList_Adv[swDataGridRowIndex] = (LogOrder)result.EntityObject;
							}
						}
					}
					else
					{
						// Ændring skete ikke!!!!
						e.NewValue = oldValue;
						// Ændre stoppe edit mode
						e.Cancel = false;
						
						// On a failed update the new value is swapped back for the old one and the
						// translated error is shown.
						MessageBox.Show( GUI_Message.Instance.getTranslatedErrorCode(result), "",
							MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, including a field name with no matching property declared on
				// LogOrder itself, reverts the cell to its old value.
				e.NewValue = oldValue;

				//Fjerner editmode med det samme.
				e.Cancel = false;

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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/* For at sikre at statusText felterne straks ændre tekst ved valg */
		private void status_comboEditor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Ends the current row's edit as soon as a status is picked, so the change is
			// committed right away. It acts only when a row exists and is being edited.
			if( grid1.gridControl1.CurrentRow != null &&
				((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited )
			{
				((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow).EndEdit();
			}
		}


		
		/// <summary>
		/// Shows the translated mandatory-data message when a cell fails validation. If the lookup
		/// throws, for example because the control is already closed, the raw exception text is
		/// shown instead.
		/// </summary>
		private void grid1_cellValidationErrorEvent(object sender, 
			Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				// Fjerner editmode med det samme.
				e.CancelEdit = false;
				// Text comes from coh in the user's language, so a missing user or holder lands in
				// the catch block.
				MessageBox.Show( coh.getConstText(CLIENT_LANGUAGE.MANDARORY_DATA_VIOLATION,
					coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch (Exception ex)
			{
				// Vi modtager en fejl, fordi vi er lukket 
				System.Windows.Forms.MessageBox.Show( ex.ToString() );
			}
		}

		/// <summary>
		/// Row-level counterpart of the cell handler above, with the same message and fallback.
		/// </summary>
		private void grid1_rowValidationErrorEvent(object sender, 
			Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				// Fjerner editmode med det samme.
				e.CancelEdit = false;
				MessageBox.Show( coh.getConstText(CLIENT_LANGUAGE.MANDARORY_DATA_VIOLATION,
					coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch (Exception ex)
			{
				// Vi modtager en fejl, fordi vi er lukket 
				System.Windows.Forms.MessageBox.Show( ex.ToString() );
			}
		}


		/// <summary>
		/// Fills an expanded order's detail grid from the cached content batches. It matches each
		/// batch's BatchNo against the parent row's IfMixesId.
		/// </summary>
		private void grid1_initializingDetailGridEvent(object sender, 
			Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			try
			{
				// Gemt server data
				ContentBatchList_Adv gridList = entityHolder.M_ContentBatchList_Adv;
				
				// If no content batches were fetched, the detail grid stays empty, but the
				// plus/minus signs are still refreshed.
				if( gridList != null )
				{
					// Sammenligner vores X  ParentDataRow.ID med vores server data liste for om der er content data knyttet
					for (int i=0; i < gridList.Count; i++)
					{
						// Henter contentbatch fra serverlisten
						ContentBatch contentBatch = (ContentBatch)gridList[i];
                        // Hvis MixID'et, der er i listen fra serveren, og det MIX id, der er i d
						// den valgte række i LogOrders øverste grid svarer til hinanden
						// og der der findes content, der skal fremvices,
						// så vises den herunder.
						// MEN KUN EN GANG 
						if (contentBatch.BatchNo == (Int32)e.Grid.ParentDataRow.Cells["IfMixesId"].Value && 
							e.Grid.DataRows.Count == 0)
						{
							// Fremvisemetoden er klar til at få en række, nu skal den fyldes ud med data
							for (int t=0; t < contentBatch.BatchConsistOfAL.Count; t++)
							{
                                // Hvis componenterne (recepterne), der er knyttet til dette MIX id findes
                                // skal de vises i Details griddet.
								ContentBatchConsistOf contentBatchComponent = 
									(ContentBatchConsistOf)contentBatch.BatchConsistOfAL[t];

								// One read-only row is added per component of the matching batch.
								// For example, parent IfMixesId 17 and a batch 17 with 3
								// components give 3 rows. A second batch 17 later in the list is
								// skipped, because the grid already holds rows.
								DataRow contentBatchRecieve = e.Grid.DataRows.AddNew(); 
								contentBatchRecieve.Tag = contentBatchComponent;
								contentBatchRecieve.Cells["ComponentId"].Value = contentBatchComponent.ComponentId;
                                // Navnet på componenten
								contentBatchRecieve.Cells["Name"].Value = contentBatchComponent.Name;
								// Kgværdien af componenten
								contentBatchRecieve.Cells["ActualKg"].Value = contentBatchComponent.ActualKg;
								contentBatchRecieve.Cells["CalculatedKg"].Value = contentBatchComponent.CalculatedKg;
								contentBatchRecieve.Cells["ComponentType_GUI"].Value = 
									getComponentTypeLanguage(contentBatchComponent.ComponentType);
								// Rows are made read-only one by one, in addition to the read-only
								// setting on the main grid.
								contentBatchRecieve.ReadOnly = true;

								// For at få cellerne til at været synlig, sikre at de ændre kulør på editering
								contentBatchRecieve.EndEdit();
							}
						}
					}
				}
				// Refreshes the expand markers after the detail grid has been filled, or left
				// empty.
				grid1._showPlusMinusSign();
			}
			catch (Exception ex)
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Looks up a component type's display text in hashLanguage by the enum member's name,
		/// returning an empty string when the table is missing or has no entry.
		/// </summary>
		private string getComponentTypeLanguage( COMPONENT_TYPE type )
		{
			String retur = "";
			if( hashLanguage != null && hashLanguage.ContainsKey(type.ToString()) )
			{
				retur = (String)hashLanguage[type.ToString()];
			}
			return retur;
		}

        
		/// <summary>
		/// Fetches log orders and their content batches as two separate calls. A failure of the
		/// first does not stop the second, and each list is replaced only when its own call
		/// succeeds.
		/// </summary>
		public void getServerData()
		{
			try
			{
				// Henter logorders
				Result getResult = coh.getAllLogOrders();

				// Sikre en modtagelse fra server er korrekt.
				if( getResult.Succeed )
				{
					//It is importent to assign the entityholders own entity object to prevent client errors
                    entityHolder.M_LogOrderList_Adv = (LogOrderList_Adv)getResult.EntityObject;
				}
				else
				{
					// A failed order fetch shows the translated error and leaves the previous
					// M_LogOrderList_Adv in place.
					MessageBox.Show( GUI_Message.Instance.getTranslatedErrorCode(getResult), "",
						MessageBoxButtons.OK, MessageBoxIcon.Error );
				}

				// Henter content batches knyttet til logorders
				Result getContentResult = coh.getAllLogorderContentBatches();

				if( getContentResult.Succeed )
				{
					// An empty batch list is only logged; it is still stored, so detail grids then
					// show no rows.
					if( ((ContentBatchList_Adv)getContentResult.EntityObject).Count < 1 )
					{
						GUI_Logger.Instance.logMessage("ScaleContentsCC_getServerData: getContentOfScalesAndPipes() returneret 0 elementer!!!!");
					}
					entityHolder.M_ContentBatchList_Adv = (ContentBatchList_Adv)getContentResult.EntityObject;
				}
				else
				{
					MessageBox.Show( GUI_Message.Instance.getTranslatedErrorCode(getContentResult), "",
						MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			catch (Exception ex)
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
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Calls getServerData and then buildGrid, and buildGrid fetches the server data again
        /// itself. Unlike setData, it does not set up help or run doInheritedWork.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Henter logorders
            getServerData();

            // Henter logorders ligesom i setData()
            buildGrid();
        }
		
	}
}
