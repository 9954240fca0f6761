using System;
using System.IO;

namespace Master.Logic
{
	/// <summary>
	/// Singleton logger class. Holds handling of log-files and writing new lines to file.
	/// </summary>
	public class Logger
	{
		/// <summary>
		/// Singleton class to handle logging of data.
		/// </summary>
		private static Logger instance;
		private StreamWriter logWriter;
		/// <summary>
		/// ApplicationBase ends with a separator, so the folder name can be appended directly.
		/// </summary>
		private string workingDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
		/// <summary>
		/// Relative path, so the log lives in the process's current directory, not necessarily in
		/// workingDirectory.
		/// </summary>
		private string logFilePath = "LOGS.txt";
		private DateTime fileTime;

		// Older log-files then three days are removed when new is created
		private int maxAgeOfFile = 3;

		private Logger()
		{
			try
			{
				//Output to console
				Console.WriteLine("*** LOG FILE HANDLING ***");
				// The backup must run before the StreamWriter opens, because opening it truncates
				// the previous log.
				CreateBackup();
				CheckLogFilesAndDelete();
				Console.WriteLine("********** END **********\n");
				
				// Create StreamWriter (log-file)
				logWriter = new StreamWriter(logFilePath);
			}
			catch (Exception exp)
			{
				Console.WriteLine("Constructor in class Logger catched an Exception:");
				Console.WriteLine(exp.Message + exp.StackTrace);
			}
		}
		
		/// <summary>
		/// No dispose is provided; the file is only flushed and closed when the finalizer runs.
		/// </summary>
		~Logger()
		{
			try
			{
				logWriter.Flush();
				logWriter.Close();
			}
			catch (Exception)
			{
				//We do not report what error happend since he would try to write to log...
			}
		}

		public static Logger Instance
		{
			get 
			{
				if (instance == null)
					instance =  new Logger();
				return instance;
			}
		}
		
		public void LogALineToFile(string text, bool logToScreen)
		{
			try
			{
				// Write to file
				fileTime = DateTime.Now;
				// No separator between milliseconds and day, e.g. "07:08:09.0425-3-2024 - text".
				logWriter.WriteLine(fileTime.ToLongTimeString() + "." + fileTime.Millisecond.ToString("000") + fileTime.Day + "-" + fileTime.Month + "-" + fileTime.Year + " - " + text);
				logWriter.Flush();
				
				// Checked to see if it is supposed to be logged to screen aswell
				// could be nice for debugging purposes.
				if (logToScreen)
				{
					Console.WriteLine(fileTime.ToLongTimeString() + "." + fileTime.Millisecond.ToString("000") + fileTime.Day + "-" + fileTime.Month + "-" + fileTime.Year + " - " + text);
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine("LogALineToFile in class Logger catched an Exception:");
				Console.WriteLine(exp.Message + exp.StackTrace);
			}
		}
		
		
		///<summary>
		///Backup from last execution of log-file
		///</summary>
		private void CreateBackup()
		{
			try
			{
				// Check if folder exists, if not, create it
				if (!Directory.Exists(workingDirectory + "LogBackup"))
					Directory.CreateDirectory(workingDirectory + "LogBackup");
				
				// The stamp has one-second resolution; a second start within the same second makes
				// File.Copy throw on the existing name.
				string backupName = workingDirectory + @"LogBackup\" + GeneralFunctions.CreateTimeStamp(DateTime.Now) + "_" + logFilePath;
				
				if (File.Exists(logFilePath))
				{
					File.Copy(logFilePath, backupName);
					Console.WriteLine("LOG.txt file from last program" + " execution has been backed up.");
					// The last 24 characters are the 15-character stamp, "_" and "LOGS.txt".
					Console.WriteLine("File name: " + backupName.Substring(backupName.Length - 24));
					Console.WriteLine("Found in : " + backupName.Substring(0, backupName.Length - 24));
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine("CreateBackup in class Logger catched an Exception:");
				Console.WriteLine(exp.Message + exp.StackTrace);
			}
		}

		///<summary>
		///Deletes all backup log-files older than maxAgeOfFile days
		///</summary>
		private void CheckLogFilesAndDelete()
		{
			try
			{
				// Cutoff is exactly three days before now, to the second.
				string oldestAccepted = GeneralFunctions.CreateTimeStamp(DateTime.Now.Subtract(new TimeSpan(maxAgeOfFile,0,0,0)));
				string[] files = Directory.GetFiles(workingDirectory + @"LogBackup\", "*.txt");
				string fileTimeStamp = "";
				
				// Loop trough all files and delete
				foreach (string file in files)
					if (file.EndsWith("_LOGS.txt"))
				{
					fileTimeStamp = GeneralFunctions.CreateTimeStamp(File.GetCreationTime(file));
					// A result equal to the cutoff means the file's creation time is older, or the
					// comparison failed and both were "".
					if (GeneralFunctions.CompareTimeStamps(oldestAccepted, fileTimeStamp) == oldestAccepted)
						File.Delete(file);
				}
				Console.WriteLine("Backup *_LOG.txt files older than " + maxAgeOfFile + " days (if any) has been deleted.");
			}
			catch (Exception exp)
			{
				Console.WriteLine("CheckLogFilesAndDelete in class Logger catched an Exception:");
				Console.WriteLine(exp.Message + exp.StackTrace);
			}
		}
	}
}
