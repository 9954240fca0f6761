using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Belikov.GenuineChannels;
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
			int farmId = args.Length > 0 ? int.Parse(args[0]) : 1;
			int port = args.Length > 1 ? int.Parse(args[1]) : 0;

			ChannelServices.RegisterChannel(new GenuineTcpChannel(port), false);
			PDAServerCommunicator communicator = new PDAServerCommunicator(farmId);
			communicator.connectToFarmAgent(port);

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
