/*
 * Stores a reference group's highest group day and last dead count as two mutable integers, set
 * together by the constructor.
 */
namespace Master.Logic
{
    /// <summary>
    /// Holds latest added data about a reference group
    /// </summary>
    public class RefGroupData
    {
        public int HighestGroupDay
        {
            get { return highestGroupDay; }
            set { highestGroupDay = value; }
        }
        public int LastSumDead
        {
            get { return lastSumDead; }
            set { lastSumDead = value; }
        }
        
        private int highestGroupDay = 0;
        private int lastSumDead = 0;
        
        /// <summary>
        /// Values are stored as given with no range check, so the zero field defaults are always
        /// overwritten here.
        /// </summary>
        public RefGroupData(int highestGroupDay,int lastSumDead)
        {
            HighestGroupDay = highestGroupDay;
            LastSumDead = lastSumDead;
        }
    }
}
