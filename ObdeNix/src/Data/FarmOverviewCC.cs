/*
 * Shows a login screen with a tree of farms and their controllers next to a username and password
 * form. The tree is rebuilt whenever the shared farm agent connector reports a change in its
 * server list, arriving either directly or marshalled onto the UI thread through BeginInvoke. Each
 * farm node holds an optional Controller node and five fixed category nodes, and the servers are
 * filed under these categories by plant type. Login branches on the selected node: a single server
 * opens through StartForm, the Master node tries each known server and opens the overview window,
 * and a Controller node tries that farm's servers and opens the farm window. During a
 * single-server login a timer keeps the status bar's progress panel moving.
 */
using System;
using System.Threading;
using System.Timers;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Helpers;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.StatusBar;
using Xceed.SmartUI.Controls.TreeView;
using Lanrarex.Ixvario.UI.ComInterface;



namespace Lanrarex.Ixvario.UI.Data {

	public class FarmOverviewCC:SuperCC {	
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Button btnLogin;
		private System.Windows.Forms.Label lblUserName;
		public System.Windows.Forms.TextBox txtUserName;
		public System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar smartStatusBar1;
		private Xceed.SmartUI.Controls.StatusBar.ProgressPanel progressPanel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raises Elapsed on the UI thread because SynchronizingObject is this; each tick advances
		/// progressPanel1 by one step.
		/// </summary>
		private System.Timers.Timer timerProgressBar;
		/// <summary>
		/// Top-level "Master" node; buildTree shows it only while a connected master server is
		/// present, and selecting it routes login through every known server.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node nodeOverviewDB;
		/// <summary>
		/// Parent of all farm nodes; each child is keyed by the farm id string from
		/// genereteIDString.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node nodeFarmParent;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.ImageList imageMenuBar;
		private System.DateTime startTime = DateTime.Now;

		private object lockObject = new Object();
		/// <summary>
		/// Held by buildTree for a whole rebuild, so a rebuild running on the UI thread and one
		/// called directly from the connector event cannot interleave.
		/// </summary>
		private object lockObj = new Object();
		/// <summary>
		/// Maps a farm id to the "ip:port" of the server that caused a Controller node to be added
		/// for that farm.
		/// </summary>
		private Hashtable farmIdsIp = new Hashtable();

		/// <summary>
		/// Constructor
		/// </summary>
		public FarmOverviewCC()
		{
			// Any failure during setup is logged and shown, and the constructor still returns
			// normally, so the control can exist with only part of its setup done.
			try {
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				

				// Sorting is turned off because buildTree places server nodes itself, in Id order,
				// through getInsertPosition.
				smartTreeView1.Sorted = false;
				nodeOverviewDB = new Node("Master", 12);
				nodeOverviewDB.Image = (Image)imageMenuBar.Images[2];
				nodeOverviewDB.Key = "nodeOverviewDB";
				nodeFarmParent = new Node("");
				nodeFarmParent.Key = "nodeFarmParent"; // Must be exactly so to avoid clearing the "Master" node!!!
				nodeFarmParent.KeyDown += new KeyEventHandler(nodeFarmParent_KeyDown);
				smartStatusBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
				smartTreeView1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
				// Overrides the 500 ms interval set in InitializeComponent; with Maximum 300 and
				// Step 2, one sweep of the bar takes 150 ticks, about 15 seconds.
				timerProgressBar.Interval = 100;
				timerProgressBar.SynchronizingObject  = this;
				// Runs after the nodes and the image list exist, because a list-changed event
				// raised during connection calls buildTree, which uses them.
				setData();
			} catch (Exception exp) {
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\r\nStackTrace: " + exp.StackTrace);
				MessageBox.Show(exp.Message + "\r\nStackTrace: " + exp.StackTrace);
			}
		}

		public void setData() {
			setupHelpProvider();
			// The handler is attached before the connection attempt, so changes reported once a
			// connection is made reach buildTree.
			FarmAgentConnection.FarmAgentConnector.Instance.pdbListChanged += new FarmAgentConnection.FarmAgentConnector.PdbListChangedDelegate(Instance_pdbListChanged);
			// An empty location makes the first connection attempt in setFarmAgentLocation use "",
			// after which that method falls back to localhost and then to the dialog.
			setFarmAgentLocation("");
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged (e);
			try {
				// Each show or hide clears the password and re-enables the tree and login button,
				// so a login left half done does not leave the screen locked.
				txtPassword.Text = "";
				progressPanel1.Value = 0;
				smartTreeView1.Enabled = true;
				btnLogin.Enabled = true;
				if (this.Visible && this.TopLevelControl != null) {
					this.TopLevelControl.Text = "ObdeNix v." + Application.ProductVersion;
					// Resets the PC id in the shared coh state whenever the screen becomes visible
					// inside a window.
					coh.PC_ID = -1; 
				}
			}  catch (Exception exp) {
				string stackTrace = exp.StackTrace;
				string message = exp.Message;
				Console.WriteLine(stackTrace + " - " + message);	
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
			}
		}


