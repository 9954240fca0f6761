/*
 * A settings panel where the current user picks a display language, turns automatic logout on or
 * off and chooses the logout delay. setData fills the controls from coh's language table and
 * stored user record while ready is false, and ready is only set true at the end. Later user edits
 * then reach the change handlers, which write the field onto coh.getUser(), send the user entity
 * as UPDATED and reload it. OnVisibleChanged also switches ready on and off once the start form is
 * loaded, and the close button unsubscribes and hides the panel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Function
{
	public class UserDataSettingsCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbLanguage;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnClose1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cbDateFormat;
		private System.Windows.Forms.Label lblDateFormat;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblAutomaticLogoutTimeInMin;
		private System.Windows.Forms.ComboBox cbAutomaticLogoutTimeInMin;
		private System.Windows.Forms.CheckBox chbAutoLogoutEnabled;
		/// <summary>
		/// Gate for the change handlers. It is false while controls are filled in code, so that
		/// programmatic selections do not send updates, and true once the user can edit.
		/// </summary>
		private bool ready = false;

		public UserDataSettingsCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// InitializeComponent assigns its own Tag, so this assignment must come after it or it
			// would be overwritten.
			this.Tag = "P_userdatasettingscc";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows.Forms Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbAutomaticLogoutTimeInMin = new System.Windows.Forms.ComboBox();
			this.lblAutomaticLogoutTimeInMin = new System.Windows.Forms.Label();
			this.chbAutoLogoutEnabled = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbDateFormat = new System.Windows.Forms.ComboBox();
			this.lblDateFormat = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnClose1 = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(848, 56);
			this.panel2.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbLanguage);
			this.groupBox1.Controls.Add(this.lblLanguage);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(848, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cbLanguage
			// 
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguage.ItemHeight = 13;
			this.cbLanguage.Location = new System.Drawing.Point(122, 21);
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Size = new System.Drawing.Size(152, 21);
			this.cbLanguage.TabIndex = 0;
			this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(8, 22);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(55, 16);
			this.lblLanguage.TabIndex = 1;
			this.lblLanguage.Text = "Language";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(848, 560);
			this.panel1.TabIndex = 12;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbAutomaticLogoutTimeInMin);
			this.groupBox3.Controls.Add(this.lblAutomaticLogoutTimeInMin);
			this.groupBox3.Controls.Add(this.chbAutoLogoutEnabled);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(0, 120);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(848, 88);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			// 
			// cbAutomaticLogoutTimeInMin
			// 
			this.cbAutomaticLogoutTimeInMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAutomaticLogoutTimeInMin.ItemHeight = 13;
			this.cbAutomaticLogoutTimeInMin.Location = new System.Drawing.Point(122, 53);
			this.cbAutomaticLogoutTimeInMin.Name = "cbAutomaticLogoutTimeInMin";
			this.cbAutomaticLogoutTimeInMin.Size = new System.Drawing.Size(152, 21);
			this.cbAutomaticLogoutTimeInMin.TabIndex = 5;
			this.cbAutomaticLogoutTimeInMin.SelectedIndexChanged += new System.EventHandler(this.cbAutomaticLogoutTimeInMin_SelectedIndexChanged);
			// 
			// lblAutomaticLogoutTimeInMin
			// 
			this.lblAutomaticLogoutTimeInMin.AutoSize = true;
			this.lblAutomaticLogoutTimeInMin.Location = new System.Drawing.Point(8, 56);
			this.lblAutomaticLogoutTimeInMin.Name = "lblAutomaticLogoutTimeInMin";
			this.lblAutomaticLogoutTimeInMin.Size = new System.Drawing.Size(111, 16);
			this.lblAutomaticLogoutTimeInMin.TabIndex = 5;
			this.lblAutomaticLogoutTimeInMin.Text = "Auto-logout in minuts";
			// 
			// chbAutoLogoutEnabled
			// 
			this.chbAutoLogoutEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbAutoLogoutEnabled.Location = new System.Drawing.Point(8, 18);
			this.chbAutoLogoutEnabled.Name = "chbAutoLogoutEnabled";
			this.chbAutoLogoutEnabled.Size = new System.Drawing.Size(280, 24);
			this.chbAutoLogoutEnabled.TabIndex = 4;
			this.chbAutoLogoutEnabled.Text = "Auto logout enabled";
			this.chbAutoLogoutEnabled.CheckedChanged += new System.EventHandler(this.chbAutoLogoutEnabled_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbDateFormat);
			this.groupBox2.Controls.Add(this.lblDateFormat);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(848, 64);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Visible = false;
			// 
			// cbDateFormat
			// 
			this.cbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDateFormat.ItemHeight = 13;
			this.cbDateFormat.Location = new System.Drawing.Point(122, 24);
			this.cbDateFormat.Name = "cbDateFormat";
			this.cbDateFormat.Size = new System.Drawing.Size(152, 21);
			this.cbDateFormat.TabIndex = 2;
			this.cbDateFormat.SelectedIndexChanged += new System.EventHandler(this.cbDateFormat_SelectedIndexChanged);
			// 
			// lblDateFormat
			// 
			this.lblDateFormat.AutoSize = true;
			this.lblDateFormat.Location = new System.Drawing.Point(8, 25);
			this.lblDateFormat.Name = "lblDateFormat";
			this.lblDateFormat.Size = new System.Drawing.Size(63, 16);
			this.lblDateFormat.TabIndex = 3;
			this.lblDateFormat.Text = "Date format";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.btnClose1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 512);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(848, 48);
			this.panel3.TabIndex = 15;
			// 
			// btnClose1
			// 
			this.btnClose1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose1.Location = new System.Drawing.Point(16, 13);
			this.btnClose1.Name = "btnClose1";
			this.btnClose1.TabIndex = 1;
			this.btnClose1.Text = "Close";
			this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
			// 
			// UserDataSettingsCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panel1);
			this.Name = "UserDataSettingsCC";
			this.Size = new System.Drawing.Size(848, 560);
			this.Tag = "";
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Specific implemented methods
		/// <summary>
		/// Loads the panel from the current user. It lists the languages, selects the stored
		/// language, sets the auto-logout check box, then builds the date format and logout time
		/// lists.
		/// </summary>
		public void setData()
		{
			try
			{
				setupHelpProvider();
				// Must be false before any Items or SelectedItem change below, because those fire
				// the SelectedIndexChanged and CheckedChanged handlers.
				ready = false;
				doInheritedWork();

				// This User has only one entity - put it into the entitis array:
				this.entities = new EntityType[] {EntityType.GUIUSER};
				cbLanguage.Items.Clear();

				// Set up cbLanguage
				Hashtable h = coh.getHashLanguages();

				if (h != null)
				{
					string l = "";

					// The hashtable comes from coh and is enumerated under its SyncRoot, so
					// another holder of that lock cannot change it during the loop.
					lock (h.SyncRoot)
					{
						foreach(DictionaryEntry de in h)
						{
							// Keys are normalised to trimmed upper case. For example, a key " da "
							// is listed as "DA", and a key "template" in any case is left out.
							l = de.Key.ToString().ToUpper().Trim();

							if (l.ToUpper() != "TEMPLATE")
							{
								cbLanguage.Items.Add(l.ToUpper());
							}
						}
					}

					// The stored language is selected only if it matches a listed key. Otherwise
					// the combo shows no selection.
					if(cbLanguage.Items.Contains(coh.getUser().Language.ToUpper().ToString()))
					{
						cbLanguage.SelectedItem = coh.getUser().Language.ToUpper().ToString();
					}

					// The flag is an int: 1 checks the box, and any other value leaves it
					// unchecked.
					if (coh.getUser().AutomaticLogoutEnabled == 1)
					{
						chbAutoLogoutEnabled.Checked = true;
					}
					else
					{
						chbAutoLogoutEnabled.Checked = false;
					}

					// This runs only when a language table exists, so with a null table the date
					// format and logout time lists stay empty.
					buildCbDateFormat_And_AutomaticLogoutTimeInMin();
				}
			}
			catch(Exception de)
			{ 
				// The error handling shared by this class: validation errors, direct or wrapped as
				// the inner exception, get a translated message. Anything else is logged with its
				// stack trace and shown in an error box.
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs even after an exception, so the handlers are always re-armed once loading
				// ends.
				ready = true;
			}
		}


		#endregion
		#region Inherited stuff
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			// Until the start form is loaded, visibility changes leave ready untouched. After
			// that, showing the panel arms the handlers and focuses the language list, and hiding
			// it disarms them.
			if (coh.StartFormIsLoaded)
			{
				if (Visible)
				{
					ready = true;
					cbLanguage.Focus();
				}
				else
				{
					ready = false;
				}
			}
		}

		private void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, @"Brugerindstillinger.htm");
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Refills both lists from fixed values and selects the user's stored logout time. It
		/// relies on setData having already set the check box, because the enabled state of the
		/// time list copies it.
		/// </summary>
		private void buildCbDateFormat_And_AutomaticLogoutTimeInMin()
		{
			try
			{
				cbDateFormat.Items.Clear();
				cbDateFormat.Items.Add(GUI_DATE_FORMAT.DD_MM_YYYY.ToString());
				cbDateFormat.Items.Add(GUI_DATE_FORMAT.MM_DD_YYYY.ToString());

				cbAutomaticLogoutTimeInMin.Items.Clear();
				cbAutomaticLogoutTimeInMin.Items.Add("5");
                cbAutomaticLogoutTimeInMin.Items.Add("10");
				cbAutomaticLogoutTimeInMin.Items.Add("15");
				cbAutomaticLogoutTimeInMin.Items.Add("30");
				cbAutomaticLogoutTimeInMin.Items.Add("45");
				cbAutomaticLogoutTimeInMin.Items.Add("60");

				// The first entry, DD_MM_YYYY, is always selected.
				cbDateFormat.SelectedIndex = 0;

                // The stored minutes are matched as text. A value of 15 selects "15", while a
                // value of 20 matches nothing and leaves the list unselected.
                if(cbAutomaticLogoutTimeInMin.Items.Contains(coh.getUser().AutomaticLogoutTimeInMin.ToString()))
				{
					cbAutomaticLogoutTimeInMin.SelectedItem = coh.getUser().AutomaticLogoutTimeInMin.ToString();
                }


				if (chbAutoLogoutEnabled.Checked)
				{
					cbAutomaticLogoutTimeInMin.Enabled = true;
				}
				else
				{
					cbAutomaticLogoutTimeInMin.Enabled = false;
				}

			}
			catch(Exception de)
			{ 
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{

					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region EventHandlers
		private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Starting the language process
			try
			{
				// Ignores selections made while the panel is loading or hidden.
				if (ready && cbLanguage.Text != null)
				{
					// The order matters. The user is updated and sent, then reloaded from coh,
					// before doInheritedWork and the language event run on the reloaded user.
					coh.getUser().Language = cbLanguage.Text.Trim();
					coh.sendChangedEntity(EntityType.GUIUSER, coh.getUser(), Status.UPDATED);
					coh.reloadUser();
					doInheritedWork();
					this.guiDelegate.callSetupUserLanguageEvent();
				}
			}
			catch(Exception de)
			{ 
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void cbDateFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
		
		}

		private void cbAutomaticLogoutTimeInMin_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (ready && cbAutomaticLogoutTimeInMin.Text != null)
				{
					// The text always comes from the fixed numeric list, so Parse receives one of
					// 5, 10, 15, 30, 45 or 60.
					coh.getUser().AutomaticLogoutTimeInMin = Int32.Parse(cbAutomaticLogoutTimeInMin.Text.Trim());
					coh.sendChangedEntity(EntityType.GUIUSER, coh.getUser(), Status.UPDATED);
					coh.reloadUser();
				}
			}
			catch(Exception de)
			{ 
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnClose1_Click(object sender, EventArgs e)
		{
			try
			{
				// The panel stops listening for entity changes before it hides. Showing it again
				// goes through setData.
				this.unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception de)
			{ 
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void chbAutoLogoutEnabled_CheckedChanged(object sender, EventArgs e)
		{
			//Starting the AutomaticLogoutEnabled process
			try
			{
				if (ready)
				{
					// When the box is checked, enabling also needs a valid minute value, so an
					// empty time list is defaulted before the value is read.
					if (chbAutoLogoutEnabled.Checked)
					{
						cbAutomaticLogoutTimeInMin.Enabled = true;
						coh.getUser().AutomaticLogoutEnabled = 1;
						cbAutomaticLogoutTimeInMin.Enabled = true;
						// Setting SelectedIndex to 0 while ready is true also fires the time list
						// handler. That handler sends "5" once before the update below sends it
						// again.
						if(cbAutomaticLogoutTimeInMin.SelectedIndex < 0)
						{
							cbAutomaticLogoutTimeInMin.SelectedIndex = 0;
						}
						coh.getUser().AutomaticLogoutTimeInMin = Int32.Parse(cbAutomaticLogoutTimeInMin.Text.Trim());
						coh.sendChangedEntity(EntityType.GUIUSER, coh.getUser(), Status.UPDATED);
						coh.reloadUser();
					}
					else
					{
						// When the box is unchecked, the stored minutes are left as they are. Only
						// the flag becomes 0 and the list is disabled.
						cbAutomaticLogoutTimeInMin.Enabled = false;
						coh.getUser().AutomaticLogoutEnabled = 0;
						coh.sendChangedEntity(EntityType.GUIUSER, coh.getUser(), Status.UPDATED);
						coh.reloadUser();
					}
				}
			}
			catch(Exception de)
			{ 
				if (de is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else if (de.InnerException != null && de.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(de);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + de.Message + "\nStackTrace: " + de.StackTrace);
					System.Windows.Forms.MessageBox.Show(de.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

  }


}
