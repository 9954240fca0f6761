/*
 * Registers as a farm database endpoint with the farm agent, then looks up farm databases and PDB
 * servers through it. The constructor subscribes to the GenuineChannels global event and registers
 * with the agent on the local host, and the agent lookups in the other methods depend on that
 * registration. findPDBWithSMSGateWay scans the servers of each farm, and getPdb and
 * connectToPDBServer build a fresh proxy for each candidate without caching it.
 */
using System;
using System.Collections;
using FarmInterfaces;
using ComInterfaces;
using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;
using FarmAgent;
using FarmAgentConnection;
using FarmAgentInterface;


namespace Server_Communicator
{
    public class ServerCommunicator
    {
        public ServerCommunicator()
        {
            Belikov.GenuineChannels.DotNetRemotingLayer.GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new Belikov.GenuineChannels.DotNetRemotingLayer.GenuineChannelsGlobalEventHandler(GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);
            FarmAgentConnector.Instance.connectFarmDatabaseToFarmAgent("localhost", true, true, true, 13000, FarmAgentInterface.SERVER_TYPE.FARM_DATABASE, new ArrayList());
        }

        public ArrayList getFarmDatabases()
        {
            // Copies the agent's table values into a new list, so callers can change the result
            // without touching the agent's table.
            return new ArrayList(FarmAgentConnector.Instance.AllFarmDatabasesWithRemote.Values);
        }

        public IFarmServiceInterface getFarmDatabase(int farmId)
        {
            // The cast throws InvalidCastException if the agent returns an object that does not
            // implement IFarmServiceInterface.
            return (IFarmServiceInterface)FarmAgentConnector.Instance.farmDatabaseInstance(farmId);
        }

        private void GenuineGlobalEventProvider_GenuineChannelsGlobalEvent(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {
            if (e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.IncomingMessageProcessingStopped || e.EventType == Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventType.OutgoingMessageBeingSent)
                return;
        }

        /// <summary>
        /// Searches every listed farm, and the last reachable controller with an SMS gateway wins.
        /// The result is null if no reachable controller has a gateway.
        /// </summary>
        public IGuiServiceInterface findPDBWithSMSGateWay(ArrayList farmIds)
        {
            try
            {
                IGuiServiceInterface result = null;
                foreach (int farmId in farmIds)
                {
                    foreach (PDBServer server in FarmAgentConnector.Instance.getPDBsWithFarmId(farmId).Values)
                    {
                        // The ?? keeps the proxy found earlier when this server cannot be reached.
                        // Example: gateways A then B are listed, A connects and B does not, so the
                        // result stays A.
                        if (server.HasSmsGateway)
                            result = getPdb(server) ?? result;
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unlike the PDA communicator's getPdb, this neither checks a cache nor stores the proxy,
        /// so each call makes a new connection attempt and a connectionCheck round trip.
        /// </summary>
        private IGuiServiceInterface getPdb(PDBServer pdb)
        {
           
            try
            {
                if (pdb != null)
                {
                    IGuiServiceInterface result = connectToPDBServer(pdb.Ip + ":" + pdb.Port);
                    if (result != null)
                    {
                        try
                        {
                            string uri;
                            ITransportContext context;
                            GenuineUtility.FetchChannelUriFromMbr((MarshalByRefObject)(object)result, out uri, out context);
                        }
                        catch (Exception ex) { }
                    }
                    return result;
                }
                else
                    return null;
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
                // GetObject only creates the proxy; connectionCheck makes the first real call, so
                // an unreachable server returns null here instead of a proxy that fails later.
                IGuiServiceInterface pdb = (IGuiServiceInterface)Activator.GetObject(typeof(ComInterfaces.IGuiServiceInterface), "gtcp://" + address + "/ClientTCP");
                pdb.connectionCheck();
                return pdb;
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
