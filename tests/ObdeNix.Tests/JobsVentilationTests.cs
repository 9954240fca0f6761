using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Util;
using Xunit;
using Grid = Lanrarex.Ixvario.UI.Grid.Grid;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The ventilation jobs. As a user does first, centre 1 of the stand-in (rooms 1 and 2, room 1
	/// its central exhaust) is chosen with its centre button; each job is then started from its menu
	/// or tool handler and its screen shows what the stand-in holds for the centre.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsVentilationTests
	{
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
		private readonly PlantSession session;

		public JobsVentilationTests(PlantSession session)
		{
			this.session = session;
			if (ClientObjectHolder.Instance.VentilationRoomCount == 0)
				clickCentre1();
		}

		private void clickCentre1()
		{
			MethodInfo click = typeof(StartForm).GetMethod("btnV_Click", Private);
			session.Run(() => click.Invoke(session.Form, new object[] { session.Field<Button>("btnV1"), EventArgs.Empty }));
		}

		/// <summary>Starts the job; its screen must show. Gives the screen's grid.</summary>
		private Grid open(string handler, string screen)
		{
			session.Click(handler);
			return session.Get(() =>
			{
				V_SuperCC shown = session.Field<V_SuperCC>(screen);
				Assert.True(shown.Visible);
				return shown.grid1;
			});
		}

		/// <summary>A column's values, row by row, as text.</summary>
		private string[] column(Grid grid, string field)
		{
			return session.Get(() => grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
				.Select(row => Convert.ToString(row.Cells[field].Value, CultureInfo.InvariantCulture)).ToArray());
		}

		/// <summary>The room columns shown by a grid with a row per property and a column per room.</summary>
		private string[] rooms(Grid grid)
		{
			return session.Get(() => grid.gridControl1.Columns.Cast<Xceed.Grid.Column>()
				.Where(c => c.FieldName.StartsWith("Room") && c.Visible).Select(c => c.FieldName).OrderBy(n => n).ToArray());
		}

		/// <summary>
		/// In a grid with a row per property: the property's value in a room column, as text. Once the
		/// grid has put in the property's text, it keeps the property name in the cell's Tag.
		/// </summary>
		private string value(Grid grid, string property, string room)
		{
			return session.Get(() => Convert.ToString(grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
				.First(row => Convert.ToString(row.Cells["SourcePropertyDisplayName"].Tag ?? row.Cells["SourcePropertyDisplayName"].Value) == property).Cells[room].Value, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void CentreButtonTakesTheCentresRoomsIntoTheRoomGridAndReloadsTheShownScreen()
		{
			Grid history = open("miV_HistoryTemperature_Click", "v_HistoryTemperatureCC");
			ClientObjectHolder.Instance.VentilationRoomCount = 0;
			clickCentre1();

			Assert.Equal(2, ClientObjectHolder.Instance.VentilationRoomCount);
			Assert.Equal(1, ClientObjectHolder.Instance.VentilationCentralExhaustRoomNo);
			Grid grid = session.Field<Grid>("gridVentilation");
			Assert.Equal(new[] { "Room1", "Room2" }, rooms(grid));
			Assert.Equal("20.5", value(grid, "AverageTemperature", "Room2"));
			Assert.Equal(new[] { "24.8", "24.6" }, column(history, "Average"));
		}

		[Fact]
		public void AVentilationPlantShowsTheVentilationMenusAndToolsInsteadOfTheFeedingOnes()
		{
			try
			{
				session.Run(() => session.Form.init(PLANT_TYPE.VENTILATION, 1, 1, "Plant 1", "Demo farm"));
				session.Run(() =>
				{
					foreach (string item in new[] { "miV_TemperatureCurve", "miV_HistoryAlarmEvent", "miV_CenterSetup", "mmiCentralExhaustSystem", "toolV_Climate2zone" })
						Assert.True(session.Field<Xceed.SmartUI.SmartItem>(item).Visible, item);
					foreach (string item in new[] { "miPens", "miMixes", "toolPen" })
						Assert.False(session.Field<Xceed.SmartUI.SmartItem>(item).Visible, item);
					Assert.True(session.Field<Control>("gbVentilationSelect").Visible);
				});
			}
			finally
			{
				session.Run(() => session.Form.init(PLANT_TYPE.SINGLEPATH, 1, 1, "Plant 1", "Demo farm"));
			}
		}

		[Fact]
		public void TemperatureCurveShowsTheRoomsCurve()
		{
			Assert.Equal(new[] { "28", "24" }, column(open("miV_TemperatureCurve_Click", "v_TemperatureCurveCC"), "Target"));
		}

		[Fact]
		public void TemperatureCurveEditedInRoom2IsSentForRoom2()
		{
			Grid grid = open("toolV_TemperatureCurve_Click", "v_TemperatureCurveCC");
			session.Run(() =>
			{
				V_TemperatureCurveCC screen = session.Field<V_TemperatureCurveCC>("v_TemperatureCurveCC");
				screen.numRoomNo.Value = 2;
				Xceed.Grid.DataRow day60 = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(row => (short)row.Cells["Day"].Value == 60);
				day60.Cells["Target"].Value = 19f;
				day60.EndEdit();
				typeof(V_SuperCC).GetMethod("btnSend_Click", Private).Invoke(screen, new object[] { null, null });
			});

			Assert.Equal(new[] { "22", "19" }, column(grid, "Target"));
			IList stored = (IList)ClientObjectHolder.Instance.getVentilationEntityList("V_TemperatureCurveCC", 1, 2).EntityObject;
			Assert.Equal(19f, stored.Cast<V_TemperatureCurve>().First(c => c.Day == 60).Target);
			Assert.Equal(28f, ((IList)ClientObjectHolder.Instance.getVentilationEntityList("V_TemperatureCurveCC", 1, 1).EntityObject).Cast<V_TemperatureCurve>().First().Target);
		}

		[Fact]
		public void HumidityCurveShowsTheRoomsCurve()
		{
			Assert.Equal(new[] { "65", "60" }, column(open("miV_HumidityCurve_Click", "v_HumidityCurveCC"), "Target"));
		}

		[Fact]
		public void MinimumVentilationShowsTheRoomsSteps()
		{
			Assert.Equal(new[] { "60", "90" }, column(open("miV_MinimumVent_Click", "v_MinimumVentCC"), "On"));
		}

		[Fact]
		public void SprinklingShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "70" }, column(open("miV_Sprinkling_Click", "v_SprinklingCC"), "SetPercent"));
		}

		[Fact]
		public void PressureShowsARowPerRoom()
		{
			Assert.Equal(new[] { "10", "15" }, column(open("miV_Pressure_Click", "v_PressureCC"), "MinVent"));
		}

		[Fact]
		public void CoolingShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "85" }, column(open("miV_Cooling_Click", "v_CoolingCC"), "RH"));
		}

		[Fact]
		public void ExtraSystemShowsTheRoomsPeriods()
		{
			Grid grid = open("miV_ExtraSystem_Click", "v_ExtraSystemCC");
			Assert.Equal(new[] { 6, 18 }, session.Get(() => grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => ((DateTime)row.Cells["From"].Value).Hour).ToArray()));
		}

		[Fact]
		public void ModeSettingsShowTheRoomsButNotTheCentralExhaust()
		{
			Grid grid = open("toolV_ModeSettings_Click", "v_ModeSettingsCC");
			Assert.Equal(new[] { "Room2" }, rooms(grid));
			Assert.Equal("40", value(grid, "PreWashingOutput", "Room2"));
		}

		[Fact]
		public void Climate2ZoneShowsTheRoomsButNotTheCentralExhaust()
		{
			Grid grid = open("toolV_Climate2zone_Click", "v_Climate2zoneCC");
			Assert.Equal(new[] { "Room2" }, rooms(grid));
			Assert.Equal("16", value(grid, "TemperatureStart", "Room2"));
		}

		[Fact]
		public void HistoryTemperatureShowsTheRoomsDays()
		{
			Assert.Equal(new[] { "24.8", "24.6" }, column(open("miV_HistoryTemperature_Click", "v_HistoryTemperatureCC"), "Average"));
		}

		[Fact]
		public void HistoryHumidityShowsTheRoomsDays()
		{
			Assert.Equal(new[] { "62", "61" }, column(open("miV_HistoryHumidity_Click", "v_HistoryHumidityCC"), "Average"));
		}

		[Fact]
		public void HistoryAlarmEventsShowTheRoomsEvents()
		{
			Assert.Equal(new[] { "11", "12" }, column(open("miV_HistoryAlarmEvent_Click", "v_HistoryAlarmEventCC"), "Day"));
		}

		[Fact]
		public void SystemParametersShowTheRoomsButNotTheCentralExhaust()
		{
			Grid grid = open("miV_SystemParameters_Click", "v_SystemParametersCC");
			Assert.Equal(new[] { "Room2" }, rooms(grid));
			Assert.Equal("4", value(grid, "Xp", "Room2"));
		}

		[Fact]
		public void CombinationShowsTheRoomsSteps()
		{
			Assert.Equal(new[] { "50", "100" }, column(open("miV_Combination_Click", "v_CombinationCC"), "Total"));
		}

		[Fact]
		public void LevelShowsTheRoomsSteps()
		{
			Assert.Equal(new[] { "20", "60" }, column(open("miV_Level_Click", "v_LevelCC"), "Exhaust"));
		}

		[Fact]
		public void AlarmSettingsShowEveryRoom()
		{
			Grid grid = open("miV_AlarmSettings_Click", "v_AlarmSettingsCC");
			Assert.Equal(new[] { "Room1", "Room2" }, rooms(grid));
			Assert.Equal("10", value(grid, "Delay", "Room2"));
		}

		[Fact]
		public void ServiceShowsEveryRoom()
		{
			Grid grid = open("miV_Service_Click", "v_ServiceCC");
			Assert.Equal(new[] { "Room1", "Room2" }, rooms(grid));
			Assert.Equal("25", value(grid, "MinimumMotorSpeed", "Room2"));
		}

		[Fact]
		public void CalibrateAnalogOutShowsTheRoomsOutputs()
		{
			Assert.Equal(new[] { "0", "2" }, column(open("miV_CalibrateAnalogOut_Click", "v_CalibrateAnalogOutCC"), "MinVoltage"));
		}

		[Fact]
		public void CentreSetupShowsTheCentresSetup()
		{
			Assert.Equal("2", value(open("miV_CenterSetup_Click", "v_CenterSetupCC"), "NumberOfRooms", "Room1"));
		}

		[Fact]
		public void CentreVersionShowsTheCentresVersions()
		{
			MethodInfo click = typeof(StartForm).GetMethod("miV_CenterVersion_Click", Private);
			session.Form.BeginInvoke(new MethodInvoker(() => click.Invoke(session.Form, new object[2])));
			Form dialog = null;
			for (int i = 0; dialog == null && i < 100; i++)
			{
				Thread.Sleep(100);
				dialog = session.Get(() => Application.OpenForms.OfType<V_CenterVersionDialog>().FirstOrDefault());
			}
			Assert.NotNull(dialog);
			string[] shown = session.Get(() => new[] { dialog.Controls["lblSoftwareValue"].Text, dialog.Controls["lblCommunicationValue"].Text, dialog.Controls["lblU8Value"].Text });
			session.Run(dialog.Close);
			Assert.Equal(new[] { "2.1", "1.4", "U8-7" }, shown);
		}

		[Fact]
		public void CentralExhaustPressureShowsOnlyTheExhaust()
		{
			Grid grid = open("miV_Exhaust_Pressure_Click", "v_CentralExhaustSystemPressureCC");
			Assert.Equal(new[] { "Room1" }, rooms(grid));
			Assert.Equal("20", value(grid, "Inlet", "Room1"));
		}

		[Fact]
		public void CentralExhaustAnalogOutShowsTheExhaustsOutputs()
		{
			Assert.Equal(new[] { "10", "10" }, column(open("miV_Exhaust_AnalogOut_Click", "v_CentralExhaust_CalibrateAnalogOutCC"), "MaxVoltage"));
		}

		[Fact]
		public void CentralExhaustRelayShowsOnlyTheExhaust()
		{
			Grid grid = open("miV_Exhaust_Rely_Click", "v_CentralExhaust_RelyCC");
			Assert.Equal(new[] { "Room1" }, rooms(grid));
			Assert.Equal("NONE", value(grid, "RelayType1", "Room1"));
		}
	}
}
