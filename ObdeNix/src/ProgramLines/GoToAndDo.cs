/*
 * Windows Forms control for editing one GoToAndDo program line: target program process and step, a
 * time, a day choice, a time choice, a synchronize reference and a process controller id. setData
 * stores the entity and fills the time picker, the two text boxes and the combos. The step combo
 * is built from the chosen process's program lines, so it always follows the process combo. The
 * shared isEditing flag keeps the combo and time-picker handlers from reacting to these
 * programmatic changes. globalTextChanged marks user edits so the text boxes are validated only
 * after a change, and all validation is handed to the ProgramProcessesCC four parents up.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// isEditing, globalTextChanged, coh, helpProvider1 and allowedKeyPress are not declared here,
	/// so they come from SuperProgramLine or its bases; every handler below depends on the first
	/// two.
	/// </summary>
	public class GoToAndDo : SuperProgramLine
	{
		private Label lblProcessControllerId;
		private Label lblSynchronizeRef;
		private Label lblWhichTime;
		private Label lblWhichDay;
		private Label lbl7;
		private Label lblDbTimePeriode;
		private Label lbl6;
		private Label lblGoToStepNumber;
		private Label lbl5;
		private Label lblGoToProgramProcessNumber;
		private Label lbl4;
		private Label lbl3;
		private Label lbl2;
		private Label lbl1;
		/// <summary>
		/// Each combo is a DropDownList-style MultiColumnCombo bound to one of the ArrayList fields
		/// below, whose items are DictionaryEntry pairs.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbGoToProgramProcessNumber;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbGoToStepNumber;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbWhichDay;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbWhichTime;
		/// <summary>
		/// Entity being edited, set by setData; every build method reads its current values to
		/// preselect the combos.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo goToAndDo;
		private DateTimePicker dtpDbTimePeriode;
		/// <summary>
		/// Data sources for the combos, cleared and refilled on each build; programProcessAL is
		/// instead replaced by a fresh clone.
		/// </summary>
		private ArrayList whichDayAL = new ArrayList();
		private ArrayList whichTimeAL = new ArrayList();
		private ArrayList programProcessAL = new ArrayList();
		private ArrayList programLineAL = new ArrayList();
		private ArrayList mixesDefinitionAL = new ArrayList();
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtProcessControllerIdGoToAndDo;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSynchronizeRefGoToAndDo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Header strip holding lblE, docked to the top of the control.
		/// </summary>
		private Panel pnlProgramLineCC;
		private Label lblE;

		public GoToAndDo()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}
		/// <summary>
		/// Is used where you want to show the ProgramLine.
		/// </summary>
		/// <param name="programLine">The GoToAndDo<br>
		/// Valid values for each properity are:<br>
		/// ProgramProcessNumber = 0 - 255 depends on the ProcessController used<br>
		/// SynchronizeRef = 0 - 99<br>
		/// StepNumber = 0 - 9999<br>
		/// TimePeriode = 00:00:00 - 23:59:00<br>
		/// ProcessControllerId = 1 - 999</param>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo programLine)
		{
			// goToAndDo must be assigned before the helpers run, because each of them reads it.
			try 
			{
				setupHelpProvider();
				// While isEditing is true, the combo and time-picker handlers skip validation, so
				// filling the controls is not treated as a user edit.
				isEditing = true;
				goToAndDo = programLine;
				// The designer caption is replaced with the constant text in the logged-in user's
				// language.
				lblE.Text = coh.getConstText(CLIENT_LANGUAGE.cLE028, coh.getUser().Language);
				// Steps up to here have no catch of their own, so a failure in them skips all
				// remaining steps. setFields and the combo builders catch their own errors, so one
				// failing builder does not stop the next.
				setupDateTimePicker();
				setFields();
				buildWhichDayCombo();
				buildWhichTimeCombo();
				// Must run after the process is known, because it also builds the step combo from
				// that process's lines.
				buildProgramProcessCombo();
			}
			catch(Exception e)
			{
				// Pattern used in every catch below: a DataValidatingException, direct or as the
				// inner exception, gets a translated message. Any other error is logged with its
				// stack trace and shown raw.
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
					// If they are null we don't get this far.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// setFields raised TextChanged on both text boxes, which set globalTextChanged.
				// Clearing it here stops the next Validating event from sending unchanged values
				// to the parent.
				isEditing = false;
				globalTextChanged = false;
			}
		}
		private void setupDateTimePicker()
		{
			// Shows only 24-hour hours and minutes; the designer also sets ShowUpDown, so the
			// picker has spin buttons and no calendar.
			dtpDbTimePeriode.Format = DateTimePickerFormat.Custom;
			dtpDbTimePeriode.CustomFormat = "HH : mm";

			// The date part is a fixed placeholder, because only the time is edited, and seconds
			// are dropped. Example: Hours 13 and Minutes 45 give 1900-01-01 13:45:00, shown as "13
			// : 45". An hour outside 0–23 makes the DateTime constructor throw, which setData's
			// catch reports.
			DateTime dateTimeVal = new DateTime(1900, 1, 1, goToAndDo.TimePeriode.Hours, goToAndDo.TimePeriode.Minutes, 0);
			dtpDbTimePeriode.Value = dateTimeVal;
		}
		private void setupHelpProvider()
		{
			// Links F1 help for this control to the given help keyword.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}
		private void setFields()
		{
			try 
			{
				// Writing Text raises the boxes' TextChanged handler, which sets
				// globalTextChanged; setData clears it afterwards.
				txtSynchronizeRefGoToAndDo.Text = goToAndDo.SynchronizeRef.ToString();
				txtProcessControllerIdGoToAndDo.Text = goToAndDo.ProcessControllerId.ToString();
			}
			catch(Exception e)
			{
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
					// If they are null we don't get this far.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void buildWhichDayCombo()
		{
			try
			{
				// Cleared first because setData may run more than once on the same control.
				whichDayAL.Clear();
				whichDayAL.Add(new DictionaryEntry( WhichDay.Monday, coh.getConstText(CLIENT_LANGUAGE.cL0594, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Tuesday, coh.getConstText(CLIENT_LANGUAGE.cL0595, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Wednesday, coh.getConstText(CLIENT_LANGUAGE.cL0596, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Thursday, coh.getConstText(CLIENT_LANGUAGE.cL0597, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Friday, coh.getConstText(CLIENT_LANGUAGE.cL0598, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Saturday, coh.getConstText(CLIENT_LANGUAGE.cL0599, coh.getUser().Language) ));
				whichDayAL.Add(new DictionaryEntry( WhichDay.Sunday, coh.getConstText(CLIENT_LANGUAGE.cL0600, coh.getUser().Language) ));
				// Eight entries: the seven weekdays plus EveryDay, each pairing the enum value
				// with its translated name.
				whichDayAL.Add(new DictionaryEntry( WhichDay.EveryDay, coh.getConstText(CLIENT_LANGUAGE.cL0601, coh.getUser().Language) ));
				cbWhichDay.DropDownList.DataSource = whichDayAL;
				cbWhichDay.DropDownList.DisplayMember = "Value";
				// The translated text is both the displayed item and the combo's value, not the
				// enum.
				cbWhichDay.DropDownList.ValueMember = "Value";
				// RetrieveStructure builds columns from the entries; the code treats column 0 as
				// the key, hides it, and stretches column 1 to the combo width.
				cbWhichDay.DropDownList.RetrieveStructure();
				cbWhichDay.DropDownList.Columns[1].Width = cbWhichDay.Width;
				cbWhichDay.DropDownList.Columns[0].Visible = false;
				
				// Setting the value of the cb.
				ArrayList al = ((ArrayList)cbWhichDay.DropDownList.DataSource);
				// Selects by comparing enum names. For example, a WhichDay of Friday matches index
				// 4, and the combo value becomes its translated text. With no match, the value is
				// left as it was.
				for(int i =0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if(goToAndDo.WhichDay.ToString() == de.Key.ToString())
					{
						cbWhichDay.Value = ((DictionaryEntry)((ArrayList)cbWhichDay.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception e)
			{
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void buildWhichTimeCombo()
		{
			try
			{
				whichTimeAL.Clear();
				// Three entries, built and bound the same way as the day combo, selected by
				// matching the WhichTime enum name.
				whichTimeAL.Add(new DictionaryEntry( WhichTime.Valid_from, coh.getConstText(CLIENT_LANGUAGE.cL0602, coh.getUser().Language) ));
				whichTimeAL.Add(new DictionaryEntry( WhichTime.Valid_to, coh.getConstText(CLIENT_LANGUAGE.cL0603, coh.getUser().Language) ));
				whichTimeAL.Add(new DictionaryEntry( WhichTime.Unknown, coh.getConstText(CLIENT_LANGUAGE.cL0604, coh.getUser().Language) ));

				cbWhichTime.DropDownList.DataSource = whichTimeAL;
				cbWhichTime.DropDownList.DisplayMember = "Value";
				cbWhichTime.DropDownList.ValueMember = "Value";
				cbWhichTime.DropDownList.RetrieveStructure();
				cbWhichTime.DropDownList.Columns[1].Width = cbWhichTime.Width;
				cbWhichTime.DropDownList.Columns[0].Visible = false;
				
				// Setting the value of the cb.
				ArrayList al = ((ArrayList)cbWhichTime.DropDownList.DataSource);
				for(int i =0; i < al.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)al[i];
					if(goToAndDo.WhichTime.ToString() == de.Key.ToString())
					{
						cbWhichTime.Value = ((DictionaryEntry)((ArrayList)cbWhichTime.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception e)
			{
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// If EntityHolder.Instance is null, neither the process combo nor the step combo is
		/// filled.
		/// </summary>
		private void buildProgramProcessCombo()
		{
			try
			{
				programProcessAL.Clear();
				ArrayList pl = new ArrayList();
				if(EntityHolder.Instance != null)
				{
					// ArrayList.Clone gives a shallow copy, so inserting the blank entry does not
					// change the list held by EntityHolder.
					programProcessAL = (ArrayList)EntityHolder.Instance.getProgramProcessDef().Clone();
					// The ("0", "") entry at index 0 gives a choice for "no process". Its key text
					// "0" is what the combo shows, since Key is both display and value member.
					programProcessAL.Insert(0, new DictionaryEntry("0", ""));
					cbGoToProgramProcessNumber.DropDownList.DataSource = programProcessAL;
					cbGoToProgramProcessNumber.DropDownList.DisplayMember = "Key";
					cbGoToProgramProcessNumber.DropDownList.ValueMember = "Key";
					cbGoToProgramProcessNumber.DropDownList.RetrieveStructure();
					cbGoToProgramProcessNumber.DropDownList.Columns[1].AutoSize();
					cbGoToProgramProcessNumber.DropDownList.Columns[0].AutoSize();
			
					// Setting the value of the cb.
					pl = ((ArrayList)cbGoToProgramProcessNumber.DropDownList.DataSource);
					for(int i=0; i<pl.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)pl[i];
						// For example, a GoToProgramProcessNumber of 7 matches the entry whose key
						// text is "7", and the combo value becomes that key.
						if(goToAndDo.GoToProgramProcessNumber.ToString() == de.Key.ToString())
						{
							cbGoToProgramProcessNumber.Value = ((DictionaryEntry)((ArrayList)cbGoToProgramProcessNumber.DataSource)[i]).Key;
							// Loads the selected process so its program lines can fill the step
							// combo. setToZero is false so the stored step is preselected; a
							// failed lookup shows the translated error code.
							Result res = coh.getProgramProcess(goToAndDo.GoToProgramProcessNumber);
							if(res.Succeed)
							{
								ProgramProcess programProcess = (ProgramProcess)res.EntityObject;
								buildProgramLineCombo(programProcess, false);
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
						}
					}
				}
			}
			catch(Exception e)
			{
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Fills the step combo with the step numbers of programProcess's lines. If setToZero is
		/// true the selection is reset to 0; otherwise the step stored in goToAndDo is selected.
		/// </summary>
		private void buildProgramLineCombo(ProgramProcess programProcess, bool setToZero)
		{
			try
			{
				programLineAL.Clear();
				// Binds the emptied list before refilling. The column-count check keeps the
				// AutoSize calls from indexing columns RetrieveStructure may not create for an
				// empty list.
				cbGoToStepNumber.DropDownList.DataSource = programLineAL;
				cbGoToStepNumber.DropDownList.DisplayMember = "Key";
				cbGoToStepNumber.DropDownList.ValueMember = "Key";
				cbGoToStepNumber.DropDownList.RetrieveStructure();
				if(cbGoToStepNumber.DropDownList.Columns.Count > 1)
				{
					cbGoToStepNumber.DropDownList.Columns[1].AutoSize();
					cbGoToStepNumber.DropDownList.Columns[0].AutoSize();
				}

				// Create a copy to prevent an exception thrown because we are enumerating through the elements
				// but changing them anyway.
				SortedList tempSL = new SortedList();
				// Entries are copied under the table's SyncRoot into a SortedList, so the loop
				// below walks a snapshot in sorted key order while the shared table can still
				// change.
				lock(programProcess.ProgramLineHT.SyncRoot)
				{
					foreach(DictionaryEntry tempDE in programProcess.ProgramLineHT)
					{
						tempSL.Add(tempDE.Key, tempDE.Value);
					}
				}
				lock(tempSL.SyncRoot)
				{	
					foreach(DictionaryEntry de in tempSL)
					{
						ProgramLine pLine = (ProgramLine)de.Value;
						// The code below will all be found in many places. 
						// Please find all and change if the method is rewritten.
						lock(GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							// Looks up the display text for the line's type. A line whose type has
							// no entry in programLineTypesForGridCell is left out of the combo.
							foreach(DictionaryEntry plTypesForGridDE in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if(plTypesForGridDE.Key.ToString() == pLine.Type.ToString())
								{
									// Each item is (step number as text, type text). For example,
									// lines at steps 10 and 20 give ("10", …) and ("20", …), and
									// after the insert below the list reads "0", "10", "20".
									programLineAL.Add(new DictionaryEntry(pLine.StepNumber.ToString(), plTypesForGridDE.Value.ToString()));
									break;
								}
							}
						}

					}
					// Inserted after the loop so the blank "0" choice always sits first.
					programLineAL.Insert(0, new DictionaryEntry("0", ""));
				}
				// If the programProcess isn't in the database yet.
				if(programProcess.ProgramProcessNumber == 0)
				{
					// A process numbered 0 gets an empty list, including no blank entry, with the
					// value forced to "0".
					programLineAL.Clear();
					cbGoToStepNumber.Value = "0";
				}

				// Rebinding after refilling makes the grid pick up the new items and columns.
				cbGoToStepNumber.DropDownList.DataSource = programLineAL;
				cbGoToStepNumber.DropDownList.DisplayMember = "Key";
				cbGoToStepNumber.DropDownList.ValueMember = "Key";
				cbGoToStepNumber.DropDownList.RetrieveStructure();
				if(cbGoToStepNumber.DropDownList.Columns.Count > 1)
				{
					cbGoToStepNumber.DropDownList.Columns[1].AutoSize();
					cbGoToStepNumber.DropDownList.Columns[0].AutoSize();
				}
				// Setting the value of the cb.
				ArrayList al = ((ArrayList)cbGoToStepNumber.DropDownList.DataSource);
				// With setToZero false, the entry whose key equals the stored GoToStepNumber is
				// selected; if none matches, the value is left unchanged.
				if(!setToZero)
				{
					for(int i = 0; i < al.Count; i++)
					{
						DictionaryEntry de = (DictionaryEntry)al[i];
						if(goToAndDo.GoToStepNumber.ToString() == de.Key.ToString())
						{
							cbGoToStepNumber.Value = ((DictionaryEntry)((ArrayList)cbGoToStepNumber.DataSource)[i]).Key;
							break;
						}
					}
				}
				else
				{
					// Used when the user picks a different process, so a step from the old process
					// is not kept.
					cbGoToStepNumber.Value = 0;
				}
			}
			catch(Exception e)
			{
				if(e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else if(e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The cast requires this control to sit exactly four parents below a ProgramProcessesCC;
		/// any other nesting throws and is reported by the catch. The CancelEventArgs is passed so
		/// the parent can cancel leaving the picker.
		/// </summary>
		private void dtpDbTimePeriode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!isEditing)
			{
				try 
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateDateTimePicker(dtpDbTimePeriode.Value, sender, null, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
					globalTextChanged = false;
				}
			}	
		}
		/// <summary>
		/// Enter triggers the same parent validation as leaving the picker, passing the key event
		/// instead of the cancel event.
		/// </summary>
		private void dtpDbTimePeriode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(!isEditing)
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return) //also enter
				{
					try 
					{
						isEditing = true;
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateDateTimePicker(dtpDbTimePeriode.Value, sender, e, null);
					}
					catch(Exception epd)
					{
						if(epd != null && epd is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
						}
						else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
						{
							// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
							// If they are null we don't get this far.
							GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
							MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally
					{
						globalTextChanged = false;
						isEditing = false;
					}
				}
			}	
		}
		/// <summary>
		/// Handles a user change of process: rebuilds the step combo for that process and then asks
		/// the parent to validate.
		/// </summary>
		private void cbGoToProgramProcessNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try 
				{
					// Set before rebuilding, so the step combo's TextChanged, raised by the
					// rebuild, is ignored and only this combo is validated.
					isEditing = true;

					// The combo text is the process key, for example "7", or "0" for the blank
					// entry. Text that is not an integer throws a FormatException, which the catch
					// shows.
					Result res = coh.getProgramProcess(int.Parse(((MultiColumnCombo)sender).Text));
					if(res.Succeed)
					{
						ProgramProcess programProcess = (ProgramProcess)res.EntityObject;
						// setToZero is true, so the step selection is reset for the newly chosen
						// process.
						buildProgramLineCombo(programProcess, true);
					}
					else
					{
						MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}
		/// <summary>
		/// Hands user changes of the step combo to the parent for validation; the isEditing guard
		/// skips changes made by the build methods.
		/// </summary>
		private void cbGoToStepNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try 
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}
		/// <summary>
		/// Same pattern as the step combo, for the day choice.
		/// </summary>
		private void cbWhichDay_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try 
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same pattern as the step combo, for the time choice.
		/// </summary>
		private void cbWhichTime_TextChanged(object sender, System.EventArgs e)
		{
			if(!isEditing)
			{
				try 
				{
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					isEditing = false;
				}
			}
		}
		
		/// <summary>
		/// Shared by both text boxes. It runs only after TextChanged has set globalTextChanged, so
		/// tabbing through an unchanged box does nothing, and the flag is cleared whatever the
		/// outcome.
		/// </summary>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.globalTextChanged == true)
			{
				try 
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
				}
				catch(Exception epd)
				{
					if(epd != null && epd is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
					{
						// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
						// If they are null we don't get this far.
						GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
						MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.globalTextChanged = false;
				}
			}
		}
		/// <summary>
		/// On Enter, validates only a changed box, as in txtValidating, passing the key event
		/// instead of a cancel event.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.globalTextChanged == true)
			{
				if(e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return) //also enter
				{
					try 
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
					}
					catch(Exception epd)
					{
						if(epd != null && epd is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
						}
						else if(epd != null && epd.InnerException != null && epd.InnerException is DataValidatingException)
						{
							// It isn't a problem if e is null or e.Innerexception is null because we are only checking whether they are DataValidatingException
							// If they are null we don't get this far.
							GUI_Message.Instance.showDataValidatingExceptionTranslated(epd);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + epd.Message + "\nStackTrace: " + epd.StackTrace);
							MessageBox.Show(epd.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally
					{
						this.globalTextChanged = false;
					}
				}
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbGoToProgramProcessNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbGoToStepNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbWhichDay_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbWhichTime_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblE = new System.Windows.Forms.Label();
			this.txtProcessControllerIdGoToAndDo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.dtpDbTimePeriode = new System.Windows.Forms.DateTimePicker();
			this.lblProcessControllerId = new System.Windows.Forms.Label();
			this.lblSynchronizeRef = new System.Windows.Forms.Label();
			this.lblWhichTime = new System.Windows.Forms.Label();
			this.lblWhichDay = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lblDbTimePeriode = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lblGoToStepNumber = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.lblGoToProgramProcessNumber = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbGoToProgramProcessNumber = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbGoToStepNumber = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbWhichDay = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbWhichTime = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtSynchronizeRefGoToAndDo = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblE);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 123;
			// 
			// lblE
			// 
			this.lblE.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblE.Location = new System.Drawing.Point(0, 0);
			this.lblE.Name = "lblE";
			this.lblE.Size = new System.Drawing.Size(376, 24);
			this.lblE.TabIndex = 1000;
			this.lblE.Text = "Go to and do";
			this.lblE.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtProcessControllerIdGoToAndDo
			// 
			this.txtProcessControllerIdGoToAndDo.Location = new System.Drawing.Point(240, 176);
			this.txtProcessControllerIdGoToAndDo.MaxLength = 3;
			this.txtProcessControllerIdGoToAndDo.Name = "txtProcessControllerIdGoToAndDo";
			this.txtProcessControllerIdGoToAndDo.Size = new System.Drawing.Size(120, 20);
			this.txtProcessControllerIdGoToAndDo.TabIndex = 6;
			this.txtProcessControllerIdGoToAndDo.Tag = "lblProcessControllerId";
			this.txtProcessControllerIdGoToAndDo.Text = "";
			this.txtProcessControllerIdGoToAndDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtProcessControllerIdGoToAndDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtProcessControllerIdGoToAndDo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtProcessControllerIdGoToAndDo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtProcessControllerIdGoToAndDo.TextChanged += new System.EventHandler(this.txtSynchronizeRefGoToAndDo_TextChanged);
			// 
			// dtpDbTimePeriode
			// 
			this.dtpDbTimePeriode.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDbTimePeriode.Location = new System.Drawing.Point(240, 80);
			this.dtpDbTimePeriode.Name = "dtpDbTimePeriode";
			this.dtpDbTimePeriode.ShowUpDown = true;
			this.dtpDbTimePeriode.Size = new System.Drawing.Size(120, 20);
			this.dtpDbTimePeriode.TabIndex = 2;
			this.dtpDbTimePeriode.Tag = "lblDbTimePeriode";
			this.dtpDbTimePeriode.Validating += new System.ComponentModel.CancelEventHandler(this.dtpDbTimePeriode_Validating);
			this.dtpDbTimePeriode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpDbTimePeriode_KeyUp);
			this.dtpDbTimePeriode.ValueChanged += new System.EventHandler(this.dtpDbTimePeriode_ValueChanged);
			// 
			// lblProcessControllerId
			// 
			this.lblProcessControllerId.AutoSize = true;
			this.lblProcessControllerId.Location = new System.Drawing.Point(32, 176);
			this.lblProcessControllerId.Name = "lblProcessControllerId";
			this.lblProcessControllerId.Size = new System.Drawing.Size(107, 16);
			this.lblProcessControllerId.TabIndex = 122;
			this.lblProcessControllerId.Text = "Process controller id";
			// 
			// lblSynchronizeRef
			// 
			this.lblSynchronizeRef.AutoSize = true;
			this.lblSynchronizeRef.Location = new System.Drawing.Point(32, 152);
			this.lblSynchronizeRef.Name = "lblSynchronizeRef";
			this.lblSynchronizeRef.Size = new System.Drawing.Size(86, 16);
			this.lblSynchronizeRef.TabIndex = 120;
			this.lblSynchronizeRef.Text = "Synchronize ref.";
			// 
			// lblWhichTime
			// 
			this.lblWhichTime.AutoSize = true;
			this.lblWhichTime.Location = new System.Drawing.Point(32, 128);
			this.lblWhichTime.Name = "lblWhichTime";
			this.lblWhichTime.Size = new System.Drawing.Size(60, 16);
			this.lblWhichTime.TabIndex = 118;
			this.lblWhichTime.Text = "Which time";
			// 
			// lblWhichDay
			// 
			this.lblWhichDay.AutoSize = true;
			this.lblWhichDay.Location = new System.Drawing.Point(32, 104);
			this.lblWhichDay.Name = "lblWhichDay";
			this.lblWhichDay.Size = new System.Drawing.Size(57, 16);
			this.lblWhichDay.TabIndex = 116;
			this.lblWhichDay.Text = "Which day";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(10, 16);
			this.lbl7.TabIndex = 115;
			this.lbl7.Text = "7";
			// 
			// lblDbTimePeriode
			// 
			this.lblDbTimePeriode.AutoSize = true;
			this.lblDbTimePeriode.Location = new System.Drawing.Point(32, 80);
			this.lblDbTimePeriode.Name = "lblDbTimePeriode";
			this.lblDbTimePeriode.Size = new System.Drawing.Size(70, 16);
			this.lblDbTimePeriode.TabIndex = 114;
			this.lblDbTimePeriode.Text = "Time periode";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(10, 16);
			this.lbl6.TabIndex = 113;
			this.lbl6.Text = "6";
			// 
			// lblGoToStepNumber
			// 
			this.lblGoToStepNumber.AutoSize = true;
			this.lblGoToStepNumber.Location = new System.Drawing.Point(32, 56);
			this.lblGoToStepNumber.Name = "lblGoToStepNumber";
			this.lblGoToStepNumber.Size = new System.Drawing.Size(75, 16);
			this.lblGoToStepNumber.TabIndex = 112;
			this.lblGoToStepNumber.Text = "Go to step no.";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(10, 16);
			this.lbl5.TabIndex = 111;
			this.lbl5.Text = "5";
			// 
			// lblGoToProgramProcessNumber
			// 
			this.lblGoToProgramProcessNumber.AutoSize = true;
			this.lblGoToProgramProcessNumber.Location = new System.Drawing.Point(32, 32);
			this.lblGoToProgramProcessNumber.Name = "lblGoToProgramProcessNumber";
			this.lblGoToProgramProcessNumber.Size = new System.Drawing.Size(138, 16);
			this.lblGoToProgramProcessNumber.TabIndex = 110;
			this.lblGoToProgramProcessNumber.Text = "Go to program process no.";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(10, 16);
			this.lbl4.TabIndex = 109;
			this.lbl4.Text = "4";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(10, 16);
			this.lbl3.TabIndex = 106;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(10, 16);
			this.lbl2.TabIndex = 105;
			this.lbl2.Text = "2";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(10, 16);
			this.lbl1.TabIndex = 103;
			this.lbl1.Text = "1";
			// 
			// cbGoToProgramProcessNumber
			// 
			this.cbGoToProgramProcessNumber.BackColor = System.Drawing.SystemColors.Window;
			this.cbGoToProgramProcessNumber.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbGoToProgramProcessNumber.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbGoToProgramProcessNumber_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbGoToProgramProcessNumber.DesignTimeLayout = cbGoToProgramProcessNumber_DesignTimeLayout;
			this.cbGoToProgramProcessNumber.DisplayMember = "";
			this.cbGoToProgramProcessNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbGoToProgramProcessNumber.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbGoToProgramProcessNumber.Location = new System.Drawing.Point(240, 32);
			this.cbGoToProgramProcessNumber.Name = "cbGoToProgramProcessNumber";
			this.cbGoToProgramProcessNumber.Size = new System.Drawing.Size(120, 20);
			this.cbGoToProgramProcessNumber.TabIndex = 0;
			this.cbGoToProgramProcessNumber.Tag = "lblGoToProgramProcessNumber";
			this.cbGoToProgramProcessNumber.ValueMember = "";
			this.cbGoToProgramProcessNumber.TextChanged += new System.EventHandler(this.cbGoToProgramProcessNumber_TextChanged);
			// 
			// cbGoToStepNumber
			// 
			this.cbGoToStepNumber.BackColor = System.Drawing.SystemColors.Window;
			this.cbGoToStepNumber.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbGoToStepNumber.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbGoToStepNumber_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbGoToStepNumber.DesignTimeLayout = cbGoToStepNumber_DesignTimeLayout;
			this.cbGoToStepNumber.DisplayMember = "";
			this.cbGoToStepNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbGoToStepNumber.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbGoToStepNumber.Location = new System.Drawing.Point(240, 56);
			this.cbGoToStepNumber.Name = "cbGoToStepNumber";
			this.cbGoToStepNumber.Size = new System.Drawing.Size(120, 20);
			this.cbGoToStepNumber.TabIndex = 1;
			this.cbGoToStepNumber.Tag = "lblGoToStepNumber";
			this.cbGoToStepNumber.ValueMember = "";
			this.cbGoToStepNumber.TextChanged += new System.EventHandler(this.cbGoToStepNumber_TextChanged);
			// 
			// cbWhichDay
			// 
			this.cbWhichDay.BackColor = System.Drawing.SystemColors.Window;
			this.cbWhichDay.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbWhichDay.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbWhichDay_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbWhichDay.DesignTimeLayout = cbWhichDay_DesignTimeLayout;
			this.cbWhichDay.DisplayMember = "";
			this.cbWhichDay.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbWhichDay.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbWhichDay.Location = new System.Drawing.Point(240, 104);
			this.cbWhichDay.Name = "cbWhichDay";
			this.cbWhichDay.Size = new System.Drawing.Size(120, 20);
			this.cbWhichDay.TabIndex = 3;
			this.cbWhichDay.Tag = "lblWhichDay";
			this.cbWhichDay.ValueMember = "";
			this.cbWhichDay.TextChanged += new System.EventHandler(this.cbWhichDay_TextChanged);
			// 
			// cbWhichTime
			// 
			this.cbWhichTime.BackColor = System.Drawing.SystemColors.Window;
			this.cbWhichTime.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbWhichTime.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbWhichTime_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
				"xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></Grid" +
				"EXLayoutData>";
			this.cbWhichTime.DesignTimeLayout = cbWhichTime_DesignTimeLayout;
			this.cbWhichTime.DisplayMember = "";
			this.cbWhichTime.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbWhichTime.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.cbWhichTime.Location = new System.Drawing.Point(240, 128);
			this.cbWhichTime.Name = "cbWhichTime";
			this.cbWhichTime.Size = new System.Drawing.Size(120, 20);
			this.cbWhichTime.TabIndex = 4;
			this.cbWhichTime.Tag = "lblWhichTime";
			this.cbWhichTime.ValueMember = "";
			this.cbWhichTime.TextChanged += new System.EventHandler(this.cbWhichTime_TextChanged);
			// 
			// txtSynchronizeRefGoToAndDo
			// 
			this.txtSynchronizeRefGoToAndDo.Location = new System.Drawing.Point(240, 152);
			this.txtSynchronizeRefGoToAndDo.MaxLength = 2;
			this.txtSynchronizeRefGoToAndDo.Name = "txtSynchronizeRefGoToAndDo";
			this.txtSynchronizeRefGoToAndDo.Size = new System.Drawing.Size(120, 20);
			this.txtSynchronizeRefGoToAndDo.TabIndex = 5;
			this.txtSynchronizeRefGoToAndDo.Tag = "lblSynchronizeRef";
			this.txtSynchronizeRefGoToAndDo.Text = "";
			this.txtSynchronizeRefGoToAndDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSynchronizeRefGoToAndDo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtSynchronizeRefGoToAndDo.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtSynchronizeRefGoToAndDo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtSynchronizeRefGoToAndDo.TextChanged += new System.EventHandler(this.txtSynchronizeRefGoToAndDo_TextChanged);
			// 
			// GoToAndDo
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.txtSynchronizeRefGoToAndDo);
			this.Controls.Add(this.cbWhichTime);
			this.Controls.Add(this.cbWhichDay);
			this.Controls.Add(this.cbGoToStepNumber);
			this.Controls.Add(this.cbGoToProgramProcessNumber);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.txtProcessControllerIdGoToAndDo);
			this.Controls.Add(this.dtpDbTimePeriode);
			this.Controls.Add(this.lblProcessControllerId);
			this.Controls.Add(this.lblSynchronizeRef);
			this.Controls.Add(this.lblWhichTime);
			this.Controls.Add(this.lblWhichDay);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.lblDbTimePeriode);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lblGoToStepNumber);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.lblGoToProgramProcessNumber);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Name = "GoToAndDo";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Swallows any character not in allowedKeyPress, so the box never receives it. Together
		/// with MaxLength 2 and 3 from the designer, this limits what can be typed.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Disposes designer components only on an explicit dispose, then lets the base class
		/// release the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Wired to TextChanged on both text boxes, not only the synchronize reference box. It
		/// marks a pending edit for txtValidating and txtKeyUp.
		/// </summary>
		private void txtSynchronizeRefGoToAndDo_TextChanged(object sender, System.EventArgs e)
		{
			this.globalTextChanged = true;
		}

		/// <summary>
		/// Marks a pending edit in the same way; the time picker's own handlers check isEditing,
		/// not this flag.
		/// </summary>
		private void dtpDbTimePeriode_ValueChanged(object sender, System.EventArgs e)
		{
			this.globalTextChanged = true;
		}
	}
}
