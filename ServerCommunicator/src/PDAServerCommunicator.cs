/*
 * Keeps the list of process controller (PDB) servers announced by the farm agent and hands out
 * remoting proxies to them, connecting on demand and caching each working proxy. The constructor
 * subscribes to the agent's connected and list-changed events, and connectToFarmAgent must then be
 * called for the list to be filled. pdbList holds the servers by id, connectedPdbs caches proxies
 * by the same id, and connectedPdbTypesByUri maps each proxy's channel URI back to its id so
 * removeConnectedPdb can evict it when a channel drops. Lookups lock connectedPdbs, while the list
 * refresh locks the instance and swaps pdbList for a new table.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ComInterfaces;
using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;
using FarmAgent;
using FarmAgentConnection;
using FarmAgentInterface;
using Model;

namespace Server_Communicator
{
    /// <summary>
    /// Kind of change reported by pdbChanged when a server appears in or disappears from the farm
    /// agent's list.
    /// </summary>
    public enum PDB_CHANGED { ADDED, REMOVED };

	public class PDAServerCommunicator
	{
        /// <summary>
        /// Proxy cache keyed by PDB id; entries are written by getPdb and removed only by
        /// removeConnectedPdb.
        /// </summary>
        private Hashtable connectedPdbs = new Hashtable();
        private Hashtable connectedPdbTypesByUri = new Hashtable();
        private Hashtable pdbList = new Hashtable(); // Contains PDB objects from Farm Agent

        private string pDAServerSetupXmlFile = Application.StartupPath + "\\PDAServerSetup.xml";
        /// <summary>
        /// Passed to the farm agent along with the server type when connecting.
        /// </summary>
        private int farmId = 0;

        public delegate void PdbChanged(int id, PDB_CHANGED changeType);
        public event PdbChanged pdbChanged;

        public PDAServerCommunicator(int farmId)
		{
            FarmAgentConnector.Instance.connected +=new FarmAgentConnector.ConnectedDelegate(Instance_pdbListChangedEvent);
            FarmAgentConnector.Instance.pdbListChanged += new FarmAgentConnector.PdbListChangedDelegate(Instance_pdbListChangedEvent);
            this.farmId = farmId;
        }

        public void connectToFarmAgent(int portNo)
        {
            bool result = FarmAgentConnector.Instance.connectServerToFarmAgent("localhost", true, true, true, portNo, SERVER_TYPE.PDA_SERVER, farmId);
        }

        /// <summary>
        /// A cached proxy is reused only if a connectionCheck round trip still succeeds; otherwise
        /// the server's host and port are joined with a colon and a new proxy is made and cached.
        /// Returns null when the id is not in pdbList, the server is unreachable, or anything
        /// throws. If reading the channel URI fails, only the URI mapping is skipped: the proxy is
        /// still cached and returned, but removeConnectedPdb cannot evict it.
        /// </summary>
        public IGuiServiceInterface getPdb(int id)
        {
            try
            {
                lock (connectedPdbs)
                {
                    if (connectedPdbs.ContainsKey(id) && testPDBConnection((IGuiServiceInterface)connectedPdbs[id]))
                        return (IGuiServiceInterface)connectedPdbs[id];
                    else
                    {
                        PDBServer server = (PDBServer)pdbList[id];
                        if (server != null)
                        {
                            IGuiServiceInterface result = connectToPDBServer(server.Ip + ":" + server.Port);
                            if (result != null)
                            {
                                connectedPdbs[id] = result;
                                try
                                {
                                    string uri;
                                    ITransportContext context;
                                    GenuineUtility.FetchChannelUriFromMbr((MarshalByRefObject)(object)result, out uri, out context);
                                    if (uri != null)
                                        connectedPdbTypesByUri[uri] = id;
                                }
                                catch (Exception ex) { }
                            }
                            return result;
                        }
                        else
                            return null;
                    }
                }
            }
            catch (Exception exception)
            {
                return null;

            }
        }

        public ArrayList getAllPdbs()
        {
            try
            {
                // getPdb takes this same lock again; Monitor locks are reentrant, so the nested
                // call does not deadlock.
                lock (connectedPdbs)
                {
                    ArrayList retlist = new ArrayList();
                    IDictionaryEnumerator enumerator = pdbList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        PDBServer server = (PDBServer)enumerator.Value;
                        IGuiServiceInterface pdbCommunicator = getPdb(server.Id);
                        if (pdbCommunicator != null)
                        {
                            // Each reachable server costs a remote round trip for its controller
                            // record, whose plant type and name fill the node. Unreachable servers
                            // are left out, but any exception here, such as a failed remote call,
                            // discards the whole list and returns null.
                            ProcessController pc = (ProcessController)pdbCommunicator.getProcessController(server.Id).EntityObject;
                            PdbNode pdbNode = new PdbNode(pdbCommunicator, server.Id, server.FarmName, server.FarmId, convertFromPlantTypeToProcessControllerType(pc.PlantType), pc.Name);
                            retlist.Add(pdbNode);

                            Console.WriteLine("Added: " + server.Id + " - " + server.Ip + ":" + server.Port);
                        }
                    }
                    return retlist;
                }
            }
            catch (Exception exception)
            {
                return null;

            }
        }

        /// <summary>
        /// Plant types without a case here map to ProcessControllerType.NONE.
        /// </summary>
        public ProcessControllerType convertFromPlantTypeToProcessControllerType(PLANT_TYPE plantType)
        {
            switch (plantType)
            {
                case PLANT_TYPE.DAIRY:
                    return ProcessControllerType.DAIRY;
                case PLANT_TYPE.FEEDLOT:
                    return ProcessControllerType.FEEDLOT;
                case PLANT_TYPE.HATCHERY:
                    return ProcessControllerType.HATCHERY;
                case PLANT_TYPE.HORSE_FARM:
                    return ProcessControllerType.HORSE_FARM;
                case PLANT_TYPE.SOW_FARM:
                    return ProcessControllerType.SOW_FARM;
                case PLANT_TYPE.SWINE:
                    return ProcessControllerType.SWINE;
                default:
                    return ProcessControllerType.NONE;
            }
        }

        public ArrayList getAllPdbIds()
        {
            try
            {
                lock (connectedPdbs)
                {
                    ArrayList result = new ArrayList();
                    // Only ids 1 to 199 are probed, so a server with id 0 or with id 200 and above
                    // is left out. Example: servers with ids 3 and 250 give the list [3].
                    for (int i = 1; i < 200; i++)
                    {
                        PDBServer server = (PDBServer)pdbList[i];
                        if (server != null)
                            result.Add(i);
                    }
                    return result;
                }
            }
            catch (Exception exception)
            {
                return null;

            }
        }

        private IGuiServiceInterface connectToPDBServer(string address)
        {
            try
            {
                // GetObject only builds a proxy without contacting the server; the connectionCheck
                // call forces a round trip, so an unreachable server yields null rather than a
                // proxy that fails later.
                IGuiServiceInterface pdb = (IGuiServiceInterface)Activator.GetObject(typeof(ComInterfaces.IGuiServiceInterface), "gtcp://" + address + "/ClientTCP");
                pdb.connectionCheck();
                return pdb;
            }
            catch (Exception e)
            {
                return null;
            }
        }
        private bool testPDBConnection(IGuiServiceInterface pdb)
        {
            try
            {
                pdb.connectionCheck();
                return true;
            }
            catch (Exception exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Handles both the connected and the list-changed events. The agent's table is keyed again
        /// by server id, then compared both ways with the old list to find added and removed ids.
        /// </summary>
        private void Instance_pdbListChangedEvent()
        {
            lock (this)
            {
                Hashtable newPdbList = FarmAgentConnection.FarmAgentConnector.Instance.PDBsWithoutRemote;
                Hashtable newPdbListById = new Hashtable();
                ArrayList changedPdbs = new ArrayList();
                foreach (PDBServer server in newPdbList.Values)
                {
                    newPdbListById[server.Id] = server;
                    // Changes are collected only when pdbChanged has a subscriber, which keeps the
                    // invocation below from hitting a null event.
                    if (!pdbList.ContainsKey(server.Id) && pdbChanged != null) changedPdbs.Add(new DictionaryEntry(server.Id, PDB_CHANGED.ADDED));
                }
                foreach (PDBServer server in pdbList.Values)
                    if (!newPdbListById.ContainsKey(server.Id) && pdbChanged != null) changedPdbs.Add(new DictionaryEntry(server.Id, PDB_CHANGED.REMOVED));
                // The table is replaced, not edited, and the events are raised after the swap, so
                // a handler that calls getPdb or getAllPdbIds already sees the new list.
                pdbList = newPdbListById;

                foreach (DictionaryEntry entry in changedPdbs) pdbChanged((int)entry.Key, (PDB_CHANGED)entry.Value);
            }
        }

        /// <summary>
        /// Only the proxy cache entry goes; the server stays in pdbList, so the next getPdb for
        /// that id reconnects. An unknown URI does nothing.
        /// </summary>
        public void removeConnectedPdb(string uri)
        {
            lock (connectedPdbs)
            {
                if (connectedPdbTypesByUri[uri] != null)
                {
                    object key = connectedPdbTypesByUri[uri];
                    connectedPdbs.Remove(key);
                }
            }
        }

	}
}
