/*
 * Flattens one DayDeadResult, together with a caller-supplied id and name, into an object whose
 * read-write properties hold plain numbers and text. The constructor copies each value once, so
 * later changes to the source object do not show here. The date is turned into text at that
 * moment.
 */
using System.Windows.Forms;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Xml.Serialization;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;
using ComInterfaces;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
    public class WrapperDayDeadResult
    {
        /// <summary>
        /// The -1 and empty defaults mark unfilled values, but the constructor overwrites every one
        /// of these fields.
        /// </summary>
        int id = -1;
        string name = "";
        int deadPigCount = -1;
        string date;
        int groupDay = -1;
        double val = -1;
        int pigCount = -1;
        int sumDeadPigCount = -1;
        double deadPigCountPercentage = -1; 
     

        public WrapperDayDeadResult(int id, string name, DayDeadResult dayDeadResult)
        {
            this.id = id;
            this.name = name;
            this.deadPigCount = dayDeadResult.DeadPigCount;
            // ToShortDateString uses the current thread's culture, so the day-month order and
            // separators depend on the machine's settings when the object is built. The text is
            // not re-formatted if the culture changes later.
            this.date = dayDeadResult.Date.ToShortDateString();
            this.groupDay = dayDeadResult.GroupDay;
            this.val = dayDeadResult.Val;
            this.pigCount = dayDeadResult.PigCount;
            this.sumDeadPigCount = dayDeadResult.SumDeadPigCount;
            this.deadPigCountPercentage = dayDeadResult.DeadPigCountPercentage; 
        }


        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public int DeadPigCount
        {
            get
            {
                return this.deadPigCount;
            }

            set
            {
                this.deadPigCount = value;
            }
        }

        /// <summary>
        /// The setter accepts any string as-is, and nothing here parses it back into a date.
        /// </summary>
        public string Date
        {
            get
            {
                return this.date;
            }

            set
            {
                this.date = value;
            }
        }

        public int GroupDay
        {
            get
            {
                return this.groupDay;
            }

            set
            {
                this.groupDay = value;
            }
        }

        public double Val
        {
            get
            {
                return this.val;
            }

            set
            {
                this.val = value;
            }
        }

        public int SumDeadPigCount
        {
            get
            {
                return this.sumDeadPigCount;
            }

            set
            {
                this.sumDeadPigCount = value;
            }
        }

        /// <summary>
        /// This holds the percentage as supplied by DayDeadResult. It is not recomputed from
        /// SumDeadPigCount, so setting one property does not update the other.
        /// </summary>
        public double DeadPigCountPercentage
        {
            get
            {
                return this.deadPigCountPercentage;
            }

            set
            {
                this.deadPigCountPercentage = value;
            }
        }
    }
}
