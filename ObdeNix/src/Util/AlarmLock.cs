/*
 * Hands out one shared AlarmLock object, created on first read of Instance under a static lock so
 * concurrent first reads get the same object.
 */
namespace Lanrarex.Ixvario.UI.Util
{
    public class AlarmLock
    {
        private static AlarmLock instance;
        private static object lockObject = new object();

        /// <summary>
        /// A private constructor leaves Instance as the only way to obtain an object.
        /// </summary>
        private AlarmLock() { }

        public static AlarmLock Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new AlarmLock();
                    }
                }
                return instance;

            }
        }
    }
}
