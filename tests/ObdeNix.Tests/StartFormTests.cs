using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using FarmAgentInterface;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Starts the built program (ObdeNix/bin/&lt;configuration&gt;) as the README says, from a copy
    /// of its folder whose config points it at the farm agent of the server stand-in.
    /// </summary>
    public class StartFormTests
    {
        [Fact]
        public void ProgramPassesTheLibraryCheckAndShowsTheLoginScreen()
        {
            int agentPort = PlantServerProcess.freePort();
            PlantServerProcess server = new PlantServerProcess(agentPort);
            // A main window of this test process (PlantSession) may be up as well; only a new one counts.
            string before = windows("\"ObdeNix v.");
            string folder;
            Process program = startProgram(agentPort, out folder);
            try
            {
                Assert.NotNull(newWindow("\"ObdeNix v.", before, program));
            }
            finally
            {
                end(program, folder);
                server.Dispose();
            }
        }

        /// <summary>
        /// With no farm agent where the config says, nor on localhost, the login screen asks where
        /// one runs; Cancel (Escape) ends the program.
        /// </summary>
        [Fact]
        public void WithoutAFarmAgentTheProgramAsksWhereOneRunsAndCancelEndsIt()
        {
            string folder;
            Process program = startProgram(PlantServerProcess.freePort(), out folder);
            try
            {
                string dialog = newWindow("\"Farm agent location\"", "", program);
                Assert.NotNull(dialog);
                xdotool("mousemove --window " + dialog + " 20 50 click 1");
                xdotool("key Escape");
                Assert.True(program.WaitForExit(30000), "the program still runs");
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                end(program, folder);
            }
        }

        /// <summary>
        /// Logged in to Plant 1 on the login screen by keyboard (the tree: Master, the farms, Demo
        /// farm, Controller, Liquid feeding, Plant 1), File > Close ends the program.
        /// </summary>
        [Fact]
        public void FileCloseEndsTheProgram()
        {
            int agentPort = PlantServerProcess.freePort();
            PlantServerProcess server = new PlantServerProcess(agentPort);
            string before = windows("\"ObdeNix v.");
            string folder;
            Process program = startProgram(agentPort, out folder);
            try
            {
                string window = newWindow("\"ObdeNix v.", before, program);
                Assert.NotNull(window);
                Thread.Sleep(2000);
                xdotool("mousemove --window " + window + " 42 10 click 1");
                xdotool("key Down Right Down Right Down Down Right Down");
                xdotool("mousemove --window " + window + " 648 172 click 1 type admin");
                xdotool("mousemove --window " + window + " 648 229 click 1 type admin123");
                xdotool("key Return");
                // The menu bar shows once the login is made.
                for (int i = 0; i < 30 && !program.HasExited; i++)
                {
                    Thread.Sleep(2000);
                    xdotool("key alt+f");
                    Thread.Sleep(500);
                    xdotool("key c");
                }
                Assert.True(program.WaitForExit(30000), "the program still runs");
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                end(program, folder);
                server.Dispose();
            }
        }

        /// <summary>
        /// Starts the built program from a copy of its folder whose config names the farm agent's port.
        /// </summary>
        private static Process startProgram(int agentPort, out string folder)
        {
            // tests/ObdeNix.Tests/bin/<configuration> -> ObdeNix/bin/<configuration>
            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string built = Path.Combine(testOutput.Parent.Parent.Parent.Parent.FullName, "ObdeNix", "bin", testOutput.Name);
            folder = Path.Combine(Path.GetTempPath(), "ObdeNixStart" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            setFarmAgentPort(Path.Combine(folder, "ObdeNix.exe.config"), agentPort);

            ProcessStartInfo start = new ProcessStartInfo("mono", "ObdeNix.exe");
            start.WorkingDirectory = folder;
            start.UseShellExecute = false;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        private static void end(Process program, string folder)
        {
            if (!program.HasExited)
            {
                program.Kill();
                program.WaitForExit();
            }
            Directory.Delete(folder, true);
        }

        /// <summary>The id of a window of the title that is not among those before, once it is up.</summary>
        private static string newWindow(string title, string before, Process program)
        {
            for (int i = 0; i < 120 && !program.HasExited; i++)
            {
                Thread.Sleep(500);
                string id = windows(title).Split(' ').FirstOrDefault(w => w.Length > 0 && !before.Contains(w + " "));
                if (id != null)
                    return id;
            }
            return null;
        }

        /// <summary>Types or clicks as the user does (xdotool, through the X server's test extension).</summary>
        private static void xdotool(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", arguments);
            info.UseShellExecute = false;
            using (Process tool = Process.Start(info))
                tool.WaitForExit();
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
        /// The ids of the windows whose title starts so ("ObdeNix v.": the main window on its login screen).
        /// </summary>
        private static string windows(string title)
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
                    if (line.Contains(title))
                        ids += line.Trim().Split(' ')[0] + " ";
                }
                xwininfo.WaitForExit();
                return ids;
            }
        }
    }
}
