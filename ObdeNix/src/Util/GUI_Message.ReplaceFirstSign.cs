/*
 * Fills a message template by replacing the first '#' with a text form of a given value, showing
 * booleans as "+" or "-" and times as short time strings. Null input or a missing marker leaves
 * the string unchanged and writes a console note. Any exception is logged through the shared
 * logger and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PureComponents.NicePanel;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.Navigator;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class GUI_Message
    {
        #region Inserting data into string ----------------------------
        /// <summary>
        /// Each call uses only the leftmost '#', so repeated calls fill markers from left to right.
        /// </summary>
        private string replaceFirstSign(string stringToChange, object insertValue)
        {
            try
            {
                //insert value
                if (stringToChange != null && insertValue != null)
                {
                    int firstMarkerIndex = stringToChange.IndexOf("#");

                    if (firstMarkerIndex != -1)
                    {
                        if (stringToChange.Length > firstMarkerIndex)
                        {
                            if (insertValue is string || insertValue is int || insertValue is double || insertValue is long)
                            {
                                // The value goes in just after the marker, and the marker is
                                // removed below; for example "Value: #" with 5 becomes "Value:
                                // #5", then "Value: 5".
                                stringToChange = stringToChange.Insert(firstMarkerIndex + 1, insertValue.ToString());
                            }
                            else if (insertValue is bool)
                            {
                                bool boolInput = Convert.ToBoolean(insertValue);
                                if (boolInput)
                                    stringToChange = stringToChange.Insert(firstMarkerIndex + 1, "+");
                                else
                                        stringToChange = stringToChange.Insert(firstMarkerIndex + 1, "-");
                            }
                            else if (insertValue is TimeSpan)
                            {
                                // The span's ticks become a time on the first day, so its hours
                                // and minutes print like a clock time; a negative span makes the
                                // DateTime constructor throw, which the catch logs and rethrows.
                                DateTime time = new DateTime(((TimeSpan)insertValue).Ticks);
                                stringToChange = stringToChange.Insert(firstMarkerIndex + 1, time.ToShortTimeString());
                            }
                            else if (insertValue is DateTime)
                            {
                                stringToChange = stringToChange.Insert(firstMarkerIndex + 1, ((DateTime)insertValue).ToShortTimeString());
                            }
                        }

                        if (stringToChange.Length > firstMarkerIndex)
                        {
                            // This removal also runs for a value of any other type, so such a
                            // value deletes the '#' and inserts nothing.
                            stringToChange = stringToChange.Remove(firstMarkerIndex, 1);
                        }
                        else
                        {
                            Console.WriteLine("null værdi i replaceFirstSign");
                        }
                    }
                    else
                    {
                        Console.Write("No # sign found in: " + stringToChange);
                    }
                }
                else
                {
                    Console.WriteLine("null værdi i langaugeHelper");
                }
            }
            catch (Exception ex)
            {
                GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                throw;
            }
            // With null input or no marker, the string comes back unchanged, even when it is null.
            return stringToChange;
        }
        #endregion -----------------------------------------------
    }
}
