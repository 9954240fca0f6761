/*
 * Edits the farm database's daily fetch settings and shows its fetch log. The constructor only
 * builds the controls. setData must then be called to fill them from the FarmDatabaseCommunicator
 * singleton. Save checks both fields before writing anything, and Run now starts a fetch and
 * rebuilds the log grid. Every handler sends exceptions to showException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Administration of the farm database: the time of day the data is fetched from the farms,
	/// the farms it is fetched from, a fetch at once and the log of the fetches done.
	/// </summary>
	public class AdministrationCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblExecutionTime;
		private Lanrarex.Ixvario.UI.Data.AdvMaskEdit txtExecutionTime;
		private System.Windows.Forms.Label lblFarmIds;
		private System.Windows.Forms.TextBox txtFarmIds;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnRunNow;
		private System.Windows.Forms.Panel panel3;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.ComponentModel.Container components = null;

		public AdministrationCC()
		{
			InitializeComponent();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblExecutionTime = new System.Windows.Forms.Label();
			this.txtExecutionTime = new Lanrarex.Ixvario.UI.Data.AdvMaskEdit();
			this.lblFarmIds = new System.Windows.Forms.Label();
			this.txtFarmIds = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnRunNow = new System.Windows.Forms.Button();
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
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 648);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1000, 48);
			this.panel1.TabIndex = 3;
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
			this.panel2.Controls.Add(this.lblExecutionTime);
			this.panel2.Controls.Add(this.txtExecutionTime);
			this.panel2.Controls.Add(this.lblFarmIds);
			this.panel2.Controls.Add(this.txtFarmIds);
			this.panel2.Controls.Add(this.btnSave);
			this.panel2.Controls.Add(this.btnRunNow);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1000, 88);
			this.panel2.TabIndex = 4;
			// 
			// lblExecutionTime
			// 
			this.lblExecutionTime.Location = new System.Drawing.Point(16, 16);
			this.lblExecutionTime.Name = "lblExecutionTime";
			this.lblExecutionTime.Size = new System.Drawing.Size(160, 16);
			this.lblExecutionTime.TabIndex = 0;
			this.lblExecutionTime.Text = "Execution time";
			// 
			// txtExecutionTime
			// 
			this.txtExecutionTime.Location = new System.Drawing.Point(184, 14);
			this.txtExecutionTime.MaxLength = 4;
			this.txtExecutionTime.Mask = "00:00";
			this.txtExecutionTime.Name = "txtExecutionTime";
			this.txtExecutionTime.Numeric = true;
			this.txtExecutionTime.Size = new System.Drawing.Size(72, 20);
			this.txtExecutionTime.TabIndex = 1;
			this.txtExecutionTime.Text = "  :  ";
			// 
			// lblFarmIds
			// 
			this.lblFarmIds.Location = new System.Drawing.Point(16, 48);
			this.lblFarmIds.Name = "lblFarmIds";
			this.lblFarmIds.Size = new System.Drawing.Size(160, 16);
			this.lblFarmIds.TabIndex = 2;
			this.lblFarmIds.Text = "Farms";
			// 
			// txtFarmIds
			// 
			this.txtFarmIds.Location = new System.Drawing.Point(184, 46);
			this.txtFarmIds.Name = "txtFarmIds";
			this.txtFarmIds.Size = new System.Drawing.Size(400, 20);
			this.txtFarmIds.TabIndex = 3;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(600, 44);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnRunNow
			// 
			this.btnRunNow.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRunNow.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRunNow.Location = new System.Drawing.Point(712, 44);
			this.btnRunNow.Name = "btnRunNow";
			this.btnRunNow.Size = new System.Drawing.Size(96, 23);
			this.btnRunNow.TabIndex = 5;
			this.btnRunNow.Text = "Run now";
			this.btnRunNow.Click += new System.EventHandler(this.btnRunNow_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 88);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1000, 560);
			this.panel3.TabIndex = 5;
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
			this.grid1._SetGridHeight = 560;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = true;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 1000;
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
			this.grid1.Size = new System.Drawing.Size(1000, 560);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// AdministrationCC
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "AdministrationCC";
			this.Size = new System.Drawing.Size(1000, 696);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Loads the fetch time, the farm list and the fetch log from the farm database.
		/// </summary>
		public void setData()
		{
			try
			{
				this.helpProvider1.SetHelpKeyword(this, "Genereltomfarmdatabasen.htm");
				// The language is loaded here, before buildGrid passes hashLanguage to the grid.
				doInheritedWork();

				// Shown as "HH:MM" to match the mask, e.g. 7:05 as "07:05".
				DateTime executionTime = FarmDatabaseCommunicator.Instance.getExecuteClock();
				txtExecutionTime.Text = executionTime.Hour.ToString("00") + ":" + executionTime.Minute.ToString("00");

				ArrayList farmIds = FarmDatabaseCommunicator.Instance.getCurrentFarmIds();
				ArrayList farmTexts = new ArrayList();
				// A null farm list leaves the text box empty. Ids are shown as, for example, "3,
				// 12", the same comma form that btnSave_Click reads back.
				if (farmIds != null)
				{
					foreach (object farmId in farmIds)
						farmTexts.Add(farmId.ToString());
				}
				txtFarmIds.Text = string.Join(", ", (string[])farmTexts.ToArray(typeof(string)));

				buildGrid();
			}
			catch (Exception exc)
			{
				showException(exc);
			}
		}

		/// <summary>
		/// The fetch log, newest first as the farm database gives it.
		/// </summary>
		private void buildGrid()
		{
			ArrayList events = FarmDatabaseCommunicator.Instance.getEvents();
			grid1._beginInit();
			// A null log becomes an empty list, so the grid setup still runs.
			grid1._SetDataSource(events != null ? events : new ArrayList());
			ArrayList columnOrderAL = new ArrayList();
			columnOrderAL.AddRange(new string[] { "ExecuteTime", "FarmId", "Pcid", "EventType" });
			grid1._setColumnPosition(columnOrderAL);
			grid1.ContextMenuLanguageAL = getGridContextLanguage();
			grid1._setupLanguageOnGrid(this.hashLanguage);
			grid1._SetGridReadOnly = true;
			grid1._endInit();
			// Column widths are fitted only after _endInit has closed the setup.
			grid1._optimizeColumnWidth();
		}

		/// <summary>
		/// Saves the fetch time and the farm list. The time must be a valid time of day and the
		/// farms whole numbers separated by commas; otherwise nothing is saved.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The mask gives "HH:MM", so "07:05" parses to 7 and 5. An untouched "  :  "
				// leaves empty parts, which fail TryParse and stop the save.
				string[] split = txtExecutionTime.Text.Split(':');
				int hours, minutes;
				if (split.Length != 2 || !int.TryParse(split[0].Trim(), out hours) || !int.TryParse(split[1].Trim(), out minutes)
					|| hours < 0 || hours > 23 || minutes < 0 || minutes > 59)
				{
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.T_GUI_MESSAGE_CELLVALIDATIONERROR, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtExecutionTime.Focus();
					return;
				}

				ArrayList farmIds = new ArrayList();
				foreach (string part in txtFarmIds.Text.Split(','))
				{
					// Empty parts are skipped, so "3, ,12," gives [3, 12] and an empty box saves
					// an empty list. A single non-number, as in "3,x", stops the save before
					// anything is written.
					if (part.Trim() == "")
						continue;
					int farmId;
					if (!int.TryParse(part.Trim(), out farmId))
					{
						MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.T_GUI_MESSAGE_CELLVALIDATIONERROR, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtFarmIds.Focus();
						return;
					}
					farmIds.Add(farmId);
				}

				// Only the time of day counts, so the date part is fixed at 1 January of year 1.
				if (!FarmDatabaseCommunicator.Instance.setExecuteClock(new DateTime(1, 1, 1, hours, minutes, 0))
					|| !FarmDatabaseCommunicator.Instance.setFarmIds(farmIds))
				{
					// Shown when either call reports failure. Because || stops after a failed
					// setExecuteClock, setFarmIds is then not called. If the clock saves and the
					// farm list fails, the clock stays saved.
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CONST_NO_DATA, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception exc)
			{
				showException(exc);
			}
		}

		/// <summary>
		/// Starts a fetch from the farms at once and shows the log again.
		/// </summary>
		private void btnRunNow_Click(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor covers both the fetch and the grid rebuild. The finally block
				// restores it even when the fetch throws.
				this.Cursor = Cursors.WaitCursor;
				FarmDatabaseCommunicator.Instance.runRetrievalNow();
				buildGrid();
			}
			catch (Exception exc)
			{
				showException(exc);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Hides instead of disposing, so the same instance can be shown again and refilled by
			// setData.
			this.Hide();
		}

		private void showException(Exception exc)
		{
			// A DataValidatingException, thrown directly or wrapped as the inner exception, is
			// shown translated, and the outer exception is passed in both cases. Any other
			// exception is logged with its stack trace and shown as is.
			if (exc != null && exc is DataValidatingException)
				GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
			else
			{
				GUI_Logger.Instance.logMessage("Message: "+exc.Message+"\nStackTrace: "+exc.StackTrace);
				System.Windows.Forms.MessageBox.Show(exc.Message,"Error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}
	}
}
