using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FarmDatabase.SharedClasses;
using FarmInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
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
		}

		// ---- Farm database ("Controller") ----

		[Fact]
		public void ConsumptionOfComponentShowsTheComponentsAndTheirTotal()
		{
			ConsumptionOfComponentCC screen = farmScreen<ConsumptionOfComponentCC>("miConsumptionOfComponent_Click", "consumptionOfComponentCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(3, rows(screen.grid1));
			Assert.Equal("24000", screen.txtTotalKg.Text);
		}

		[Fact]
		public void ConsumptionOfNutrientShowsTheAnalysisValues()
		{
			ConsumptionOfNutrientCC screen = farmScreen<ConsumptionOfNutrientCC>("miConsumptionOfNutrient_Click", "consumptionOfNutrientCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(3, rows(screen.grid1));
		}

		[Fact]
		public void ConsumptionOfMixesShowsTheMixesAndTheirTotal()
		{
			ConsumptionOfMixesCC screen = farmScreen<ConsumptionOfMixesCC>("miConsumptionOfMixes_Click", "consumptionOfMixesCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
			Assert.Equal("19000", screen.txtTotalKg.Text);
		}

		[Fact]
		public void ConsumptionOfMixesOverTimeShowsTheDays()
		{
			ConsumptionOfMixesTimeCC screen = farmScreen<ConsumptionOfMixesTimeCC>("miConsumptionOfMixesTime_Click", "consumptionOfMixesTimeCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
		}

		[Fact]
		public void ConsumptionOfComponentOverTimeShowsTheDays()
		{
			ConsumptionOfComponentTimeCC screen = farmScreen<ConsumptionOfComponentTimeCC>("miConsumptionOfComponentTime_Click", "consumptionOfComponentTimeCC");
			execute(screen.farmDatabaseHeader1);
			Assert.Equal(2, rows(screen.grid1));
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
			Assert.Equal(2, rows(screen.grid1));
			session.Run(() =>
			{
				((Control)member(screen, "txtExecutionTime")).Text = "05:30";
				((Button)member(screen, "btnSave")).PerformClick();
			});
			DateTime clock = session.Get(() => FarmDatabaseCommunicator.Instance.getExecuteClock());
			Assert.Equal(new TimeSpan(5, 30, 0), clock.TimeOfDay);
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
			session.Run(() =>
			{
				Node section = (Node)((Node)tree(main).Items[0]).Items[0].Items[0].Items[0];
				section.Selected = true;
				invoke(main, "miGotoGroup_Click");
			});
			DataOverviewCC overview = session.Get(() => (DataOverviewCC)member(main, "dataOverview"));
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
				return (T)member(farm, screenField);
			});
			Assert.True(session.Get(() => screen.Visible));
			return screen;
		}

		/// <summary>Chooses the farm in a screen's header and runs the search.</summary>
		private void execute(FarmDatabaseHeader header)
		{
			session.Run(() =>
			{
				header.cbFarms.Value = FarmId.ToString();
				header.btnExecute.PerformClick();
			});
		}

		/// <summary>The master overview as the "Master" node opens it; it shows the first farm.</summary>
		private OverviewDBMain openOverview()
		{
			return session.Get(() =>
			{
				ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.MASTER;
				OverviewDBMain main = OverviewDBMain.Instance;
				main.setData();
				main.Show();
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
