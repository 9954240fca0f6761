using System;
using System.IO;
using Master;
using Master.Logic;
using Xunit;

namespace ObdeNix.Tests
{
    /// <summary>
    /// Rules of the overview back end (Master) that need no SQL Server. One class, so the tests that
    /// touch setting.ini and the Connection/Logger singletons never run side by side.
    /// </summary>
    public class MasterTests
    {
        private static readonly string settingFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "setting.ini";

        [Fact]
        public void CreateTimeStampPadsEveryPartToTwoDigits()
        {
            Assert.Equal("20240305 070809", GeneralFunctions.CreateTimeStamp(new DateTime(2024, 3, 5, 7, 8, 9)));
        }

        [Fact]
        public void MathRoundRoundsHalfUp()
        {
            Assert.Equal(2.35, GeneralFunctions.MathRound(2.346, 2));
        }

        [Fact]
        public void CompareTimeStampsReturnsTheLaterStamp()
        {
            Assert.Equal("20240305 070809", GeneralFunctions.CompareTimeStamps("20240305 070809", "20240304 235959"));
        }

        [Fact]
        public void CompareTimeStampsReturnsEmptyForAStampThatIsNoNumber()
        {
            Assert.Equal("", GeneralFunctions.CompareTimeStamps("20240305 070809", "yesterday"));
        }

        [Fact]
        public void DatabaseLocationIsReadFromSettingIni()
        {
            writeSettings("LOCATION:dbhost\r\n\r\nDATABASE:overview\r\n");
            try
            {
                Assert.Equal("server=dbhost;database=overview;", SystemSettingsHolder.GetDatabaseLocation());
            }
            finally
            {
                File.Delete(settingFile);
            }
        }

        [Fact]
        public void DatabaseLocationIsEmptyWithoutSettingIni()
        {
            File.Delete(settingFile);
            Assert.Equal("", SystemSettingsHolder.GetDatabaseLocation());
        }

        [Fact]
        public void LoadSetupReportsFalseWhenTheDatabaseCannotBeReached()
        {
            useUnreachableDatabase();
            Assert.False(SystemSettingsHolder.Instance.LoadSetup());
        }

        [Fact]
        public void EmptyDatabaseReportsFalseWhenTheDatabaseCannotBeReached()
        {
            useUnreachableDatabase();
            Assert.False(Converter.Instance.EmptyDatabase());
        }

        /// <summary>
        /// Points the connection (read once, when it is first used) at a port where nothing
        /// listens, so opening it fails at once.
        /// </summary>
        private static void useUnreachableDatabase()
        {
            writeSettings("LOCATION:127.0.0.1,1\r\nDATABASE:overview;Connect Timeout=1\r\n");
        }

        private static void writeSettings(string text)
        {
            // GetDatabaseLocation leaves its reader of the file open until the reader is collected.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            File.WriteAllText(settingFile, text);
        }
    }
}
