/*
 * Shows a modal settings form with a daily run time, a grid of alarm thresholds and a grid of
 * groupings, all read from and written back through OverviewDatabaseCommunicator. On Load, setData
 * calls retrieveData to fill the in-memory lists and the clock. It then binds each list to its
 * grid and formats the clock into the masked time box. The grids edit the bound lists directly, so
 * btnSave_Click reads its alarm and grouping data back from those same fields. Saving parses the
 * time, rebuilds an AlarmSettings from the edited list, and stores groupings, clock and alarms in
 * that order.
 */
using System;
using Lanrarex;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.OverviewDB;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Util;


using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.OverviewDB
{

	public class SettingsDialogCC : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label lblRunTime;
		private Lanrarex.Ixvario.UI.Data.AdvMaskEdit txtExecutionTime;
		private System.Windows.Forms.Button btnCancel;
		
		
		/// <summary>
		/// Run time shown in and saved from txtExecutionTime; only its hour and minute are used by
		/// setData and btnSave_Click.
		/// </summary>
		private System.DateTime executionTime;
		/// <summary>
		/// Holds the AlarmSettings.Setting rows bound to grid1, added by retrieveData in feed,
		/// water, temperature, dead-pigs order.
		/// </summary>
		private System.Collections.ArrayList dataSourceListAlarm = new ArrayList();
		private Lanrarex.Ixvario.OverviewDB.SharedClasses.GroupingList dataSourceListGroupings = new GroupingList();
		protected Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblAlarmSettings;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		protected Lanrarex.Ixvario.UI.Grid.Grid grid2;
		protected Xceed.Grid.InsertionRow insertionRow;
		private System.Windows.Forms.Label lblGroupings;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Each label and button caption is looked up in hashLanguage by the control's Name;
		/// string.Concat turns a missing entry into an empty string instead of throwing.
		/// </summary>
		public SettingsDialogCC(Hashtable hashLanguage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.lblRunTime.Text		= string.Concat(hashLanguage[this.lblRunTime.Name]);
			this.lblAlarmSettings.Text	= string.Concat(hashLanguage[this.lblAlarmSettings.Name]);
			this.lblGroupings.Text		= string.Concat(hashLanguage[this.lblGroupings.Name]);
			this.btnSave.Text			= string.Concat(hashLanguage[this.btnSave.Name]);
			this.btnCancel.Text			= string.Concat(hashLanguage[this.btnCancel.Name]);
			


			// The Contains guard keeps the insertion row in grid2's header rows at most once; this
			// row is where users type new groupings.
			this.insertionRow = new Xceed.Grid.InsertionRow();
			if(!this.grid2.gridControl1.HeaderRows.Contains(this.insertionRow))
			{
				this.grid2.gridControl1.HeaderRows.Add(insertionRow);
			}
    
		}

		public void setData()
		{
			retrieveData();

			fillGridAlarms();
			fillGridGroupings();

			string hours;
			string minutes;

			// Each part is padded to two digits to match the 00:00 mask, e.g. 7:05 gives hours
			// "07" and minutes "05", so the box shows "07:05".
			int tempInt = executionTime.Hour;
			hours = tempInt.ToString();
			
			if(hours.Length == 1)
			{
				hours = "0" + hours;
			}
			
			minutes = executionTime.Minute.ToString();
			if(minutes.Length == 1)
			{
				minutes = "0" + minutes;
			}
			txtExecutionTime.Text = hours + ":" + minutes;
			
		}


		/// <summary>
		/// On any database failure, this shows the lost-connection message and closes the parent
		/// form, or this dialog when it has no parent.
		/// </summary>
		private void retrieveData()
		{
			try
			{
				executionTime = OverviewDatabaseCommunicator.Instance.getExecuteClock();
				// Cleared first so a repeated setData does not append a second copy of the four
				// settings.
				dataSourceListAlarm.Clear();
				AlarmSettings dbData = OverviewDatabaseCommunicator.Instance.getAlarmSettings();
				dataSourceListAlarm.Add(dbData.FeedingUsage);
				dataSourceListAlarm.Add(dbData.WaterUsage);
				dataSourceListAlarm.Add(dbData.Temperature);
				dataSourceListAlarm.Add(dbData.DeadPigs);

				dataSourceListGroupings = OverviewDatabaseCommunicator.Instance.getGroupings();
				// A null result becomes an empty list so grid2 still has a data source to bind.
				if (dataSourceListGroupings == null)
				{
					dataSourceListGroupings = new GroupingList();
				}
			}
			catch
			{
				string message = string.Concat(OverviewDBMain.hashLanguage["ERROR_LOSTCONNECTION"]);
				if (message == "")
				{
					message = "Connection lost - closing ObdeNix Master";
				}

				MessageBox.Show(message);

				Form parentForm = this.Parent as Form;
				if (parentForm != null)
				{
					parentForm.Close();
				}
				else
				{
					this.Close();
				}
			}
		}

		protected void fillGridAlarms()
		{
			// tries to show the context menu or not
			this.grid1._ShowContextmenu = false;

			this.grid1.gridControl1.BeginInit();
			this.grid1.gridControl1.DataSource = this.dataSourceListAlarm;
			this.grid1.ContextMenuLanguageAL	= (ArrayList) OverviewDBMain.getGridContextLanguage();
			this.grid1._optimizeColumnWidth();
			this.grid1._setupLanguageOnGrid((System.Collections.Hashtable) ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name));

			// Give the appear the proper order.
			this.grid1._setColumnPosition((System.Collections.ArrayList) new ArrayList(new string[]{"Type", "ValueAbove", "ValueBelow"}));

			// Type cells are read-only and shown through a TextReplaceViewer built from a map of
			// alarm type to localized tab caption; the check skips this when binding produced no
			// Type column.
			if(grid1.gridControl1.Columns["Type"] != null)
			{
				Hashtable ht			= new Hashtable();
				ht[ALARM_RESULT_TYPE.Feed]			=  string.Concat(OverviewDBMain.hashLanguage["tabFeed"]);
				ht[ALARM_RESULT_TYPE.Water]			=  string.Concat(OverviewDBMain.hashLanguage["tabWater"]);
				ht[ALARM_RESULT_TYPE.Temperature]	=  string.Concat(OverviewDBMain.hashLanguage["tabTemperature"]);
				ht[ALARM_RESULT_TYPE.DeadPigs]		=  string.Concat(OverviewDBMain.hashLanguage["tabDead"]);
				ht[ALARM_RESULT_TYPE.PH]			=  string.Concat(OverviewDBMain.hashLanguage["tabPH"]);

				grid1.gridControl1.Columns["Type"].ReadOnly = true;
				grid1.gridControl1.Columns["Type"].CellViewer	= new Lanrarex.Ixvario.UI.Grid.TextReplaceViewer(ht);
			}

			// Id is hidden rather than removed, because the row loop below reads each row's Id
			// cell.
			if(grid1.gridControl1.Columns["Id"] != null)
			{
				grid1.gridControl1.Columns["Id"].Visible  = false;
			}

			this.grid1.gridControl1.EndInit();

			// Runs after EndInit so it walks the rows bound from dataSourceListAlarm. For
			// temperature and dead-pigs rows ValueBelow is locked, leaving ValueAbove editable.
			// The cast requires the Id cell to hold an int.
			foreach(Xceed.Grid.DataRow dr in this.grid1.gridControl1.DataRows)
			{
				if ((int) dr.Cells["Id"].Value == (int)ALARM_RESULT_TYPE.Temperature|| (int) dr.Cells["Id"].Value == (int)ALARM_RESULT_TYPE.DeadPigs )
				{
					Xceed.Grid.Cell cell = dr.Cells["ValueBelow"];
					cell.ReadOnly = true;
				}
			}
			
			// Widths are optimized again now that data and cell viewers are in place.
			this.grid1._optimizeColumnWidth();
			
			this.grid1.gridControl1.Refresh();
		}

		protected void fillGridGroupings()
		{
			// tries to show the context menu or not
			this.grid2._ShowContextmenu = false;

			this.grid2.gridControl1.BeginInit();
			this.grid2.gridControl1.DataSource = this.dataSourceListGroupings;
			this.grid2.ContextMenuLanguageAL	= (ArrayList) OverviewDBMain.getGridContextLanguage();
			this.grid2._optimizeColumnWidth();
			this.grid2._setupLanguageOnGrid((System.Collections.Hashtable) ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.Name));
			// Unlike grid1, nothing here reads Id from the rows, so the column is removed
			// outright.
			this.grid2._RemoveColumn("Id");

			this.grid2._setColumnPosition((System.Collections.ArrayList) new ArrayList(new string[]{"Name", "StartGroupNo", "EndGroupNo"}));
			this.grid2.gridControl1.EndInit();

			this.grid2._optimizeColumnWidth();
			
			this.grid2.gridControl1.Refresh();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			this.btnSave = new System.Windows.Forms.Button();
			this.lblRunTime = new System.Windows.Forms.Label();
			this.txtExecutionTime = new Lanrarex.Ixvario.UI.Data.AdvMaskEdit();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblAlarmSettings = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.grid2 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.lblGroupings = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.Location = new System.Drawing.Point(96, 192);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 23);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblRunTime
			// 
			this.lblRunTime.Location = new System.Drawing.Point(8, 16);
			this.lblRunTime.Name = "lblRunTime";
			this.lblRunTime.Size = new System.Drawing.Size(160, 23);
			this.lblRunTime.TabIndex = 9;
			this.lblRunTime.Text = "Daily run time";
			// 
			// txtExecutionTime
			// 
			this.txtExecutionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtExecutionTime.Location = new System.Drawing.Point(360, 16);
			this.txtExecutionTime.MaxLength = 4;
			this.txtExecutionTime.Mask = "00:00";
			this.txtExecutionTime.Name = "txtExecutionTime";
			this.txtExecutionTime.Numeric = true;
			this.txtExecutionTime.Size = new System.Drawing.Size(72, 20);
			this.txtExecutionTime.TabIndex = 8;
			this.txtExecutionTime.Text = "  :  ";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(264, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
			this.grid1._SetGridHeight = 144;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 424;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.HorizontalColumnFieldName = "";
			this.grid1.Location = new System.Drawing.Point(8, 32);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(424, 144);
			this.grid1.TabIndex = 13;
			this.grid1.Tag = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtExecutionTime);
			this.panel1.Controls.Add(this.lblRunTime);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(442, 48);
			this.panel1.TabIndex = 14;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grid1);
			this.panel2.Controls.Add(this.lblAlarmSettings);
			this.panel2.DockPadding.All = 5;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 49);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(442, 190);
			this.panel2.TabIndex = 15;
			// 
			// lblAlarmSettings
			// 
			this.lblAlarmSettings.Location = new System.Drawing.Point(8, 16);
			this.lblAlarmSettings.Name = "lblAlarmSettings";
			this.lblAlarmSettings.TabIndex = 17;
			this.lblAlarmSettings.Text = "Alarm settings";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(442, 1);
			this.panel3.TabIndex = 16;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.grid2);
			this.panel4.Controls.Add(this.lblGroupings);
			this.panel4.Controls.Add(this.btnSave);
			this.panel4.Controls.Add(this.btnCancel);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 240);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(442, 232);
			this.panel4.TabIndex = 17;
			// 
			// grid2
			// 
			this.grid2._AllowColumnnOrder = true;
			this.grid2._AllowColumnnSort = true;
			this.grid2._AllowColumnResize = true;
			this.grid2._InsertRowVisible = false;
			this.grid2._MayDeleteRow = true;
			this.grid2._RowHeight = 16;
			this.grid2._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid2._SetGridFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid2._SetGridForeColor = System.Drawing.SystemColors.WindowText;
			this.grid2._SetGridHeight = 144;
			this.grid2._SetGridLeft = 0;
			this.grid2._SetGridReadOnly = false;
			this.grid2._SetGridTop = 0;
			this.grid2._SetGridVisible = true;
			this.grid2._SetGridWidth = 424;
			this.grid2._SetGridWordWrap = true;
			this.grid2._SetRowMaxHeight = -1;
			this.grid2._SetRowMinHeight = 0;
			this.grid2._ShowColumnRowGroupBox = false;
			this.grid2._ShowContextmenu = true;
			this.grid2._ShowLogControls = false;
			this.grid2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grid2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid2.HorizontalColumnFieldName = "";
			this.grid2.Location = new System.Drawing.Point(9, 32);
			this.grid2.Name = "grid2";
			this.grid2.ScroolGridToLeftWhenLostFocus = false;
			this.grid2.Size = new System.Drawing.Size(424, 144);
			this.grid2.TabIndex = 19;
			this.grid2.Tag = "";
			// 
			// lblGroupings
			// 
			this.lblGroupings.Location = new System.Drawing.Point(8, 16);
			this.lblGroupings.Name = "lblGroupings";
			this.lblGroupings.TabIndex = 18;
			this.lblGroupings.Text = "Grouping settings";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 239);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(442, 1);
			this.panel5.TabIndex = 18;
			// 
			// SettingsDialogCC
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(442, 472);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SettingsDialogCC";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.SettingsDialog_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An unfilled field such as "  :  " or a missing colon makes int.Parse or split[1]
				// throw. The outer catch then shows the invalid time message, so nothing is saved
				// and the dialog stays open.
				string[] split = txtExecutionTime.Text.Split(':');
				// e.g. "07:05" splits into "07" and "05", giving 7 and 5; "24:00" parses but fails
				// the range check below and shows the invalid time message.
				int parsedHours = int.Parse(split[0]);
				int parsedMinutes = int.Parse(split[1]);
				if(parsedHours >= 0 && parsedHours < 24 &&
					parsedMinutes >= 0 && parsedMinutes <60)
				{
					// The date part is fixed at 1 January of year 1; only hours and minutes carry
					// the input.
					executionTime = new DateTime(1,1,1,parsedHours,
						parsedMinutes, 0);
					// Setting DialogResult on a modal dialog makes it close once this handler
					// returns.
					DialogResult = DialogResult.OK;
					// Prepared once so both the false-return path and the inner catch show the
					// same text.
					string message = string.Concat(OverviewDBMain.hashLanguage["ERROR_LOSTCONNECTION"]);
					if (message == "")
					{
						message = "Connection lost - closing ObdeNix Master";
					}
					try
					{
						// Each edited setting is matched by Id against the Ids of a new
						// AlarmSettings and copied into the matching slot; a setting whose Id
						// matches none is left out.
						AlarmSettings sub = new AlarmSettings();

						foreach (AlarmSettings.Setting setting in this.dataSourceListAlarm)
						{
							if (setting.Id == sub.DeadPigs.Id)
							{
								sub.DeadPigs = setting;
							}
							else if (setting.Id == sub.FeedingUsage.Id)
							{
								sub.FeedingUsage = setting;
							}
							else if (setting.Id == sub.Temperature.Id)
							{
								sub.Temperature = setting;
							}
							else if (setting.Id == sub.WaterUsage.Id)
							{
								sub.WaterUsage = setting;
							}
						}

						// The || chain short-circuits: if addGroupings returns false, the clock
						// and alarm settings are not written, and any false result shows the
						// lost-connection message.
						if (!OverviewDatabaseCommunicator.Instance.addGroupings(this.dataSourceListGroupings) ||
							!OverviewDatabaseCommunicator.Instance.setExecuteClock(executionTime) ||
							!OverviewDatabaseCommunicator.Instance.setAlarmSettings(sub))
						{
							MessageBox.Show(message);
						}
						this.Close();
					}	
					catch
					{
						MessageBox.Show(message);
						this.Close();
					}
					this.Close();
				}
				else
				{
					string message = string.Concat(OverviewDBMain.hashLanguage["ERROR_INVALID_TIME_FORMAT"]);
					if (message == "")
					{
						message = "Invalid time format";
					}

					MessageBox.Show(message);
				}
			}
			catch
			{
				string message = string.Concat(OverviewDBMain.hashLanguage["ERROR_INVALID_TIME_FORMAT"]);
				if (message == "")
				{
					message = "Invalid time format";
				}

				MessageBox.Show(message);
			}
		}

		/// <summary>
		/// Closes without writing anything back to the database.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void SettingsDialog_Load(object sender, System.EventArgs e)
		{
			// Data is read when the form loads, after the constructor has set captions and added
			// the insertion row.
			setData();
		}
	}
}
