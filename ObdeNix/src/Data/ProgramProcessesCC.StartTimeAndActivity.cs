/*
 * Handles edits to a program process's start time and prefills new program lines from an earlier
 * mix-intake line, as part of the ProgramProcessesCC control. The TextChanged handlers set
 * globalTextChanged. The Validating handler, and the KeyUp handler on Enter, then call
 * startTimeProgramProcessValidating, which does nothing unless that flag is set. When it acts, it
 * parses the HH:mm text and writes it into entityHolder.M_ProgramProcess. It sends that entity
 * through coh.sendChangedEntity and either adopts the returned entity or restores the old time.
 * setIntelliProgramlineValues copies settings from the nearest preceding MixIntake line into a
 * given line, and getActiveProgramLineUI picks the first visible program-line editor in a fixed
 * order.
 */
using System;
using System.Windows.Forms;
using Janus.Data;
using Xceed.Grid;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ProgramProcessesCC : SuperCC
	{
		#region General methods
		/// <summary>
		/// Checks a start time by taking characters 0-1 as the hour and 3-4 as the minute, then
		/// letting the DateTime constructor reject out-of-range values; for example "07:30" gives 7
		/// and 30 and passes, while "25:00" makes the constructor throw and returns false.
		/// </summary>
		private bool isStartTimeValid(string textToValidate)
		{
			bool isValid = true;
			try
			{
				// The caller already passes trimmed text, so the substrings below index the same
				// characters this length check measured; any length other than 5 is rejected
				// without parsing.
				if (textToValidate.Trim().Length == 5) // The mask seems to ensure length OK - so no need for further checks
				{
					string hourText = textToValidate.Substring(0, 2);

					string minText = textToValidate.Substring(3, 2);

					int hourInt = int.Parse(hourText);
					int minInt = int.Parse(minText);
					try
					{
						// The date part is fixed and unused; only hour 0-23 and minute 0-59
						// matter, and anything outside those ranges throws
						// ArgumentOutOfRangeException.
						DateTime checkTime = new DateTime(1900, 1, 1, hourInt, minInt, 0);
					}
					catch (Exception)
					{
						isValid = false; //Illegal time
					}
				}
				else
				{
					isValid = false;
				}
			}
			catch (Exception e)
			{
				// A DataValidatingException, whether thrown directly or wrapped as the inner
				// exception, gets a translated message; every other exception is logged with its
				// stack trace and shown in a plain error box. The same pattern repeats in each
				// handler below.
				if (e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if ((e.InnerException != null) && (e.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			}
			return isValid;
		}

		/// <summary>
		/// Shared by the Validating path, where cancelEvent is set and keyEvent is null, and the
		/// Enter-key path, where keyEvent is set and cancelEvent is null, so every use of either
		/// argument is null-checked. It takes the list lock before the process lock, and any path
		/// that takes both in the opposite order could deadlock against this one.
		/// </summary>
		private void startTimeProgramProcessValidating(object sender, KeyEventArgs keyEvent, System.ComponentModel.CancelEventArgs cancelEvent)
		{
			lock (entityHolder.M_ProgramProcessList)
			{
				lock (entityHolder.M_ProgramProcess)
				{ 
					// The flag is cleared before any work, so a second event for the same edit,
					// such as Validating after Enter already committed it, does nothing.
					if (globalTextChanged == true)
					{
						// The current time is captured before anything changes, so both an invalid
						// entry and a rejected update can put it back.
						DateTime oldTime = entityHolder.M_ProgramProcess.StartTime;
						globalTextChanged = false;

						bool isValid = this.isStartTimeValid(((Janus.Windows.GridEX.EditControls.MaskEdit)sender).Text.Trim());
						if (isValid == false)
						{		
							// Cancelling a Validating event keeps focus in the editor. The
							// editor's last edit is then undone and the undo history dropped, and
							// its text is reset to the old time's short-time form.
							if (cancelEvent != null)
								cancelEvent.Cancel = true;
							((MaskEdit)sender).Undo();
							((MaskEdit)sender).ClearUndo(); 
							maskEditProgramProcessStartTime.Text = oldTime.ToShortTimeString();
						}
						else
						{
							// The parse positions match isStartTimeValid; the time is rebuilt here
							// because that method returns only a bool.
							String hourText = ((Janus.Windows.GridEX.EditControls.MaskEdit)sender).Text.Trim().Substring(0, 2);

							String minText = ((Janus.Windows.GridEX.EditControls.MaskEdit)sender).Text.Trim().Substring(3, 2);

							int hourInt =  int.Parse(hourText);
							int minInt = int.Parse(minText);
							DateTime checkTime = new DateTime(1900, 1, 1, hourInt, minInt, 0);

							try
							{
                                oldTime = entityHolder.M_ProgramProcess.StartTime;
								// The entity is changed in place before sending, because
								// sendChangedEntity receives the entity itself rather than the new
								// time.
								entityHolder.M_ProgramProcess.StartTime = checkTime;
								

								// The whole process is sent with Status.UPDATED, and the result
								// states whether it was accepted and carries the entity to keep.
								Result result = this.coh.sendChangedEntity(EntityType.PROGRAM_PROCESS, entityHolder.M_ProgramProcess, Status.UPDATED);

								if (result.Succeed == true)
								{
									// On success, the held process is replaced by the returned
									// object rather than kept as the locally edited one, and the
									// combo is then rebuilt from it.
									entityHolder.M_ProgramProcess = (ProgramProcess)result.EntityObject;
									this.buildComboWithoutSettingsValue();
								}
								else
								{
									// On rejection, both the entity and the editor go back to the
									// captured time, and the translated error code is shown.
									entityHolder.M_ProgramProcess.StartTime = oldTime;
									maskEditProgramProcessStartTime.Text = oldTime.ToShortTimeString();
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							catch (Exception e)
							{
								// stop postback
								if (keyEvent != null)
									keyEvent.Handled = true;
								// Marking the key event handled and cancelling the validation
								// stops the edit from being treated as accepted; which of the two
								// applies depends on which handler made the call.
								if (cancelEvent != null)
									cancelEvent.Cancel = true;

								if (e is DataValidatingException)
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
								}
								else if ((e.InnerException != null) && (e.InnerException is DataValidatingException))
								{
									GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
								}
								else
								{
									GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
									MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							finally
							{
								// Clears the flag again whichever way the send ended.
								globalTextChanged = false;
							}
						}
					} 
				}
			}
		}
		#endregion 
	
		#region Events
		/// <summary>
		/// Only marks a pending edit; the actual check and update wait for Validating or the Enter
		/// key.
		/// </summary>
		private void maskEditProgramProcessStartTime_TextChanged(object sender, EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// The name box sets the same flag as the start-time editor, so a name edit also counts as
		/// a pending change for startTimeProgramProcessValidating.
		/// </summary>
		private void txtName_TextChanged(object sender, EventArgs e)
		{
			globalTextChanged = true;
		}

		/// <summary>
		/// Passes the cancel event and no key event, so a failed check can keep focus in the
		/// editor.
		/// </summary>
		private void maskEditProgramProcessStartTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				this.startTimeProgramProcessValidating(sender, null, e);
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void maskEditProgramProcessStartTime_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Keys.Enter and Keys.Return have the same value in Windows Forms, so this fires
				// for the single Enter key.
				if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
				{
					this.startTimeProgramProcessValidating(sender, e, null);
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void txtName_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
				{
					// onValidatingTextBox takes the cancel event before the key event, which is
					// the reverse of startTimeProgramProcessValidating, so here null comes first.
					this.onValidatingTextBox(sender, null, e);
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The cancel event goes in the second position, matching the argument order used
				// in txtName_KeyUp.
				this.onValidatingTextBox(sender, e, null);
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if ((ex.InnerException != null) && (ex.InnerException is DataValidatingException))
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region Activity methods
		

		/// <summary>
		/// Finds the MixIntake with the highest step key below pl.StepNumber, then copies its
		/// settings into pl. For example, with MixIntake lines at steps 2 and 5, a line at step 7
		/// takes from 5 and a line at step 4 takes from 2. A line at step 2 finds none and is left
		/// unchanged.
		/// </summary>
		private void setIntelliProgramlineValues(ProgramLine pl)
		{
			// -1 marks that no earlier MixIntake was found, which holds as long as step keys are
			// not negative.
			int mixIntakeLine = -1;
			lock (entityHolder.M_ProgramProcess)
			{
				foreach (System.Collections.DictionaryEntry de in entityHolder.M_ProgramProcess.ProgramLineHT)
				{
					// Keys are read through ToString and parsed, so they must hold integer text or
					// values; a non-numeric key makes int.Parse throw.
					int lineCount = int.Parse(de.Key.ToString());
					ProgramLine pl2 = (ProgramLine)de.Value;
                
					if (pl2 is MixIntake)
					{
						if (lineCount < pl.StepNumber)
						{
							if (lineCount > mixIntakeLine)
							{
								mixIntakeLine = lineCount;
							}
						}
					}
				}
			}
			// What gets copied depends on the line type. Most types take only ScaleId.
			// FeedDistribution and Strategy also take percentage, pen range and mixture, and
			// FeedDistribution additionally takes its intake number, per-pen maximum and a
			// distribution type cast from IntakeMix. WaterDosage takes ScaleId, percentage and pen
			// range, while SetValveStatus and CheckDistribution take only the pen range. Types not
			// listed are left untouched.
			if (mixIntakeLine != -1)
			{
				if (pl is ComponentIntake)
				{
					((ComponentIntake)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
				}
				else if (pl is FeedDistribution)
				{
					((FeedDistribution)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
					((FeedDistribution)pl).DistributionPctOfDailyQuantity = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).IntakeInPercentOfDailyQuantity;
					((FeedDistribution)pl).DistributionNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).IntakeNumber;
					((FeedDistribution)pl).MaximumDistributionforPen = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).MaxIntakeAtPen;
					((FeedDistribution)pl).DistributionForPensFromInclNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).FirstPenInIntakeCalculation;
					((FeedDistribution)pl).DistributionForPensToInclNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).LastPenInIntakeCalcultion;
					((FeedDistribution)pl).Mix = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).Mixture;
					((FeedDistribution)pl).FeedDistributionType = (FEED_DISTRIBUTION_TYPE)((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).IntakeMix;
				}
				else if (pl is Mixing)
				{
					((Mixing)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
				}
				else if (pl is Recirculation)
				{
					((Recirculation)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
				}
				else if (pl is Strategy)
				{
					((Strategy)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
					((Strategy)pl).MaxDistInPercentOfDailyQuan = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).IntakeInPercentOfDailyQuantity;
					((Strategy)pl).StrategyFromPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).FirstPenInIntakeCalculation;
					((Strategy)pl).StrategyToPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).LastPenInIntakeCalcultion;
					((Strategy)pl).Mix = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).Mixture;
				}
				else if (pl is TankEmptying)
				{
					((TankEmptying)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
				}
				else if (pl is WaterDosage)
				{
					((WaterDosage)pl).ScaleId = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).ScaleId;
					((WaterDosage)pl).DosageInPercentOfDailyQuantity = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).IntakeInPercentOfDailyQuantity;
					((WaterDosage)pl).DosageFromPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).FirstPenInIntakeCalculation;
					((WaterDosage)pl).DosageToPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).LastPenInIntakeCalcultion;
				}
				else if (pl is SetValveStatus)
				{
					((SetValveStatus)pl).FromPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).FirstPenInIntakeCalculation;
					((SetValveStatus)pl).ToPenNo = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).LastPenInIntakeCalcultion;
				}
				else if (pl is CheckDistribution)
				{
					((CheckDistribution)pl).FromPen = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).FirstPenInIntakeCalculation;
					((CheckDistribution)pl).ToPen = ((MixIntake)entityHolder.M_ProgramProcess.ProgramLineHT[mixIntakeLine]).LastPenInIntakeCalcultion;
				}
			}
		}

        /// <summary>
        /// Pushes the activity of the line stored under programProcessNo into the activity
        /// parameters and, when possible, into the grid.
        /// </summary>
        private void setActivityValue(Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine pl, int programProcessNo)
        {
            try
            {
                // The line is looked up by programProcessNo in ProgramLineHT, so that key must
                // already exist there.
                this.setParametersOnActivityMember((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]);
                // With no current row, only the activity parameters are updated and the grid cell
                // is left as it was.
                if (this.grid1.gridControl1.CurrentRow != null)
                {
                    ((Xceed.Grid.DataRow)this.grid1.gridControl1.CurrentRow).Cells["Activity"].Value = ((ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).Activity;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

		
		#endregion

		/// <summary>
		/// Returns the active program line currently defined. NULL is retured if no program-line is found.
		/// </summary>
		private Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine getActiveProgramLineUI()
		{
			
			// Editors are tested in a fixed order and the first visible one wins, so if two were
			// visible at once, the one higher in this list is returned.
			if (this.activationStartStop1.Visible)
			{
				return this.activationStartStop1;
			}
			if (this.checkDistribution1.Visible)
			{
				return this.checkDistribution1;
			}
			if (this.componentIntake1.Visible)
			{
				return this.componentIntake1;
			}
			if (this.default1.Visible)
			{
				return this.default1;
			}
			if (this.feedDistribution1.Visible)
			{
				return this.feedDistribution1;
			}
			if (this.goToAndDo1.Visible)
			{
				return this.goToAndDo1;
			}
			if (this.midnightCalculation1.Visible)
			{
				return this.midnightCalculation1;
			}
			if (this.mixing1.Visible)
			{
				return this.mixing1;
			}
			if (this.resetStarttime1.Visible)
			{
				return this.resetStarttime1;
			}
			if (this.databaseBackupRestore1.Visible)
			{
				return this.databaseBackupRestore1;
			}
			if (this.clearOrderQueue1.Visible)
			{
				return this.clearOrderQueue1;
			}
			// mixIntake1 is tested before mp_MixIntake and df_MixIntake further down, so it takes
			// priority if more than one is visible.
			if (this.mixIntake1.Visible)
			{
				return this.mixIntake1;
			}
			if (this.pause1.Visible)
			{
				return this.pause1;
			}
			if (this.recirculation1.Visible)
			{
				return this.recirculation1;
			}
			if (this.return1.Visible)
			{
				return this.return1;
			}
			if (this.setValveStatus1.Visible)
			{
				return this.setValveStatus1;
			}
			if (this.strategy1.Visible)
			{
				return this.strategy1;
			}
			if (this.synchronization1.Visible)
			{
				return this.synchronization1;
			}
			if (this.tankEmptying1.Visible)
			{
				return this.tankEmptying1;
			}
			if (this.transferMix1.Visible)
			{
				return this.transferMix1;
			}
			if (this.waterDosage1.Visible)
			{
				return this.waterDosage1;
			}
			if (this.databaseCleaner1.Visible)
			{
				return this.databaseCleaner1;
			}
			if (this.liquidMineralIntake.Visible)
			{
				return this.liquidMineralIntake;
			}
			if (this.changeBatchOnPipe.Visible)
			{
				return this.changeBatchOnPipe;
			}
			// orderMixture and checkOrderQueue are tested before their df_ counterparts below, so
			// when both of a pair are visible the plain one is returned.
			if (this.orderMixture.Visible)
			{
				return this.orderMixture;
			}
			if (this.intakeFromBuffertank.Visible)
			{
				return this.intakeFromBuffertank;
			}
			if (this.waitForIn.Visible)
			{
				return this.waitForIn;
			}
			if (this.mp_CheckMixSiloSensors.Visible)
			{
				return this.mp_CheckMixSiloSensors;
			}
			if (this.mp_MixDeliveryToMixsilo.Visible)
			{
				return this.mp_MixDeliveryToMixsilo;
			}
			if (this.mp_MixIntake.Visible)
			{
				return this.mp_MixIntake;
			}
			if (this.mp_TransferMix.Visible)
			{
				return this.mp_TransferMix;
			}
			if (this.checkOrderQueue.Visible)
			{
				return this.checkOrderQueue;
			}
			if (this.df_OrderMixture.Visible)
			{
				return this.df_OrderMixture;
			}
			if (this.df_CheckOrderQueue.Visible)
			{
				return this.df_CheckOrderQueue;
			}
			if (this.df_MixIntake.Visible)
			{
				return this.df_MixIntake;
			}
			if (this.df_MixDelivery.Visible)
			{
				return this.df_MixDelivery;
			}
			if (this.df_MoveMixture.Visible)
			{
				return this.df_MoveMixture;
			}
			if (this.df_RunEmpty.Visible)
			{
				return this.df_RunEmpty;
			}
			// The residue-free editors are tested last, so they are returned only when every
			// editor above is hidden.
			if (this.residueFreeFeeding.Visible)
			{
				return this.residueFreeFeeding;
			}
			if (this.residueFreeIntake.Visible)
			{
				return this.residueFreeIntake;
			}
			return null;
		}
	}
}
