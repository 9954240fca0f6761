using System;

namespace Master.Logic
{
	/// <summary>
	/// Contains general functions to create timestamp and round double values
	/// </summary>
	public class GeneralFunctions
	{
		/// <summary>
		/// Builds "yyyyMMdd HHmmss", e.g. 2024-03-05 07:08:09 gives "20240305 070809". Years below
		/// 1000 are not padded.
		/// </summary>
		public static string CreateTimeStamp(DateTime dt)
		{
			string timeStamp = "";
			timeStamp += dt.Year;
			if (dt.Month < 10)
				timeStamp += "0" + dt.Month;
			else
				timeStamp += dt.Month;
			if (dt.Day < 10)
				timeStamp += "0" + dt.Day + " ";
			else
				timeStamp += dt.Day + " ";
			if (dt.Hour < 10)
				timeStamp += "0" + dt.Hour;
			else
				timeStamp += dt.Hour;
			if (dt.Minute < 10)
				timeStamp += "0" + dt.Minute;
			else
				timeStamp += dt.Minute;
			if (dt.Second < 10)
				timeStamp += "0" + dt.Second;
			else
				timeStamp += dt.Second;
			return timeStamp;
		}
		
		///<summary>
		///Flevibel avrundningsfunktion
		///</summary>
		public static double MathRound(double val, int decimals)
		{
			double tmp = Math.Pow(10, decimals);
			// Adds 0.5 then rounds down, e.g. 2.346 with 2 decimals gives 234.6+0.5=235.1, so 2.35.
			// Values above int range overflow.
			int tmpInt =(int) Math.Floor(val * tmp + 0.5);
			
			return tmpInt / tmp;
		}
		
		///<summary>
		///Compares to timestamps to see which is newest, returns the timestamp that was created latest.
		///If the first TimeStamp is "" then the second is returned.
		///</summary>
		public static string CompareTimeStamps(string firstStamp, string secondStamp)
		{
			try
			{
				if (firstStamp != "")
				{
					// With the space removed the stamp is a 14-digit number whose order matches
					// time order, e.g. 20240305070809.
					long first = Convert.ToInt64(firstStamp.Replace(" ", ""));
					long second = Convert.ToInt64(secondStamp.Replace(" ", ""));
					// Equal stamps return the second one.
					if (first > second)
						return firstStamp;
					else
						return secondStamp;
				}
				else
					return secondStamp;
			}
			catch (Exception)
			{
				//Convert error so return ""
				return "";
			}
		}
	}
}
