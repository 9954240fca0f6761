/*
 * Orders DateTime values by time of day alone, so 23:00 sorts after 08:00 even when the 08:00
 * value falls on a later day; any pair that isn't two DateTime values compares as equal.
 */
using System;
using System.Collections.Generic;

namespace Lanrarex.Ixvario.UI.Util
{
    public class LogProgramProcessComparer : System.Collections.IComparer
    {
        public LogProgramProcessComparer() {
        }

        public int Compare(object x, object y)
        {
            if (x is DateTime && y is DateTime)
            {
                DateTime xtimeOfDay = (DateTime)x;
                DateTime ytimeOfDay = (DateTime)y;
                return xtimeOfDay.TimeOfDay.CompareTo(ytimeOfDay.TimeOfDay);
            }
            return 0; // same position
        }       
    }
}
