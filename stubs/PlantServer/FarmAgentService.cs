// Stands in for the farm agent, the service on a farm's network that knows which servers run
// where. It speaks the protocol of FarmAgentInterface.TcpMessages: each connection opens with a
// ConnectMessage; a server in it is listed while its connection lives, and a connection that asks
// for the list gets a PdbListMessage now and again whenever the list changes.
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FarmAgent;
using FarmAgentInterface;
using FarmAgentInterface.TcpMessages;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace PlantServer
{
	public class FarmAgentService
	{
		private readonly TcpListener listener;
		/// <summary>The servers named in the settings; they stay listed.</summary>
		private readonly ArrayList listed = new ArrayList();
		/// <summary>Servers registered by their programs, each while its connection lives.</summary>
		private readonly ArrayList registered = new ArrayList();
		/// <summary>The streams of the connections that asked for the list.</summary>
		private readonly ArrayList listeners = new ArrayList();

		public FarmAgentService(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
		}

		/// <summary>
		/// The plant server of the ProcessController pcId held in data, as the agent lists it.
		/// </summary>
		public static PDBServer PlantServer(PlantData data, int pcId, string ip, int port, SERVER_TYPE serverType)
		{
			ProcessController pc = (ProcessController)data.Find(typeof(ProcessController), "Id", pcId);
			PDBServer server = new PDBServer(ip, port, PCTYPE.PDB_SERVER, Dns.GetHostName(), pc.FarmName, pc.Id, pc.FK_Farm_ID, serverType);
			server.PcName = pc.Name;
			server.Type = (int)pc.PlantType;
			// The SMSGateWay rows are the plant server's own table; the master is listed without.
			server.HasSmsGateway = serverType == SERVER_TYPE.PDB_SERVER && data.Items(typeof(SMSGateWay)).Count > 0;
			return server;
		}

		/// <summary>
		/// The farm database serving every farm held in data.
		/// </summary>
		public static PDBServer FarmDatabase(PlantData data, string ip, int port)
		{
			PDBServer server = new PDBServer(ip, port, PCTYPE.PDB_SERVER, Dns.GetHostName(), "", 0, 0, SERVER_TYPE.FARM_DATABASE);
			server.FarmIds = new ArrayList();
			foreach (FarmList farm in data.Items(typeof(FarmList)))
				server.FarmIds.Add(farm.Id);
			return server;
		}

		public void List(PDBServer server)
		{
			listed.Add(server);
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(accept);
			thread.IsBackground = true;
			thread.Start();
		}

		private void accept()
		{
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(serve);
				thread.IsBackground = true;
				thread.Start(client);
			}
		}

		/// <summary>
		/// One connection: registers its server and sends lists until the program closes it.
		/// </summary>
		private void serve(object state)
		{
			TcpClient client = (TcpClient)state;
			NetworkStream stream = client.GetStream();
			PDBServer server = null;
			try
			{
				ConnectMessage connect = (ConnectMessage)TcpMessage.receive(stream);
				server = connect.Server;
				lock (this)
				{
					if (server != null)
						registered.Add(server);
					if (connect.ReceivePdbList)
						listeners.Add(stream);
				}
				if (server != null)
					sendLists();
				else if (connect.ReceivePdbList)
					send(stream);
				// The program sends nothing more; the read ends when it closes the connection.
				while (true)
					TcpMessage.receive(stream);
			}
			catch (Exception)
			{
			}
			lock (this)
			{
				listeners.Remove(stream);
				registered.Remove(server);
			}
			client.Close();
			if (server != null)
				sendLists();
		}

		private ArrayList servers()
		{
			lock (this)
			{
				ArrayList all = new ArrayList(listed);
				all.AddRange(registered);
				return all;
			}
		}

		private void sendLists()
		{
			ArrayList streams;
			lock (this)
				streams = new ArrayList(listeners);
			foreach (NetworkStream stream in streams)
				send(stream);
		}

		private void send(NetworkStream stream)
		{
			try
			{
				new PdbListMessage(servers()).send(stream);
			}
			catch (Exception)
			{
				// A closed connection is dropped by its own reading thread.
			}
		}
	}
}
