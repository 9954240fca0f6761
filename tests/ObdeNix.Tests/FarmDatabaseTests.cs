using System;
using System.Collections;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Xunit;
using FarmDeadPigs = FarmDatabase.SharedClasses.DeadPigs;

namespace ObdeNix.Tests
{
	public class FarmDatabaseTests
	{
		// DeadPigsCC sorts its rows so the first and last are the ends of the period: by date, or by
		// week/month number once a time interval is set.
		[Fact]
		public void DeadPigsSortByDateOrByTimeInterval()
		{
			DateTime d = new DateTime(2010, 1, 1);
			ArrayList byDate = new ArrayList { new FarmDeadPigs(d.AddDays(2), 0, 0, "", 0, 0, 0), new FarmDeadPigs(d, 0, 0, "", 0, 0, 0) };
			byDate.Sort();
			Assert.Equal(d, ((FarmDeadPigs)byDate[0]).Date);

			ArrayList byInterval = new ArrayList { new FarmDeadPigs(d, 0, 0, "", 0, 0, 0, 9), new FarmDeadPigs(d.AddDays(2), 0, 0, "", 0, 0, 0, 3) };
			byInterval.Sort();
			Assert.Equal(3, ((FarmDeadPigs)byInterval[0]).TimeInterval);
		}

		[Fact]
		public void GroupPeriodsSortByComponentThenBatchThenDate()
		{
			DateTime d = new DateTime(2010, 1, 1);
			GroupPeriod late = new GroupPeriod(d.AddDays(1), 1, 1, 0, 0);
			GroupPeriod early = new GroupPeriod(d, 1, 1, 0, 0);
			GroupPeriod otherBatch = new GroupPeriod(d.AddDays(-5), 1, 2, 0, 0);
			GroupPeriod otherComponent = new GroupPeriod(d.AddDays(-9), 2, 0, 0, 0);
			ArrayList list = new ArrayList { otherComponent, otherBatch, late, early };
			list.Sort();
			Assert.Equal(new object[] { early, late, otherBatch, otherComponent }, list.ToArray());
		}

		// The overview tree files a controller's sections and groups under the grouping covering
		// their group number; a group keeps its grouping's bounds for its reference groups.
		[Fact]
		public void NavigationFilesUnderTheCoveringGrouping()
		{
			FarmOverviewNavigation.ProcessController pc = new FarmOverviewNavigation.ProcessController(1, "", 7);
			pc.Groupings.Add(new Grouping(5, "A", 1, 10));
			pc.Groupings.Add(new Grouping(6, "B", 11, 20));
			FarmOverviewNavigation.Group group = new FarmOverviewNavigation.Group(10, 1, 7, 0, DateTime.Today, DateTime.Today, 99);
			FarmOverviewNavigation.Section section = new FarmOverviewNavigation.Section(3, "S", 1, 7, 40, 98);

			pc.addGroup(10, group);
			pc.addSection(11, section);

			Assert.Same(group, ((Grouping)pc.Groupings[0]).Groups[0]);
			Assert.Equal(1, group.GroupingStartId);
			Assert.Equal(10, group.GroupingEndId);
			Assert.Same(section, ((Grouping)pc.Groupings[1]).Sections[0]);
		}

		// What no grouping covers goes to one grouping with Id -1, whose open bounds let the
		// reference search take any group number.
		[Fact]
		public void NavigationFilesTheRestUnderOneNoGrouping()
		{
			FarmOverviewNavigation.ProcessController pc = new FarmOverviewNavigation.ProcessController(1, "", 7);
			pc.Groupings.Add(new Grouping(5, "A", 1, 10));
			FarmOverviewNavigation.Group group = new FarmOverviewNavigation.Group(30, 1, 7, 0, DateTime.Today, DateTime.Today, 99);
			FarmOverviewNavigation.Section section = new FarmOverviewNavigation.Section(3, "S", 1, 7, 40, -1);

			pc.addGroup(30, group);
			pc.addSection(-1, section);

			Assert.Equal(2, pc.Groupings.Count);
			Grouping none = (Grouping)pc.Groupings[1];
			Assert.Equal(-1, none.Id);
			Assert.Same(group, none.Groups[0]);
			Assert.Same(section, none.Sections[0]);
			Assert.Equal(-1, group.GroupingStartId);
			Assert.Equal(-1, group.GroupingEndId);
		}
	}
}
