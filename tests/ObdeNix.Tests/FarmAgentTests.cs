/*
 * Tests the FarmAgentConnector singleton against a one-shot agent: startAgent listens on a free
 * loopback port, accepts one client, reads its ConnectMessage and answers with a PdbListMessage of
 * the given servers. The tests then read how the connector sorts that list into hashtables keyed
 * by server Key, and check that losing the connection empties them. All tests use the same
 * Instance.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using FarmAgent;
using FarmAgentConnection;
using FarmAgentInterface;
using FarmAgentInterface.TcpMessages;
using PCTYPE = Lanrarex.Ixvario.PDBServer.BusinessEntities.PCTYPE;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// The farm agent connector against a minimal agent in the test: one connection, which gets
    /// the program's ConnectMessage and answers with a fixed server list.
    /// </summary>
    public class FarmAgentTests
    {
        [Fact]
        public void ConnectIsRefusedWhenNoAgentAnswers()
        {
            // Port 0 gets a free port from the system; stopping the listener at once leaves
            // nothing listening there, so the connect must return false.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.False(FarmAgentConnector.Instance.connectToFarmAgent("127.0.0.1:" + port, true, false, false, -1));
        }

        [Fact]
        public async Task AgentListIsSplitIntoPlantServersAndFarmDatabases()
        {
            PDBServer local = new PDBServer("127.0.0.1", 5001, PCTYPE.PDB_SERVER, "here", "Farm 1", 1, 1, SERVER_TYPE.PDB_SERVER);
            PDBServer remote = new PDBServer("198.51.100.7", 5002, PCTYPE.PDB_SERVER, "there", "Farm 2", 2, 2, SERVER_TYPE.MASTER_PDB_SERVER);
            PDBServer farmDatabase = new PDBServer("198.51.100.7", 13000, PCTYPE.PDB_SERVER, "there", "", 0, 0, SERVER_TYPE.FARM_DATABASE);
            farmDatabase.FarmIds = new ArrayList { 1, 2 };
            int port;
            // startAgent starts the listener before it returns, so the agent is listening before
            // the connector dials.
            Task<TcpClient> agent = startAgent(new ArrayList { local, remote, farmDatabase }, out port);

            FarmAgentConnector connector = FarmAgentConnector.Instance;
            Assert.True(connector.connectToFarmAgent("127.0.0.1:" + port, true, false, false, -1));
            // Disposing the client at the end closes the agent's side of the connection.
            using (await agent)
            {
                // Of the three servers, the farm database goes only to AllFarmDatabasesWithRemote,
                // PDBsWithoutRemote holds only the local one, and farm id 2 picks the remote
                // server alone, not the farm database, although its FarmIds hold 2.
                Assert.Equal(new[] { local.Key, remote.Key }, sortedKeys(connector.PDBsWithRemote));
                Assert.Equal(new[] { local.Key }, sortedKeys(connector.PDBsWithoutRemote));
                Assert.Equal(new[] { farmDatabase.Key }, sortedKeys(connector.AllFarmDatabasesWithRemote));
                Assert.Equal(new[] { remote.Key }, sortedKeys(connector.getPDBsWithFarmId(2)));
            }
        }

        [Fact]
        public async Task RegisteredServerIsAnnouncedAndLosingTheAgentEmptiesTheList()
        {
            PDBServer listed = new PDBServer("127.0.0.1", 5001, PCTYPE.PDB_SERVER, "here", "Farm 3", 1, 3, SERVER_TYPE.PDB_SERVER);
            int port;
            ConnectMessage received = null;
            Task<TcpClient> agent = startAgent(new ArrayList { listed }, out port, m => received = m);
            FarmAgentConnector connector = FarmAgentConnector.Instance;

            // connectServerToFarmAgent announces a server with port 4711, PDA_SERVER and farm 3;
            // the agent's socket is then closed, which takes the agent away.
            Assert.True(connector.connectServerToFarmAgent("127.0.0.1:" + port, true, false, false, 4711, SERVER_TYPE.PDA_SERVER, 3));
            (await agent).Close();
            Assert.Equal("127.0.0.1:4711", received.Server.Key);
            Assert.Equal(SERVER_TYPE.PDA_SERVER, received.Server.ServerType);
            Assert.Equal(3, received.Server.FarmId);

            // The list is not emptied at once after the close, so it is polled up to 50 times at
            // 100 ms, five seconds in all.
            for (int i = 0; i < 50 && connector.PDBsWithRemote.Count > 0; i++)
                await Task.Delay(100);
            Assert.Empty(connector.PDBsWithRemote);
        }

        private static Task<TcpClient> startAgent(ArrayList servers, out int port, Action<ConnectMessage> onConnect = null)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            return Task.Run(() =>
            {
                TcpClient client = listener.AcceptTcpClient();
                listener.Stop();
                // The cast throws if the first message is not a ConnectMessage, which faults the
                // returned task and so the test that awaits it.
                ConnectMessage message = (ConnectMessage)TcpMessage.receive(client.GetStream());
                if (onConnect != null)
                    onConnect(message);
                new PdbListMessage(servers).send(client.GetStream());
                return client;
            });
        }

        /// <summary>
        /// Hashtable keys come in no set order, so they are sorted before being compared with an
        /// expected array.
        /// </summary>
        private static string[] sortedKeys(Hashtable table)
        {
            string[] keys = new string[table.Count];
            table.Keys.CopyTo(keys, 0);
            Array.Sort(keys);
            return keys;
        }
    }
}
