/*
 * Holds the feeding figures for one pen: its limits in kilograms, its share of the daily quantity,
 * the split between two mixes and the valve that feeds it. Every property is a plain get/set with
 * no checks and nothing derived, so keeping the values consistent with each other, such as the two
 * mix percentages, rests with the code that fills the object.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    public class FeedingPenData
    {
        private Pen m_pen;
        /// <summary>
        /// The maximum share is an int while the current share below is a double, so comparing them
        /// mixes whole and fractional percents.
        /// </summary>
        private int m_maxFeedingDistributionInProcentOfDailyQuantity;
        private double m_feedingDistributionInProcentOfDailyQuantity;
        /// <summary>
        /// Null until assigned, so a pen with no valve linked yields null here.
        /// </summary>
        private FeedingValve feedingValveToPen = null;        
        private bool penWasInStrategyFeeding = false;
        /// <summary>
        /// Both kilogram limits start at -1 rather than 0 until a caller sets them; the class does
        /// not interpret that value.
        /// </summary>
        private int m_maxDistributionForPenInKg = -1;
        private int m_minDistributionForPenInKg = -1;
        /// <summary>
        /// The mix amounts and percents start at 0, and nothing requires Mix1Percent and
        /// Mix2Percent to add up to 100 or to match the amounts.
        /// </summary>
        private double m_mix1distributionAmount = 0;
        private double m_mix2distributionAmount = 0;
        private int m_mix1Percent = 0;
        private int m_mix2Percent = 0;
        private double pen100ProcentDistributionAmountInKg = 0;

        /// <summary>
        /// Leaves Pen null; only the other constructor links a pen.
        /// </summary>
        public FeedingPenData()
        {

        }
        public FeedingPenData(Pen pen)
        {
            Pen = pen;
        }
        public Pen Pen
        {
            get{ return m_pen; }
            set{ m_pen = value; }
        }

        public int MaxDistributionForPenInKg
        {
            get { return m_maxDistributionForPenInKg; }
            set { m_maxDistributionForPenInKg = value; }
        }

        public int MinDistributionForPenInKg
        {
            get { return m_minDistributionForPenInKg; }
            set { m_minDistributionForPenInKg = value; }
        }

        public int MaxFeedingDistributionInProcentOfDailyQuantity
        {
            get{ return m_maxFeedingDistributionInProcentOfDailyQuantity; }
            set{ m_maxFeedingDistributionInProcentOfDailyQuantity = value; }
        }
        public double FeedingDistributionInProcentOfDailyQuantity
        {
            get{ return m_feedingDistributionInProcentOfDailyQuantity; }
            set{ m_feedingDistributionInProcentOfDailyQuantity = value; }
        }
        public FeedingValve FeedingValveToPen
        {
            get { return feedingValveToPen; }
            set { feedingValveToPen = value; }
        }

        public bool PenWasInStrategyFeeding
        {
            get { return penWasInStrategyFeeding; }
            set { penWasInStrategyFeeding = value; }
        }

        public double Mix1distributionAmount
        {
            get { return m_mix1distributionAmount; }
            set { m_mix1distributionAmount = value; }
        }

        public double Mix2distributionAmount
        {
            get { return m_mix2distributionAmount; }
            set { m_mix2distributionAmount = value; }
        }

        public int Mix1Percent
        {
            get { return m_mix1Percent; }
            set { m_mix1Percent = value; }
        }

        public int Mix2Percent
        {
            get { return m_mix2Percent; }
            set { m_mix2Percent = value; }
        }

        public double Pen100ProcentDistributionAmountInKg
        {
            get { return pen100ProcentDistributionAmountInKg; }
            set { pen100ProcentDistributionAmountInKg = value; }
        }
    }
}
