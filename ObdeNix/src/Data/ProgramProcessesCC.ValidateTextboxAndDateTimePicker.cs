/*
 * Writes edits made in step-editor controls back into the current program line of the process held
 * by entityHolder, and sends each change to the server. For text boxes, validateTextbox works out
 * which property the control edits, and textBoxHelper parses the text into that property's type,
 * sets it through reflection and sends the line. validateDateTimePicker handles two pickers,
 * picked by control name: a GoToAndDo period and a Strategy last-intake time. After a successful
 * send, the returned ProgramProcess replaces the held one and the editor is refreshed. After a
 * failed send, the backup value goes back into the line, the control is restored when a key or
 * cancel event is given, and the translated error is shown.
 */
using System;
using System.Reflection;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ProgramLines;
using GoToAndDo = Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo;
using Strategy = Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy;
using AdvParams = Xceed.UI.AdvParams;
using CloseReason = Xceed.UI.DockPane.CloseReason;
using Timer = System.Windows.Forms.Timer;
using Lanrarex.Ixvario.UI.Util;
using Control = System.Windows.Forms.Control;


namespace Lanrarex.Ixvario.UI.Data
{
    public partial class ProgramProcessesCC : SuperCC
    {
        //*******************************
        //* Value-Changed-Event-Methods *
        //*******************************

        private void textBoxHelper(object sender, Type valueType, int programProcessNo, String propertyName, SuperProgramLine programProcessControl, System.Windows.Forms.KeyEventArgs keyEvent, System.ComponentModel.CancelEventArgs cancelEvent)
        {
            // The line is looked up by step number in ProgramLineHT. Its current property value is
            // kept before anything changes, so a rejected update can be rolled back in memory.
            ProgramLine programLine = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo];
            Type type = programLine.GetType();
            Object backupValue = type.GetProperty(propertyName).GetValue(programLine, null);
            Object value = null;
            // Only int, float, double and String are converted. For any other property type, value
            // stays null and is passed to SetValue as it is.
            if (valueType == typeof(int))
            {
                // Int32.Parse throws on text such as "12a", on an empty box, or on a number
                // outside the Int32 range. This method does not catch that, so the exception
                // reaches the caller.
                value = Int32.Parse(((AdvTextBox)sender).Text);
            }
            if (valueType == typeof(float))
            {
                // float.Parse and double.Parse read the text with the current culture. Whether
                // "1,5" or "1.5" is accepted therefore depends on that culture's decimal
                // separator.
                value = float.Parse(((AdvTextBox)sender).Text);
            }
            if (valueType == typeof(double))
            {
                value = double.Parse(((AdvTextBox)sender).Text);
            }
            if (valueType == typeof(String))
            {
                value = ((AdvTextBox)sender).Text;
            }
            type.GetProperty(propertyName).SetValue(programLine, value, null);

            // The table entry, which now carries the new value, is sent as an UPDATED programLine.
            Result eventResult = coh.sendChangedEntity(EntityType.programLine,
                entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.UPDATED);
            if (eventResult.Succeed)
            {
                // The returned ProgramProcess replaces the held one, so later lookups in
                // ProgramLineHT read the server's lines. setActivityValue runs after this swap and
                // therefore sees the new process.
                entityHolder.M_ProgramProcess = (ProgramProcess)eventResult.EntityObject;
                setActivityValue(programProcessControl, programProcessNo);
            }
            else
            {
                // The rollback writes backupValue back through the same PropertyInfo. The
                // in-memory line then matches what it held before the send.
                type.GetProperty(propertyName).SetValue(programLine, backupValue, null);
                if (keyEvent != null)
                {
                    ((AdvTextBox)sender).Undo();
                    ((AdvTextBox)sender).ClearUndo();
                }
                // Both event kinds revert the box. Only the cancel case also sets Cancel; when the
                // event comes from Validating, this keeps focus on the rejected box.
                if (cancelEvent != null)
                {
                    cancelEvent.Cancel = true;
                    ((AdvTextBox)sender).Undo();
                    ((AdvTextBox)sender).ClearUndo();
                }
                // Failed results are reported as a translated error code in a message box with an
                // empty title.
                System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(eventResult),
                        "",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Called by the step editors when a text box was left or Enter was pressed in it: the
        /// text is written into the current step as the type of the property it edits and sent to
        /// the server.
        /// </summary>
        public void validateTextbox(string text, object sender, System.Windows.Forms.KeyEventArgs keyEvent, System.ComponentModel.CancelEventArgs cancelEvent)
        {
            // A step number of -1 means there is no step to edit, and nothing is written.
            int programProcessNo = getProgramProcessNo();
            if (programProcessNo == -1)
                return;
            ProgramLine programLine = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo];
            // The property name comes from the control's Name together with the line, so one
            // handler serves every text box. The property's declared type then selects the parse
            // branch in textBoxHelper.
            string propertyName = getLinePropertyName(((Control)sender).Name, programLine);
            textBoxHelper(sender, programLine.GetType().GetProperty(propertyName).PropertyType, programProcessNo, propertyName, getActiveProgramLineUI(), keyEvent, cancelEvent);
        }

