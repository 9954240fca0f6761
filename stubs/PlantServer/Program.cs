// Stands in for the farm's server programs, which are not part of this project: the farm agent,
// a plant ("PDB") server, the master plant server's overview service and the farm database. One
// process serves them all on 127.0.0.1 from the plant held in PlantServer.data, so the client's
// own code can run against them. Ports and ids are set in PlantServer.exe.config (appSettings);
// an argument Key=Value overrides a setting.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using Belikov.GenuineChannels;
using FarmAgentInterface;

namespace PlantServer
{
	public class Program
	{
		private const string Loopback = "127.0.0.1";
		private static Hashtable overrides = new Hashtable();

		public static void Main(string[] args)
		{
			foreach (string arg in args)
			{
				int eq = arg.IndexOf('=');
				if (eq > 0)
					overrides[arg.Substring(0, eq)] = arg.Substring(eq + 1);
			}
			int agentPort = int.Parse(Setting("FarmAgentPort"));
			int plantPort = int.Parse(Setting("PlantPort"));
			int farmPort = int.Parse(Setting("FarmPort"));
			string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("DataFile"));

			PlantData data = PlantData.Load(dataFile);
			int plantPcId = int.Parse(Setting("PlantPcId"));
			int masterPcId = int.Parse(Setting("MasterPcId"));

			// The plant server's port carries the gtcp channel the client talks to. The master's
			// port is a second listener of the same remoting (a channel name may be registered
			// only once per process), so every service answers on both ports.
			ChannelServices.RegisterChannel(new GenuineTcpChannel(new Hashtable { { "port", plantPort }, { "bindTo", Loopback } }), false);
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			ChannelServices.RegisterChannel(new TcpChannel(new Hashtable { { "name", "farm" }, { "port", farmPort }, { "bindTo", Loopback } }, null, serverProvider), false);

			RemotingServices.Marshal(new PlantService(data, plantPcId), "ClientTCP");
			RemotingServices.Marshal(new FarmDatabaseService(data), FarmAgentSettings.FARM_DATABASE_URI);
			RemotingServices.Marshal(new OverviewService(data), FarmAgentSettings.OVERVIEW_DATABASE_URI);

			FarmAgentService agent = new FarmAgentService(agentPort);
			agent.List(FarmAgentService.PlantServer(data, plantPcId, Loopback, plantPort, SERVER_TYPE.PDB_SERVER));
			agent.List(FarmAgentService.PlantServer(data, masterPcId, Loopback, farmPort, SERVER_TYPE.MASTER_PDB_SERVER));
			agent.List(FarmAgentService.FarmDatabase(data, Loopback, farmPort));
			agent.Start();

			Console.WriteLine("Farm agent on " + Loopback + ":" + agentPort + ", plant server on " + plantPort + ", master and farm database on " + farmPort + ". Ctrl+C ends.");
			Thread.Sleep(Timeout.Infinite);
		}

		private static string Setting(string key)
		{
			string value = overrides[key] as string;
			return value != null ? value : ConfigurationManager.AppSettings[key];
		}
	}
}
