/*
 * Lists, in a read-only grid, the program lines of the program processes held by entityHolder, one
 * row per line, leaving out process number 0. Callers must call setData to fill the screen. It
 * sets up the help topics, calls doInheritedWork, and then calls buildGrid, which rebuilds the
 * shared list and binds it to the grid. The user's saved column layout is applied when the grid is
 * built. When the screen is hidden after the start form has loaded, the layout is written back to
 * the user and sent on as changed user data. In every step, a DataValidatingException, direct or
 * inner, is shown as a translated message, and any other error is logged and shown in an error
 * box.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Util;

	public class ProgramLineOverview : SuperCC
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Lanrarex.Ixvario.UI.Grid.Grid grid1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// buildGrid clears and refills this one instance on each call, and it is the grid's data
		/// source.
		/// </summary>
		private ProgramLineOverviewList list = new ProgramLineOverviewList();
		/// <summary>
		/// Holds the column settings string captured at the last save.
		/// </summary>
		private string gridSettings = "";

		public ProgramLineOverview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Tag = "P_programlineoverview";
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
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
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbInfoText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 752);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 48);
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
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(800, 752);
			this.panel2.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(800, 752);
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
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight = 752;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 800;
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
			this.grid1.Size = new System.Drawing.Size(800, 752);
			this.grid1.TabIndex = 3;
			this.grid1.Tag = "";
			// 
			// ProgramLineOverview
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "ProgramLineOverview";
			this.helpProvider1.SetShowHelp(this, true);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Dispose
		/// <summary>
		/// Only the designer container is disposed here, and the rest is left to the base class.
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

		#endregion		
		private void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, "Programlinjeoversigt.htm");
			this.helpProvider1.SetShowHelp(this.btnClose, true);
			this.helpProvider1.SetHelpKeyword(this.btnClose, "Luk24.htm");
			this.helpProvider1.SetHelpNavigator(this.btnClose, System.Windows.Forms.HelpNavigator.Topic);
		}
		/// <summary>
		/// The steps run in this order and share one try block, so if an earlier step throws, the
		/// grid is not built.
		/// </summary>
		public void setData()
		{
            try
			{
				setupHelpProvider();

				doInheritedWork();

				buildGrid(); 
			}
            catch (Exception ex)
            {
                // An exception whose inner exception is a DataValidatingException is also shown as
                // a translated message, not logged.
                if (null != ex && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (null != ex && null != ex.InnerException && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }

            }
		}

		/// <summary>
		/// Once the start form has loaded, hiding the screen saves the layout and showing it gives
		/// the grid focus; before that, visibility changes do nothing here.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			if(coh.StartFormIsLoaded)
			{
				if(!this.Visible)
				{
					this.saveGridSettings();
				}
				else
				{
					grid1.Focus();
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The screen is only hidden, not closed, so closing goes through OnVisibleChanged and
			// saves the layout.
			this.Hide();
		}

		private void saveGridSettings()
		{
			try
			{
				// If there is no current user, nothing is saved and no error is raised.
				if(grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_programlineOverview = gridSettings;
					// The user entity is sent on with status Created after its settings field has
					// been updated.
					this.sendChangedUserData(EntityType.USER_DATA,coh.getUser(), Status.Created);
				}
			}
            catch (Exception ex)
            {
                if (null != ex && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (null != ex && null != ex.InnerException && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
            }
		}
		//************************************************
		private void buildGrid()
		{
			try
			{
				// The lock on this instance stops two rebuilds from running at once.
				lock(this)
				{
					// Matched by _endInit in the finally block, so the grid always leaves init
					// mode, even after an error.
					grid1._beginInit();
					// A pending edit on the current row is committed, or cancelled if committing
					// throws, before its rows are cleared.
					if(grid1.gridControl1.CurrentRow != null)
					{
						if(grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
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
					}
					list.Clear();
					// The process list stays locked while it is walked, so other code that holds
					// the same lock cannot change it mid-loop.
					lock(entityHolder.M_ProgramProcessList)
					{
						foreach(ProgramProcess item in entityHolder.M_ProgramProcessList.List)
						{
							foreach(ProgramLine line in item.ProgramLineHT.Values)
							{
								// The check runs inside the line loop, so every line of process 0
								// is skipped.
								if(item.ProgramProcessNumber != 0)//We are not interested in program process no. 0
								{
									ProgramLineOverviewObj obj = new ProgramLineOverviewObj();
									obj.ProgramProcessNo = line.FK_ProgramProcess_Number;
									obj.StepNo = line.StepNumber;
									obj.ProgramProcessName = item.Name;
									// line.Type is upper-cased and compared with each key as it
									// is, and the first match ends the search. If the mapped value
									// is null or equals the default constant, ignoring case,
									// ProgramLineType is left unset. For example, type Wait
									// becomes WAIT and matches only a key spelled WAIT.
									foreach (DictionaryEntry de in GUI_Message.Instance.programLineTypesForGridCell)
									{
										if (line.Type.ToString().ToUpper() == de.Key.ToString())
										{
											if (null != de.Value && de.Value.ToString().ToUpper() != GUI_Message.Instance.CONST_PROGRAM_LINE_DEFAULT.ToString().ToUpper())
											{
												obj.ProgramLineType = de.Value.ToString();
											}
											break;
										}
									}
									obj.ProgramProcessText = GUI_Message.Instance.getProgramProcessActivityColumnText(line,item);
									
									// Only Synchronization and GoToAndDo lines carry a reference
									// number, and other lines keep the default RefNo.
									if(line is Synchronization)
									{
										obj.RefNo = ((Synchronization)line).WaitForRefNo;
									}
									else if(line is GoToAndDo)
									{
										obj.RefNo = ((GoToAndDo)line).SynchronizeRef;
									}
									list.Add(obj);
								}
							}
						}
					}
					if (null != this.entityHolder)
					{
						grid1._SetDataSource(list);

						ArrayList columnsAL = new ArrayList();
						// This sets the column order shown in the grid.
						columnsAL.AddRange(new string[]{"ProgramProcessNo","StepNo","ProgramLineType","ProgramProcessName","ProgramProcessText",
													   "RefNo"});
						grid1._setColumnPosition(columnsAL);
						grid1._SetGridReadOnly = true;
						grid1.ContextMenuLanguageAL = this.getGridContextLanguage();
						grid1._optimizeColumnWidth();

						// The default sort is by process number, then by step, and the user's
						// saved settings are applied after it.
						if (grid1.gridControl1.Columns["ProgramProcessNo"] != null)
						{
							grid1.gridControl1.Columns["ProgramProcessNo"].SortDirection = Xceed.Grid.SortDirection.Ascending;
						}
						if (grid1.gridControl1.Columns["StepNo"] != null) 
						{
							grid1.gridControl1.Columns["StepNo"].SortDirection = Xceed.Grid.SortDirection.Ascending;
						} 
						grid1._setAllGridSettings(this.coh.getUser().Guisettings_programlineOverview);
						grid1._setupLanguageOnGrid(this.hashLanguage);
					}
				}
			}
            catch (Exception ex)
            {
                if (null != ex && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (null != ex && null != ex.InnerException && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
            }
			finally
			{
				// The grid is repainted even when the build failed.
				grid1._endInit();
				grid1.gridControl1.Update();
				grid1.gridControl1.Refresh();
			}
		}
	}
}
