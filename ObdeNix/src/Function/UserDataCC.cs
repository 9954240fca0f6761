/*
 * Shows the plant's users in an editable grid and, below it, two checked lists of per-screen "see"
 * and "edit" permissions for the user in the current grid row. The host calls setData, which loads
 * the users from the server with coh.sendSelectEntity and binds them to the grid. Moving to
 * another row rebuilds both lists from that user's properties whose names start with "P_". A click
 * or key in a list writes every permission back to the user object by reflection and sends the
 * user to the server. Grid cell edits, deleting a user (which only marks the user inactive) and
 * creating a user also go through coh. The grid column layout is saved in the logged-in user's
 * Guisettings_userdata when the control is hidden or the grid is rebuilt.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

// For translationsupport.
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.CheckedListBox;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.SmartUI.Controls.GeneralList;
using Lanrarex.Ixvario.UI.Dialog;
using Xceed.SmartUI.Printing;
using FarmDatabase.SharedClasses;
using Xceed.SmartUI.UIStyle;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Datacontrol to setup users and their permissions.
	/// </summary>
	public class UserDataCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		/// <summary>
		/// Bottom strip that holds the Close button, the red info label and the "Create new user"
		/// button.
		/// </summary>
		private Panel pnlFunctions;
		private Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private Button btnNewUser;
		private Panel pnl1Fill;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Empty list that buildUsersGrid binds to the grid before it fetches new data, so the grid
		/// never shows a list that is being replaced.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.UserList dummyUserList = new Lanrarex.Ixvario.PDBServer.BusinessEntities.UserList();
		/// <summary>
		/// Users last loaded from the server; a grid row's Index is used directly as a position in
		/// this list when the selected or edited user is looked up.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.UserList list = new Lanrarex.Ixvario.PDBServer.BusinessEntities.UserList();
		Panel panel7;
		private Panel pnlEditPermissions;
		/// <summary>
		/// Right-hand list; each item is keyed as the permission name plus "Edit", e.g.
		/// "P_penccEdit".
		/// </summary>
		private SmartCheckedListBox smartCheckedListBoxEdit;
		Panel panel6;
		private Panel pnlSeePermissions;
		/// <summary>
		/// Left-hand list; each item is keyed as the permission name plus "See", e.g. "P_penccSee".
		/// </summary>
		private SmartCheckedListBox smartCheckedListBoxSee;
		Panel panel5;
		private Label label2;
		private Splitter splitter1;
		private Panel panel2;
		private Panel panel3;
		private Grid.Grid gridUsers;
		private Panel panel1;
		private Label label1;
		/// <summary>
		/// Last column layout string read from the grid by saveGridSettings.
		/// </summary>
		private string gridSettings = "";
		/// <summary>
		/// Constructor.
		/// </summary>
		public UserDataCC ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			 
			// Runs after InitializeComponent, so it replaces the empty Tag that the designer code
			// sets.
			this.Tag = "P_userdatacc";

			// The grid's own events are wired here rather than in InitializeComponent; these
			// handlers keep the permission lists, the user list and the server in step with the
			// grid.
			this.gridUsers.currentRowChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CurrentRowChangedDelegate(gridUsers_currentRowChangedEvent);
			this.gridUsers.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(gridUsers_cellValidationErrorEvent);
			this.gridUsers.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(gridUsers_rowValidationErrorEvent);
			this.gridUsers.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(gridUsers_cellValueChangedEvent);
			this.gridUsers.dataCellClickEvent += new Lanrarex.Ixvario.UI.Grid.Grid.DataCellClickDelegate(gridUsers_dataCellClickEvent);

			// Both lists get the same UI style so the see and edit columns look alike.
			this.smartCheckedListBoxSee.UIStyle = UIStyle.Office2010;
			this.smartCheckedListBoxEdit.UIStyle = UIStyle.Office2010;
		}

		/// <summary>
		/// Cleaning up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a call from Dispose() releases the designer container; a finalizer call goes
			// straight to the base class.
			if (disposing)
			{
				if (components != null)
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
			this.components = new System.ComponentModel.Container();
			this.pnlFunctions = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbInfoText = new System.Windows.Forms.Label();
			this.btnNewUser = new System.Windows.Forms.Button();
			this.pnl1Fill = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.pnlEditPermissions = new System.Windows.Forms.Panel();
			this.smartCheckedListBoxEdit = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
			this.panel6 = new System.Windows.Forms.Panel();
			this.pnlSeePermissions = new System.Windows.Forms.Panel();
			this.smartCheckedListBoxSee = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
			this.panel5 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.gridUsers = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFunctions.SuspendLayout();
			this.pnl1Fill.SuspendLayout();
			this.panel7.SuspendLayout();
			this.pnlEditPermissions.SuspendLayout();
			this.panel6.SuspendLayout();
			this.pnlSeePermissions.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFunctions
			// 
			this.pnlFunctions.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlFunctions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFunctions.Controls.Add(this.btnClose);
			this.pnlFunctions.Controls.Add(this.lbInfoText);
			this.pnlFunctions.Controls.Add(this.btnNewUser);
			this.pnlFunctions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFunctions.Location = new System.Drawing.Point(0, 576);
			this.pnlFunctions.Name = "pnlFunctions";
			this.pnlFunctions.Size = new System.Drawing.Size(928, 48);
			this.pnlFunctions.TabIndex = 1;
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
			this.lbInfoText.TabIndex = 0;
			// 
			// btnNewUser
			// 
			this.btnNewUser.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNewUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNewUser.Location = new System.Drawing.Point(104, 13);
			this.btnNewUser.Name = "btnNewUser";
			this.btnNewUser.Size = new System.Drawing.Size(136, 23);
			this.btnNewUser.TabIndex = 1;
			this.btnNewUser.Text = "Create new user";
			this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
			// 
			// pnl1Fill
			// 
			this.pnl1Fill.Controls.Add(this.panel7);
			this.pnl1Fill.Controls.Add(this.panel6);
			this.pnl1Fill.Controls.Add(this.panel5);
			this.pnl1Fill.Controls.Add(this.splitter1);
			this.pnl1Fill.Controls.Add(this.panel2);
			this.pnl1Fill.Controls.Add(this.panel1);
			this.pnl1Fill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl1Fill.Location = new System.Drawing.Point(0, 0);
			this.pnl1Fill.Name = "pnl1Fill";
			this.pnl1Fill.Size = new System.Drawing.Size(928, 576);
			this.pnl1Fill.TabIndex = 2;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.pnlEditPermissions);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(488, 136);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(440, 440);
			this.panel7.TabIndex = 21;
			// 
			// pnlEditPermissions
			// 
			this.pnlEditPermissions.Controls.Add(this.smartCheckedListBoxEdit);
			this.pnlEditPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEditPermissions.Location = new System.Drawing.Point(0, 0);
			this.pnlEditPermissions.Name = "pnlEditPermissions";
			this.pnlEditPermissions.Size = new System.Drawing.Size(440, 440);
			this.pnlEditPermissions.TabIndex = 14;
			// 
			// smartCheckedListBoxEdit
			// 
			this.smartCheckedListBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartCheckedListBoxEdit.Location = new System.Drawing.Point(0, 0);
			this.smartCheckedListBoxEdit.Name = "smartCheckedListBoxEdit";
			this.smartCheckedListBoxEdit.Size = new System.Drawing.Size(440, 440);
			this.smartCheckedListBoxEdit.TabIndex = 12;
			this.smartCheckedListBoxEdit.Text = "smartCheckedListBoxEdit";
			this.smartCheckedListBoxEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartCheckedListBoxEdit_KeyUp);
			this.smartCheckedListBoxEdit.MouseEnter += new System.EventHandler(this.smartCheckedListBoxEdit_MouseEnter);
			this.smartCheckedListBoxEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.smartCheckedListBoxEdit_MouseUp);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.pnlSeePermissions);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 136);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(488, 440);
			this.panel6.TabIndex = 20;
			// 
			// pnlSeePermissions
			// 
			this.pnlSeePermissions.Controls.Add(this.smartCheckedListBoxSee);
			this.pnlSeePermissions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSeePermissions.Location = new System.Drawing.Point(0, 0);
			this.pnlSeePermissions.Name = "pnlSeePermissions";
			this.pnlSeePermissions.Size = new System.Drawing.Size(488, 440);
			this.pnlSeePermissions.TabIndex = 13;
			// 
			// smartCheckedListBoxSee
			// 
			this.smartCheckedListBoxSee.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartCheckedListBoxSee.Location = new System.Drawing.Point(0, 0);
			this.smartCheckedListBoxSee.Name = "smartCheckedListBoxSee";
			this.smartCheckedListBoxSee.Size = new System.Drawing.Size(488, 440);
			this.smartCheckedListBoxSee.TabIndex = 11;
			this.smartCheckedListBoxSee.Text = "smartCheckedListBoxSee";
			this.smartCheckedListBoxSee.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartCheckedListBoxSee_KeyUp);
			this.smartCheckedListBoxSee.MouseEnter += new System.EventHandler(this.smartCheckedListBoxSee_MouseEnter);
			this.smartCheckedListBoxSee.MouseUp += new System.Windows.Forms.MouseEventHandler(this.smartCheckedListBoxSee_MouseUp);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.Control;
			this.panel5.Controls.Add(this.label2);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 123);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(928, 13);
			this.panel5.TabIndex = 19;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(928, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Permissions on user";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 116);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(928, 7);
			this.splitter1.TabIndex = 17;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(928, 100);
			this.panel2.TabIndex = 16;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.gridUsers);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(928, 100);
			this.panel3.TabIndex = 0;
			// 
			// gridUsers
			// 
			this.gridUsers._AllowColumnnOrder = true;
			this.gridUsers._AllowColumnnSort = true;
			this.gridUsers._AllowColumnResize = true;
			this.gridUsers.BackColor = System.Drawing.Color.WhiteSmoke;
			this.gridUsers._InsertRowVisible = false;
			this.gridUsers._MayDeleteRow = true;
			this.gridUsers._RowHeight = 16;
			this.gridUsers._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.gridUsers._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridUsers._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.gridUsers._SetGridHeight = 100;
			this.gridUsers._SetGridLeft = 0;
			this.gridUsers._SetGridReadOnly = false;
			this.gridUsers._SetGridTop = 0;
			this.gridUsers._SetGridVisible = true;
			this.gridUsers._SetGridWidth = 928;
			this.gridUsers._SetGridWordWrap = true;
			this.gridUsers._SetRowMaxHeight = -1;
			this.gridUsers._SetRowMinHeight = 0;
			this.gridUsers._ShowColumnRowGroupBox = false;
			this.gridUsers._ShowContextmenu = true;
			this.gridUsers._ShowLogControls = false;
			this.gridUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUsers.Location = new System.Drawing.Point(0, 0);
			this.gridUsers.Name = "gridUsers";
			this.gridUsers.Size = new System.Drawing.Size(928, 100);
			this.gridUsers.TabIndex = 0;
			this.gridUsers.Tag = "";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(928, 16);
			this.panel1.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(928, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Users";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// UserDataCC
			// 
			this.Controls.Add(this.pnl1Fill);
			this.Controls.Add(this.pnlFunctions);
			this.Name = "UserDataCC";
			this.Size = new System.Drawing.Size(928, 624);
			this.Tag = "";
			this.pnlFunctions.ResumeLayout(false);
			this.pnl1Fill.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.pnlEditPermissions.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.pnlSeePermissions.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Called from the platform to setup data from the database.
		/// </summary>
		public void setData ()
		{
			// Any exception is shown to the user and logged here, so the host's call to setData
			// does not throw.
			try
			{
				// Sets the help keyword before the base-class setup in doInheritedWork.
				this.setupHelpProvider();
				this.doInheritedWork();
				
				// Marks this control as dealing with user entities only.
				this.entities = new EntityType[] 
								{ 
									EntityType.USER
								};

				// Both lists stay disabled until buildPermissionsListBox has loaded a user other
				// than UserId 0 or 1.
				this.smartCheckedListBoxEdit.Enabled = false;
				this.smartCheckedListBoxSee.Enabled = false;

				// OnVisibleChanged removes this handler again when the control is hidden.
				GuiDelegates.Instance.changedEntityEvent+=new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
				// Loads the users from the server and binds them; this can trigger a current-row
				// change that fills the permission lists.
				this.buildUsersGrid();

				// Cheese plants show only the users grid: the permission caption, both lists and
				// the splitter are hidden and the grid panel fills the whole area.
				if (this.coh.Plant_type == PLANT_TYPE.CHEESE)
				{
					panel5.Visible		= false;
					panel6.Visible		= false;
					panel7.Visible		= false;
					splitter1.Visible	= false;
					panel2.Dock			= DockStyle.Fill;
				}
				else
				{
					// For any other plant type the layout is put back, with the grid docked at the
					// top above the splitter.
					panel5.Visible		= true;
					panel6.Visible		= true;
					panel7.Visible		= true;
					splitter1.Visible	= true;
					panel2.Dock			= DockStyle.Top;
				}
			}
			catch (Exception e)
			{
				// Validation errors, given directly or as the inner exception, get the translated
				// message; any other error is logged with its stack trace and shown as-is.
				if (e != null && e is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#region Overrides og Event og gui-handling
		
	
		/// <summary>
		/// Does nothing extra until the start form has loaded.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base class handles the event first.
			base.OnVisibleChanged (e);
			// Hiding the control unsubscribes from entity changes and saves the grid layout;
			// showing it puts the focus on the grid.
			if (this.coh.StartFormIsLoaded)
			{
				if (this.Visible == false)
				{
					// A new delegate for the same method and instance compares equal, so this
					// removes the subscription made in setData.
					GuiDelegates.Instance.changedEntityEvent-=new GuiDelegates.ChangedEntityDelegate(Instance_changedEntityEvent);
					this.saveGridSettings();
				}
				else
				{
					this.gridUsers.Focus();
				}
			}
		}

		/// <summary>
		/// Links this control to its help page through the inherited helpProvider1.
		/// </summary>
		private void setupHelpProvider()
		{
			// The keyword is the name of the help page that is opened for this control.
			this.helpProvider1.SetHelpKeyword(this, "Brugere.htm");
		}
		/// <summary>
		/// Saves grid settings the gui_user_data table.
		/// </summary>
		private void saveGridSettings()
		{
			// Errors are logged and shown, not passed on, because this runs from visibility
			// changes and grid rebuilds.
			try
			{
				// Without a grid, a client holder or a logged-in user there is nowhere to keep the
				// settings, so nothing is saved.
				if (this.gridUsers!= null && this.coh != null && this.coh.getUser() != null)
				{
					// Reads the current column layout of the grid as one string.
					gridSettings = this.gridUsers._getAllColumnSettings();
					// A layout that is "###" once trimmed is not stored.
					if (gridSettings.Trim() != "###")
					{
						// The layout is stored on the logged-in user, not on the user in the
						// selected row.
						this.coh.getUser().Guisettings_userdata = gridSettings;
                        // Sends the logged-in user to the server as changed, so the stored layout
                        // is kept for the next session.
                        sendChangedUserData(EntityType.USER, coh.getUser(), Status.CHANGED);
					}
				}
			}
			catch (Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Close the form without saving your data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Stops listening for entity changes before the control is hidden.
			this.unsubscribeFromEntity();
			// Hide raises OnVisibleChanged, which also saves the grid layout.
			this.Hide();
		}
	
		/// <summary>
		/// Subscribed in setData and removed in OnVisibleChanged.
		/// </summary>
		private void Instance_changedEntityEvent(EntityType entityType, Object entity, Status changeType)
		{
		}

		/// <summary>
		/// Build the permisions list box.
		/// </summary>
		/// <param name="user"></param>
		private void buildPermissionsListBox(UserData user)
		{
			// Any exception is shown to the user here, and the finally block resumes drawing of
			// both lists.
			try
			{
				
				// Drawing is suspended while both lists are cleared and refilled and their checks
				// are set.
				this.smartCheckedListBoxSee.SuspendUpdate();
				this.smartCheckedListBoxEdit.SuspendUpdate();
				// The caption is cleared first, so it stays empty when no user is given.
				this.label2.Text = "";
				if (user != null)
				{
					// The caption text comes from the logged-in user's language, not from the
					// shown user's.
					string loginaslabel = coh.getConstText(CLIENT_LANGUAGE.LOGIN_AS,ClientObjectHolder.Instance.getUser().Language);
					this.label2.Text = loginaslabel + " : " + user.userName;
					// Both lists are rebuilt from scratch for each user.
					this.smartCheckedListBoxSee.Items.Clear();
					this.smartCheckedListBoxEdit.Items.Clear();

					// Each plant type has its own set of screens; a type with no case here, such
					// as cheese, leaves both lists empty.
					switch (coh.Plant_type)
					{
						case PLANT_TYPE.DRY_FEEDING:
						{
							// Permission names for dry feeding; AddListItems looks each label up
							// with the suffix "_" plus the plant type name first.
							string[] destinationGui = {	"P_componentcc", "P_equipment_and_haveequipment", "P_pencc","P_pipescc","P_mixescc",
														  "P_scalescc","P_taringofscalecc","P_scalecontentscc","P_sectioncc","P_taringofsectioncc","P_curvescc",
														  "P_silocc","P_programprocessescc","P_clockcc","P_manualoperationcc","P_logevents",
														  "P_logorders", "P_logprogramprocess","P_referencescc","P_inputoutputcc","P_plantsetupcc", "P_backupcc","P_feedingvalvecc","P_newbatchdialog","P_newsetpointdialog",
														  "P_resetalarmdialog","P_translatordialog","P_expectconsumptionofcompcc","P_expectconsumptionOfmixcc"
														  ,"P_expectcriticalstockOfcompcc","P_expectcriticalstockofmixcc","P_taskschedulecc","P_activedeliverycc"
														  ,"P_backgroundrefillparamscc","P_deliveryplantoutletcc","P_df_mixsilocc"
														  ,"P_feedhoppercc","P_sectionsilocc","P_taringoffeedhoppercc"
													  };

							// For DRY_FEEDING the suffix is "_DRY_FEEDING", so the See label for
							// "P_pencc" is looked up as "P_PENCCSEE_DRY_FEEDING" and then as
							// "P_PENCCSEE".
							this.AddListItems(destinationGui, "_" + coh.Plant_type);
						}
							break;
						case PLANT_TYPE.SINGLEPATH:
						{
							// Single path plants have the container batch screen, but not the
							// delivery, hopper and mix silo screens of dry feeding.
							string[] destinationGui = {	"P_componentcc", "P_equipment_and_haveequipment", "P_pencc","P_pipescc","P_mixescc",
														  "P_scalescc","P_taringofscalecc","P_scalecontentscc","P_sectioncc","P_taringofsectioncc","P_curvescc",
														  "P_silocc","P_programprocessescc","P_clockcc","P_manualoperationcc","P_logevents",
														  "P_logorders", "P_logprogramprocess","P_referencescc", "P_lm_containerbatchcc", "P_inputoutputcc","P_plantsetupcc", "P_backupcc","P_feedingvalvecc","P_newbatchdialog","P_newsetpointdialog",
														  "P_resetalarmdialog","P_translatordialog","P_expectconsumptionofcompcc","P_expectconsumptionOfmixcc"
														  ,"P_expectcriticalstockOfcompcc","P_expectcriticalstockofmixcc","P_taskschedulecc"
													  };

							// With an empty suffix the two look-ups for a label use the same key.
							this.AddListItems(destinationGui, "");
						}
							break;
						case PLANT_TYPE.LIQUID_MINERALS:
						{
							// Liquid mineral plants have a smaller set of screens, without pens,
							// pipes, mixes, curves or sections.
							string[] destinationGui = {	"P_componentcc", "P_equipment_and_haveequipment","P_scalescc","P_taringofscalecc",
														  "P_silocc", "P_clockcc","P_manualoperationcc","P_logevents",
														  "P_logorders", "P_referencescc", "P_lm_containerbatchcc", "P_inputoutputcc", "P_backupcc","P_newbatchdialog","P_newsetpointdialog",
														  "P_resetalarmdialog","P_translatordialog"
													  };

							this.AddListItems(destinationGui, "");
						}
							break;
						case PLANT_TYPE.MILL:		
						{
							
							// Mill plants add the mill outlet and mill silo screens to the common
							// set.
							string[] destinationGui = {	"P_componentcc", "P_equipment_and_haveequipment"
														  ,"P_pencc","P_pipescc","P_mixescc"
														  ,"P_scalescc","P_taringofscalecc","P_scalecontentscc"
														  ,"P_sectioncc","P_taringofsectioncc","P_curvescc"
														  ,"P_mill_outlet","P_silocc"
														  ,"P_mill_silo","P_programprocessescc","P_clockcc","P_manualoperationcc","P_logevents"
														  ,"P_logorders", "P_logprogramprocess","P_referencescc","P_inputoutputcc","P_plantsetupcc", "P_backupcc","P_feedingvalvecc","P_newbatchdialog","P_newsetpointdialog",
														  "P_resetalarmdialog","P_translatordialog","P_expectconsumptionofcompcc","P_expectconsumptionOfmixcc"
														  ,"P_expectcriticalstockOfcompcc","P_expectcriticalstockofmixcc","P_taskschedulecc"
													  };

							// Mill labels are looked up first with "_MILL" added, e.g.
							// "P_PENCCSEE_MILL", and then without it.
							this.AddListItems(destinationGui, "_MILL");
						}
							break;
					}

					// The lists are sorted by their labels.
					this.smartCheckedListBoxSee.Items.Sorted = true;
					this.smartCheckedListBoxEdit.Items.Sorted = true;

					CheckedListBoxItem cliSee = null;
					CheckedListBoxItem cliEdit = null;
			
					// All public properties of the user are read by reflection; only those whose
					// names start with "P_" are permissions.
					PropertyInfo []pi = user.GetType().GetProperties();

					foreach (PropertyInfo pii in pi)
					{
						
						// A property gets checks only when both a "See" and an "Edit" item exist
						// for it, so permissions of screens this plant type does not list are not
						// shown.
						if (pii.Name.StartsWith("P_") == true)
						{
							// Items are fetched by key, e.g. property "P_pencc" gives keys
							// "P_penccSee" and "P_penccEdit".
							cliSee = (CheckedListBoxItem)this.smartCheckedListBoxSee.Items[pii.Name +"See"];
							cliEdit = (CheckedListBoxItem)this.smartCheckedListBoxEdit.Items[pii.Name +"Edit"];
							if (cliSee != null && cliEdit != null)
							{
								// The permission is stored as an int: 0 means neither box is
								// checked, 1 means only See, 2 means See and Edit.
								int permission = (int)pii.GetValue(user, null);
								// Any other value leaves both items unchecked, as they were
								// created.
								if (permission == 0)
								{
									cliSee.Checked = false;
									cliEdit.Checked = false;
								}
								else if (permission == 1)
								{
									cliSee.Checked = true;
									cliEdit.Checked = false;
								}
								else if (permission == 2)
								{
									cliSee.Checked = true;
									cliEdit.Checked = true;
								}
							}
						}
					}
					// Users with UserId 0 or 1 are shown read-only: both lists are disabled so
					// their permissions cannot be changed here.
					if (user.UserId == 0 || user.UserId == 1) // can't change permission on administrator
					{
						this.smartCheckedListBoxEdit.Enabled = false;
						this.smartCheckedListBoxSee.Enabled = false;
					}
					else
					{
						this.smartCheckedListBoxEdit.Enabled = true;
						this.smartCheckedListBoxSee.Enabled = true;
					}


				}
				else
				{
					// With no current row both lists are emptied, and their enabled state is left
					// as it was.
					this.smartCheckedListBoxEdit.Items.Clear();
					this.smartCheckedListBoxSee.Items.Clear();
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs on success and on error, so each SuspendUpdate above is matched by a
				// ResumeUpdate.
				this.smartCheckedListBoxSee.ResumeUpdate();
				this.smartCheckedListBoxEdit.ResumeUpdate();
				
			}
		}
		/// <summary>
		/// Add the items in to the listbox.
		/// </summary>
		/// <param name="itemNames"></param>
		private void AddListItems(string[] itemNames, string plantTypePostFix)
		{
			// The "See" and "Edit" suffixes make the item keys and the label look-up keys, and
			// savePermissionsOnUser strips them to get back to the property name.
			string seeString = "See";
			string editString = "Edit";
			// Both arrays hold up to 50 items; a slot past the given names is left null.
			SmartItem[] itemsSee = new SmartItem[50];
			SmartItem[] itemsEdit = new SmartItem[50];
			string tmp = "";
			for( int i = 0; i < itemNames.Length; i ++)
			{
				// The label key is upper-cased, and the plant-specific key is tried first, e.g.
				// "P_SILOCCSEE_MILL" before "P_SILOCCSEE".
				tmp = this.coh.getConstText((itemNames[i] + seeString + plantTypePostFix).ToUpper(), ClientObjectHolder.Instance.getUser().Language );
				// Falls back to the key without the plant suffix when no text was found.
				if (tmp == "") tmp = this.coh.getConstText((itemNames[i] + seeString).ToUpper(), ClientObjectHolder.Instance.getUser().Language );
				// When neither key has a text, the item is still added with an empty label and the
				// missing key is written to the console.
				if (tmp == "") System.Console.Out.WriteLine("Can't find this: " + (itemNames[i] + seeString).ToUpper());
				CheckedListBoxItem checkItemSee = new CheckedListBoxItem(tmp);
				
		

				// The Edit label is looked up in the same two steps as the See label.
				tmp = this.coh.getConstText((itemNames[i] + editString + plantTypePostFix).ToUpper(), ClientObjectHolder.Instance.getUser().Language );
				if (tmp == "") tmp = this.coh.getConstText((itemNames[i] + editString).ToUpper(), ClientObjectHolder.Instance.getUser().Language );
				if (tmp == "") System.Console.Out.WriteLine("Can't find this: " + (itemNames[i] + editString).ToUpper());
				CheckedListBoxItem checkItemEdit = new CheckedListBoxItem(tmp);

			
				// Keys hold the permission name in its original case plus the suffix;
				// buildPermissionsListBox and savePermissionsOnUser find items by these keys.
				checkItemSee.Key = itemNames[i] + seeString;
				checkItemEdit.Key = itemNames[i] + editString;
				itemsSee[i] = checkItemSee;
				itemsEdit[i] = checkItemEdit;
			}
			// Each list gets its items in one call, after all labels have been looked up.
			this.smartCheckedListBoxSee.Items.AddRange(itemsSee);
			this.smartCheckedListBoxEdit.Items.AddRange(itemsEdit);
						
		}

		/// <summary>
		/// Save permissions on user.
		/// </summary>
		private void savePermissionsOnUser()
		{
			// Errors are shown to the user here; DataValidatingException gets the translated
			// message.
			try
			{
				UserData user = null;
				int index = -1;
				// The current grid row's Index is used as the position of its user in list.List.
				index = ((DataRow)this.gridUsers.gridControl1.CurrentRow).Index;
				if (index != -1 && this.list.List[index] != null)
				{
					user = (UserData)this.list.List[index];
				}
				if (user != null)
				{
					string nameToSend = "";
					int intToSend = -1;
					// Every permission is rewritten from the two lists, not only the one that was
					// clicked.
					for( int i = 0; i < this.smartCheckedListBoxEdit.Items.Count; i ++)
					{
						// Each Edit item's key, e.g. "P_penccEdit", gives the See key "P_penccSee"
						// and the property "P_pencc" by replacing or removing "Edit", so a
						// permission name must not itself contain "Edit".
						nameToSend = ((CheckedListBoxItem)this.smartCheckedListBoxEdit.Items[i]).Key;
						if (((CheckedListBoxItem)this.smartCheckedListBoxEdit.Items[nameToSend]).Checked == true)
						{
							// A checked Edit box stores 2 whatever the See box shows.
							intToSend = 2;
						}
						else if (((CheckedListBoxItem)this.smartCheckedListBoxSee.Items[nameToSend.Replace("Edit","See")]).Checked == true)
						{
							// See checked with Edit unchecked stores 1.
							intToSend = 1;
						}
						else
						{
							// Both boxes unchecked store 0, the same encoding that
							// buildPermissionsListBox reads.
							intToSend = 0;
						}
						try
						{
							// A key with no matching property on the user is reported on the
							// console and skipped, so the other permissions are still written.
							user.GetType().GetProperty(nameToSend.Replace("Edit","")).SetValue(user, intToSend, null);
						}
						catch
						{
							System.Console.Out.WriteLine("Not found: " + nameToSend);
						}
						
					}
				}
				// The user is sent to the server once, after all properties have been set.
				Result result = coh.sendChangedEntity(EntityType.USER,user,Status.CHANGED);
				// A failed send shows the translated error code; the new checks stay on screen.
				if (result.Succeed == false) // oops - error from send
				{
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			catch(Exception e)
			{
				if (e != null && e is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}
		/// <summary>
		/// Permissions on users items changed.
		/// </summary>
		private void permissions_See_ChangedOnUser()
		{
			// Errors are logged and shown here, so the mouse and key handlers see no exception.
			try
			{
				// Works on the item that is selected when the mouse or key is released.
				Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)this.smartCheckedListBoxSee.SelectedItem;
				if (cli != null)
				{
					// Unchecking See also unchecks the matching Edit item, because edit without
					// see cannot be stored.
					if (cli.Checked == false)
					{
						((CheckedListBoxItem)this.smartCheckedListBoxEdit.Items[cli.Key.Replace("See","Edit")]).Checked = false;
					}
					
					// Saves every permission of the current row's user, not just this item.
					this.savePermissionsOnUser();
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}			
		}

		/// <summary>
		/// Permissions on users items changed.
		/// </summary>
		private void permissions_Edit_ChangedOnUser()
		{
			// Errors are logged and shown here, so the mouse and key handlers see no exception.
			try
			{
				// Works on the item that is selected when the mouse or key is released.
				Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem cli = (Xceed.SmartUI.Controls.CheckedListBox.CheckedListBoxItem)this.smartCheckedListBoxEdit.SelectedItem;
				if (cli != null)
				{
					// Checking Edit also checks the matching See item, keeping to the rule that
					// value 2 includes see.
					if (cli.Checked == true)
					{
						((CheckedListBoxItem)this.smartCheckedListBoxSee.Items[cli.Key.Replace("Edit","See")]).Checked = true;
					}
					
					// Saves every permission of the current row's user.
					this.savePermissionsOnUser();
				}
			}
			catch(Exception e)
			{
				if (e != null && e is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}			
		}

		

		/// <summary>
		/// Mouse events on smart list boxs.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void smartCheckedListBoxSee_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only keys that toggle a check cause a save; other keys such as arrows are ignored.
			try
			{
				// Keys.Return appears in two forms; both name the same key.
				if (e.KeyData == Keys.Space || e.KeyData == System.Windows.Forms.Keys.Return || e.KeyData == Keys.Return)
				{
					this.permissions_See_ChangedOnUser();
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Any mouse button release in the list saves the permissions of the selected item's user.
		/// </summary>
		private void smartCheckedListBoxSee_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// The check has already changed when the button is released, so the saved state
				// includes this click.
				this.permissions_See_ChangedOnUser();
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Same as the See handler: Space or Return saves, with the Edit rule applied.
		/// </summary>
		private void smartCheckedListBoxEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Keys.Return appears in two forms; both name the same key.
				if (e.KeyData == Keys.Space || e.KeyData == System.Windows.Forms.Keys.Return || e.KeyData == Keys.Return)
				{
					this.permissions_Edit_ChangedOnUser();
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Any mouse button release in the list saves the permissions.
		/// </summary>
		private void smartCheckedListBoxEdit_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Applies the Edit-implies-See rule and then saves every permission.
				this.permissions_Edit_ChangedOnUser();
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Moving the mouse over the list gives it the keyboard focus, so its KeyUp handler
		/// receives Space and Return.
		/// </summary>
		private void smartCheckedListBoxSee_MouseEnter(object sender, System.EventArgs e)
		{
			if (this.smartCheckedListBoxSee != null) this.smartCheckedListBoxSee.Focus();
		}
		/// <summary>
		/// Moving the mouse over the list gives it the keyboard focus, so its KeyUp handler
		/// receives Space and Return.
		/// </summary>
		private void smartCheckedListBoxEdit_MouseEnter(object sender, System.EventArgs e)
		{
			if (this.smartCheckedListBoxEdit != null) this.smartCheckedListBoxEdit.Focus();
		}

		/// <summary>
		/// Raised by the language combo editor when a value is picked.
		/// </summary>
		private void componentTypeComboEditor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{	
			// Ends the row's edit as soon as a language is chosen, so the value is committed
			// without the user leaving the row.
			if (((DataRow)this.gridUsers.gridControl1.CurrentRow) != null && ((CellRow)(DataRow)this.gridUsers.gridControl1.CurrentRow).IsBeingEdited == true)
				((CellRow)(DataRow)this.gridUsers.gridControl1.CurrentRow).EndEdit();
		}

		#endregion 

		#region Grid building
		/// <summary>
		/// Build the grid
		/// </summary>
		private void buildUsersGrid()
		{
			// Locks on this control so that two calls, e.g. from setData and btnNewUser_Click, do
			// not rebuild the grid at the same time.
			lock (this)
			{
				// Errors are logged and the stack trace is shown in a message box.
				try
				{
					// Stores the current layout before the grid is rebuilt, so _setAllGridSettings
					// below applies the newest settings.
					this.saveGridSettings();
					// set current content is updated null in new intreprater process
					gridUsers._SetDataSourceOnChangesAtRuntime(this.dummyUserList.List);	
					// Fetches all users; a failed or missing result shows the translated error and
					// leaves the grid bound to the empty list.
					Result result = coh.sendSelectEntity(EntityType.USER);
					if (result != null && result.Succeed == true)
					{
						// Replaces the list that the other handlers index into with the new
						// result.
						this.list = (UserList)result.EntityObject;
						// The grid's begin/end init calls bracket the whole setup, ending at
						// _endInit below.
						this.gridUsers._beginInit();
						this.gridUsers._SetDataSourceOnChangesAtRuntime(this.list.List);
						// Despite its name this list holds the columns to remove: layout strings,
						// permission columns and other fields not meant for editing here.
						System.Collections.ArrayList visibleColums = new System.Collections.ArrayList();
						visibleColums.AddRange(new string[] {
																"Tid",
																"Guisettings_pen",
																"Guisettings_pen_from",
																"Guisettings_pen_to",
																"Guisettings_mixes",	
																"Guisettings_curve",	
																"Guisettings_pipecircuits",	
																"Guisettings_pipe_from",	
																"Guisettings_pipe_to",	
																"Guisettings_silo_from",	
																"Guisettings_silo_to",	
																"Guisettings_comp_from",	
																"Guisettings_comp_to",	
																"Guisettings_logprogprocess",		
																"Guisettings_logprogprocessActuelTime",
																"Guisettings_logevent",		
																"Guisettings_references",		
																"Guisettings_contentsoftank",	
																"Guisettings_contentsoftank_detail",	
																"Guisettings_logorder",		
																"Guisettings_equipment",		
																"Guisettings_programProcess",	
																"Guisettings_logprogprocess_date",
																"Guisettings_logevent_fromdate",
																"Guisettings_logevent_todate",
																"Guisettings_logevent_hard",
																"Guisettings_logevent_soft",
																"Guisettings_logevent_manual",
																"Guisettings_logevent_operation",
																"Guisettings_show_comp_in_use",
																"Guisettings_show_curvepoints_in_use",
																"Guisettings_feedingvalve",
																"Guisettings_feedingvalvegroups",
																"Guisettings_batch",
																"Guisettings_haveequipment",
																"Guisettings_inputoutput",
																"Guisettings_silo",
																"Guisettings_comp",
																"Guisettings_curve_multi",
																"Guisettings_curve_double",
																"Guisettings_mixes_percent",
																"Guisettings_logevent_periode",
																"Guisettings_tankContainerBatch",
																"Guisettings_scaleContainerBatch",
																"Guisettings_remoteScale",
																"Guisettings_taskAllInputOutput",
																"Guisettings_taskComponentEquip",
																"Guisettings_taskFeedingvalve",
																"Guisettings_taskIntakeOfComp",
																"Guisettings_taskPrepOfComp",
																"Guisettings_taskPipeCircuits",
																"Guisettings_taskLight",
																"Guisettings_taskScales",
																"Guisettings_taskSilo",
																"Guisettings_taskLiquidMinerals",
																"Guisettings_curve_fixed_mix",
																"Guisettings_curve_dual_pipe",
																"Guisettings_curve_multi_phase",
																"Guisettings_userdata",
																"Guisettings_systemsettings",
																"Guisettings_comp_per_section",
																"Guisettings_sms_settings",
																"Guisettings_dualpipe_settings",
																"Guisettings_programlineOverview",
																"Guisettings_taskSection",
																"Guisettings_taskschedulecc",
																"Guisettings_expectconsumptionofcomp",
																"Guisettings_expectconsumptionofmix",
																"Guisettings_expectcriticalstockofcomp",
																"Guisettings_expectcriticalstockofmix",
																"Guisettings_logevent_scroolToTop",
																"Guisettings_taskSectionWater",
																"Guisettings_taskSectionTemperature",
																"Guisettings_curve_fixed_mix_pigs",
																"Guisettings_curve_dual_pipe_pigs",
																"Guisettings_curve_multi_phase_pigs",
																"Guisettings_logevent_scrollToTop",
																"Guisettings_Mp_MixSilo",
																"Guisettings_batchperiod",
																"Guisettings_consumptioncomp",
																"Guisettings_consumptionmix",
																"Guisettings_consumptionmixtime",
																"Guisettings_consumptioncomptime",
																"Guisettings_consumptionnutrient",
																"Guisettings_groupperiod",
																"Guisettings_batchConsist_mill",
																"Guisettings_batch_mill",
																"Date_format",
																"AutomaticLogoutTimeInMin", 
																"AutomaticLogoutEnabled",	
																"P_newbatchdialog",
																"P_newsetpointdialog",
																"P_resetalarmdialog",
																"P_translatordialog",
																"P_feedvalvegroupcc",
																"P_feedingvalvecc",
																"P_inputoutputcc",
																"P_plantsetupcc",
																"P_taringofscalecc",
																"P_backupcc",
																"P_clockcc",
																"P_componentcc",
																"P_curvescc",
																"P_farmoverview",
																"P_logevents",
																"P_logorders",
																"P_logprogramprocess",
																"P_manuelcc",
																"P_mixescc",
																"P_pencc",
																"P_pipescc",
																"P_programprocessescc",
																"P_referencescc",
																"P_scalecontentscc",
																"P_scalescc",
																"P_sectioncc",
																"P_silocc",
																"P_customizegriddialog",
																"P_printmenu",
																"P_equipment_and_haveequipment",
																"P_generelsettingscc",
																"P_lm_containerbatchcc",
																"P_componentpersectioncc",
																"P_taringofsectioncc",
																"P_taskschedulecc",
																"P_expectconsumptionofcompcc",
																"P_expectconsumptionOfmixcc",
																"P_expectcriticalstockOfcompcc",
																"P_expectcriticalstockofmixcc",
																"P_manualoperationcc",
																"P_mill_silo",
																"UserSettings",
																"IsActive",
																"Guisettings_taskMixSilo",
																"Guisettings_taskAuger",
																"Guisettings_taskOutlet",
																"P_pipescc_Mill",
																"P_mill_outlet"
															 });
						// Also removes every column whose name starts with "Guisettings" or "P_",
						// so such properties added to UserData later stay hidden without being
						// listed above.
						foreach (Column col in gridUsers.gridControl1.Columns)
						{
							if (col.FieldName.StartsWith("Guisettings") || col.FieldName.StartsWith("P_")) visibleColums.Add(col.FieldName);
						}

						// The columns left visible are user id, name, password, profession,
						// language, active and the delete column if present.
						gridUsers._RemoveColumns(visibleColums);

						// The first columns in their display order.
						ArrayList positions  = new ArrayList();
						positions.AddRange(new string[] {
															"UserId",
															"UserName",	
															"UserPassword",
															"Profession",
															"Language"});
						gridUsers._setColumnPosition(positions);

						// Column titles come from the logged-in user's language.
						gridUsers._SetColumnTitle("UserId", coh.getConstText(CLIENT_LANGUAGE.USER_ID, ClientObjectHolder.Instance.getUser().Language));
						gridUsers._SetColumnTitle("UserName", coh.getConstText(CLIENT_LANGUAGE.USER_NAME, ClientObjectHolder.Instance.getUser().Language));
						gridUsers._SetColumnTitle("UserPassword", coh.getConstText(CLIENT_LANGUAGE.PASSWORD, ClientObjectHolder.Instance.getUser().Language));
						gridUsers._SetColumnTitle("Profession", coh.getConstText(CLIENT_LANGUAGE.PROFESSION, ClientObjectHolder.Instance.getUser().Language));
						gridUsers._SetColumnTitle("Language", coh.getConstText(CLIENT_LANGUAGE.LANGUAGE, ClientObjectHolder.Instance.getUser().Language));
						gridUsers._SetColumnTitle("IsActive", coh.getConstText(CLIENT_LANGUAGE.ACTIVE, ClientObjectHolder.Instance.getUser().Language));


						// brug combobox til valg af language.
						GridComboBox gcb = new GridComboBox();
						// Two combos share one language list: gcb edits the cell, and gcb2 is the
						// viewer that shows the value.
						GridComboBox gcb2 = new GridComboBox();  // for almindelig læsbarhed
						// Each key of the language table is one language; the entry called
						// "TEMPLATE", in any case, is left out.
						Hashtable hashLanguages = coh.getHashLanguages();
						ArrayList languageList = new ArrayList();
						if (hashLanguages != null)
						{
							string lanKey = "";
							// Enumerates under the table's SyncRoot, so it cannot change during
							// the loop.
							lock(hashLanguages.SyncRoot) 
							{
								foreach(DictionaryEntry entry in hashLanguages) 
								{						
									// Each language name is used as both key and value of its
									// combo entry, e.g. "English" to "English".
									lanKey = entry.Key.ToString().Trim();
									if (lanKey.ToUpper() != "TEMPLATE")
										languageList.Add(new DictionaryEntry(lanKey, lanKey));					
								}
							}
						}
						// Makes sure the combo gets a list, even an empty one.
						if (languageList == null) languageList = new ArrayList();
						gcb.DataSource = languageList;
						gcb.ValueMember = "Key";
						gcb.DisplayMember = "Value";
						gcb.DropDownWidth = 300;
						// Picking a language ends the row's edit at once, see
						// componentTypeComboEditor_SelectionChangeCommitted.
						gcb.SelectionChangeCommitted += new EventHandler(componentTypeComboEditor_SelectionChangeCommitted);
						
						gcb2.DataSource = languageList;
						gcb2.ValueMember = "Key";
						gcb2.DisplayMember = "Value";
						gcb2.DropDownWidth = 300;
						// gcb2 is added to the grid's controls and placed off-screen at
						// -1000,-1000, so only its drawing in cells is seen.
						gridUsers.gridControl1.Controls.Add(gcb2);
						gcb2.Location = new System.Drawing.Point(-1000,-1000);
						// The language editors are set only when the Language column still exists
						// after the removal above.
						if (gridUsers.gridControl1.Columns["Language"] != null)
						{
							gridUsers.gridControl1.Columns["Language"].CellEditor = gcb;
							gridUsers.gridControl1.Columns["Language"].CellViewer = gcb2;
						}


						//Disable editing of columns.
						gridUsers._SetColumnReadOnly("UserId", true);

						// UserId is read-only and is used as the grid's id column.
						gridUsers._SetIdColumn("UserId");

						if (gridUsers.gridControl1.Columns["UserId"] != null)
						{
							// Newest user ids come first.
							gridUsers.gridControl1.Columns["UserId"].SortDirection = SortDirection.Descending;   //set to descending
						}
						// The delete column shows the same image whether a row is active or not,
						// and it cannot be edited; clicks on it are handled in
						// gridUsers_dataCellClickEvent.
						if (gridUsers.gridControl1.Columns["Delete_Gui"] != null)
						{
							ImageViewer imageViewerCellViewer = new ImageViewer();  // for almindelig læsbarhed
							// The first image of the grid's image list is used for both states.
							imageViewerCellViewer.BitmapBatchNotActive = (System.Drawing.Bitmap)this.gridUsers.imageList1.Images[0];
							imageViewerCellViewer.BitmapBatchActive = (System.Drawing.Bitmap)this.gridUsers.imageList1.Images[0];
							gridUsers.gridControl1.Columns["Delete_Gui"].CellViewer = imageViewerCellViewer;
							gridUsers._SetColumnTitle("Delete_Gui", coh.getConstText(CLIENT_LANGUAGE.DELETE_, ClientObjectHolder.Instance.getUser().Language));
							gridUsers._SetColumnReadOnly("Delete_Gui", true);
						}

						//set the column setting from the logged in user.
						gridUsers._setAllGridSettings(this.coh.getUser().Guisettings_userdata);
						// The grid's own texts and context menu get the user's language before
						// init ends.
						gridUsers._setupLanguageOnGrid(hashLanguage);				
						this.gridUsers.ContextMenuLanguageAL = this.getGridContextLanguage();
						this.gridUsers.setupContextMenu();
						// Ends the setup that _beginInit started.
						gridUsers._endInit();

				
					}
					else
					{
						// The grid stays bound to the empty dummy list when the load fails.
						MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				catch (Exception e)
				{
					// The stack trace, not the message, is what the user sees.
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.StackTrace);
				}
			}
		}


		#endregion
		#region Grid events

		
		
		/// <summary>
		/// Build permission list box for the new current row.
		/// </summary>
		/// <param name="sender">sender of this event.</param>
		/// <param name="e">event args</param>
		private void gridUsers_currentRowChangedEvent(object sender, EventArgs e)
		{
			// A null current row empties both permission lists, and a valid row index loads that
			// user's permissions.
			int index = -1;
			try
			{
				if (((GridControl)sender).CurrentRow != null)
				{
					// The row's Index is used as the position of its user in list.List.
					index = ((DataRow)((GridControl)sender).CurrentRow).Index;
					if (index != -1 && this.list.List[index] != null)
					{
						this.buildPermissionsListBox((UserData)this.list.List[index]);
					}
				}
				else
				{
					this.buildPermissionsListBox(null);
				}
			}
			catch (Exception exception)
			{
				if (exception != null && exception is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
				else if (exception != null && exception.InnerException != null && exception.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exception.Message + "\nStackTrace: " + exception.StackTrace);
					MessageBox.Show(exception.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Cell Validation event.
		/// </summary>
		/// <param name="sender">The cell that was validating.</param>
		/// <param name="e">event arguments</param>
		private void gridUsers_cellValidationErrorEvent(object sender, CellValidationErrorEventArgs e)
		{

			// The edit is kept open and the user is told the value is not allowed.
			try
			{
				// CancelEdit is false, so the cell stays in edit mode with the bad value.
				e.CancelEdit = false;
				// The text is in the logged-in user's language.
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ILLEGAL_VALUE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exception)
			{
				// Errors here are shown in full, not logged.
				MessageBox.Show(exception.ToString());
			}
		}

		/// <summary>
		/// Row Validation event.
		/// </summary>
		/// <param name="sender">The cell that was validating.</param>
		/// <param name="e">event arguments</param>
		private void gridUsers_rowValidationErrorEvent(object sender, RowValidationErrorEventArgs e)
		{
			// Same handling as for cells: the row edit stays open and the user gets the
			// illegal-value message.
			try
			{
				// CancelEdit is false, so the row stays in edit mode.
				e.CancelEdit = false;
				// The text is in the logged-in user's language.
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ILLEGAL_VALUE, coh.getUser().Language) , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception exception)
			{
				// Errors here are shown in full, not logged.
				MessageBox.Show(exception.ToString());
			}
		}


		/// <summary>
		/// Cell value has changed save the chgange.
		/// </summary>
		/// <param name="sender">The cell that was changed</param>
		/// <param name="e">event arguments</param>
		private void gridUsers_cellValueChangedEvent(object sender, ValueChangingEventArgs e)
		{
			// Keeps the old value so every failure path below can put it back into the cell.
			Object oldValue = ((DataCell)sender).Value;
			try
			{
				// The column's field name is also the name of the UserData property that is set.
				String id = ((DataCell)sender).FieldName.ToString();
				// The edited row's index gives the user in list.List.
				int rowIndex = this.gridUsers._getEditedRowIndex();
				Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData entity = (Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData)this.list.List[rowIndex];
				string attribut = ((DataCell)sender).FieldName;
				Type selectType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.UserData);
				// Sets the property of the same name on the user by reflection, e.g. a change in
				// column "UserName" sets entity.UserName to the new value.
				selectType.InvokeMember(	attribut, 
											System.Reflection.BindingFlags.DeclaredOnly
											|System.Reflection.BindingFlags.Public
											|System.Reflection.BindingFlags.NonPublic
											|System.Reflection.BindingFlags.Instance
											|System.Reflection.BindingFlags.SetProperty, 
											null, entity, new object[]{e.NewValue});
				

				// The change goes to the server at once, one cell at a time.
				Result result = null;
				result = coh.sendChangedEntity(EntityType.USER,entity,Status.CHANGED);
				if (result != null)
				{
					if (result.Succeed == true)
					{
                        // The user the server sends back replaces the list entry, so later edits
                        // start from the server's copy.
                        if (result.EntityObject is UserData)
                        {
                            this.list.List[rowIndex] = (UserData)result.EntityObject;
                        }
					}
					else
					{
						// A name or id that is already taken puts the old value back and shows its
						// own message.
						if (result.ErrorCode == ERROR_CODE.USERNAME_USER_ID_ALREADY_EXIST)
						{
							e.NewValue = oldValue;
							e.Cancel = false;
							string messageText = coh.getConstText(CLIENT_LANGUAGE.USERNAME_USERID_ALREADY_EXIST,coh.getUser().Language);
							MessageBox.Show(messageText,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						else
						{
							// Any other server error also puts the old value back, with the
							// translated error code.
							e.NewValue = oldValue;
							e.Cancel = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			}
			catch (Exception exception)
			{
				// A reflection or send error also restores the old value; the inner exception's
				// message is shown when there is one.
				e.NewValue = oldValue;
				e.Cancel = false;
				GUI_Logger.Instance.logMessage("Message: " + exception.Message + "\nStackTrace: " + exception.StackTrace);
				if (exception.InnerException != null && exception.Message != null)
				{
					MessageBox.Show(exception.InnerException.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(exception.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Cell clicked on the grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridUsers_dataCellClickEvent(object sender, System.EventArgs e)
		{
			// Only clicks in the delete column do anything, and only after the user answers Yes.
			if (((DataCell)sender).ParentColumn.FieldName == "Delete_Gui")
			{					
				SimpleYesNoDialog simpleYesNoBox = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.MAY_I_DELETE_USER,ClientObjectHolder.Instance.getUser().Language),"");
				System.Windows.Forms.DialogResult res = simpleYesNoBox.ShowDialog();
				if (res == System.Windows.Forms.DialogResult.Yes)
				{
					try
					{
						int index = -1;
						// The row's index is used on the grid's data source, which buildUsersGrid
						// bound to list.List.
						index = ((DataRow)this.gridUsers.gridControl1.CurrentRow).Index;
						if (index != -1)
						{
							UserData userData = (UserData)((ArrayList)this.gridUsers.gridControl1.DataSource)[index];
							// Users with UserId 0 or 1 cannot be deleted; the user gets a message.
							if (userData.UserId != 0 && userData.UserId != 1)
							{
								// A delete only marks the user inactive and sends that change; the
								// user stays in the data.
								userData.IsActive = 0;
								Result result = null;		
								result = coh.sendChangedEntity(EntityType.USER,userData,Status.CHANGED);
								if (result != null)
								{
									if (result.Succeed == true)
									{
										// When the server accepts, the row is hidden instead of
										// being removed from the list.
										if (gridUsers.gridControl1.DataRows[index] != null)
										{
											((Xceed.Grid.GridElement)gridUsers.gridControl1.DataRows[index]).Visible = false;
										}
									}
									else MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else
							{
								MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.YOU_CAN_NOT_DELETE_THIS_USER,coh.getUser().Language),"",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
						}
					}
					catch(Exception ee)
					{
						// Validation errors get the translated message; anything else is logged
						// and shown.
						if (ee != null && ee is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
						else if (ee != null && ee.InnerException != null && ee.InnerException is DataValidatingException) GUI_Message.Instance.showDataValidatingExceptionTranslated(ee);
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
							MessageBox.Show(ee.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Opens the new-user dialog; nothing is sent unless it closes with OK.
		/// </summary>
		private void btnNewUser_Click(object sender, System.EventArgs e)
		{
			// The dialog fills in newUser, which is read after it closes.
			NewUserDialog newUserDialog = new NewUserDialog();
			newUserDialog.ShowDialog();
			if (newUserDialog != null && newUserDialog.DialogResult == DialogResult.OK)
			{
				try
				{
					UserData newUser = newUserDialog.newUser;
					// The new user is sent with insertUserData rather than sendChangedEntity.
					Result result = this.coh.insertUserData(newUser);
					// A name or id that is taken, or a CONTROL_ERROR, shows the "already exists"
					// text; other errors show the translated code.
					if (result.Succeed == false)
					{
						if (result.ErrorCode == ERROR_CODE.USERNAME_USER_ID_ALREADY_EXIST || result.ErrorCode == ERROR_CODE.CONTROL_ERROR)
						{
							string messageText = this.coh.getConstText(CLIENT_LANGUAGE.USERNAME_USERID_ALREADY_EXIST,this.coh.getUser().Language);
							MessageBox.Show(messageText,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					else
					{
						// On success the whole grid is reloaded from the server, so the new user
						// appears with the server's data.
						this.buildUsersGrid();
					}
				}
				catch (Exception ee)
				{
					// The user sees the message before it is logged.
					MessageBox.Show(ee.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					GUI_Logger.Instance.logMessage("Message: " + ee.Message + "\nStackTrace: " + ee.StackTrace);
				}
			}

		}

	}

}
