/*
 * Tests of the business entities, each building its own objects with no shared state. Validating
 * setters must throw DataValidatingException and keep the value they held before. Typed lists must
 * sort by their key and refuse items of another type. The remaining tests cover a step's round
 * trip through BinaryFormatter, the equipment code string, change notices passed from an outlet to
 * its list, cloning, and the animal counts across a group switch.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xunit;

namespace ObdeNix.Tests
{
    public class BusinessEntitiesTests
    {
        [Fact]
        public void StepNumberOutsideZeroToTwentyFiveIsRefused()
        {
            var line = new ClearOrderQueue();
            // 25 is the top of the allowed range and is set first, so the refused 26 can be shown
            // to leave it in place.
            line.StepNumber = 25;
            Assert.Throws<DataValidatingException>(() => line.StepNumber = 26);
            Assert.Equal(25, line.StepNumber);
        }

        [Fact]
        public void ProgramLineTypeWithoutMemberIsRefused()
        {
            var line = new ClearOrderQueue();
            // 999 casts to the enum but names no member, so the setter has to check membership
            // rather than just store it.
            Assert.Throws<DataValidatingException>(() => line.Type = (ProgramLineType)999);
        }

        [Fact]
        public void CurvePointListSortsByPointNo()
        {
            var list = new CurvePointList_Adv();
            foreach (int no in new[] { 3, 1, 2 })
                list.Add(new CurvePoint { PointNo = no });
            // Items were added as 3, 1, 2; the assertion expects sort to leave them ascending by
            // PointNo.
            list.sort();
            Assert.Equal(new[] { 1, 2, 3 }, new[] { list[0].PointNo, list[1].PointNo, list[2].PointNo });
        }

        [Fact]
        public void ListRefusesForeignItems()
        {
            var list = new LogEventList_Adv();
            // Cast to the non-generic IList so the call compiles; the list itself must refuse the
            // CurvePoint at run time.
            Assert.Throws<System.ArgumentException>(() => ((System.Collections.IList)list).Add(new CurvePoint()));
        }

        [Fact]
        public void PasswordRuleChecksLengthAndEncodedApostrophe()
        {
            var user = new UserData();
            user.UserPassword = "secret";
            Assert.Equal("secret", user.UserPassword);
            // Longer than 30 characters.
            Assert.Throws<DataValidatingException>(() => user.UserPassword = new string('a', 31));
            // No apostrophe in the plain text, but one in its encoded form.
            Assert.Contains("'", EncDec.Encrypt("farm"));
            Assert.Throws<DataValidatingException>(() => user.UserPassword = "farm");
            // Both refusals left "secret" in place, so a refused password never replaces the
            // stored one.
            Assert.Equal("secret", user.UserPassword);
        }

        [Fact]
        public void StepSurvivesSerialization()
        {
            var pause = new Pause { Type = ProgramLineType.PAUSE, StepNumber = 4, PauseTimeInMinutes = 15 };
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, pause);
            // Rewound so Deserialize reads from the start of what Serialize wrote.
            stream.Position = 0;
            var copy = (Pause)formatter.Deserialize(stream);
            Assert.Equal(15, copy.PauseTimeInMinutes);
            Assert.Equal(4, copy.StepNumber);
            Assert.Equal(ProgramLineType.PAUSE, copy.Type);
        }

        [Fact]
        public void EquipmentCodeRoundTripsAllInactiveAndRefusesUnknownCodes()
        {
            var he = new HaveEquipment(1, CODE_FIP.NOT_ACTIVE, CODE_FIP.NOT_ACTIVE, CODE_FIP.NOT_ACTIVE, 0, 0, 0);
            string none = he.getCode();
            Assert.True(he.setCode("F+P"));
            Assert.True(he.setCode(none));
            Assert.Equal("", he.getCode());
            // An unknown code returns false and leaves the empty code unchanged.
            Assert.False(he.setCode("X"));
            Assert.Equal("", he.getCode());
        }

        [Fact]
        public void OutletInItsListRaisesChangeNotices()
        {
            var list = new MP_OutletList_Adv();
            var outlet = new MP_Outlet(1);
            list.Add(outlet);
            int changed = 0;
            // Subscribed after Add, so only the notice raised below is counted.
            list.ListChanged += (sender, e) => changed++;
            outlet.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, 0));
            Assert.Equal(1, changed);
        }

        [Fact]
        public void RecirculationCloneKeepsItsTexts()
        {
            var step = new Recirculation { Activity = "Recirculation 5 min", TypeStr = "RECIRCULATION" };
            var copy = step.clone();
            Assert.Equal("Recirculation 5 min", copy.Activity);
            Assert.Equal("RECIRCULATION", copy.TypeStr);
        }

        [Fact]
        public void RoomSwitchedToANewGroupAndBackKeepsItsCounts()
        {
            var animal = new V_Animal();
            animal.AnimalPlaced = 600;
            // Trace: 600 placed and 600 updated, placed raised to 620 and 5 deaths added, so the
            // expected update is 615.
            animal.AnimalUpdate = 600;
            animal.AnimalPlaced = 620;
            animal.AddMortality = 5;
            // The switch to a new group and back again must bring back 620, 615 and 5.
            animal.NewGroupChange(YES_NO.YES);
            animal.NewGroupChange(YES_NO.NO);
            Assert.Equal(new[] { 620, 615, 5 }, new[] { (int)animal.AnimalPlaced, (int)animal.AnimalUpdate, (int)animal.AddMortality });
        }
    }
}
