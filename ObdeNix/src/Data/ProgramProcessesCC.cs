/*
 * Program processes are edited here, and this part of the user control wires up one editor control
 * per program-line type, a combo of program processes and the grid and fields for the chosen
 * process. setData is the entry point: it subscribes to GuiDelegates events, runs the inherited
 * setup and initControl, and can preselect a process number. Picking a process, either through
 * initControl or the combo's TextChanged handler, loads it into entityHolder and then refreshes
 * the grid, the program-line panel and the name and start-time fields, in that order. The
 * isEditing flag is raised during programmatic rebuilds so that the TextChanged handler and
 * saveGridSettings stay idle, and globalTextChanged is reset after each pass. When the control is
 * hidden, it drops the update subscription and stores the grid's column settings on the current
 * user.
 */
using System;

using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Collections;
using System.Diagnostics;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.ProgramLines;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ProgramProcessesCC : SuperCC
    {
        /// <summary>
        /// Creates one instance of each program-line editor, puts them all into pnlControls and
        /// sets them to fill the panel, so they are stacked in the same area. Creation has to come
        /// first, because the Add and Dock blocks below dereference these fields.
        /// </summary>
        private void addCustomControlsToUserControl()
        {
            // Each field gets its own instance here; the Add block and the Dock block below both
            // read these fields, so a new editor type needs an entry in all three blocks.
            this.checkDistribution1 = new Lanrarex.Ixvario.UI.ProgramLines.CheckDistribution();
            this.synchronization1 = new Lanrarex.Ixvario.UI.ProgramLines.Synchronization();
            this.transferMix1 = new Lanrarex.Ixvario.UI.ProgramLines.TransferMix();
            this.setValveStatus1 = new Lanrarex.Ixvario.UI.ProgramLines.SetValveStatus();
            this.activationStartStop1 = new Lanrarex.Ixvario.UI.ProgramLines.ActivationStartStop();
            this.return1 = new Lanrarex.Ixvario.UI.ProgramLines.Return();
            this.pause1 = new Lanrarex.Ixvario.UI.ProgramLines.Pause();
            this.goToAndDo1 = new Lanrarex.Ixvario.UI.ProgramLines.GoToAndDo();
            this.mixIntake1 = new Lanrarex.Ixvario.UI.ProgramLines.MixIntake();
            this.componentIntake1 = new Lanrarex.Ixvario.UI.ProgramLines.ComponentIntake();
            this.feedDistribution1 = new Lanrarex.Ixvario.UI.ProgramLines.FeedDistribution();
            this.mixing1 = new Lanrarex.Ixvario.UI.ProgramLines.Mixing();
            this.resetStarttime1 = new Lanrarex.Ixvario.UI.ProgramLines.ResetStarttime();
            this.databaseBackupRestore1 = new Lanrarex.Ixvario.UI.ProgramLines.DatabaseBackupRestore();
            this.clearOrderQueue1 = new Lanrarex.Ixvario.UI.ProgramLines.ClearOrderQueue();
            this.recirculation1 = new Lanrarex.Ixvario.UI.ProgramLines.Recirculation();
            this.strategy1 = new Lanrarex.Ixvario.UI.ProgramLines.Strategy();
            this.tankEmptying1 = new Lanrarex.Ixvario.UI.ProgramLines.TankEmptying();
            this.waterDosage1 = new Lanrarex.Ixvario.UI.ProgramLines.WaterDosage();
            this.default1 = new Lanrarex.Ixvario.UI.ProgramLines.Default();
            this.midnightCalculation1 = new Lanrarex.Ixvario.UI.ProgramLines.MidnightCalculation();
            this.databaseCleaner1 = new Lanrarex.Ixvario.UI.ProgramLines.DatabaseCleaner();
            this.liquidMineralIntake = new Lanrarex.Ixvario.UI.ProgramLines.LiquidMineralIntake();
            this.changeBatchOnPipe = new Lanrarex.Ixvario.UI.ProgramLines.ChangeBatchOnPipe();            
            this.orderMixture = new Lanrarex.Ixvario.UI.ProgramLines.OrderMixture();
            this.intakeFromBuffertank = new Lanrarex.Ixvario.UI.ProgramLines.IntakeFromBuffertank();
            this.waitForIn = new Lanrarex.Ixvario.UI.ProgramLines.WaitForIn();            
            this.checkIn = new Lanrarex.Ixvario.UI.ProgramLines.CheckIn();
            this.mp_CheckMixSiloSensors = new Lanrarex.Ixvario.UI.ProgramLines.MP_CheckMixSiloSensors();
            this.mp_MixDeliveryToMixsilo = new Lanrarex.Ixvario.UI.ProgramLines.MP_MixDeliveryToMixsilo();
            this.mp_MixIntake = new Lanrarex.Ixvario.UI.ProgramLines.MP_MixIntake();
            this.mp_TransferMix = new Lanrarex.Ixvario.UI.ProgramLines.MP_TransferMix();
            this.checkOrderQueue = new Lanrarex.Ixvario.UI.ProgramLines.CheckOrderQueue();
            this.df_OrderMixture = new Lanrarex.Ixvario.UI.ProgramLines.DF_OrderMixture();
            this.df_CheckOrderQueue = new Lanrarex.Ixvario.UI.ProgramLines.DF_CheckOrderQueue();
            this.df_MixIntake = new Lanrarex.Ixvario.UI.ProgramLines.DF_MixIntake();
            this.df_MixDelivery = new Lanrarex.Ixvario.UI.ProgramLines.DF_MixDelivery();
            this.df_MoveMixture = new Lanrarex.Ixvario.UI.ProgramLines.DF_MoveMixture();
            this.df_RunEmpty = new Lanrarex.Ixvario.UI.ProgramLines.DF_RunEmpty();
            this.residueFreeFeeding = new Lanrarex.Ixvario.UI.ProgramLines.ResidueFreeFeeding();
            this.residueFreeIntake = new Lanrarex.Ixvario.UI.ProgramLines.ResidueFreeIntake();          

            
            //program process controls
            this.pnlControls.Controls.Add(this.default1);            
            // Controls.Add appends to the collection, and a lower index sits higher in WinForms
            // z-order. This means default1, added first, is in front of the editors added after it
            // when several are visible.
            this.pnlControls.Controls.Add(this.mixIntake1);
            this.pnlControls.Controls.Add(this.mixing1);
            this.pnlControls.Controls.Add(this.resetStarttime1);
            this.pnlControls.Controls.Add(this.databaseBackupRestore1);
            this.pnlControls.Controls.Add(this.clearOrderQueue1);
            this.pnlControls.Controls.Add(this.pause1);
            this.pnlControls.Controls.Add(this.recirculation1);
            this.pnlControls.Controls.Add(this.feedDistribution1);
            this.pnlControls.Controls.Add(this.componentIntake1);
            this.pnlControls.Controls.Add(this.waterDosage1);
            this.pnlControls.Controls.Add(this.tankEmptying1);
            this.pnlControls.Controls.Add(this.strategy1);
            this.pnlControls.Controls.Add(this.goToAndDo1);
            this.pnlControls.Controls.Add(this.return1);
            this.pnlControls.Controls.Add(this.activationStartStop1);
            this.pnlControls.Controls.Add(this.checkDistribution1);
            this.pnlControls.Controls.Add(this.synchronization1);
            this.pnlControls.Controls.Add(this.setValveStatus1);
            this.pnlControls.Controls.Add(this.transferMix1);
            this.pnlControls.Controls.Add(this.midnightCalculation1);
            this.pnlControls.Controls.Add(this.databaseCleaner1);
            this.pnlControls.Controls.Add(this.liquidMineralIntake);
            this.pnlControls.Controls.Add(this.changeBatchOnPipe);
            this.pnlControls.Controls.Add(this.orderMixture);
            this.pnlControls.Controls.Add(this.intakeFromBuffertank);
            this.pnlControls.Controls.Add(this.waitForIn);
            this.pnlControls.Controls.Add(this.checkIn);
            this.pnlControls.Controls.Add(this.mp_CheckMixSiloSensors);
            this.pnlControls.Controls.Add(this.mp_MixDeliveryToMixsilo);
            this.pnlControls.Controls.Add(this.mp_MixIntake);
            this.pnlControls.Controls.Add(this.mp_TransferMix);
            this.pnlControls.Controls.Add(this.checkOrderQueue);
            this.pnlControls.Controls.Add(this.df_OrderMixture);
            this.pnlControls.Controls.Add(this.df_CheckOrderQueue);
            this.pnlControls.Controls.Add(this.df_MixIntake);
            this.pnlControls.Controls.Add(this.df_MixDelivery);
            this.pnlControls.Controls.Add(this.df_MoveMixture);
            this.pnlControls.Controls.Add(this.df_RunEmpty);
            this.pnlControls.Controls.Add(this.residueFreeFeeding);
            this.pnlControls.Controls.Add(this.residueFreeIntake);
            


            //docking
     
            this.checkDistribution1.Dock = System.Windows.Forms.DockStyle.Fill;
            // With DockStyle.Fill each docked editor takes the whole client area of pnlControls,
            // so the editors overlap rather than line up.
            this.synchronization1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transferMix1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.setValveStatus1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.activationStartStop1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.return1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.pause1.Dock = System.Windows.Forms.DockStyle.Fill;             
            this.goToAndDo1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.mixIntake1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.componentIntake1.Dock = System.Windows.Forms.DockStyle.Fill;                
            this.feedDistribution1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mixing1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.resetStarttime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseBackupRestore1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.clearOrderQueue1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.recirculation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strategy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tankEmptying1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waterDosage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.default1.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.midnightCalculation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseCleaner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liquidMineralIntake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeBatchOnPipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderMixture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intakeFromBuffertank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waitForIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_CheckMixSiloSensors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_MixDeliveryToMixsilo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_MixIntake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mp_TransferMix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkOrderQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_OrderMixture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_CheckOrderQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_MixIntake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_MixDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_MoveMixture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.df_RunEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.residueFreeFeeding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.residueFreeIntake.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose (disposing true); on the
            // finalizer path only the base class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
        /// <summary>
        /// Prepares the control for use and optionally selects the process numbered
        /// programProcessNo, where 0 means keep the first entry that buildCombo picks. Any
        /// exception is reported through the shared handling below rather than thrown to the
        /// caller.
        /// </summary>
        public void setData(Int32 programProcessNo)
        {
            try
            {
                // The GUI_Message setup for program processes runs before anything else in this
                // method.
                GUI_Message.Instance.setupProgramProcessSpecial();

                setupHelpProvider();
                // Each call to setData adds another subscription to both events. The
                // program-process update handler is removed again in OnVisibleChanged when the
                // control is hidden.
                GuiDelegates.Instance.programProcessUpdateEvent += Instance_programProcessUpdateEvent;
                GuiDelegates.Instance.commitAnyActiveControlEvent += Instance_commitAnyActiveControlEvent;
                // The inherited setup runs before initControl, which needs entityHolder to be
                // non-null to do any work.
                doInheritedWork();               
                initControl();
                // The Tag string marks this grid as belonging to ProgramProcessesCC for code that
                // inspects it.
                grid1.gridControl1.Tag = "ProgramProcessesCC";
                // This runs after initControl has cleared isEditing, so a TextChanged raised by
                // setting Value is no longer suppressed. For example, programProcessNo 4 sets
                // Value to "4", and the handler then loads process 4.
                if (programProcessNo != 0)
                {
                    multiColumnCombo1.Value = programProcessNo.ToString();
                }
            }
            catch (Exception ex)
            {
                // An exception that is a DataValidatingException, or wraps one as its
                // InnerException, gets the translated validation message. In both cases the outer
                // exception is passed on. Any other exception is logged with its stack trace and
                // shown in an error box.
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // globalTextChanged is cleared whether setup succeeded or failed.
                globalTextChanged = false;
            }
        }
      
        /// <summary>
        /// Acts only once the start form has loaded. On becoming visible it focuses the process
        /// combo. On hiding it unsubscribes from process updates and stores the grid's column
        /// layout.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (coh.StartFormIsLoaded)
            {
                if (Visible)
                {
                    multiColumnCombo1.Focus();
                }
                else
                {
                    GuiDelegates.Instance.programProcessUpdateEvent -= Instance_programProcessUpdateEvent;
                    // This save is skipped if isEditing is still true; see saveGridSettings.
                    saveGridSettings();
                }
            }
        }

 
        /// <summary>
        /// Pressing the help key on this control opens the topic with this keyword in the help file
        /// set on helpProvider1.
        /// </summary>
        private void setupHelpProvider()
        {
            helpProvider1.SetHelpKeyword(this, "Programforløb.htm");
        }
        /// <summary>
        /// Rebuilds the combo, the current process, the grid, the program-line panel and the
        /// fields, all with isEditing held true. That keeps the combo's TextChanged handler and
        /// saveGridSettings from reacting to the programmatic changes. The finally block clears the
        /// flag even when a step throws.
        /// </summary>
        public void initControl()
        {
            try
            {
                isEditing = true;
                if (entityHolder != null)
                {
                    // buildCombo selects the first process key. That selection is then passed to
                    // entityHolder before the grid and fields are built, because setFields reads
                    // entityHolder.M_ProgramProcess.
                    buildCombo();
                    if (multiColumnCombo1.Value != null)
                    {
                        // The combo value is the process key as text, for example "3", which
                        // becomes setProgramProcess(3). A key that is not numeric makes int.Parse
                        // throw a FormatException, which the catch below reports.
                        entityHolder.setProgramProcess(int.Parse(multiColumnCombo1.Value.ToString()));
                    }
                    buildGrid();
                    showProgramLine();
                    setFields();
                    // The first three grid columns are pinned after buildGrid, in the order
                    // StepNumber at 0, TypeStr at 1 and Activity at 2.
                    if (grid1 != null)
                    {
                        grid1._SetColumnPosition("StepNumber", 0);
                        grid1._SetColumnPosition("TypeStr", 1);
                        grid1._SetColumnPosition("Activity", 2);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                globalTextChanged = false;
                isEditing = false;
            }
        }
      

        /// <summary>
        /// Copies the current process's name and start time into the editing fields and records its
        /// number in lastSeenProgramprocess. When M_ProgramProcess is null, nothing is changed and
        /// the fields keep their previous text.
        /// </summary>
        private void setFields()
        {
            try
            {
                if (entityHolder.M_ProgramProcess != null)
                {
                    entityHolder.lastSeenProgramprocess = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                    txtName.Text = entityHolder.M_ProgramProcess.Name;
                    DateTime dt = entityHolder.M_ProgramProcess.StartTime;
                    // Only the time part of StartTime is shown, formatted by the current culture's
                    // short time pattern (such as 06:30 or 6:30 AM); the date is dropped.
                    maskEditProgramProcessStartTime.Text = dt.ToShortTimeString();
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads the grid's column settings and stores them on the current user as
        /// Guisettings_programProcess. It then sends that user through sendChangedUserData with
        /// status Updated. Nothing happens while isEditing is true, which keeps a half-built grid
        /// from overwriting the saved layout, or when the grid, coh or the user is null.
        /// </summary>
        private void saveGridSettings()
        {
            try
            {
                if (grid1 != null && coh != null && coh.getUser() != null && !isEditing)
                {
                    gridSettings = grid1._getAllColumnSettings();
                    coh.getUser().Guisettings_programProcess = gridSettings;
                    sendChangedUserData(Ixvario.PDBServer.BusinessEntities.EntityType.User, coh.getUser(), Ixvario.PDBServer.BusinessEntities.Status.Updated);
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #region MultiColumnCombo handling
        /// <summary>
        /// Fills the combo from entityHolder.getProgramProcessDef, a list of DictionaryEntry items
        /// whose Key is used both as the displayed text and as the value. It then selects the first
        /// entry. RetrieveStructure creates the drop-down columns from the bound items. When there
        /// are at least two columns, the first is set to 35 pixels and the second is sized to its
        /// content.
        /// </summary>
        public void buildCombo()
        {
            try
            {
                if (entityHolder != null)
                {
                    ArrayList ar = entityHolder.getProgramProcessDef();
                    multiColumnCombo1.DropDownList.DataSource = ar;
                    multiColumnCombo1.DropDownList.DisplayMember = "Key";
                    multiColumnCombo1.DropDownList.ValueMember = "Key";

                    multiColumnCombo1.DropDownList.RetrieveStructure();
                    if (multiColumnCombo1.DropDownList.Columns.Count > 1)
                    {
                        multiColumnCombo1.DropDownList.Columns[0].Width = 35;
                        multiColumnCombo1.DropDownList.Columns[1].AutoSize();
                    }
                    // With an empty list Value is left as it was, so initControl may still find a
                    // value from before or find null and skip setProgramProcess.
                    if (ar.Count > 0)
                    {
                        // This selects the first entry by its Key, read from
                        // multiColumnCombo1.DataSource cast to an ArrayList of DictionaryEntry
                        // items.
                        multiColumnCombo1.Value = ((DictionaryEntry)((System.Collections.ArrayList)(multiColumnCombo1.DataSource))[0]).Key;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Performs the same binding and column layout as buildCombo but never assigns Value. The
        /// current selection is therefore left alone, and no selection change is triggered by this
        /// method itself.
        /// </summary>
        public void buildComboWithoutSettingsValue()
        {
            try
            {
                if (entityHolder != null)
                {
                    ArrayList ar = entityHolder.getProgramProcessDef();
                    multiColumnCombo1.DropDownList.DataSource = ar;
                    multiColumnCombo1.DropDownList.DisplayMember = "Key";
                    multiColumnCombo1.DropDownList.ValueMember = "Key";

                    multiColumnCombo1.DropDownList.RetrieveStructure();
                    if (multiColumnCombo1.DropDownList.Columns.Count > 1)
                    {
                        multiColumnCombo1.DropDownList.Columns[0].Width = 35;
                        multiColumnCombo1.DropDownList.Columns[1].AutoSize();
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Reloads the process the user picks in the combo. It is ignored before the handle exists,
        /// after disposal, and during isEditing rebuilds. The grid layout of the process being left
        /// is saved first, but only if the grid already has a data source.
        /// </summary>
        private void multiColumnCombo1_TextChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed && !isEditing)
            {
                Console.WriteLine("Next program process");
                try
                {
                    if (grid1.gridControl1.DataSource != null)
                    {
                        saveGridSettings();
                    }
                    ArrayList ar = (ArrayList)((MultiColumnCombo)sender).DataSource;
                    // The list is locked while it is scanned for the entry matching the combo's
                    // value.
                    lock (ar.SyncRoot)
                    {
                        foreach (DictionaryEntry de in ar)
                        {
                            // Keys and the combo value are compared as strings, so key 5 matches
                            // Value "5". A null Value throws here, and the catch below reports it.
                            if (de.Key.ToString() == ((MultiColumnCombo)sender).Value.ToString())
                            {

                                if (multiColumnCombo1.Value != null)
                                {
                                    entityHolder.setProgramProcess(int.Parse(multiColumnCombo1.Value.ToString()));
                                }
                                // Same order as in initControl: set the process in entityHolder,
                                // then build the grid and program-line panel, then fill the fields
                                // from the newly set process.
                                buildGrid();
                                showProgramLine();
                                setFields();
                                // Only the first entry with a matching key is loaded.
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other methods, this handler has no DataValidatingException
                    // branch. Every failure is logged and its stack trace is shown in a message
                    // box.
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.StackTrace);
                }
                finally
                {
                    // globalTextChanged is cleared after every handled change, successful or not.
                    globalTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Sets the line's Activity text, shown in the grid's Activity column, using GUI_Message
        /// with both the program line and the current M_ProgramProcess. Errors are reported through
        /// the shared handling below instead of propagating to the caller.
        /// </summary>
        private void setParametersOnActivityMember(Ixvario.PDBServer.BusinessEntities.ProgramLine pl)
        {
            try
            {
                pl.Activity =
                    GUI_Message.Instance.getProgramProcessActivityColumnText(pl, this.entityHolder.M_ProgramProcess);
            }
            catch (Exception ex)
            {
                if (ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage(String.Concat("Message: ", ex.Message, "\nStackTrace: ", ex.StackTrace));
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion



    }
}
