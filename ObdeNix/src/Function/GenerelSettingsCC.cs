/*
 * Edits plant-wide settings in one grid. Each task click first saves the grid layout of the list
 * being shown. It then reloads the chosen list from the server through coh into currentList and
 * rebuilds grid1 from it, hiding and ordering columns to suit the list and the plant type. A cell
 * edit writes the new value by reflection onto the matching entity in currentList and sends that
 * entity straight to the server. If the server refuses, both the entity and the cell are reset.
 * Grid layouts are kept in two fields of the current user and are saved on task switches and when
 * the control is hidden.
 */
namespace Lanrarex.Ixvario.UI.Function
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xceed.SmartUI;

	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;

	/// <summary>
	/// General settings of the plant. The task pane on the left chooses between the system
	/// settings and the remote scales; the chosen list is shown and edited in grid1. Each edited
	/// cell is sent to the server at once.
	/// </summary>
	public class GenerelSettingsCC : SuperCC
	{
		private System.Windows.Forms.Panel panelButtom;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panelLeft;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane1;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group1;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSystemSettings;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskRemoteScales;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label lblSettingsType;
		private System.Windows.Forms.Panel panel2;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		/// <summary>
		/// Created in InitializeComponent and handed to the task pane, so disposing it in Dispose
		/// also releases the pane.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True while a list is loaded into grid1, so the layout is not saved half built.
		/// </summary>
		private bool isEditing;

		/// <summary>
		/// The task whose list grid1 shows: taskSystemSettings or taskRemoteScales.
		/// </summary>
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task currentTask;

		/// <summary>
		/// The list bound to grid1; the edited row index points into it.
		/// </summary>
		private ArrayList currentList = new ArrayList();

		public GenerelSettingsCC()
		{
			InitializeComponent();
			smartExplorerTaskPane1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			this.Tag = "P_generelsettingscc";
			lblSettingsType.Font = new System.Drawing.Font("Arial",12.75f,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			// This must come after InitializeComponent, because the task objects do not exist
			// before it. Until a task is clicked, setData shows the system settings.
			currentTask = taskSystemSettings;
			// Every cell edit in grid1 is routed to grid1_cellValueChangedEvent, which pushes it
			// to the server.
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);
		}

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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelButtom = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.smartExplorerTaskPane1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
			this.group1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("General settings");
			this.taskSystemSettings = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("System settings");
			this.taskRemoteScales = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Remote scales");
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblSettingsType = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panelButtom.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtom
			// 
			this.panelButtom.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelButtom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtom.Controls.Add(this.btnClose);
			this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtom.Location = new System.Drawing.Point(0, 560);
			this.panelButtom.Name = "panelButtom";
			this.panelButtom.Size = new System.Drawing.Size(960, 48);
			this.panelButtom.TabIndex = 5;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panelLeft
			// 
			this.panelLeft.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelLeft.Controls.Add(this.smartExplorerTaskPane1);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(264, 560);
			this.panelLeft.TabIndex = 6;
			// 
			// smartExplorerTaskPane1
			// 
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).BackColor = System.Drawing.Color.MediumSeaGreen;
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Cursor = System.Windows.Forms.Cursors.Default;
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartExplorerTaskPane1.Items.AddRange(new object[] {
			this.group1});
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Name = "smartExplorerTaskPane1";
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Size = new System.Drawing.Size(264, 560);
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).TabIndex = 0;
			((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Text = "smartExplorerTaskPane1";
			// 
			// group1
			// 
			((Xceed.SmartUI.SmartItem)(this.group1)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((Xceed.SmartUI.SmartItem)(this.group1)).Items.AddRange(new object[] {
			this.taskSystemSettings,
			this.taskRemoteScales});
			((Xceed.SmartUI.SmartItem)(this.group1)).Key = "group1";
			((Xceed.SmartUI.SmartItem)(this.group1)).Text = "General settings";
			// 
			// taskSystemSettings
			// 
			((Xceed.SmartUI.SmartItem)(this.taskSystemSettings)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((Xceed.SmartUI.SmartItem)(this.taskSystemSettings)).Key = "taskSystemSettings";
			((Xceed.SmartUI.SmartItem)(this.taskSystemSettings)).Text = "System settings";
			((Xceed.SmartUI.SmartItem)(this.taskSystemSettings)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
			// 
			// taskRemoteScales
			// 
			((Xceed.SmartUI.SmartItem)(this.taskRemoteScales)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((Xceed.SmartUI.SmartItem)(this.taskRemoteScales)).Key = "taskRemoteScales";
			((Xceed.SmartUI.SmartItem)(this.taskRemoteScales)).Text = "Remote scales";
			((Xceed.SmartUI.SmartItem)(this.taskRemoteScales)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelTop.Controls.Add(this.lblSettingsType);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(264, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(696, 40);
			this.panelTop.TabIndex = 7;
			// 
			// lblSettingsType
			// 
			this.lblSettingsType.Location = new System.Drawing.Point(8, 8);
			this.lblSettingsType.Name = "lblSettingsType";
			this.lblSettingsType.Size = new System.Drawing.Size(600, 24);
			this.lblSettingsType.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grid1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(264, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(696, 520);
			this.panel2.TabIndex = 8;
			// 
			// grid1
			// 
			this.grid1._AllowColumnnOrder = true;
			this.grid1._AllowColumnnSort = true;
			this.grid1._AllowColumnResize = true;
			this.grid1._InsertRowVisible = false;
			this.grid1._MayDeleteRow = false;
			this.grid1._RowHeight = 16;
			this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid1._SetGridHeight = 520;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 696;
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
			this.grid1.Size = new System.Drawing.Size(696, 520);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// GenerelSettingsCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelButtom);
			this.Name = "GenerelSettingsCC";
			this.Size = new System.Drawing.Size(960, 608);
			this.panelButtom.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region SetData
		/// <summary>
		/// Shows the list of the task chosen last (system settings the first time).
		/// </summary>
		public void setData()
		{
			try
			{
				helpProvider1.SetHelpKeyword(this, "Generelleindstillinger.htm");
				doInheritedWork();
				// The list is fetched from the server again on every call, so reopening the screen
				// shows current values.
				showTask(currentTask);
			}
			catch (Exception e)
			{
				showException(e);
			}
		}
		#endregion

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Closing through btnClose only hides the control, so the layout is saved here.
			// Nothing is saved before coh.StartFormIsLoaded is true.
			if (coh.StartFormIsLoaded && this.Visible == false)
				saveGridSettings();
		}

		private void task_Click(object sender, SmartItemClickEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The layout of the list shown so far is saved before the other list is loaded.
				saveGridSettings();
				showTask((Xceed.SmartUI.Controls.ExplorerTaskPane.Task)sender);
			}
			catch (Exception ex)
			{
				showException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Loads the task's list from the server and builds grid1 from it. A failed load shows
		/// the server's error and leaves the grid empty.
		/// </summary>
		private void showTask(Xceed.SmartUI.Controls.ExplorerTaskPane.Task task)
		{
			currentTask = task;
			// Both tasks are reset to regular before the chosen one is made bold, so only one task
			// is highlighted at a time.
			taskSystemSettings.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			taskRemoteScales.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			task.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lblSettingsType.Text = task.Text;

			Result r;
			// Any task other than taskRemoteScales loads the system settings.
			if (task == taskRemoteScales)
				r = coh.getAllRemoteScales();
			else
				r = coh.getAllSystemSetting();

			// The list is reset first, so a failed or null result binds an empty grid instead of
			// the previous list. A null result shows no message.
			currentList = new ArrayList();
			if (r != null && r.Succeed)
			{
				if (task == taskRemoteScales)
					currentList = ((RemoteScaleList)r.EntityObject).List;
				else
				{
					currentList = (ArrayList)r.EntityObject;
					foreach (SystemSettings settings in currentList)
					{
						// An empty translation keeps the stored setting name.
						string text = coh.getConstTextIncludeParameters(settings.Id.ToString(), coh.getUser().Language, settings);
						if (text != string.Empty)
							settings.Name = text;
					}
				}
			}
			else if (r != null)
			{
				MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			buildGrid(grid1);
		}

		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// The lock serializes rebuilds, and isEditing stops saveGridSettings from storing the
			// layout of a grid that is only half built.
			lock (this)
			{
				isEditing = true;
				// initOpen is true only while _beginInit has no matching _endInit. It is cleared
				// just before the normal _endInit, so the finally block closes the init exactly
				// once.
				bool initOpen = false;
				try
				{
					grid._beginInit();
					initOpen = true;
					// A pending edit on the current row is committed before the data source is
					// swapped. If committing throws, the edit is cancelled instead.
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
						catch { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
					}
					grid._SetDataSource(currentList);

					ArrayList hideList = new ArrayList();
					ArrayList positionList = new ArrayList();
					if (currentTask == taskRemoteScales)
					{
						hideList.Add("Id");
						// The columns a remote scale has depend on the plant type.
						if (coh.Plant_type == PLANT_TYPE.LIQUID_MINERALS)
						{
							hideList.AddRange(new string[] {"AfterflowInKg", "LocalScaleId", "PipeId"});
							positionList.AddRange(new string[] {"Name", "ScaleId", "PcId", "HoseAirTime", "HoseWaterTime", "DrainValveIOId"});
						}
						else if (coh.Plant_type == PLANT_TYPE.SINGLEPATH)
						{
							hideList.AddRange(new string[] {"HoseAirTime", "HoseWaterTime", "DrainValveIOId"});
							positionList.AddRange(new string[] {"Name", "ScaleId", "PcId", "PipeId", "LocalScaleId", "AfterflowInKg"});
						}
						grid._RemoveColumns(hideList);
						grid._setColumnPosition(positionList);
						// The scale and PC ids can be seen but not edited.
						grid._SetColumnReadOnly("ScaleId", true);
						grid._SetColumnReadOnly("PcId", true);
					}
					else
					{
						hideList.AddRange(new string[] {"LongValue", "Id", "DoubleValue"});
						grid._RemoveColumns(hideList);
						positionList.AddRange(new string[] {"Name", "Value1"});
						grid._setColumnPosition(positionList);
						// Only the value is edited; the name is the translated caption.
						grid._SetColumnReadOnly("Name", true);
					}
					grid.ContextMenuLanguageAL = getGridContextLanguage();
					grid._setupLanguageOnGrid(hashLanguage);
					initOpen = false;
					grid._endInit();
					grid._optimizeColumnWidth();
					// The user's stored layout for this list is applied last, after the column
					// widths have been optimized.
					grid._setAllGridSettings(currentTask == taskRemoteScales
						? coh.getUser().Guisettings_remoteScale
						: coh.getUser().Guisettings_systemsettings);
				}
				catch (Exception e)
				{
					showException(e);
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					// This is reset in finally, so a failed build does not block later layout
					// saves.
					isEditing = false;
				}
			}
		}

		private void saveGridSettings()
		{
			try
			{
				// Nothing is saved while a grid is being built or before a user is available.
				if (!isEditing && grid1 != null && coh != null && coh.getUser() != null)
				{
					string gridSettings = grid1._getAllColumnSettings();
					// currentTask must still name the list on screen. That is why task_Click saves
					// before showTask changes it.
					if (currentTask == taskRemoteScales)
						coh.getUser().Guisettings_remoteScale = gridSettings;
					else
						coh.getUser().Guisettings_systemsettings = gridSettings;
					// The whole user entity is sent as an update, carrying both layout fields.
					sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATE);
				}
			}
			catch (Exception e)
			{
				showException(e);
			}
		}

		/// <summary>
		/// Sets the edited value on the row's setting or remote scale and sends it. If the
		/// server refuses, the cell gets its old value back.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			// The cell still holds the value from before the edit, so this is what gets restored
			// on failure.
			object oldValue = ((Xceed.Grid.DataCell)sender).Value;
			try
			{
				string fieldName = ((Xceed.Grid.DataCell)sender).FieldName;
				// The edited row index is used directly as an index into currentList.
				object entity = currentList[grid1._getEditedRowIndex()];
				// This sets the public property named by the column's field name. For example, an
				// edit in the Value1 column of a settings row calls Value1's setter with the new
				// value.
				entity.GetType().InvokeMember(fieldName, System.Reflection.BindingFlags.SetProperty |
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
					null, entity, new object[] { e.NewValue });

				Result r;
				if (entity is RemoteScale)
					r = coh.updateRemoteScale((RemoteScale)entity);
				else
					r = coh.updateSystemSetting((SystemSettings)entity);

				// On refusal, the entity gets the old value back and the cell keeps the old value
				// too, so list and grid match what the server holds. A null result restores
				// silently.
				if (r == null || !r.Succeed)
				{
					entity.GetType().InvokeMember(fieldName, System.Reflection.BindingFlags.SetProperty |
						System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
						null, entity, new object[] { oldValue });
					e.NewValue = oldValue;
					e.Cancel = false;
					if (r != null)
						MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a setter rejecting the value, also puts the old value
				// back into the cell.
				e.NewValue = oldValue;
				e.Cancel = false;
				showException(ex);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void showException(Exception e)
		{
			// A DataValidatingException, whether thrown directly or as the inner exception, is
			// shown translated. Every other exception is logged and then shown with its raw
			// message.
			if (e != null && e is DataValidatingException)
				GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
			else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
			else
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
