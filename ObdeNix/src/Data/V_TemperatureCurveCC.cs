/*
 * A user control built on V_SuperCC that shows the temperature curve list
 * M_V_TemperatureCurveList_Adv in a grid, with the chart panel visible and Day as the chart's X
 * column. buildGrid binds the list, sorts it by Day when it has entries, drops the Changed column,
 * orders and localizes the columns, and reapplies the user's stored layout. It then locks and
 * greys the grid when the selected room number equals coh's central exhaust room. The layout is
 * written to Guisettings_v_temperaturecurve by the saveGridSettings override.
 */
using System;
using System.Collections;

using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Dialog;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Data
{
		public class V_TemperatureCurveCC : V_SuperCC // Funktions-UserControl
		{		
		/// <summary>
		/// Tag is set after InitializeComponent, which blanks it; chartXColumn names the same Day
		/// column that buildGrid sorts on.
		/// </summary>
		public V_TemperatureCurveCC()
		{
		    InitializeComponent();
			
			this.Tag = "P_v_temperaturecurvecc";	
			pnlChart.Visible = true;
            chartXColumn = "Day";
    	}

		private void InitializeComponent()
		{
			// 
			// V_TemperatureCurveCC
			// 
			this.Name = "V_TemperatureCurveCC";
			this.Size = new System.Drawing.Size(936, 616);
			this.Tag = "";
		}

        protected override void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Temperaturkurve.htm");
        }


        /// <summary>
        /// Unlike ReferencesCC, there is no "###" check: whatever _getAllColumnSettings returns is
        /// stored and sent.
        /// </summary>
        protected override void saveGridSettings()
        {
            try
            {
                if (grid1 != null && coh != null && coh.getUser() != null)
                {
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_v_temperaturecurve = gridSettings;
                    sendChangedUserData(EntityType.EntityType_User, coh.getUser(), Status.UPDATE);
                }

            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        // das GridControl bauen
        public override void buildGrid(Grid.Grid grid)
        {
            // isEditing stays true for the whole build and is reset in the finally block, even
            // after an error.
            isEditing = true;

            lock (this)
            {
                // initOpen is true only between _beginInit and the normal _endInit. If an
                // exception occurs in that span, the finally block closes the init; otherwise
                // _endInit is not called twice.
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
                            ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit();
                        }
                        catch
                        {
                            ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit();
                        }
                    }

                    if (entityHolder != null)
                    {
						
                        grid._SetDataSource(entityHolder.M_V_TemperatureCurveList_Adv);
						
						// Sorting by Day with DayComparer is set up only when the list has at
						// least one entry.
						if (entityHolder.M_V_TemperatureCurveList_Adv != null && entityHolder.M_V_TemperatureCurveList_Adv.Count > 0)
						{
                            grid.gridControl1.Columns["Day"].DataComparer = new DayComparer();
							grid.gridControl1.SortedColumns.Add(grid.gridControl1.Columns["Day"]);
						}

						ArrayList removeAL = new ArrayList();
                        removeAL.AddRange(new string[] { "Changed" });
                        grid._RemoveColumns(removeAL);
												
                        ArrayList columnOrder = new ArrayList();
                        columnOrder.AddRange(new string[] {"Day", "Target", "LowAlarm", "HighAlarm"});
                        grid._setColumnPosition(columnOrder);

                       
                        grid.ContextMenuLanguageAL = getGridContextLanguage();

                        grid._setupLanguageOnGrid(hashLanguage);
                        initOpen = false;
                        // Unlike ReferencesCC, the init is ended before the widths are optimized
                        // and the stored settings applied.
                        grid._endInit();
                        grid._optimizeColumnWidth();
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_temperaturecurve);
						// The spinner's decimal value is converted to byte, e.g. 3 becomes 3, and
						// compared with coh's central exhaust room number to choose the locked or
						// editable look.
						SetIsCentralExhaust((byte)numRoomNo.Value == coh.VentilationCentralExhaustRoomNo);
                    }
                }
                catch (Exception ex)
                {
                    if (ex is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		/// <summary>
		/// Walks every column and, inside it, every data row. For 4 columns and 30 rows, that is
		/// 120 cell colour assignments. True makes all columns read-only and light grey; false
		/// makes them editable and white.
		/// </summary>
		public override void SetIsCentralExhaust(bool isCentralExhaust)
        {
            if (isCentralExhaust)
            {
                foreach (Column gridColumn in this.grid1.gridControl1.Columns)
                {
                    gridColumn.ReadOnly = true;
                    gridColumn.BackColor = Color.LightGray;
                    foreach (DataRow gridRow in this.grid1.gridControl1.DataRows)
                    {
                        ((GridElement)gridRow.Cells[gridColumn.Index]).BackColor = Color.LightGray;
                    }
                }
            }
            else
            {
                foreach (Column gridColumn in this.grid1.gridControl1.Columns)
                {
                    gridColumn.ReadOnly = false;
                    gridColumn.BackColor = Color.White;
                    foreach (DataRow gridRow in this.grid1.gridControl1.DataRows)
                    {
                        ((GridElement)gridRow.Cells[gridColumn.Index]).BackColor = Color.White;
                    }
                }
            }
        }
	}
}
