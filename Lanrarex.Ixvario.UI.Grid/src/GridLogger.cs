using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;



namespace Lanrarex.Ixvario.UI.Grid
{
	/// <summary>
	/// Used by the Grid  for logging purposes.
	/// </summary>
	public class GridLogger
	{
		//singleton instance
		private static GridLogger instance;

		//lock to be used on singleton instantiation
		private static object lockObject = new Object();

		/// <summary>
		/// Nothing is written until this is set to true.
		/// </summary>
		private bool logToFile = false;

		/// <summary>		
		/// The output stream (log file) on which to store the logs.
		/// </summary>
		private StreamWriter logWriter = null;
		private DateTime timeStamp = new DateTime();

		/// <summary>
		/// Private constructor.
		/// </summary>
		private GridLogger()
		{
			// If the file cannot be opened, the exception is swallowed and logWriter stays null,
			// so logMessage silently writes nothing.
			try
			{
				Monitor.Enter(this);
				// Appends to GridLogger.txt in the application startup folder.
				logWriter = new StreamWriter(Application.StartupPath + "\\" + "GridLogger.txt", true);
			}
			catch 
			{}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>		
		/// Data access method to retrieve instance of the GridLogger class.		
		/// </summary>
		public static GridLogger Instance
		{
			get
			{
				lock(lockObject)
				{
					if( instance==null)
					{
						// Instantiate an instance
						instance = new GridLogger();				
					}
				}
				return instance;
			}
		}

		public bool LogToFile
		{
			set{logToFile = value;}
			get{return logToFile;}
		}
		
		/// <summary>
		/// Writes a message to the log file with the date/time of the message
		///</summary>
		public void logMessage(string message)
		{
			try
			{
				// Serializes writers on the shared instance. Each line is flushed so it reaches
				// the file immediately.
				Monitor.Enter(this);

				

				if (LogToFile)
				{
						timeStamp = DateTime.Now;
						string datetimestamp = timeStamp.ToLongDateString() + " - " + timeStamp.ToLongTimeString();

						if (logWriter != null)
						{
							// An empty message writes a blank separator line without a timestamp.
							if(message=="")
							{
								logWriter.WriteLine("");
								logWriter.Flush();
							}
							else
							{
								logWriter.WriteLine(datetimestamp + " - " + message);
								logWriter.Flush();
							}
						}
				}

			}
			catch(System.Exception e)
			{
				// Logging failures never reach the caller; they only go to the console.
				Console.WriteLine("Message: " + e.Message + " - StackTrace: " + e.StackTrace);
			}
			finally
			{
				Monitor.Exit(this);
			}

		}
	}
}
