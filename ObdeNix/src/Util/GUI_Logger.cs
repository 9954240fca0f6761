/*
 * Appends timestamped lines to GuiLog.txt in the application's startup folder through one lazily
 * created shared instance. The constructor deletes an oversized file and opens a writer in append
 * mode. logMessage writes only while LogToFile is true and flushes after each line. Writes lock
 * the instance, while the flags and instance creation share a static lock.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Lanrarex.Ixvario.UI.Util
{	
	public class GUI_Logger
	{
		private static object lockObject = new object();
		private static object lockDebugObject = new object();
		/// <summary>
		/// Size limit in bytes, checked only at construction; for example, a 6,000,000-byte log is
		/// deleted, so logging restarts in an empty file.
		/// </summary>
		public const int maxFileSize = 5000000;
        private static  GUI_Logger instance;
		private bool logToFile;
		private bool channelLogger;
		public bool logServerDebug;		
		private DateTime timeStamp = new DateTime();
		private StreamWriter logWriter = null;

		private GUI_Logger()
		{
			try 
			{
                Monitor.Enter(this);

				try 
				{
					FileInfo logFile = new FileInfo(Application.StartupPath + "\\GuiLog.txt");
					if (logFile.Exists)
					{
						if (logFile.Length > maxFileSize)
						{
							logFile.Delete();
							GC.Collect();
						}
					}
				} 
				catch{}
				
                // If opening fails, logWriter stays null and logMessage writes nothing, without
                // any error.
                logWriter = new StreamWriter(Application.StartupPath + "\\GuiLog.txt", true);
			} 
			catch{}
			finally
			{
				Monitor.Exit(this);
			}
		}

        public static GUI_Logger Instance
        {
            get
            {
                lock (lockObject)
                {
                    // The check is done inside the lock so two threads cannot each create a writer
                    // on the same file.
                    if (instance == null)
                    {
                        
                        instance = new GUI_Logger();
                    }
                }

                return instance;
            }
        }

        public bool ChannelLogger
        {
            get
            {
                lock(lockObject)
                {
                    return channelLogger;
                }
            }
            set
            {
                lock(lockObject)
                {
                    channelLogger = value;
                }
            }
        }

        public bool LogToFile
        {
            get
            {
                lock(lockObject)
                {
                    return logToFile;
                }
            }
            set
            {
                lock(lockObject)
                {
                    logToFile = value;
                }
            }
        }

		public void logMessage(string message)
		{
			try 
			{
                Monitor.Enter(this);
				// Returning here still runs the finally block, so the monitor is released.
				if (!LogToFile) return;
			
   
                timeStamp = DateTime.Now;
				string dateStamp = timeStamp.ToLongDateString() + " - " + timeStamp.ToLongTimeString();
				if (logWriter != null)
				{
                    // An empty message writes a blank line with no timestamp.
                    if (message == "")
                    {
                        logWriter.WriteLine("");
                        logWriter.Flush();
                    }
                    else
                    {
                        logWriter.WriteLine(dateStamp + " - " + message);
                        logWriter.Flush();
                    }
				}
			} 
			catch(Exception e)
			{
				// Write failures are printed to the console and never reach the caller.
				System.Console.WriteLine("Message: " + e.Message + " - StackTrace: " + e.StackTrace);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
	
}
