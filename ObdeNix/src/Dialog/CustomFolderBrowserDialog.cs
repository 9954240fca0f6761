/*
 * Lets the user choose a folder or file on the server by moving through two trees. The constructor
 * builds the controls, then setData fills the upper tree from
 * ClientObjectHolder.Instance.getLogicalDrives and lists the first drive in the lower tree. Each
 * navigation calls buildTree, which replaces everything in the lower tree with the contents of one
 * path, fetched from the server as directories only or as directories plus files depending on
 * showFiles. The upper tree's handlers pass the drive text to buildTree, while the lower tree's
 * handlers pick between the item text, the ".." parent path and a file, which triggers
 * btnOk_Click. btnOk_Click and the Closing handler share the noError flag to keep the dialog open
 * when OK is pressed with nothing selected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;


using Lanrarex.Ixvario.UI.Data;

using Lanrarex.Ixvario.UI.Util;


namespace Lanrarex.Ixvario.UI.Dialog
{
	/// <summary>
	/// Dialog with two trees: the upper lists the server's drives and the lower lists the contents
	/// of the current path. Items tagged "file" are files, the ".." item's Tag holds the parent
	/// path, and other items use their text as the path.
	/// </summary>
	public class CustomFolderBrowserDialog : SuperDialog
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Upper tree. Each item's Text is a trimmed drive string, and buildTree uses it directly
		/// as a path.
		/// </summary>
		public Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Lower tree, cleared and refilled on every buildTree call. btnOk_Click checks its
        /// SelectedItem alongside the upper tree's.
        /// </summary>
        public Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView2;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Container passed to both tree constructors and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCreateFolder;


		/// <summary>
		/// setData runs in the constructor while this is still false, so setting ShowFiles
		/// afterwards only takes effect on the next buildTree.
		/// </summary>
		private bool showFiles = false;
		/// <summary>
		/// While false, Closing is cancelled so the dialog stays open after an OK with nothing
		/// selected.
		/// </summary>
		private bool noError = true;
		public CustomFolderBrowserDialog()
		{
			#region Insert to edit view
			try
			{
				InitializeComponent();

				// Must follow InitializeComponent because it fills the trees that
				// InitializeComponent creates.
				setData();
			}
			catch (System.Exception exc)
			{
				// setData catches its own exceptions, so this handler mainly sees failures from
				// InitializeComponent. A DataValidatingException, whether thrown directly or found
				// as the InnerException, is shown translated; anything else is logged with its
				// stack trace and shown in a message box. The same pattern appears in the other
				// handlers.
				if ( exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else if ( exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else
				{
					GUI_Logger.Instance.logMessage ( "Message: " + exc.Message + "\nStackTrace: "+ exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
			}
			#endregion
		}

		// set data
		private void setData()
		{
			try
			{
				doInheritedWork();

				// Drive strings come from the server, not the local machine, and are trimmed
				// before they are used as paths.
				string[] ld = ClientObjectHolder.Instance.getLogicalDrives();

                smartTreeView1.Items.Clear();
				foreach(string ldrive in ld)
				{
					smartTreeView1.Items.Add(ldrive.Trim());
				}

				// Only the first drive is listed at start. With no drives, the lower tree stays
				// empty.
				if(smartTreeView1.Items.Count>0)
				{
					Xceed.SmartUI.SmartItem sitem = smartTreeView1.Items[0];
					buildTree(sitem.Text);
				}
			}
			catch (System.Exception exc)
			{
				if ( exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else if ( exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else
				{
					GUI_Logger.Instance.logMessage ( "Message: " + exc.Message + "\nStackTrace: "+ exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
			}
		}
		/// <summary>
		/// buildTree reads this on each call to choose between the directory-only and the
		/// directory-and-file server queries.
		/// </summary>
		public bool ShowFiles
		{
			get
			{
				return this.showFiles;
			}
			set
			{
				this.showFiles = value;
			}
		}
	
		

	
		/// <summary>
		/// Lists the children of path in the lower tree. If a server call throws, the tree keeps
		/// whatever items were added before the failure, and the exception is reported through the
		/// shared handler.
		/// </summary>
		private void buildTree(string path)
		{

			try
			{
				// Paired with ResumeUpdate in the finally block, so the tree is resumed even if a
				// server call throws.
				smartTreeView2.SuspendUpdate();

				// Clearing first puts the ".." entry at index 0, which the Tag assignment below
				// relies on.
				smartTreeView2.Items.Clear();

			
				// A drive root such as "C:\" is 3 characters long and gets no ".." entry.
				if (path.Length>3)
				{
					try
					{
						// upFolderItem
						smartTreeView2.Items.Add("..");
						// "C:\Data\Backup" gives "C:\Data". "C:\Data" has its last backslash at
						// index 2, so one extra character is kept and it gives "C:\" rather than
						// "C:".
						smartTreeView2.Items[0].Tag = path.Substring(0, path.LastIndexOf("\\") + ((path.LastIndexOf("\\"))==2 ? 1 : 0));
					}
					catch (System.Exception)
					{
						// A path with no backslash makes Substring(0, -1) throw, so the half-built
						// ".." entry is removed.
						smartTreeView2.Items.Clear();
					}
				}
				
				#region insert directories and files into tree
			
				if ( showFiles )
				{

					// Key holds the directory names and Value holds the file names.
					DictionaryEntry dictentry = ClientObjectHolder.Instance.getBackupDirectoryAndFiles(path);

					// Both arrays are cast directly. A value of any other type throws
					// InvalidCastException, which the handler below reports.
					string[] dirs = (string[])dictentry.Key;
					string[] files = (string[])dictentry.Value;

					foreach(string dir in dirs)
					{
						// Directory items carry no Tag, so selecting one passes its text to
						// buildTree as the new path.
						smartTreeView2.Items.Add(dir.Trim());
					}

					foreach(string file in files)
					{
						Xceed.SmartUI.Controls.TreeView.Node ln = new Xceed.SmartUI.Controls.TreeView.Node();
						ln.Text = (file.Trim());
						// Marks the item as a file, so selecting it confirms the dialog instead of
						// navigating.
						ln.Tag = "file";
						smartTreeView2.Items.Add(ln);
					}
				}
				else
				{
					// Directory-only listing. The items get no Tag, so the selection handlers
					// treat each one as a path to open.
					string[] dirs = ClientObjectHolder.Instance.getBackupDirectorys(path);
				
					foreach(string dir in dirs)
					{
						smartTreeView2.Items.Add(dir.Trim());
					}
				}



				#endregion
			}
			catch (System.Exception exc)
			{
				if ( exc != null && exc is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else if ( exc != null && exc.InnerException != null && exc.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					GUI_Message.Instance.showDataValidatingExceptionTranslated ( exc );
				else
				{
					GUI_Logger.Instance.logMessage ( "Message: " + exc.Message + "\nStackTrace: "+ exc.StackTrace);
					MessageBox.Show(exc.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
				}
			}
            finally
            {
                smartTreeView2.ResumeUpdate();
            }
		}
		#region insert to edit view
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, but base.Dispose always runs.
			if( disposing )
			{
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCreateFolder = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.smartTreeView2 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView2)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(424, 56);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCreateFolder);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(422, 54);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // btnCreateFolder
            // 
            this.btnCreateFolder.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnCreateFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCreateFolder.Location = new System.Drawing.Point(208, 19);
            this.btnCreateFolder.Name = "btnCreateFolder";
            this.btnCreateFolder.Size = new System.Drawing.Size(88, 23);
            this.btnCreateFolder.TabIndex = 3;
            this.btnCreateFolder.Text = "Create folder";
            this.btnCreateFolder.Visible = false;
            this.btnCreateFolder.Click += new System.EventHandler(this.btnCreateFolder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(16, 19);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(112, 19);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 390);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.smartTreeView2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.smartTreeView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(424, 390);
            this.panel3.TabIndex = 0;
            // 
            // smartTreeView2
            // 
            this.smartTreeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartTreeView2.Location = new System.Drawing.Point(0, 168);
            this.smartTreeView2.Name = "smartTreeView2";
            this.smartTreeView2.Size = new System.Drawing.Size(424, 222);
            this.smartTreeView2.TabIndex = 2;
            this.smartTreeView2.Text = "smartTreeView2";
            this.smartTreeView2.DoubleClick += new System.EventHandler(this.smartTreeView2_DoubleClick);
            this.smartTreeView2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartTreeView2_KeyUp);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblInfo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 136);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(424, 32);
            this.panel4.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(8, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(186, 16);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Choose a folder to store the backup.";
            // 
            // smartTreeView1
            // 
            this.smartTreeView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
            this.smartTreeView1.Name = "smartTreeView1";
            this.smartTreeView1.Size = new System.Drawing.Size(424, 136);
            this.smartTreeView1.TabIndex = 0;
            this.smartTreeView1.Text = "smartTreeView1";
            this.smartTreeView1.DoubleClick += new System.EventHandler(this.smartTreeView1_DoubleClick);
            this.smartTreeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.smartTreeView1_KeyUp);
            // 
            // CustomFolderBrowserDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 446);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "CustomFolderBrowserDialog";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CustomFolderBrowserDialog_Closing);
            this.Load += new System.EventHandler(this.CustomFolderBrowserDialog_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView2)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Also called with a null sender when a file item is chosen in the lower tree. It reads
		/// only the two trees and ignores its arguments.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// A selection in either tree is enough. Setting DialogResult closes the form, and
			// Closing then cancels it because noError is false.
			if (this.smartTreeView1.SelectedItem == null && this.smartTreeView2.SelectedItem == null)
			{
				this.DialogResult = DialogResult.Ignore;
				this.noError = false;
				// The message text is fetched from coh in the current user's Language.
				MessageBox.Show(coh.getConstText(PDBServer.BusinessEntities.CLIENT_LANGUAGE.LC_NO_PATH_INPUT,coh.getUser().Language),
					"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			this.DialogResult = DialogResult.OK;
			// Resetting noError here lets a second OK, made after a rejected one, close the
			// dialog.
			this.noError = true;
		}

		/// <summary>
		/// Also reached through Escape, because btnCancel is the form's CancelButton.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Resets the flag so a Cancel after a failed OK is not blocked by Closing.
			this.noError = true;
			this.Close();
		}

		private void smartTreeView1_Click(object sender, System.EventArgs e)
		{
			if (this.smartTreeView1.SelectedItem!=null)
			{
				Xceed.SmartUI.SmartItem item = this.smartTreeView1.SelectedItem;
				
				buildTree(item.Text);
			}
		}

		/// <summary>
		/// Only the lower tree changes. Choosing a drive lists that drive's root, which has no ".."
		/// entry because the root path is short.
		/// </summary>
		private void smartTreeView1_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.smartTreeView1.SelectedItem!=null)
			{
				Xceed.SmartUI.SmartItem item = this.smartTreeView1.SelectedItem;
				buildTree(item.Text);
			}
		}

		/// <summary>
		/// Only Return navigates. Other keys are ignored.
		/// </summary>
		private void smartTreeView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.smartTreeView1.SelectedItem!=null)
			{
				if (e.KeyCode == Keys.Return)
				{
					Xceed.SmartUI.SmartItem item = this.smartTreeView1.SelectedItem;
					buildTree(item.Text);
				}
			}
		}

		private void smartTreeView2_Click(object sender, System.EventArgs e)
		{
            if (this.smartTreeView2.SelectedItem != null)
            {
                Xceed.SmartUI.SmartItem item = this.smartTreeView2.SelectedItem;

                

                if (item.Tag != null)
                {
                    if (item.Tag + "" == "file")
                    {
                        btnOk_Click(null, System.EventArgs.Empty);
                    }
                    else
                    {
                        buildTree(item.Tag + "");
                    }
                }
                else
                {
                    buildTree(item.Text);
                }
            }
		}

		/// <summary>
		/// An untagged item is a directory, and its Text goes to buildTree unchanged, so the code
		/// treats that text as a complete path whose last backslash gives the parent for the next
		/// ".." entry.
		/// </summary>
		private void smartTreeView2_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.smartTreeView2.SelectedItem!=null)
			{
                Xceed.SmartUI.SmartItem item = this.smartTreeView2.SelectedItem;


                if (item.Tag != null)
                {
                    // Choosing a file behaves like pressing OK.
                    if (item.Tag + "" == "file")
                    {
                        btnOk_Click(null, System.EventArgs.Empty);
                    }
                    else
                    {
                        // This is the ".." entry, whose Tag holds the parent path.
                        buildTree(item.Tag + "");
                    }
                }
                else
                {
                    buildTree(item.Text);
                }
				
			}
		}

		/// <summary>
		/// Only Return acts, using the same three-way choice by Tag as the double-click handler: a
		/// "file" Tag confirms, any other Tag is the parent path, and no Tag means the item text is
		/// the path.
		/// </summary>
		private void smartTreeView2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.smartTreeView2.SelectedItem!=null)
			{
                Xceed.SmartUI.SmartItem item = this.smartTreeView2.SelectedItem;
				if ( e.KeyCode == Keys.Return )
				{
                    if (item.Tag != null)
                    {
                        if (item.Tag + "" == "file")
                        {
                            btnOk_Click(null, System.EventArgs.Empty);
                        }
                        else
                        {
                            buildTree(item.Tag + "");
                        }
                    }
                    else
                    {
                        buildTree(item.Text);
                    }

				}
				
			}
		}

		private class UpFolderClass
		{
			private string text;
			private string path;
			public UpFolderClass(string text,string path)
			{
				this.text = text;
				this.path = path;
			}
			
			public string Text
			{
				get
				{
					return this.text;
				}
				set
				{
					this.text = value;
				}
			}
			public string Path
			{
				get
				{
					return this.path;
				}
				set
				{
					this.path = value;
				}
			}
		}

		private void CustomFolderBrowserDialog_Load(object sender, System.EventArgs e)
		{
		
		}

		private void CustomFolderBrowserDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling here keeps the dialog open after btnOk_Click rejected the input.
			if (this.noError==false)
			{
				e.Cancel = true;
			}
		}

		private void btnCreateFolder_Click(object sender, System.EventArgs e)
		{
			if (smartTreeView2.SelectedItem != null)
			{
				TextOkCancelDialog tokc = new TextOkCancelDialog("Indtast mappe navn",false);
				DialogResult dr = tokc.ShowDialog();
				if (dr == DialogResult.OK)
				{
					return;
				}
			}
			else
			{

				MessageBox.Show("Vælg først hvor mappen skal oprettes?",
					"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}


	}
}
