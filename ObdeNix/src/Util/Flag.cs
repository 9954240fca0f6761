/*
 * Wraps one boolean, set by the constructor and read or changed through IsSet.
 */
namespace Lanrarex.Ixvario.UI.Util
{
    public class Flag
    {
        private bool isSet;

        public Flag(bool isSet)
        {
            this.isSet = isSet;
        }

        public bool IsSet
        {
            get { return isSet; }
            set { isSet = value; } 
        }

        /// <summary>
        /// Static, so every Flag shares it; its value is its own name.
        /// </summary>
        public static string FARM_DB_TIMEOUT = "FARM_DB_TIMEOUT";
    }
}
