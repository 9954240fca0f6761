/*
 * Reacts to a tick or untick on the option checkboxes of the program-step panels. It writes the
 * new flag into the selected step of the cached program, sends that step to the server, and then
 * either takes over the program the server returns and redraws the matching panel, or puts back
 * the old flag. Two if/else chains in a row pick the branch from the sender's Name, and names
 * shared by several step types also compare the exact runtime type of the step. The cached program
 * in entityHolder is the shared state, and each success replaces it whole. Exceptions thrown by
 * the call land in one catch block that reports them without undoing the write.
 */
using System.Windows.Forms;
using System;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ProgramProcessesCC : SuperCC
	{
    /// <summary>
    /// Shared handler for every option checkbox on the program-step panels. It picks the branch by
    /// the sender's control Name, and for the shared names also by the exact runtime type of the
    /// selected step. Each branch follows the same order: remember the old value, write the new one
    /// into the cached step, send that step to the server, then either adopt the server's program
    /// or roll back both the step and the checkbox.
    /// </summary>
    public void validateCheckBox(System.Object sender, System.EventArgs e) {
                        
            // One try block wraps the whole body. A failed cast of the sender, a step of the wrong
            // type, a failed send or a failed redraw all end in the catch block below instead of
            // leaving the event handler. Everything before the throwing statement has already run
            // by then, including any write into the cached step.
            try {
                
                // The index selects the step in ProgramLineHT for every branch below. If the step
                // stored there is not the type a branch casts to, the cast throws
                // InvalidCastException, and the generic handler in the catch block reports it.
                int programProcessNo = getProgramProcessNo();
                // Control names are compared as exact, case-sensitive strings, so renaming a
                // checkbox in the designer silently stops its branch from matching.
                if (((CheckBox)sender).Name == "chblblCalculateWithRestQuantity") {
                    // Read the old value before the cached step is changed, because the failure
                    // path needs it to undo both the step and the checkbox.
                    bool calculateWithRestQuantityOld = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity;
                    ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = ((CheckBox)sender).Checked; 
                    // The cached step object itself is sent, already holding the new value. The
                    // server therefore validates exactly what the user ticked.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Only Succeed decides the path. On true, EntityObject is taken as the updated
                    // program. On false, the Result is used only to build the error text shown
                    // after the rollback.
                    if (res.Succeed) {
                        // On success the whole cached program is replaced by the server's copy.
                        // Any reference to the previous step objects is stale after this line. If
                        // EntityObject is not a ProgramProcess, the cast throws and the catch
                        // block handles it.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Redraw the panel from the program just received, so it shows the values
                        // the server stored and not only the ticked box.
                        setActivityValue(mixIntake1, programProcessNo);                                                         
                    } else {
                        ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = calculateWithRestQuantityOld;
                        ((CheckBox)sender).Checked = calculateWithRestQuantityOld;
                        // The error text is translated from the Result. The caption is left empty
                        // on purpose, and the icon marks the box as an error.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityTank") {
                    // Same save, send, adopt-or-roll-back sequence as above, applied to the tank
                    // setting of the same step type.
                    bool decompositionOfRestQuantityTankOld = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank;
                    ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = ((CheckBox)sender).Checked; 
                    // The whole step line is sent, not just the changed flag.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Worked case: the box goes from unticked to ticked, so the step's tank flag
                    // is now true and the saved old value is false. If the server accepts, the
                    // program is adopted below. If it refuses, the flag and the box both go back
                    // to false.
                    if (res.Succeed) {
                        // After this assignment ProgramLineHT belongs to the server's program. The
                        // same programProcessNo is then used against that new program, both in the
                        // redraw and in the type tests of the second chain further down.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // mixIntake1 is redrawn, the same panel as in the first branch of this
                        // chain.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = decompositionOfRestQuantityTankOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityTankOld;
                        // The cached step and the checkbox are restored above before this message
                        // appears, so the screen already shows the old state while it is open.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityPipes") {
                    // Pipe variant of the same setting on the same step type.
                    bool decompositionOfRestQuantityPipesOld = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes;
                    ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = ((CheckBox)sender).Checked;   
                    // The send is the only call that talks to the server. If it throws instead of
                    // returning a Result, the pipe flag written just above stays in the cached
                    // step, because no rollback runs on that path.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // A false Succeed is the only case in which this branch restores the pipe flag
                    // and the box.
                    if (res.Succeed) {
                        // From here on, the step object whose flag was set above is no longer part
                        // of entityHolder's program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // The program is adopted first and the panel redrawn second. Swapping the
                        // two lines would redraw before the server's program is in place.
                        setActivityValue(mixIntake1, programProcessNo);                        
                    } else {
                        ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipesOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityPipesOld;
                        // The message opens only after both the step and the box are restored.
                        // MessageBox.Show is modal, so this handler returns only after the user
                        // closes the dialog.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }             
                }
                else if (((CheckBox)sender).Name == "chbIsResidueFree") {
                    // Residue-free flag of the same step type. The same rollback rule applies.
                    bool isResidueFreeOld = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree;
                    ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = ((CheckBox)sender).Checked;   
                    // The whole step object goes out with Status.Change, so every other field of
                    // the step travels along with the new residue-free flag.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Example: unticking the box sets IsResidueFree to false with the saved value
                    // true. A refused send turns both the step and the box back to true.
                    if (res.Succeed) {
                        // Adopting the returned program also replaces the step just edited. Any
                        // later edit reads the server's copy.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // mixIntake1 again. All four MixIntake settings redraw the same panel.
                        setActivityValue(mixIntake1, programProcessNo);
                    } else {
                        ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = isResidueFreeOld;
                        ((CheckBox)sender).Checked = isResidueFreeOld;
                        // Setting Checked from code in the rollback above changes the box's state.
                        // WinForms raises CheckedChanged for such a change, so any handler
                        // attached to that event runs once more with the restored value.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "chblblCalculateWithRestQuantityIntakeFromBuffertank") {
                    // This branch casts to IntakeFromBuffertank. The checkbox name carries a
                    // suffix so it cannot collide with the same-named setting handled above.
                    bool calculateWithRestQuantityIntakeFromBuffertankOld = ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity;
                    ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = ((CheckBox)sender).Checked; 
                    // If the selected step were not an IntakeFromBuffertank, the read of the old
                    // value above would already have thrown, before any write. Reaching this send
                    // means the cast held and nothing else needs undoing on that path.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success test as every other branch. The step type plays no part in
                    // how the Result is read.
                    if (res.Succeed) {
                        // The cast to ProgramProcess is the same in all branches, whatever the
                        // step type.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // This branch redraws mixIntake1, the same panel the MixIntake branches
                        // redraw.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = calculateWithRestQuantityIntakeFromBuffertankOld;
                        ((CheckBox)sender).Checked = calculateWithRestQuantityIntakeFromBuffertankOld;
                        // An error caption is left empty here as in every branch, so the dialog's
                        // title bar shows no text.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityTankIntakeFromBuffertank") {
                    // Tank setting for IntakeFromBuffertank. The old value is kept for rollback.
                    bool decompositionOfRestQuantityTankIntakeFromBuffertankOld = ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank;
                    ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = ((CheckBox)sender).Checked; 
                    // The tank flag for buffer-tank steps reaches the server the same way as for
                    // MixIntake steps, under EntityType.ProgramLine.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // On success the server's program replaces the cached one. The saved old value
                    // is then simply dropped.
                    if (res.Succeed) {
                        // The step that was edited is discarded together with the old program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // mixIntake1 is redrawn for this buffer-tank setting as well.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = decompositionOfRestQuantityTankIntakeFromBuffertankOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityTankIntakeFromBuffertankOld;
                        // Only reached after both restores, so the box and the step agree again
                        // when the dialog appears.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityPipesIntakeFromBuffertank") {
                    // Pipe setting for IntakeFromBuffertank.
                    bool decompositionOfRestQuantityPipesIntakeFromBuffertankOld = ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes;
                    ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = ((CheckBox)sender).Checked;   
                    // The old pipe value was read through the same cast as the write, so a wrong
                    // step type fails before the flag is touched.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Success and failure are told apart only by Succeed.
                    if (res.Succeed) {
                        // The returned program is trusted to be a ProgramProcess. Any other object
                        // makes this cast throw into the catch block, after the flag was already
                        // written.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // mixIntake1 is the panel redrawn for the buffer-tank pipe setting.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipesIntakeFromBuffertankOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityPipesIntakeFromBuffertankOld;
                        // The error text comes from the translated code in the Result, not from
                        // any exception.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }             
                }
                else if (((CheckBox)sender).Name == "chbIsResidueFreeIntakeFromBuffertank") {
                    // Residue-free flag for IntakeFromBuffertank.
                    bool isResidueFreeIntakeFromBuffertankOld = ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree;
                    ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = ((CheckBox)sender).Checked;   
                    // Example: ticking sets IsResidueFree to true on the buffer-tank step, old
                    // value false. A refused send restores false in both places.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same adopt-or-roll-back split as the branches above.
                    if (res.Succeed) {
                        // The whole cached program is swapped, not just this step.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Redraws mixIntake1.
                        setActivityValue(mixIntake1,programProcessNo);
                    } else {
                        ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = isResidueFreeIntakeFromBuffertankOld;
                        ((CheckBox)sender).Checked = isResidueFreeIntakeFromBuffertankOld;
                        // The user sees the restored, unticked or ticked state behind the modal
                        // dialog.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbSplitFeedingPrPipe" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(IntakeFromBuffertank)) {
                    // Read the old value only after the type check, so the cast below cannot fail.
                    bool splitFeedingPrPipeOld = ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe;
                    ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = ((CheckBox)sender).Checked; 
                    // The condition compares GetType for exact equality. A step whose type only
                    // derives from IntakeFromBuffertank does not match here and falls through to
                    // the later cbSplitFeedingPrPipe tests.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed is checked the same way as in the name-only branches.
                    if (res.Succeed) {
                        // The adopted program is what the second chain's type tests will look at
                        // if the name is tested again there.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Example for the shared name: ticking cbSplitFeedingPrPipe while an
                        // OrderMixture step is selected fails this branch's type test and skips
                        // the rest of the first chain. The OrderMixture test in the second chain
                        // then handles it. With a MixIntake step selected, no test matches,
                        // nothing is sent and the step is left unchanged.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((IntakeFromBuffertank)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = splitFeedingPrPipeOld;
                        ((CheckBox)sender).Checked = splitFeedingPrPipeOld;
                        // The first chain ends after this branch with no final else, so control
                        // always moves on to the second chain's tests.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // This starts a second if/else chain. The names tested in the two chains never
                // overlap, and the shared names are separated by the type check. So at most one
                // branch runs for a given checkbox.
                if (((CheckBox)sender).Name == "chblblCalculateWithRestQuantityOrderMixture") {
                    // OrderMixture variant of the rest-quantity setting.
                    bool calculateWithRestQuantityOrderMixtureOld = ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity;
                    ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = ((CheckBox)sender).Checked; 
                    // All step types are sent under EntityType.ProgramLine. Nothing in this call
                    // names OrderMixture.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // A true Succeed adopts the server's program. A false one restores the
                    // OrderMixture rest-quantity flag and the box.
                    if (res.Succeed) {
                        // M_ProgramProcess is replaced before the redraw, as in every branch.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // The OrderMixture branches redraw the orderMixture panel.
                        setActivityValue(orderMixture, programProcessNo);                       
                    } else {
                        ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = calculateWithRestQuantityOrderMixtureOld;
                        ((CheckBox)sender).Checked = calculateWithRestQuantityOrderMixtureOld;
                        // The rollback above touches the OrderMixture step and the box only. No
                        // other cached state was changed by this branch.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityTankOrderMixture") {
                    // Tank setting for OrderMixture.
                    bool decompositionOfRestQuantityTankOrderMixtureOld = ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank;
                    ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = ((CheckBox)sender).Checked; 
                    // The old tank value is read through the OrderMixture cast, so a step of
                    // another type throws before any write.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success test as everywhere.
                    if (res.Succeed) {
                        // After this, the edited OrderMixture step is no longer the one in the
                        // cached program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Unlike the shared-name OrderMixture branch below, this one redraws the
                        // orderMixture panel.
                        setActivityValue(orderMixture, programProcessNo);
                    } else {
                        ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = decompositionOfRestQuantityTankOrderMixtureOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityTankOrderMixtureOld;
                        // Shown after both restores, modal, with an empty caption.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityPipesOrderMixture") {
                    // Pipe setting for OrderMixture.
                    bool decompositionOfRestQuantityPipesOrderMixtureOld = ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes;
                    ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = ((CheckBox)sender).Checked;   
                    // Example: unticking sets DecompositionOfRestQuantityPipes to false with the
                    // old value true. A refused send puts true back in the step and the box.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Only Succeed decides between adopting and rolling back.
                    if (res.Succeed) {
                        // The server's copy replaces the whole program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // orderMixture is redrawn for the pipe setting.
                        setActivityValue(orderMixture, programProcessNo);
                    } else {
                        ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipesOrderMixtureOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityPipesOrderMixtureOld;
                        // The message uses the Result's translated error code.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }             
                }
                else if (((CheckBox)sender).Name == "chbIsResidueFreeOrderMixture") {
                    // Residue-free flag for OrderMixture.
                    bool isResidueFreeOrderMixtureOld = ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree;
                    ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = ((CheckBox)sender).Checked;
                    // The whole OrderMixture step is sent with its new residue-free flag.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success split as above.
                    if (res.Succeed) {
                        // The adopted program replaces every cached step at once.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // orderMixture is redrawn.
                        setActivityValue(orderMixture, programProcessNo);
                    } else {
                        ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).IsResidueFree = isResidueFreeOrderMixtureOld;
                        ((CheckBox)sender).Checked = isResidueFreeOrderMixtureOld;
                        // Reached only on a refused send, after the restores.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbSplitFeedingPrPipe" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(OrderMixture)) {
                    // Reached only when the selected step's exact type is OrderMixture. The test
                    // above may run after a first-chain branch already handled the same click and
                    // replaced the program. In that case it reads the step from the server's copy.
                    bool splitFeedingPrPipeOld = ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe;
                    ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = ((CheckBox)sender).Checked; 
                    // The same send as the other OrderMixture branches, carrying the new
                    // SplitFeedingPrPipe value.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed alone picks the path.
                    if (res.Succeed) {
                        // The server's program becomes the cached one.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // The panel redrawn here is mixIntake1, as in the branches of the first
                        // chain.
                        setActivityValue(mixIntake1,programProcessNo);
                    } else {
                        ((OrderMixture)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = splitFeedingPrPipeOld;
                        ((CheckBox)sender).Checked = splitFeedingPrPipeOld;
                        // The old split-feeding value was restored to both the step and the box
                        // before this dialog.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "chbCheckMixInPipeChangeBatchOnPipe") {
                    // ChangeBatchOnPipe setting. This name is unique, so no type check is made,
                    // and a step of another type makes the cast throw.
                    bool checkMixInPipeChangeBatchOnPipeOld = ((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CheckMixInPipe;
                    ((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CheckMixInPipe = ((CheckBox)sender).Checked; 
                    // A step that is not a ChangeBatchOnPipe makes the old-value read above throw,
                    // so an unexpected step type leaves the cached program untouched.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same adopt-or-roll-back split.
                    if (res.Succeed) {
                        // The returned program replaces the cached one before the panel is
                        // redrawn.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Redraws the changeBatchOnPipe panel.
                        setActivityValue(changeBatchOnPipe, programProcessNo);                        
                    } else {
                        ((ChangeBatchOnPipe)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CheckMixInPipe = checkMixInPipeChangeBatchOnPipeOld;
                        ((CheckBox)sender).Checked = checkMixInPipeChangeBatchOnPipeOld;
                        // Shown after CheckMixInPipe and the box are back to their old value.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                     
                }
                else if (((CheckBox)sender).Name == "cbRecirculateWithoutValidateRecirculation") {
                    // Recirculation setting. Like the other name-only branches, it relies on the
                    // selected step being a Recirculation.
                    bool recirculateWithoutValidateRecirculationOld = ((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).RecirculateWithoutValidate;
                    ((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).RecirculateWithoutValidate = ((CheckBox)sender).Checked; 
                    // The step is sent with RecirculateWithoutValidate already set to the box's
                    // state.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Only a refused Result triggers the rollback below.
                    if (res.Succeed) {
                        // The server's program is adopted.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // recirculation1 is the panel redrawn for this branch.
                        setActivityValue(recirculation1, programProcessNo);                                              
                    } else {
                        ((Recirculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).RecirculateWithoutValidate = recirculateWithoutValidateRecirculationOld;
                        ((CheckBox)sender).Checked = recirculateWithoutValidateRecirculationOld;
                        // The translated error text follows the restore of both the step and the
                        // box.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }               
                }
                else if (((CheckBox)sender).Name == "chblblCalculateWithRestQuantityResidueFreeIntake") {
                    // ResidueFreeIntake variant of the rest-quantity setting. It redraws
                    // mixIntake1.
                    bool calculateWithRestQuantityResidueFreeIntakeOld = ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity;
                    ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = ((CheckBox)sender).Checked; 
                    // The ResidueFreeIntake rest-quantity flag goes out with the whole step.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success test.
                    if (res.Succeed) {
                        // The program is replaced as in every branch.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // ResidueFreeIntake settings redraw mixIntake1, the same panel as the
                        // MixIntake settings.
                        setActivityValue(mixIntake1,programProcessNo);                       
                    } else {
                        ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).CalculateWithRestQuantity = calculateWithRestQuantityResidueFreeIntakeOld;
                        ((CheckBox)sender).Checked = calculateWithRestQuantityResidueFreeIntakeOld;
                        // Shown only on refusal, after the restores.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityTankResidueFreeIntake") {
                    // Tank setting for ResidueFreeIntake.
                    bool decompositionOfRestQuantityTankResidueFreeIntakeOld = ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank;
                    ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = ((CheckBox)sender).Checked; 
                    // A wrong step type fails at the old-value read above, before the tank flag is
                    // written.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed picks the path.
                    if (res.Succeed) {
                        // The server's program replaces the cached one.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Redraws mixIntake1.
                        setActivityValue(mixIntake1,programProcessNo);
                    } else {
                        ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityTank = decompositionOfRestQuantityTankResidueFreeIntakeOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityTankResidueFreeIntakeOld;
                        // Both restores happen before this dialog opens.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }                
                }
                else if (((CheckBox)sender).Name == "chbDecompositionOfRestQuantityPipesResidueFreeIntake") {
                    // Pipe setting for ResidueFreeIntake.
                    bool decompositionOfRestQuantityPipesResidueFreeIntakeOld = ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes;
                    ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = ((CheckBox)sender).Checked; 
                    // Example: ticking sets the pipe flag to true with the old value false. A
                    // refused send restores false in the step and the box.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success split.
                    if (res.Succeed) {
                        // Adopts the returned program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // Redraws mixIntake1.
                        setActivityValue(mixIntake1,programProcessNo);
                    } else {
                        ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipesResidueFreeIntakeOld;
                        ((CheckBox)sender).Checked = decompositionOfRestQuantityPipesResidueFreeIntakeOld;
                        // The error text comes from the Result.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }             
                }
                else if (((CheckBox)sender).Name == "cbSplitFeedingPrPipe" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(ResidueFreeIntake)) {
                    // The test above requires exactly ResidueFreeIntake. A ResidueFreeFeeding step
                    // with the same checkbox name is matched by the next branch instead.
                    bool splitFeedingPrPipeOld = ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe;
                    ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = ((CheckBox)sender).Checked; 
                    // The step carries the new SplitFeedingPrPipe value to the server.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same adopt-or-roll-back split.
                    if (res.Succeed) {
                        // Replaces the cached program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // This branch redraws mixIntake1.
                        setActivityValue(mixIntake1,programProcessNo);                        
                    } else {
                        ((ResidueFreeIntake)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = splitFeedingPrPipeOld;
                        ((CheckBox)sender).Checked = splitFeedingPrPipeOld;
                        // Shown after the split-feeding flag and the box are restored.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbSplitFeedingPrPipe" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(ResidueFreeFeeding)) {
                    // ResidueFreeFeeding is the last of the four exact types tested under
                    // cbSplitFeedingPrPipe: IntakeFromBuffertank, OrderMixture, ResidueFreeIntake
                    // and this one. With any other step type, that name reaches no branch.
                    bool splitFeedingPrPipeOld = ((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe;
                    ((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = ((CheckBox)sender).Checked; 
                    // The whole ResidueFreeFeeding step is sent.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed alone decides.
                    if (res.Succeed) {
                        // The server's program replaces the cached one.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // residueFreeFeeding is the panel redrawn here.
                        setActivityValue(residueFreeFeeding, programProcessNo);
                    } else {
                        ((ResidueFreeFeeding)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SplitFeedingPrPipe = splitFeedingPrPipeOld;
                        ((CheckBox)sender).Checked = splitFeedingPrPipeOld;
                        // Only on refusal, after both restores.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbResidueFree" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(WaterDosage)) {
                    // splitFeedingPrPipeOld here holds the WaterDosage step's ResidueFree value,
                    // read before the write. The rollback restores it to both the step and the
                    // box. cbResidueFree is tested only against WaterDosage, so with any other
                    // step type no branch matches.
                    bool splitFeedingPrPipeOld = ((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).ResidueFree;
                    ((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).ResidueFree = ((CheckBox)sender).Checked; 
                    // The WaterDosage step is sent with its new ResidueFree value.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same success split.
                    if (res.Succeed) {
                        // Adopts the returned program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // waterDosage1 is redrawn.
                        setActivityValue(waterDosage1, programProcessNo);
                    } else {
                        ((WaterDosage)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).ResidueFree = splitFeedingPrPipeOld;
                        ((CheckBox)sender).Checked = splitFeedingPrPipeOld;
                        // Shown after ResidueFree and the box are back to the old value.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "chbSimpleCheck" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(Strategy)) {
                    // Reached only for a step whose exact type is Strategy. The saved SimpleCheck
                    // value is what a refused send restores.
                    bool chbSimpleCheckOld = ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SimpleCheck;
                    ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SimpleCheck = ((CheckBox)sender).Checked; 
                    // The Strategy step goes out with SimpleCheck set to the box's state.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed picks the path.
                    if (res.Succeed) {
                        // The server's program replaces the cached one.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // strategy1 is redrawn.
                        setActivityValue(strategy1, programProcessNo);
                    } else {
                        ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).SimpleCheck = chbSimpleCheckOld;
                        ((CheckBox)sender).Checked = chbSimpleCheckOld;
                        // Shown after SimpleCheck and the box are restored.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbDeleteSoftAlarms" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(MidnightCalculation)) {
                    // Reached only for an exact MidnightCalculation step. The old DeleteSoftAlarms
                    // value is kept for the rollback.
                    bool cbDeleteSoftAlarmsOld = ((MidnightCalculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DeleteSoftAlarms;
                    ((MidnightCalculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DeleteSoftAlarms = ((CheckBox)sender).Checked; 
                    // The whole MidnightCalculation step is sent.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // The same adopt-or-roll-back split.
                    if (res.Succeed) {
                        // Adopts the server's program.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // midnightCalculation1 is redrawn.
                        setActivityValue(midnightCalculation1, programProcessNo);
                    } else {
                        ((MidnightCalculation)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).DeleteSoftAlarms = cbDeleteSoftAlarmsOld;
                        ((CheckBox)sender).Checked = cbDeleteSoftAlarmsOld;
                        // Only on refusal, after both restores.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (((CheckBox)sender).Name == "cbTransferToBuffersilo" && entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo].GetType() == typeof(MP_TransferMix)) {
                    // Reached only for an exact MP_TransferMix step. The old TransferToBuffersilo
                    // value is saved before the write.
                    bool cbTransferToBuffersiloOld = ((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TransferToBuffersilo;
                    ((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TransferToBuffersilo = ((CheckBox)sender).Checked; 
                    // The MP_TransferMix step is sent with its new flag.
                    Result res = coh.sendChangedEntity(EntityType.ProgramLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.Change); 
                    // Succeed alone decides.
                    if (res.Succeed) {
                        // The server's program replaces the cached one.
                        entityHolder.M_ProgramProcess = (ProgramProcess) res.EntityObject;
                        // transferMix1 is redrawn.
                        setActivityValue(transferMix1, programProcessNo);
                    } else {
                        ((MP_TransferMix)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TransferToBuffersilo = cbTransferToBuffersiloOld;
                        ((CheckBox)sender).Checked = cbTransferToBuffersiloOld;
                        // This is the last branch, and the chain has no else. A name that matches
                        // nothing here or above ends the handler with no send and no message, and
                        // the box keeps its new state while the step keeps its old one.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            } catch (Exception exc) {
                // The rollback code above runs only for a failed Result. When an exception is
                // thrown after the new value was written, the cached step keeps that new value and
                // the checkbox stays as ticked.
                if (exc!= null && exc is DataValidatingException) {
                    // A validation failure thrown directly gets the translated validation message.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                } else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException) {
                    // A validation failure wrapped exactly one level deep also gets the translated
                    // message. The outer exception is passed on, not the inner one. Deeper nesting
                    // falls through to the generic branch.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                } else {
                    // Any other exception is logged with its stack trace before the raw message is
                    // shown, so the detail stays available after the dialog is closed.
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    // Prepending "" turns the message into a non-null string for the dialog.
                    MessageBox.Show("" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
	}
}
