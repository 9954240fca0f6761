/*
 * Shows the current alarms in a grid and lets the user reset the alarm of one chosen room. On
 * load, the room picker's range is set from coh.VentilationRoomCount and the grid is bound to
 * EntityHolder.Instance.M_V_Alarms, with columns ordered and alarm codes shown through a viewer
 * built from ALARMS_EVENTS_MESSAGE. Reset sends the picked room to coh.resetAlarm for
 * coh.CurrentVentilationCenter. The constructor subscribes to ClientObjectHolder's alarmsRefreshed
 * event, which repaints the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Dialog
{
	/// <summary>
	/// Summary description for V_AlarmsDialog.
	/// </summary>
	public class V_AlarmsDialog : SuperDialog
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.Button btnClose;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		protected System.Windows.Forms.Label lblRoomNo;
		public System.Windows.Forms.NumericUpDown numRoomNo;
		protected System.Windows.Forms.Button btnReset;

		public V_AlarmsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			helpProvider1.SetHelpKeyword(this, "Afstilalarm.htm");

			this.doInheritedWork();
            // Each alarmsRefreshed raised by the shared holder repaints this dialog's grid through
            // Instance_alarmsRefreshed.
            ClientObjectHolder.Instance.alarmsRefreshed += new ClientObjectHolder.alarmsRefreshedDelegate(Instance_alarmsRefreshed);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblRoomNo = new System.Windows.Forms.Label();
            this.numRoomNo = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.lblRoomNo);
            this.panel1.Controls.Add(this.numRoomNo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 40);
            this.panel1.TabIndex = 7;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Location = new System.Drawing.Point(176, 8);
            this.btnReset.Name = "btnReset";
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.Location = new System.Drawing.Point(8, 10);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.TabIndex = 8;
            this.lblRoomNo.Text = "Room number";
            // 
            // numRoomNo
            // 
            this.numRoomNo.Location = new System.Drawing.Point(120, 10);
            this.numRoomNo.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRoomNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRoomNo.Name = "numRoomNo";
            this.numRoomNo.Size = new System.Drawing.Size(40, 20);
            this.numRoomNo.TabIndex = 7;
            this.numRoomNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(304, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 232);
            this.panel2.TabIndex = 8;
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
            this.grid1._SetGridHeight = 232;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 394;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.HorizontalColumnFieldName = "";
            this.grid1.Location = new System.Drawing.Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(394, 232);
            this.grid1.TabIndex = 7;
            this.grid1.Tag = "";
            // 
            // V_AlarmsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 272);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "V_AlarmsDialog";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "V_AlarmsDialog";
            this.Load += new System.EventHandler(this.V_AlarmsDialog_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numRoomNo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region V_AlarmsDialog Specific methods

		/// <summary>
		/// Format the view of a  grid 
		/// </summary>
		/// <param name="grid">the  grid </param>
		private void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Serializes grid builds on this dialog instance.
			lock (this)
			{
				grid1.gridControl1.ReadOnly = true;

				// True while _beginInit has run without its matching _endInit, so the finally
				// block can close an init left open by an exception.
				bool initOpen = false;
				try
				{
					if (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_V_Alarms != null)
					{
						// Holds the alarms collection's lock while binding, so other code locking
						// the same object cannot change it mid-bind.
						lock(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_V_Alarms)
						{
							//Begin INIT
							grid._beginInit();
							initOpen = true;

							//If the grid newRow dont make any changes.
							//Tell the editing system that we are Done changing the row.

							if((grid.gridControl1.CurrentRow != null) )
							{
								// A pending row edit is committed before rebinding; if the commit
								// throws, the edit is cancelled instead.
								if (grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
								{
									try
									{
										((Xceed.Grid.CellRow)(grid.gridControl1.CurrentRow)).EndEdit();
									}
									catch (System.Exception exc)
									{
										((Xceed.Grid.CellRow)(grid.gridControl1.CurrentRow)).CancelEdit();
									}
								}
							}

							//databinding
							grid._SetDataSource(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_V_Alarms);

							//remove columns
							ArrayList colVisOline = new ArrayList();
							colVisOline.AddRange(new string[]{""});
							grid._RemoveColumns(colVisOline);

							//orden på columns
							ArrayList pkList = new ArrayList();
							// Room becomes the first column and AlarmMessage the second.
							pkList.AddRange(new string[]{"Room","AlarmMessage"});
							grid._setColumnPosition(pkList);

							//Set CellViewer and Column Width
							if (grid.gridControl1.Columns["AlarmMessage"] != null)
							{
								// AlarmMessage holds a code, so it is shown through a viewer
								// listing the entries of ALARMS_EVENTS_MESSAGE.
								grid.gridControl1.Columns["AlarmMessage"].Width = 250;
								Lanrarex.Ixvario.UI.Grid.DictionaryEntryViewer cellViewer_AlarmMessage = new DictionaryEntryViewer();
								cellViewer_AlarmMessage.DataSource =  coh.buildDictionaryEntryListWithEnums(typeof(ALARMS_EVENTS_MESSAGE));
								grid.gridControl1.Columns["AlarmMessage"].CellViewer = cellViewer_AlarmMessage;
							}

							//Sprog
							grid._setupLanguageOnGrid(hashLanguage);

							// Cleared before _endInit so the finally block does not end the init a
							// second time.
							initOpen = false;
							grid._endInit();
						}//lock
					}
				}
				catch (System.Exception e)
				{
					// A DataValidatingException, thrown directly or as the inner exception, is
					// shown translated; any other exception is logged with its stack trace and
					// shown as a raw message box.
					if (e != null && e is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException )
					{
						//Display the DataValidatingException
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else if (e != null && e.InnerException != null && e.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException)
					{
						//Display the DataValidatingException
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
					}
					else
					{
						//Log the error
						Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);						
							
						MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);	
					}

				}
				finally
				{
					// The grid is repainted whether or not binding succeeded.
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
				}
			}
		}

		/// <summary>
		/// Add Combovieuwers to the cells and unable to edit the column.
		/// </summary>
		protected void addCombosForEnums()
		{
			// Walks every cell of every data row and gives each cell whose value is an enum a
			// viewer for that enum's entries.
			foreach(Xceed.Grid.DataRow row in grid1.gridControl1.DataRows)
			{
				foreach(Xceed.Grid.DataCell cell in ((Xceed.Grid.CellRow)row).Cells)
				{
					if (cell.Value is System.Enum)
					{
						this.addViewerForEnumToCell((System.Enum)(cell.Value), cell);

					}
				}
			}
		}


		/// <summary>
		/// Add Combovieuwers to the cells and unable to edit the column of type enum.
		/// </summary>
		/// <param name="e" type="System.Enum"></param>
		/// <param name="cell" type="Xceed.Grid.DataCell"></param>
		protected void addViewerForEnumToCell(System.Enum e, Xceed.Grid.DataCell cell)
		{
			Lanrarex.Ixvario.UI.Grid.DictionaryEntryViewer cv_Enum = new DictionaryEntryViewer();
			// The entry list comes from the value's runtime enum type, so each cell gets entries
			// matching its own enum.
			cv_Enum.DataSource = coh.buildDictionaryEntryListWithEnums(e.GetType());
			cell.CellViewer = cv_Enum;
		}

		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void V_AlarmsDialog_Load(object sender, System.EventArgs e)
		{
			// With no rooms the range becomes 0..0 at 0, so Reset sends nothing; with 4 rooms it
			// becomes 1..4 starting at 1. Minimum is lowered before Value is set, because
			// NumericUpDown rejects a Value outside its range.
			int roomCount = this.coh.VentilationRoomCount;
			if(roomCount == 0)
			{
				numRoomNo.Minimum = 0;
				numRoomNo.Value = 0;
			}
			else
			{
				numRoomNo.Minimum = 1;
				numRoomNo.Value = 1;
			}
			numRoomNo.Maximum = roomCount;
			buildGrid(grid1);		
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// The picker's range is capped at the room count, and the value is cast to byte for
			// resetAlarm; 0 means no room and is skipped.
			byte roomNo = (byte)numRoomNo.Value;
			if(roomNo > 0)
			{
				Result result = coh.resetAlarm(coh.CurrentVentilationCenter,roomNo);
				if(result.Succeed)
				{
					// Assigns the property to itself so its setter runs again with the same
					// center.
					coh.CurrentVentilationCenter = coh.CurrentVentilationCenter;
				}
				else
				{
					// On failure the result's error code is shown as translated text.
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnClose_Click_1(object sender, System.EventArgs e)
		{
			Close();
		}

		private void Instance_alarmsRefreshed()
		{
			// Layout is suspended around the repaint so the grid redraws once.
			this.SuspendLayout();
			grid1.Refresh();
			grid1.Update();
			this.ResumeLayout();

		}
	}
}
