/*
 * Shows one ventilation center's setup as a grid with a row per setup property and a column per
 * room, and updates the room count after a send. buildGrid locks the control, fetches the setup
 * list through coh, stores it on entityHolder and binds it in horizontal view before styling
 * columns and rows. btnSend_Click later reads the first entry of that stored list, so it relies on
 * buildGrid having filled it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Chart;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Function
{
	public class V_CenterSetupCC : V_SuperCC
	{
		public V_CenterSetupCC()
		{
			this.InitializeComponent();
			// InitializeComponent clears Tag, so the key is set only after it runs.
			this.Tag = "P_v_centersetupcc";
			this.panel4.Visible = false;
			this.btnCopy.Visible = false;
			this.btnSend.Left = 208;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Name = "V_CenterSetupCC";
			this.Size = new Size(880, 528);
			this.Tag = "";
		}

		protected override void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, "Center_setup.htm");
		}

		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// isEditing stays true for the whole rebuild and is reset in the inner finally, while
			// the monitor on this keeps two rebuilds from interleaving.
			this.isEditing = true;
			Monitor.Enter(this);
			try
			{
				// initOpen records that _beginInit has run without a matching _endInit, so the
				// finally block closes the init bracket on failure but never twice.
				bool initOpen = false;
				try
				{
					base.doInheritedWork(false);
					grid._beginInit();
					initOpen = true;
					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						// A pending cell edit is committed first; if committing throws, the edit
						// is cancelled instead, so no open edit remains when the data source is
						// replaced.
						try
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}
					if (this.entityHolder != null)
					{
						Result result = this.coh.getCenterSetup(this.coh.CurrentVentilationCenter);
						// The stored list is replaced only on a successful call with a non-null
						// entity; otherwise the grid is rebuilt from the list held before.
						if (result.Succeed && result.EntityObject != null)
						{
							this.entityHolder.M_V_CenterSetupList = (ArrayList)result.EntityObject;
						}
						grid._SetDataSource(this.entityHolder.fillGridHorizontalViewObjectList(this.entityHolder.M_V_CenterSetupList));
						ArrayList coloumnsToRemove = new ArrayList();
						coloumnsToRemove.AddRange(new string[]
						{
							"SourceList",
							"SourceListCount",
							"SourcePropertyName"
						});
						grid._RemoveColumns(coloumnsToRemove);
						if (grid.gridControl1.Columns["FixedProperty"] != null)
						{
							grid.gridControl1.Columns["FixedProperty"].Visible = false;
						}
						if (grid.gridControl1.Columns["SourcePropertyDisplayName"] != null)
						{
							grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly = true;
						}
						ArrayList positionList = new ArrayList();
						positionList.AddRange(new string[]
						{
							"SourcePropertyDisplayName",
							"Room1",
							"Room2",
							"Room3",
							"Room3",
							"Room4",
							"Room5",
							"Room6",
							"Room7",
							"Room8",
							"Room9",
							"Room10"
						});
						grid._setColumnPosition(positionList);
						grid.HorizontalColumnFieldName = "SourcePropertyDisplayName";
						grid.ContextMenuLanguageAL = this.getGridContextLanguage();
						this.disableSorting(grid, "SourcePropertyDisplayName");
						// Cleared before _endInit so the finally block does not close the bracket
						// again; language, widths and saved user settings are applied only after
						// init ends.
						initOpen = false;
						grid._endInit();
						grid._setupLanguageOnGrid(this.hashLanguage);
						grid._optimizeColumnWidth();
						grid._setAllGridSettings(this.coh.getUser().Guisettings_v_centersetup);
						this.addCombosForEnums(grid);
						foreach (Xceed.Grid.Column col in grid.gridControl1.Columns)
						{
							col.Title = "";
						}
						// rowidx walks the data source in step with DataRows, so the Unit and
						// BaudRate rows are locked by position; e.g. if Unit is the third object,
						// DataRows[2] becomes read-only.
						int rowidx = 0;
						foreach (GridHorizontalViewObject gho in (GridHorizontalViewObjectList_Adv)grid.gridControl1.DataSource)
						{
							if (gho.SourcePropertyName == "Unit" || gho.SourcePropertyName == "BaudRate")
							{
								grid.gridControl1.DataRows[rowidx].ReadOnly = true;
							}
							rowidx++;
						}
					}
				}
				catch (Exception ex)
				{
					// A DataValidatingException, thrown directly or wrapped as the inner
					// exception, is shown translated; any other error is logged with its stack
					// trace and shown in a box.
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					this.isEditing = false;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		protected override void btnSend_Click(object sender, EventArgs e)
		{
			base.btnSend_Click(sender, e);
			if (this.entityHolder.M_V_CenterSetupList != null)
			{
				V_CenterSetup _V_CenterSetup = (V_CenterSetup)this.entityHolder.M_V_CenterSetupList[0];
				// Runs after the base send; when the first entry's room count differs from coh's,
				// the count is stored first and CurrentVentilationCenter is then assigned its own
				// value again.
				if (_V_CenterSetup.NumberOfRooms != this.coh.VentilationRoomCount)
				{
					this.coh.VentilationRoomCount = _V_CenterSetup.NumberOfRooms;
					this.coh.CurrentVentilationCenter = this.coh.CurrentVentilationCenter;
				}
			}
		}
	}
}
