/*
 * Keeps one shared instance, created lazily on first access, that owns the server communicator;
 * callers must call init before reading ServerCom, which otherwise returns null.
 */
using Server_Communicator;


namespace Master.Logic
{
    /// <summary>
    /// Singleton that holds the communicator used to talk to the server
    /// </summary>
    public class ObdeNixOverviewHandler
    {
        private ServerCommunicator serverCom = null;		
        /// <summary>
        /// Reading Logger.Instance here creates the logger on first use, which backs up and prunes
        /// old log files.
        /// </summary>
        private Logger logger = Logger.Instance;
        private static ObdeNixOverviewHandler instance;
        
        private ObdeNixOverviewHandler()
        {
        }
        public static ObdeNixOverviewHandler Instance
        {
            get {
                if (instance == null) 
                    instance = new ObdeNixOverviewHandler();
                return instance;
            }
        }
        /// <summary>
        /// Each call replaces the communicator with a new one.
        /// </summary>
        public void init()
        {
            serverCom = new ServerCommunicator();
        }
        
		public ServerCommunicator ServerCom
        {
            get
            {
                return serverCom; 
            }
        }
    }
}
