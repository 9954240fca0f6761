using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FarmAgent;
using FarmAgentInterface;
using FarmAgentInterface.TcpMessages;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace FarmAgentConnection
{
    /// <summary>
    /// This process's one connection to a farm agent. It keeps the agent's server list, split
    /// into plant servers and farm databases, and can register this process as a server.
    /// The tables are replaced as a whole on every list the agent sends, so a table once read
    /// never changes under its reader.
    /// </summary>
    public class FarmAgentConnector
    {
        public delegate void ConnectedDelegate();
        public delegate void PdbListChangedDelegate();
        /// <summary>Raised when a connection to the agent is up and its first list is read.</summary>
        public event ConnectedDelegate connected;
        /// <summary>Raised after the tables changed (a new list, or the agent was lost).</summary>
        public event PdbListChangedDelegate pdbListChanged;

        /// <summary>How long a connect or the first list may take.</summary>
        private const int TIMEOUT_MS = 5000;
        /// <summary>The pause between attempts while waiting for an agent.</summary>
        private const int RETRY_MS = 5000;

        private static readonly FarmAgentConnector instance = new FarmAgentConnector();

        private Hashtable pdbsWithRemote = new Hashtable();
        private Hashtable pdbsWithoutRemote = new Hashtable();
        private Hashtable allFarmDatabasesWithRemote = new Hashtable();
        /// <summary>The current connection; a newer connect call replaces it.</summary>
        private Session session;

        private FarmAgentConnector()
        {
        }

        public static FarmAgentConnector Instance
        {
            get { return instance; }
        }

        /// <summary>The plant servers (master included) on every host, by PDBServer.Key.</summary>
        public Hashtable PDBsWithRemote
        {
            get { return pdbsWithRemote; }
        }

        /// <summary>The plant servers running on this machine, by PDBServer.Key.</summary>
        public Hashtable PDBsWithoutRemote
        {
            get { return pdbsWithoutRemote; }
        }

        /// <summary>The farm databases on every host, by PDBServer.Key.</summary>
        public Hashtable AllFarmDatabasesWithRemote
        {
            get { return allFarmDatabasesWithRemote; }
        }

        public Hashtable getPDBsWithFarmId(int farmId)
        {
            Hashtable result = new Hashtable();
            foreach (PDBServer server in pdbsWithRemote.Values)
            {
                if (server.FarmId == farmId)
                    result[server.Key] = server;
            }
            return result;
        }

        /// <summary>
        /// Connects to the agent at location ("host" or "host:port"; without a port the
        /// FarmAgentSettings port). receivePdbList asks for the list and its updates;
        /// retryUntilConnected keeps trying in the background when no agent answers now;
        /// reconnect tries again when a working connection is lost. portNo is this process's
        /// own service port and is only used when it registers as a server.
        /// Returns false when no agent answered this time.
        /// </summary>
        public bool connectToFarmAgent(string location, bool receivePdbList, bool retryUntilConnected, bool reconnect, int portNo)
        {
            return connect(location, receivePdbList, retryUntilConnected, reconnect, null);
        }

        /// <summary>
        /// Connects as connectToFarmAgent and has the agent list this process as a server of
        /// serverType for farmId, listening on portNo.
        /// </summary>
        public bool connectServerToFarmAgent(string location, bool receivePdbList, bool retryUntilConnected, bool reconnect, int portNo, SERVER_TYPE serverType, int farmId)
        {
            PDBServer server = new PDBServer(null, portNo, PCTYPE.PDB_SERVER, Dns.GetHostName(), "", 0, farmId, serverType);
            return connect(location, receivePdbList, retryUntilConnected, reconnect, server);
        }

        /// <summary>
        /// Connects as connectToFarmAgent and has the agent list this process as a farm database
        /// for the farms in farmIds, listening on portNo.
        /// </summary>
        public bool connectFarmDatabaseToFarmAgent(string location, bool receivePdbList, bool retryUntilConnected, bool reconnect, int portNo, SERVER_TYPE serverType, ArrayList farmIds)
        {
            PDBServer server = new PDBServer(null, portNo, PCTYPE.PDB_SERVER, Dns.GetHostName(), "", 0, 0, serverType);
            server.FarmIds = farmIds;
            return connect(location, receivePdbList, retryUntilConnected, reconnect, server);
        }

        /// <summary>
        /// A proxy (gtcp channel) to the connected farm database that serves farmId, or null.
        /// </summary>
        public object farmDatabaseInstance(int farmId)
        {
            foreach (PDBServer server in allFarmDatabasesWithRemote.Values)
            {
                if (!server.Disconnected && server.FarmIds != null && server.FarmIds.Contains(farmId))
                    return getService(server, FarmAgentSettings.FARM_DATABASE_URI);
            }
            return null;
        }

        /// <summary>
        /// A proxy (gtcp channel) to the overview database of the connected master server, or null.
        /// </summary>
        public object getOverviewDatabaseInstance()
        {
            foreach (PDBServer server in pdbsWithRemote.Values)
            {
                if (!server.Disconnected && server.ServerType == SERVER_TYPE.MASTER_PDB_SERVER)
                    return getService(server, FarmAgentSettings.OVERVIEW_DATABASE_URI);
            }
            return null;
        }

        private static object getService(PDBServer server, string uri)
        {
            return Activator.GetObject(typeof(MarshalByRefObject), "gtcp://" + server.Ip + ":" + server.Port + "/" + uri);
        }

        private bool connect(string location, bool receivePdbList, bool retryUntilConnected, bool reconnect, PDBServer server)
        {
            Session newSession = new Session(this, location, receivePdbList, reconnect, server);
            Session oldSession;
            lock (this)
            {
                oldSession = session;
                session = newSession;
            }
            if (oldSession != null)
                oldSession.close();
            if (newSession.open())
            {
                newSession.start();
                return true;
            }
            if (retryUntilConnected)
                newSession.start();
            return false;
        }

        /// <summary>
        /// Replaces the tables from the agent's list; null (agent lost) empties them.
        /// </summary>
        private void setServers(ArrayList servers)
        {
            Hashtable withRemote = new Hashtable();
            Hashtable withoutRemote = new Hashtable();
            Hashtable farmDatabases = new Hashtable();
            if (servers != null)
            {
                ArrayList localAddresses = getLocalAddresses();
                foreach (PDBServer server in servers)
                {
                    if (server.ServerType == SERVER_TYPE.FARM_DATABASE)
                    {
                        farmDatabases[server.Key] = server;
                    }
                    else if (server.ServerType == SERVER_TYPE.PDB_SERVER || server.ServerType == SERVER_TYPE.MASTER_PDB_SERVER)
                    {
                        withRemote[server.Key] = server;
                        if (isLocal(server.Ip, localAddresses))
                            withoutRemote[server.Key] = server;
                    }
                }
            }
            pdbsWithRemote = withRemote;
            pdbsWithoutRemote = withoutRemote;
            allFarmDatabasesWithRemote = farmDatabases;
        }

        private static ArrayList getLocalAddresses()
        {
            ArrayList addresses = new ArrayList();
            try
            {
                addresses.AddRange(Dns.GetHostAddresses(Dns.GetHostName()));
            }
            catch (SocketException)
            {
            }
            return addresses;
        }

        private static bool isLocal(string ip, ArrayList localAddresses)
        {
            IPAddress address;
            if (!IPAddress.TryParse(ip, out address))
                return string.Equals(ip, "localhost", StringComparison.OrdinalIgnoreCase) || string.Equals(ip, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
            return IPAddress.IsLoopback(address) || localAddresses.Contains(address);
        }

        private void raiseConnected()
        {
            ConnectedDelegate handler = connected;
            if (handler != null)
                handler();
        }

        private void raisePdbListChanged()
        {
            PdbListChangedDelegate handler = pdbListChanged;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// One connect call: its TCP connection and the thread that reads the agent's lists (and,
        /// if asked, waits for the agent to come back).
        /// </summary>
        private class Session
        {
            private readonly FarmAgentConnector owner;
            private readonly string location;
            private readonly bool receivePdbList;
            private readonly bool reconnect;
            private readonly PDBServer server;
            private TcpClient client;
            private volatile bool closed;

            public Session(FarmAgentConnector owner, string location, bool receivePdbList, bool reconnect, PDBServer server)
            {
                this.owner = owner;
                this.location = location;
                this.receivePdbList = receivePdbList;
                this.reconnect = reconnect;
                this.server = server;
            }

            /// <summary>
            /// Connects, registers and reads the first list; false when no agent answered.
            /// </summary>
            public bool open()
            {
                if (location == null || location.Trim().Length == 0)
                    return false;
                TcpClient newClient = new TcpClient();
                try
                {
                    string host = location.Trim();
                    int port = FarmAgentSettings.Port;
                    int colon = host.LastIndexOf(':');
                    if (colon > 0)
                    {
                        port = int.Parse(host.Substring(colon + 1));
                        host = host.Substring(0, colon);
                    }
                    IAsyncResult result = newClient.BeginConnect(host, port, null, null);
                    if (!result.AsyncWaitHandle.WaitOne(TIMEOUT_MS))
                        throw new TimeoutException("The farm agent at " + location + " did not answer.");
                    newClient.EndConnect(result);
                    NetworkStream stream = newClient.GetStream();
                    stream.ReadTimeout = TIMEOUT_MS;
                    if (server != null)
                        server.Ip = ((IPEndPoint)newClient.Client.LocalEndPoint).Address.ToString();
                    new ConnectMessage(receivePdbList, server).send(stream);
                    if (receivePdbList)
                        readList(stream);
                    stream.ReadTimeout = Timeout.Infinite;
                }
                catch (Exception)
                {
                    newClient.Close();
                    return false;
                }
                lock (this)
                {
                    if (closed)
                    {
                        newClient.Close();
                        return false;
                    }
                    client = newClient;
                }
                owner.raiseConnected();
                owner.raisePdbListChanged();
                return true;
            }

            /// <summary>
            /// Reads lists until the connection ends, then waits for the agent again if asked.
            /// </summary>
            public void start()
            {
                Thread thread = new Thread(run);
                thread.IsBackground = true;
                thread.Name = "FarmAgentConnector";
                thread.Start();
            }

            private void run()
            {
                while (!closed)
                {
                    if (client == null)
                    {
                        Thread.Sleep(RETRY_MS);
                        open();
                        continue;
                    }
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        while (true)
                        {
                            readList(stream);
                            owner.raisePdbListChanged();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    lock (this)
                    {
                        if (closed)
                            return;
                        client.Close();
                        client = null;
                    }
                    owner.setServers(null);
                    owner.raisePdbListChanged();
                    if (!reconnect)
                        return;
                }
            }

            private void readList(NetworkStream stream)
            {
                TcpMessage message = TcpMessage.receive(stream);
                PdbListMessage list = message as PdbListMessage;
                if (list == null)
                    throw new InvalidOperationException("Unexpected message from the farm agent: " + message.GetType().Name);
                lock (this)
                {
                    if (closed)
                        return;
                    owner.setServers(list.Servers);
                }
            }

            public void close()
            {
                lock (this)
                {
                    closed = true;
                    if (client != null)
                        client.Close();
                }
            }
        }
    }
}
