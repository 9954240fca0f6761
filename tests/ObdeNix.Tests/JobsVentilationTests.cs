/*
 * Drives the ventilation screens of the main StartForm by calling its private click handlers
 * through reflection, then reads the shown screen's grid through the session and checks the values
 * held for centre 1's rooms. The constructor logs in and, while the ClientObjectHolder singleton
 * knows no ventilation rooms, clicks the centre 1 button, so every test starts with the rooms
 * loaded. Edits are typed into grid cells, committed with EndEdit and sent through the screen's
 * private Send handler, after which the holder's stored entity lists are checked. Print and
 * version tests open modal windows by posting the handler with BeginInvoke and polling
 * Application.OpenForms, then close them the same way. Tests in the PlantSession collection share
 * one form and the singleton, so a test that changes the plant type or room count restores it or
 * reloads it itself.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Grid.Print;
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
		/// <summary>
		/// Non-public instance members only: the form's and screens' handlers are private instance
		/// methods, and a static member would not be found with these flags.
		/// </summary>
		private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
		private readonly PlantSession session;

		public JobsVentilationTests(PlantSession session)
		{
			this.session = session;
			// The constructor runs before every test, so LogIn does too. A room count of zero
			// means no centre is loaded yet. The check skips the click when an earlier test has
			// already loaded the rooms.
			session.LogIn("Stable ventilation");
			if (ClientObjectHolder.Instance.VentilationRoomCount == 0)
				clickCentre1();
		}

		private void clickCentre1()
		{
			// The shared handler is called with btnV1 as its sender and empty event args, as the
			// button's own click would call it.
			MethodInfo click = typeof(StartForm).GetMethod("btnV_Click", Private);
			session.Run(() => click.Invoke(session.Form, new object[] { session.Field<Button>("btnV1"), EventArgs.Empty }));
		}

		/// <summary>Starts the job; its screen must show. Gives the screen's grid.</summary>
		private Grid open(string handler, string screen)
		{
			session.Click(handler);
			return session.Get(() =>
			{
				// Visible is asserted inside the same Get that reads the screen, so a screen the
				// handler did not show fails here before its grid is used.
				V_SuperCC shown = session.Field<V_SuperCC>(screen);
				Assert.True(shown.Visible);
				return shown.grid1;
			});
		}

		/// <summary>Starts the job from its tool, which the admin's rights must have enabled.</summary>
		private Grid openTool(string tool, string screen)
		{
			// A disabled tool fails with its name before its handler is run. The handler name is
			// the tool name plus "_Click", so "toolV_Pressure" calls "toolV_Pressure_Click".
			Assert.True(session.Get(() => session.Field<Xceed.SmartUI.SmartItem>(tool).Enabled), tool + " is disabled");
			return open(tool + "_Click", screen);
		}

		/// <summary>Sends the screen's edits with its Send button.</summary>
		private void send(V_SuperCC screen)
		{
			// Invoked directly with a null sender and null args, not through the session, so every
			// caller runs it inside its own session.Run block after committing the edited row.
			typeof(V_SuperCC).GetMethod("btnSend_Click", Private).Invoke(screen, new object[] { null, null });
		}

		/// <summary>The message boxes open (shown on any thread).</summary>
		private Form[] messageBoxes()
		{
			// The box type is matched by its type name, since the test references no such type.
			return session.Get(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray());
		}

		private static int busyPoolThreads()
		{
			// The io counts are read but unused; the second call overwrites the first.
			int available, io, max;
			ThreadPool.GetAvailableThreads(out available, out io);
			ThreadPool.GetMaxThreads(out max, out io);
			// Worker threads in use are the maximum minus the available ones; for example, a
			// maximum of 32767 with 32765 available gives 2 busy threads.
			return max - available;
		}

		/// <summary>A column's values, row by row, as text.</summary>
		private string[] column(Grid grid, string field)
		{
			// Each cell is converted with the invariant culture, so 24.8 reads "24.8" whatever the
			// machine's locale, and a null cell reads as an empty string.
			return session.Get(() => grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
				.Select(row => Convert.ToString(row.Cells[field].Value, CultureInfo.InvariantCulture)).ToArray());
		}

		/// <summary>The room columns shown by a grid with a row per property and a column per room.</summary>
		private string[] rooms(Grid grid)
		{
			// Only visible columns whose field name starts with "Room" count. The default string
			// order sorts "Room10" before "Room2", which is harmless with the two rooms used here.
			return session.Get(() => grid.gridControl1.Columns.Cast<Xceed.Grid.Column>()
				.Where(c => c.FieldName.StartsWith("Room") && c.Visible).Select(c => c.FieldName).OrderBy(n => n).ToArray());
		}

		/// <summary>
		/// In a grid with a row per property: the property's value in a room column, as text. Once the
		/// grid has put in the property's text, it keeps the property name in the cell's Tag.
		/// </summary>
		private string value(Grid grid, string property, string room)
		{
			// The Tag is preferred, and ?? falls back to the cell's Value while no Tag is set yet.
			// If no row matches, First throws and the test fails.
			return session.Get(() => Convert.ToString(grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
				.First(row => Convert.ToString(row.Cells["SourcePropertyDisplayName"].Tag ?? row.Cells["SourcePropertyDisplayName"].Value) == property).Cells[room].Value, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void CentreButtonTakesTheCentresRoomsIntoTheRoomGridAndReloadsTheShownScreen()
		{
			// The history screen is opened first, so the last assertion can show that the click
			// reloaded the screen already on display.
			Grid history = open("miV_HistoryTemperature_Click", "v_HistoryTemperatureCC");
			// Clearing the count means the assertions after the click can only pass if the click
			// itself loaded the rooms.
			ClientObjectHolder.Instance.VentilationRoomCount = 0;
			clickCentre1();

			Assert.Equal(2, ClientObjectHolder.Instance.VentilationRoomCount);
			Assert.Equal(1, ClientObjectHolder.Instance.VentilationCentralExhaustRoomNo);
			Grid grid = session.Field<Grid>("gridVentilation");
			Assert.Equal(new[] { "Room1", "Room2" }, rooms(grid));
			// Reads the room grid's AverageTemperature row in the Room2 column, which comes from
			// the reloaded centre data.
			Assert.Equal("20.5", value(grid, "AverageTemperature", "Room2"));
			Assert.Equal(new[] { "24.8", "24.6" }, column(history, "Average"));
		}

		[Fact]
		public void RefreshTakesTheCentresRoomsWithoutACentreButton()
		{
			// As after the login, before any centre button: the ventilation timer's tick reads the rooms.
			ClientObjectHolder.Instance.VentilationRoomCount = 0;
			// The timer's helper is called directly rather than waiting for the timer to fire, so
			// the test does not depend on the timer's interval.
			session.Run(session.Form.ventilationTimerSafeHelper);

			Grid grid = open("miV_TemperatureCurve_Click", "v_TemperatureCurveCC");
			NumericUpDown room = session.Field<V_TemperatureCurveCC>("v_TemperatureCurveCC").numRoomNo;
			// A value of 1 and a maximum of 2 show that the room count read by the tick sets the
			// range of the room selector.
			Assert.Equal(new[] { 1m, 2m }, session.Get(() => new[] { room.Value, room.Maximum }));
			Assert.Equal(new[] { "28", "24" }, column(grid, "Target"));
		}

		[Fact]
		public void CentreButtonSavesTheScreensLayoutsWithoutAnErrorBox()
		{
			// A V_ screen is shown first, so the centre clicks below have a screen whose layout
			// changes while the layouts are being sent.
			open("miV_TemperatureCurve_Click", "v_TemperatureCurveCC");
			try
			{
				// Each click has every V_ screen send the user's layouts on pool threads while the
				// next screen changes its own layout; the clash does not come every time.
				MethodInfo click = typeof(StartForm).GetMethod("btnV_Click", Private);
				// The pool's busy count before any click is the baseline that the later wait
				// drains back to.
				int idle = busyPoolThreads();
				// Runs up to ten rounds of three back-to-back clicks with a 300 ms pause after
				// each. The loop stops early once any message box is open, since one box already
				// fails the test.
				for (int round = 0; round < 10 && messageBoxes().Length == 0; round++)
				{
					session.Run(() =>
					{
						for (int i = 0; i < 3; i++)
							click.Invoke(session.Form, new object[] { session.Field<Button>("btnV1"), EventArgs.Empty });
					});
					Thread.Sleep(300);
				}
				// The sends still queued would run into the next test (or the end of the run).
				for (int i = 0; i < 300 && busyPoolThreads() > idle && messageBoxes().Length == 0; i++)
					Thread.Sleep(100);
				// Reached after the queued sends drain back to the baseline, after about 30 s of
				// polling, or after a box appears, whichever comes first.
				Assert.Empty(messageBoxes());
			}
			finally
			{
				// Every box still open is closed with BeginInvoke, which posts Close to the box's
				// own thread, so a failing run does not leave a modal box open for later tests.
				foreach (Form box in messageBoxes())
					box.BeginInvoke(new MethodInvoker(box.Close));
			}
		}

		[Fact]
		public void AVentilationPlantShowsTheVentilationMenusAndToolsInsteadOfTheFeedingOnes()
		{
			try
			{
				// Re-initialises the form as plant 1 of type VENTILATION; the menus and tools are
				// checked right after, inside the same session.
				session.Run(() => session.Form.init(PLANT_TYPE.VENTILATION, 1, 1, "Plant 1", "Demo farm"));
				session.Run(() =>
				{
					// Ventilation items must show, the feeding plant's items must hide, and the
					// items shared by both plant types must stay visible. The item name is the
					// assertion message.
					foreach (string item in new[] { "miV_TemperatureCurve", "miV_HistoryAlarmEvent", "miV_CenterSetup", "mmiCentralExhaustSystem", "toolV_Climate2zone" })
						Assert.True(session.Field<Xceed.SmartUI.SmartItem>(item).Visible, item);
					foreach (string item in new[] { "miPens", "miMixes", "toolPen", "miSectionSilo", "miAugerRedler", "miSilo", "miScales", "miOrders", "miSiloPrint", "miPlantSetup", "toolSilo", "toolOrders", "miSections", "toolSections", "miSectionsPrint" })
						Assert.False(session.Field<Xceed.SmartUI.SmartItem>(item).Visible, item);
					foreach (string item in new[] { "miEvents", "miFarmOverview", "miUsers", "toolEvents", "toolPrint" })
						Assert.True(session.Field<Xceed.SmartUI.SmartItem>(item).Visible, item);
					Assert.True(session.Field<Control>("gbVentilationSelect").Visible);
				});
			}
			finally
			{
				// The finally block puts the form back to a single-path plant even when an
				// assertion above fails.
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
			Grid grid = openTool("toolV_TemperatureCurve", "v_TemperatureCurveCC");
			session.Run(() =>
			{
				V_TemperatureCurveCC screen = session.Field<V_TemperatureCurveCC>("v_TemperatureCurveCC");
				// The room is switched to 2 before the edit, so the grid holds room 2's curve when
				// the row is changed and sent.
				screen.numRoomNo.Value = 2;
				// The Day cell is unboxed as short, so the cast throws if the cell holds any other
				// type.
				Xceed.Grid.DataRow day60 = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(row => (short)row.Cells["Day"].Value == 60);
				day60.Cells["Target"].Value = 19f;
				// EndEdit commits the typed value to the row before the Send handler reads it.
				day60.EndEdit();
				send(screen);
			});

			Assert.Equal(new[] { "22", "19" }, column(grid, "Target"));
			// The stored list for arguments (1, 2) must hold the new target at day 60, while the
			// list for (1, 1) checked below still starts at 28, so the edit went to room 2 only.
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
		public void HumidityCurveToolShowsTheRoomsCurve()
		{
			Assert.Equal(new[] { "65", "60" }, column(openTool("toolV_HumidityCurve", "v_HumidityCurveCC"), "Target"));
		}

		[Fact]
		public void MinimumVentilationShowsTheRoomsSteps()
		{
			Assert.Equal(new[] { "60", "90" }, column(open("miV_MinimumVent_Click", "v_MinimumVentCC"), "On"));
		}

		[Fact]
		public void MinimumVentilationToolShowsTheRoomsSteps()
		{
			Assert.Equal(new[] { "60", "90" }, column(openTool("toolV_MinimumVent", "v_MinimumVentCC"), "On"));
		}

		[Fact]
		public void SprinklingShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "70" }, column(open("miV_Sprinkling_Click", "v_SprinklingCC"), "SetPercent"));
		}

		[Fact]
		public void SprinklingToolShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "70" }, column(openTool("toolV_Sprinkling", "v_SprinklingCC"), "SetPercent"));
		}

		[Fact]
		public void PressureShowsARowPerRoom()
		{
			Assert.Equal(new[] { "10", "15" }, column(open("miV_Pressure_Click", "v_PressureCC"), "MinVent"));
		}

		[Fact]
		public void PressureToolShowsARowPerRoom()
		{
			Assert.Equal(new[] { "15", "20" }, column(openTool("toolV_Pressure", "v_PressureCC"), "TargetWarm"));
		}

		[Fact]
		public void CoolingShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "85" }, column(open("miV_Cooling_Click", "v_CoolingCC"), "RH"));
		}

		[Fact]
		public void CoolingToolShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "80", "85" }, column(openTool("toolV_Cooling", "v_CoolingCC"), "RH"));
		}

		[Fact]
		public void ExtraSystemShowsTheRoomsPeriods()
		{
			Grid grid = open("miV_ExtraSystem_Click", "v_ExtraSystemCC");
			// The From cells hold DateTime values; only their hours are compared, 6 and 18.
			Assert.Equal(new[] { 6, 18 }, session.Get(() => grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => ((DateTime)row.Cells["From"].Value).Hour).ToArray()));
		}

		[Fact]
		public void ExtraSystemToolShowsTheRoomsPeriods()
		{
			Assert.Equal(new[] { "5", "5" }, column(openTool("toolV_ExtraSystem", "v_ExtraSystemCC"), "On"));
		}

		[Fact]
		public void ModeSettingsShowTheRoomsButNotTheCentralExhaustAndKeepASwitchTurnedOn()
		{
			Grid grid = openTool("toolV_ModeSettings", "v_ModeSettingsCC");
			// Only Room2 shows, because room 1 is the centre's central exhaust and this screen
			// leaves it out.
			Assert.Equal(new[] { "Room2" }, rooms(grid));
			Assert.Equal("40", value(grid, "PreWashingOutput", "Room2"));
			session.Run(() =>
			{
				// The row is found by its Tag alone, which the grid has set by the time it has
				// been shown.
				Xceed.Grid.DataRow row = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(r => Convert.ToString(r.Cells["SourcePropertyDisplayName"].Tag) == "HeatAlarm");
				// The cell's combo editor offers DictionaryEntry items whose Values are the texts
				// shown to the user.
				IList offered = (IList)((Xceed.Grid.Editors.GridComboBox)row.Cells["Room2"].CellEditor).DataSource;
				Assert.Equal(new[] { "Off", "On" }, offered.Cast<DictionaryEntry>().Select(entry => (string)entry.Value).ToArray());
				Assert.Equal("Off", offered.Cast<DictionaryEntry>().First(entry => entry.Key.Equals(row.Cells["Room2"].Value)).Value);
				// The last offered key is the "On" entry, which switches the alarm on.
				row.Cells["Room2"].Value = offered.Cast<DictionaryEntry>().Last().Key;
				row.EndEdit();
				send(session.Field<V_SuperCC>("v_ModeSettingsCC"));
			});

			// The screen is reopened through its tool, so the value is read from a fresh load of
			// the sent data; it then reads "ON".
			Assert.Equal("ON", value(openTool("toolV_ModeSettings", "v_ModeSettingsCC"), "HeatAlarm", "Room2"));
		}

		[Fact]
		public void Climate2ZoneShowsTheRoomsButNotTheCentralExhaust()
		{
			Grid grid = openTool("toolV_Climate2zone", "v_Climate2zoneCC");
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
			// The temperatures are the room's sensors, from the room view.
			Assert.Equal("20.3", value(grid, "Temperature1", "Room2"));
		}

		[Fact]
		public void CalibrateAnalogOutShowsTheRoomsOutputs()
		{
			Assert.Equal(new[] { "0", "2" }, column(open("miV_CalibrateAnalogOut_Click", "v_CalibrateAnalogOutCC"), "MinVoltage"));
		}

		[Fact]
		public void CentreSetupShowsTheCentresSetupAndKeepsAnEditAfterSend()
		{
			Grid grid = open("miV_CenterSetup_Click", "v_CenterSetupCC");
			Assert.Equal("2", value(grid, "NumberOfRooms", "Room1"));
			session.Run(() =>
			{
				Xceed.Grid.DataRow row = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(r => Convert.ToString(r.Cells["SourcePropertyDisplayName"].Tag) == "OutdoorTemperature");
				// The value is boxed as a byte, matching the type the stored setup's property is
				// compared with below.
				row.Cells["Room1"].Value = (byte)7;
				row.EndEdit();
				send(session.Field<V_SuperCC>("v_CenterSetupCC"));
			});

			Assert.Equal("7", value(grid, "OutdoorTemperature", "Room1"));
			// The stored setup list's first entry is cast to V_CenterSetup and must hold the 7
			// sent from the grid.
			Assert.Equal(7, ((V_CenterSetup)((IList)ClientObjectHolder.Instance.getCenterSetup(1).EntityObject)[0]).OutdoorTemperature);
		}

		[Fact]
		public void CentreSetupPrintPreviewsTheCentresSetup()
		{
			MethodInfo print = typeof(StartForm).GetMethod("miV_Print_Click", Private);
			ClientObjectHolder coh = ClientObjectHolder.Instance;
			// The plant type is saved so the finally block can restore it for the other tests
			// sharing the session.
			PLANT_TYPE type = coh.Plant_type;
			// Logged in to a ventilation plant as far as printing tells.
			coh.Plant_type = PLANT_TYPE.VENTILATION;
			try
			{
				// The Print handler gets the centre setup print item as its sender.
				PrintEntityDialog dialog = modal<PrintEntityDialog>(() => print.Invoke(session.Form, new object[] { session.Field<object>("miV_CenterSetupPrint"), null }));
				Assert.Contains("Number of rooms", session.Get(() => dialog.GetGrid().DataRows.Cast<Xceed.Grid.DataRow>().Select(r => (string)r.Cells["SourcePropertyDisplayName"].Value).ToArray()));
				PreviewFrame frame = modal<PreviewFrame>(() => ((Button)member(dialog, "btnPreview")).PerformClick());
				int pages = session.Get(() =>
				{
					// Printing into a PreviewPrintController renders the pages in memory, with no
					// printer, and GetPreviewPageInfo gives one entry per page.
					PreviewPrintController controller = new PreviewPrintController();
					PrintDocument document = (PrintDocument)member(frame, "printDocument");
					document.PrintController = controller;
					document.Print();
					return controller.GetPreviewPageInfo().Length;
				});
				// The preview frame is closed before the dialog that opened it; the page count is
				// asserted only after both close, so a failure does not leave the windows open.
				closes(frame, ((Button)member(frame, "btnClose")).PerformClick);
				closes(dialog, ((Button)member(dialog, "btnClose")).PerformClick);
				Assert.True(pages > 0);
			}
			finally
			{
				coh.Plant_type = type;
			}
		}

		/// <summary>Starts a job that opens a modal window of type T; gives the window once it shows.</summary>
		private T modal<T>(Action start) where T : Form
		{
			// The start is posted with BeginInvoke and not run synchronously, because a modal
			// window blocks its caller until it closes.
			session.Form.BeginInvoke(new MethodInvoker(() => start()));
			// Polls every 100 ms for up to 100 rounds, about 10 s, before throwing.
			for (int i = 0; i < 100; i++)
			{
				Thread.Sleep(100);
				// Only a visible window counts, so a window of type T that is open but hidden is
				// not returned.
				T form = session.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
				if (form != null)
					return form;
			}
			throw new Exception(typeof(T).Name + " did not open");
		}

		/// <summary>Runs an action that ends a modal window and waits until the window is gone.</summary>
		private void closes(Form form, Action action)
		{
			session.Form.BeginInvoke(new MethodInvoker(action));
			// Waits up to about 10 s for the window to hide; the assertion after the loop fails if
			// it is still visible.
			for (int i = 0; i < 100 && session.Get(() => form.Visible); i++)
				Thread.Sleep(100);
			Assert.False(session.Get(() => form.Visible));
		}

		private static object member(object owner, string name)
		{
			// Finds public and non-public instance fields by name. A wrong name makes GetField
			// return null, and GetValue then throws.
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		[Fact]
		public void CentreVersionShowsTheCentresVersions()
		{
			MethodInfo click = typeof(StartForm).GetMethod("miV_CenterVersion_Click", Private);
			// new object[2] passes a null sender and null event args to the handler.
			Form dialog = modal<V_CenterVersionDialog>(() => click.Invoke(session.Form, new object[2]));
			// Controls[name] finds only the dialog's direct child controls with that name.
			string[] shown = session.Get(() => new[] { dialog.Controls["lblSoftwareValue"].Text, dialog.Controls["lblCommunicationValue"].Text, dialog.Controls["lblU8Value"].Text });
			// The dialog is closed before the assertion, so a failing check does not leave it
			// open.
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

		/// <summary>The exhaust's pressure rows are grouped also while the sections screen has made no rows.</summary>
		[Fact]
		public void CentralExhaustPressureGroupsItsRowsBeforeTheSectionsAreShown()
		{
			// Clearing the view object recreates the state before the sections screen has built
			// any rows, which the grouping must not depend on.
			session.Run(() => EntityHolder.Instance.M_GridHorizontalViewObjectAnimal = null);
			Grid grid = open("miV_Exhaust_Pressure_Click", "v_CentralExhaustSystemPressureCC");
			// The visible group titles are sorted, so the check ignores the order in which the
			// grid builds the groups.
			Assert.Equal(new[] { "Actual", "Alarm", "Setpoint" }, session.Get(() => grid.gridControl1.Groups.Cast<Xceed.Grid.Group>()
				.Where(g => g.Visible).Select(g => g.Title).OrderBy(t => t).ToArray()));
		}

		[Fact]
		public void CentralExhaustRelayShowsOnlyTheExhaustAndKeepsTheChosenRelayType()
		{
			Grid grid = open("miV_Exhaust_Rely_Click", "v_CentralExhaust_RelyCC");
			Assert.Equal(new[] { "Room1" }, rooms(grid));
			Assert.Equal("FAN_1", value(grid, "RelayType1", "Room1"));
			session.Run(() =>
			{
				Xceed.Grid.DataRow row = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First(r => Convert.ToString(r.Cells["SourcePropertyDisplayName"].Tag) == "RelayType1");
				IList offered = (IList)((Xceed.Grid.Editors.GridComboBox)row.Cells["Room1"].CellEditor).DataSource;
				// The keys are compared as text, in offered order; the last one, TRIAC, is chosen
				// below.
				Assert.Equal(new[] { "NONE", "FAN_1", "FAN_2", "FAN_3", "FAN_4", "FAN_5", "EXTRA_SYSTEM", "ALARM", "TRIAC" },
					offered.Cast<DictionaryEntry>().Select(entry => entry.Key.ToString()).ToArray());
				row.Cells["Room1"].Value = offered.Cast<DictionaryEntry>().Last().Key;
				row.EndEdit();
				send(session.Field<V_SuperCC>("v_CentralExhaust_RelyCC"));
			});

			Assert.Equal("TRIAC", value(grid, "RelayType1", "Room1"));
			// The sent relay type must be stored in the V_IOCC list for arguments (1, 1).
			Assert.Equal("TRIAC", ((IList)ClientObjectHolder.Instance.getVentilationEntityList("V_IOCC", 1, 1).EntityObject).Cast<V_IO>().First().RelayType1.ToString());
		}

		/// <summary>
		/// Opens a print dialog, presses Preview and gives the given (or first) column of the rows printed,
		/// once the preview, which must show pages, and the dialog are closed again.
		/// </summary>
		private string[] printPreview(Action open, string field)
		{
			PrintEntityDialog dialog = modal<PrintEntityDialog>(open);
			PreviewFrame frame = modal<PreviewFrame>(() => ((Button)member(dialog, "btnPreview")).PerformClick());
			int pages = session.Get(() =>
			{
				PreviewPrintController controller = new PreviewPrintController();
				PrintDocument document = (PrintDocument)member(frame, "printDocument");
				document.PrintController = controller;
				document.Print();
				return controller.GetPreviewPageInfo().Length;
			});
			// Only visible rows are read. A null field reads each row's first cell, as the theory
			// below does.
			string[] printed = session.Get(() => dialog.GetGrid().DataRows.Cast<Xceed.Grid.DataRow>().Where(r => r.Visible)
				.Select(r => Convert.ToString((field == null ? r.Cells[0] : r.Cells[field]).Value, CultureInfo.InvariantCulture)).ToArray());
			closes(frame, ((Button)member(frame, "btnClose")).PerformClick);
			closes(dialog, ((Button)member(dialog, "btnClose")).PerformClick);
			Assert.True(pages > 0);
			return printed;
		}

		/// <summary>The Print menu's V_ entry, as its item calls it.</summary>
		private Action printEntry(string item)
		{
			MethodInfo print = typeof(StartForm).GetMethod("miV_Print_Click", Private);
			// The Print handler receives the menu item as its sender, as the menu's own click
			// would pass it.
			return () => print.Invoke(session.Form, new object[] { session.Field<object>(item), null });
		}

		// The entries with no test of their own (temperature curve and pressure: JobsPrintingTests;
		// centre setup above): each previews the screen's rows for room 1.
		[Theory]
		[InlineData("miV_HumidityCurvePrint")]
		[InlineData("miV_MinimumVentPrint")]
		[InlineData("miV_SprinklingPrint")]
		[InlineData("miV_CoolingPrint")]
		[InlineData("miV_ExtraSystemPrint")]
		[InlineData("miV_SystemParametersPrint")]
		[InlineData("miV_CombinationPrint")]
		[InlineData("miV_LevelPrint")]
		[InlineData("miV_AlarmSettingsPrint")]
		[InlineData("miV_ServicePrint")]
		[InlineData("miV_HistoryTemperaturePrint")]
		[InlineData("miV_HistoryHumidityPrint")]
		[InlineData("miV_HistoryAlarmEventPrint")]
		public void PrintEntryPreviewsTheScreensRows(string item)
		{
			// Each entry must open its dialog, preview at least one page and print at least one
			// row.
			Assert.NotEmpty(printPreview(printEntry(item), null));
		}

		[Fact]
		public void CentralExhaustAnalogOutPrintsFromTheToolWithTheExhaustsOutputs()
		{
			// The exhaust's analog-out screen is opened first; toolPrint then gets only nulls, and
			// the test expects it to print that screen's Number column.
			open("miV_Exhaust_AnalogOut_Click", "v_CentralExhaust_CalibrateAnalogOutCC");
			MethodInfo print = typeof(StartForm).GetMethod("toolPrint_Click", Private);
			Assert.Equal(new[] { "1", "2" }, printPreview(() => print.Invoke(session.Form, new object[2]), "Number"));
		}

		[Fact]
		public void CentralExhaustAnalogOutShowsTheExhaustsOutputsAndKeepsAnEditAfterSend()
		{
			Grid grid = open("miV_Exhaust_AnalogOut_Click", "v_CentralExhaust_CalibrateAnalogOutCC");
			Assert.Equal(new[] { "10", "10" }, column(grid, "MaxVoltage"));
			session.Run(() =>
			{
				Xceed.Grid.DataRow output1 = grid.gridControl1.DataRows.Cast<Xceed.Grid.DataRow>().First();
				// Converting 9 to the cell's current value type keeps the cell's type; for a
				// Single cell this stores 9f.
				output1.Cells["MaxVoltage"].Value = Convert.ChangeType(9, output1.Cells["MaxVoltage"].Value.GetType());
				output1.EndEdit();
				send(session.Field<V_SuperCC>("v_CentralExhaust_CalibrateAnalogOutCC"));
			});

			Assert.Equal("9", column(grid, "MaxVoltage")[0]);
			// Sent to the centre's central exhaust room (room 1, whose outputs the room's own screen shows too).
			Assert.Equal(9f, ((IList)ClientObjectHolder.Instance.getVentilationEntityList("V_CentralExhaust_CalibrateAnalogOutCC", 1, 1).EntityObject).Cast<V_AO>().First().MaxVoltage);
		}
	}
}
