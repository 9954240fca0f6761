// Stands in for the farm's server programs, which are not part of this project: the farm agent,
// the plant ("PDB") servers, the master plant server's overview service and the farm database. One
// process serves them all on 127.0.0.1 from the plants held in PlantServer.data, so the client's
// own code can run against them: each plant server in an application domain of its own, with its
// own channel on its own port. Ports and ids are set in PlantServer.exe.config (appSettings); an
// argument Key=Value overrides a setting.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Threading.Tasks;
using Belikov.GenuineChannels;
using FarmAgentInterface;

namespace PlantServer
{
	public class Program
	{
		internal const string Loopback = "127.0.0.1";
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
			int farmPort = int.Parse(Setting("FarmPort"));
			string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("DataFile"));
			string disk = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("Disk"));
			int masterPcId = int.Parse(Setting("MasterPcId"));
			PlantData data = PlantData.Load(dataFile, masterPcId);

			// The master's port carries its plant service, the farm database and the overview. The
			// gtcp channel (on any port) carries the master's calls back to its clients.
			ChannelServices.RegisterChannel(new GenuineTcpChannel(new Hashtable { { "port", 0 }, { "bindTo", Loopback } }), false);
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			ChannelServices.RegisterChannel(new TcpChannel(new Hashtable { { "name", "farm" }, { "port", farmPort }, { "bindTo", Loopback } }, null, serverProvider), false);

			RemotingServices.Marshal(new PlantService(data, masterPcId, disk), "ClientTCP");
			RemotingServices.Marshal(new FarmDatabaseService(data), FarmAgentSettings.FARM_DATABASE_URI);
			RemotingServices.Marshal(new OverviewService(data), FarmAgentSettings.OVERVIEW_DATABASE_URI);

			FarmAgentService agent = new FarmAgentService(agentPort);
			agent.List(FarmAgentService.PlantServer(data, masterPcId, Loopback, farmPort, SERVER_TYPE.MASTER_PDB_SERVER));
			agent.List(FarmAgentService.FarmDatabase(data, Loopback, farmPort));
			string plants = "";
			ArrayList starts = new ArrayList();
			// A plant server for every process controller with a port "PlantPort.<id>". They start
			// side by side, as each domain loads and compiles the code again.
			foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.ProcessController pc in data.Items(typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.ProcessController)))
			{
				string setting = Setting("PlantPort." + pc.Id);
				if (setting == null)
					continue;
				int port = int.Parse(setting);
				int pcId = pc.Id;
				string name = pc.Name;
				starts.Add(Task.Run(() =>
				{
					AppDomain domain = AppDomain.CreateDomain(name, null, AppDomain.CurrentDomain.SetupInformation);
					PlantHost host = (PlantHost)domain.CreateInstanceAndUnwrap(typeof(PlantHost).Assembly.FullName, typeof(PlantHost).FullName);
					host.Serve(dataFile, pcId, port, disk);
				}));
				agent.List(FarmAgentService.PlantServer(data, pc.Id, Loopback, port, SERVER_TYPE.PDB_SERVER));
				plants += ", " + pc.Name + " on " + port;
			}
			Task.WaitAll((Task[])starts.ToArray(typeof(Task)));
			agent.Start();

			Console.WriteLine("Farm agent on " + Loopback + ":" + agentPort + ", master and farm database on " + farmPort + plants + ". Ctrl+C ends.");
			Thread.Sleep(Timeout.Infinite);
		}

		private static string Setting(string key)
		{
			string value = overrides[key] as string;
			return value != null ? value : ConfigurationManager.AppSettings[key];
		}
	}

	/// <summary>
	/// One plant server, in the application domain it is made in: the plant of its process
	/// controller read from the data file, served as ClientTCP on a gtcp channel of its own.
	/// </summary>
	public class PlantHost : MarshalByRefObject
	{
		public void Serve(string dataFile, int pcId, int port, string disk)
		{
			ChannelServices.RegisterChannel(new GenuineTcpChannel(new Hashtable { { "port", port }, { "bindTo", Program.Loopback } }), false);
			RemotingServices.Marshal(new PlantService(PlantData.Load(dataFile, pcId), pcId, disk), "ClientTCP");
		}
	}
}
