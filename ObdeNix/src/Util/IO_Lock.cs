namespace Lanrarex.Ixvario.UI.Util
{
    //Use this file for the lock on for all the things these files do.
    public class IO_Lock //Lock object
    {
        private static object lockObject = new object(); //It's not the files we're locking (They need to be read) it's the logic. Operations must be serialized.
        private static IO_Lock instance = null; //Make variable for singleton instance
        private IO_Lock() { } //hide constructor, (singleton means only one of this is in use at a time)
        /// <summary>
        /// Callers lock on this single instance to keep file steps from overlapping.
        /// </summary>
        public static IO_Lock Instance //Make this class a singleton class
        {
            get
            {
                // The null check and creation run under the lock, so two threads can never each
                // build an instance.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new IO_Lock();
                    }
                }
                return instance;
            }
        }
    }
}
