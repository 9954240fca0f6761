/*
 * Provides one shared LogEventLock object, created on the first read of Instance and returned
 * again on each later read.
 */
namespace Lanrarex.Ixvario.UI.Util
{
    public class LogEventLock
    {
        private static LogEventLock instance;

        /// <summary>
        /// Private, so code outside the class can get an object only through Instance.
        /// </summary>
        private LogEventLock()
        {
        }

        public static LogEventLock Instance
        {
            get
            {

                if (instance == null)
                {
                    instance = new LogEventLock();
                }
                return instance;
            }
        }


    }
}
