using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Sorts curve points by their point number.
	/// </summary>
	public class CurvePointIComparer : IComparer
	{
		public CurvePointIComparer()
		{
			
		}


		/// <summary>
		/// Compare method for our ICompare interface to be able to sort Curve points by CurvePointNo
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(object x, object y)
		{
			try 
			{
				// Arguments that are not both CurvePoint compare as equal (0), so they get no
				// defined order when sorted.
				if (x is CurvePoint && y is CurvePoint)
				{
					// Make x curve point
					CurvePoint cpX = (CurvePoint) x;

					// Make y curve point
					CurvePoint cpY = (CurvePoint) y;


					// Return comparison of CurvePointNo
					return cpX.PointNo.CompareTo(cpY.PointNo);
                }
			} 
			catch (Exception) 
			{
				// The bare throw rethrows with the original stack trace.
				throw;
			}
			return 0;
		}

	}
}
