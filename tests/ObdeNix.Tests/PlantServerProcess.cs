using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Runtime.Remoting.Channels;
using System.Xml;
using Belikov.GenuineChannels;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The server stand-in (stubs/PlantServer) run as a process on free ports of 127.0.0.1, each
	/// plant server of its config on one, with a drive C:\ (backups) of its own.
	/// </summary>
	public class PlantServerProcess : IDisposable
	{
		private readonly Process process;
		private readonly string disk = Path.Combine(Path.GetTempPath(), "PlantServerDisk" + Guid.NewGuid().ToString("N"));
		/// <summary>The address of Plant 1.</summary>
		public readonly string Address;
		public readonly string Version = typeof(UserData).Assembly.GetName().Version.ToString();
		internal int ProcessId { get { return process.Id; } }

		public PlantServerProcess() : this(freePort())
		{
		}

		/// <summary>With the farm agent on the given port (the client looks for it on 13001).</summary>
		internal PlantServerProcess(int agentPort)
		{
			// The client's end of the gtcp channel, as StartForm.Main registers it.
			if (ChannelServices.GetChannel("gtcp") == null)
				ChannelServices.RegisterChannel(new GenuineTcpChannel(0), false);
			string exe = Path.Combine(repositoryRoot(), "stubs", "PlantServer", "bin", Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)), "PlantServer.exe");
			string arguments = "\"" + exe + "\" FarmAgentPort=" + agentPort + " FarmPort=" + freePort() + " \"Disk=" + disk + "\"";
			int plantPort = 0;
			XmlDocument config = new XmlDocument();
			config.Load(exe + ".config");
			foreach (XmlElement add in config.SelectNodes("//appSettings/add[starts-with(@key, 'PlantPort.')]"))
			{
				int port = freePort();
				arguments += " " + add.GetAttribute("key") + "=" + port;
				if (add.GetAttribute("key") == "PlantPort.1")
					plantPort = port;
			}
			ProcessStartInfo start = new ProcessStartInfo("mono", arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			process = Process.Start(start);
			// The server writes its line once every service listens; a server that does not within a
			// minute fails the test with what it wrote to stderr.
			Task<string> error = process.StandardError.ReadToEndAsync();
			Task<string> line = process.StandardOutput.ReadLineAsync();
			if (!line.Wait(60000) || line.Result == null || !line.Result.StartsWith("Farm agent on"))
			{
				bool ended = process.WaitForExit(line.IsCompleted ? 10000 : 0);
				if (!ended)
					process.Kill();
				error.Wait(10000);
				Assert.True(false, "the server stand-in " + (ended ? "ended (exit code " + process.ExitCode + ")" : "did not start") + " (" + arguments + "): " + (error.IsCompleted ? error.Result : ""));
			}
			Address = "127.0.0.1:" + plantPort;
		}

		private static string repositoryRoot()
		{
			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, "ObdeNix.sln")))
				dir = dir.Parent;
			return dir.FullName;
		}

		private static int nextPort;

		/// <summary>
		/// A free port below the system's ephemeral range, each handed out once: a closed ephemeral
		/// port may go to a client's connection before the stand-in binds it ("Address already in use").
		/// </summary>
		internal static int freePort()
		{
			if (nextPort == 0)
				nextPort = int.Parse(File.ReadAllText("/proc/sys/net/ipv4/ip_local_port_range").Split()[0]) - 2000;
			while (true)
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, nextPort++);
				try
				{
					listener.Start();
					listener.Stop();
					return nextPort - 1;
				}
				catch (SocketException)
				{
				}
			}
		}

		public void Dispose()
		{
			process.Kill();
			process.Dispose();
			if (Directory.Exists(disk))
				Directory.Delete(disk, true);
		}
	}
}
