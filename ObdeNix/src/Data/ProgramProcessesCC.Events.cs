/*
 * Event handlers for a program-process editing control, which edits one process's numbered step
 * lines in a grid, picked through a combo box. Insert-line, delete-line and delete-process build
 * the change on a clone of the held process, send it through coh.sendChangedEntity, and swap the
 * held process for the returned entity only on success. After that they rebuild the grid and
 * reselect a row. Update notifications are queued onto the UI thread with BeginInvoke: a full
 * refresh runs when the changed process is the one on show, otherwise only the combo is rebuilt.
 * The name text box sends its change only when globalTextChanged is set, and then clears that
 * flag.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Utils;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Dialog;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ProgramProcessesCC : SuperCC
    {
        #region Events
        /// <summary>
        /// Unsubscribes first and hides second, so a failing unsubscribe leaves the control on
        /// screen and shows the error instead.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                unsubscribeFromEntity();                
                this.Hide();
            }
            catch(Exception ex)
            {
                               
                // Validation failures, whether thrown directly or wrapped as the inner exception,
                // get a translated message. Any other exception is logged with its stack trace and
                // shown in a plain error box.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    // The outer exception is passed here even though only its inner one is a
                    // DataValidatingException.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }
        #endregion 


        /// <summary>
        /// Inserts an empty line at the selected step. Later steps move down by one and the last
        /// step falls off the end; the result is sent to the server and the grid is redrawn with
        /// the same row selected.
        /// </summary>
        private void btnInsertLine_Click(object sender, System.EventArgs e)
        {
            // Both the process list and the held process are locked for the whole handler, in the
            // same list-then-process order as the other edit handlers.
            lock (entityHolder.M_ProgramProcessList) lock (entityHolder.M_ProgramProcess)
            {
                bool proceed = true;
                try
                {
                    SimpleYesNoDialog dialog = null;
                    // While a process is active, the user must confirm with Yes before the insert
                    // goes ahead. With no active process, no question is asked.
                    object activeProgramProcess = coh.getActiveProgramProcess();
                    if (activeProgramProcess != null)
                    {
                        dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_INSERT_LINE_ACTIVE_WARNING, coh.getUser().Language), "");
                        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                            proceed = false;
                        }
                    }
                    if (proceed)
                    {
                        Cursor = Cursors.WaitCursor;// show hour glass
                        int programProcessNo = getProgramProcessNo();// program 25 does not support inserting or deleting steps
                        // A value of -1 means there is nothing to act on, and the handler then
                        // does nothing beyond resetting the cursor.
                        if (programProcessNo != -1)
                        {
                            // Working on a clone means a failed send never touches the held
                            // entityHolder.M_ProgramProcess.
                            ProgramProcess programProcessWorkingCopy = (ProgramProcess)entityHolder.M_ProgramProcess.clone();                            
                            if (programProcessNo != 25)
                            {
                                ProgramProcess programProcessWorkingInserted = insertProgramLine(programProcessWorkingCopy, programProcessNo);
                                // The server's reply holds the stored entity, and only that reply
                                // replaces the held process.
                                Result res = coh.sendChangedEntity(EntityType.PROGRAM_PROCESS, programProcessWorkingInserted, Status.MODIFIED);
                                if (res.Succeed)
                                {
                                    entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                    // buildComboWithoutSettingsValue() is not called here: it would undo the settings value.
                                }
                                else
                                {
                                    // The held process stays as it was, but the grid below is
                                    // still rebuilt from it.
                                    System.Windows.Forms.MessageBox.Show( GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                buildGrid();
                                
                                
                                // Reselects the row of the step that was acted on. Step 3, for
                                // example, maps to DataRows[2]. The count check keeps the index
                                // inside the rebuilt grid.
                                if (grid1.gridControl1.DataRows.Count > programProcessNo-1)
                                {
                                    grid1.gridControl1.CurrentRow = grid1.gridControl1.DataRows[programProcessNo - 1];
                                    grid1.gridControl1.Focus();
                                }                               
                            }                            
                            
                        }                        
                    }
                }
                catch(Exception ex)
                {
                    // Any failure is logged, and the stack trace rather than the message is shown.
                    // The finally block still restores the cursor.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show( ex.StackTrace );
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Removes the selected step: later steps move up by one and the last step becomes empty.
        /// Unlike insert, it asks for confirmation even when no process is active.
        /// </summary>
        private void btnDeleteLine_Click(object sender, System.EventArgs e)
        {
            lock (entityHolder.M_ProgramProcessList) lock (entityHolder.M_ProgramProcess)
            {
                bool proceed = true;
                try
                {
                    SimpleYesNoDialog dialog = null;
                    object activeProgramProcess = coh.getActiveProgramProcess();
                    if (activeProgramProcess != null)
                    {
                        dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_DELETE_LINE_ACTIVE_WARNING, coh.getUser().Language), "");
                        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                            proceed = false;
                        }
                    }
                    else
                    {
                        // With no active process, a plain delete question is asked instead of the
                        // active-process warning. Either way, only Yes lets the delete go ahead.
                        dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_DELETE_LINE_QUESTION, coh.getUser().Language), "");
                        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                            proceed = false;
                        }
                    }
                    if (proceed)
                    {
                        Cursor = Cursors.WaitCursor;// show hour glass
                        int programProcessNo = getProgramProcessNo();// program 25 does not support inserting or deleting steps
                        if (programProcessNo != -1)
                        {
                            ProgramProcess programProcessWorkingCopy = (ProgramProcess)entityHolder.M_ProgramProcess.clone();                            
                            // For step 25 nothing is sent, yet the grid and combo below are still
                            // rebuilt and the row reselected.
                            if (programProcessNo != 25)
                            {
                                ProgramProcess programProcessWorkingDeleted = deleteProgramLine(programProcessWorkingCopy, programProcessNo);
                                // The same call and reply handling as insert: on success the
                                // returned entity replaces the held one.
                                Result res = coh.sendChangedEntity(EntityType.PROGRAM_PROCESS, programProcessWorkingDeleted, Status.MODIFIED);
                                if (res.Succeed)
                                {
                                    entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }                            
                            // Unlike insert, the combo is rebuilt here as well as the grid.
                            buildGrid();  
                            buildComboWithoutSettingsValue();
                            if (grid1.gridControl1.DataRows.Count > programProcessNo - 1)
                            {
                                grid1.gridControl1.CurrentRow = grid1.gridControl1.DataRows[programProcessNo - 1];
                                grid1.gridControl1.Focus();
                            }                                                       
                        }                        
                    }
                }
                catch(Exception ex)
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show( ex.StackTrace );
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
      
 
        /// <summary>
        /// Puts an empty line at stepNo: the lines from stepNo on move one step down and the last
        /// line drops out. Every step keeps its own line Id, so the server updates the rows it
        /// has.
        /// </summary>
        private ProgramProcess insertProgramLine(ProgramProcess programProcess, int stepNo)
        {
            int lastStep = programProcess.ProgramLineHT.Count;
            // Ids are captured before any move, because moveProgramLine overwrites the Id of each
            // line it moves.
            int[] ids = getProgramLineIds(programProcess);
            for (int i = lastStep; i > stepNo; i--)
            {
                moveProgramLine(programProcess, i - 1, i, ids[i]);
            }
            // If stepNo equals the last step, the loop does nothing and only that step is
            // replaced.
            setDefaultProgramLine(programProcess, stepNo, ids[stepNo]);
            return programProcess;
        }

        /// <summary>
        /// Takes the line at stepNo out: the lines after it move one step up and the last step
        /// gets an empty line.
        /// </summary>
        private ProgramProcess deleteProgramLine(ProgramProcess programProcess, int stepNo)
        {
            int lastStep = programProcess.ProgramLineHT.Count;
            int[] ids = getProgramLineIds(programProcess);
            for (int i = stepNo; i < lastStep; i++)
            {
                moveProgramLine(programProcess, i + 1, i, ids[i]);
            }
            // The last step's slot is reused for the new empty line, so the count of lines stays
            // the same.
            setDefaultProgramLine(programProcess, lastStep, ids[lastStep]);
            return programProcess;
        }

        /// <summary>
        /// The line Id of every step, indexed by step number, taken before any line moves.
        /// </summary>
        private int[] getProgramLineIds(ProgramProcess programProcess)
        {
            // The array has one extra slot so that the index equals the step number; index 0 is
            // never filled and stays 0. Every key from 1 to Count must exist in ProgramLineHT, or
            // the cast of a missing entry fails.
            int[] ids = new int[programProcess.ProgramLineHT.Count + 1];
            for (int i = 1; i < ids.Length; i++)
            {
                ids[i] = ((ProgramLine)programProcess.ProgramLineHT[i]).Id;
            }
            return ids;
        }

        /// <summary>
        /// Changes the moved line object itself, giving it the Id and step number of its new slot.
        /// This way each slot keeps its Id while its content changes.
        /// </summary>
        private void moveProgramLine(ProgramProcess programProcess, int fromStep, int toStep, int toStepId)
        {
            ProgramLine moved = (ProgramLine)programProcess.ProgramLineHT[fromStep];
            moved.Id = toStepId;
            moved.StepNumber = toStep;
            // The source slot still holds the same object until a later move or
            // setDefaultProgramLine overwrites it.
            programProcess.ProgramLineHT[toStep] = moved;
        }

        /// <summary>
        /// An empty line as the delete-process button makes them.
        /// </summary>
        private void setDefaultProgramLine(ProgramProcess programProcess, int stepNo, int id)
        {
            // The id passed in keeps the slot's existing Id, so the server updates that row rather
            // than adding one. ScaleId and IsActive get fixed values that match those set by the
            // delete-process handler.
            DefaultProgramLine dpl = new DefaultProgramLine(stepNo, programProcess.ProgramProcessNumber);
            dpl.TypeStr = "";
            dpl.Type = ProgramLineType.Empty_Line;
            dpl.IsActive = 1;
            dpl.Id = id;
            dpl.ScaleId = 1;
            programProcess.ProgramLineHT[stepNo] = dpl;
        }

        /// <summary>
        /// Copies every step line of another process, chosen in ProgramProcessDialog, into a clone
        /// of the held process. It also takes that process's name, and sends the result as a change
        /// to the held process.
        /// </summary>
        private void btnInsertProgramProcess_Click(object sender, System.EventArgs e)
        {
            lock (entityHolder.M_ProgramProcessList) lock (entityHolder.M_ProgramProcess)
            {
                bool proceed = true;
                try {
                    SimpleYesNoDialog dialog = null;
                    // As with insert-line, confirmation is asked only while a process is active.
                    object activeProgramProcess = coh.getActiveProgramProcess();
                    if (activeProgramProcess != null)
                    {
                        dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_INSERT_PROCESS_ACTIVE_WARNING, coh.getUser().Language), "");
                        if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                        {
                            proceed = false;
                        }
                    }
                    if (proceed)
                    {
                        // The dialog gets the current process number. Nothing happens unless it
                        // closes with OK and returns text.
                        ProgramProcessDialog ppd = new ProgramProcessDialog(entityHolder.M_ProgramProcess.ProgramProcessNumber);
                        ppd.ShowDialog();
                        if (ppd.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            Cursor = Cursors.WaitCursor;// show hour glass
                            if (ppd.resultText != null)
                            {
                                // The text must parse as an integer. Otherwise Int32.Parse throws
                                // and the catch below shows the error.
                                int newProcess = Int32.Parse(ppd.resultText.Trim());                               
                                ProgramProcess origProgramProcess = null;
                                origProgramProcess = (ProgramProcess)entityHolder.M_ProgramProcess.clone();
                                ProgramProcess sourceProgramProcess = null;

                                // The search runs on a clone of the matching list entry, so the
                                // lines copied below are not the list's own objects. If no process
                                // has that number, nothing is sent and nothing is reported.
                                lock (Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_ProgramProcessList) lock (entityHolder.M_ProgramProcessList)
                                {
                                    foreach (ProgramProcess temp in entityHolder.M_ProgramProcessList.List)
                                    {
                                        if (temp.ProgramProcessNumber == newProcess)
                                        {
                                            sourceProgramProcess = (ProgramProcess)temp.clone();
                                            break;
                                        }
                                    }
                                }


                                if (sourceProgramProcess != null)
                                {
                                    lock (sourceProgramProcess)
                                    {
                                        // Each source line goes into the slot of its own
                                        // StepNumber. Any step the source lacks keeps the current
                                        // process's line in that slot.
                                        foreach (DictionaryEntry de in sourceProgramProcess.ProgramLineHT)
                                        {
                                            ProgramLine tempPL = (ProgramLine)de.Value;
                                            // Each copied line is re-pointed at the current
                                            // process number, so the result belongs to the held
                                            // process and not to the source.
                                            origProgramProcess.ProgramLineHT[tempPL.StepNumber] = tempPL;
                                            ((ProgramLine)origProgramProcess.ProgramLineHT[tempPL.StepNumber]).FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                                        }
                                    }

                                    origProgramProcess.Name = sourceProgramProcess.Name;
                                    // The clone carries the held process's identity with the
                                    // source's lines and name, and it is sent as a modification.
                                    Result res = coh.sendChangedEntity(EntityType.PROGRAM_PROCESS, origProgramProcess, Status.MODIFIED);
                                    // On top of Succeed, the reply must be non-null and hold a
                                    // ProgramProcess before it replaces the held one. Anything
                                    // else shows the translated error.
                                    if (res != null && res.Succeed && res.EntityObject is ProgramProcess)
                                    {
                                        entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                        buildGrid();
                                        showProgramLine();
                                        setFields();
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Clears the whole held process: an empty name, a fixed start time, and every step
        /// replaced by an empty line. Each step keeps its Id and step number, and the result is
        /// sent as a modification.
        /// </summary>
        private void btnDeleteProcess_Click(object sender, System.EventArgs e)
        {
            lock (entityHolder.M_ProgramProcessList) lock (entityHolder.M_ProgramProcess)
            {
                bool proceed = true;
                try
                {
                    // This lock is already held from the line above; Monitor locks are reentrant,
                    // so taking it again does not block.
                    lock (entityHolder.M_ProgramProcess)
                    {
                        SimpleYesNoDialog dialog = null;
                        object activeProgramProcess = coh.getActiveProgramProcess();
                        if (activeProgramProcess != null)
                        {
                            dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_DELETE_PROCESS_ACTIVE_WARNING, coh.getUser().Language), "");
                            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                            {
                                proceed = false;
                            }
                        }
                        else
                        {
                            dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_DELETE_PROCESS_QUESTION, coh.getUser().Language), "");
                            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                            {
                                proceed = false;
                            }
                        }
                        if (proceed)
                        {
                            Cursor = Cursors.WaitCursor;// show hour glass
                            ProgramProcess programProcessWorkingCopy = (ProgramProcess)entityHolder.M_ProgramProcess.clone();
                            programProcessWorkingCopy.Name = "";
                            programProcessWorkingCopy.StartTime = new DateTime(2000, 1, 1);

                            // Steps are read by key from 1 to Count, so the keys must run without
                            // gaps.
                            for (int i = 1; i < programProcessWorkingCopy.ProgramLineHT.Count + 1; i++)
                            {
                                ProgramLine pl = (ProgramLine)programProcessWorkingCopy.ProgramLineHT[i];
                                DefaultProgramLine dpl = new DefaultProgramLine(pl.StepNumber, programProcessWorkingCopy.ProgramProcessNumber);
                                dpl.StepNumber = pl.StepNumber;
                                dpl.FK_ProgramProcess_Number = programProcessWorkingCopy.ProgramProcessNumber;
                                dpl.TypeStr = "";
                                dpl.Type = ProgramLineType.Empty_Line;
                                dpl.IsActive = 1;
                                // Keeping each step's Id lets the server overwrite its existing
                                // rows, as in setDefaultProgramLine.
                                dpl.Id = pl.Id;
                                dpl.ScaleId = 1;
                                programProcessWorkingCopy.ProgramLineHT[i] = dpl;
                            }

                            // Like insert and delete-line, this change is made on a clone, so a
                            // failed send leaves the held process as it was.
                            Result res = coh.sendChangedEntity(EntityType.PROGRAM_PROCESS, programProcessWorkingCopy, Status.MODIFIED);
                            if (res != null && res.Succeed && res.EntityObject is ProgramProcess)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                buildGrid();
                                showProgramLine();
                                setFields();
                                // Also rebuilds the combo, where the process's name appears to be
                                // listed, since the name has just been cleared.
                                buildComboWithoutSettingsValue();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                catch(Exception ex)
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
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
        

        //always called async
        private void internalSafeGuiUpdaterOnlyDef(int programProcessNo)
        {
            try
            {
                // Refreshes only the combo, for a change to a process that is not the one on show.
                // The programProcessNo argument is not used.
                if (entityHolder != null)
                {                    
                    buildComboWithoutSettingsValue();
                }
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        //just work asynchronously
        public void invokeGuiOnlyDef(int programProcessNo)
        {
            // BeginInvoke needs a window handle. Before the handle exists, the update is dropped
            // and not queued.
            if (IsHandleCreated)
            {
                object[] args = { programProcessNo };
                // Queues the refresh onto the UI thread and returns at once. The number travels as
                // the only element of the args array.
                this.BeginInvoke(new UpdateGuiDelegateOnlyDef(internalSafeGuiUpdaterOnlyDef), args);
            }
        }
        //always called async
        private void updateGUIOnlyDef(int programProcessNo)
        {
            // Passes straight through to invokeGuiOnlyDef, so calling from a non-UI thread is
            // fine.
            invokeGuiOnlyDef(programProcessNo);
        }
        

        //always called async
        private void internalSafeGuiUpdater(int programProcessNo)
        {

            // Full refresh for a change to the process on show. It remembers the selected step,
            // rebuilds the combo, reloads the process named by the combo value, redraws the grid
            // and reselects the same step.
            try
            {
                if (entityHolder != null)
                {
                    //is this program being modified remotely different then the currently selected one
                    selectedProgramStepNo = getProgramProcessNo();                    
                    // Rebuilding the combo comes first, so the process loaded below is the one the
                    // combo now shows.
                    buildComboWithoutSettingsValue();
                    if (multiColumnCombo1.Value != null)
                    {
                        // The combo value is parsed as the process number. A value that is not an
                        // integer throws into the catch below.
                        entityHolder.setProgramProcess(Int32.Parse(multiColumnCombo1.Value.ToString()));
                        // The flag is set only while the grid is rebuilt, and is cleared after it.
                        // If buildGrid throws, the flag stays true.
                        buildingGrid = true;
                        buildGrid();
                        buildingGrid = false;
                        setFields();
                        // The saved step is turned into a zero-based row index, so step 4
                        // reselects row 3.
                        grid1._setCurrentRow(selectedProgramStepNo - 1);
                    }
                }                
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
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }

        //just work asynchronously
            public void invokeGui(int programProcessNo)
            {
                if (IsHandleCreated)
                {
                    object[] args = { programProcessNo };
                    this.BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater), args);
                }
            }
        //always called async
            private void updateGUI(int programProcessNo)
            {
                invokeGui(programProcessNo);
            }

            /// <summary>
            /// Handles a notice that a process changed. It chooses between a full refresh, when the
            /// changed number matches the combo value, and a combo-only refresh for any other
            /// process. Both paths are queued with BeginInvoke rather than run here.
            /// </summary>
            void Instance_programProcessUpdateEvent(int programProcessNo)
            {
                Console.WriteLine("Instance_programProcessUpdateEvent....");
                if (this.IsHandleCreated)
                {
                    try
                    {
                        //determine if we are watching the program that changed
                        // if so, alter the array-based program process

                        if (programProcessNo == Int32.Parse(multiColumnCombo1.Value.ToString()))
                        {
                            //lets update the current display                            
                            updateGUI(programProcessNo);
                        }
                        else
                        {                            
                            // Another process changed, so only the combo, which lists processes,
                            // needs redrawing.
                            updateGUIOnlyDef(programProcessNo);
                        }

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
                            GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }           

            }

            /// <summary>
            /// Any cell that fails grid validation gets the same translated "ill formatted"
            /// message.
            /// </summary>
            private void grid1_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
            {
                try
                {
                    System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_ERROR_GRID_DATA_ILL_FORMATED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The edit is not cancelled, so the value typed stays in the cell.
                    e.CancelEdit = false;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }

            /// <summary>
            /// The same handling as cell validation, applied to a whole row.
            /// </summary>
            private void grid1_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
            {
                try
                {
                    System.Windows.Forms.MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_ERROR_GRID_DATA_ILL_FORMATED, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.CancelEdit = false;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }


            #region Events
            /// <summary>
            /// Sends a changed process name when the name box loses focus or a key is handled. The
            /// caller passes either a CancelEventArgs or a KeyEventArgs, and the other is null.
            /// Only txtName is acted on, and only when globalTextChanged shows that the text was
            /// edited.
            /// </summary>
            private void onValidatingTextBox(object sender, System.ComponentModel.CancelEventArgs cancelEvent, System.Windows.Forms.KeyEventArgs keyEvent)
            {
                Result res = null;
                lock (entityHolder.M_ProgramProcessList) lock (entityHolder.M_ProgramProcess)
                {
                    // When the flag is clear, nothing is sent; this keeps repeated validation of
                    // unchanged text from sending again.
                    if (globalTextChanged == true)
                    {
                        try
                        {
                            // Any other AdvTextBox sender skips to the finally block, which still
                            // clears the flag.
                            if (((AdvTextBox)sender).Name == txtName.Name)
                            {
                                // An empty or whitespace-only name needs a Yes from the user.
                                // Otherwise the edit is undone.
                                if (((AdvTextBox)sender).Text.Trim().Length == 0)
                                {
                                    SimpleYesNoDialog dialog = new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.CONTROLLER_PROGRAM_LOSE_LINK_CONTROLLER_WARNING, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language), coh.getConstText(CLIENT_LANGUAGE.PROGRAM_PROCESS_INVALID_EMPTY_DESCRIPTION, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
                                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                                    {
                                        txtName.Undo();
                                        txtName.ClearUndo();
                                        // The return passes through the finally block, so
                                        // globalTextChanged is still reset.
                                        return;
                                    }
                                }
                                // Unlike the button handlers, this writes the name straight onto
                                // the held process, not onto a clone, before sending it as a name
                                // change.
                                entityHolder.M_ProgramProcess.Name = ((AdvTextBox)sender).Text;
                                res = coh.sendChangedEntity(EntityType.PROGRAM_PROCESS_NAME, entityHolder.M_ProgramProcess, Status.MODIFIED);

                                // On success the server's reply replaces the held process, and the
                                // combo is rebuilt to show the new name.
                                if (res.Succeed)
                                {
                                    entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                    buildComboWithoutSettingsValue();
                                }
                                else
                                {
                                    if (keyEvent != null)
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                    }
                                    // From a Validating event, setting Cancel keeps focus in the
                                    // text box. In both cases the box is rolled back to its
                                    // previous text.
                                    if (cancelEvent != null)
                                    {
                                        cancelEvent.Cancel = true;
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();                                        
                                    }
                                    
                                    System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // An exception rolls the text box back the same way, for either kind
                            // of event, but leaves the Validating event uncancelled.
                            if (keyEvent != null)
                            {
                                ((AdvTextBox)sender).Undo();
                                ((AdvTextBox)sender).ClearUndo();
                            }
                            if (cancelEvent != null)
                            {
                                ((AdvTextBox)sender).Undo();
                                ((AdvTextBox)sender).ClearUndo();
                            }
                            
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
                                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            
                        }
                        finally
                        {
                            // Always cleared, whether the send worked, failed or threw, or the
                            // user refused an empty name. Only a new edit causes another send.
                            globalTextChanged = false;
                        }
                    }
                }
            }
            #endregion 
    }
}
