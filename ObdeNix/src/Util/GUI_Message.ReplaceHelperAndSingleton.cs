/*
 * Substitutes a value for the first '#' in a message text, reapplies language texts to the scale
 * and feeding valve descriptions, and holds the static fields for the shared GUI_Message instance.
 * replaceHelper logs any failure and rethrows it rather than hiding it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace Lanrarex.Ixvario.UI.Util
{
    /**
     * Messagehandling of text in dif languanges
     */
    public partial class GUI_Message
    {
        /**
        * replace the first '#' in the string with the insertValue.
        */
        private string replaceHelper(string stringToChange, string insertValue)
        {
                try
                {

                    // If either argument is null, the text comes back unchanged and a note is
                    // written to the console.
                    if (stringToChange != null && insertValue != null)
                    {
                        
                        int indexNumber = stringToChange.IndexOf("#");

                        if (indexNumber != -1)
                        {
                            if (stringToChange.Length > indexNumber)
                            {

                                // The value goes in just after the '#', so the '#' stays at
                                // indexNumber and is removed next. For example, "Weight: # kg"
                                // with "12" finds index 8, becomes "Weight: #12 kg", then "Weight:
                                // 12 kg". Text without a '#' is returned as is.
                                stringToChange = stringToChange.Insert(indexNumber + 1, insertValue);
                            }

                            if (stringToChange.Length > indexNumber)
                            {
                                stringToChange = stringToChange.Remove(indexNumber, 1);
                            }
                            else
                            {
                                System.Console.WriteLine("null værdi i replaceHelper");
                            }
                        }
                    }
                    else
                    {
                        System.Console.WriteLine("null værdi i langaugeHelper");
                    }
            }
                catch (Exception e)
                {
                    // The exception is logged with its stack trace, then rethrown to the caller.
                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
           

            return stringToChange;
        }

        #region wrappers

        #region IO
        private void Instance_setupUserLanguageEvent()
        {
            Instance.setLangaugeTextOnScaleDesc_IO(null);
            Instance.setLangaugeTextOnFeedingValveDescription_IO(null);
        }
        #endregion

        #endregion

        #region Singleton Stuff
        
        private static GUI_Message instance = null;
        private static Object lockObject = new Object();
        #endregion

    }
}
