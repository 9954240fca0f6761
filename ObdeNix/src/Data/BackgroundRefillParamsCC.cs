/*
 * A user control that lists background refill parameter records in an editable grid and saves each
 * cell edit to the server as soon as it is made. setData and setPrintData run doInheritedWork and
 * then buildGrid, which binds the grid to entityHolder's list, sets the column order, installs the
 * combo and time editors, and restores the user's saved column layout. Cell edits go through
 * grid1_cellValueChangedEvent, which writes the new value onto the matching entity and calls coh
 * to insert or update it. Delete removes the current row's entity on the server first and then
 * from the list. The isEditing flag, set while setData runs, stops the numeric up-down handlers
 * from saving and filtering while the grid is being built.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Adds no state of its own beyond the controls and two fields below; entityHolder, coh,
	/// hashLanguage and helpProvider1 come from SuperCC.
	/// </summary>
	public class BackgroundRefillParamsCC : SuperCC
	{
		#region Member Variables
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// True only while setData is running; the numeric up-down handlers check it and skip
		/// saving and filtering during that time.
		/// </summary>
		private bool isEditing = false;
		/// <summary>
		/// Holds the last column-layout string read from grid1 in saveGridSettings; it starts empty
		/// and is only written, never read back here.
		/// </summary>
		private string gridSettings = "";
		#endregion
		#region Constructor, Dispose
		public BackgroundRefillParamsCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Set after InitializeComponent because that method assigns an empty Tag at its end;
            // reversing the order would leave Tag empty.
            this.Tag = "P_backgroundrefillparamscc";

			// Adds an insertion row to the header; the value-changed handler treats a row whose Id
			// is 0 as a new record and inserts it rather than updating.
			grid1.gridControl1.FixedHeaderRows.Add(new Xceed.Grid.InsertionRow());
			// The grid wrapper's validation and value-changed events are wired here, once per
			// instance, so buildGrid can run many times without adding duplicate handlers.
			this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
			this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);
			
			// The From/To up-down controls on the grid wrapper bound the row filter; changing
			// either one refilters the rows and stores the layout.
			this.grid1.numericUpDownFrom.ValueChanged += new EventHandler(numericUpDownFrom_ValueChanged);
			this.grid1.numericUpDownTo.ValueChanged += new EventHandler(numericUpDownTo_ValueChanged);
			this.grid1.gridControl1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.gridControl1_HelpRequested);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Constructor, Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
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
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
			// 
			// btnDelete
			// 
            this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDelete.FlatStyle = FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(104, 13);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(936, 568);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grid1);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(936, 568);
			this.panel3.TabIndex = 0;
			// 
			// grid1
			// 
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1._AllowColumnnOrder = true;
			this.grid1._AllowColumnnSort = true;
			this.grid1._AllowColumnResize = true;
			this.grid1._InsertRowVisible = false;
			this.grid1._MayDeleteRow = true;
			this.grid1._RowHeight = 16;
			this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
			this.grid1._SetGridFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grid1._SetGridForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1._SetGridHeight = 568;
			this.grid1._SetGridLeft = 0;
			this.grid1._SetGridReadOnly = false;
			this.grid1._SetGridTop = 0;
			this.grid1._SetGridVisible = true;
			this.grid1._SetGridWidth = 936;
			this.grid1._SetGridWordWrap = true;
			this.grid1._SetRowMaxHeight = -1;
			this.grid1._SetRowMinHeight = 0;
			this.grid1._ShowColumnRowGroupBox = false;
			this.grid1._ShowContextmenu = true;
			this.grid1._ShowLogControls = false;
			this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid1.Dock = DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(936, 568);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// BackgroundRefillParamsCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "BackgroundRefillParamsCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		#region Member Functions
		/// <summary>
		/// Builds the grid for printing without setting up help or raising isEditing; any exception
		/// from buildGrid is handled inside it.
		/// </summary>
		public void setPrintData()
		{
			doInheritedWork();
			buildGrid(grid1);
		}
		public void setData()
		{
			try
			{
				this.setupHelpProvider();
				// Raised before the build so that up-down value changes fired by buildGrid are
				// ignored; the finally block clears it even when the build throws.
				isEditing = true;
				doInheritedWork();
				buildGrid(grid1);
			}
			catch (Exception e)
			{

				// A DataValidatingException, either thrown directly or wrapped as the inner
				// exception, is shown translated; any other error is logged with its stack trace
				// and shown as its raw message. Every handler in this class uses the same pattern.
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
			finally
			{
				isEditing = false;
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
            // Does nothing until the start form has loaded; after that, hiding the control stores
            // the column layout and showing it moves focus to the grid.
            if (coh.StartFormIsLoaded)
            {
                if (!this.Visible)
                {
                    this.saveGridSettings();
                }
                else
                {
                    grid1.Focus();
                }
            }
		}

		private void setupHelpProvider()
		{
			// Links this control to its topic in the shared help provider; it is called on each
			// setData.
			base.helpProvider1.SetHelpKeyword(this,("Baggrundsopfyldningsparametre.htm"));
		}

		private void saveGridSettings()
		{
			try
			{
				// With no grid, controller or user there is nothing to store, so the method
				// returns silently.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					gridSettings = grid1._getAllColumnSettings();
					// The layout string is put on the user entity and sent as a Changed E_User, so
					// it is stored with the user; buildGrid reads the same property back.
					coh.getUser().Guisettings_backgroundrefillparams = gridSettings;
					sendChangedUserData(EntityType.E_User, coh.getUser(), Status.Changed);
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

		#endregion Member Functions
		#region Event Handlers
		private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!isEditing)
				{
					this.saveGridSettings();
					// Refilters with the new lower bound and then forces a full repaint of the
					// grid control and its children.
					grid1._filterRows();
					this.grid1.gridControl1.Invalidate(true);
				}
			}
			catch (Exception exc)
			{

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!isEditing)
				{
					this.saveGridSettings();
					// Same as the From handler, but without the explicit Invalidate call.
					grid1._filterRows();
				}
			}
			catch (Exception exc)
			{

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		public void buildGrid(Grid.Grid grid)
		{
			// Locking on the instance keeps two builds of this control from running at the same
			// time.
			lock (this)
			{
				try
				{
					doInheritedWork(false);
					grid._beginInit();
					// Any pending edit on the current row is committed before the data source is
					// replaced; if committing throws, the edit is cancelled instead so the rebind
					// can go on.
					if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try
						{
							((CellRow)grid1.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
						}
					}

					// With no entityHolder the grid stays unbound, but the finally block still
					// closes the begin/end init pair.
					if (entityHolder != null)
					{
						grid._SetDataSource(entityHolder.M_BackgroundRefillParamsList_Adv);
						// kolumner som ska tas bort
						ArrayList columns = new ArrayList();
						// PrimaryKey is taken out of the visible columns; Id stays and becomes the
						// read-only id column below.
						columns.AddRange(new String[]{"PrimaryKey"});
						grid._RemoveColumns(columns);
						ArrayList columningShowOrder = new ArrayList();
						columningShowOrder.AddRange(new String[]{"SectionFrom", "SectionTo", "BackgroundRefillType", "MaxTime", "Time"});
						grid._setColumnPosition(columningShowOrder);


						// The editor and viewer combos share one Key/Value list built from the
						// BACKGROUND_REFILL_TYPE enum: the cell stores Key and shows Value.
						ArrayList dictBackgroundRefillType = coh.buildDictionaryEntryListWithEnums(typeof(BACKGROUND_REFILL_TYPE));
						GridComboBox gcbBackgroundRefillTypeEditor = new GridComboBox();
						GridComboBox gcbBackgroundRefillTypeViewer = new GridComboBox();
						gcbBackgroundRefillTypeEditor.DataSource = dictBackgroundRefillType;
						gcbBackgroundRefillTypeEditor.ValueMember = "Key";
						gcbBackgroundRefillTypeEditor.DisplayMember = "Value";
						gcbBackgroundRefillTypeEditor.DropDownWidth = 400;
						gcbBackgroundRefillTypeEditor.TabStop = false;
						// Only the editor reacts to a committed selection, so a choice from the
						// drop-down is committed at once instead of when the cell loses focus.
						gcbBackgroundRefillTypeEditor.SelectionChangeCommitted += new System.EventHandler(this.comboEditorSelectionChangeCommitted);
						gcbBackgroundRefillTypeViewer.DataSource = dictBackgroundRefillType;
						gcbBackgroundRefillTypeViewer.ValueMember = "Key";
						gcbBackgroundRefillTypeViewer.DisplayMember = "Value";
						gcbBackgroundRefillTypeViewer.DropDownWidth = 400;
						gcbBackgroundRefillTypeViewer.TabStop = false;

						// The viewer must be a child of the grid control to draw cells; moving it
						// to (-1000, -1000) keeps the combo itself out of sight.
						grid.gridControl1.Controls.Add(gcbBackgroundRefillTypeViewer);
						gcbBackgroundRefillTypeViewer.Location = new Point(-1000, -1000);

						// Each column is checked first, because indexing a missing column returns
						// null and setting its editor would throw.
						if (grid.gridControl1.Columns["BackgroundRefillType"] != null)
						{
							grid.gridControl1.Columns["BackgroundRefillType"].CellEditor = gcbBackgroundRefillTypeEditor as ICellEditor;
							grid.gridControl1.Columns["BackgroundRefillType"].CellViewer = gcbBackgroundRefillTypeViewer as ICellViewer;
						}
						if (grid.gridControl1.Columns["Time"] != null)
						{
							// Time cells are edited with TimeCellEditor and displayed in the
							// hhmmssTT format.
							grid.gridControl1.Columns["Time"].CellEditor = new TimeCellEditor() as ICellEditor;
							grid.gridControl1.Columns["Time"].CellViewer = new Lanrarex.Ixvario.UI.Grid.DateTimeViewer(DATE_TIME_VIEWER_FORMAT.hhmmssTT) as ICellViewer;
						}

						grid._SetColumnReadOnly("Id", true);
						grid._SetIdColumn("Id");
						this.grid1.ContextMenuLanguageAL = getGridContextLanguage();
						// Widths are fitted to content first and the user's saved layout is
						// applied afterwards, so the stored settings are applied last.
						grid._optimizeColumnWidth();
	                    grid._setAllGridSettings(coh.getUser().Guisettings_backgroundrefillparams);
						grid._setupLanguageOnGrid(hashLanguage);
					}
				}
				catch(Exception e)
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
				finally
				{
					// Always ends the init begun above, even after an exception, and then repaints
					// the grid.
					grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
				}
			}
		}

		private void comboEditorSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try
			{
				// An insertion row is checked before a data row; in either case EndEdit runs only
				// when the row is in edit mode.
				if (grid1.gridControl1.CurrentRow is Xceed.Grid.InsertionRow)
				{
					if (grid1.gridControl1.CurrentRow as Xceed.Grid.InsertionRow != null && (grid1.gridControl1.CurrentRow as Xceed.Grid.InsertionRow).IsBeingEdited)
					{
						(grid1.gridControl1.CurrentRow as Xceed.Grid.InsertionRow).EndEdit();
					}
				}
				else if (grid1.gridControl1.CurrentRow is Xceed.Grid.DataRow)
				{
					if (grid1.gridControl1.CurrentRow as Xceed.Grid.DataRow != null && (grid1.gridControl1.CurrentRow as Xceed.Grid.DataRow).IsBeingEdited)
					{
						(grid1.gridControl1.CurrentRow as Xceed.Grid.DataRow).EndEdit();
					}
				}
			}
			catch (Exception exc)
			{

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
				// Leaves the typed value in place rather than reverting it, and shows the common
				// illegal-value text in the user's language.
				e.CancelEdit = false; // på grund av att den cancellar räkningen
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERR_cCOMMON_ILLEGAL_VALUE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception e2)
			{
				// If the localized message itself fails, the raw exception text is shown instead.
				MessageBox.Show(e2.ToString());
			}
		}

		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
				// Same handling as for cell errors, but applied to row-level validation.
				e.CancelEdit = false; // på grund av att den cancellar räkningen
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERR_cCOMMON_ILLEGAL_VALUE, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception e2)
			{
				MessageBox.Show(e2.ToString());
			}
		}
		/// <summary>
		/// The main save path: each changed cell is written to one entity, which is then inserted
		/// or updated on the server.
		/// </summary>
		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			bool saveChange = true;
			// The old value is captured before the try block so that the catch block and the
			// failed-update branch can put it back.
			Object sendOldValue = ((Xceed.Grid.DataCell)sender).Value;
			try
			{
				string fieldName = ((Xceed.Grid.DataCell)sender).FieldName.ToString();
				// The Id cell is cast to int; a null or non-int value throws here and the catch
				// restores the old value.
				int id = (int)((Xceed.Grid.DataCell)sender).ParentRow.Cells["Id"].Value;
				int rowEditIndex = grid1._getEditedRowIndex();

				lock (EntityHolder.Instance.M_BackgroundRefillParamsList_Adv)
				{
					BackgroundRefillParams obj = null;
					// For a saved row the edited row index is used as the list position, which
					// requires the grid rows and the list to be in the same order. Otherwise the
					// first entity with Id 0 is taken: for Ids [5, 0, 0] that is index 1.
					if (id > 0)
					{
						obj = (BackgroundRefillParams)entityHolder.M_BackgroundRefillParamsList_Adv[rowEditIndex];
					}
					else
					{
						for (int i = 0; i < entityHolder.M_BackgroundRefillParamsList_Adv.Count; i++)
						{
							BackgroundRefillParams temp;
							temp = (BackgroundRefillParams)entityHolder.M_BackgroundRefillParamsList_Adv[i];
							if (temp.Id == 0)
							{
								obj = temp;
								break;
							}
						}
					}
					string fieldname = ((Xceed.Grid.DataCell)sender).FieldName;
					if (saveChange)
					{
						Type _nDtype = typeof(BackgroundRefillParams);
						// Calls the setter named by the cell's field on obj, limited to properties
						// declared on BackgroundRefillParams itself; editing MaxTime sets
						// obj.MaxTime to e.NewValue. A null obj makes this throw, and the catch
						// handles it.
						_nDtype.InvokeMember(fieldname, System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, obj, new object[] { e.NewValue });
						Lanrarex.Ixvario.PDBServer.BusinessEntities.Result res = null;
						// On a successful insert the server-assigned Id is copied back, so later
						// edits of this row take the update branch, and the row edit is ended.
						if (id == 0)
						{
							res = coh.insertBackgroundRefillParams(obj);
							if (res != null)
							{
								if (res.Succeed)
								{
									obj.Id = ((BackgroundRefillParams)res.EntityObject).Id;
									((Xceed.Grid.DataCell)sender).ParentRow.EndEdit();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
						else
						{
							// On success the list entry is replaced with the object the server
							// returned; on failure the old value is put back and the translated
							// error is shown.
							res = coh.updateBackgroundRefillParams(obj);
							if (res != null)
							{
								if (res.Succeed)
								{
									if (res.EntityObject is BackgroundRefillParams)
									{
										lock (EntityHolder.Instance.M_BackgroundRefillParamsList_Adv)
										{
											entityHolder.M_BackgroundRefillParamsList_Adv[rowEditIndex] = (BackgroundRefillParams)res.EntityObject;
										}
									}
								}
								else
								{
									e.NewValue = sendOldValue;
									e.Cancel = false;
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
					}
				} // locket slut
			}
			catch (Exception exc)
			{
				// Any exception during the save also reverts the cell to its old value before the
				// error is reported.
				e.NewValue = sendOldValue;
				e.Cancel = false;
				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unsubscribes before hiding; Hide triggers OnVisibleChanged, which stores the
				// grid layout.
				this.unsubscribeFromEntity();
				this.Hide();
			}
			catch (Exception exc)
			{

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void gridControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.grid1.gridControl1.CurrentRow != null)
				{
					if (this.grid1.gridControl1.CurrentRow is Xceed.Grid.DataRow)
					{
						// Acts only on a data row with a non-empty list; the insertion row and an
						// empty list are ignored.
						if (entityHolder.M_BackgroundRefillParamsList_Adv.Count > 0)
						{
							Lanrarex.Ixvario.PDBServer.BusinessEntities.Result result = null;
							int rowEditIndex = -1;
							int id = (int)((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).Cells["Id"].Value;
							BackgroundRefillParams obj = null;
							// Searches the whole list by Id with no early exit, so if two entities
							// share an Id the last one wins: for Ids [3, 7, 3] and id 3, index 2
							// is used.
							for (int i = 0; i < entityHolder.M_BackgroundRefillParamsList_Adv.Count; i++)
							{
								BackgroundRefillParams _obj;
								_obj = (BackgroundRefillParams)entityHolder.M_BackgroundRefillParamsList_Adv[i];
								if (_obj.Id == id)
								{
									rowEditIndex = i;
									obj = _obj;
								}
							}
							// When no entity matches, nothing is sent and no message is shown.
							if (obj != null)
							{
								result = coh.deleteBackgroundRefillParams(obj);
								if (result != null)
								{
									if (result.Succeed)
									{
										// The entity is removed from the list only after the
										// server reports success; a failed delete leaves the list
										// unchanged and shows the translated error.
										entityHolder.M_BackgroundRefillParamsList_Adv.RemoveAt(rowEditIndex);
									}
									else
									{
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception exc)
			{

				if (exc != null && exc is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion Event Handlers
	}
}
