/*
 * Shows delivery plant outlet entries in an editable grid, with a combo box above it that hides
 * the rows of other delivery plants. setData builds the grid inside a try and always fills the
 * combo afterwards, keeping isEditing true meanwhile so change handlers ignore events raised by
 * setup. A cell edit is written into the matching list entry by reflection and sent through
 * coh.updateDeliveryPlantOutlet; the grid value is reverted when that fails or throws. Hiding the
 * control stores the grid's column settings on the current user and sends the user as updated.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Xceed.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
	public class DeliveryPlantOutletCC : Lanrarex.Ixvario.UI.Data.SuperCC 
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		public Lanrarex.Ixvario.UI.Grid.Grid grid1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ComboBox cbDeliveryPlantId;
		private System.Windows.Forms.Label lblDeliveryPlant;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// Set to true while setData builds the grid, so that the combo and the up-down handlers
		/// skip their work. fillDeliveryPlantCombo clears it before it picks the initial plant.
		/// </summary>
		private bool isEditing = false;

		public DeliveryPlantOutletCC()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which sets Tag to an empty string and would
			// otherwise overwrite this value.
			this.Tag = "P_deliveryplantoutletcc";

			this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
			this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
			this.grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(this.grid1_cellValueChangedEvent);

			this.grid1.numericUpDownFrom.ValueChanged +=new EventHandler(this.numericUpDownFrom_ValueChanged);
			this.grid1.numericUpDownTo.ValueChanged +=new EventHandler(this.numericUpDownTo_ValueChanged);
			this.grid1.gridControl1.HelpRequested +=new HelpEventHandler(this.gridControl1_HelpRequested);
		}

		#region Designer generated code other code may not be placed here
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cbDeliveryPlantId = new System.Windows.Forms.ComboBox();
			this.lblDeliveryPlant = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 568);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(936, 48);
			this.panel1.TabIndex = 0;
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
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(936, 568);
			this.panel2.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(936, 568);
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
			this.grid1._SetGridHeight = 528;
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
			this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid1.Location = new System.Drawing.Point(0, 0);
			this.grid1.Name = "grid1";
			this.grid1.ScroolGridToLeftWhenLostFocus = false;
			this.grid1.Size = new System.Drawing.Size(936, 528);
			this.grid1.TabIndex = 0;
			this.grid1.Tag = "";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.cbDeliveryPlantId);
			this.panel4.Controls.Add(this.lblDeliveryPlant);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(936, 40);
			this.panel4.TabIndex = 2;
			// 
			// cbDeliveryPlantId
			// 
			this.cbDeliveryPlantId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeliveryPlantId.Location = new System.Drawing.Point(136, 8);
			this.cbDeliveryPlantId.Name = "cbDeliveryPlantId";
			this.cbDeliveryPlantId.Size = new System.Drawing.Size(136, 21);
			this.cbDeliveryPlantId.TabIndex = 1;
			this.cbDeliveryPlantId.SelectedValueChanged += new System.EventHandler(this.cbDeliveryPlantId_SelectedValueChanged);
			// 
			// lblDeliveryPlant
			// 
			this.lblDeliveryPlant.Location = new System.Drawing.Point(16, 8);
			this.lblDeliveryPlant.Name = "lblDeliveryPlant";
			this.lblDeliveryPlant.Size = new System.Drawing.Size(120, 21);
			this.lblDeliveryPlant.TabIndex = 0;
			this.lblDeliveryPlant.Text = "Delivery plant:";
			this.lblDeliveryPlant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.grid1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 40);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(936, 528);
			this.panel5.TabIndex = 3;
			// 
			// DeliveryPlantOutletCC
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "DeliveryPlantOutletCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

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

		#region functions for setting up data

		/// <summary>
		/// Builds the grid without the help keyword, the combo fill or the isEditing guard that
		/// setData adds. buildGrid reports its own errors, so nothing is caught here.
		/// </summary>
		public void setPrintData() 
		{
			doInheritedWork();
			buildGrid(grid1);
		}

		public void setData() 
		{
			try {
				// Errors follow the same pattern used throughout: a DataValidatingException,
				// either thrown directly or as the inner exception, is shown translated; any other
				// exception is logged with its stack trace and shown in a message box.
				setupHelpProvider();
				isEditing = true;
				doInheritedWork();
				buildGrid(grid1);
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
					GUI_Logger.Instance.logMessage("Message: "+ex.Message+						"\nStackTrace: "+ex.StackTrace);
					System.Windows.Forms.MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs in finally, so the plant filter is applied even when building the grid
				// failed.
				this.fillDeliveryPlantCombo();
				isEditing = false;			
			}
		}


		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Grid settings are saved or focus is moved only once the start form is loaded. Hiding
			// the control, including through btnClose, is what persists the column layout.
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
		#endregion
		#region function for comboboxes

		public void fillDeliveryPlantCombo()
		{
			try 
			{
				// Assigning DataSource can raise SelectedValueChanged. When this is called from
				// setData, isEditing is still true at that point, so the handler ignores it.
				this.cbDeliveryPlantId.DataSource = this.entityHolder.DeliveryPlantNumbers;
				this.cbDeliveryPlantId.ValueMember = "Key";
				this.cbDeliveryPlantId.DisplayMember = "Value";
				isEditing = false;
				if (this.entityHolder.DeliveryPlantNumbers.Count > 0)
				{
					try 
					{
						// Setting SelectedValue fires SelectedValueChanged, and the handler is
						// then called once more directly, so hideRows runs with PLANT_1 selected.
						// Any exception from either step is swallowed, which leaves the rows as
						// they were.
						this.cbDeliveryPlantId.SelectedValue = DELIVERYPLANT_SELECTION.PLANT_1;
						this.cbDeliveryPlantId_SelectedValueChanged(this.cbDeliveryPlantId, null);
					} 
					catch {}
				}
			}
			catch (Exception eA_O_funct)
			{
				Console.Out.WriteLine(eA_O_funct.ToString());
			}
		}
		#endregion
		#region Help Provider 

		private void setupHelpProvider() 
		{
			helpProvider1.SetHelpKeyword(this, "Opfyldningsanlægsspjæld_2.htm");
		}

		#endregion

		/// <summary>
		/// Holds the last settings string read from the grid. The user entity is the copy that is
		/// actually sent.
		/// </summary>
		private string gridSettings = "";
		private void saveGridSettings() 
		{
			try
			{
				// Skips saving quietly if the grid, coh or the current user is missing.
				if (grid1 != null && coh != null && coh.getUser() != null)
				{
					this.gridSettings = grid1._getAllColumnSettings();
					coh.getUser().Guisettings_deliveryplantoutlet = this.gridSettings;
					this.sendChangedUserData(EntityType.USER, coh.getUser(), Status.UPDATED);
				}
			} 
			catch (Exception ef_A)
			{
				if (ef_A != null && ef_A is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else if (ef_A != null && ef_A.InnerException != null && ef_A.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+ef_A.Message+						"\nStackTrace: "+ef_A.StackTrace);
					System.Windows.Forms.MessageBox.Show(ef_A.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#region event handlers

		private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
		{
			try 
			{
				if (!this.isEditing) 
				{
					this.saveGridSettings();
					// The up-down value is truncated to an int when stored on the user. The
					// current column settings are saved before the grid is refiltered.
					coh.getUser().Guisettings_pen_from = (int)grid1.numericUpDownFrom.Value;

					grid1._filterRows();
					grid1.gridControl1.Invalidate(true);
				}
			} 
			catch (Exception ef_A)
			{
				if (ef_A != null && ef_A is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else if (ef_A != null && ef_A.InnerException != null && ef_A.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+ef_A.Message+						"\nStackTrace: "+ef_A.StackTrace);
					System.Windows.Forms.MessageBox.Show(ef_A.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
		{
			try 
			{
				if (!this.isEditing) 
				{
					this.saveGridSettings();
					coh.getUser().Guisettings_pen_to = (int)grid1.numericUpDownTo.Value;
					grid1._filterRows();
				}
			} 
			catch (Exception ef_A)
			{
				if (ef_A != null && ef_A is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else if (ef_A != null && ef_A.InnerException != null && ef_A.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ef_A);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+ef_A.Message+						"\nStackTrace: "+ef_A.StackTrace);
					System.Windows.Forms.MessageBox.Show(ef_A.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion
		#region grid build functions

		public void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Locks on the control instance, so two buildGrid calls on this control cannot
			// interleave.
			lock (this)
			{
				try 
				{
					doInheritedWork(false);
					grid._beginInit();
					// Commits any pending edit on the current row, or cancels it if committing
					// throws, before the data source is replaced underneath it.
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow) 
					{
						try 
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
						} 
						catch 
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					
					if (entityHolder != null)
					{
						// The Id column is removed from view but is still named as the id column
						// and set read-only below. Only DistanceInDiscsToOutlet among the
						// repositioned columns stays editable.
						grid._SetDataSource(entityHolder.M_DF_DeliveryPlantOutletList_Adv);

						ArrayList alToRemove = new ArrayList();
						alToRemove.AddRange(new string[]{"Id"});
						grid._RemoveColumns(alToRemove);
						
						ArrayList alToSetPositionAfterId = new ArrayList();
						alToSetPositionAfterId.AddRange(new string[]{"DeliveryPlantId", "DeliveryPlantLevelId", "DistanceInDiscsToOutlet", "OutletType"});
						grid._setColumnPosition(alToSetPositionAfterId);

						// Shows OutletType through a viewer fed with dictionary entries built from
						// the DF_DELIVERYPLANTOUTLET_TYPE enum. It is attached only if that column
						// exists.
						ArrayList OutletType_DictionaryEntryList = coh.buildDictionaryEntryListWithEnums(typeof(DF_DELIVERYPLANTOUTLET_TYPE));
						DictionaryEntryViewer OutletTypeViewer = new DictionaryEntryViewer();
						OutletTypeViewer.DataSource = OutletType_DictionaryEntryList;
						
						if (grid.gridControl1.Columns["OutletType"] != null)
						{
							grid.gridControl1.Columns["OutletType"].CellViewer = OutletTypeViewer;
						}
						grid._SetColumnReadOnly("Id", true);
						grid._SetColumnReadOnly("DeliveryPlantId", true);
						grid._SetColumnReadOnly("DeliveryPlantLevelId", true);
						grid._SetColumnReadOnly("OutletType", true);
						grid._SetIdColumn("Id");
						
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._optimizeColumnWidth();
						// The user's saved settings are applied after the widths are optimized, so
						// saved widths take precedence. Rows are then sorted by plant and then by
						// level.
						grid._setAllGridSettings(coh.getUser().Guisettings_deliveryplantoutlet);
						grid.gridControl1.SortedColumns.Add("DeliveryPlantId");
						grid.gridControl1.SortedColumns.Add("DeliveryPlantLevelId");
						grid._setupLanguageOnGrid(hashLanguage);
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
						GUI_Logger.Instance.logMessage("Message: "+e.Message+							"\nStackTrace: "+e.StackTrace);
						System.Windows.Forms.MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					// Runs in finally, so the grid always leaves its init state and repaints, even
					// after an error.
					grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
				}
			}
		}
		#endregion

		#region additional funtions
		/// <summary>
		/// Ends the edit on the current row when it is being edited, whether it is an insertion row
		/// or a data row, so a combo selection is committed at once rather than when the user
		/// leaves the cell.
		/// </summary>
		private void comboEditorSelectionChangeCommitted(object sender, System.EventArgs e)
		{
			try 
			{
				// Initiate changed which will update the filter if necessary.
				if (grid1.gridControl1.CurrentRow is Xceed.Grid.InsertionRow) 
				{
					if (((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow) != null 
						&& ((Xceed.Grid.CellRow)((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow)).IsBeingEdited) 
					{
						((Xceed.Grid.CellRow)((Xceed.Grid.InsertionRow)grid1.gridControl1.CurrentRow)).EndEdit();
					}
				}
				else if (grid1.gridControl1.CurrentRow is Xceed.Grid.DataRow 
					&& ((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow) != null 
					&& ((Xceed.Grid.CellRow)((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow)).IsBeingEdited) 
				{
					((Xceed.Grid.CellRow)((Xceed.Grid.DataRow)grid1.gridControl1.CurrentRow)).EndEdit();
				}
			} 
			catch (Exception eA_O_O_funct)
			{
				if (eA_O_O_funct != null && eA_O_O_funct is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(eA_O_O_funct);
				}
				else if (eA_O_O_funct != null && eA_O_O_funct.InnerException != null && eA_O_O_funct.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(eA_O_O_funct);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+eA_O_O_funct.Message+						"\nStackTrace: "+eA_O_O_funct.StackTrace);
					System.Windows.Forms.MessageBox.Show(eA_O_O_funct.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region eventhandlers of grids and local event classes

		private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try 
			{
				// With CancelEdit false, the edit is left in place rather than cancelled, and only
				// a translated error text is shown.
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERROR_MAX_100_PCT, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} 
			catch (Exception eA_O_O_funct) 
			{
				MessageBox.Show(eA_O_O_funct.ToString());
			}
		}

		private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try 
			{
				e.CancelEdit = false;
				MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.ERROR_MAX_100_PCT, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} 
			catch (Exception eA_O_O_funct) 
			{
				MessageBox.Show(eA_O_O_funct.ToString());
			}
		}

		private void grid1_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			bool update_enabled = true;
			// The cell value is captured before the change so that it can be restored on failure.
			// For example, if DistanceInDiscsToOutlet is edited from 3 to 5 and the update fails,
			// e.NewValue is set back to 3.
			object oldValue = ((Xceed.Grid.DataCell)sender).Value;
			try 
			{ 			
				((Xceed.Grid.DataCell)sender).FieldName.ToString();
				int EditedRowIndex = grid1._getEditedRowIndex();
				lock (EntityHolder.Instance.M_DF_DeliveryPlantOutletList_Adv)
				{
					// The entry is picked from the list at the index reported by
					// grid1._getEditedRowIndex.
					DF_DeliveryPlantOutlet deliveryplantoutlet = entityHolder.M_DF_DeliveryPlantOutletList_Adv[EditedRowIndex];
					string fieldToUpdate = ((Xceed.Grid.DataCell)sender).FieldName;
					
					if (update_enabled)
					{ 
						// Sets the property whose name matches the column's field name. Because of
						// DeclaredOnly, only properties declared on DF_DeliveryPlantOutlet itself
						// are found; if the property is missing, InvokeMember throws, and the
						// catch below reverts the cell.
						Type oType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DeliveryPlantOutlet);
						//Update the propertyname with the new value
						oType.InvokeMember(fieldToUpdate, 
							System.Reflection.BindingFlags.SetProperty | 
							System.Reflection.BindingFlags.DeclaredOnly | 
							System.Reflection.BindingFlags.Instance | 
							System.Reflection.BindingFlags.Public | 
							System.Reflection.BindingFlags.NonPublic, null, deliveryplantoutlet, new object[] {e.NewValue}) ;
						// Update database
						Result result = null;
            
						result = coh.updateDeliveryPlantOutlet(deliveryplantoutlet);
            
						// If result is null, the edited value stays in the grid and in the list
						// entry, and no message is shown.
						if (result != null) 
						{
							if (result.Succeed) 
							{
								if (result.EntityObject is DF_DeliveryPlantOutlet) 
								{
									lock(EntityHolder.Instance.M_DF_DeliveryPlantOutletList_Adv)
									{
										// Replaces the list entry with the entity returned by the
										// update.
										entityHolder.M_DF_DeliveryPlantOutletList_Adv[EditedRowIndex] = (DF_DeliveryPlantOutlet)result.EntityObject;
									}
								}
							}
							else
							{
								e.NewValue = oldValue;
								e.Cancel = false;
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			} 
			catch (Exception e_1) 
			{
				e.NewValue = oldValue;
				e.Cancel = false;
				if (e_1 != null && e_1 is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e_1);
				}
				else if (e_1 != null && e_1.InnerException != null && e_1.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e_1);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+e_1.Message+						"\nStackTrace: "+e_1.StackTrace);
					System.Windows.Forms.MessageBox.Show(e_1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}			
			}			
		}
		#endregion

		/// <summary>
		/// Closing the control
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// Hiding the control triggers OnVisibleChanged, which saves the grid settings.
				this.unsubscribeFromEntity();
				this.Hide();
			} 
			catch (Exception exception_A) 
			{
				if (exception_A != null && exception_A is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exception_A);
				}
				else if (exception_A != null && exception_A.InnerException != null && exception_A.InnerException is DataValidatingException) 
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exception_A);
				}
				else 
				{
					GUI_Logger.Instance.logMessage("Message: "+exception_A.Message+						"\nStackTrace: "+exception_A.StackTrace);
					System.Windows.Forms.MessageBox.Show(exception_A.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);					}			}	}

		/// <summary>
		/// With BOTH, every row is shown. Otherwise a row stays visible only when its
		/// DeliveryPlantId cell, read as an int, equals the integer value of the selected enum
		/// member.
		/// </summary>
		public void hideRows(DELIVERYPLANT_SELECTION selection, Xceed.Grid.GridControl grid) 
		{
			foreach(Xceed.Grid.DataRow gridRow in grid.DataRows) 
			{
				if (selection == DELIVERYPLANT_SELECTION.BOTH) 
				{
					gridRow.Visible = true;
				}
				else if ((int)gridRow.Cells["DeliveryPlantId"].Value == (int)selection)
				{
					gridRow.Visible = true;
				}
				else 
				{
					gridRow.Visible = false;					
				}
			}
		}

		private void cbDeliveryPlantId_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Ignored during setup and when nothing is selected. The selected value is cast
			// straight to DELIVERYPLANT_SELECTION, so the combo's Key values must be members of
			// that enum.
			if (!this.isEditing && this.cbDeliveryPlantId.SelectedValue != null) 
			{
				this.hideRows((DELIVERYPLANT_SELECTION)this.cbDeliveryPlantId.SelectedValue, this.grid1.gridControl1);
			}
		}

		private void gridControl1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
		}




	}
}
