/*
 * Shows and edits the backup settings held in one LanrarexSys object fetched from the server
 * through coh, and starts manual backups and restores. setData must run first: it loads that
 * object and copies its values into the controls. After that, while the object is loaded, each
 * change to a folder, the day count or a check box is written into the object and sent back with
 * updateLanrarexSys. On success the returned object replaces the local one. A manual backup runs
 * on a thread-pool thread through a delegate's BeginInvoke, and its callback returns to the UI
 * thread to re-enable the button. The Paint handler enables or disables the auto-backup controls
 * to follow the "Auto backup active" box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Summary description for BackupCC.
	/// </summary>
	public class BackupCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnRestore;
		private System.Windows.Forms.Button btnBackup;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox gbAutoBackup;
		private System.Windows.Forms.CheckBox chbAutoBackupActive;
		/// <summary>
		/// Days to keep backups. The designer limits it to 1–30, so a stored value outside that
		/// range cannot be shown in it.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label lblSaveBackupDays;
		private System.Windows.Forms.TextBox txtRestorePathManual;
		private System.Windows.Forms.Button btnChooseBackupFileManual;
		private System.Windows.Forms.TextBox txtLocationManual;
		private System.Windows.Forms.Button btnDirManual;
		private System.Windows.Forms.Button btnDirAuto;
		private System.Windows.Forms.TextBox txtLocationAuto;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblLastAutoBackup;
		private System.Windows.Forms.CheckBox chbManyFilesAuto;
		/// <summary>
		/// The settings object that every handler shares. It is null until getServerData succeeds,
		/// and each successful updateLanrarexSys call replaces it with the object the server
		/// returns.
		/// </summary>
		private LanrarexSys lanrarexSys = null;

		public BackupCC()
		{		
			InitializeComponent();
	
			// Set after InitializeComponent, because that method assigns an empty Tag; swapping
			// the two lines would leave Tag empty.
			this.Tag = "P_backupcc";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the tool tip. It is disposed only on an explicit Dispose, not
				// from a finalizer.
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
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btnRestore = new System.Windows.Forms.Button();
			this.txtRestorePathManual = new System.Windows.Forms.TextBox();
			this.btnChooseBackupFileManual = new System.Windows.Forms.Button();
			this.btnBackup = new System.Windows.Forms.Button();
			this.txtLocationManual = new System.Windows.Forms.TextBox();
			this.btnDirManual = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.gbAutoBackup = new System.Windows.Forms.GroupBox();
			this.chbManyFilesAuto = new System.Windows.Forms.CheckBox();
			this.txtLocationAuto = new System.Windows.Forms.TextBox();
			this.btnDirAuto = new System.Windows.Forms.Button();
			this.lblSaveBackupDays = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.chbAutoBackupActive = new System.Windows.Forms.CheckBox();
			this.lblLastAutoBackup = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.gbAutoBackup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 448);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(832, 48);
			this.panel1.TabIndex = 5;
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
			// btnRestore
			// 
			this.btnRestore.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRestore.Location = new System.Drawing.Point(16, 68);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(128, 23);
			this.btnRestore.TabIndex = 1;
			this.btnRestore.Text = "Restore";
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// txtRestorePathManual
			// 
			this.txtRestorePathManual.Cursor = System.Windows.Forms.Cursors.No;
			this.txtRestorePathManual.Location = new System.Drawing.Point(160, 32);
			this.txtRestorePathManual.Name = "txtRestorePathManual";
			this.txtRestorePathManual.ReadOnly = true;
			this.txtRestorePathManual.Size = new System.Drawing.Size(272, 20);
			this.txtRestorePathManual.TabIndex = 7;
			this.txtRestorePathManual.TabStop = false;
			this.txtRestorePathManual.Text = "";
			// 
			// btnChooseBackupFileManual
			// 
			this.btnChooseBackupFileManual.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnChooseBackupFileManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnChooseBackupFileManual.Location = new System.Drawing.Point(16, 32);
			this.btnChooseBackupFileManual.Name = "btnChooseBackupFileManual";
			this.btnChooseBackupFileManual.Size = new System.Drawing.Size(128, 23);
			this.btnChooseBackupFileManual.TabIndex = 0;
			this.btnChooseBackupFileManual.Text = "Choose backup file";
			this.btnChooseBackupFileManual.Click += new System.EventHandler(this.btnChooseBackupFile_Click);
			// 
			// btnBackup
			// 
			this.btnBackup.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnBackup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBackup.Location = new System.Drawing.Point(16, 56);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new System.Drawing.Size(128, 23);
			this.btnBackup.TabIndex = 3;
			this.btnBackup.Text = "Backup";
			this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
			// 
			// txtLocationManual
			// 
			this.txtLocationManual.Cursor = System.Windows.Forms.Cursors.No;
			this.txtLocationManual.Location = new System.Drawing.Point(160, 24);
			this.txtLocationManual.Name = "txtLocationManual";
			this.txtLocationManual.ReadOnly = true;
			this.txtLocationManual.Size = new System.Drawing.Size(272, 20);
			this.txtLocationManual.TabIndex = 6;
			this.txtLocationManual.TabStop = false;
			this.txtLocationManual.Text = "";
			// 
			// btnDirManual
			// 
			this.btnDirManual.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDirManual.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDirManual.Location = new System.Drawing.Point(16, 24);
			this.btnDirManual.Name = "btnDirManual";
			this.btnDirManual.Size = new System.Drawing.Size(128, 23);
			this.btnDirManual.TabIndex = 2;
			this.btnDirManual.Text = "Choose location";
			this.btnDirManual.Click += new System.EventHandler(this.btnDir_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.groupBox4);
			this.panel3.Controls.Add(this.gbAutoBackup);
			this.panel3.Controls.Add(this.groupBox2);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(832, 496);
			this.panel3.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox4.Controls.Add(this.btnChooseBackupFileManual);
			this.groupBox4.Controls.Add(this.btnRestore);
			this.groupBox4.Controls.Add(this.txtRestorePathManual);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(0, 296);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(832, 104);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Restore data";
			// 
			// gbAutoBackup
			// 
			this.gbAutoBackup.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gbAutoBackup.Controls.Add(this.chbManyFilesAuto);
			this.gbAutoBackup.Controls.Add(this.txtLocationAuto);
			this.gbAutoBackup.Controls.Add(this.btnDirAuto);
			this.gbAutoBackup.Controls.Add(this.lblSaveBackupDays);
			this.gbAutoBackup.Controls.Add(this.numericUpDown1);
			this.gbAutoBackup.Controls.Add(this.chbAutoBackupActive);
			this.gbAutoBackup.Controls.Add(this.lblLastAutoBackup);
			this.gbAutoBackup.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbAutoBackup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbAutoBackup.Location = new System.Drawing.Point(0, 96);
			this.gbAutoBackup.Name = "gbAutoBackup";
			this.gbAutoBackup.Size = new System.Drawing.Size(832, 200);
			this.gbAutoBackup.TabIndex = 2;
			this.gbAutoBackup.TabStop = false;
			this.gbAutoBackup.Text = "Auto backup";
			// 
			// chbManyFilesAuto
			// 
			this.chbManyFilesAuto.Enabled = false;
			this.chbManyFilesAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbManyFilesAuto.Location = new System.Drawing.Point(16, 55);
			this.chbManyFilesAuto.Name = "chbManyFilesAuto";
			this.chbManyFilesAuto.Size = new System.Drawing.Size(240, 24);
			this.chbManyFilesAuto.TabIndex = 1;
			this.chbManyFilesAuto.Text = "One backup file per datagroup";
			this.chbManyFilesAuto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbAutoBackupActive_MouseUp);
			this.chbManyFilesAuto.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbAutoBackupActive_KeyUp);
			// 
			// txtLocationAuto
			// 
			this.txtLocationAuto.Cursor = System.Windows.Forms.Cursors.No;
			this.txtLocationAuto.Location = new System.Drawing.Point(160, 155);
			this.txtLocationAuto.Name = "txtLocationAuto";
			this.txtLocationAuto.ReadOnly = true;
			this.txtLocationAuto.Size = new System.Drawing.Size(272, 20);
			this.txtLocationAuto.TabIndex = 8;
			this.txtLocationAuto.TabStop = false;
			this.txtLocationAuto.Text = "";
			this.txtLocationAuto.WordWrap = false;
			// 
			// btnDirAuto
			// 
			this.btnDirAuto.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDirAuto.Enabled = false;
			this.btnDirAuto.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDirAuto.Location = new System.Drawing.Point(16, 152);
			this.btnDirAuto.Name = "btnDirAuto";
			this.btnDirAuto.Size = new System.Drawing.Size(128, 23);
			this.btnDirAuto.TabIndex = 3;
			this.btnDirAuto.Text = "Choose location";
			this.toolTip1.SetToolTip(this.btnDirAuto, "Ikke aktiv");
			this.btnDirAuto.Click += new System.EventHandler(this.btnChooseBackupFileAuto_Click);
			// 
			// lblSaveBackupDays
			// 
			this.lblSaveBackupDays.AutoSize = true;
			this.lblSaveBackupDays.Enabled = false;
			this.lblSaveBackupDays.Location = new System.Drawing.Point(16, 93);
			this.lblSaveBackupDays.Name = "lblSaveBackupDays";
			this.lblSaveBackupDays.Size = new System.Drawing.Size(188, 16);
			this.lblSaveBackupDays.TabIndex = 2;
			this.lblSaveBackupDays.Text = "Number of days to save backup data";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(224, 93);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
																		   30,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown1.TabIndex = 2;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numericUpDown1.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDown1_Validating);
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// chbAutoBackupActive
			// 
			this.chbAutoBackupActive.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbAutoBackupActive.Location = new System.Drawing.Point(16, 24);
			this.chbAutoBackupActive.Name = "chbAutoBackupActive";
			this.chbAutoBackupActive.Size = new System.Drawing.Size(240, 24);
			this.chbAutoBackupActive.TabIndex = 0;
			this.chbAutoBackupActive.Text = "Auto backup active";
			this.chbAutoBackupActive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbAutoBackupActive_MouseUp);
			this.chbAutoBackupActive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbAutoBackupActive_KeyUp);
			// 
			// lblLastAutoBackup
			// 
			this.lblLastAutoBackup.AutoSize = true;
			this.lblLastAutoBackup.Location = new System.Drawing.Point(16, 121);
			this.lblLastAutoBackup.Name = "lblLastAutoBackup";
			this.lblLastAutoBackup.Size = new System.Drawing.Size(93, 16);
			this.lblLastAutoBackup.TabIndex = 8;
			this.lblLastAutoBackup.Text = "Last auto backup:";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.btnDirManual);
			this.groupBox2.Controls.Add(this.btnBackup);
			this.groupBox2.Controls.Add(this.txtLocationManual);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(832, 96);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Backup database";
			// 
			// BackupCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BackupCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(832, 496);
			this.Tag = "";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BackupCC_Paint);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.gbAutoBackup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region setData og anden initial opsætning
		/// <summary>
		/// Entry point that must run before the control is used. Until it has run, lanrarexSys is
		/// null, so every settings handler skips its server update and btnBackup_Click throws into
		/// its catch on the path lookup.
		/// </summary>
		public void setData()
		{
			try 
			{
				setupHelpProvider();
				// Order matters: setFields reads lanrarexSys, which only getServerData fills.
				this.doInheritedWork();

				// Hent LanrarexSys objektet fra serveren
				getServerData();

				//Indsæt værdier i felter på GUI
				setFields();
			} 
			catch (Exception e)
			{
				// Both DataValidatingException branches pass the outer exception e to the message
				// helper, including when only its inner exception matches.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					// Other exceptions are logged with their stack trace and shown in an error
					// box. The control stays open with whatever state was loaded up to that point.
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		
		#region private hjælpemetoder
		/// <summary>
		/// Sætter rigtige keywords for hjælpemenuen
		/// </summary>
		private void setupHelpProvider() 
		{
			//HelpProvider-opsætning
			helpProvider1.SetHelpKeyword(this, "Backup.htm");
 
			// Each control gets its own help topic with HelpNavigator.Topic, so F1 on a focused
			// control opens that topic instead of the control-wide Backup.htm page set just above.
			helpProvider1.SetShowHelp(btnDirManual, true);
			helpProvider1.SetHelpKeyword(btnDirManual, "Vælgbackupmappe.htm"); 
			helpProvider1.SetHelpNavigator(btnDirManual, HelpNavigator.Topic);
 
			helpProvider1.SetShowHelp(btnBackup, true);
			helpProvider1.SetHelpKeyword(btnBackup, "Startbackup.htm"); 
			helpProvider1.SetHelpNavigator(btnBackup, HelpNavigator.Topic);
 
			helpProvider1.SetShowHelp(chbAutoBackupActive, true);
			helpProvider1.SetHelpKeyword(chbAutoBackupActive, "Automatiskbackuphvermidnat.htm"); 
			helpProvider1.SetHelpNavigator(chbAutoBackupActive, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(chbManyFilesAuto, true);
			helpProvider1.SetHelpKeyword(chbManyFilesAuto, "EnbackupfilprDatagruppeAuto.htm"); 
			helpProvider1.SetHelpNavigator(chbManyFilesAuto, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(numericUpDown1, true);
			helpProvider1.SetHelpKeyword(numericUpDown1, "AntaldagebackupDatagemmes.htm"); 
			helpProvider1.SetHelpNavigator(numericUpDown1, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(btnDirAuto, true);
			helpProvider1.SetHelpKeyword(btnDirAuto, "Vælgbackupmappe2.htm"); 
			helpProvider1.SetHelpNavigator(btnDirAuto, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(btnClose, true);
			helpProvider1.SetHelpKeyword(btnClose, "Luk13.htm"); 
			helpProvider1.SetHelpNavigator(btnClose, HelpNavigator.Topic);

		}

		/// <summary>
		/// Henter backupsetups fra serveren
		/// </summary>
		private void getServerData() 
		{
			try 
			{
				// If the fetch fails, lanrarexSys keeps its previous value (null on first load),
				// and only a message box reports the failure.
				Result workResult = coh.getLanrarexSys();
				if ((workResult != null) && (workResult.Succeed == true)) 
				{
					//
					// set Date with global settings data
					//
					lanrarexSys = (LanrarexSys) workResult.EntityObject;
				}
				else 
				{
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} 
			catch (Exception e) 
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Sætter værdier i felter på GUI
		/// </summary>
		private void setFields() 
		{
			// Assigning numericUpDown1.Value raises ValueChanged. When the loaded value differs
			// from the current one, for example 7 against the designer's 1, that value is sent
			// straight back to the server. A value outside 1–30 throws, and the rest of the copy
			// is skipped. The last-backup date is appended to the label only for years after 2003,
			// so a default date such as year 1 leaves the label text as designed.
			try 
			{
				// If the fetch failed, lanrarexSys stays null. The fields then keep their designer
				// defaults, and every change handler skips the server update.
				if (lanrarexSys != null) 
				{
					#region Auto Backup
					// Antal dage hvor backup gemmes
					numericUpDown1.Value = lanrarexSys.DbNumberOfDayToStoreBackup;

					// Backup hver midnat
					if (lanrarexSys.DbBackupAtMidnight == (int)BOOLEAN.False)
					{
						// A stored BOOLEAN.False shows the box checked, and any other value shows
						// it unchecked. Assigning CheckState here sends nothing to the server,
						// because the boxes only write from their MouseUp and KeyUp handlers.
						chbAutoBackupActive.CheckState = CheckState.Checked;
					}
					else
					{
						chbAutoBackupActive.CheckState = CheckState.Unchecked;
					}
					// Per datagruppe
					if (lanrarexSys.DBBackupMultiFilesAuto == (int)BOOLEAN.False)
					{
						// DBBackupMultiFilesAuto uses the same mapping: BOOLEAN.False means
						// checked.
						chbManyFilesAuto.CheckState = CheckState.Checked;
					}
					else
					{
						chbManyFilesAuto.CheckState = CheckState.Unchecked;
					}

					// Sidste automatiske backup
					//LanrarexSys oplysninger
					if (lanrarexSys.DbLastBackupAuto.Year > 2003)
						lblLastAutoBackup.Text = lblLastAutoBackup.Text + " " + lanrarexSys.DbLastBackupAuto.ToShortDateString() + " " + lanrarexSys.DbLastBackupAuto.ToShortTimeString();
					#endregion
					#region location
					// Placering auto backup
					if (lanrarexSys.DbBackupPathAuto != null)
						txtLocationAuto.Text = lanrarexSys.DbBackupPathAuto;

					// Placering manual backup
					if (lanrarexSys.DbBackupPathManual != null)
						txtLocationManual.Text = lanrarexSys.DbBackupPathManual;
					#endregion
				}
			} 
			catch (Exception e) 
			{
				// An exception stops the copy part way through, so the fields after the failing
				// one keep their earlier values.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		#region brugergrænsefladen events

		#region events i det hele taget
		protected override void OnVisibleChanged(EventArgs e) 
		{
			base.OnVisibleChanged (e);
		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// The control is hidden, not disposed, so it and its lanrarexSys copy remain for
				// the next time it is shown.
				unsubscribeFromEntity();
				this.Hide();
			} 
			catch (Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnDir_Click(object sender, System.EventArgs e)
		{
			try 
			{
						Dialog.CustomFolderBrowserDialog dlg = new Dialog.CustomFolderBrowserDialog();
						DialogResult dlgResult = dlg.ShowDialog(this);
						if (dlgResult == DialogResult.OK) 
						{
							// An item selected in smartTreeView2 takes precedence over one in
							// smartTreeView1. Only this branch rejects the parent entry "..",
							// which leaves the stored path unchanged.
							if (dlg.smartTreeView2.SelectedItem != null) 
							{
								string s = "";

								SmartItem currentItem = dlg.smartTreeView2.SelectedItem;
								s = currentItem.Text;

								// We don't want to set back directory as manual, but indicate that back directory cant be used
								if (s == "..")
								{
									return;
								}

								// The box shows the text as selected, while the stored path is
								// trimmed. The box is filled before the server call, so it shows
								// the choice even when the update fails.
								txtLocationManual.Text = s;
								if (lanrarexSys != null) 
								{
									lanrarexSys.DbBackupPathManual = s.Trim();
									// On failure the local object still holds the new path, so the
									// next successful update of any setting sends that path along.
									Result workResult = coh.updateLanrarexSys(lanrarexSys);
									if ((workResult != null) && (workResult.Succeed == true)) 
									{
										//
										// set Date with global settings data
										//
										lanrarexSys = (LanrarexSys) workResult.EntityObject;
									}
									else 
									{
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}

							}
							else if (dlg.smartTreeView1.SelectedItem != null)
							{
								string s = "";

								SmartItem currentItem = dlg.smartTreeView1.SelectedItem;
								s = currentItem.Text;

								txtLocationManual.Text = s;
								if (lanrarexSys != null) 
								{
									lanrarexSys.DbBackupPathManual = s.Trim();
									#region opdater db med denne backup data
									Result workResult = coh.updateLanrarexSys(lanrarexSys);
									if ((workResult != null) && (workResult.Succeed == true)) 
									{
										//
										// set Date with global settings data
										//
										lanrarexSys = (LanrarexSys) workResult.EntityObject;
									}
									else 
									{
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									#endregion
								}
							}
						}

			} 
			catch (Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnBackup_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// The backup runs on a thread-pool thread through the delegate's BeginInvoke. This
				// method returns at once, so the finally block restores the cursor before the
				// backup ends. The button stays disabled until the callback re-enables it.
				this.Cursor = Cursors.WaitCursor;
				btnBackup.Enabled = false;
				Util.AsyncDelegateWorker.backupDatabase d = new Lanrarex.Ixvario.UI.Util.AsyncDelegateWorker.backupDatabase(asyncBackupHelper);
				// Passes the stored manual path, a fixed file name, false for one file per data
				// group, and an empty data-group list. The delegate itself is the state object, so
				// the callback can call EndInvoke on it.
				d.BeginInvoke(lanrarexSys.DbBackupPathManual, "ObdeNixBackupManual", false, new ArrayList(), new AsyncCallback(this.asyncBackupHelperCallbackMethod), d);
			} 
			catch (Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs on the worker thread and reads lanrarexSys.DbBackupPathManual at that moment. Every
		/// exception is caught here, so EndInvoke in the callback has nothing to rethrow.
		/// </summary>
		private void asyncBackupHelper(string backupLocation, string backupName, bool oneFilePerDataGroup, ArrayList datagroupsAL)
		{
			try
			{
				Result workResult = coh.backupDatabase(lanrarexSys.DbBackupPathManual, "ObdeNixBackupManual", oneFilePerDataGroup, datagroupsAL);
				if (workResult.Succeed)
				{
					// The message text is looked up by constant and the current user's language.
					// Success and failure differ only in the text; both use the information icon.
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_BACKUP_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_BACKUP_NOT_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void asyncBackupHelperCallbackMethod(IAsyncResult ar)
		{
			try
			{
				// Called on the worker thread when asyncBackupHelper returns. this.BeginInvoke
				// queues enableBackupButton onto the UI thread, because controls may only be
				// changed from the thread that created them. EndInvoke then completes the
				// asynchronous call.
				if (ar != null && ar.AsyncState != null)
				{
					Util.AsyncDelegateWorker.backupDatabase workerDelegate = (Util.AsyncDelegateWorker.backupDatabase)ar.AsyncState;
					this.BeginInvoke(new MethodInvoker(this.enableBackupButton));
					workerDelegate.EndInvoke(ar);
				}
			}
			catch (Exception ex)
			{
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void enableBackupButton()
		{
			btnBackup.Enabled = true;
		}

		private void btnChooseBackupFile_Click(object sender, System.EventArgs e)
		{
			try 
			{
				Dialog.CustomFolderBrowserDialog dlg = new Dialog.CustomFolderBrowserDialog();
				// ShowFiles makes the dialog list files as well as folders. Only smartTreeView2 is
				// read here.
				dlg.ShowFiles = true;
				DialogResult dlgResult = dlg.ShowDialog(this);
				if (dlgResult == DialogResult.OK) 
				{
					if (dlg.smartTreeView2.SelectedItem != null) 
					{
						string s = "";

						SmartItem currentItem = dlg.smartTreeView2.SelectedItem;
						s = currentItem.Text;

						// Appending "" turns a null Tag into an empty string, so the comparison
						// cannot throw. Folders and the parent entry ".." leave the current
						// restore path as it was.
						if (currentItem.Tag + "" != "file" || s == "..")
						{
							return; 
						}

						// This is the only place in the class that fills the read-only restore
						// box, which btnRestore_Click reads.
						txtRestorePathManual.Text = s;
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

		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// An empty path means no file was chosen, so nothing happens. A successful restore
				// shows no message.
				if (txtRestorePathManual.Text.Length > 0)
				{
					Result workResult = coh.restoreDatabase(txtRestorePathManual.Text);
					if (!workResult.Succeed) 
					{
						// WAS_ALREADY_STARTED gets its own text, and every other failure code
						// shares the general restore-failed message.
						if (workResult.ErrorCode == ERROR_CODE.WAS_ALREADY_STARTED)
						{
							MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_RESTORE_NOT_SUCCEED_BACKUP_FIRST, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.INFO_RESTORE_NOT_SUCCEED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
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

		private void btnChooseBackupFileAuto_Click(object sender, System.EventArgs e)
		{
			// Same flow as btnDir_Click, but the chosen name goes to txtLocationAuto and
			// DbBackupPathAuto.
			Dialog.CustomFolderBrowserDialog dlg = new Dialog.CustomFolderBrowserDialog();
			DialogResult dlgResult = dlg.ShowDialog();
			if (dlgResult == DialogResult.OK) 
			{
				//// hvis denne værdi bliver sat, da handler det om serveren, og 
				//// ikke klienten. Det der skal overføres er biblioteket
				if (dlg.smartTreeView2.SelectedItem != null) 
				{
					string s = "";

					SmartItem currentItem = dlg.smartTreeView2.SelectedItem;
					s = currentItem.Text;
					if (s == "..")
					{
						return;
					}
					txtLocationAuto.Text = s;
					if (lanrarexSys != null) 
					{
						lanrarexSys.DbBackupPathAuto = s.Trim();
						Result workResult = coh.updateLanrarexSys(lanrarexSys);
						if ((workResult != null) && (workResult.Succeed == true)) 
						{
							//
							// set Date with global settings data
							//
							lanrarexSys = (LanrarexSys) workResult.EntityObject;
						}
						else 
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				else if (dlg.smartTreeView1.SelectedItem != null)
				{
					string s = "";

					SmartItem currentItem = dlg.smartTreeView1.SelectedItem;
					s = currentItem.Text;

					// A smartTreeView1 selection skips the ".." check and is stored trimmed.
					txtLocationAuto.Text = s;
					if (lanrarexSys != null) 
					{
						lanrarexSys.DbBackupPathAuto = s.Trim();
						Result workResult = coh.updateLanrarexSys(lanrarexSys);
						if ((workResult != null) && (workResult.Succeed == true)) 
						{
							//
							// set Date with global settings data
							//
							lanrarexSys = (LanrarexSys) workResult.EntityObject;
						}
						else 
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Every change of Value sends a full update, so stepping from 1 to 4 with the arrows makes
		/// three server calls. It also fires when setFields assigns the loaded value.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			if (lanrarexSys != null) 
			{
				// LanrarexSys blev korrekt sat. Opdater forbindelsen til databasen
				lanrarexSys.DbNumberOfDayToStoreBackup = (int) numericUpDown1.Value;

				Result workResult = coh.updateLanrarexSys(lanrarexSys);
				if ((workResult != null) && (workResult.Succeed == true)) 
				{
					//
					// set Date with global settings data
					//
					lanrarexSys = (LanrarexSys) workResult.EntityObject;
				}
				else 
				{
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void numericUpDown1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Leaving the control sends the same update again, even when the value has not
			// changed. Passing null is harmless because the handler does not read its event
			// argument.
			numericUpDown1_ValueChanged(sender, null);
		}

		private void chbAutoBackupActive_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The check boxes write on KeyUp and MouseUp rather than CheckedChanged, so the
			// CheckState assignments in setFields do not trigger updates. Keys other than Space
			// are ignored.
			if (e.KeyCode == Keys.Space)
			{
				valdateCheckBox(sender, null);
			}
		}

		private void chbAutoBackupActive_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Click is raised before MouseUp, so Checked already holds the new state here. MouseUp
			// also fires when the press is released outside the box without toggling it, which
			// resends the unchanged state.
			if (e.Button == MouseButtons.Left)
			{
				valdateCheckBox(sender, null);
			}
		}

		private void valdateCheckBox(object sender, System.EventArgs e)
		{
			// sender is cast to CheckBox, so only the two check boxes wired to these handlers may
			// call this method. The branch is chosen by comparing control names.
			if (sender != null)
			{
				if (lanrarexSys != null)
				{
					//CheckBox chbAutoBackupActive
					if ( ((CheckBox)sender).Name == chbAutoBackupActive.Name)
					{
						// Checked writes BOOLEAN.False and unchecked writes BOOLEAN.True, the same
						// mapping that setFields reads.
						if (((CheckBox)sender).Checked == true)
						{
							lanrarexSys.DbBackupAtMidnight = (int)BOOLEAN.False;	
						}
						else
						{
							lanrarexSys.DbBackupAtMidnight = (int)BOOLEAN.True;
						}


						Result workResult = coh.updateLanrarexSys(lanrarexSys);
						if ((workResult != null) && (workResult.Succeed == true)) 
						{
							//
							// set Date with global settings data
							//
							lanrarexSys = (LanrarexSys) workResult.EntityObject;
						}
						else 
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

					}
						//CheckBox chbManyFilesAuto
					else if ( ((CheckBox)sender).Name == chbManyFilesAuto.Name)
					{
						if (((CheckBox)sender).Checked == true)
						{
							lanrarexSys.DBBackupMultiFilesAuto = (int)BOOLEAN.False;	
						}
						else
						{
							lanrarexSys.DBBackupMultiFilesAuto = (int)BOOLEAN.True;
						}

						Result workResult = coh.updateLanrarexSys(lanrarexSys);
						if ((workResult != null) && (workResult.Succeed == true)) 
						{
							//
							// set Date with global settings data
							//
							lanrarexSys = (LanrarexSys) workResult.EntityObject;
						}
						else 
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(workResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

				}
				// Runs even when lanrarexSys is null, so the auto-backup controls follow the box's
				// new state at once instead of waiting for a repaint.
				BackupCC_Paint(null, null);
			}
		}

		/// <summary>
		/// Called on every paint and after each check-box change. It sets the Enabled state of the
		/// six auto-backup controls from chbAutoBackupActive alone, which overrides the disabled
		/// states set in InitializeComponent.
		/// </summary>
		private void BackupCC_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if ( chbAutoBackupActive.Checked == true)
			{
				chbManyFilesAuto.Enabled = true;
				numericUpDown1.Enabled = true;
				btnDirAuto.Enabled = true;
				lblSaveBackupDays.Enabled = true;
				lblLastAutoBackup.Enabled = true;
				txtLocationAuto.Enabled = true;
			}
			else
			{
				chbManyFilesAuto.Enabled = false;
				numericUpDown1.Enabled = false;
				btnDirAuto.Enabled = false;
				lblSaveBackupDays.Enabled = false;
				lblLastAutoBackup.Enabled = false;
				txtLocationAuto.Enabled = false;
			}
		}

		private void btnChooseDataGroupsToManualBackup_Click(object sender, System.EventArgs e)
		{
			Dialog.ChooseDatagroupsDialog chooseDatagroups = new Dialog.ChooseDatagroupsDialog();
			DialogResult dRes = chooseDatagroups.ShowDialog();
		}
		#endregion
	}
}
