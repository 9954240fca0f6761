/*
 * Shows humidity curve rows in a grid control, with the chart panel visible. buildGrid binds the
 * holder's humidity curve list, sorts it by Day, hides the Changed column, applies language and
 * the user's stored column settings, then locks or unlocks the columns. saveGridSettings writes
 * the current column layout back onto the user and sends it as an update. Both methods report
 * DataValidatingException, direct or wrapped, through GUI_Message; other errors are logged and
 * shown in a message box.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;


namespace Lanrarex.Ixvario.UI.Data
{
	/// <summary>
	/// Summary description for v_humidityCurve.
	/// </summary>
    public class V_HumidityCurveCC: V_SuperCC
    {
        public V_HumidityCurveCC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Set after InitializeComponent, which sets Tag to an empty string; swapping the order
            // would leave Tag empty.
            this.Tag = "P_v_humiditycurvecc";
            pnlChart.Visible=true;
            
			chartXColumn  = "Day";  // specify X-column for Chart
        }
       
        private void InitializeComponent()
        {
            // 
            // V_HumidityCurveCC
            // 
            this.Name = "V_HumidityCurveCC";
            this.Size = new System.Drawing.Size(936, 616);
            this.Tag = "";

        }

        protected override void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this,"Fugtighedskurve.htm");
        }
        protected override void saveGridSettings()
        {
            try {
                // If the grid, coh or its user is null, nothing is saved and no error is shown.
                if(grid1 != null && coh != null && coh.getUser() != null) {
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_v_humiditycurve = gridSettings;
                    // The layout only persists through this update message.
                    sendChangedUserData(EntityType.USER_DATA, coh.getUser(), Status.ST_UPDATE);
                }
            }
            catch(Exception exc) 
            {
                if(exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if(exc !=  null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
       
        public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
        {
            // Rebuilds are serialized on this instance, and isEditing stays true for the whole
            // rebuild until the finally block clears it.
            lock(this)
            {
                this.isEditing = true;
                bool initOpen = false;
                try {
            		doInheritedWork(false);
						
                    grid._beginInit();
                    // initOpen is true while _beginInit lacks a matching _endInit. The finally
                    // block then calls _endInit once, including when entityHolder is null or an
                    // exception occurs.
                    initOpen = true;

                    if(grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
                    {
                        // A pending cell edit is committed before the data source changes; if the
                        // commit throws, the edit is cancelled instead.
                        try { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).EndEdit(); }
                        catch { ((Xceed.Grid.CellRow)grid.gridControl1.CurrentRow).CancelEdit(); }
                    }

                    if(entityHolder!=null) {
                        grid._SetDataSource(entityHolder.M_V_HumidityCurveList_Adv);
                        // The Day comparer and sort are only applied when the list has rows.
                        if(entityHolder.M_V_HumidityCurveList_Adv != null && entityHolder.M_V_HumidityCurveList_Adv.Count > 0)
						{
							grid.gridControl1.Columns["Day"].DataComparer = new DayComparer();
							grid.gridControl1.SortedColumns.Add(grid.gridControl1.Columns["Day"]);
						}

                        ArrayList columnsToRemove = new ArrayList();
                        // Possible values for columnsToRemove
                        //Day
                        //Target
                        //Changed
                        columnsToRemove.AddRange( new string[] { "Changed" } );
                        grid._RemoveColumns(columnsToRemove);
                        
                        ArrayList grayColumns = new ArrayList();
                        // Possible values for grayColumns
                        //Day
                        //Target
                        //Changed
                        grayColumns.AddRange( new string[] {"Day", "Target"});

                        grid.ContextMenuLanguageAL = getGridContextLanguage();
                        grid._setupLanguageOnGrid(hashLanguage);
                        // Cleared before _endInit so the finally block does not call it a second
                        // time.
                        initOpen = false;
                        grid._endInit();
                        grid._optimizeColumnWidth();
                        // Stored settings are applied after width optimization, so anything they
                        // set takes effect over the optimized widths.
                        grid._setAllGridSettings(coh.getUser().Guisettings_v_humiditycurve);
                        
                        // The room number is cast to byte and compared to the central exhaust
                        // room. For example, if both are 3, every column becomes read-only.
                        SetIsCentralExhaust((byte)numRoomNo.Value == coh.VentilationCentralExhaustRoomNo);
                    }
            	}
                catch(Exception exc) 
                {
                    if(exc != null && exc is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else if(exc !=  null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally {
                    if (initOpen)
                        grid._endInit();
                    // Update and Refresh run on both success and failure.
                    grid.gridControl1.Update();
                    grid.gridControl1.Refresh();
                    this.isEditing = false;	
                }
            }
        }

		/// <summary>
		/// Acts on grid1, not on the grid passed to buildGrid. When true, every column becomes
		/// read-only and light gray; when false, every column becomes editable and white.
		/// </summary>
		public override void SetIsCentralExhaust(bool isCentralExhaust)
		{
			if(isCentralExhaust)
			{
				foreach(Xceed.Grid.Column c in grid1.gridControl1.Columns)
				{
					c.ReadOnly = true;
					c.BackColor = Color.LightGray;
				}
			}
			else
			{
				foreach(Xceed.Grid.Column c in grid1.gridControl1.Columns)
				{
					c.ReadOnly = false;
					c.BackColor = Color.White;
				}
			}
		}
	}
}
