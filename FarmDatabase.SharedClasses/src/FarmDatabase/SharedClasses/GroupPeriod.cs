/*
 * Holds one serializable record of group data for a component and component batch (a date, pig
 * count and average weight) and defines a sort order for such records. The longer constructor also
 * sets the component name and the batch start and end dates. The shorter one leaves the name null
 * and both dates at DateTime.MinValue. Records sort by component id, then batch id, then by time
 * interval when both records have one, and otherwise by date.
 */
using System;

namespace FarmDatabase.SharedClasses
{
	[Serializable]
	public class GroupPeriod : IComparable
	{
		private DateTime date;
        private int componentId;
        private int componentBatchId;
        private int pigCount;
        private double avgWeight;
        private DateTime componentBatchStartDate;
        private DateTime componentBatchEndDate;
        private String compName;
        /// <summary>
        /// -1 means no interval has been assigned; neither constructor sets this field, so only the
        /// TimeInterval setter changes it.
        /// </summary>
        private int timeInterval = -1;
        /// <summary>
        /// Starts null and is set only through BatchInformation; neither constructor fills it.
        /// </summary>
        private Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch batchInformation = null;

        public GroupPeriod(DateTime date, 
            int componentId, 
            String compName,
            int componentBatchId,             
            int pigCount,
            double avgWeight,
            DateTime componentBatchStartDate, 
            DateTime componentBatchEndDate)
        {            
            this.date = date;
            this.componentId = componentId;
            this.componentBatchId = componentBatchId;
            this.pigCount = pigCount;
            this.avgWeight = avgWeight;
            this.componentBatchStartDate = componentBatchStartDate;
            this.componentBatchEndDate = componentBatchEndDate;
            this.compName = compName;            
        }

        /// <summary>
        /// Leaves compName null, componentBatchStartDate and componentBatchEndDate at
        /// DateTime.MinValue, and timeInterval at -1.
        /// </summary>
        public GroupPeriod( DateTime date, int componentId, int componentBatchId,
                            int pigCount, double avgWeight)
        {
            this.date = date;
            this.componentId = componentId;
            this.componentBatchId = componentBatchId;
            this.pigCount = pigCount;
            this.avgWeight = avgWeight;
        }

        public int TimeInterval
        {
            get { return timeInterval; }
            set { timeInterval = value; }
        }

        public String CompName
        {
            get { return compName; }
            set { compName = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public int ComponentId
        {
            get { return componentId; }
            set { componentId = value; }
        }
        public int ComponentBatchId
        {
            get { return componentBatchId; }
            set { componentBatchId = value; }
        }
        public int PigCount
        {
            get { return pigCount; }
            set { pigCount = value; }
        }

        public double AvgWeight
        {
            get { return avgWeight; }
            set { avgWeight = value; }
        }

        public DateTime ComponentBatchStartDate
        {
            get { return componentBatchStartDate; }
            set { componentBatchStartDate = value; }
        }

        public DateTime ComponentBatchEndDate
        {
            get { return componentBatchEndDate; }
            set { componentBatchEndDate = value; }
        }

        public Lanrarex.Ixvario.PDBServer.BusinessEntities.Batch BatchInformation
        {
            get { return batchInformation; }
            set { batchInformation = value; }
        }

        /// <summary>
        /// Example: two records with component 3 and batch 7 and intervals 2 and 5 return -1
        /// whatever their dates are; if either interval is -1, the earlier date sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            // An obj of another type throws InvalidCastException here; a null obj passes the cast
            // and then throws NullReferenceException when gp.ComponentId is read.
            GroupPeriod gp = (GroupPeriod)obj;

            if (this.componentId > gp.ComponentId)
                return 1;
            else if (this.componentId < gp.ComponentId)
                return -1;

            else if (this.componentBatchId > gp.ComponentBatchId)
                return 1;
            else if (this.componentBatchId < gp.ComponentBatchId)
                return -1;

            else if (this.timeInterval != -1 && gp.TimeInterval != -1)
                return this.timeInterval.CompareTo(gp.TimeInterval);

            else if (this.date > gp.Date)
                return 1;
            else if (this.date < gp.Date)
                return -1;

            else
                return 0;            
        }
	}
}
