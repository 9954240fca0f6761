using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using FarmAgentInterface;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Starts the built program (005_LanrarexIxvarioUI/bin/&lt;configuration&gt;) as the README says, from a copy
    /// of its folder whose config points it at the farm agent of the server stand-in.
    /// </summary>
    public class StartFormTests
    {
        [Fact]
        public void ProgramPassesTheLibraryCheckAndShowsTheLoginScreen()
        {
            // tests/ObdeNix.Tests/bin/<configuration> -> 005_LanrarexIxvarioUI/bin/<configuration>
            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string built = Path.Combine(testOutput.Parent.Parent.Parent.Parent.FullName, "005_LanrarexIxvarioUI", "bin", testOutput.Name);
            string folder = Path.Combine(Path.GetTempPath(), "ObdeNixStart" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));

            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int agentPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            setFarmAgentPort(Path.Combine(folder, "ObdeNix.exe.config"), agentPort);
            PlantServerProcess server = new PlantServerProcess(agentPort);

            // A main window of this test process (PlantSession) may be up as well; only a new one counts.
            string before = loginWindows();
            ProcessStartInfo start = new ProcessStartInfo("mono", "ObdeNix.exe");
            start.WorkingDirectory = folder;
            start.UseShellExecute = false;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process program = Process.Start(start);
            try
            {
                bool loginScreen = false;
                for (int i = 0; i < 120 && !loginScreen && !program.HasExited; i++)
                {
                    Thread.Sleep(500);
                    loginScreen = loginWindows().Split(' ').Any(id => id.Length > 0 && !before.Contains(id + " "));
                }
                Assert.True(loginScreen);
            }
            finally
            {
                if (!program.HasExited)
                {
                    program.Kill();
                    program.WaitForExit();
                }
                server.Dispose();
                Directory.Delete(folder, true);
            }
        }

        internal static void setFarmAgentPort(string configFile, int port)
        {
            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            XmlElement settings = config.CreateElement("appSettings");
            XmlElement add = config.CreateElement("add");
            add.SetAttribute("key", FarmAgentSettings.PORT_SETTING);
            add.SetAttribute("value", port.ToString());
            settings.AppendChild(add);
            config.DocumentElement.AppendChild(settings);
            config.Save(configFile);
        }

        /// <summary>
        /// The ids of the windows titled "ObdeNix v." (the main window on its login screen).
        /// </summary>
        private static string loginWindows()
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-root -tree");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process xwininfo = Process.Start(info))
            {
                string ids = "";
                string line;
                while ((line = xwininfo.StandardOutput.ReadLine()) != null)
                {
                    if (line.Contains("\"ObdeNix v."))
                        ids += line.Trim().Split(' ')[0] + " ";
                }
                xwininfo.WaitForExit();
                return ids;
            }
        }
    }
}
