using System;
using System.Diagnostics;
using System.IO;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Server_Communicator;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Rules of the PDA server side (ServerCommunicator) that need no farm agent or plant server.
    /// </summary>
    public class PdaServerTests
    {
        [Fact]
        public void UpdatedSowIsPassedOnAsAnUpdateOnly()
        {
            PDACallback callback = new PDACallback();
            string raised = "";
            callback.sowUpdateReceived += delegate(int pdbId, Sow sow) { raised += "update " + pdbId; };
            callback.sowInsertReceived += delegate(int pdbId, Sow sow) { raised += "insert"; };
            callback.sowDeleteReceived += delegate(int pdbId, Sow sow) { raised += "delete"; };

            callback.pushEntityChanged(EntityType.SOW, new Sow(), Status.UPDATED, 3);

            Assert.Equal("update 3", raised);
        }

        [Fact]
        public void PlantTypeWithoutPdaCounterpartBecomesNone()
        {
            Assert.Equal(ProcessControllerType.NONE, new PDAServerCommunicator(1).convertFromPlantTypeToProcessControllerType(PLANT_TYPE.FARM));
        }
    }

    /// <summary>
    /// The example examples/PdaServerProbe (ServerCommunicator's PDAServerCommunicator) run as the README says,
    /// from a copy of its folder whose config points it at the farm agent of the server stand-in.
    /// </summary>
    public class PdaServerProbeTests
    {
        [Fact]
        public void ProbeRegistersAndPrintsTheProcessControllersOfThePlantServers()
        {
            int agentPort = PlantServerProcess.freePort();
            using (new PlantServerProcess(agentPort))
            {
                string output;
                Assert.Equal(0, runProbe("", agentPort, out output));
                Assert.Contains("Process controller 1: Plant 1, plant type NONE, farm 1 Demo farm", output);
            }
        }

        [Fact]
        public void ProbeWithAFarmIdThatIsNoNumberPrintsItsUsage()
        {
            string output;
            Assert.Equal(2, runProbe("abc", PlantServerProcess.freePort(), out output));
            Assert.StartsWith("Usage: PdaServerProbe.exe [farm id (1)]", output);
        }

        [Fact]
        public void ProbeWithNoFarmAgentSaysSo()
        {
            string output;
            Assert.Equal(1, runProbe("", PlantServerProcess.freePort(), out output));
            Assert.Contains("No farm agent answers", output);
        }

        /// <summary>
        /// Runs the probe with the arguments from a copy of its folder whose config points it at
        /// the farm agent port; its exit code, and its output in output.
        /// </summary>
        private static int runProbe(string arguments, int agentPort, out string output)
        {
            // tests/ObdeNix.Tests/bin/<configuration> -> examples/PdaServerProbe/bin/<configuration>
            DirectoryInfo testOutput = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string built = Path.Combine(testOutput.Parent.Parent.Parent.Parent.FullName, "examples", "PdaServerProbe", "bin", testOutput.Name);
            string folder = Path.Combine(Path.GetTempPath(), "PdaServerProbe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            StartFormTests.setFarmAgentPort(Path.Combine(folder, "PdaServerProbe.exe.config"), agentPort);

            ProcessStartInfo start = new ProcessStartInfo("mono", "PdaServerProbe.exe " + arguments);
            start.WorkingDirectory = folder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            Process probe = Process.Start(start);
            try
            {
                Assert.True(probe.WaitForExit(60000), "the probe did not end");
                output = probe.StandardOutput.ReadToEnd();
                return probe.ExitCode;
            }
            finally
            {
                if (!probe.HasExited)
                    probe.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
