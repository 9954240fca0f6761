/*
 * Shows the system parameters as a grouped grid with one row per parameter and one column per
 * room, built from the entity holder's parameter list. buildGrid turns that list into horizontal
 * view objects and gives each a localized category that serves as the grouping key. It then binds
 * the grid, arranges and hides columns, and restores the user's saved column layout.
 * saveGridSettings writes the current layout back onto the user and sends the updated user through
 * the base class. buildGrid holds a lock on the control and keeps isEditing true while it runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Function
{
	/// <summary>
	/// Grid view of the system parameters per room.
	/// </summary>
  public class V_SystemParametersCC : V_SuperCC
  {
		public V_SystemParametersCC()
		{
			InitializeComponent();

			// Set after InitializeComponent, which clears Tag, so this is the value that remains.
			this.Tag                                            = "P_v_systemparameterscc";
      this.panel4.Visible                                 = false;
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
    {



      // 
      // V_SystemParametersCC
      // 

      this.Name                                           = "V_SystemParametersCC";
      this.Size                                           = new System.Drawing.Size(880, 528);
      this.Tag                                            = "";
    }

    #endregion



    #region help functions
    protected override void setupHelpProvider()
    {
      helpProvider1.SetHelpKeyword(this, "System_Parametre.htm");
    }
    #endregion

    #region grid
    protected override void saveGridSettings()
    {
      // Skips saving when there is no grid, holder or logged-in user.
      if(grid1 != null && coh != null && coh.getUser() != null)
      {
        // The layout string goes to Guisettings_v_systemparameters, the same property buildGrid
        // reads to restore the layout.
        this.gridSettings                              = grid1._getAllColumnSettings();
        coh.getUser().Guisettings_v_systemparameters = this.gridSettings;
        this.sendChangedUserData(EntityType.USER,coh.getUser(),Status.UPDATE);
      }
    }
    public override void buildGrid(Lanrarex.Ixvario.UI.Grid.Grid grid)
    {
      lock(this)
      {
        // Stays true until the finally block, so it covers both the successful and the failing
        // path.
        isEditing = true;
        // Records whether _beginInit is still unmatched, so the finally block calls _endInit only
        // when the normal path did not reach it.
        bool inInit = false;
        try
        {
      base.doInheritedWork(false);
      grid._beginInit();//MUST occurr after sc_grid_Load
      inInit = true;

      // Commits a pending edit on the current cell row before the data source is replaced; if
      // committing throws, the edit is discarded so the rebuild can continue.
      if(grid.gridControl1.CurrentRow != null && grid.gridControl1.CurrentRow is Xceed.Grid.CellRow)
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

      if(this.entityHolder != null)
      {
        // Old group templates are removed so grouping is not added again on every rebuild.
        grid.gridControl1.GroupTemplates.Clear();

        // A missing list is replaced by an empty one, so fillGridHorizontalViewObjectList always
        // receives a list.
        if(entityHolder.M_V_SystemParametersList_Adv == null)
          entityHolder.M_V_SystemParametersList_Adv    = new ArrayList();

        entityHolder.M_GridHorizontalViewObjectSystemParameters = entityHolder.fillGridHorizontalViewObjectList(entityHolder.M_V_SystemParametersList_Adv);

        if(this.entityHolder.M_GridHorizontalViewObjectSystemParameters != null && this.entityHolder.M_GridHorizontalViewObjectSystemParameters.Count > 0)
        {
          // Xp, I, D and Time map to REGULATION. Names starting with Heat, Humidity or OutTemp map
          // to HEAT, HUMIDITY or OUTTEMP, and FanAlarm and CoolDay map to VENTILATION. The text
          // comes from hashLanguage. A missing key yields null, which + "" turns into an empty
          // string, so the enum name is used instead. Rows that match none of these keep their
          // FixedProperty.
          for(int i = 0; i < this.entityHolder.M_GridHorizontalViewObjectSystemParameters.Count; i++)
          {
            GridHorizontalViewObject parentObject           = this.entityHolder.M_GridHorizontalViewObjectSystemParameters.getItemAtIndex(i);
            string pName                                    = parentObject.SourcePropertyName;
            if(pName == "Xp" || pName == "I" || pName == "D" || pName == "Time")
              parentObject.FixedProperty                    = (hashLanguage[    SYSTEM_PARAMETER_TYPE.REGULATION.ToString()] + "")=="" ? SYSTEM_PARAMETER_TYPE.REGULATION.ToString():hashLanguage[        SYSTEM_PARAMETER_TYPE.REGULATION.ToString()] + "";
            else if(pName.StartsWith("Heat"))
              parentObject.FixedProperty                    = (hashLanguage[    SYSTEM_PARAMETER_TYPE.HEAT.ToString()] + "")=="" ? SYSTEM_PARAMETER_TYPE.HEAT.ToString():hashLanguage[        SYSTEM_PARAMETER_TYPE.HEAT.ToString()] + "";
            else if (pName.StartsWith("Humidity"))
              parentObject.FixedProperty                    = (hashLanguage[    SYSTEM_PARAMETER_TYPE.HUMIDITY.ToString()] + "")=="" ? SYSTEM_PARAMETER_TYPE.HUMIDITY.ToString():hashLanguage[        SYSTEM_PARAMETER_TYPE.HUMIDITY.ToString()] + "";
            else if (pName.StartsWith("OutTemp"))
              parentObject.FixedProperty                    = (hashLanguage[    SYSTEM_PARAMETER_TYPE.OUTTEMP.ToString()] + "")=="" ? SYSTEM_PARAMETER_TYPE.OUTTEMP.ToString():hashLanguage[        SYSTEM_PARAMETER_TYPE.OUTTEMP.ToString()] + "";
            else if(pName == "FanAlarm" || pName == "CoolDay")
              parentObject.FixedProperty                    = (hashLanguage[    SYSTEM_PARAMETER_TYPE.VENTILATION.ToString()] + "")=="" ? SYSTEM_PARAMETER_TYPE.VENTILATION.ToString():hashLanguage[        SYSTEM_PARAMETER_TYPE.VENTILATION.ToString()] + "";
          }

          // Groups rows by FixedProperty under one group manager row whose title is the group key,
          // the category text set above, and expands the group.
          Xceed.Grid.Group grp                              = new Group("FixedProperty"); 
          grp.HeaderRows.Clear(); 

          Xceed.Grid.GroupManagerRow gmR                    = new GroupManagerRow(); 
          gmR.TitleFormat                                   = "%GROUPKEY%"; 
          grp.HeaderRows.Add(gmR);
          grid.gridControl1.GroupTemplates.Add(grp); 
          grp.Expand(); 
        }

        // assign datasource to grid
        grid._SetDataSource(this.entityHolder.M_GridHorizontalViewObjectSystemParameters);


        ArrayList clist                                     =   new ArrayList();
        clist.AddRange(new string[] {   "SourceList", "SourceListCount", "SourcePropertyName"});
        grid._RemoveColumns(clist);

        // FixedProperty is hidden because its value already shows as the group title; the display
        // name column is the row label and cannot be edited.
        if(grid.gridControl1.Columns["FixedProperty"] != null)
          grid.gridControl1.Columns["FixedProperty"].Visible   = false;
        if(grid.gridControl1.Columns["SourcePropertyDisplayName"] != null)
          grid.gridControl1.Columns["SourcePropertyDisplayName"].ReadOnly   = true; 

        ArrayList clist_pos                 =   new ArrayList();
        clist_pos.AddRange(
          new string[] {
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
                         "Room10"});
        grid._setColumnPosition(clist_pos);

        grid.HorizontalColumnFieldName          = "SourcePropertyDisplayName"; 
        
        // define default context menu language and load language to grid menu
        grid.ContextMenuLanguageAL              = getGridContextLanguage();
        
        // Cleared before _endInit so the finally block does not end initialization a second time.
        inInit = false;
        grid._endInit();
        
        // Language, widths, the saved layout and enum combos are applied after _endInit, and the
        // saved layout comes after width optimization so it is applied over the optimized widths.
        grid._setupLanguageOnGrid(hashLanguage);

        
        // optimize column width
        grid._optimizeColumnWidth();

        // restore setting of user modified columns
        grid._setAllGridSettings(coh.getUser().Guisettings_v_systemparameters);
        this.addCombosForEnums(grid);


        // The central exhaust room's column is hidden. With a value of 4, the column with field
        // name Room4 is hidden; if no column has that name, every column stays visible.
        byte centralExhaustRoomNo = coh.VentilationCentralExhaustRoomNo;

        foreach(Column c in grid.gridControl1.Columns)
        {
          if(c.FieldName == "Room" + centralExhaustRoomNo)
          {
            c.Visible = false;
          }
        }
      }//if entityHolder != null
        }
        catch(Exception ex)
        {
          // Validation errors, direct or as the inner exception, are shown as translated messages;
          // anything else is logged with its stack trace and shown in an error box.
          if(ex != null && ex is DataValidatingException)
            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
          else if(ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
            GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
          else
          {
            GUI_Logger.Instance.logMessage("Message: "+ex.Message+"\nStackTrace: "+ex.StackTrace);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
        finally
        {
        // Ends initialization if an exception left it open, then repaints the grid in whatever
        // state it reached.
        if(inInit)
        {
          inInit = false;
          grid._endInit();
        }
        ((Control)grid.gridControl1).Update();
        ((Control)grid.gridControl1).Refresh();

        isEditing = false;
        }
      }
      }



    #endregion
  }


}
