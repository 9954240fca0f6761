namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// One run of feed through the pipe, bounded by the first and last valve or pen that receive
    /// feed, with the pipe volume and total feed amount for that run.
    /// </summary>
    public class FeedingSequence
    {
        #region Fields
        private int feedingSequenceNo = 0;
        //the first Valve/Pen to recieve some feeding on this sequence
		private int firstPipeId = 0;
        //the last Valve/Pen to recieve some feeding on this sequence
		private int lastPipeId = 0;

        /// <summary>
        /// Held in liters, while the feed total below is in kilograms; the two units must not be
        /// mixed when comparing them.
        /// </summary>
        private double totalPipeVol = 0;
        private double totalFeedingAmount = 0;

        #endregion
        /// <summary>
        /// All five values are required here; there is no parameterless constructor, so a sequence
        /// always has its bounds and totals set at creation.
        /// </summary>
        public FeedingSequence(int feedingSequenceNo, int firstPipeId, int lastPipeId, double totalPipeVolInLiters, double totalFeedingAmountInKg)
        {
            this.FeedingSequenceNo = feedingSequenceNo;
            this.FirstPipeId = firstPipeId;
            this.LastPipeId = lastPipeId;
            this.TotalPipeVolInLiters = totalPipeVolInLiters;
            this.TotalFeedingAmountInKg = totalFeedingAmountInKg;
        }
        #region Properties
        public int FeedingSequenceNo
        {
          get { return feedingSequenceNo; }
          set { feedingSequenceNo = value; }
        }
        public int FirstPipeId
        {
            get{ return firstPipeId; }
            set{ firstPipeId = value; }
        }
        public int LastPipeId
        {
            get { return lastPipeId; }
            set { lastPipeId = value; }
        }
        /// <summary>
        /// Returns the total feedingpipe volume in liters for this FeedingSequence
        /// </summary>
        /// <returns>The total feedingpipe volume in liters for this FeedingSequence</returns>
        public double TotalPipeVolInLiters
        {
            get { return totalPipeVol; }
            set { totalPipeVol = value; }
        }
        /// <summary>
        /// Gets or sets the total feeding amount for this FeedingSequence
        /// </summary>
        public double TotalFeedingAmountInKg
        {
            get { return totalFeedingAmount; }
            set { totalFeedingAmount = value; }
        }

        #endregion
    }
}
