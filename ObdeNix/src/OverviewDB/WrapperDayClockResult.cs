/*
 * Wraps one DayClockResult together with a caller-supplied id and name as a flat object of simple
 * properties, with the date kept as text. The first constructor copies the result's own value. The
 * second constructor takes the value and a list of clock values from the caller instead.
 */
using System;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Collections;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
    public class WrapperDayClockResult
    {
        private int id = -1;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private int clock = -1;
        public int Clock
        {
            get { return clock; }
            set { clock = value; }
        }

        private double val = -1;
        public double Val
        {
            get { return val; }
            set { val = value; }
        }

        private String date = null;
        public String Date
        {
            get { return date; }
            set { date = value; }
        }

        private int groupDay = -1;

        public int GroupDay
        {
            get { return groupDay; }
            set { groupDay = value; }
        }

        /// <summary>
        /// Starts as an empty list, so objects built by the first constructor never expose null
        /// here unless a setter assigns it.
        /// </summary>
        private ArrayList clockValueList = new ArrayList();

        public ArrayList ClockValueList
        {
            get { return clockValueList; }
            set { clockValueList = value; }
        }

        private int pigCount = -1;

        public int PigCount
        {
            get { return pigCount; }
            set { pigCount = value; }
        }


        public WrapperDayClockResult(int id, String name, DayClockResult dayClockResult)
        {
            this.id = id;
            this.name = name;
            this.clock = dayClockResult.Clock;
            // Only the short-date text is kept, so the time of day and the original date object
            // are not available afterwards.
            this.date = dayClockResult.Date.ToShortDateString();
            this.val = dayClockResult.Val;
            this.groupDay = dayClockResult.GroupDay;
            this.pigCount = dayClockResult.PigCount;
        }

        public WrapperDayClockResult(int id, String name, DayClockResult dayClockResult, double val, ArrayList clockValueList)
        {
            this.id = id;
            this.name = name;
            this.clock = dayClockResult.Clock;
            this.date = dayClockResult.Date.ToShortDateString();
            // The caller's value replaces dayClockResult.Val, which this constructor ignores.
            this.val = val;
            this.groupDay = dayClockResult.GroupDay;
            // The caller's list reference is stored, not copied, so later changes by either side
            // show through ClockValueList.
            this.clockValueList = clockValueList;
            this.pigCount = dayClockResult.PigCount;
        }

    }
}
