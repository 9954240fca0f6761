using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Belikov.GenuineChannels;
using FarmAgentConnection;
using FarmAgentInterface;
using Model;
using Server_Communicator;

namespace PdaServerProbe
{
	/// <summary>
	/// Example: registers as a PDA server with the farm agent on this machine, connects to the
	/// plant servers the agent lists here and prints the process controller each one reports.
	/// Arguments: [farmId (1)] [port this PDA server registers and listens on (0: any free)].
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			int farmId = 1;
			int port = 0;
			if (args.Length > 2 || (args.Length > 0 && !int.TryParse(args[0], out farmId)) || (args.Length > 1 && !int.TryParse(args[1], out port)))
			{
				Console.WriteLine("Usage: PdaServerProbe.exe [farm id (1)] [port to listen on (0: any free)]");
				return 2;
			}

			GenuineTcpChannel channel = new GenuineTcpChannel(port);
			ChannelServices.RegisterChannel(channel, false);
			// The agent is told the port the channel listens on, a free one when 0 was asked.
			port = new Uri(((ChannelDataStore)channel.ChannelData).ChannelUris[0]).Port;
			bool agentFound = false;
			FarmAgentConnector.Instance.connected += delegate { agentFound = true; };
			PDAServerCommunicator communicator = new PDAServerCommunicator(farmId);
			communicator.connectToFarmAgent(port);
			if (!agentFound)
			{
				Console.WriteLine("No farm agent answers on this machine (port " + FarmAgentSettings.Port + ").");
				return 1;
			}
			Console.WriteLine("Registered with the farm agent as PDA server of farm " + farmId + " on port " + port + ".");

			// The agent may list the plant servers a little later than the connection comes up.
			ArrayList pdbIds = communicator.getAllPdbIds();
			for (int i = 0; i < 20 && pdbIds.Count == 0; i++)
			{
				Thread.Sleep(500);
				pdbIds = communicator.getAllPdbIds();
			}
			Console.WriteLine("Plant servers listed by the farm agent: " + pdbIds.Count);

			ArrayList pdbs = communicator.getAllPdbs();
			if (pdbs == null || pdbs.Count == 0)
			{
				Console.WriteLine("No process controller could be read.");
				return 1;
			}
			foreach (PdbNode node in pdbs)
				Console.WriteLine("Process controller " + node.ProcessControllerId + ": " + node.ProcessControllerName + ", plant type " + node.PlantType + ", farm " + node.FarmId + " " + node.FarmName);
			return 0;
		}
	}
}