        //*******************************
        //* Value-Changed-Event-Methods *
        //*******************************

        public void validateDateTimePicker(DateTime val, object sender, System.Windows.Forms.KeyEventArgs keyEvent, System.ComponentModel.CancelEventArgs cancelEvent)
        {
            // The same step number is used as the table key by both picker blocks below.
            int programProcessNo = getProgramProcessNo();


            try
            {
                // Each block checks its own picker name. A picker with any other name passes
                // through both try blocks without changing anything.
                if (((System.Windows.Forms.DateTimePicker)sender).Name == "dtpDbTimePeriode")
                {
                    TimeSpan backupTime = default(TimeSpan);
                    backupTime = ((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimePeriode;
                    DateTime value = ((System.Windows.Forms.DateTimePicker)sender).Value;
                    // Only hour and minute are kept; seconds and the date are dropped. For
                    // example, a picker value of 14:45:30 becomes the period 14:45:00.
                    TimeSpan newTime = new TimeSpan(value.Hour, value.Minute, 0);
                    ((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimePeriode = newTime;

                    // The GoToAndDo line, now holding the new period, is sent as an UPDATED
                    // programLine.
                    Result eventResult = coh.sendChangedEntity(EntityType.programLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.UPDATED);
                    if (eventResult.Succeed)
                    {
                        entityHolder.M_ProgramProcess = (ProgramProcess)eventResult.EntityObject;
                        // On success, the GoToAndDo editor is refreshed from the replaced process.
                        setActivityValue(goToAndDo1, programProcessNo);
                    }
                    else
                    {
                        ((GoToAndDo)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimePeriode = backupTime;

                        // The TimeSpan is added to the picker's current date, so a period of
                        // 01:30 shows as 01:30 on the date the picker already holds.
                        if (keyEvent != null)
                        {
                            ((System.Windows.Forms.DateTimePicker)sender).Value = ((System.Windows.Forms.DateTimePicker)sender).Value.Date.Add(backupTime);
                        }

                        if (cancelEvent != null)
                        {
                            ((System.Windows.Forms.DateTimePicker)sender).Value = ((System.Windows.Forms.DateTimePicker)sender).Value.Date.Add(backupTime);
                        }
                        System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(eventResult),
                            "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception exception)
            {
                // A DataValidatingException, whether thrown directly or carried as the inner
                // exception, is shown translated; both branches pass the outer exception. Any
                // other exception is logged with its message and stack trace, then shown raw under
                // an "Error" title.
                if (exception != null && exception is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else if (exception != null && exception.InnerException != null && exception.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("GoToAndDo - Message: " + exception.Message + "\nStackTrace: " + exception.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exception.Message,
                    "Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Strategy
            try
            {
                // This runs even if the first block threw, because each picker block has its own
                // try.
                if (((System.Windows.Forms.DateTimePicker)sender).Name == "dtpTimeOfLastIntakeStrategy")
                {
                    DateTime backupDate = default(DateTime);
                    // The full DateTime is stored here, date included, unlike the period above,
                    // which keeps only hour and minute.
                    backupDate = ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimeOfLastIntake;
                    DateTime value = ((System.Windows.Forms.DateTimePicker)sender).Value;
                    ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimeOfLastIntake = value;

                    // The Strategy line is sent the same way as the period, and the same success
                    // and failure handling follows.
                    Result eventResult = coh.sendChangedEntity(EntityType.programLine, entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo], Status.UPDATED);
                    if (eventResult.Succeed)
                    {
                        entityHolder.M_ProgramProcess = (ProgramProcess)eventResult.EntityObject;
                        // On success, the Strategy editor is refreshed from the process the server
                        // returned.
                        setActivityValue(strategy1, programProcessNo);
                    }
                    else
                    {
                        ((Strategy)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo]).TimeOfLastIntake = backupDate;

                        // The picker is set back to the exact backup date and time for both event
                        // kinds; no Cancel is set here.
                        if (keyEvent != null)
                        {
                            ((System.Windows.Forms.DateTimePicker)sender).Value = backupDate;
                        }

                        if (cancelEvent != null)
                        {
                            ((System.Windows.Forms.DateTimePicker)sender).Value = backupDate;
                        }
                        System.Windows.Forms.MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(eventResult),
                            "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }

            }
            catch (Exception exception)
            {
                // This is the same handling as the period block, with a "Strategy" prefix in the
                // log entry.
                if (exception != null && exception is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else if (exception != null && exception.InnerException != null && exception.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Strategy - Message: " + exception.Message + "\nStackTrace: " + exception.StackTrace);
                    System.Windows.Forms.MessageBox.Show(exception.Message,
                    "Error",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

        }

    }
}
