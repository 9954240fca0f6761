/*
 * Prints elapsed wall-clock time to the console, either since the previous call or between two
 * calls sharing a key. A lazily created shared instance holds the last timestamp and a table of
 * pending start times.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.UI.Util
{
	public class LanrarexTimer
	{
		#region PRIVATES

		static LanrarexTimer instance;
		System.DateTime lastDT;
		Hashtable timesHT = new Hashtable();

		#endregion

		#region CONSTRUCORS

		public LanrarexTimer()
		{
			lastDT = System.DateTime.Now;
		}

		#endregion

		#region PROPERTIES

		public static LanrarexTimer Instance
		{
			get
			{
				if ( instance == null )
				{
					if ( instance == null )
					{
						instance = new LanrarexTimer();
					}
				}
				return instance;
			}
		}

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// The timestamp resets even when write is false, so a silent call starts a fresh interval.
		/// </summary>
		public void time( string consoleText, bool write )
		{
			if ( write )
			{
				System.Console.WriteLine(consoleText + ": " + (System.DateTime.Now - lastDT) );
			}
			lastDT = System.DateTime.Now;
		}

		public void time( string consoleText, string key )
		{
			try
			{
				// The first call with a key stores its start time; the second prints and clears
				// it, so a third call starts again.
				if ( timesHT[key] != null )
				{
					System.Console.WriteLine( consoleText + ": " + (System.DateTime.Now - (System.DateTime)timesHT[key] ));
					timesHT[key] = null;
				}
				else
				{
					timesHT[key] = System.DateTime.Now;
				}
			}
			catch ( Exception ex )
			{
				System.Console.WriteLine(ex.Message);
			}
		}
		#endregion
	}
}
