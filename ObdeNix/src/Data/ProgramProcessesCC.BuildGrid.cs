/*
 * Rebuilds the grid that lists the steps of the current program process, and sets up its columns,
 * editors and context menu. The lines are copied from the process's hashtable into the list the
 * grid is bound to, sorted, and then each line is passed to the editor control that matches its
 * type. The grid is then cut down to three columns: step number, type and activity. The type
 * column gets a combo box whose entries come from GUI_Message. Any exception stops the rebuild;
 * validation errors are shown translated, and other errors are logged and shown in a message box.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
  public partial class ProgramProcessesCC : SuperCC
  {
    /// <summary>
    /// Can run again on a grid that already holds data, so it first closes any open cell edit and
    /// saves the current layout before clearing the bound list. It then refills the list, rebinds
    /// it and reconfigures the columns from scratch.
    /// </summary>
    private void buildGrid()
    {
      // Two rebuilds cannot overlap while every caller goes through this same instance lock. The
      // inner locks nest inside it.
      lock (this)
      {
        try
        {
          // Needed if build again from scratch.  Can happen when import a programProcess from the grid
          // by rigth clicking

          if (grid1.gridControl1.CurrentRow != null && grid1.gridControl1.CurrentRow is Xceed.Grid.CellRow)
          {
            // EndEdit tries to commit the pending edit on the current row. If that throws,
            // CancelEdit drops the edit instead. Either way the row is not left in edit mode when
            // its data source is cleared and replaced below.
            try
            {
              // Prolonging Visual Editing by trying to fill detail values
              ((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).EndEdit();
            }
            catch (Exception)
            {
              // Cancelling Visual Editing
              ((Xceed.Grid.CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
            }
          }

          // Runs while the old columns still exist, so the layout it reads is the one the user
          // currently sees.
          saveGridSettings();

          // Clearing the list and rebinding the empty list leaves the grid with no rows before the
          // list is refilled.
          sortedProgramLineList.Clear();
          // Needed for inserting rows into grid when data already there.
          grid1._SetDataSourceOnChangesAtRuntime(sortedProgramLineList);			
			
          // With no program process loaded, the list stays empty, but the columns, editors and
          // context menu below are still set up.
          if (entityHolder.M_ProgramProcess != null)
          {
            // Locks the process object while its hashtable is enumerated. This only keeps out
            // writers that lock the same object.
            lock (entityHolder.M_ProgramProcess)
            {
              foreach (DictionaryEntry entry in entityHolder.M_ProgramProcess.ProgramLineHT)
              {
                // Only the entry values are used; keys are ignored. A value that is not a
                // ProgramLine throws InvalidCastException here, and that exception ends up in the
                // catch at the bottom.
                ProgramLine programLine = (ProgramLine)entry.Value;
                sortedProgramLineList.Add(programLine);
              }
            }
          }
          // Hashtable order is arbitrary, so the step order comes from this sort. Sort without a
          // comparer uses ProgramLine's own comparison.
          sortedProgramLineList.Sort();

		  lock(sortedProgramLineList.SyncRoot)
			foreach(ProgramLine programLine in sortedProgramLineList)
            {
              // The enum's name is copied into TypeStr. TypeStr is the field the type column binds
              // to, and the same name is the key of the switch below.
              programLine.TypeStr = programLine.Type.ToString();
              // Resets the activity text so that text from an earlier build does not remain. A
              // type with no case below keeps this empty value.
              programLine.Activity = "";

              // Each case casts the line to its concrete subclass, hands it to that type's editor
              // control and then calls setParametersOnActivityMember. For example, a line whose
              // Type is MIXING goes to mixing1.setData((Mixing)line). If the cast does not match,
              // InvalidCastException stops the loop and the rest of the build.
              switch (programLine.Type.ToString())
              {
                #region activationStartStop
                case "ACTIVATIONSTARTSTOP":  
                  activationStartStop1.setData((ActivationStartStop)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"ACTIVATIONSTARTSTOP"
                #endregion activationStartStop

                #region checkDistribution
                case "CHECK_DISTRIBUTION":  
                  checkDistribution1.setData((CheckDistribution)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"CHECK_DISTRIBUTION"
                #endregion checkDistribution

                #region componentIntake 
                case "COMPONENT_INTAKE":  
                  componentIntake1.setData((ComponentIntake)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"COMPONENT_INTAKE"
                #endregion componentIntake

                #region feedDistribution
                case "FEED_DISTRIBUTION":  
                  feedDistribution1.setData((FeedDistribution)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"FEED_DISTRIBUTION"
                #endregion feedDistribution

                #region goToAndDo 
                case "GOTOANDDO":  
                  goToAndDo1.setData((GoToAndDo)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"GOTOANDDO"
                #endregion goToAndDo

                #region mixIntake 
                case "MIX_INTAKE":  
                  mixIntake1.setData((MixIntake)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"MIX_INTAKE"
                #endregion mixIntake

                #region mixing 
                case "MIXING":  
                  mixing1.setData((Mixing)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"MIXING"
                #endregion mixing

                #region resetStarttime 
                case "RESET_STARTTIME":  
                  resetStarttime1.setData((ResetStarttime)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"RESET_STARTTIME"
                #endregion resetStarttime 

                #region databaseBackupRestore 
                case "DATABASE_BACKUP_RESTORE":  
                  databaseBackupRestore1.setData((DatabaseBackupRestore)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"DATABASE_BACKUP_RESTORE"
                #endregion databaseBackupRestore 

                #region clearOrderQueue 
                case "CLEAR_ORDER_QUEUE":  
                  clearOrderQueue1.setData((ClearOrderQueue)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"CLEAR_ORDER_QUEUE"
                #endregion clearOrderQueue 

                #region pause 
                case "PAUSE":  
                  pause1.setData((Pause)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"PAUSE"
                #endregion pause 

                #region recirculation 
                case "RECIRCULATION":  
                  recirculation1.setData((Recirculation)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"RECIRCULATION"
                #endregion recirculation 

                #region return 
                case "RETURN":  
                  return1.setData((Return)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"RETURN"
                #endregion return 

                #region setValveStatus 
                case "SETVALVESTATUS":  
                  setValveStatus1.setData((SetValveStatus)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"SETVALVESTATUS"
                #endregion setValveStatus 

                #region strategy 
                case "STRATEGY":  
                  strategy1.setData((Strategy)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"STRATEGY"
                #endregion strategy 

                #region synchronization 
                case "SYNCHRONIZATION":  
                  synchronization1.setData((Synchronization)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"SYNCHRONIZATION"
                #endregion synchronization 

                #region tankEmptying 
                case "TANK_EMPTYING":  
                  tankEmptying1.setData((TankEmptying)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"TANK_EMPTYING"
                #endregion tankEmptying 

                #region transferMix 
                case "TRANSFER_MIX":  
                  transferMix1.setData((TransferMix)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"TRANSFER_MIX"
                #endregion transferMix 

                #region waterDosage 
                case "WATER_DOSAGE":  
                  waterDosage1.setData((WaterDosage)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"WATER_DOSAGE"
                #endregion waterDosage 


                #region midnightCalculation 
                case "MIDNIGHT_CALCULATION":  
                  midnightCalculation1.setData((MidnightCalculation)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"MIDNIGHT_CALCULATION"
                #endregion midnightCalculation 

                #region changeBatchOnPipe 
                case "CHANGE_BATCH_ON_PIPE":  
                  changeBatchOnPipe.setData((ChangeBatchOnPipe)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"CHANGE_BATCH_ON_PIPE"
                #endregion changeBatchOnPipe 
				
                #region OrderMixture 
                case "ORDER_MIXTURE":  
                  orderMixture.setData((OrderMixture)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"ORDER_MIXTURE"
                #endregion orderMixture 
				
                #region IntakeFromBuffertank 
                case "INTAKE_FROM_BUFFERTANK":  
                  intakeFromBuffertank.setData((IntakeFromBuffertank)programLine);
                  setParametersOnActivityMember(programLine);
                  break;			//"INTAKE_FROM_BUFFERTANK"
                #endregion IntakeFromBuffertank 

                case "CHECK_MIXSILO_SENSORS":
                  mp_CheckMixSiloSensors.setData((MP_CheckMixSiloSensors)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "MIX_DELIVERY_TO_MIXSILO":
                  mp_MixDeliveryToMixsilo.setData((MP_MixDeliveryToMixsilo)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "MP_MIX_INTAKE":
                  mp_MixIntake.setData((MP_MixIntake)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "CHECK_LOGORDER_QUEUE":
                  checkOrderQueue.setData((CheckOrderQueue)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "MP_TRANSFERMIX":
                  mp_TransferMix.setData((MP_TransferMix)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "WAIT_FOR_IN":
                  waitForIn.setData((WaitForIn)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "CHECK_IN":
                  checkIn.setData((CheckIn)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_ORDERMIXTURE":
                  df_OrderMixture.setData((DF_OrderMixture)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_CHECK_ORDER_QUEUE":
                  df_CheckOrderQueue.setData((DF_CheckOrderQueue)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_MIX_INTAKE":
                  df_MixIntake.setData((DF_MixIntake)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_MIX_DELIVERY":
                  df_MixDelivery.setData((DF_MixDelivery)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_MOVE_MIXTURE":
                  // Unlike the other cases, this one passes no line to its control; only
                  // setParametersOnActivityMember receives the line.
                  df_MoveMixture.setData();
                  setParametersOnActivityMember(programLine);
                  break;

                case "DRYFEED_RUN_EMPTY":
                  df_RunEmpty.setData((DF_RunEmpty)programLine);
                  setParametersOnActivityMember(programLine);
                  break;
                  
                case "RESIDUE_FREE_FEEDING":
                  residueFreeFeeding.setData((ResidueFreeFeeding)programLine);
                  setParametersOnActivityMember(programLine);
                  break;

                case "RESIDUE_FREE_INTAKE":
                  residueFreeIntake.setData((ResidueFreeIntake)programLine);
                  setParametersOnActivityMember(programLine);
                  break;
  			}
			}
		  // Opens the init block that _endInit closes further down. All column, editor and
		  // settings changes in between fall inside it.
		  grid1._beginInit();//muss beim hiding sein wegen ca. 45 sec. schallpause

		  ///Needed so rows cannot be DblClicked  ReadOnly changes plusDinges etc.
		  grid1._SetDataSourceOnChangesAtRuntime(sortedProgramLineList);
		  // Hides every column. Only the three columns kept below are made visible again.
		  grid1._hideAll();//muss beim hiding sein wegen ca. 45 sec. schallpause
	  
		  // Gettingid the columnnnames we want to remove into an arraylist cmore secure than directly removing
		  ArrayList columnsToRemove = new ArrayList();

		  // Dedicated lock cause of usage of grid
	      lock(grid1.gridControl1)
			foreach(Xceed.Grid.Column colum in grid1.gridControl1.Columns)
		  {
			// First pass: collect columns into a separate list, because removing from Columns
			// while iterating over it would break the enumeration.
			if (colum.FieldName != "TypeStr" && colum.FieldName != "StepNumber")
			{
			  // Activity is collected here too, but the second pass never removes it.
			  columnsToRemove.Add(colum);
			}
		  }

  
		  // Second pass: removes every collected column except Activity. For example, if the
		  // columns are StepNumber, TypeStr, Activity and Weight, only Weight is removed.
		  lock(columnsToRemove.SyncRoot)
		  foreach(Xceed.Grid.Column colum in columnsToRemove)
		  {
			// even if I implement removing columns like this, errors where ... only item in collection remove columns
			if (colum.FieldName != "TypeStr" 
			 && colum.FieldName != "StepNumber"
			 && colum.FieldName != "Activity")
			{
			  grid1.gridControl1.Columns.Remove(colum);
			}
		  }
	  
		  // Undoes _hideAll for the three kept columns.
		  grid1._SetColumnVisible("StepNumber", true);
		  grid1._SetColumnVisible("TypeStr", true);
		  grid1._SetColumnVisible("Activity", true);
	       
		  // Fixes the column order to step, type, activity, at positions 0, 1 and 2.
		  grid1._SetColumnPosition("StepNumber", 0);
		  grid1._SetColumnPosition("TypeStr", 1);
		  grid1._SetColumnPosition("Activity", 2);

		  // The headers come from constant texts in the logged-in user's language, so they change
		  // with that user's setting.
		  grid1._SetColumnTitle( "StepNumber", coh.getConstText(CLIENT_LANGUAGE.Step,ClientObjectHolder.Instance.getUser().Language));
		  grid1._SetColumnTitle( "TypeStr", coh.getConstText(CLIENT_LANGUAGE.Type, ClientObjectHolder.Instance.getUser().Language));
		  grid1._SetColumnTitle( "Activity", coh.getConstText(CLIENT_LANGUAGE.Activity, ClientObjectHolder.Instance.getUser().Language));
	  
		  // TypeStr is left editable because it is the column edited through the combo box set up
		  // below.
		  grid1._SetColumnReadOnly("StepNumber", true);
		  grid1._SetColumnReadOnly("Activity", true);

		  // With reordering and sorting turned off, the step order from Sort and the positions set
		  // above stay as they are.
		  grid1._AllowColumnnOrder = false;
	      grid1._AllowColumnnSort = false;

		  // Passes the string "ProgramProcessForm" as the id column name.
		  grid1._SetIdColumn("ProgramProcessForm");
	  
		  // I do this because ProgramProcess-Grid let it crash when rightMouseclick too often (about 4 times) in short time = Bug in grid Keyread
          ((Xceed.Grid.Row)grid1.dataRowTemplate1).Height = 17;

		  // Creates separate combo instances for editing and for display. Both are bound to the
		  // same list, storing each entry's Key and showing its Value. Fresh instances are created
		  // on every rebuild.
		  Xceed.Grid.Editors.GridComboBox gridComboBox_editor = new Xceed.Grid.Editors.GridComboBox();
		  Xceed.Grid.Editors.GridComboBox gridComboBox_viewer = new Xceed.Grid.Editors.GridComboBox();
		  // Setting Cellviewer and CellEditor because of better visualization
		  // Comboboxchanges must be done later at runtime so nessessary here to do it this way
		  gridComboBox_editor.DataSource = GUI_Message.Instance.programLineTypesForGridCell;  
		  gridComboBox_editor.ValueMember = "Key";
		  gridComboBox_editor.DisplayMember = "Value";
		  // The drop-down is 300 pixels wide and shows at most 35 entries before it scrolls.
		  gridComboBox_editor.DropDownWidth = 300;
		  gridComboBox_editor.MaxDropDownItems = 35;
		  gridComboBox_editor.TabStop = false;

		  gridComboBox_editor.Font = new Font("Arial", 8.25f, FontStyle.Regular); // Otherwise there will be other font sometimes after wrong transfer error...
	  
		  gridComboBox_viewer.DataSource = GUI_Message.Instance.programLineTypesForGridCell; 
		  gridComboBox_viewer.ValueMember = "Key";
		  gridComboBox_viewer.DisplayMember = "Value";
		  gridComboBox_viewer.DropDownWidth = 300;
		  gridComboBox_viewer.MaxDropDownItems = 35;
		  gridComboBox_viewer.TabStop = false;

		  gridComboBox_viewer.Font = new Font("Arial", 8.25f, FontStyle.Regular); // Otherwise there will be other font sometimes after wrong transfer error...

		  // Only the viewer is added to the grid's controls. It is placed at -1000, -1000, so it
		  // belongs to the grid but never shows up on screen by itself.
		  grid1.gridControl1.Controls.Add(gridComboBox_viewer);
		  gridComboBox_viewer.Location = new Point(-1000, -1000);
	  
		  // If no TypeStr column exists, neither combo is attached. The handlers below are still
		  // hooked onto the editor.
		  if (grid1.gridControl1.Columns["TypeStr"] != null)
		  {
			grid1.gridControl1.Columns["TypeStr"].CellEditor = gridComboBox_editor;
			grid1.gridControl1.Columns["TypeStr"].CellViewer = gridComboBox_viewer;
		  }

		  // The handlers are hooked onto the new editor instance, so each rebuild wires up its own
		  // editor.
		  gridComboBox_editor.SelectionChangeCommitted += new EventHandler(gridComboBox_editor_SelectionChangeCommitted);
		  gridComboBox_editor.KeyUp += new KeyEventHandler(gridComboBox_editor_KeyUp);
	  
		  // The context-menu texts must be assigned before setupContextMenu builds the menu.
		  grid1.ContextMenuLanguageAL = getGridContextLanguage();
		  grid1.setupContextMenu();

		  // Applies the user's saved program-process grid settings after the fixed column setup,
		  // so they act on the three remaining columns.
		  grid1._setAllGridSettings(coh.getUser().Guisettings_programProcess);

		  // Closes the init block that _beginInit opened.
		  grid1._endInit();
		//Needed because Activitycell changes font when selected
		grid1._setFontOnSpecificColumn(new Font("Arial", 9, FontStyle.Regular), "Activity");
		// Refreshes after the Activity font is set, so the grid is redrawn with it.
		grid1._RefreshGrid();
		// Applies the texts in hashLanguage to the grid.
		grid1._setupLanguageOnGrid(hashLanguage);
        }
        catch(Exception ex)
        {
          // A validation error, thrown directly or wrapped as the inner exception, is shown
          // translated instead of being logged. Both branches pass the outer exception, not the
          // inner one.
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
            // Any other error is logged with its message and stack trace and shown in an error
            // box. The remaining rebuild steps after the point of failure are skipped.
            GUI_Logger.Instance.logMessage("Message: "+ ex.Message + "\nStackTrace: " + ex.StackTrace);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }
  }
}
