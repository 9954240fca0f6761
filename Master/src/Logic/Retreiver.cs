/*
 * Runs GetObjectsFromFarmDatabases on its own thread, which starts as soon as a Retreiver is
 * constructed. Callers can then suspend, resume, abort or wake that thread. Each of those methods
 * logs the action, and if the thread call throws, it logs the message and stack trace instead of
 * rethrowing.
 */
using System;
using System.Threading;
using System.Collections;
using System.Data.SqlClient;

namespace Master.Logic
{
	public partial class Retreiver 
	{
		private Logger logger = Logger.Instance;
		private ObdeNixOverviewHandler obdeNixOverviewHandler = ObdeNixOverviewHandler.Instance;
		private bool firstCallAchieved = false;

		
		public bool FirstCallAchieved
		{
			get{ return firstCallAchieved;}
		}

		public Retreiver()
		{
			// Because the thread starts inside the constructor, the work begins before the caller
			// even holds the object.
			objectRetreiver	= new Thread(new ThreadStart(GetObjectsFromFarmDatabases));
			objectRetreiver.Start();
		}

		public void SuspendRetreiver()
		{
			try
			{
				// Suspend throws if the thread is not running; the catch then logs it, and the
				// standby line is skipped.
				objectRetreiver.Suspend();
				logger.LogALineToFile("The ObdeNixServer calls are on standby.", true);
			}
			catch (Exception e)
			{
				logger.LogALineToFile("SuspendRetreiver in class Retreiver catched an Exception:", true);
				logger.LogALineToFile(e.Message + e.StackTrace, true);
			}
		}

		public void ResumeRetreiver()
		{
			try
			{
				objectRetreiver.Resume();
				logger.LogALineToFile("The program resumes to call the ObdeNixServers.", true);
			}
			catch (Exception e)
			{
				logger.LogALineToFile("ResumeRetreiver in class Retreiver catched an Exception:", true);
				logger.LogALineToFile(e.Message + e.StackTrace, true);
			}
		}

		/// <summary>
		/// This method aborts the thread that connects to the obdeNixServer.
		/// </summary>
		public void AbortRetreiver()
		{
			try
			{
				logger.LogALineToFile("The program has been terminated by the user.", true);
				// The log line comes before Abort. Join then blocks until the worker has actually
				// ended, so this method returns only once the thread is gone.
				objectRetreiver.Abort();
				objectRetreiver.Join();
			}
			catch (Exception e)
			{
				logger.LogALineToFile("AbortRetreiver in class Retreiver catched an Exception:", true);
				logger.LogALineToFile(e.Message + e.StackTrace, true);
			}
		}

		/// <summary>
		/// This method forces the thread that connects to the obdeNixServer to run.
		/// </summary>
		public void InterruptRetreiver()
		{
			try
			{
				// Interrupt is issued only while the thread is blocked in Sleep, Wait or Join.
				// That wakes it at once with ThreadInterruptedException; in any other state
				// nothing is logged or done.
				if (objectRetreiver.ThreadState == ThreadState.WaitSleepJoin)
				{
					logger.LogALineToFile("The program has been forced to call the ObdeNixServers.", true);
					objectRetreiver.Interrupt();
				}
			}
			catch (Exception e)
			{
				logger.LogALineToFile("InterruptRetreiver in class Retreiver catched an Exception:", true);
				logger.LogALineToFile(e.Message + e.StackTrace, true);
			}
		}
		private ArrayList farmDatabases;
		private DateTime newestTime;

		/// <summary>
		/// Created in the constructor, and the target of every control method above.
		/// </summary>
		private Thread objectRetreiver;
	}
}
