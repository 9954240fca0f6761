using System;
using FarmAgent;

namespace FarmAgentInterface.TcpMessages
{
    /// <summary>
    /// The first message on a connection to the agent.
    /// </summary>
    [Serializable]
    public class ConnectMessage : TcpMessage
    {
        private bool receivePdbList;
        private PDBServer server;

        public ConnectMessage(bool receivePdbList, PDBServer server)
        {
            this.receivePdbList = receivePdbList;
            this.server = server;
        }

        /// <summary>True when the program wants the server list now and after each change.</summary>
        public bool ReceivePdbList
        {
            get { return receivePdbList; }
        }

        /// <summary>
        /// The server to list while this connection is open, or null. Its Ip is the address the
        /// program used to reach the agent (127.0.0.1 for a local agent); the agent may put its
        /// own network address in its place.
        /// </summary>
        public PDBServer Server
        {
            get { return server; }
        }
    }
}
