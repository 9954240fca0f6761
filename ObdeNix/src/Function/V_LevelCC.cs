/*
 * Shows the advanced level list for the selected room as an editable grid beside a chart keyed on
 * Id. buildGrid binds entityHolder.M_V_LevelList_Adv, hides columns by its ShowLevels flags,
 * reapplies the stored layout and then locks the grid when the room is the central exhaust room.
 * Changing the room number rebuilds the grid, and saveGridSettings stores the layout in
 * Guisettings_v_level.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Summary description for V_LevelCC.
	/// </summary>
	public class V_LevelCC : V_SuperCC
    {
		public V_LevelCC()
		{
			InitializeComponent();
			// Assigned after InitializeComponent, which resets Tag to an empty string.
			this.Tag = "P_v_levelcc";
			this.pnlChart.Visible = true;
			this.chartXColumn = "Id";
		}

		private void InitializeComponent()
		{ 
			this.Name = "V_LevelCC";
			this.Size = new System.Drawing.Size(880, 528);
			this.Tag = "";
		}
		protected override void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Trin.htm");
		}

		protected override void saveGridSettings() 
		{
			if (this.grid1 != null && this.coh != null && this.coh.getUser() != null)
			{
				gridSettings = this.grid1._getAllColumnSettings();
				coh.getUser().Guisettings_v_level = gridSettings;
				this.sendChangedUserData(EntityType.User, coh.getUser(), Status.CHANGED);
			}
		}

		public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
			lock(this)
			{
				isEditing = true;
				
				bool initOpen = false;
				try
				{
					doInheritedWork(false);

					grid._beginInit();
					initOpen = true;

					if (grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
					{
						try
						{
							((CellRow)grid.gridControl1.CurrentRow).EndEdit();
						}
						catch 
						{
							((CellRow)grid.gridControl1.CurrentRow).CancelEdit();
						}
					}

					if (entityHolder != null)
					{
						if (entityHolder.M_V_LevelList_Adv == null) 
						{ 
							// A null list is replaced by an empty V_LevelList_Adv so removeColums
							// can read its ShowLevels.
							entityHolder.M_V_LevelList_Adv = new V_LevelList_Adv();
						}
						grid._SetDataSource(entityHolder.M_V_LevelList_Adv);
						// Runs after binding, when the bound columns are present.
						removeColums(grid);
						ArrayList columns = new ArrayList();
						
						columns.AddRange(new string[]{"Id", "Exhaust", "Inlet", "Outlet", "Vent", "Recirculation", "Function1", "Function2", "Function3", "Function4", "Function5"});
						grid._setColumnPosition(columns);
						grid.ContextMenuLanguageAL = getGridContextLanguage();
						grid._setupLanguageOnGrid(hashLanguage);
						// Cleared before the call so the finally block does not end init again.
						initOpen = false;
						grid._endInit();
						grid._optimizeColumnWidth();

						//Set the grid settings
						grid._setAllGridSettings(coh.getUser().Guisettings_v_level);

						// Runs last, after the stored settings; the room selector value is
						// compared as a byte with coh.VentilationCentralExhaustRoomNo.
						SetIsCentralExhaust(((byte)numRoomNo.Value) == coh.VentilationCentralExhaustRoomNo);
					}
				}
				catch(Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else if (ex != null && ex.InnerException is DataValidatingException)
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						System.Windows.Forms.MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				finally
				{
					if (initOpen)
						grid._endInit();
					grid.gridControl1.Update();
					grid.gridControl1.Refresh();
					isEditing = false;
				}
			}
		}

		private void removeColums(Lanrarex.Ixvario.UI.Grid.Grid grid)
		{
			// Index 2 maps to Outlet, 3 to Inlet, 4 to 8 to Function1 to Function5 and 9 to
			// Recirculation; a false flag removes its column, and a missing index keeps it. A null
			// array or one of length 0 or 1 removes none of these. Example: length 6 with indexes
			// 3 and 5 false removes Inlet and Function2, while Function3 to Function5 stay.
			bool[] levels = this.entityHolder.M_V_LevelList_Adv.ShowLevels;
			ArrayList columns = new ArrayList();
			if (levels != null && levels.Length > 1)
			{
				if (levels.Length > 4 && !levels[4])
					columns.Add("Function1");
				if (levels.Length > 5 && !levels[5])
					columns.Add("Function2");
				if (levels.Length > 6 && !levels[6])
					columns.Add("Function3");
				if (levels.Length > 7 && !levels[7])
					columns.Add("Function4");
				if (levels.Length > 8 && !levels[8])
					columns.Add("Function5");
				if (levels.Length > 3 && !levels[3])
					columns.Add("Inlet");
				if (levels.Length > 2 && !levels[2])
					columns.Add("Outlet");
				if (levels.Length > 9 && !levels[9])
					columns.Add("Recirculation");
			}
			// Changed is removed in every case.
			columns.AddRange(new string[]{"Changed"});
			grid._RemoveColumns(columns);
		}

		protected override void numRoomNo_ValueChanged(object sender, EventArgs e)
		{
			// The base handler runs first, then the grid is rebuilt, which also re-evaluates the
			// central exhaust state.
			base.numRoomNo_ValueChanged (sender, e);
			buildGrid(this.grid1);
		}

		public override void SetIsCentralExhaust(bool isCentralExhaust)
		{
			// For the central exhaust room every column turns light grey and read-only; otherwise
			// columns are white and editable except Id, which stays read-only.
			if (isCentralExhaust)
			{
				foreach (Xceed.Grid.Column globCol in this.grid1.gridControl1.Columns)
				{
					globCol.BackColor = System.Drawing.Color.LightGray;
					globCol.ReadOnly = true;
				}
			}
			else
			{
				foreach (Xceed.Grid.Column globCol in this.grid1.gridControl1.Columns)
				{
					globCol.BackColor = System.Drawing.Color.White;
					if (globCol.FieldName == "Id")
						globCol.ReadOnly = true;
					else
						globCol.ReadOnly = false;
				}
			}
		}
    }
}
