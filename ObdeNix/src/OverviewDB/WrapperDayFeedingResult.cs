/*
 * Copies the values of a DayFeedingResult, together with a caller-given id and name, into an
 * object whose values can be read and changed as plain properties.
 */
#region

using Lanrarex.Ixvario.OverviewDB.SharedClasses;

#endregion

namespace Lanrarex.Ixvario.UI.OverviewDB
{
    public class WrapperDayFeedingResult
    {
        /// <summary>
        /// All values are copied at construction, so later changes to dayFeedingResult are not
        /// reflected here; a null dayFeedingResult throws on the first member access.
        /// </summary>
        public WrapperDayFeedingResult(int id, string name, DayFeedingResult dayFeedingResult)
        {
            this.id = id;
            this.name = name;
            kg = dayFeedingResult.Kg;
            fesv = dayFeedingResult.Fesv;
            fedr = dayFeedingResult.Fedr;
            // The date is kept as text in the current culture's short date format, so Date is a
            // string rather than a DateTime.
            date = dayFeedingResult.Date.ToShortDateString();
            groupDay = dayFeedingResult.GroupDay;
            pigCount = dayFeedingResult.PigCount;
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public double Kg
        {
            get { return kg; }
            set { kg = value; }
        }

        public double Fesv
        {
            get { return fesv; }
            set { fesv = value; }
        }

        public double Fedr
        {
            get { return fedr; }
            set { fedr = value; }
        }

        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        public int GroupDay
        {
            get { return groupDay; }
            set { groupDay = value; }
        }

        public int PigCount
        {
            get { return pigCount; }
            set { pigCount = value; }
        }

        #region Fields Declaration

        /// <summary>
        /// The -1 and empty defaults are always overwritten by the only constructor.
        /// </summary>
        private int id = -1;
        private string name = "";
        private double kg = -1;
        private double fesv = -1;
        private double fedr = -1;
        private string date;
        private int groupDay = -1;
        private int pigCount = -1;

        #endregion
    }
}
