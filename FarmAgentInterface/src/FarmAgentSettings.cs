using System.Configuration;

namespace FarmAgentInterface
{
    /// <summary>
    /// Where the farm agent listens and under which names the servers it lists offer their
    /// services (gtcp://Ip:Port/name).
    /// </summary>
    public static class FarmAgentSettings
    {
        /// <summary>The agent's port unless the location names one or appSettings sets FarmAgentPort.</summary>
        public const int DEFAULT_PORT = 13001;
        public const string PORT_SETTING = "FarmAgentPort";

        /// <summary>A farm database's service (FarmInterfaces.IFarmServiceInterface).</summary>
        public const string FARM_DATABASE_URI = "FarmDatabaseTCP";
        /// <summary>The overview database's service on the master plant server (FarmOverviewInterfaces.IFarmOverviewServiceInterface).</summary>
        public const string OVERVIEW_DATABASE_URI = "OverviewDatabaseTCP";

        /// <summary>
        /// The agent's port: appSettings FarmAgentPort of this program, else DEFAULT_PORT.
        /// </summary>
        public static int Port
        {
            get
            {
                int port;
                if (int.TryParse(ConfigurationManager.AppSettings[PORT_SETTING], out port))
                    return port;
                return DEFAULT_PORT;
            }
        }
    }
}
