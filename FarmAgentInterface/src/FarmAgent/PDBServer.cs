using System;
using System.Collections;
using FarmAgentInterface;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace FarmAgent
{
    /// <summary>
    /// One server as the farm agent lists it: where it listens (Ip, Port), what it is
    /// (ServerType, and for a plant server its plant Type) and which farm it belongs to.
    /// </summary>
    [Serializable]
    public class PDBServer
    {
        private string ip;
        private int port;
        private PCTYPE pcType;
        private string hostname;
        private string pcName;
        private string farmName;
        private int id;
        private int farmId;
        private ArrayList farmIds;
        private SERVER_TYPE serverType;
        private int type;
        private bool hasSmsGateway;
        private bool disconnected;
        private PDB_ALARM_STATUS alarmStatus = PDB_ALARM_STATUS.NO_ALARM;

        public PDBServer(string ip, int port, PCTYPE pcType, string hostname, string farmName, int id, int farmId, SERVER_TYPE serverType)
        {
            this.ip = ip;
            this.port = port;
            this.pcType = pcType;
            this.hostname = hostname;
            this.farmName = farmName;
            this.id = id;
            this.farmId = farmId;
            this.serverType = serverType;
        }

        public string Ip { get { return ip; } set { ip = value; } }
        public int Port { get { return port; } set { port = value; } }
        public PCTYPE PcType { get { return pcType; } set { pcType = value; } }
        public string Hostname { get { return hostname; } set { hostname = value; } }
        /// <summary>The plant PC's name; empty makes the login screen show "Hostname - Ip - Id".</summary>
        public string PcName { get { return pcName; } set { pcName = value; } }
        public string FarmName { get { return farmName; } set { farmName = value; } }
        /// <summary>The plant PC id (process controller id).</summary>
        public int Id { get { return id; } set { id = value; } }
        public int FarmId { get { return farmId; } set { farmId = value; } }
        /// <summary>For a farm database, the ids of the farms it serves; otherwise null.</summary>
        public ArrayList FarmIds { get { return farmIds; } set { farmIds = value; } }
        public SERVER_TYPE ServerType { get { return serverType; } set { serverType = value; } }
        /// <summary>The plant type as its PLANT_TYPE number.</summary>
        public int Type { get { return type; } set { type = value; } }
        public bool HasSmsGateway { get { return hasSmsGateway; } set { hasSmsGateway = value; } }
        /// <summary>True while the agent has lost the server but still lists it.</summary>
        public bool Disconnected { get { return disconnected; } set { disconnected = value; } }
        public PDB_ALARM_STATUS AlarmStatus { get { return alarmStatus; } set { alarmStatus = value; } }

        /// <summary>
        /// Names the server uniquely: no two servers listen on the same address and port.
        /// </summary>
        public string Key
        {
            get { return ip + ":" + port; }
        }
    }
}
