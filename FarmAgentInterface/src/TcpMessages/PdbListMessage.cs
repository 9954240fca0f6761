using System;
using System.Collections;

namespace FarmAgentInterface.TcpMessages
{
    /// <summary>
    /// Every server the agent knows, as FarmAgent.PDBServer objects.
    /// </summary>
    [Serializable]
    public class PdbListMessage : TcpMessage
    {
        private ArrayList servers;

        public PdbListMessage(ArrayList servers)
        {
            this.servers = servers;
        }

        public ArrayList Servers
        {
            get { return servers; }
        }
    }
}
