using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Server_Communicator;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Rules of the PDA server side (008) that need no farm agent or plant server.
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
}
