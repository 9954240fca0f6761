/*
 * Shows the combination list in a grid and keeps each user's column layout for it. buildGrid binds
 * the grid to the entity holder's list, creating an empty list when none exists. It hides the
 * Changed column and every vent column whose relay flag is false, then fixes the column order and
 * applies the language. Only then does it reapply the user's saved settings. saveGridSettings
 * reads the layout back into the user object and announces that the user changed. Changing the
 * room number rebuilds the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Editors;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Function
{
	public class V_CombinationCC : V_SuperCC
	{
		public V_CombinationCC()
		{
			InitializeComponent();
			// InitializeComponent clears Tag to an empty string, so the entity name must be
			// assigned after it.
			Tag = IxvarioEntityName.P_v_combinationcc;
		}
		
		private void InitializeComponent()
		{
			// 
			// V_CombinationCC
			// 
			this.Name = "V_CombinationCC";
			this.Size = new System.Drawing.Size(880, 528);
			this.Tag = "";
		}

		#region set Help provider

		protected override void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Kombination.htm");
		}

		#endregion set Help provider


		#region save grid setting

		protected override void saveGridSettings()
		{
			// Without a grid, handler and user nothing is saved.
			if(grid1 != null && coh != null && coh.getUser() != null)
			{
				gridSettings = grid1._getAllColumnSettings();
				coh.getUser().Guisettings_v_combination = gridSettings;
				// Status.Updated tells whoever receives changed user data that this user's
				// settings now differ.
				sendChangedUserData(EntityType.User, coh.getUser(), Status.Updated);
			}
		}

		#endregion save grid setting
		
		#region build gid

		public override void buildGrid(Grid.Grid grid)
		{
			// Rebuilds on this instance run one at a time, and isEditing stays true until the
			// finally block.
			lock(this)
			{
			isEditing = true;
			bool initOpen = false;
			try
			{
				doInheritedWork(false);

				grid._beginInit();
				// initOpen records that _endInit is still owed, so the finally block closes the
				// init if an exception occurs between begin and end.
				initOpen = true;

				if(grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is CellRow)
				{
					// A pending edit is committed, or cancelled if committing throws, before the
					// data source is replaced.
					try{ ((CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
					catch { ((CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
				}

				if(entityHolder != null)
				{
					if(entityHolder.M_V_CombinationList_Adv == null)
						entityHolder.M_V_CombinationList_Adv = new V_CombinationList_Adv();
					grid._SetDataSource(entityHolder.M_V_CombinationList_Adv);

					ArrayList alHidden = new ArrayList();

					alHidden.AddRange(new string[] {IxvarioFieldName.Changed});
			
					// Flag indexes 4 to 8 map to Vent1 to Vent5. For example, six flags with [4]
					// false and [5] true hide only Vent1, while Vent3 to Vent5 stay because
					// indexes past the end are not checked.
					bool[] ventFlags = entityHolder.M_V_CombinationList_Adv.ShowRelays;
					if(ventFlags.Length > 1)
					{
						if(ventFlags.Length > 4 && ventFlags[4] == false)
							alHidden.Add(IxvarioFieldName.Vent1);
						if(ventFlags.Length > 5 && ventFlags[5] == false)
							alHidden.Add(IxvarioFieldName.Vent2);
						if(ventFlags.Length > 6 && ventFlags[6] == false)
							alHidden.Add(IxvarioFieldName.Vent3);
						if(ventFlags.Length > 7 && ventFlags[7] == false)
							alHidden.Add(IxvarioFieldName.Vent4);
						if(ventFlags.Length > 8 && ventFlags[8] == false)
							alHidden.Add(IxvarioFieldName.Vent5);
					}
		
					grid._RemoveColumns(alHidden);


					ArrayList alColumWeight = new ArrayList();

					alColumWeight.AddRange(new string[] {IxvarioFieldName.Id,
															IxvarioFieldName.Min,
															IxvarioFieldName.Total,
															IxvarioFieldName.Vent1,
															IxvarioFieldName.Vent2,
															IxvarioFieldName.Vent3,
															IxvarioFieldName.Vent4,
															IxvarioFieldName.Vent5});
					grid._setColumnPosition(alColumWeight);

					grid.ContextMenuLanguageAL = this.getGridContextLanguage();
					
					grid._setupLanguageOnGrid(hashLanguage);

					initOpen = false;
					// The saved settings are applied after width optimization, so saved widths
					// take precedence.
					grid._endInit(); // after menu/language is setup but before guisettings
					grid._optimizeColumnWidth();
					if(coh != null && coh.getUser() != null)
						grid._setAllGridSettings(coh.getUser().Guisettings_v_combination);
					
					addCombosForEnums(grid);
				}
			}
			catch(Exception exp)
			{
				// An exception that is, or directly wraps, a DataValidatingException is shown
				// translated; every other exception is logged with its stack trace and shown in a
				// message box.
				if(exp != null && exp is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
				}
				else if(exp != null && exp.InnerException != null && exp.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(exp);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + exp.Message + "\nStackTrace: " + exp.StackTrace);
					MessageBox.Show(exp.Message, "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			finally
			{
				if(initOpen)
					grid._endInit();
				// Update and refresh run on failure too, so the grid repaints whatever state it
				// reached.
				grid.gridControl1.Update();
				grid.gridControl1.Refresh();
				isEditing = false;
			}
			}
		}
		#endregion buil grid

		protected override void numRoomNo_ValueChanged(Object sender,EventArgs e)
		{
			base.numRoomNo_ValueChanged(sender,e);
			// The base handler runs first, then the grid is rebuilt for the new room.
			buildGrid(grid1);
		}
	}
}
