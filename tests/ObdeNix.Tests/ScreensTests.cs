/*
 * Tests screen logic without a plant server: two tests edit the 25 steps of a program process
 * through private methods of the program process screen, reached by reflection, and one reads the
 * filter parameters built from a filled farm database header.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.FarmDatabase;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Rules of the program's screens (ObdeNix) that work without a plant server.
    /// </summary>
    public class ScreensTests
    {
        /// <summary>
        /// A program process with its 25 steps, each line's Id 100 times its step.
        /// </summary>
        private static ProgramProcess processWithPauses()
        {
            ProgramProcess process = new ProgramProcess(3, "P", DateTime.Today, 0, DateTime.Today);
            // The loop expects the constructor to have filled keys 1 to 25 with lines; a missing
            // key would give a null line and fail at the Id assignment.
            for (int step = 1; step <= 25; step++)
            {
                ProgramLine line = (ProgramLine)process.ProgramLineHT[step];
                line.Id = step * 100;
                line.Activity = "step " + step;
            }
            return process;
        }

        private static ProgramProcess call(string method, ProgramProcess process, int step)
        {
            // The step editing of the program process screen needs none of its controls.
            object screen = FormatterServices.GetUninitializedObject(typeof(ProgramProcessesCC));
            // A misspelt method name makes GetMethod return null, and an exception thrown inside
            // the method arrives wrapped in a TargetInvocationException.
            return (ProgramProcess)typeof(ProgramProcessesCC)
                .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(screen, new object[] { process, step });
        }

        [Fact]
        public void InsertingALineMovesTheLaterLinesDownAndKeepsEachStepsId()
        {
            // Inserting at step 3 puts a default line there with Id 300 and shifts steps 3 to 24
            // down by one, so the old step 25 content is dropped.
            ProgramProcess process = call("insertProgramLine", processWithPauses(), 3);

            ProgramLine inserted = (ProgramLine)process.ProgramLineHT[3];
            ProgramLine moved = (ProgramLine)process.ProgramLineHT[4];
            Assert.IsType<DefaultProgramLine>(inserted);
            Assert.Equal(300, inserted.Id);
            Assert.Equal("step 3", moved.Activity);
            Assert.Equal(4, moved.StepNumber);
            Assert.Equal(400, moved.Id);
            Assert.Equal("step 24", ((ProgramLine)process.ProgramLineHT[25]).Activity);
            Assert.Equal("step 2", ((ProgramLine)process.ProgramLineHT[2]).Activity);
        }

        [Fact]
        public void DeletingALineMovesTheLaterLinesUpAndEmptiesTheLastStep()
        {
            // Deleting step 3 shifts steps 4 to 25 up by one, each line taking its new step's Id,
            // so 400 becomes 300.
            ProgramProcess process = call("deleteProgramLine", processWithPauses(), 3);

            ProgramLine moved = (ProgramLine)process.ProgramLineHT[3];
            Assert.Equal("step 4", moved.Activity);
            Assert.Equal(3, moved.StepNumber);
            Assert.Equal(300, moved.Id);
            Assert.IsType<DefaultProgramLine>(process.ProgramLineHT[25]);
            Assert.Equal(2500, ((ProgramLine)process.ProgramLineHT[25]).Id);
        }

        [Fact]
        public void FarmDatabaseSearchTakesTheHeadersChoicesAndLeavesZeroRangesOpen()
        {
            FarmDatabaseHeader header = new FarmDatabaseHeader();
            header.cbFarms.Value = "7";
            // The maximums are raised before the values are set, so that 2 and 5 fall within
            // range.
            header.nuGroupFrom.Maximum = 999;
            header.nuGroupTo.Maximum = 999;
            header.nuGroupFrom.Value = 2;
            header.nuGroupTo.Value = 5;
            header.chTotalSumOrPigSum.Checked = false;
            header.rbWeek.Checked = true;

            FilterParameters parameters = FarmDatabaseHeaderUtil.Instance.createParam(header, FARM_DB_RESULT.SUM_USAGE_MIXES);

            Assert.Equal(7, parameters.FarmId);
            Assert.Equal(2, parameters.GroupIdFrom);
            Assert.Equal(5, parameters.GroupIdTo);
            // Sections and pens are never set, so their bounds come back as -1, an open range.
            Assert.Equal(-1, parameters.SectionIdFrom);
            Assert.Equal(-1, parameters.PenIdTo);
            // The unchecked total sum box gives sums by pig.
            Assert.Equal(RESULT_SUM_BY.SUM_BY_PIG, parameters.ResultSumBy);
            Assert.Equal(RESULT_INTERVAL.WEEK, parameters.ResultInterval);
        }
    }
}