		private void setupHelpProvider()
		{
			// Pressing F1 on this control opens this topic, since InitializeComponent sets the
			// help navigator to Topic.
			helpProvider1.SetHelpKeyword (this, "Gårdoversigt.htm");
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


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FarmOverviewCC));
			this.smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.smartStatusBar1 = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
			this.progressPanel1 = new Xceed.SmartUI.Controls.StatusBar.ProgressPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.panel7 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.timerProgressBar = new System.Timers.Timer();
			this.imageMenuBar = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerProgressBar)).BeginInit();
			this.SuspendLayout();
			// 
			// smartTreeView1
			// 
			this.smartTreeView1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.smartTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
			this.smartTreeView1.Name = "smartTreeView1";
			this.smartTreeView1.Size = new System.Drawing.Size(376, 576);
			this.smartTreeView1.TabIndex = 0;
			this.smartTreeView1.Text = "smartTreeView1";
			this.smartTreeView1.SelectedItemChanged += new System.EventHandler(this.smartTreeView1_SelectedItemChanged);
			this.smartTreeView1.DoubleClick += new System.EventHandler(this.smartTreeView1_DoubleClick);
			this.smartTreeView1.Click += new System.EventHandler(this.smartTreeView1_Click);
			this.smartTreeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartTreeView1_KeyUp);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.smartStatusBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 576);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(992, 24);
			this.panel1.TabIndex = 3;
			// 
			// smartStatusBar1
			// 
			this.smartStatusBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.progressPanel1});
			this.smartStatusBar1.Location = new System.Drawing.Point(0, -1);
			this.smartStatusBar1.Name = "smartStatusBar1";
			this.smartStatusBar1.Size = new System.Drawing.Size(990, 23);
			this.smartStatusBar1.TabIndex = 7;
			// 
			// progressPanel1
			// 
			this.progressPanel1.Maximum = 300;
			this.progressPanel1.Step = 2;
			this.progressPanel1.Tag = null;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(376, 576);
			this.panel2.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.smartTreeView1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(376, 576);
			this.panel3.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Location = new System.Drawing.Point(376, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(12, 576);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(388, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(604, 576);
			this.panel4.TabIndex = 6;
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel6.Controls.Add(this.button1);
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(604, 576);
			this.panel6.TabIndex = 13;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ForeColor = System.Drawing.Color.Transparent;
			this.button1.Location = new System.Drawing.Point(24, 536);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 3;
			this.button1.TabStop = false;
			this.button1.Text = "button1";
			this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
			// 
			// panel7
			// 
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.pictureBox1);
			this.panel7.Controls.Add(this.txtUserName);
			this.panel7.Controls.Add(this.lblUserName);
			this.panel7.Controls.Add(this.lblPassword);
			this.panel7.Controls.Add(this.txtPassword);
			this.panel7.Controls.Add(this.btnLogin);
			this.panel7.Location = new System.Drawing.Point(145, 66);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(320, 240);
			this.panel7.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(318, 50);
			this.pictureBox1.TabIndex = 33;
			this.pictureBox1.TabStop = false;
			// 
			// txtUserName
			// 
			this.txtUserName.AccessibleDescription = "User name";
			this.txtUserName.AccessibleName = "User name";
			this.txtUserName.Location = new System.Drawing.Point(20, 96);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(192, 20);
			this.txtUserName.TabIndex = 28;
			this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.BackColor = System.Drawing.Color.Transparent;
			this.lblUserName.ForeColor = System.Drawing.Color.Black;
			this.lblUserName.Location = new System.Drawing.Point(20, 80);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(58, 13);
			this.lblUserName.TabIndex = 29;
			this.lblUserName.Text = "Username:";
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.ForeColor = System.Drawing.Color.Black;
			this.lblPassword.Location = new System.Drawing.Point(20, 135);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 13);
			this.lblPassword.TabIndex = 31;
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.AccessibleDescription = "Password";
			this.txtPassword.AccessibleName = "Password";
			this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtPassword.Location = new System.Drawing.Point(20, 152);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(192, 20);
			this.txtPassword.TabIndex = 30;
			this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
			// 
			// btnLogin
			// 
			this.btnLogin.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnLogin.Location = new System.Drawing.Point(21, 192);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(64, 23);
			this.btnLogin.TabIndex = 32;
			this.btnLogin.Text = "Login";
			this.btnLogin.UseVisualStyleBackColor = false;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// timerProgressBar
			// 
			this.timerProgressBar.Interval = 500;
			this.timerProgressBar.SynchronizingObject = this;
			this.timerProgressBar.Elapsed += new System.Timers.ElapsedEventHandler(this.timerProgressBar_Elapsed);
			// 
			// imageMenuBar
			// 
			this.imageMenuBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenuBar.ImageStream")));
			this.imageMenuBar.TransparentColor = System.Drawing.Color.Transparent;
			this.imageMenuBar.Images.SetKeyName(0, "");
			this.imageMenuBar.Images.SetKeyName(1, "");
			this.imageMenuBar.Images.SetKeyName(2, "");
			// 
			// FarmOverviewCC
			// 
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FarmOverviewCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(992, 600);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smartStatusBar1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerProgressBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region SetFarmAgentLocationLocalOrByUser()
		/// <summary>
		/// Tries three sources in turn: the given location, then localhost, then a dialog shown
		/// again after every failed attempt. Only a successful connection to the given location
		/// appends it to this control's Text. Cancelling the dialog, or failing every source,
		/// closes the application. Exceptions are written to the console only.
		/// </summary>
		public void setFarmAgentLocation(string location) {
			try {
				bool connected = false;
				if(FarmAgentConnection.FarmAgentConnector.Instance.connectToFarmAgent(location, true, false, false, -1)) {
					this.Text = this.Text + " - " + location;
					connected = true;
				} else {
					if(FarmAgentConnection.FarmAgentConnector.Instance.connectToFarmAgent("localhost", true, false, false, -1)) {	
						connected = true;
					} else {
						// Loops until a connection succeeds; the only exit without success is the
						// user pressing something other than OK.
						while(!connected) {
							FarmAgentLocationForm dialog = new FarmAgentLocationForm();
							dialog.ShowDialog(this);
							if (dialog.DialogResult == DialogResult.OK) {
								connected = FarmAgentConnection.FarmAgentConnector.Instance.connectToFarmAgent(dialog.FarmAgentLocation, true, false, false, 0);
							} else {
								break;
							}
						}
					}
				}
				if (!connected) {
					Application.Exit();
				}
			}catch (Exception e) {
				Console.WriteLine(e.Message + " - " + e.StackTrace);				
			}
		}
		#endregion
		#region loginSafe()
		/// <summary>
		/// Does nothing when the window handle does not exist yet. From another thread it queues
		/// doLogin on the UI thread without waiting, but it reads the selected node's Tag on the
		/// calling thread. A missing selection or a Tag that is not a server throws here, and the
		/// exception is logged and shown.
		/// </summary>
		public void loginSafe() {
			try {
				if (IsHandleCreated) {
					if (this.InvokeRequired) {
						loginDelegate d = new loginDelegate(doLogin);
						object[] list = new object[]{(FarmAgent.PDBServer)smartTreeView1.SelectedItem.Tag};
						BeginInvoke(d, list);
					} else {
						doLogin((FarmAgent.PDBServer)smartTreeView1.SelectedItem.Tag);
					}
				}
			} catch (Exception exp) {
				string stackTrace = exp.StackTrace;
				string message = exp.Message;
				Console.WriteLine(stackTrace + " - " + message);
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
				MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		} // End public void loginSafe()
		#endregion

		/// <summary>
		/// Stops the progress animation, zeroes the bar and re-enables input; used on every failed
		/// login path.
		/// </summary>
		private void resetStatusBar() {
			timerProgressBar.Enabled = false;
			progressPanel1.Value = 0;
			smartTreeView1.Enabled = true;
			btnLogin.Enabled = true;
		}

		#region doLogin(FarmAgent.PDBServer pdb)
		private delegate void loginDelegate(FarmAgent.PDBServer pdb);
		/// <summary>
		/// Connects to one server at "ip:port" with the current credentials. An error code other
		/// than NO_ERROR resets the UI, shows the code and selects the password text for retyping.
		/// On success StartForm.init receives the server's type, ids and names, and coh records the
		/// server address.
		/// </summary>
		private void doLogin(FarmAgent.PDBServer pdb) {
			try {
				smartTreeView1.Enabled = false;
				// The tree stays disabled until the attempt ends, so the selection cannot change
				// during login.
				CLIENT_ERROR ce = coh.connectToServer(txtUserName.Text, txtPassword.Text, pdb.Ip + ":" + pdb.Port, StartForm.businessEntitiesVersion);
				
				if(ce != CLIENT_ERROR.NO_ERROR) {
					resetStatusBar();
					MessageBox.Show(ce.ToString());
					txtPassword.Focus();
					txtPassword.SelectAll();
				} else {
					bool initOK = StartForm.Instance.init((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdb.Type, pdb.Id, pdb.FarmId, pdb.PcName, pdb.FarmName);
					coh.currentServerIP = pdb.Ip + ":" + pdb.Port;
					if (initOK) { 
						timerProgressBar.Enabled = false;
						smartTreeView1.Enabled = true;
					} else {
						timerProgressBar.Enabled= false;
						smartTreeView1.Enabled = true;
					}
				}
			} catch (Lanrarex.Ixvario.PDBServer.BusinessEntities.VersionCompatibilityException ) {
				resetStatusBar();
				MessageBox.Show("Client version does not match server version. Not possible to connect to this server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch {
				throw;
			}
		}
		#endregion

		
		/// <summary>
		/// A double click on a server node or on the Master node logs in with whatever credentials
		/// are typed; any other node clears StartForm's fields.
		/// </summary>
		private void smartTreeView1_DoubleClick(object sender, EventArgs e) {
			if(smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Tag != null && smartTreeView1.SelectedItem.Tag is FarmAgent.PDBServer) {
				btnLogin_Click(null, new EventArgs());
			} else {
				if(smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Key != null && smartTreeView1.SelectedItem.Key == "nodeOverviewDB") { 
						btnLogin_Click(null, new EventArgs());
				} else {
          StartForm.Instance.clearTextFieldOnLogout();
				}
			} 
		}

		#region btnLogin_Click
		/// <summary>
		/// Both fields must be non-empty. The selected node decides the path: a node whose Tag is a
		/// server, the Master node, or a Controller node keyed "FARM_DB" whose Tag holds the farm
		/// id as an int. Any other node does nothing. Exceptions reset the UI and are shown in
		/// full, and the cursor is restored in every case.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e) {
			try {
				if(txtUserName.Text.Length > 0 && txtPassword.Text.Length > 0) {
          // PDB server chosen
          if (smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Tag != null && smartTreeView1.SelectedItem.Tag is FarmAgent.PDBServer) { // PDB's
						this.Cursor = Cursors.WaitCursor;
						smartTreeView1.Enabled = false;
						btnLogin.Enabled = false;
						// Starts the progress animation before the blocking doLogin call; doLogin
						// or a failure path stops it again.
						timerProgressBar.Start();
						doLogin((FarmAgent.PDBServer)smartTreeView1.SelectedItem.Tag);
					} 
          // Master server chosen
          else if (smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Key == "nodeOverviewDB") {
            Boolean oneTimeCorrectLogon = false;
            
            // Takes the first server that accepts the credentials and stores its farm id in coh.
            // Every refusal shows its own message box, so bad credentials can raise one box per
            // server. Exceptions from a single server are swallowed and the loop goes on to the
            // next.
            Hashtable Farms = FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithRemote;
            foreach (FarmAgent.PDBServer pdb in Farms.Values)
            {
              try
              {
                CLIENT_ERROR c_error = coh.connectToServer(txtUserName.Text, txtPassword.Text, pdb.Ip + ":" + pdb.Port, StartForm.businessEntitiesVersion);
                if (c_error == CLIENT_ERROR.NO_ERROR) {
                  oneTimeCorrectLogon = true;
                  coh.FARM_ID = pdb.FarmId;
                  break;
                }
                else {
                  resetStatusBar();
                  MessageBox.Show(c_error.ToString());
                  smartTreeView1.Focus();
                }
              }
              catch (Exception) {
              }
            }//foreach

            // Without a single accepted login nothing opens and no further message appears.
            if (oneTimeCorrectLogon == true) {
              coh.Plant_type = Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.MASTER;
              OverviewDB.OverviewDBMain main = OverviewDB.OverviewDBMain.Instance;
              main.setData();
              main.Show();
              this.ParentForm.Hide();
            }
          }
          // FarmDB chosen
          else if (smartTreeView1.SelectedItem != null  && smartTreeView1.SelectedItem.Key == "FARM_DB") {
            Boolean oneTimeCorrectLogon = false;

            // Same first-success search as the Master branch, limited to the servers that belong
            // to the selected farm.
            Hashtable Farms = FarmAgentConnection.FarmAgentConnector.Instance.getPDBsWithFarmId((int)smartTreeView1.SelectedItem.Tag);
            foreach (FarmAgent.PDBServer pdb in Farms.Values)
            {
              try {
                CLIENT_ERROR c_error = coh.connectToServer(txtUserName.Text, txtPassword.Text, pdb.Ip + ":" + pdb.Port, StartForm.businessEntitiesVersion);
                if (c_error == CLIENT_ERROR.NO_ERROR) {
                  oneTimeCorrectLogon = true;
                  coh.FARM_ID = pdb.FarmId;
                  break;
                }
                else {
                  resetStatusBar();
                  MessageBox.Show(c_error.ToString());
                  smartTreeView1.Focus();
                }
              }
              catch (Exception) {
              }
            }//foreach

            if (oneTimeCorrectLogon == true) {
              FarmDatabaseCommunicator fdb = FarmDatabaseCommunicator.Instance;
              // Success on a server is not enough: the farm database for this farm must also be
              // found, or a "Controller ikke fundet" message is shown and logged.
              FarmInterfaces.IFarmServiceInterface farmDB = fdb.getFarmDatabase((int)smartTreeView1.SelectedItem.Tag);
              if (farmDB != null) {

                // Looping over a clone means a change to the connector's table during the loop
                // does not break the enumeration.
                Hashtable Farms2 = (Hashtable)FarmAgentConnection.FarmAgentConnector.Instance.AllFarmDatabasesWithRemote.Clone();
                foreach (FarmAgent.PDBServer p_pdb in Farms2.Values)
                {
                  // The first farm database server that lists this farm id becomes
                  // coh.currentFarmDbIP.
                  if (p_pdb.FarmIds.Contains((int)smartTreeView1.SelectedItem.Tag)) {
                    coh.currentFarmDbIP = p_pdb.Ip + ":" + p_pdb.Port;
                    break;
                  }
                }
                coh.Plant_type = Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.FARM;
                fdb.setFarmDatabase(farmDB);

                FarmDatabase.FarmMain farm = FarmDatabase.FarmMain.Instance;
                farm.setData();
                farm.Show();
                this.ParentForm.Hide();
              } else {
                MessageBox.Show("Controller ikke fundet", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                GUI_Logger.Instance.logMessage("Controller ikke fundet");
              }
            }
          }
				} else {
					MessageBox.Show("Please enter logon information.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			} catch (Exception exp) {
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
				timerProgressBar.Enabled = false;
				progressPanel1.Value = 0;
				smartTreeView1.Enabled = true;
				btnLogin.Enabled = true;
				MessageBox.Show(exp.ToString());
			} finally {
				this.Cursor =  Cursors.Default;
			}
		}
		#endregion
		#region buildTree
		/// <summary>
		/// Rebuilds the tree from a server table in two passes: first the farm nodes with their
		/// category children, then one leaf per connected server under its farm's category. Nothing
		/// happens once the control is disposed or the application has stopped. Any exception is
		/// logged and shown, and tree updates are always resumed.
		/// </summary>
		private void buildTree(Hashtable AllNodes) {
			if(!IsDisposed && StartForm.Application_Is_Running) {
				lock (lockObj) {
					try {
						smartTreeView1.SuspendUpdate();
						// Only the children of the two top nodes are cleared; the top nodes
						// themselves stay, so selection and expansion on them survive a rebuild.
						if (smartTreeView1.Items["nodeOverviewDB"] != null)
							smartTreeView1.Items["nodeOverviewDB"].Items.Clear();
						if (smartTreeView1.Items["nodeFarmParent"] != null)
							smartTreeView1.Items["nodeFarmParent"].Items.Clear();

            bool hasActivePDB = false;
						if (AllNodes != null && AllNodes.Count > 0) {
              // The top nodes are added only when both are missing, which happens on the first
              // build and after an earlier build cleared the whole tree.
              if(smartTreeView1.Items["nodeOverviewDB"] == null && smartTreeView1.Items["nodeFarmParent"] == null) {
                smartTreeView1.Items.AddRange(new object[] {nodeOverviewDB, nodeFarmParent });
              }
              //Build node and farm structure
              lock(AllNodes.SyncRoot) {
                foreach (System.Collections.DictionaryEntry de in AllNodes) {
									FarmAgent.PDBServer pdbServerNode = (FarmAgent.PDBServer)de.Value;
									// Disconnected servers get no farm node and do not count
									// towards hasActivePDB.
									if(!pdbServerNode.Disconnected) {
										hasActivePDB = true;
										if(nodeFarmParent.Items.Count > 0) {
											for(int i = 0; i < nodeFarmParent.Items.Count; i++) {
												Node node = ((Node)nodeFarmParent.Items[i]);
												// Farm nodes carry the text "Name - Id" and the key
												// "Id"; add_New_Farm_And_5_PLANT_TYPES adds a farm
												// node only when no child has that key, so each farm
												// id appears once.
												if (!(node.Text.Trim() == genereteIDString(pdbServerNode))) {
													add_New_Farm_And_5_PLANT_TYPES(pdbServerNode, nodeFarmParent);
												}
											}
										} else {
											add_New_Farm_And_5_PLANT_TYPES(pdbServerNode, nodeFarmParent);
										}
									}
								}
							} // Build node and farm structure slut
              
              // Add PDB's to liquit_feeding osv..
							lock(AllNodes.SyncRoot) {
								// Hidden first, then shown again below only when a connected
								// server of type MASTER_PDB_SERVER is found in this pass.
								smartTreeView1.Items["nodeOverviewDB"].Visible = false;
								string pc_name = "";
								foreach (System.Collections.DictionaryEntry de in AllNodes) {
									FarmAgent.PDBServer pdbServerNode = (FarmAgent.PDBServer)de.Value;

									pc_name = pdbServerNode.PcName;
									// Without a PC name the leaf text becomes "hostname - ip -
									// id".
									if (pc_name == null || pc_name == "")
										pc_name = pdbServerNode.Hostname + " - " + pdbServerNode.Ip + " - " + pdbServerNode.Id;

									if(!pdbServerNode.Disconnected) {
										// Looks up the farm node by its farm id key; the category
										// is then found by its fixed key such as "LIQUID_FEEDING",
										// which must match the keys set in
										// add_New_Farm_And_5_PLANT_TYPES.
										Node node = ((Node)nodeFarmParent.Items[genereteIDString(pdbServerNode)]);
										try {
                      if (pdbServerNode.ServerType == FarmAgentInterface.SERVER_TYPE.MASTER_PDB_SERVER) {
                        smartTreeView1.Items["nodeOverviewDB"].Visible = true;
											} else if ((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdbServerNode.Type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.LIQUID_FEEDING) {
												Node nodeLiquidFeeding = new Node(pc_name, 10);
												nodeLiquidFeeding.Tag = pdbServerNode;
												nodeLiquidFeeding.Key = pdbServerNode.Key;
												nodeLiquidFeeding.Image = (Image)imageMenuBar.Images[1];
												// A leaf is inserted only when no node with the
												// server's Key already sits in that category, so a
												// server is listed once per category.
												if (node.Items["LIQUID_FEEDING"].Items[pdbServerNode.Key] == null) {
													node.Items["LIQUID_FEEDING"].Items.Insert(getInsertPosition(node.Items["LIQUID_FEEDING"].Items, pdbServerNode.Id), nodeLiquidFeeding);
													setAlarmColorOnSingleNode(nodeLiquidFeeding, pdbServerNode);
												}											
											} else if ((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdbServerNode.Type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.LIQUID_MINERALS) {
												Node nodeLiquidMinerals = new Node(pc_name, 10);
												nodeLiquidMinerals.Tag = pdbServerNode;
												nodeLiquidMinerals.Key = pdbServerNode.Key;
												nodeLiquidMinerals.Image = (Image)imageMenuBar.Images[1];
                        if (node.Items["LIQUID_MINERALS"].Items[pdbServerNode.Key] == null) {
                          node.Items["LIQUID_MINERALS"].Items.Insert(getInsertPosition(node.Items["LIQUID_MINERALS"].Items, pdbServerNode.Id), nodeLiquidMinerals);
                        setAlarmColorOnSingleNode(nodeLiquidMinerals, pdbServerNode);
												}							
											} else if ((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdbServerNode.Type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.DRY_FEEDING) {
												Node nodeDryFeeding = new Node(pc_name, 10);
												nodeDryFeeding.Tag = pdbServerNode;
												nodeDryFeeding.Key = pdbServerNode.Key;
												nodeDryFeeding.Image = (Image)imageMenuBar.Images[1];
                        if (node.Items["DRY_FEEDING"].Items[pdbServerNode.Key] == null) {
                          node.Items["DRY_FEEDING"].Items.Insert(getInsertPosition(node.Items["DRY_FEEDING"].Items, pdbServerNode.Id), nodeDryFeeding);
                        setAlarmColorOnSingleNode(nodeDryFeeding, pdbServerNode);
												}
											}	else if ((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdbServerNode.Type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.MILL) {
												Node nodeMill = new Node(pc_name, 10);
												nodeMill.Tag = pdbServerNode;
												nodeMill.Key = pdbServerNode.Key;
												nodeMill.Image = (Image)imageMenuBar.Images[1];
                        if (node.Items["MILL"].Items[pdbServerNode.Key] == null) {
                          node.Items["MILL"].Items.Insert(getInsertPosition(node.Items["MILL"].Items, pdbServerNode.Id), nodeMill);
                        setAlarmColorOnSingleNode(nodeMill, pdbServerNode);
												}
											}	else if ((Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE)pdbServerNode.Type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.VENTILATION) {
												Node nodeVentilation = new Node(pc_name, 10);
												nodeVentilation.Tag = pdbServerNode;
												nodeVentilation.Key = pdbServerNode.Key;
												nodeVentilation.Image = (Image)imageMenuBar.Images[1];
                        if (node.Items["VENTILATION"].Items[pdbServerNode.Key] == null) {
                          node.Items["VENTILATION"].Items.Insert(getInsertPosition(node.Items["VENTILATION"].Items, pdbServerNode.Id), nodeVentilation);
                        setAlarmColorOnSingleNode(nodeVentilation, pdbServerNode);
												}
											}	
										} catch  {
										}
									}//if(!pdbServerNode.Disconnected) {
								}//foreach
							} // slut Add PDB's to liquit_feeding osv..
						}//if (AllNodes != null && AllNodes.Count > 0) {
						
						// With no connected server the whole tree, the Master node included, is
						// emptied and the selection is cleared, which forces the next build to add
						// the top nodes again.
						if(!hasActivePDB) {
							nodeFarmParent.Items.Clear();
							smartTreeView1.Items.Clear();
							if(smartTreeView1.SelectedItem != null) {
								smartTreeView1.SelectedItem.Tag = null;
							}
							smartTreeView1.SelectedItem = null;
						}
					}catch(Exception exp) {
						    GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
							MessageBox.Show(exp.StackTrace);
						
            Console.WriteLine(exp.StackTrace);
					} finally {
						smartTreeView1.ResumeUpdate();
						panel3.Invalidate(true);
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Returns the index of the first child whose server Id is greater than pcId, or the count
		/// when none is. Children with Ids 3, 7 and 9: pcId 5 gives 1, pcId 10 gives 3. Every
		/// child's Tag must be a server.
		/// </summary>
		private int getInsertPosition(SmartItemCollection collection, int pcId) {
			FarmAgent.PDBServer pdb = null;
			for(int i = 0; i < collection.Count; i++) {
				pdb = (FarmAgent.PDBServer)collection[i].Tag;
				if(pdb.Id > pcId)
					return i;
			}
			return collection.Count;
		}

		/// <summary>
		/// Colors the leaf and its category node together. Because each leaf also sets its parent,
		/// the category ends up with the color of the last leaf colored, and a NO_ALARM leaf resets
		/// a red parent set earlier. Statuses not listed leave both colors unchanged.
		/// </summary>
		private void setAlarmColorOnSingleNode(Node node, FarmAgent.PDBServer pdb) {
			switch (pdb.AlarmStatus) {
				case FarmAgent.PDB_ALARM_STATUS.NO_ALARM:
					node.ResetForeColor();
					if (node.ParentItem != null)
						((Node)node.ParentItem).ResetForeColor();
					break;
				case FarmAgent.PDB_ALARM_STATUS.ALARM:
					node.ForeColor = Color.Red;
					if (node.ParentItem != null)
						((Node)node.ParentItem).ForeColor = Color.Red;
					break;
				case FarmAgent.PDB_ALARM_STATUS.WARNING:
					node.ForeColor = Color.Orange;
					if (node.ParentItem != null)
						((Node)node.ParentItem).ForeColor = Color.Orange;
					break;
			}
		}

		/// <summary>
		/// The farm id as text, for example 42 gives "42"; used as the farm node key and for
		/// lookups under nodeFarmParent.
		/// </summary>
		public string genereteIDString(FarmAgent.PDBServer pdbServerNode) {
			return pdbServerNode.FarmId.ToString().Trim();
		}

		/// <summary>
		/// Builds a farm node and its children: a Controller node when any farm database server
		/// lists this farm, then five category nodes with fixed keys. When a farm node with this
		/// key already exists, the new node and its children are never attached to the tree.
		/// Exceptions go to the console only.
		/// </summary>
		private void add_New_Farm_And_5_PLANT_TYPES(FarmAgent.PDBServer pdbServerNode, Node nodeFarmParent) {
			try {
				Node gard = new Node();
				gard.Text = pdbServerNode.FarmName + " - " + pdbServerNode.FarmId.ToString();
				gard.Key = genereteIDString(pdbServerNode);
				gard.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
				if (nodeFarmParent.Items[genereteIDString(pdbServerNode)] == null)
					nodeFarmParent.Items.Add(gard);

          // Checked against the connector's farm database table at build time, so the Controller
          // node only appears when that table already lists this farm.
          bool isFarm_DB_in_Gard = farmHasFarmDB(pdbServerNode.FarmId);
          if (isFarm_DB_in_Gard) { // If farmDBs
            Node node_farm_DB = new Node("Controller", 12);
            node_farm_DB.Image = (Image)imageMenuBar.Images[0];
            node_farm_DB.Key = "FARM_DB";
            // The int Tag here is what btnLogin_Click casts to pick the farm's servers and farm
            // database.
            node_farm_DB.Tag = pdbServerNode.FarmId;
						// Overwritten on each call, so the last server processed for a farm
						// decides the stored address.
						farmIdsIp[pdbServerNode.FarmId] = (pdbServerNode.Ip + ":" + pdbServerNode.Port);
            gard.Items.Add(node_farm_DB);
            node_farm_DB.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
          }	
					
					Node nodeLiquidFeeding = new Node("Liquid feeding");
          nodeLiquidFeeding.Key = "LIQUID_FEEDING";
          gard.Items.Add(nodeLiquidFeeding);
          nodeLiquidFeeding.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);

					Node nodeLiquidMinerals = new Node("Liquid minerals");
          nodeLiquidMinerals.Key = "LIQUID_MINERALS";
          gard.Items.Add(nodeLiquidMinerals);
          nodeLiquidMinerals.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
					
					Node nodeDryFeeding = new Node("Dry feeding"); 
          nodeDryFeeding.Key = "DRY_FEEDING";
          gard.Items.Add(nodeDryFeeding);
          nodeDryFeeding.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
					
					Node nodeMill = new Node("Mill");
          nodeMill.Key = "MILL";
          gard.Items.Add(nodeMill);
          nodeMill.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
					
					Node nodeVentilation = new Node("Ventilation");
          nodeVentilation.Key = "VENTILATION";
          gard.Items.Add(nodeVentilation);
          nodeVentilation.KeyDown += new KeyEventHandler(LIQUID_FEEDING_KeyDown);
			} catch (Exception e) {
				Console.WriteLine(e.Message);
			}
		} // End add_New_Farm_And_5_PLANT_TYPES

		#region internalSafeGuiUpdater_buildTree
    public delegate void UpdateGuiDelegate_buildTree(Hashtable notes);
		/// <summary>
		/// Runs on the UI thread after BeginInvoke; shows the stack trace of any exception that
		/// buildTree lets escape.
		/// </summary>
		private void internalSafeGuiUpdater_buildTree(Hashtable notes) {
			try {
				buildTree(notes);
			} catch (Exception exp) {
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
				MessageBox.Show(exp.StackTrace);
			}
		}

		/// <summary>
		/// Queues buildTree on the UI thread and returns at once. When no window handle exists the
		/// call is dropped, so Instance_pdbListChanged checks for a handle first.
		/// </summary>
		public void invokeGuiCall_buildTree(Hashtable notes) {
			if (IsHandleCreated) {
				UpdateGuiDelegate_buildTree d = new UpdateGuiDelegate_buildTree(internalSafeGuiUpdater_buildTree);
				object[] list = new object[]{notes};
				BeginInvoke(d, list);
			}
		}

		private void updateGUI_buildTree(Hashtable notes) {
			invokeGuiCall_buildTree(notes);
		}
		#endregion
		
		/// <summary>
		/// Returns true at the first farm database server whose FarmIds contains farmID; a null or
		/// empty table, or a server with null FarmIds, is skipped.
		/// </summary>
		private bool farmHasFarmDB(int farmID) {
			bool returnBool = false;

        Hashtable allFarmDBs = FarmAgentConnection.FarmAgentConnector.Instance.AllFarmDatabasesWithRemote;

        if (allFarmDBs != null && allFarmDBs.Count > 0) {
          foreach (FarmAgent.PDBServer pdb in allFarmDBs.Values) {
            if (pdb.FarmIds != null) {
              foreach (int gardID in pdb.FarmIds) {
                if (farmID == gardID) {
                  return true;
                }
              }
            }
          }
        }

      return returnBool;
		}

		/// <summary>
		/// May be raised off the UI thread. With a handle the rebuild is marshalled; without one
		/// buildTree runs directly, because BeginInvoke needs a handle.
		/// </summary>
		private void Instance_pdbListChanged() {
			if(!IsDisposed && StartForm.Application_Is_Running) {
				if(IsHandleCreated) {
					updateGUI_buildTree(FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithRemote);
				} else {
					buildTree(FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithRemote);
				}
        logPDB_ListChanged(FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithRemote);
			}
		}

		public void logPDB_ListChanged(Hashtable h) {
		}
		
		/// <summary>
		/// Wraps the bar back to Minimum once it reaches Maximum, so the animation loops for as
		/// long as the timer runs.
		/// </summary>
		private void timerProgressBar_Elapsed(object sender, ElapsedEventArgs e) {
			if(progressPanel1.Value >= progressPanel1.Maximum)
				progressPanel1.Value = progressPanel1.Minimum;
			progressPanel1.PerformStep();
		}

		private void setPDBValues() {
		}

		private void smartTreeView1_Click(object sender, EventArgs e) {

		}

		/// <summary>
		/// Choosing any node that is not a server clears StartForm's fields.
		/// </summary>
		private void smartTreeView1_SelectedItemChanged(object sender, EventArgs e) {
			if(smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Tag != null && smartTreeView1.SelectedItem.Tag is FarmAgent.PDBServer) {
					setPDBValues();
			} else {
        StartForm.Instance.clearTextFieldOnLogout();        
			}
		}

		private void smartTreeView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Enter on a server node starts the same login as the Login button; other nodes use
			// their own KeyDown handlers.
			if(smartTreeView1.SelectedItem != null && smartTreeView1.SelectedItem.Tag != null && smartTreeView1.SelectedItem.Tag is FarmAgent.PDBServer && e.KeyCode == Keys.Return) {
				btnLogin_Click(null, new EventArgs());
            
			}
		}

		/// <summary>
		/// Asks for "ip:port" and adds a root node for it with a random id between 0 and 999999. A
		/// missing colon or a port that is not a number throws, and the exception is logged only.
		/// </summary>
		private void button1_MouseUp(object sender, MouseEventArgs e) {
			try {
				FarmAgentLocationForm dialog = new FarmAgentLocationForm();
				dialog.ShowDialog(this);
				if (dialog.DialogResult == DialogResult.OK) {
					string[] locationString = dialog.FarmAgentLocation.Split(':');
					string ip = locationString[0];
					int port = int.Parse(locationString[1]);
					
					Node pdbNode = new Node(ip, 2);
					Random r = new Random();
					pdbNode.Tag = new FarmAgent.PDBServer(ip, port, Lanrarex.Ixvario.PDBServer.BusinessEntities.PCTYPE.PDB_SERVER, ip, "Manual added PDB's", r.Next(0, 1000000), 0, FarmAgentInterface.SERVER_TYPE.MANUAL_ADDED_PDB_SERVER);
					SmartItemCollection sc = smartTreeView1.Items;
					sc.Add(pdbNode);
				}
			} catch (Exception exp) {
				GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
        Console.WriteLine(exp.StackTrace);
			}
		}

    /// <summary>
    /// Marks Left as handled on the farm parent node.
    /// </summary>
    private void nodeFarmParent_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Left) {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Attached to farm, Controller and category nodes; Enter, Return or Space toggle the node's
    /// expansion.
    /// </summary>
    private void LIQUID_FEEDING_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Enter ||
          e.KeyCode == Keys.Return ||
          e.KeyCode == Keys.Space) {
        if (((Node)sender).Expanded == false) {
          ((Node)sender).Expanded = true;
        } else {
          ((Node)sender).Expanded = false;
        }
      }
    }



    /// <summary>
    /// Also attached to the control's own KeyPress in InitializeComponent, so Enter pressed there
    /// starts a login too.
    /// </summary>
    private void txtUserName_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Enter)
      {
        btnLogin_Click(sender, e);
      }
    }

    /// <summary>
    /// Enter in the password box runs the same checks and login path as clicking Login.
    /// </summary>
    private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Enter)
      {
        btnLogin_Click(sender, e);
      }
    }


	}
}
