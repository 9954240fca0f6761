/*
 * A WinForms control that shows the active delivery list in a read-only grid, where each row can
 * expand into a detail grid of delivery equipment records that share its ReceiverId. setData and
 * setPrintData both go through buildGrid, which binds the list, removes and retitles columns, sets
 * formatting viewers and then reapplies the user's saved column settings. Detail rows are filled
 * in grid1_initializingDetailGridEvent from the equipment list. Later equipment updates arrive
 * through guiDelegate, are queued onto the UI thread and patched into the matching detail rows.
 * Column settings are written back to the user object and sent whenever the control is hidden or a
 * filter bound changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// User control for the active deliveries view; it is built on top of SuperCC.
	/// </summary>
	public class ActiveDeliveryCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		/// <summary>
		/// Main grid of the view. It also owns the numericUpDownFrom and numericUpDownTo filter
		/// controls that this class listens to.
		/// </summary>
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Last column-settings string read from grid1 in saveGridSettings; it is copied onto the
		/// user object and not read back here.
		/// </summary>
		private string gridSettings = "";
		/// <summary>
		/// Set to true only for the duration of setData. While it is true, the two filter handlers
		/// do nothing, so value changes raised during a rebuild neither save settings nor refilter.
		/// </summary>
		private bool isEditing = false;
		public ActiveDeliveryCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must come after InitializeComponent, which sets Tag to an empty string; otherwise
			// that assignment would overwrite this value.
			this.Tag = "P_activedeliverycc";


			// Detail grids are filled through this event when they are initialized, so buildGrid
			// only has to define their column template.
			grid1.initializingDetailGridEvent += new Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
			grid1.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
			grid1.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
			grid1.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
			// Changing either filter bound persists the bound on the user object and refilters the
			// rows.
			grid1.numericUpDownFrom.ValueChanged += new EventHandler(numericUpDownFrom_ValueChanged);
			grid1.numericUpDownTo.ValueChanged += new EventHandler(numericUpDownTo_ValueChanged);
			grid1.gridControl1.HelpRequested += new HelpEventHandler(gridControl1_HelpRequested);

			//FarmDataField Update subscription
			guiDelegate.df_DeliveryEquipmentUpdateEvent += new GuiDelegates.DF_DeliveryEquipmentUpdateDelegate(guiDelegate_df_DeliveryEquipmentUpdateEvent);
		}


		#region Design generated code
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
			this.grid1 = new Grid.Grid();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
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
			this.panel2.Size = new System.Drawing.Size(936, 568);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(936, 568);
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
			this.grid1._SetGridHeight = 568;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 936;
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
			this.grid1.Size = new System.Drawing.Size(936, 568);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// ActiveDeliveryCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "ActiveDeliveryCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class is disposed whether or not managed resources were released above.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the grid without setting isEditing or the help keyword. Any filter ValueChanged
		/// raised during this build is therefore handled normally.
		/// </summary>
		public void setPrintData()
		{
			doInheritedWork();
			buildGrid(grid1);
		}
              

		#region Data overview handling etc.

		/// <summary>
		/// Entry point for showing the data. Exceptions from the help setup or the build are
		/// reported here, and the finally block clears isEditing even when the build fails.
		/// </summary>
		public void setData()
		{
			try
			{
				setupHelpProvider();

				isEditing = true;

				doInheritedWork();
				buildGrid(grid1);
			}
			catch(Exception ex)
			{
				// Shared error pattern: a DataValidatingException, thrown directly or as the inner
				// exception, is shown as a translated message built from the outer exception. Any
				// other exception is logged with its stack trace and shown in an error box.
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				isEditing = false;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			// Does nothing until the start form has loaded. After that, hiding the control
			// persists the column layout and showing it moves focus to the grid.
			if(coh.StartFormIsLoaded)
			{
				if(this.Visible == false)
				{
					saveGridSettings();
				}
				else
				{
					grid1.Focus();
				}
			}
		}
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Aktiveleveringer_2.htm");
		}

		private void saveGridSettings()
		{
			try
			{
				// If the grid, coh or the user is missing, the method returns without saving or
				// sending anything.
				if(grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_activedelivery = gridSettings;					
				
					// Each call sends the whole user entity as UPDATED, so every hide and every
					// filter change produces one send.
					sendChangedUserData(EntityType.USER_DATA, coh.getUser(),Status.UPDATED);
				}
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Steps run in this order: persist the current layout, store the new lower bound,
		/// refilter, then invalidate the grid control and its children so it repaints. The cast
		/// truncates the decimal value, for example 3.7 becomes 3.
		/// </summary>
		private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if(isEditing == false)
				{
					saveGridSettings();

					coh.getUser().Guisettings_pen_from = (int)grid1.numericUpDownFrom.Value;
					grid1._filterRows();
					grid1.gridControl1.Invalidate(true);
				}
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same steps as the lower-bound handler, but this one stores the upper bound and does not
		/// invalidate the grid control after filtering.
		/// </summary>
		private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if(isEditing == false)
				{
					saveGridSettings();

					coh.getUser().Guisettings_pen_to = (int)grid1.numericUpDownTo.Value;
					grid1._filterRows();
				}
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion


		#region grid build function
		/// <summary>
		/// Building datagrid
		/// </summary>
		public void buildGrid(Grid.Grid grid)
		{
			try
			{
				// The monitor is entered inside the try, so the finally block always exits it.
				// Builds on this control are serialized, and because the monitor is reentrant, the
				// same thread can enter again.
				System.Threading.Monitor.Enter(this);

				doInheritedWork(false);
				grid._beginInit();
				// Clearing first keeps repeated builds from stacking extra detail templates.
				// buildGridInvoker and the detail initializer rely on DetailGrids[0] being the
				// only template.
				grid.gridControl1.DetailGridTemplates.Clear();

				//Make sure we are not in editmode 
				if(grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
				{
					// The current row leaves edit mode before the grid is rebound. If EndEdit
					// throws, the edit is cancelled instead. This check reads grid1 regardless of
					// which grid was passed in.
					try
					{
						((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).EndEdit();
					}
					catch
					{
						((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
					}
				}


				//EquipmentList.
				if(entityHolder != null)
				{
					// If entityHolder is null, nothing is bound, and only the init, refresh and
					// unlock steps in the finally block run.
					grid._SetDataSource(entityHolder.M_DF_ActiveDeliveryList_Adv);

					//Remove unwanted columns...
					ArrayList remArr = new ArrayList();
					remArr.AddRange(new object[]{"OverflowSensorLogicId",
													"StopCondition"});
					grid._RemoveColumns(remArr);

					//Change column position
					ArrayList posArr = new ArrayList();
					posArr.AddRange(new object[]{""});
					grid._setColumnPosition(posArr);

					// Template for every detail grid: a light yellow background, a computed-height
					// header row, and one column for each public property of DF_DeliveryEquipment.
					DetailGrid DG = new DetailGrid();
					DG.BackColor = Color.LightYellow;

					#region create columns manager
					Xceed.Grid.ColumnManagerRow cmr = new Xceed.Grid.ColumnManagerRow();
					cmr.AutoHeightMode = Xceed.Grid.AutoHeightMode.Computed;
					DG.HeaderRows.Add(cmr);
					#endregion

					// create columns for Grid in reflection way
					Type entityType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DeliveryEquipment);
					// Column names equal the property names, which lets the detail initializer
					// copy values by PropertyInfo.Name. Reflection does not guarantee the order of
					// the returned properties.
					PropertyInfo[] pi = entityType.GetProperties();

					foreach(PropertyInfo propInfo in pi)
					{
						DG.Columns.Add(new Column(propInfo.Name,propInfo.PropertyType));
					}

					grid.gridControl1.DetailGridTemplates.Add(DG);

					// The template starts collapsed, so detail grids appear closed until a row is
					// expanded.
					if (grid.gridControl1.DetailGridTemplates.Count > 0) grid.gridControl1.DetailGridTemplates[0].Collapse();

					//Make grid unedible
					grid.gridControl1.ReadOnly = true;

					// ReceiverId is the key that links top-level rows to detail rows in both the
					// update path and the detail initializer.
					grid._SetIdColumn("ReceiverId");

					// Each title is looked up in the current user's language.
					grid._SetColumnTitle("ReceiverId", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_ReceiverId,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DeliveryPlantId", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DeliveryPlantId,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("FeedhopperId", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_FeedhopperId,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ReceiverType", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_ReceiverType,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DeliveryPlantDiscCounterValueAtFeedhopperStart", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DeliveryPlantDiscCounterValueAtFeedhopperStart,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DeliveryPlantDiscCounterValueAtFeedhopperStop", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DeliveryPlantDiscCounterValueAtFeedhopperStop,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DiscCountFromFeedhopperToOverflowsensor", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DiscCountFromFeedhopperToOverflowsensor,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("PrimaryFeedhopperDiscCounterValueAtFeedhopperStart", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_PrimaryFeedhopperDiscCounterValueAtFeedhopperStart,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("PrimaryFeedhopperDiscCounterValueAtFeedhopperStop", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_PrimaryFeedhopperDiscCounterValueAtFeedhopperStop,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("FeedhopperRunning", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_FeedhopperRunning,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("ReceiverOutletValveOpen", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_ReceiverOutletValveOpen,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("MixsiloReturnOutletOpen", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_MixsiloReturnOutletOpen,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("SecondaryFeedhopperDiscCounterValueAtFeedhopperStart", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_SecondaryFeedhopperDiscCounterValueAtFeedhopperStart,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("SecondaryFeedhopperDiscCounterValueAtFeedhopperStop", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_SecondaryFeedhopperDiscCounterValueAtFeedhopperStop,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("SetpointInKg", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_SetpointInKg,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DeliveryType", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DeliveryType,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("SecondaryFeedhopperId", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_SecondaryFeedhopperId,ClientObjectHolder.Instance.getUser().Language));
					grid._SetColumnTitle("DistanceInDiscsFromFeedhopperToReceiverOutletValve", coh.getConstText(CLIENT_LANGUAGE.CC_activedelivery_DistanceInDiscsFromFeedhopperToReceiverOutletValve,ClientObjectHolder.Instance.getUser().Language));


					// ---------------------------------------------
					//Translate Weight col to 1 decimal
					// ---------------------------------------------
					grid.gridControl1.Columns["SetpointInKg"].CellViewer = new DecimalCellViewer(1);
					// These weight and amount columns are displayed with one decimal place.
					grid.gridControl1.Columns["AmountPulledFromPrimaryMixsiloInKg"].CellViewer = new DecimalCellViewer(1);
					grid.gridControl1.Columns["AmountPulledFromSecondaryMixsiloInKg"].CellViewer = new DecimalCellViewer(1);
					grid.gridControl1.Columns["AmountDeliveredToReceiverInKg"].CellViewer = new DecimalCellViewer(1);
					grid.gridControl1.Columns["ReturnAmountSetpoint"].CellViewer = new DecimalCellViewer(1);
					grid.gridControl1.Columns["ReturnAmountActual"].CellViewer = new DecimalCellViewer(1);
					grid.gridControl1.Columns["AmountInDeliveryPassageAtDeliveryStartInKg"].CellViewer = new DecimalCellViewer(1);

					// ---------------------------------------------
					DictionaryEntryViewer dv1 = new DictionaryEntryViewer();
					// These viewers show receiver type and delivery type values as entries built
					// from the DF_DELIVERY_FOR and DF_MIXTYPE enums, instead of as raw values.
					DictionaryEntryViewer dv2 = new DictionaryEntryViewer();

					dv1.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVERY_FOR));
					dv2.DataSource = coh.buildDictionaryEntryListWithEnums(typeof(DF_MIXTYPE));

					grid.gridControl1.Columns["ReceiverType"].CellViewer =  dv1;
					grid.gridControl1.Columns["DeliveryType"].CellViewer =  dv2;

					grid1.ContextMenuLanguageAL = getGridContextLanguage();
					// The saved settings are applied after width optimization so that the
					// optimization does not overwrite the stored column settings.
					grid._optimizeColumnWidth();

					grid._setAllGridSettings(coh.getUser().Guisettings_activedelivery);

					// Language setup on the grid runs last, after the columns and settings are in
					// place.
					grid._setupLanguageOnGrid(hashLanguage);
							  
				}

			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs after both success and failure: this block ends the init started by
				// _beginInit, forces an immediate update and repaint, and then releases the
				// monitor.
				grid._showPlusMinusSign();
				grid._endInit();
				//Make sure the grid is up to date
				grid.gridControl1.Update();
				grid.gridControl1.Refresh();
				System.Threading.Monitor.Exit(this);
			}
		}
		#endregion


		#region Event handling

		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				//just go on like error was never issued...
				e.CancelEdit = false;
				// CancelEdit is set to false, so the edit is not cancelled. The user only sees a
				// localized invalid-input message, which uses the setpoint list's text key.
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CC_setpointlist_invalid_input, coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				// If the localized message cannot be built, the raw exception text is shown
				// instead.
				MessageBox.Show(ex.ToString());
			}
		}

		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				//just go on like error was never issued...
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CC_setpointlist_invalid_input, coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unsubscribes first, then hides. Hiding goes through OnVisibleChanged, which
				// saves the grid settings once the start form has loaded.
				unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		private void gridControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{

		}
		#endregion


		#region FarmDataField Update function
		private void guiDelegate_df_DeliveryEquipmentUpdateEvent(DF_DeliveryEquipment entity, int listIndex)
		{
			// Updates can arrive before the control's window handle exists; those updates are
			// dropped. Otherwise the update is queued asynchronously to the UI thread with the
			// same entity and index.
			if(this.IsHandleCreated == true)
			{
				this.BeginInvoke(new GuiDelegates.DF_DeliveryEquipmentUpdateDelegate(buildGridInvoker), new object[] { entity, listIndex });
			}
		}

		/// <summary>
		/// Applies one equipment change to the detail rows of every top-level row whose ReceiverId
		/// matches, while holding the same list lock the detail initializer uses. The entry at
		/// listIndex decides the action: if it still has the same ReceiverId and LogicId, matching
		/// rows are updated or a new row is added. If the entry differs, the matching row is
		/// removed. If listIndex is not below the list count (for example index 3 in a three-item
		/// list), nothing changes.
		/// </summary>
		private void buildGridInvoker(DF_DeliveryEquipment entity, int listIndex)
		{
			try
			{
				if(grid1.gridControl1.DataRows.Count > 0)
				{
					//Find the Top level
					foreach(DataRow dranimal in grid1.gridControl1.DataRows)
					{
						// The unboxing cast assumes the ReceiverId cell holds a boxed int.
						if((int)dranimal.Cells["ReceiverId"].Value == entity.ReceiverId)
						{
							lock(entityHolder.M_DF_DeliveryEquipmentList_Adv)
							{
								grid1.gridControl1.BeginInit();
								try
								{
								//If the list is in sync with indexes just update the right row
								if(entityHolder.M_DF_DeliveryEquipmentList_Adv.Count > listIndex)
								{
									// BeginInit is paired with the EndInit in the finally block
									// below, so EndInit runs once for every BeginInit.
									DF_DeliveryEquipment temp = entityHolder.M_DF_DeliveryEquipmentList_Adv[listIndex];
									if(temp.ReceiverId == entity.ReceiverId && temp.LogicId == entity.LogicId)
									{
										//Came the same way it went. Have now found right animal and equipment that need to be updated
										//Now, find the right row to update
										bool rowAlreadyExist = false;
										// There is no break, so every detail row with this
										// ReceiverId and LogicId pair is updated.
										foreach(DataRow deliveryEquipmentrow in dranimal.DetailGrids[0].DataRows)
										{
											if((int)deliveryEquipmentrow.Cells["ReceiverId"].Value == entity.ReceiverId && (int)deliveryEquipmentrow.Cells["LogicId"].Value == entity.LogicId)
											{
												rowAlreadyExist = true;
												grid1.UpdateRow(entity, deliveryEquipmentrow);
											}
										}

										//Find out if we need to add a new row
										if(rowAlreadyExist == false)
										{
											// A new detail row is added only when no existing row
											// matched, and UpdateRow then fills it from the
											// entity.
											DataRow newrow = dranimal.DetailGrids[0].DataRows.AddNew();
											grid1.UpdateRow(entity, newrow);
										}
									}
									else
									{
										//the arraylist do not conrespoind to each other anymore.. Remove the right item
										foreach(DataRow deliveryEquipmentrow in dranimal.DetailGrids[0].DataRows)
										{
											if((int)deliveryEquipmentrow.Cells["ReceiverId"].Value == entity.ReceiverId && (int)deliveryEquipmentrow.Cells["LogicId"].Value == entity.LogicId)
											{
												// Only the first matching row is removed, because
												// the loop stops after it.
												deliveryEquipmentrow.Remove();
												break;
											}
										}
									}
								}

								}
								finally
								{
									// This runs even if an update step throws, so BeginInit is
									// always closed.
									grid1._showPlusMinusSign();
									grid1.gridControl1.EndInit();
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Because this runs from a queued call, errors are only written to the console and
				// no dialog is shown.
				Console.Out.WriteLine(ex.ToString());
			}
		}
		#endregion


		#region "-----"

		//Function for building subgrid dataset
		private void grid1_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			try
			{
				// Fills a newly created detail grid for one parent row. The parent's ReceiverId
				// comes from the parent row's cell.
				DataRow parentRow = e.Grid.ParentDataRow;
				int receiverId = (int)parentRow.Cells["ReceiverId"].Value;

				// create columns for Grid in reflectiong way
				Type entityType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DeliveryEquipment);
				PropertyInfo[] pi = entityType.GetProperties();

                lock (entityHolder.M_DF_DeliveryEquipmentList_Adv)
                {
				    foreach(DF_DeliveryEquipment temp in entityHolder.M_DF_DeliveryEquipmentList_Adv)
				    {
					    // Under the list lock, one detail row is added for each equipment item
					    // with this ReceiverId. For example, items with ReceiverId 5, 7 and 5 give
					    // two rows when row 5 is expanded.
					    if(temp.ReceiverId == receiverId)
					    {
						    DataRow de = e.Grid.DataRows.AddNew();

						    foreach(PropertyInfo propInfo in pi)
						    {
							    // Every public property value is copied into the column with the
							    // same name, which buildGrid created from this same property list.
							    de.Cells[propInfo.Name].Value = propInfo.GetValue(temp,null);
						    }
						    // EndEdit commits each new row before the next one is added.
						    de.EndEdit();
					    }
				    }
                }
			}
			catch(Exception ex)
			{
				if(ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message,"Error", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		#endregion
	}
}
