using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FarmDatabase.SharedClasses;
using FarmInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.FarmDatabase;
using Lanrarex.Ixvario.UI.OverviewDB;
using Lanrarex.Ixvario.UI.Util;
using NineRays.Reporting.Components;
using NineRays.Reporting.View;
using Xceed.Grid.Collections;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;
using Grid = Lanrarex.Ixvario.UI.Grid.Grid;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The two windows of the login tree outside the main window: the farm database (FarmMain, the
	/// "Controller" node) and the master overview (OverviewDBMain, the "Master" node). Each test
	/// opens its window as FarmOverviewCC.btnLogin_Click does once the login is made; the window
	/// is closed again afterwards.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsFarmWindowsTests : IDisposable
	{
		private const int FarmId = 1;
		private readonly PlantSession session;
		private readonly PLANT_TYPE plantType;

		public JobsFarmWindowsTests(PlantSession session)
		{
			this.session = session;
			session.LogIn("Plant 1");
			settle();
			plantType = session.Get(() => ClientObjectHolder.Instance.Plant_type);
		}

		public void Dispose()
		{
			session.Run(() =>
			{
				foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f is FarmMain || f is OverviewDBMain).ToArray())
					window.Close();
				ClientObjectHolder.Instance.Plant_type = plantType;
			});
			settle();
		}

		/// <summary>
		/// The screens send the user (with its grid layouts) in the background: a job starts once
		/// the server holds the layouts and a last send of unchanged ones has had time to end, so
		/// no send still reads the user when the job changes it.
		/// </summary>
		private void settle()
		{
			Stopwatch waited = Stopwatch.StartNew();
			while (waited.ElapsedMilliseconds < 10000 && session.Get(() => layouts(ClientObjectHolder.Instance.getUser()) != layouts(serverUser())))
				Thread.Sleep(100);
			Thread.Sleep(500);
		}

		private static string layouts(UserData user)
		{
			return string.Join("|", typeof(UserData).GetProperties().Where(p => p.Name.StartsWith("Guisettings_") && p.PropertyType == typeof(string)).Select(p => p.GetValue(user, null)));
		}

		private static UserData serverUser()
		{
			UserData user = ClientObjectHolder.Instance.getUser();
			return ((UserList)ClientObjectHolder.Instance.sendSelectEntity(EntityType.USER).EntityObject).List.Cast<UserData>().First(u => u.UserId == user.UserId);
		}

		// ---- Farm database ("Controller") ----

		[Fact]
		public void ConsumptionOfComponentShowsTheComponentsAndTheirTotal()
		{
			ConsumptionOfComponentCC screen = farmScreen<ConsumptionOfComponentCC>("miConsumptionOfComponent_Click", "consumptionOfComponentCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(3, rows(screen.grid1));
			Assert.Equal("1635", screen.txtTotalKg.Text);
		}

		[Fact]
		public void ConsumptionOfComponentShowsTheChosenFarmsComponents()
		{
			ConsumptionOfComponentCC screen = farmScreen<ConsumptionOfComponentCC>("miConsumptionOfComponent_Click", "consumptionOfComponentCC");
			execute(screen.farmDatabaseHeader1, 2);
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal("880", screen.txtTotalKg.Text);
		}

		[Fact]
		public void ConsumptionOfComponentSumsTheDaysOfTheChosenDates()
		{
			ConsumptionOfComponentCC screen = farmScreen<ConsumptionOfComponentCC>("miConsumptionOfComponent_Click", "consumptionOfComponentCC");
			session.Run(() =>
			{
				screen.farmDatabaseHeader1.dtpFromDate.Value = DateTime.Today.AddDays(-45);
				screen.farmDatabaseHeader1.dtpToDate.Value = DateTime.Today.AddDays(-30);
			});
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal("670", screen.txtTotalKg.Text);
		}

		/// <summary>
		/// The farm database window makes its screens on its first open after the login from the
		/// "Controller" node, which fetches the texts anew; the chart's Y axis is chosen by them.
		/// </summary>
		[Fact]
		public void ConsumptionOfComponentMadeAfterTheLoginDrawsItsBars()
		{
			ConsumptionOfComponentCC screen = null;
			try
			{
				withoutMessageBox(() =>
				{
					Assert.Equal(CLIENT_ERROR.NO_ERROR, ClientObjectHolder.Instance.connectToServer("admin", "admin123", session.Server.Address, session.Server.Version));
					FarmDatabaseCommunicator.Instance.setFarmDatabase(FarmDatabaseCommunicator.Instance.getFarmDatabase(FarmId));
					screen = new ConsumptionOfComponentCC();
				});
				FarmMain farm = openFarmDatabase();
				withoutMessageBox(() =>
				{
					farm.Controls.Add(screen);
					screen.setData();
				});
				execute(screen.farmDatabaseHeader1);
				Assert.Equal("Kg", session.Get(() => screen.chart1.chartfx.AxisY.Title.Text));
				Assert.Equal(820, session.Get(() => screen.chart1.chartfx.Value[1, 0]));
			}
			finally
			{
				// The plant login of the session again, as the login screen makes it.
				session.Run(() =>
				{
					if (screen != null)
						screen.Dispose();
					Assert.True(session.Form.init(PLANT_TYPE.SINGLEPATH, 1, 1, "Plant 1", "Demo farm"));
				});
			}
		}

		[Fact]
		public void ConsumptionOfNutrientShowsTheAnalysisValues()
		{
			ConsumptionOfNutrientCC screen = farmScreen<ConsumptionOfNutrientCC>("miConsumptionOfNutrient_Click", "consumptionOfNutrientCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(5, rows(screen.grid1));
		}

		[Fact]
		public void ConsumptionOfMixesShowsTheMixesAndTheirTotal()
		{
			ConsumptionOfMixesCC screen = farmScreen<ConsumptionOfMixesCC>("miConsumptionOfMixes_Click", "consumptionOfMixesCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal("3270", screen.txtTotalKg.Text);
			Assert.Equal(31.2, session.Get(() => Math.Round((double)screen.grid1.gridControl1.DataRows[0].Cells["ProcentSumKg"].Value, 1)));
		}

		[Fact]
		public void ConsumptionOfMixesOverTimeShowsTheDays()
		{
			ConsumptionOfMixesTimeCC screen = farmScreen<ConsumptionOfMixesTimeCC>("miConsumptionOfMixesTime_Click", "consumptionOfMixesTimeCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(4, rows(screen.grid1));
		}

		[Fact]
		public void ConsumptionOfComponentOverTimeShowsTheDays()
		{
			ConsumptionOfComponentTimeCC screen = farmScreen<ConsumptionOfComponentTimeCC>("miConsumptionOfComponentTime_Click", "consumptionOfComponentTimeCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(6, rows(screen.grid1));
		}

		/// <summary>Week and Month sum each component's or mix's days into one row per week (from Monday) or month.</summary>
		[Theory]
		[InlineData("miConsumptionOfComponentTime_Click", "consumptionOfComponentTimeCC", 3, "1635")]
		[InlineData("miConsumptionOfMixesTime_Click", "consumptionOfMixesTimeCC", 2, "3270")]
		public void ConsumptionOverTimeSumsTheDaysByWeekOrMonth(string menuHandler, string screenField, int perDay, string totalKg)
		{
			Control screen = farmScreen<Control>(menuHandler, screenField);
			FarmDatabaseHeader header = (FarmDatabaseHeader)member(screen, "farmDatabaseHeader1");
			// The farm's days within the last 20 days: today-2 and today-1, of three components or two mixes each.
			DateTime[] days = { DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1) };
			try
			{
				foreach (bool week in new[] { true, false })
				{
					Func<DateTime, DateTime> first = day => week ? day.AddDays(-(((int)day.DayOfWeek + 6) % 7)) : new DateTime(day.Year, day.Month, 1);
					session.Run(() => (week ? header.rbWeek : header.rbMonth).Checked = true);
					execute(header);
					DateTime[] shown = session.Get(() => ((Grid)member(screen, "grid1")).gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => (DateTime)row.Cells["Date"].Value).ToArray());
					Assert.Equal(perDay * days.Select(first).Distinct().Count(), shown.Length);
					Assert.All(shown, day => Assert.Equal(first(day), day));
					Assert.Equal(totalKg, session.Get(() => ((Control)member(screen, "txtTotalKg")).Text));
				}
			}
			finally
			{
				// The window is kept between tests.
				session.Run(() => header.rbDay.Checked = true);
			}
		}

		[Fact]
		public void BatchPeriodShowsTheGroupsFedFromTheChosenBatch()
		{
			BatchPeriodCC screen = farmScreen<BatchPeriodCC>("miBatchPeriod_Click", "batchPeriodCC");
			session.Run(() =>
			{
				FarmDatabaseHeader header = screen.farmDatabaseHeader1;
				header.cbFarms.Value = FarmId.ToString();
				header.listBoxComponentID.SelectedIndex = 1;
				header.btnGetBatch.PerformClick();
				header.listBoxBatchNo.SelectedIndex = 1;
				header.btnExecute.PerformClick();
			});
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal(new[] { "42.7", "350", "2" }, session.Get(() => new[] { screen.txtAverageWeight.Text, screen.txtAveragePigCount.Text, screen.txtFeedingDays.Text }));
		}

		[Fact]
		public void GroupPeriodShowsThePeriodsOfTheChosenComponent()
		{
			GroupPeriodCC screen = farmScreen<GroupPeriodCC>("miGroupPeriod_Click", "groupPeriodCC");
			session.Run(() =>
			{
				FarmDatabaseHeader header = screen.farmDatabaseHeader1;
				header.cbFarms.Value = FarmId.ToString();
				header.listBoxComponentID.SelectedIndex = 1;
				header.btnExecute.PerformClick();
			});
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal(new[] { "30.8", "299.5", "2" }, session.Get(() => new[] { screen.txtAverageWeight.Text, screen.txtAveragePigCount.Text, screen.txtFeedingDays.Text }));
		}

		/// <summary>
		/// Week and Month make one row per batch (group period) or group (batch period) and week (from
		/// Monday) or month, dated on its first day: the mean of its days' pig counts and their average
		/// weight weighted by the pigs; the totals stay those of the days.
		/// </summary>
		[Theory]
		[InlineData("miGroupPeriod_Click", "groupPeriodCC")]
		[InlineData("miBatchPeriod_Click", "batchPeriodCC")]
		public void PeriodAveragesTheDaysByWeekOrMonth(string menuHandler, string screenField)
		{
			Control screen = farmScreen<Control>(menuHandler, screenField);
			FarmDatabaseHeader header = (FarmDatabaseHeader)member(screen, "farmDatabaseHeader1");
			// Wheat's batch 2 fed group 1 on today-4 (299 pigs of 32.0 kg) and today-3 (199 pigs of 34.0 kg).
			DateTime[] days = { DateTime.Today.AddDays(-4), DateTime.Today.AddDays(-3) };
			Func<DateTime, int, double, string> row = (day, pigs, weight) => day.ToShortDateString() + " " + pigs + " " + weight.ToString("0.0");
			try
			{
				foreach (bool week in new[] { true, false })
				{
					Func<DateTime, DateTime> first = day => week ? day.AddDays(-(((int)day.DayOfWeek + 6) % 7)) : new DateTime(day.Year, day.Month, 1);
					session.Run(() =>
					{
						(week ? header.rbWeek : header.rbMonth).Checked = true;
						header.cbFarms.Value = FarmId.ToString();
						header.listBoxComponentID.ClearSelected();
						header.listBoxComponentID.SelectedIndex = 2;
						if (screen is BatchPeriodCC)
						{
							header.btnGetBatch.PerformClick();
							header.listBoxBatchNo.SelectedIndex = 1;
						}
						header.btnExecute.PerformClick();
					});
					string[] expected = first(days[0]) == first(days[1]) ? new[] { row(first(days[0]), 249, 32.8) } : new[] { row(first(days[0]), 299, 32.0), row(first(days[1]), 199, 34.0) };
					Assert.Equal(expected, session.Get(() => ((Grid)member(screen, "grid1")).gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
						.Select(r => row((DateTime)r.Cells["Date"].Value, (int)r.Cells["PigCount"].Value, (double)r.Cells["AvgWeight"].Value)).ToArray()));
					Assert.Equal(new[] { "32.8", "249", "2" }, session.Get(() => new[] { "txtAverageWeight", "txtAveragePigCount", "txtFeedingDays" }.Select(box => ((Control)member(screen, box)).Text).ToArray()));
				}
			}
			finally
			{
				// The window is kept between tests.
				session.Run(() =>
				{
					header.rbDay.Checked = true;
					header.listBoxComponentID.ClearSelected();
				});
			}
		}

		[Fact]
		public void GroupPeriodWithoutAFarmAsksForOne()
		{
			GroupPeriodCC screen = farmScreen<GroupPeriodCC>("miGroupPeriod_Click", "groupPeriodCC");
			string shown = session.ShownMessage(() =>
			{
				screen.farmDatabaseHeader1.cbFarms.Value = null;
				screen.farmDatabaseHeader1.btnExecute.PerformClick();
			});
			Assert.Contains("Choose a farm.", shown);
		}

		[Fact]
		public void DeadPigsShowsTheDaysWithDeaths()
		{
			DeadPigsCC screen = farmScreen<DeadPigsCC>("miDeadPigs_Click", "deadPigsCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
		}

		[Fact]
		public void AdministrationShowsTheFetchLogAndSavesTheFetchTime()
		{
			AdministrationCC screen = farmScreen<AdministrationCC>("miAdministration_Click", "admin");
			Assert.True(rows(screen.grid1) >= 2);
			session.Run(() =>
			{
				((Control)member(screen, "txtExecutionTime")).Text = "05:30";
				((Button)member(screen, "btnSave")).PerformClick();
			});
			DateTime clock = session.Get(() => FarmDatabaseCommunicator.Instance.getExecuteClock());
			Assert.Equal(new TimeSpan(5, 30, 0), clock.TimeOfDay);
		}

		/// <summary>Run now fetches from the controllers of the current farms: each fetch heads the log.</summary>
		[Fact]
		public void AdministrationRunNowAddsTheFetchesToTheLog()
		{
			AdministrationCC screen = farmScreen<AdministrationCC>("miAdministration_Click", "admin");
			int before = rows(screen.grid1);
			DateTime start = DateTime.Now.AddSeconds(-1);
			withoutMessageBox(() => ((Button)member(screen, "btnRunNow")).PerformClick());
			// Farms 1 and 2: Plant 1 and Plant 2 of farm 1, Plant 3 of farm 2.
			Assert.Equal(before + 3, rows(screen.grid1));
			Assert.InRange(session.Get(() => (DateTime)screen.grid1.gridControl1.DataRows[0].Cells["ExecuteTime"].Value), start, DateTime.Now);
		}

		/// <summary>The Print of each data screen previews the rows the screen shows.</summary>
		[Theory]
		[InlineData("miConsumptionOfNutrient_Click", "consumptionOfNutrientCC")]
		[InlineData("miConsumptionOfMixes_Click", "consumptionOfMixesCC")]
		[InlineData("miConsumptionOfMixesTime_Click", "consumptionOfMixesTimeCC")]
		[InlineData("miConsumptionOfComponentTime_Click", "consumptionOfComponentTimeCC")]
		[InlineData("miBatchPeriod_Click", "batchPeriodCC")]
		[InlineData("miGroupPeriod_Click", "groupPeriodCC")]
		[InlineData("miDeadPigs_Click", "deadPigsCC")]
		public void DataScreenPrintPreviewHoldsTheShownRows(string menuHandler, string screenField)
		{
			Control screen = farmScreen<Control>(menuHandler, screenField);
			FarmDatabaseHeader header = (FarmDatabaseHeader)member(screen, "farmDatabaseHeader1");
			if (screen is BatchPeriodCC || screen is GroupPeriodCC)
			{
				// The batch and group periods are of the component (and batch) chosen.
				session.Run(() =>
				{
					header.cbFarms.Value = FarmId.ToString();
					header.listBoxComponentID.SelectedIndex = 1;
					if (screen is BatchPeriodCC)
					{
						header.btnGetBatch.PerformClick();
						header.listBoxBatchNo.SelectedIndex = 1;
					}
					header.btnExecute.PerformClick();
				});
			}
			else
				execute(header);
			int shown = rows((Grid)member(screen, "grid1"));
			Assert.True(shown > 0);
			PreviewForm preview = open<PreviewForm>(() => header.btnPrint.PerformClick());
			ReportGenerator report = (ReportGenerator)member(FarmMain.Instance, "reportGenerator1");
			session.Run(() => preview.Close());
			Assert.Equal(shown, session.Get(() => ((DataRowList)report.DataSources["Rows"]).Count));
		}

		/// <summary>The group report offers the reports it can hold by their names.</summary>
		[Fact]
		public void GroupReportOffersTheReportsByName()
		{
			PrintGroupReportCC screen = farmScreen<PrintGroupReportCC>("miGroupReport_Click", "printGroupReportCC");
			Assert.Equal(new[] { "Consumption of component", "Consumption of nutrient", "Consumption of mixes", "Consumption of mixes - time", "Group period", "Number of dead pigs" },
				session.Get(() => ((CheckedListBox)member(screen, "clbReportsToPrint")).Items.Cast<object>().Select(item => item.ToString()).ToArray()));
		}

		[Fact]
		public void FarmDatabaseCloseBringsTheLoginScreenBack()
		{
			FarmMain farm = openFarmDatabase();
			try
			{
				session.Run(() =>
				{
					// The login hides the start form when it opens the farm database.
					session.Form.Hide();
					invoke(farm, "miClose_Click");
				});
				Assert.True(session.Get(() => session.Form.Visible));
				Assert.False(session.Get(() => farm.Visible));
			}
			finally
			{
				session.Run(() => session.Form.Show());
			}
		}

		[Fact]
		public void GroupReportPreviewHoldsTheCheckedReportsAndTheGroupTotals()
		{
			PrintGroupReportCC screen = farmScreen<PrintGroupReportCC>("miGroupReport_Click", "printGroupReportCC");
			session.Run(() =>
			{
				((FarmDatabaseHeader)member(screen, "farmDatabaseHeader1")).cbFarms.Value = FarmId.ToString();
				((CheckedListBox)member(screen, "clbReportsToPrint")).SetItemChecked(0, true);
			});
			PreviewForm preview = open<PreviewForm>(() => screen.btnPrint.PerformClick());
			ReportGenerator report = (ReportGenerator)member(screen, "reportGenerator1");
			session.Run(() => preview.Close());
			Assert.Equal(3, session.Get(() => ((DataRowList)report.DataSources["Rows1"]).Count));
			Assert.Equal("3", session.Get(() => ((PrintHeaderGroupReport)report.DataSources["HeaderGroupReport"]).DeadPigsVal));
		}

		// ---- Master overview ("Master") ----

		[Fact]
		public void ChosenSectionShowsItsFeeding()
		{
			DataOverviewCC overview = showSection();
			Assert.Equal(2, rows(overview, "dataFeedCC"));
		}

		[Fact]
		public void WaterTabShowsTheSectionsWater()
		{
			DataOverviewCC overview = showSection();
			session.Run(() => invoke(overview, "tabWater_Click"));
			Assert.Equal(2, rows(overview, "dataWaterCC"));
		}

		[Fact]
		public void TemperatureTabShowsTheSectionsTemperatures()
		{
			DataOverviewCC overview = showSection();
			session.Run(() => invoke(overview, "tabTemperatur_Click"));
			Assert.Equal(2, rows(overview, "dataTemperatureCC"));
		}

		[Fact]
		public void DeadTabShowsTheSectionsDeaths()
		{
			DataOverviewCC overview = showSection();
			session.Run(() => invoke(overview, "tabDead_Click"));
			Assert.Equal(2, rows(overview, "dataDeadCC"));
		}

		[Fact]
		public void FeedTypeShowsTheChosenFeedUnitInTheChart()
		{
			DataOverviewCC overview = showSection();
			DataSuperCC feed = (DataSuperCC)member(overview, "dataFeedCC");
			session.Run(() => ((ComboBox)member(feed, "comboType")).SelectedValue = FEED_VIEW.FEDR);
			// The first day of the section's line that has feeding (the days without have none).
			SortedList days = session.Get(() => (SortedList)((ArrayList)member(feed, "chartList"))[0]);
			int point = days.Values.Cast<object>().ToList().FindIndex(day => day is WrapperDayFeedingResult);
			WrapperDayFeedingResult fed = (WrapperDayFeedingResult)days.GetByIndex(point);
			SoftwareFX.ChartFX.Chart chart = ((Lanrarex.Ixvario.UI.Chart.Chart)member(feed, "chart1")).chartfx;
			Assert.NotEqual(fed.Kg, fed.Fedr);
			Assert.Equal(fed.Fedr, session.Get(() => chart.Value[0, point]));
		}

		[Fact]
		public void FromDateShowsTheDaysFromThatDate()
		{
			DataOverviewCC overview = showSection();
			Xceed.Editors.WinDatePicker from = (Xceed.Editors.WinDatePicker)member(overview, "datePickerFrom");
			DateTime before = session.Get(() => from.Value);
			try
			{
				session.Run(() => from.Value = DateTime.Today.AddDays(-3));
				DataSuperCC feed = (DataSuperCC)member(overview, "dataFeedCC");
				SortedList days = session.Get(() => (SortedList)((ArrayList)member(feed, "chartList"))[0]);
				Assert.Equal(DateTime.Today.AddDays(-3), days.Keys.Cast<DateTime>().First());
			}
			finally
			{
				// The window is kept between tests, and a section chosen takes the picker's dates.
				session.Run(() => from.Value = before);
			}
		}

		[Fact]
		public void ChosenScaleShowsItsPh()
		{
			OverviewDBMain main = openOverview();
			DataOverviewCC overview = session.Get(() =>
			{
				click(main, ((Node)tree(main).Items[0]).Items.Cast<Node>().Last().Items[0]);
				return (DataOverviewCC)member(main, "dataOverview");
			});
			Assert.Equal(2, rows(overview, "dataPHCC"));
		}

		[Fact]
		public void GoToGroupShowsTheGroupOfTheSection()
		{
			OverviewDBMain main = openOverview();
			DataOverviewCC overview = session.Get(() =>
			{
				Node section = (Node)((Node)tree(main).Items[0]).Items[0].Items[0].Items[0];
				click(main, section);
				section.Selected = true;
				return (DataOverviewCC)member(main, "dataOverview");
			});
			// A feed type other than the first is chosen for the section before going to its group.
			session.Run(() => ((ComboBox)member(member(overview, "dataFeedCC"), "comboType")).SelectedIndex = 1);
			withoutMessageBox(() => invoke(main, "miGotoGroup_Click"));
			Assert.Equal(1, session.Get(() => overview.SearchParams.Groups.Count));
			Assert.Equal(2, rows(overview, "dataFeedCC"));
		}

		[Fact]
		public void UseDatesShowsTheGroupsWholePeriod()
		{
			OverviewDBMain main = openOverview();
			DataOverviewCC overview = session.Get(() =>
			{
				Node group = (Node)((Node)tree(main).Items[0]).Items[0].Items[1].Items[0];
				click(main, group);
				group.Selected = true;
				invoke(main, "miUseDates_Click");
				return (DataOverviewCC)member(main, "dataOverview");
			});
			Assert.Equal(DateTime.Today.AddDays(-12), session.Get(() => overview.SearchParams.From.Date));
			Assert.Equal(2, rows(overview, "dataFeedCC"));
		}

		/// <summary>The group right-clicked is the one whose dates the menu uses, also when nothing was selected before.</summary>
		[Fact]
		public void UseDatesFromTheMenuOfAGroupNotSelectedBefore()
		{
			OverviewDBMain main = openOverview();
			DataOverviewCC overview = session.Get(() =>
			{
				Node group = (Node)((Node)tree(main).Items[0]).Items[0].Items[1].Items[0];
				tree(main).SelectedItem = null;
				// A menu with no items does not open, so the job goes on past it.
				System.Windows.Forms.ContextMenu menu = (System.Windows.Forms.ContextMenu)member(main, "contextMenuTreeView");
				System.Windows.Forms.MenuItem[] items = menu.MenuItems.Cast<System.Windows.Forms.MenuItem>().ToArray();
				menu.MenuItems.Clear();
				try { invoke(main, "treeViewStables_ItemMouseDown", tree(main), new SmartItemMouseEventArgs(group, MouseButtons.Right, 1, 0, 0, 0)); }
				finally { menu.MenuItems.AddRange(items); }
				invoke(main, "miUseDates_Click");
				return (DataOverviewCC)member(main, "dataOverview");
			});
			Assert.Equal(DateTime.Today.AddDays(-12), session.Get(() => overview.SearchParams.From.Date));
		}

		[Fact]
		public void AlarmListShowsTheAlarms()
		{
			OverviewDBMain main = openOverview();
			AlarmsCC alarms = session.Get(() =>
			{
				ComboBox farms = (ComboBox)member(main, "cbFarm");
				farms.SelectedIndex = farms.Items.Count - 1;
				return (AlarmsCC)member(main, "alarms");
			});
			Assert.True(session.Get(() => alarms.Visible));
			Assert.Equal(2, session.Get(() => ((Grid)member(alarms, "grid1")).gridControl1.DataRows.Count));
		}

		[Fact]
		public void SettingsSaveTheRetrievalTime()
		{
			OverviewDBMain main = openOverview();
			SettingsDialogCC settings = open<SettingsDialogCC>(() => invoke(main, "miSettings_Click"));
			Assert.Equal(4, session.Get(() => ((Grid)member(settings, "grid1")).gridControl1.DataRows.Count));
			session.Run(() =>
			{
				((Control)member(settings, "txtExecutionTime")).Text = "04:15";
				((Button)member(settings, "btnSave")).PerformClick();
			});
			DateTime clock = session.Get(() => OverviewDatabaseCommunicator.Instance.getExecuteClock());
			Assert.Equal(new TimeSpan(4, 15, 0), clock.TimeOfDay);
		}

		[Fact]
		public void SettingsStayOpenOnATimeOutOfRange()
		{
			OverviewDBMain main = openOverview();
			SettingsDialogCC settings = open<SettingsDialogCC>(() => invoke(main, "miSettings_Click"));
			string shown = session.ShownMessage(() =>
			{
				((Control)member(settings, "txtExecutionTime")).Text = "25:00";
				((Button)member(settings, "btnSave")).PerformClick();
			});
			bool open = session.Get(() => settings.Visible);
			session.Run(() => settings.Close());
			Assert.Contains("Write the time as hh:mm.", shown);
			Assert.True(open);
		}

		[Fact]
		public void SettingsSaveTheAlarmLimits()
		{
			OverviewDBMain main = openOverview();
			SettingsDialogCC settings = open<SettingsDialogCC>(() => invoke(main, "miSettings_Click"));
			AlarmSettings before = session.Get(() => OverviewDatabaseCommunicator.Instance.getAlarmSettings());
			try
			{
				session.Run(() =>
				{
					Grid limits = (Grid)member(settings, "grid1");
					Xceed.Grid.DataRow row = limits.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(r => (ALARM_RESULT_TYPE)r.Cells["Type"].Value == ALARM_RESULT_TYPE.TEMPERATURE);
					Xceed.Grid.Cell cell = row.Cells["ValueAbove"];
					cell.EnterEdit();
					limits.gridControl1.Controls.OfType<TextBoxBase>().Single(c => c.Visible).Text = "28";
					cell.LeaveEdit(true);
					row.EndEdit();
					((Button)member(settings, "btnSave")).PerformClick();
				});
				Assert.Equal(28.0, session.Get(() => OverviewDatabaseCommunicator.Instance.getAlarmSettings()).Temperature.ValueAbove);
			}
			finally
			{
				session.Run(() => OverviewDatabaseCommunicator.Instance.setAlarmSettings(before));
			}
		}

		[Fact]
		public void AboutShowsTheVersions()
		{
			OverviewDBMain main = openOverview();
			AboutForm about = open<AboutForm>(() => invoke(main, "miAbout_Click"));
			string versions = session.Get(() => ((Label)member(about, "lblVersions")).Text);
			session.Run(() => ((Button)member(about, "btnOK")).PerformClick());
			Assert.StartsWith("Client: ", versions);
			Assert.Contains("Server: PlantServer stand-in", versions);
		}

		[Fact]
		public void ChartPointsSitOnTheirDateLabels()
		{
			DataOverviewCC overview = showSection();
			SortedList days = session.Get(() => (SortedList)((ArrayList)member(member(overview, "dataFeedCC"), "chartList"))[0]);
			// One point for each of the ten date labels from ten days back, each at its day's start.
			Assert.Equal(10, days.Count);
			Assert.All(days.Keys.Cast<DateTime>(), day => Assert.Equal(TimeSpan.Zero, day.TimeOfDay));
		}

		[Fact]
		public void CloseBringsTheLoginScreenBack()
		{
			OverviewDBMain main = openOverview();
			try
			{
				session.Run(() =>
				{
					// The login hides the start form when it opens the overview.
					session.Form.Hide();
					invoke(main, "miClose_Click");
				});
				Assert.True(session.Get(() => session.Form.Visible));
				Assert.False(session.Get(() => main.Visible || main.IsDisposed));
			}
			finally
			{
				session.Run(() => session.Form.Show());
			}
		}

		[Fact]
		public void SettingsKeepAGroupingTypedIntoTheGrid()
		{
			OverviewDBMain main = openOverview();
			SettingsDialogCC settings = open<SettingsDialogCC>(() => invoke(main, "miSettings_Click"));
			Assert.Equal(2, session.Get(() => ((Grid)member(settings, "grid2")).gridControl1.DataRows.Count));
			session.Run(() =>
			{
				Xceed.Grid.InsertionRow row = (Xceed.Grid.InsertionRow)member(settings, "insertionRow");
				row.Cells["Name"].Value = "Sows";
				row.Cells["StartGroupNo"].Value = 5;
				row.Cells["EndGroupNo"].Value = 6;
				row.EndEdit();
				((Button)member(settings, "btnSave")).PerformClick();
			});
			// The settings job reloads the tree once the dialog has closed.
			string[] plant1 = null;
			for (int i = 0; i < 100 && (plant1 == null || !plant1.Contains("Sows")); i++)
			{
				Thread.Sleep(100);
				plant1 = session.Get(() => Application.OpenForms.OfType<SettingsDialogCC>().Any() ? null : ((Node)tree(main).Items[0]).Items.Cast<Node>().Select(n => n.Text).ToArray());
			}
			Assert.Equal(new[] { "Weaners", "Finishers", "Sows" }, plant1.Take(3));
		}

		[Fact]
		public void DataPrintPreviewHoldsTheShownRows()
		{
			DataOverviewCC overview = showSection();
			DataSuperCC feed = (DataSuperCC)member(overview, "dataFeedCC");
			PreviewForm preview = open<PreviewForm>(() => invoke(feed, "btnPrint_Click"));
			ReportGenerator report = (ReportGenerator)member(feed, "reportGenerator1");
			session.Run(() => preview.Close());
			Assert.Equal(2, session.Get(() => ((DataRowList)report.DataSources["Rows"]).Count));
		}

		// ---- helpers ----

		/// <summary>The farm database window as the "Controller" node of farm 1 opens it.</summary>
		private FarmMain openFarmDatabase()
		{
			return session.Get(() =>
			{
				FarmDatabaseCommunicator fdb = FarmDatabaseCommunicator.Instance;
				IFarmServiceInterface farmDB = fdb.getFarmDatabase(FarmId);
				Assert.NotNull(farmDB);
				ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.FARM;
				fdb.setFarmDatabase(farmDB);
				FarmMain farm = FarmMain.Instance;
				farm.setData();
				farm.Show();
				return farm;
			});
		}

		/// <summary>Opens the farm database and in it the screen of a Data menu item.</summary>
		private T farmScreen<T>(string menuHandler, string screenField) where T : Control
		{
			FarmMain farm = openFarmDatabase();
			T screen = session.Get(() =>
			{
				invoke(farm, menuHandler);
				T shown = (T)member(farm, screenField);
				// The window is kept between tests: dates chosen in an earlier one are set back.
				foreach (FarmDatabaseHeader header in shown.Controls.Find("farmDatabaseHeader1", true).OfType<FarmDatabaseHeader>())
					FarmDatabaseHeaderUtil.Instance.buildDateTimePickers(header);
				return shown;
			});
			Assert.True(session.Get(() => screen.Visible));
			return screen;
		}

		/// <summary>Chooses the farm in a screen's header and runs the search.</summary>
		private void execute(FarmDatabaseHeader header, int farmId = FarmId)
		{
			withoutMessageBox(() =>
			{
				header.cbFarms.Value = farmId.ToString();
				header.btnExecute.PerformClick();
			});
		}

		/// <summary>The master overview as the "Master" node opens it, showing farm 1.</summary>
		private OverviewDBMain openOverview()
		{
			return session.Get(() =>
			{
				ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.MASTER;
				OverviewDBMain main = OverviewDBMain.Instance;
				// The window is kept between tests: a selection made in an earlier one is dropped.
				invoke(main, "clearSelection");
				main.setData();
				main.Show();
				ComboBox farms = (ComboBox)member(main, "cbFarm");
				farms.SelectedItem = farms.Items.OfType<Lanrarex.Ixvario.OverviewDB.SharedClasses.FarmOverviewNavigation.Farm>().First(f => f.Id == FarmId);
				return main;
			});
		}

		/// <summary>Opens the overview and clicks the first section of the first plant.</summary>
		private DataOverviewCC showSection()
		{
			OverviewDBMain main = openOverview();
			return session.Get(() =>
			{
				click(main, ((Node)tree(main).Items[0]).Items[0].Items[0].Items[0]);
				return (DataOverviewCC)member(main, "dataOverview");
			});
		}

		private static SmartTreeView tree(OverviewDBMain main)
		{
			return (SmartTreeView)member(main, "treeViewStables");
		}

		private static void click(OverviewDBMain main, SmartItem node)
		{
			invoke(main, "treeViewStables_ItemClick", tree(main), new SmartItemClickEventArgs(node));
		}

		private int rows(Grid grid)
		{
			return session.Get(() => grid.gridControl1.DataRows.Count);
		}

		/// <summary>The rows of a data view of the overview; the view must be the one shown.</summary>
		private int rows(DataOverviewCC overview, string view)
		{
			DataSuperCC data = (DataSuperCC)member(overview, view);
			Assert.True(session.Get(() => data.Visible));
			return rows((Grid)member(data, "grid1"));
		}

		/// <summary>
		/// Starts a job that opens a modal window of type T and returns the window once it is open;
		/// the job's own call goes on inside the window's message loop.
		/// </summary>
		private T open<T>(Action start) where T : Form
		{
			Exception error = null;
			session.Form.BeginInvoke(new MethodInvoker(() => { try { start(); } catch (Exception e) { error = e; } }));
			for (int i = 0; i < 300 && error == null; i++)
			{
				T form = session.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
				if (form != null)
					return form;
				Thread.Sleep(100);
			}
			throw new Exception(typeof(T).Name + " did not open", error);
		}

		/// <summary>
		/// Runs a job on the UI thread and fails if it shows a message box (which is closed again).
		/// </summary>
		private void withoutMessageBox(Action job)
		{
			Assert.Null(session.ShownMessage(job));
		}

		private static object member(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls a handler (a Click) of the control as its item or button would.</summary>
		private static void invoke(object owner, string handler, params object[] args)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (method != null)
				{
					method.Invoke(owner, args.Length > 0 ? args : new object[method.GetParameters().Length]);
					return;
				}
			}
			throw new MissingMethodException(owner.GetType().Name, handler);
		}
	}
}
