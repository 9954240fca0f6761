/*
 * Switches the step editor beside the program-process grid to the type chosen for one step, and
 * keeps that step's stored entity and its Activity cell in line with the choice.
 * displayNewProgramline reads the type string twice. The first switch only refreshes an editor
 * that is already visible and leaves. The second hides every editor, replaces the step in
 * ProgramLineHT with a fresh entity of the chosen type when the stored one has another type, sends
 * it through coh, and shows the matching editor. A successful send swaps
 * entityHolder.M_ProgramProcess for the process the server returns, so every read after that sees
 * the server's copy. selectedProgramStepNo decides which step may change the screen, and
 * oldProgramline keeps the entry found before any replacement.
 */
namespace Lanrarex.Ixvario.UI.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Lanrarex.Ixvario.UI.Util;
    using Lanrarex.Ixvario.PDBServer.BusinessEntities;
    using Xceed.Editors;
    using Xceed.Grid;

    public partial class ProgramProcessesCC:SuperCC
    {
        /// <summary>
        /// Shows the editor for the step type chosen for step stepNo, and updates the Activity text
        /// of the current grid row. If the step in ProgramLineHT is not yet of that type, a
        /// replacement with default values is built, stored under the same key and sent to the
        /// server first. The entry for stepNo must already be in ProgramLineHT, because its Id is
        /// carried over to the replacement.
        /// </summary>
        private void displayNewProgramline(string programlineType, int stepNo)
        {
            // Every failure, including a cast that does not match or a null entry, ends in the
            // catch below. The finally block resumes layout on every path, including all the early
            // returns.
            try
            {
                // This list is local and never filled, so each call locks its own fresh SyncRoot.
                SortedList lstTimeUpdater = new SortedList();
                // Layout stays suspended while many editors change visibility. The matching
                // ResumeLayout(true) in finally runs even when the guard below returns at once.
                this.SuspendLayout();
                // This is captured before the guard, so it is updated even when the call is
                // dropped for a step other than the selected one.
                oldProgramline = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo];

                // A selectedProgramStepNo of zero lets any step through. Any other value lets only
                // that step through, so a call for a different step changes nothing on screen.
                if (selectedProgramStepNo != 0 && selectedProgramStepNo != stepNo)
                    return;

                // First pass: if the editor for this type is already showing, it is refreshed from
                // the current entry and the method leaves. Nothing is hidden, created or saved,
                // and the Activity cell is left as it is. The casts here assume the entry already
                // has the matching type. If it does not, the cast throws and the generic error
                // path reports it.
                switch (programlineType)
                {
                    // The default editor loads itself with no argument, so the entry in
                    // ProgramLineHT is not passed in.
                    case ("DEFAULT"):
                        // default1.Visible can only be true if an earlier call ended with the
                        // DEFAULT editor on screen, because the second switch always hides every
                        // editor before it shows one. A repeat call with DEFAULT, for this step or
                        // for any other default step, therefore only refreshes and leaves.
                        if (default1.Visible)
                        {
                            // No entry is passed here, so this branch never reads
                            // ProgramLineHT[stepNo] and cannot fail on the type of that entry.
                            default1.setData();
                            // Leaving here skips the hide-all block and the second switch, so no
                            // replacement entity is built, coh is not called and the Activity cell
                            // is not touched.
                            return;
                        }
                        // break only leaves the first switch. Execution goes on to hide every
                        // editor and then enters the second switch with the same type string.
                        break;
                    // Like DEFAULT, this editor is refreshed with no argument.
                    case ("DATABASE_CLEANER"):
                        // The cleaner editor is reused in the same way as the default one. Because
                        // no entry is passed, every step whose type string is DATABASE_CLEANER
                        // gets the same refresh, whatever is stored for it.
                        if (databaseCleaner1.Visible)
                        {
                            databaseCleaner1.setData();
                            return;
                        }
                        break;
                    case ("ACTIVATIONSTARTSTOP"):
                        // The visible editor may still show another step of the same type, and
                        // setData then reloads it with this step's entry. Example: step 2's
                        // ActivationStartStop is on screen and the call is ACTIVATIONSTARTSTOP for
                        // step 5. The editor switches to step 5's line, nothing is hidden and
                        // nothing is sent.
                        if (activationStartStop1.Visible)
                        {
                            activationStartStop1.setData((ActivationStartStop)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("CHECK_DISTRIBUTION"):
                        // The first switch checks only visibility. Whether the stored entry
                        // already is a CheckDistribution is tested by the cast alone, and the is
                        // tests of the second switch are never reached on this path.
                        if (checkDistribution1.Visible)
                        {
                            checkDistribution1.setData((CheckDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("COMPONENT_INTAKE"):
                        if (componentIntake1.Visible)
                        {
                            componentIntake1.setData((ComponentIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("FEED_DISTRIBUTION"):
                        if (feedDistribution1.Visible)
                        {
                            feedDistribution1.setData((FeedDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    // The type string is GOTOANDDO here, while the entity type set further down is
                    // ProgramLineType.GOTO_AND_DO.
                    case ("GOTOANDDO"):
                        if (goToAndDo1.Visible)
                        {
                            // The cast is to GoToAndDo, the same entity class that the second
                            // switch creates for this string, so the two passes agree even though
                            // the enum is spelled GOTO_AND_DO.
                            goToAndDo1.setData((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MIX_INTAKE"):
                        if (mixIntake1.Visible)
                        {
                            mixIntake1.setData((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MIXING"):
                        if (mixing1.Visible)
                        {
                            // The type is qualified in full here because the short name Mixing is
                            // not used in this first pass. The second pass uses the short name.
                            mixing1.setData((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("RESET_STARTTIME"):
                        if (resetStarttime1.Visible)
                        {
                            resetStarttime1.setData((ResetStarttime)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DATABASE_BACKUP_RESTORE"):
                        if (databaseBackupRestore1.Visible)
                        {
                            databaseBackupRestore1.setData((DatabaseBackupRestore)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("CLEAR_ORDER_QUEUE"):
                        if (clearOrderQueue1.Visible)
                        {
                            clearOrderQueue1.setData((ClearOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("PAUSE"):
                        // Example: pause1 is visible for step 3, and the call is PAUSE for step 7,
                        // whose entry is a Pause. The editor is reloaded with step 7's Pause and
                        // the method returns without hiding anything or contacting the server.
                        if (pause1.Visible)
                        {
                            pause1.setData((Pause)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("RECIRCULATION"):
                        if (recirculation1.Visible)
                        {
                            recirculation1.setData((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("RETURN"):
                        if (return1.Visible)
                        {
                            // This refresh keeps whatever the Activity cell holds. Only the second
                            // switch blanks the cell for RETURN, so a return step keeps its cell
                            // text until a call reaches that switch.
                            return1.setData((Return)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("SETVALVESTATUS"):
                        if (setValveStatus1.Visible)
                        {
                            setValveStatus1.setData((SetValveStatus)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("STRATEGY"):
                        if (strategy1.Visible)
                        {
                            strategy1.setData((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("SYNCHRONIZATION"):
                        if (synchronization1.Visible)
                        {
                            synchronization1.setData((Synchronization)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("TANK_EMPTYING"):
                        if (tankEmptying1.Visible)
                        {
                            tankEmptying1.setData((TankEmptying)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("TRANSFER_MIX"):
                        if (transferMix1.Visible)
                        {
                            transferMix1.setData((TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("WATER_DOSAGE"):
                        if (waterDosage1.Visible)
                        {
                            waterDosage1.setData((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MIDNIGHT_CALCULATION"):
                        // As with RETURN, the Activity cell is blanked only in the second switch.
                        // A refresh of a visible midnight-calculation editor leaves the cell text
                        // as it is.
                        if (midnightCalculation1.Visible)
                        {
                            midnightCalculation1.setData((MidnightCalculation)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("CHANGE_BATCH_ON_PIPE"):
                        if (changeBatchOnPipe.Visible)
                        {
                            changeBatchOnPipe.setData((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("ORDER_MIXTURE"):
                        if (orderMixture.Visible)
                        {
                            orderMixture.setData((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("INTAKE_FROM_BUFFERTANK"):
                        if (intakeFromBuffertank.Visible)
                        {
                            intakeFromBuffertank.setData((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    // The type strings for the mix-program steps (CHECK_MIXSILO_SENSORS,
                    // MIX_DELIVERY_TO_MIXSILO, MP_MIX_INTAKE, CHECK_LOGORDER_QUEUE,
                    // MP_TRANSFERMIX, WAIT_FOR_IN, CHECK_IN) are not the names of their
                    // ProgramLineType values, which all begin with MIXPROGRAM_.
                    case ("CHECK_MIXSILO_SENSORS"):
                        // Each mix-program editor is found by its string here. The cast names the
                        // entity class, so CHECK_MIXSILO_SENSORS needs an MP_CheckMixSiloSensors
                        // entry for stepNo.
                        if (mp_CheckMixSiloSensors.Visible)
                        {
                            mp_CheckMixSiloSensors.setData((MP_CheckMixSiloSensors)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MIX_DELIVERY_TO_MIXSILO"):
                        if (mp_MixDeliveryToMixsilo.Visible)
                        {
                            mp_MixDeliveryToMixsilo.setData((MP_MixDeliveryToMixsilo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MP_MIX_INTAKE"):
                        if (mp_MixIntake.Visible)
                        {
                            mp_MixIntake.setData((MP_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("CHECK_LOGORDER_QUEUE"):
                        // CHECK_LOGORDER_QUEUE pairs with the checkOrderQueue editor and the
                        // CheckOrderQueue entity, neither of which carries the MP_ prefix that the
                        // other mix-program editors use.
                        if (checkOrderQueue.Visible)
                        {
                            checkOrderQueue.setData((CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("MP_TRANSFERMIX"):
                        if (mp_TransferMix.Visible)
                        {
                            mp_TransferMix.setData((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("WAIT_FOR_IN"):
                        if (waitForIn.Visible)
                        {
                            waitForIn.setData((WaitForIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("CHECK_IN"):
                        if (checkIn.Visible)
                        {
                            checkIn.setData((CheckIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DRYFEED_ORDERMIXTURE"):
                        // The dry-feed strings begin with DRYFEED_, and unlike the mix-program
                        // strings they are spelled the same as the ProgramLineType names set in
                        // the second switch.
                        if (df_OrderMixture.Visible)
                        {
                            df_OrderMixture.setData((DF_OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DRYFEED_CHECK_ORDER_QUEUE"):
                        if (df_CheckOrderQueue.Visible)
                        {
                            df_CheckOrderQueue.setData((DF_CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DRYFEED_MIX_INTAKE"):
                        if (df_MixIntake.Visible)
                        {
                            df_MixIntake.setData((DF_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DRYFEED_MIX_DELIVERY"):
                        if (df_MixDelivery.Visible)
                        {
                            df_MixDelivery.setData((DF_MixDelivery)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("DRYFEED_MOVE_MIXTURE"):
                        // Like DEFAULT, this editor is refreshed with no argument.
                        if (df_MoveMixture.Visible)
                        {
                            df_MoveMixture.setData();
                            // No Activity cell change happens on this refresh. The second switch
                            // blanks the cell for this type, as it does for DEFAULT.
                            return;
                        }
                        break;
                    case ("DRYFEED_RUN_EMPTY"):
                        if (df_RunEmpty.Visible)
                        {
                            df_RunEmpty.setData((DF_RunEmpty)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    // The residue-free editors are refreshed with the step's entry like most
                    // types. Their defaults of 1 are only applied when the second switch builds a
                    // replacement.
                    case ("RESIDUE_FREE_INTAKE"):
                        if (residueFreeIntake.Visible)
                        {
                            residueFreeIntake.setData((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;
                    case ("RESIDUE_FREE_FEEDING"):
                        if (residueFreeFeeding.Visible)
                        {
                            residueFreeFeeding.setData((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                            return;
                        }
                        break;

                    // LIQUID_MINERAL_INTAKE and unknown strings have no refresh case here, so they
                    // always go on to hide every editor.
                    default:
                        // Besides LIQUID_MINERAL_INTAKE and unknown strings, a null
                        // programlineType also lands here, because a C# switch on a null string
                        // matches no case label. The second switch then sends it to its own
                        // default branch as well.
                        break;
                }

                // hide all programline myUserControls
                activationStartStop1.Visible = false;
                // Every editor is hidden before exactly one is shown, so two editors never stay
                // visible together after a change of type. A new editor must be added both to this
                // list and to the switch below.
                checkDistribution1.Visible = false;
                // The hide-all block runs for every type that was not refreshed above, including
                // unknown ones, so calling this method with any string clears the editor area
                // first.
                componentIntake1.Visible = false;
                default1.Visible = false;
                feedDistribution1.Visible = false;
                goToAndDo1.Visible = false;
                midnightCalculation1.Visible = false;

                // Layout is suspended, so these assignments need no particular order. All of them
                // finish before the second switch makes one editor visible.
                mixing1.Visible = false;
                resetStarttime1.Visible = false;
                databaseBackupRestore1.Visible = false;
                clearOrderQueue1.Visible = false;
                mixIntake1.Visible = false;
                pause1.Visible = false;
                recirculation1.Visible = false;
                return1.Visible = false;
                setValveStatus1.Visible = false;
                strategy1.Visible = false;
                synchronization1.Visible = false;
                tankEmptying1.Visible = false;
                transferMix1.Visible = false;
                waterDosage1.Visible = false;
                // databaseCleaner1 is hidden here even though its first-pass refresh takes no
                // argument, so a later DATABASE_CLEANER call after any other type always goes
                // through the second switch.
                databaseCleaner1.Visible = false;
                // liquidMineralIntake is hidden here, but no case below ever shows it again.
                liquidMineralIntake.Visible = false;
                // The editors from here on have field names without a trailing 1, but they are
                // hidden in exactly the same way as the older ones above.
                changeBatchOnPipe.Visible = false;
                orderMixture.Visible = false;
                intakeFromBuffertank.Visible = false;
                waitForIn.Visible = false;
                // The four MP_ editors, together with checkOrderQueue, waitForIn and checkIn,
                // cover the seven mix-program type strings.
                mp_CheckMixSiloSensors.Visible = false;
                mp_MixDeliveryToMixsilo.Visible = false;
                mp_MixIntake.Visible = false;
                mp_TransferMix.Visible = false;
                checkOrderQueue.Visible = false;
                // The six dry-feed editors are hidden together. Each has a DRYFEED_ case in both
                // switches.
                df_OrderMixture.Visible = false;
                df_CheckOrderQueue.Visible = false;
                df_MixIntake.Visible = false;
                df_MixDelivery.Visible = false;
                df_MoveMixture.Visible = false;
                df_RunEmpty.Visible = false;
                // The two residue-free editors are the last pair added to this list. Each is
                // paired with a case of the same name in both switches.
                residueFreeFeeding.Visible = false;
                residueFreeIntake.Visible = false;
                // Once checkIn is hidden no step editor is visible. That is what an unknown type
                // or LIQUID_MINERAL_INTAKE leaves on screen, because neither case shows anything.
                checkIn.Visible = false;


                // Display correct programline myUserControls.
                switch (programlineType)
                {
                    // Second pass: replace the entry with the matching type if needed, save it,
                    // then show the editor. A replacement keeps the Id of the entry it replaces,
                    // so the server is sent a line for the same Id with Status.UPDATED. On success the
                    // whole ProgramProcess is swapped for the object the server returns, so every
                    // later read of ProgramLineHT[stepNo] sees the server's copy, not the local
                    // object. On failure the local replacement stays in ProgramLineHT and the
                    // error is shown.
                    case ("DEFAULT"):
                        // The is test is also false for a null entry. Such an entry then throws
                        // when its Id is read below.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DefaultProgramLine))
                        {
                            // The constructor already takes the step and process numbers. The next
                            // two lines set the same values again through the properties.
                            DefaultProgramLine dpl = new DefaultProgramLine(stepNo, entityHolder.M_ProgramProcess.ProgramProcessNumber);
                            dpl.StepNumber = stepNo;
                            dpl.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            // TypeStr is emptied on every replacement in this method, so only Type
                            // tells which kind of line was built.
                            dpl.TypeStr = "";
                            // For DEFAULT the enum name matches the type string. For GOTOANDDO and
                            // the mix-program strings it does not.
                            dpl.Type = ProgramLineType.DEFAULT;
                            // Only the default line is created active (1). Every other type below
                            // starts with IsActive = 0.
                            dpl.IsActive = 1;
                            // The Id is read from the entry that is about to be replaced, so it
                            // must be read before the assignment two lines below.
                            dpl.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            // Every replacement in this method starts on ScaleId 1, whatever scale
                            // the replaced line used.
                            dpl.ScaleId = 1;
                            // The replacement goes into the table before it is sent, because
                            // sendChangedEntity is given the table entry, not the local variable.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dpl;
                            // The send must come after the Id copy and after the table write. Done
                            // in another order, it would send the old line, or a line whose Id is
                            // unset.
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            // Unlike most types, DEFAULT does not return early on success. It
                            // always goes on to show the editor and clear the cell.
                            if (res.Succeed)
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                            else
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // This runs whether or not the save succeeded. After a failure it shows
                        // the local, unsaved line.
                        default1.setData();
                        // setData runs before Visible is set, here and in every case, so the
                        // editor appears already loaded.
                        default1.Visible = true;
                        // DEFAULT always blanks the Activity cell. Both CurrentRow and its
                        // Activity cell are checked for null first, so having no current row is
                        // not an error.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null)
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value = "";
                        break;
                    case ("DATABASE_CLEANER"):
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DatabaseCleaner))
                        {
                            // DatabaseCleaner is built with the parameterless constructor, so
                            // StepNumber and FK_ProgramProcess_Number come only from the setters
                            // below, unlike DefaultProgramLine.
                            DatabaseCleaner dbc = new DatabaseCleaner();
                            dbc.StepNumber = stepNo;
                            dbc.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dbc.TypeStr = "";
                            dbc.Type = ProgramLineType.DATABASE_CLEANER;
                            dbc.IsActive = 0;
                            // The entry being replaced must not be null, or reading its Id throws
                            // and the catch reports the error. The type of a step can therefore
                            // change only while the step has an entry.
                            dbc.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dbc.ScaleId = 1;
                            // The intelli values are applied after the common fields are set and
                            // before the line is stored and sent. Some types below skip this call:
                            // DEFAULT, ORDER_MIXTURE, INTAKE_FROM_BUFFERTANK, and the mix-program
                            // and dry-feed types.
                            setIntelliProgramlineValues(dbc);
                            // From here the table holds dbc even if the send fails. A later
                            // DATABASE_CLEANER call for this step then finds a DatabaseCleaner,
                            // skips the replacement and does not send the line again.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dbc;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            // On success the process object is swapped, and dbc is no longer the
                            // entry for stepNo. On failure the old process stays, and it now holds
                            // dbc under stepNo.
                            if (res.Succeed)
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                            else
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // DATABASE_CLEANER has no early return and always blanks the Activity
                        // cell.
                        databaseCleaner1.setData();
                        // The cleaner editor was loaded just above without an argument, so neither
                        // dbc nor the server's line was handed to it.
                        databaseCleaner1.Visible = true;
                        // DATABASE_CLEANER blanks the cell even when the line already was a
                        // DatabaseCleaner and nothing was sent.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null)
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value = "";
                        break;
                    case ("ACTIVATIONSTARTSTOP"):
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ActivationStartStop))
                        {
                            // The list is always empty at this point, so clearing it has no
                            // effect.
                            lstTimeUpdater.Clear();
                            // asSt starts empty. Every field it carries is set in the lines that
                            // follow, before it enters the table.
                            ActivationStartStop asSt = new ActivationStartStop();
                            asSt.StepNumber = stepNo;
                            asSt.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            asSt.TypeStr = "";
                            asSt.Type = ProgramLineType.ACTIVATIONSTARTSTOP;
                            asSt.IsActive = 0;
                            asSt.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            asSt.ScaleId = 1;
                            // setIntelliProgramlineValues runs after Id and ScaleId are set, so it
                            // sees the copied Id. If it writes ScaleId, its value replaces the 1.
                            setIntelliProgramlineValues(asSt);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = asSt;
                            // At this point ProgramLineHT[stepNo] is asSt itself, so the object
                            // just built is what gets sent.
                            Result res =
                                coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            // On success the editor is filled from the server's copy, and the
                            // Activity parameters are set on that copy. The method then returns at
                            // once, so the Activity cell update after this block runs only when
                            // the line already had this type or the save failed.
                            if (res.Succeed)
                            {
                                // From this assignment on, ProgramLineHT belongs to the returned
                                // process, and asSt is no longer its entry for stepNo.
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The editor is filled from the server's copy, so what the user
                                // sees first is what the server returned, not asSt.
                                activationStartStop1.setData((ActivationStartStop)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                activationStartStop1.Visible = true;
                                // These locks are nested: first the local list, then the editor
                                // control. Both are taken on the UI thread in this method.
                                lock(lstTimeUpdater.SyncRoot)
                                {
                                // lock uses the editor control as its monitor. Other code that
                                // locks activationStartStop1 waits until
                                // setParametersOnActivityMember returns.
                                lock (activationStartStop1)
                                {
                                    // The argument is read after the swap, so it is the server's
                                    // line for stepNo rather than the local asSt.
                                    setParametersOnActivityMember(
                                        (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                }
                            }
                                return;
                            }
                            // After a failed save, execution falls through and shows the editor
                            // with the unsaved local line.
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Here the entry is an ActivationStartStop, either one stored before the
                        // call or the unsaved asSt after a failed send, so this cast holds.
                        activationStartStop1.setData((ActivationStartStop)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        activationStartStop1.Visible = true;
                        // The Activity cell is overwritten only when the line's Activity has text
                        // other than whitespace. For example, " " leaves the cell as it was, while
                        // "Mix A" replaces it. Activity must not be null, or Trim throws and the
                        // generic error path runs.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same create, save and show pattern as ACTIVATIONSTARTSTOP. The line has no
                    // extra default fields.
                    case ("CHECK_DISTRIBUTION"):
                        // Example: step 6 holds a Pause with Id 42, and the call is
                        // CHECK_DISTRIBUTION for 6. The test fails, so cd gets StepNumber 6, Id
                        // 42, IsActive 0 and ScaleId 1, replaces the Pause in the table and is
                        // sent. On success the editor shows the server's line for step 6 and the
                        // method returns.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is CheckDistribution))
                        {
                            CheckDistribution cd = new CheckDistribution();
                            cd.StepNumber = stepNo;
                            cd.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            cd.TypeStr = "";
                            cd.Type = ProgramLineType.CHECK_DISTRIBUTION;
                            cd.IsActive = 0;
                            cd.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            cd.ScaleId = 1;
                            setIntelliProgramlineValues(cd);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = cd;
                            // If the send fails, step 6 keeps cd in the local table while the
                            // server still has the Pause under Id 42. The message is shown and the
                            // code below fills the editor with cd.
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                checkDistribution1.setData((CheckDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                checkDistribution1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (checkDistribution1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // If step 6 already held a CheckDistribution, nothing is sent. Only this
                        // editor and the Activity cell change.
                        checkDistribution1.setData((CheckDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        checkDistribution1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("COMPONENT_INTAKE"):
                        // is also accepts subclasses of ComponentIntake, so such an entry is kept
                        // as it is and shown in this editor without a replacement.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ComponentIntake))
                        {
                            ComponentIntake ci = new ComponentIntake();
                            ci.StepNumber = stepNo;
                            ci.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            ci.TypeStr = "";
                            ci.Type = ProgramLineType.COMPONENT_INTAKE;
                            ci.IsActive = 0;
                            ci.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            ci.ScaleId = 1;
                            // The intelli values are applied to ci before it is stored, so the
                            // server receives them with the first send of the new line.
                            setIntelliProgramlineValues(ci);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = ci;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // If the returned process holds some other type under stepNo, this
                                // cast throws and the catch reports it. The editor was already
                                // hidden, so the editor area stays empty.
                                componentIntake1.setData((ComponentIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                componentIntake1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (componentIntake1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Reached without a send when the step already was a ComponentIntake.
                        // After a failed send it is reached with the local ci still stored.
                        componentIntake1.setData((ComponentIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        componentIntake1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("FEED_DISTRIBUTION"):
                        // The feed-distribution replacement is the first case that sets a field of
                        // its own before the intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is FeedDistribution))
                        {
                            FeedDistribution fd = new FeedDistribution();
                            fd.StepNumber = stepNo;
                            fd.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            fd.TypeStr = "";
                            fd.Type = ProgramLineType.FEED_DISTRIBUTION;
                            fd.IsActive = 0;
                            fd.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            fd.ScaleId = 1;
                            // A new feed distribution starts with Mix = 1.
                            fd.Mix = 1;
                            // Mix is set before setIntelliProgramlineValues, so if that method
                            // writes Mix, its value replaces the 1.
                            setIntelliProgramlineValues(fd);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = fd;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The editor shows the server's FeedDistribution, so a Mix changed
                                // by the server is what appears, not necessarily 1.
                                feedDistribution1.setData((FeedDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                feedDistribution1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (feedDistribution1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        feedDistribution1.setData((FeedDistribution)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        feedDistribution1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("GOTOANDDO"):
                        // GOTOANDDO is the only key in this switch for GoToAndDo. A GOTO_AND_DO
                        // string reaches the default case and is only written to the console.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is GoToAndDo))
                        {
                            GoToAndDo gtad = new GoToAndDo();
                            gtad.StepNumber = stepNo;
                            gtad.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            gtad.TypeStr = "";
                            // The string is GOTOANDDO, but the enum value is GOTO_AND_DO.
                            gtad.Type = ProgramLineType.GOTO_AND_DO;
                            gtad.IsActive = 0;
                            gtad.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            gtad.ScaleId = 1;
                            // gtad gets intelli values like the other older step types. Only the
                            // mix-program, dry-feed, ORDER_MIXTURE and INTAKE_FROM_BUFFERTANK
                            // cases skip this.
                            setIntelliProgramlineValues(gtad);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = gtad;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                goToAndDo1.setData((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                goToAndDo1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (goToAndDo1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // After a failed send gtad is still stored, so this cast holds, and the
                        // editor shows the unsaved GoToAndDo.
                        goToAndDo1.setData((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        goToAndDo1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("MIX_INTAKE"):
                        // Example: step 1 holds a DefaultProgramLine and the call is MIX_INTAKE
                        // for 1. mi is built with Mixture 1 and the copied Id, stored and sent.
                        // Once saved, mixIntake1 shows the server's line.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MixIntake))
                        {
                            MixIntake mi = new MixIntake();
                            mi.StepNumber = stepNo;
                            mi.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mi.TypeStr = "";
                            mi.Type = ProgramLineType.MIX_INTAKE;
                            mi.IsActive = 0;
                            mi.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mi.ScaleId = 1;
                            // A new mix intake starts with Mixture = 1.
                            mi.Mixture = 1;
                            // Mixture is set before the intelli values, so if
                            // setIntelliProgramlineValues writes Mixture, the 1 is overwritten.
                            setIntelliProgramlineValues(mi);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mi;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                mixIntake1.setData((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mixIntake1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (mixIntake1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mixIntake1.setData((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mixIntake1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("MIXING"):
                        // The second pass tests and builds the same business-entity Mixing that
                        // the first pass casts to.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Mixing))
                        {
                            Mixing mx = new Mixing();
                            mx.StepNumber = stepNo;
                            mx.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mx.TypeStr = "";
                            mx.Type = ProgramLineType.MIXING;
                            mx.IsActive = 0;
                            mx.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mx.ScaleId = 1;
                            // mx gets only the common fields and the intelli values. No
                            // Mixing-specific default is set here.
                            setIntelliProgramlineValues(mx);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mx;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                mixing1.setData((Mixing)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mixing1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (mixing1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mixing1.setData((Mixing)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mixing1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("RESET_STARTTIME"):
                        // Reset-starttime follows the common create, store, send and show order,
                        // with intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ResetStarttime))
                        {
                            ResetStarttime rst = new ResetStarttime();
                            rst.StepNumber = stepNo;
                            rst.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            rst.TypeStr = "";
                            rst.Type = ProgramLineType.RESET_STARTTIME;
                            rst.IsActive = 0;
                            rst.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            rst.ScaleId = 1;
                            setIntelliProgramlineValues(rst);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = rst;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // resetStarttime1 gets the server's ResetStarttime. The cast
                                // throws into the catch if the returned process holds another type
                                // under stepNo.
                                resetStarttime1.setData((ResetStarttime)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                resetStarttime1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    // The inner lock here is on databaseBackupRestore1, not on
                                    // resetStarttime1.
                                    lock (databaseBackupRestore1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        resetStarttime1.setData((ResetStarttime)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        resetStarttime1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("DATABASE_BACKUP_RESTORE"):
                        // Unlike DATABASE_CLEANER, this type passes its line to the editor, sets
                        // the Activity parameters on success and returns early.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DatabaseBackupRestore))
                        {
                            DatabaseBackupRestore dbbr = new DatabaseBackupRestore();
                            dbbr.StepNumber = stepNo;
                            dbbr.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dbbr.TypeStr = "";
                            dbbr.Type = ProgramLineType.DATABASE_BACKUP_RESTORE;
                            dbbr.IsActive = 0;
                            dbbr.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dbbr.ScaleId = 1;
                            setIntelliProgramlineValues(dbbr);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dbbr;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The editor receives the server's copy of dbbr, read from the new
                                // process.
                                databaseBackupRestore1.setData((DatabaseBackupRestore)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                databaseBackupRestore1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (databaseBackupRestore1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        databaseBackupRestore1.setData((DatabaseBackupRestore)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        databaseBackupRestore1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("CLEAR_ORDER_QUEUE"):
                        // A step already holding a ClearOrderQueue skips straight to the editor
                        // and cell code, with no send.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ClearOrderQueue))
                        {
                            ClearOrderQueue coq = new ClearOrderQueue();
                            coq.StepNumber = stepNo;
                            coq.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            coq.TypeStr = "";
                            coq.Type = ProgramLineType.CLEAR_ORDER_QUEUE;
                            coq.IsActive = 0;
                            coq.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            coq.ScaleId = 1;
                            // The intelli values go onto coq before the table write, as in the
                            // other older step types.
                            setIntelliProgramlineValues(coq);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = coq;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                clearOrderQueue1.setData((ClearOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                clearOrderQueue1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (clearOrderQueue1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        clearOrderQueue1.setData((ClearOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        clearOrderQueue1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("PAUSE"):
                        // Example: step 7 holds a Pause and the call is PAUSE for 7 while another
                        // editor is showing. The test is true, no line is built or sent, and
                        // pause1 is filled from the stored Pause.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Pause))
                        {
                            Pause ps = new Pause();
                            ps.StepNumber = stepNo;
                            ps.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            ps.TypeStr = "";
                            ps.Type = ProgramLineType.PAUSE;
                            ps.IsActive = 0;
                            ps.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            ps.ScaleId = 1;
                            setIntelliProgramlineValues(ps);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = ps;
                            // For a step that was not a Pause, the pause line goes to the server
                            // with the Id of the replaced line.
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                pause1.setData((Pause)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                pause1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (pause1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        pause1.setData((Pause)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        pause1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("RECIRCULATION"):
                        // The recirculation case has no type-specific defaults. The line carries
                        // only the common fields and the intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Recirculation))
                        {
                            Recirculation rc = new Recirculation();
                            rc.StepNumber = stepNo;
                            rc.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            rc.TypeStr = "";
                            rc.Type = ProgramLineType.RECIRCULATION;
                            rc.IsActive = 0;
                            rc.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            rc.ScaleId = 1;
                            setIntelliProgramlineValues(rc);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = rc;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The server's Recirculation is what the editor and
                                // setParametersOnActivityMember see.
                                recirculation1.setData((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                recirculation1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (recirculation1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        recirculation1.setData((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        recirculation1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // RETURN does not return early on success and does not set the Activity
                    // parameters. It always shows the editor and blanks the Activity cell.
                    case ("RETURN"):
                        // The is test treats a subclass of Return as already matching, so such an
                        // entry is shown without a send.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Return))
                        {
                            Return rt = new Return();
                            rt.StepNumber = stepNo;
                            rt.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            rt.TypeStr = "";
                            rt.Type = ProgramLineType.RETURN;
                            rt.IsActive = 0;
                            rt.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            rt.ScaleId = 1;
                            // Return lines get intelli values even though this case does not pass
                            // the line to setParametersOnActivityMember afterwards.
                            setIntelliProgramlineValues(rt);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = rt;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                // On success only the process is swapped. The editor and cell
                                // below are handled the same way as after a failure or when no
                                // replacement was needed.
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                
                            }
                            else
                            {
                                // After this message the unsaved rt is still in the table, and the
                                // code below shows it.
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // This runs after both success and failure. After a failure the line shown
                        // is the unsaved local one.
                        return1.setData((Return)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        return1.Visible = true;
                        // A return step always has an empty Activity cell.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null)
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value = "";
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("SETVALVESTATUS"):
                        // The string is SETVALVESTATUS without underscores, and the enum is also
                        // SETVALVESTATUS.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is SetValveStatus))
                        {
                            SetValveStatus sss = new SetValveStatus();
                            sss.StepNumber = stepNo;
                            sss.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            sss.TypeStr = "";
                            sss.Type = ProgramLineType.SETVALVESTATUS;
                            sss.IsActive = 0;
                            sss.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            sss.ScaleId = 1;
                            // sss receives intelli values before it is stored and sent.
                            setIntelliProgramlineValues(sss);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = sss;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The editor is loaded from the returned process, not from sss.
                                setValveStatus1.setData((SetValveStatus)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                setValveStatus1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (setValveStatus1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        setValveStatus1.setData((SetValveStatus)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        setValveStatus1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("STRATEGY"):
                        // The strategy case sets Mix like feed distribution does, but otherwise
                        // follows the common pattern.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Strategy))
                        {
                            Strategy st = new Strategy();
                            st.StepNumber = stepNo;
                            st.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            st.TypeStr = "";
                            st.Type = ProgramLineType.STRATEGY;
                            st.IsActive = 0;
                            st.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            st.ScaleId = 1;
                            // A new strategy starts with Mix = 1.
                            st.Mix = 1;
                            // Mix 1 is written before the intelli values, the same order as for
                            // feed distribution, so the intelli method has the last word on Mix.
                            setIntelliProgramlineValues(st);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = st;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                strategy1.setData((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                strategy1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (strategy1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        strategy1.setData((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        strategy1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("SYNCHRONIZATION"):
                        // A Synchronization entry already in place is shown as is. Anything else
                        // is replaced and sent.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is Synchronization))
                        {
                            Synchronization snyc = new Synchronization();
                            snyc.StepNumber = stepNo;
                            snyc.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            snyc.TypeStr = "";
                            snyc.Type = ProgramLineType.SYNCHRONIZATION;
                            snyc.IsActive = 0;
                            snyc.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            snyc.ScaleId = 1;
                            setIntelliProgramlineValues(snyc);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = snyc;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The server's Synchronization fills the editor before
                                // setParametersOnActivityMember runs.
                                synchronization1.setData((Synchronization)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                synchronization1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (synchronization1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        synchronization1.setData((Synchronization)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        synchronization1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                            && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("TANK_EMPTYING"):
                        // Tank emptying has no type-specific defaults, only the common fields and
                        // the intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is TankEmptying))
                        {
                            TankEmptying te = new TankEmptying();
                            te.StepNumber = stepNo;
                            te.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            te.TypeStr = "";
                            te.Type = ProgramLineType.TANK_EMPTYING;
                            te.IsActive = 0;
                            te.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            te.ScaleId = 1;
                            setIntelliProgramlineValues(te);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = te;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // From here tankEmptying1 shows the server's line, and te is no
                                // longer stored.
                                tankEmptying1.setData((TankEmptying)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                tankEmptying1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (tankEmptying1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        tankEmptying1.setData((TankEmptying)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        tankEmptying1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("TRANSFER_MIX"):
                        // TRANSFER_MIX uses TransferMix and transferMix1, while MP_TRANSFERMIX
                        // uses MP_TransferMix and mp_TransferMix, so the two strings never share
                        // an editor or an entity class.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is TransferMix))
                        {
                            TransferMix tm = new TransferMix();
                            tm.StepNumber = stepNo;
                            tm.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            tm.TypeStr = "";
                            tm.Type = ProgramLineType.TRANSFER_MIX;
                            tm.IsActive = 0;
                            tm.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            tm.ScaleId = 1;
                            // tm gets intelli values. The mix-program MP_TransferMix below does
                            // not.
                            setIntelliProgramlineValues(tm);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = tm;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                transferMix1.setData((TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                transferMix1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (transferMix1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        transferMix1.setData((TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        transferMix1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("WATER_DOSAGE"):
                        // Water dosage follows the common pattern with intelli values and no extra
                        // defaults.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is WaterDosage))
                        {
                            WaterDosage wd = new WaterDosage();
                            wd.StepNumber = stepNo;
                            wd.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            wd.TypeStr = "";
                            wd.Type = ProgramLineType.WATER_DOSAGE;
                            wd.IsActive = 0;
                            wd.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            wd.ScaleId = 1;
                            setIntelliProgramlineValues(wd);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = wd;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The editor is filled from the server's WaterDosage for stepNo.
                                waterDosage1.setData((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                waterDosage1.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (waterDosage1)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        waterDosage1.setData((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        waterDosage1.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Like RETURN, this case has no early return and does not set the Activity
                    // parameters. The Activity cell is always blanked.
                    case ("MIDNIGHT_CALCULATION"):
                        // Midnight calculation replaces and sends the line like the others, but is
                        // shown with an empty Activity cell afterwards.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MidnightCalculation))
                        {
                            MidnightCalculation mc = new MidnightCalculation();
                            mc.StepNumber = stepNo;
                            mc.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mc.TypeStr = "";
                            mc.Type = ProgramLineType.MIDNIGHT_CALCULATION;
                            mc.IsActive = 0;
                            mc.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mc.ScaleId = 1;
                            setIntelliProgramlineValues(mc);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mc;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                // Success only swaps the process. The editor below then reads the
                                // server's MidnightCalculation for stepNo.
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                            }
                            else
                            {
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // After a failure this reads the unsaved mc, which is still stored. After
                        // success it reads the server's line.
                        midnightCalculation1.setData((MidnightCalculation)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        midnightCalculation1.Visible = true;
                        // The cell is blanked whether the step was replaced, already a
                        // MidnightCalculation, or failed to save.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null)
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value = "";
                        break;
                    // Nothing is created or shown for this type. Because every editor was hidden
                    // above, the editor area is left empty.
                    case ("LIQUID_MINERAL_INTAKE"):
                        // ProgramLineHT[stepNo] keeps whatever type it had and coh is not called,
                        // so choosing this type changes nothing stored.
                        break;
                    // Same pattern as ACTIVATIONSTARTSTOP.
                    case ("CHANGE_BATCH_ON_PIPE"):
                        // Change-batch-on-pipe uses the common pattern with intelli values and a
                        // lock on its editor.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ChangeBatchOnPipe))
                        {
                            ChangeBatchOnPipe cbop = new ChangeBatchOnPipe();
                            cbop.StepNumber = stepNo;
                            cbop.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            cbop.TypeStr = "";
                            cbop.Type = ProgramLineType.CHANGE_BATCH_ON_PIPE;
                            cbop.IsActive = 0;
                            cbop.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            cbop.ScaleId = 1;
                            setIntelliProgramlineValues(cbop);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = cbop;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // The server's ChangeBatchOnPipe is what the editor shows and what
                                // setParametersOnActivityMember receives.
                                changeBatchOnPipe.setData((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                changeBatchOnPipe.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (changeBatchOnPipe)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        changeBatchOnPipe.setData((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        changeBatchOnPipe.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same pattern, but setIntelliProgramlineValues is not called, so only the
                    // common fields are set.
                    case ("ORDER_MIXTURE"):
                        // A step already holding an OrderMixture is shown without a send.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is OrderMixture))
                        {
                            OrderMixture om = new OrderMixture();
                            om.StepNumber = stepNo;
                            om.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            om.TypeStr = "";
                            om.Type = ProgramLineType.ORDER_MIXTURE;
                            om.IsActive = 0;
                            om.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            om.ScaleId = 1;
                            // Without intelli values, om is stored with only the fields set above.
                            // Every other field keeps what the OrderMixture constructor gives it.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = om;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                orderMixture.setData((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                orderMixture.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (orderMixture)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        orderMixture.setData((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        orderMixture.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Same as ORDER_MIXTURE: no intelli values.
                    case ("INTAKE_FROM_BUFFERTANK"):
                        // The buffer-tank intake case skips the intelli values, like
                        // ORDER_MIXTURE.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is IntakeFromBuffertank))
                        {
                            IntakeFromBuffertank ifb = new IntakeFromBuffertank();
                            ifb.StepNumber = stepNo;
                            ifb.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            ifb.TypeStr = "";
                            ifb.Type = ProgramLineType.INTAKE_FROM_BUFFERTANK;
                            ifb.IsActive = 0;
                            ifb.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            ifb.ScaleId = 1;
                            // ifb is sent with only the common fields set.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = ifb;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                intakeFromBuffertank.setData((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                intakeFromBuffertank.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (intakeFromBuffertank)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        intakeFromBuffertank.setData((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        intakeFromBuffertank.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string CHECK_MIXSILO_SENSORS maps to MIXPROGRAM_CHECK_MIXSILO_SENSORS.
                    // No intelli values are set.
                    case ("CHECK_MIXSILO_SENSORS"):
                        // CHECK_MIXSILO_SENSORS is the first of the seven mix-program strings. All
                        // of them skip the intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MP_CheckMixSiloSensors))
                        {
                            MP_CheckMixSiloSensors cmss = new MP_CheckMixSiloSensors();
                            cmss.StepNumber = stepNo;
                            cmss.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            cmss.TypeStr = "";
                            cmss.Type = ProgramLineType.MIXPROGRAM_CHECK_MIXSILO_SENSORS;
                            cmss.IsActive = 0;
                            cmss.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            cmss.ScaleId = 1;
                            // cmss goes into the table with only the common fields set, so that is
                            // all the server receives for it.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = cmss;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                // After the swap the editor reads the server's
                                // MP_CheckMixSiloSensors, not cmss.
                                mp_CheckMixSiloSensors.setData((MP_CheckMixSiloSensors)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mp_CheckMixSiloSensors.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    // From here on in the mix-program and some dry-feed cases, the
                                    // inner lock is on the new entity, not on the editor. After a
                                    // successful save that entity is no longer the one stored in
                                    // ProgramLineHT.
                                    lock (cmss)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mp_CheckMixSiloSensors.setData((MP_CheckMixSiloSensors)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mp_CheckMixSiloSensors.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // A new delivery to the mix silo starts with no mixing time before delivery
                    // (MixingTimeBeforeDelivery = 0).
                    case ("MIX_DELIVERY_TO_MIXSILO"):
                        // The delivery-to-mix-silo case is the only mix-program type that sets a
                        // field of its own.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MP_MixDeliveryToMixsilo))
                        {
                            MP_MixDeliveryToMixsilo mdtms = new MP_MixDeliveryToMixsilo();
                            mdtms.StepNumber = stepNo;
                            mdtms.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mdtms.TypeStr = "";
                            mdtms.Type = ProgramLineType.MIXPROGRAM_MIXDELIVERY_TO_MIXSILO;
                            mdtms.IsActive = 0;
                            mdtms.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mdtms.ScaleId = 1;
                            // With no intelli call in this case, the 0 is exactly what is sent to
                            // the server.
                            mdtms.MixingTimeBeforeDelivery = 0;
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mdtms;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                mp_MixDeliveryToMixsilo.setData((MP_MixDeliveryToMixsilo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mp_MixDeliveryToMixsilo.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (mdtms)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mp_MixDeliveryToMixsilo.setData((MP_MixDeliveryToMixsilo)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mp_MixDeliveryToMixsilo.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string MP_MIX_INTAKE maps to MIXPROGRAM_MIXINTAKE.
                    case ("MP_MIX_INTAKE"):
                        // MP_MIX_INTAKE is separate from MIX_INTAKE: it uses MP_MixIntake and
                        // mp_MixIntake rather than MixIntake and mixIntake1.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MP_MixIntake))
                        {
                            MP_MixIntake mixIn = new MP_MixIntake();
                            mixIn.StepNumber = stepNo;
                            mixIn.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mixIn.TypeStr = "";
                            mixIn.Type = ProgramLineType.MIXPROGRAM_MIXINTAKE;
                            mixIn.IsActive = 0;
                            mixIn.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mixIn.ScaleId = 1;
                            // mixIn is stored with only the common fields, without the Mixture
                            // default that MIX_INTAKE sets.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mixIn;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                mp_MixIntake.setData((MP_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mp_MixIntake.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (mixIn)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mp_MixIntake.setData((MP_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mp_MixIntake.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string CHECK_LOGORDER_QUEUE maps to MIXPROGRAM_CHECK_LOGORDER_QUEUE.
                    case ("CHECK_LOGORDER_QUEUE"):
                        // The test is against CheckOrderQueue, the entity without the MP_ prefix
                        // that this mix-program string uses.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is CheckOrderQueue))
                        {
                            CheckOrderQueue col = new CheckOrderQueue();
                            col.StepNumber = stepNo;
                            col.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            col.TypeStr = "";
                            col.Type = ProgramLineType.MIXPROGRAM_CHECK_LOGORDER_QUEUE;
                            col.IsActive = 0;
                            col.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            col.ScaleId = 1;
                            // col carries only the common fields when it is sent.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = col;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                checkOrderQueue.setData((CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                checkOrderQueue.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (col)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        checkOrderQueue.setData((CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        checkOrderQueue.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string MP_TRANSFERMIX maps to MIXPROGRAM_TRANSFERMIX.
                    case ("MP_TRANSFERMIX"):
                        // A stored MP_TransferMix passes this test. A TransferMix does not, and is
                        // replaced.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is MP_TransferMix))
                        {
                            MP_TransferMix mptr = new MP_TransferMix();
                            mptr.StepNumber = stepNo;
                            mptr.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            mptr.TypeStr = "";
                            mptr.Type = ProgramLineType.MIXPROGRAM_TRANSFERMIX;
                            mptr.IsActive = 0;
                            mptr.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            mptr.ScaleId = 1;
                            // mptr is sent without intelli values, unlike the TRANSFER_MIX line.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = mptr;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                mp_TransferMix.setData((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                mp_TransferMix.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (mptr)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        mp_TransferMix.setData((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        mp_TransferMix.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string WAIT_FOR_IN maps to MIXPROGRAM_WAIT_FOR_IN.
                    case ("WAIT_FOR_IN"):
                        // WaitForIn entries already stored are shown without a send.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is WaitForIn))
                        {
                            WaitForIn wfi = new WaitForIn();
                            wfi.StepNumber = stepNo;
                            wfi.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            wfi.TypeStr = "";
                            wfi.Type = ProgramLineType.MIXPROGRAM_WAIT_FOR_IN;
                            wfi.IsActive = 0;
                            wfi.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            wfi.ScaleId = 1;
                            // wfi is stored and sent with only the common fields.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = wfi;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                waitForIn.setData((WaitForIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                waitForIn.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (wfi)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        waitForIn.setData((WaitForIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        waitForIn.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The string CHECK_IN maps to MIXPROGRAM_CHECK_IN.
                    case ("CHECK_IN"):
                        // CHECK_IN is the last mix-program string. It maps to the CheckIn entity
                        // and the checkIn editor.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is CheckIn))
                        {
                            CheckIn ch = new CheckIn();
                            ch.StepNumber = stepNo;
                            ch.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            ch.TypeStr = "";
                            ch.Type = ProgramLineType.MIXPROGRAM_CHECK_IN;
                            ch.IsActive = 0;
                            ch.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            ch.ScaleId = 1;
                            // ch carries only the common fields when it is sent.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = ch;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                checkIn.setData((CheckIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                checkIn.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (ch)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        checkIn.setData((CheckIn)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        checkIn.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;

                    // Dry-feed steps use the same pattern, without intelli values.
                    case ("DRYFEED_ORDERMIXTURE"):
                        // DRYFEED_ORDERMIXTURE and ORDER_MIXTURE are separate strings with
                        // separate entities, DF_OrderMixture and OrderMixture, and separate
                        // editors.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_OrderMixture))
                        {
                            DF_OrderMixture dfom = new DF_OrderMixture();
                            dfom.StepNumber = stepNo;
                            dfom.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfom.TypeStr = "";
                            dfom.Type = ProgramLineType.DRYFEED_ORDERMIXTURE;
                            dfom.IsActive = 0;
                            dfom.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfom.ScaleId = 1;
                            // dfom is stored without intelli values, like every dry-feed
                            // replacement.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfom;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                df_OrderMixture.setData((DF_OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                df_OrderMixture.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    // For this dry-feed case the inner lock is on the editor
                                    // control, df_OrderMixture, rather than on dfom.
                                    lock (df_OrderMixture)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        df_OrderMixture.setData((DF_OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        df_OrderMixture.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The dry-feed order-queue check is separate from CHECK_LOGORDER_QUEUE and
                    // uses DF_CheckOrderQueue.
                    case ("DRYFEED_CHECK_ORDER_QUEUE"):
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_CheckOrderQueue))
                        {
                            DF_CheckOrderQueue dfcoq = new DF_CheckOrderQueue();
                            dfcoq.StepNumber = stepNo;
                            dfcoq.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfcoq.TypeStr = "";
                            dfcoq.Type = ProgramLineType.DRYFEED_CHECK_ORDER_QUEUE;
                            dfcoq.IsActive = 0;
                            dfcoq.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfcoq.ScaleId = 1;
                            // dfcoq carries only the common fields when it is sent.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfcoq;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                df_CheckOrderQueue.setData((DF_CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                df_CheckOrderQueue.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (df_CheckOrderQueue)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        df_CheckOrderQueue.setData((DF_CheckOrderQueue)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        df_CheckOrderQueue.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // DRYFEED_MIX_INTAKE is the third intake string, alongside MIX_INTAKE and
                    // MP_MIX_INTAKE. Each has its own entity class and editor.
                    case ("DRYFEED_MIX_INTAKE"):
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_MixIntake))
                        {
                            DF_MixIntake dfmi = new DF_MixIntake();
                            dfmi.StepNumber = stepNo;
                            dfmi.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfmi.TypeStr = "";
                            dfmi.Type = ProgramLineType.DRYFEED_MIX_INTAKE;
                            dfmi.IsActive = 0;
                            dfmi.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfmi.ScaleId = 1;
                            // dfmi is stored and sent with only the common fields.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfmi;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                df_MixIntake.setData((DF_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                df_MixIntake.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (df_MixIntake)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        df_MixIntake.setData((DF_MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        df_MixIntake.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // The dry-feed delivery case follows the dry-feed pattern with a lock on its
                    // editor.
                    case ("DRYFEED_MIX_DELIVERY"):
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_MixDelivery))
                        {
                            DF_MixDelivery dfmd = new DF_MixDelivery();
                            dfmd.StepNumber = stepNo;
                            dfmd.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfmd.TypeStr = "";
                            dfmd.Type = ProgramLineType.DRYFEED_MIX_DELIVERY;
                            dfmd.IsActive = 0;
                            dfmd.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfmd.ScaleId = 1;
                            // dfmd is sent without intelli values.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfmd;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                df_MixDelivery.setData((DF_MixDelivery)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                df_MixDelivery.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (df_MixDelivery)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        df_MixDelivery.setData((DF_MixDelivery)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        df_MixDelivery.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // Like RETURN: no early return and no Activity parameters. The editor loads
                    // itself with no argument, and the Activity cell is always blanked.
                    case ("DRYFEED_MOVE_MIXTURE"):
                        // A stored DF_MoveMixture is kept. Any other entry is replaced and sent.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_MoveMixture))
                        {
                            DF_MoveMixture dfmm = new DF_MoveMixture();
                            dfmm.StepNumber = stepNo;
                            dfmm.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfmm.TypeStr = "";
                            dfmm.Type = ProgramLineType.DRYFEED_MOVE_MIXTURE;
                            dfmm.IsActive = 0;
                            dfmm.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfmm.ScaleId = 1;
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfmm;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                // Success only swaps the process. df_MoveMixture is loaded below
                                // without an argument, so the server's line is not passed to it.
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                            }
                            else
                            {
                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // setData gets no argument, so this call does not depend on the type
                        // stored under stepNo, even after a failed send.
                        df_MoveMixture.setData();
                        df_MoveMixture.Visible = true;
                        // The cell is blanked for every DRYFEED_MOVE_MIXTURE call that reaches the
                        // second switch.
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null)
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value = "";
                        break;
                    // Same dry-feed pattern, with the lock on the editor control.
                    case ("DRYFEED_RUN_EMPTY"):
                        // The last dry-feed case, and like the others it has no intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is DF_RunEmpty))
                        {
                            DF_RunEmpty dfre = new DF_RunEmpty();
                            dfre.StepNumber = stepNo;
                            dfre.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            dfre.TypeStr = "";
                            dfre.Type = ProgramLineType.DRYFEED_RUN_EMPTY;
                            dfre.IsActive = 0;
                            dfre.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            dfre.ScaleId = 1;
                            // dfre goes into the table with only the common fields.
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = dfre;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                df_RunEmpty.setData((DF_RunEmpty)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                df_RunEmpty.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (df_RunEmpty)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        df_RunEmpty.setData((DF_RunEmpty)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        df_RunEmpty.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // A new residue-free intake sets OtherScale, Mixture and ShoveMixture to 1
                    // before the intelli values are applied.
                    case ("RESIDUE_FREE_INTAKE"):
                        // Example: step 9 holds a Pause and the call is RESIDUE_FREE_INTAKE for 9.
                        // ri gets ScaleId, OtherScale, Mixture and ShoveMixture of 1, then the
                        // intelli values, and is stored and sent.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ResidueFreeIntake))
                        {
                            ResidueFreeIntake ri = new ResidueFreeIntake();
                            ri.StepNumber = stepNo;
                            ri.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            ri.TypeStr = "";
                            ri.Type = ProgramLineType.RESIDUE_FREE_INTAKE;
                            ri.IsActive = 0;
                            ri.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            ri.ScaleId = 1;
                            ri.OtherScale = 1;
                            ri.Mixture = 1;
                            ri.ShoveMixture = 1;
                            // The intelli values are applied last, so they can replace any of the
                            // four 1s set above.
                            setIntelliProgramlineValues(ri);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = ri;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                residueFreeIntake.setData((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                residueFreeIntake.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (ri)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        residueFreeIntake.setData((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        residueFreeIntake.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // A new residue-free feeding sets the secondary scale, mix, both buffer tank
                    // ids and the buffer tank PC id to 1 before the intelli values are applied.
                    case ("RESIDUE_FREE_FEEDING"):
                        // Residue-free feeding sets more defaults of its own than any other case
                        // before the intelli values.
                        if (!(entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] is ResidueFreeFeeding))
                        {
                            ResidueFreeFeeding rf = new ResidueFreeFeeding();
                            rf.StepNumber = stepNo;
                            rf.FK_ProgramProcess_Number = entityHolder.M_ProgramProcess.ProgramProcessNumber;
                            rf.TypeStr = "";
                            rf.Type = ProgramLineType.RESIDUE_FREE_FEEDING;
                            rf.IsActive = 0;
                            rf.Id = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Id;
                            rf.ScaleId = 1;
                            rf.SecondaryScaleId = 1;
                            rf.Mix = 1;
                            rf.FeedingTankBuffertankId = 1;
                            rf.ShoveTankBuffertankId = 1;
                            rf.BuffertankPcid = 1;
                            // setIntelliProgramlineValues runs after all six 1s are set, so any of
                            // them that it writes end up with its value.
                            setIntelliProgramlineValues(rf);
                            entityHolder.M_ProgramProcess.ProgramLineHT[stepNo] = rf;
                            Result res = coh.sendChangedEntity(EntityType.PROGRAMLINE, entityHolder.M_ProgramProcess.ProgramLineHT[stepNo], Status.UPDATED);
                            if (res.Succeed)
                            {
                                entityHolder.M_ProgramProcess = (ProgramProcess)res.EntityObject;
                                residueFreeFeeding.setData((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                // The editor shows the server's ResidueFreeFeeding, not rf.
                                residueFreeFeeding.Visible = true;
                                lock (lstTimeUpdater.SyncRoot)
                                {
                                    lock (rf)
                                    {
                                        setParametersOnActivityMember(
                                            (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                                    }
                                }
                                return;
                            }
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        residueFreeFeeding.setData((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]);
                        residueFreeFeeding.Visible = true;
                        if (((DataRow)grid1.gridControl1.CurrentRow) != null && ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"] != null
                             && ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity.Trim() != string.Empty)
                        {
                            ((DataRow)grid1.gridControl1.CurrentRow).Cells["Activity"].Value
                                   = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[stepNo]).Activity;
                        }
                        break;
                    // An unknown type leaves every editor hidden and saves nothing. It is only
                    // written to the console.
                    default:
                        // The string is concatenated as is, so a null type prints the prefix
                        // alone.
                        Console.WriteLine("Unknown programlinetype : " + programlineType);
                        break;
                }
            }
            catch (Exception e)
            {
                // A validation error is shown translated, whether it was thrown directly or is the
                // inner exception of the exception caught.
                if (e != null && e is DataValidatingException)
                {
                    // The exception itself is handed to the translator.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
                {
                    // Here too the outer exception is passed, not e.InnerException, so the
                    // translator is given the wrapper around the validation error.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                }
                else
                {
                    // Any other error is logged with its stack trace and shown raw. A cast that
                    // does not match, or a null Activity or entry, ends up here.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    // The box shows e.Message untranslated, with the caption Error, after the
                    // message and stack trace have been logged.
                    MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Resuming with true forces a layout pass, so the editor made visible above is
                // positioned. This always pairs with the SuspendLayout at the start, including
                // after early returns.
                this.ResumeLayout(true);
            }
        }
    }
}
