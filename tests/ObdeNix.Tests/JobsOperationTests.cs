/*
 * Tests the main window's operation and monitoring screens by calling the start form's private
 * menu, button and key handlers by reflection. They read private fields of the opened screens, and
 * check grid rows, control texts or the values the server then holds. The PlantSession fixture is
 * shared by the whole collection, and each test's constructor logs in to Plant 1 first. Tests that
 * log in elsewhere or change server data rely on that or restore the data in finally blocks.
 * Control access is wrapped in session.Run or session.Get, while server calls through
 * ClientObjectHolder run on the test thread. Modal dialogs go through withDialog, and background
 * settings saves are awaited with waitForSavedSettings.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Util;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The operation and monitoring jobs of the main window (program processes, scales, manual
	/// operation, set-point, alarms, logs, expected consumption), each started from its menu
	/// handler after a login.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsOperationTests
	{
		/// <summary>
		/// Shared by every test of the PlantSession collection, so the logged-in plant and any
		/// server entity a test changes carry over to the tests after it.
		/// </summary>
		private readonly PlantSession session;

		public JobsOperationTests(PlantSession session)
		{
			this.session = session;
			// xUnit builds a new instance for each test, so every test starts on Plant 1,
			// including those that follow a test that logged in to another plant.
			session.LogIn("Plant 1");
		}

		/// <summary>A field of a screen or control, public or not.</summary>
		private static T member<T>(object owner, string name)
		{
			// Looks the field up on the runtime type. A private field declared only in a base
			// class is not found, and an unknown name makes GetField return null, so GetValue then
			// throws. The cast throws if the field holds another type.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private static void call(object owner, string method, params object[] args)
		{
			// Runs a handler or method directly, without raising its event. An exception thrown
			// inside it arrives wrapped in a TargetInvocationException, and an overloaded name
			// makes GetMethod throw AmbiguousMatchException.
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}

		/// <summary>The data rows of a screen's grid1, visible or not.</summary>
		private Xceed.Grid.Collections.DataRowList rows(string screen)
		{
			// Goes from the start form's screen field to its grid1 control and on to that
			// control's gridControl1. Tests that must ignore filtered rows check row.Visible
			// themselves.
			return member<Xceed.Grid.GridControl>(member<object>(session.Field<object>(screen), "grid1"), "gridControl1").DataRows;
		}

		/// <summary>
		/// Starts a handler (with its event arguments, or none) that shows a modal dialog and, while the dialog's own loop runs, drives the
		/// dialog on the UI thread; the handler must have come back once drive closed the dialog.
		/// </summary>
		private void withDialog<T>(string handler, Action<T> drive, EventArgs args = null) where T : Form
		{
			// Start form handlers are private instance methods with a sender and an EventArgs. The
			// sender passed is always null.
			MethodInfo method = typeof(Lanrarex.Ixvario.UI.Data.StartForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
			// BeginInvoke queues the handler and returns at once, because ShowDialog inside it
			// blocks until the dialog closes. An Invoke here would keep the test thread from ever
			// driving the dialog.
			IAsyncResult shown = session.Form.BeginInvoke(new MethodInvoker(() => method.Invoke(session.Form, new object[] { null, args })));
			T dialog = null;
			// Polls every 100 ms, up to 100 times (about 10 seconds), until a form of type T is
			// among the open forms. The first such form found is taken.
			for (int i = 0; i < 100 && dialog == null; i++)
			{
				Thread.Sleep(100);
				dialog = session.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault());
			}
			// The test stops here if no dialog of type T opened within the polling time.
			Assert.NotNull(dialog);
			// drive runs while the dialog's modal loop is active and must close the dialog itself,
			// or the wait below runs out.
			session.Run(() => drive(dialog));
			// The async result completes only when the handler returns, which is after ShowDialog
			// has come back, so the wait is bounded to 10 seconds.
			Assert.True(shown.AsyncWaitHandle.WaitOne(10000), "the dialog is still open");
		}

		/// <summary>
		/// Waits until the server holds the user's settings as the client does: screens send them
		/// in the background, and a next change must not come while they are being sent.
		/// </summary>
		private void waitForSavedSettings()
		{
			// Compares the client's copy of the logged-in user's settings with the server's copy
			// for the user named admin. The status panel test expects admin to be that logged-in
			// user.
			Func<bool> saved = () =>
			{
				// Copies the client's table inside session.Get, so the comparison works on a
				// snapshot rather than on a table that can change while it is read.
				Hashtable mine = session.Get(() => new Hashtable(ClientObjectHolder.Instance.getUser().UserSettings));
				// Fetches the full user list from the server on each check. Single throws if admin
				// is missing or listed more than once.
				Hashtable held = ((UserList)ClientObjectHolder.Instance.sendSelectEntity(EntityType.USER).EntityObject).List
					.Cast<UserData>().Single(user => user.UserName == "admin").UserSettings;
				// Equal only with the same key count and equal values under every key. A key
				// missing on the server reads as null there and so makes the tables differ.
				return mine.Count == held.Count && mine.Keys.Cast<object>().All(key => Equals(mine[key], held[key]));
			};
			// Up to 50 checks at 100 ms, about 5 seconds. Unlike waitFor it asserts nothing, so it
			// returns quietly if the settings never match.
			for (int i = 0; i < 50 && !saved(); i++)
				Thread.Sleep(100);
		}

		private static void waitFor(Func<bool> condition)
		{
			// Up to 100 checks at 100 ms. The assert evaluates the condition once more, so a
			// condition that turns true just after the last check still passes.
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			Assert.True(condition());
		}

		[Fact]
		public void ProgramProcessesShowsTheStepsAndSavesAStepEditedInItsEditor()
		{
			session.Click("miProgramProcesses_Click");
			session.Run(() =>
			{
				object screen = session.Field<object>("programProcessesCC1");
				Xceed.Grid.Collections.DataRowList steps = rows("programProcessesCC1");
				// The process shown after opening has 25 step rows, hidden ones included.
				Assert.Equal(25, steps.Count);
				// Choosing step 2 (a pause) opens the pause editor with the step's minutes.
				member<Xceed.Grid.GridControl>(member<object>(screen, "grid1"), "gridControl1").CurrentRow =
					steps.Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["StepNumber"].Value == 2);
				// Setting CurrentRow above is what made this editor visible with step 2's values.
				Control editor = member<Control>(screen, "pause1");
				TextBox minutes = member<TextBox>(editor, "txtPauseMinutsPause");
				Assert.True(editor.Visible);
				Assert.Equal("15", minutes.Text);
				minutes.Text = "20";
				// The Enter key-up handler is what sends the step to the server; the text change
				// alone is not relied on to save.
				call(editor, "txtKeyUp", minutes, new KeyEventArgs(Keys.Enter));
			});
			// Read back from the server on the test thread once the UI work has finished.
			// ProgramLineHT is keyed by step number, so index 2 is step 2.
			ProgramProcess process = (ProgramProcess)ClientObjectHolder.Instance.getProgramProcess(1).EntityObject;
			Assert.Equal(20, ((Pause)process.ProgramLineHT[2]).PauseTimeInMinutes);
		}

		[Fact]
		public void ProgramProcessesShowTheEditorOfEachStepTypeChosenInAStepsTypeCell()
		{
			session.Click("miProgramProcesses_Click");
			object screen = session.Field<object>("programProcessesCC1");
			Xceed.Grid.GridControl grid = session.Get(() => member<Xceed.Grid.GridControl>(member<object>(screen, "grid1"), "gridControl1"));
			// The Type column's cell editor is one ComboBox bound to a list of DictionaryEntry;
			// its keys are the type codes.
			ComboBox typeCell = session.Get(() => (ComboBox)grid.Columns["TypeStr"].CellEditor);
			string[] types = session.Get(() => ((IList)typeCell.DataSource).Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToArray());
			// Plant 1 offers 29 step types.
			Assert.Equal(29, types.Length);
			// Each choice is saved at once: the process is sent back as it was afterwards.
			ProgramProcess kept = (ProgramProcess)ClientObjectHolder.Instance.getProgramProcess(1).EntityObject;
			try
			{
				// The empty step 25 gets each type in turn from its Type cell's drop-down; the editor shown is named as the type.
				string[] shown = Enumerable.Range(0, types.Length).Select(i => session.Get(() =>
				{
					// The row is looked up again inside every pass rather than kept from an
					// earlier one.
					Xceed.Grid.DataRow step = rows("programProcessesCC1").Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["StepNumber"].Value == 25);
					grid.CurrentRow = step;
					// Entering edit mode places the shared ComboBox on this cell before its index
					// is set.
					step.Cells["TypeStr"].EnterEdit();
					typeCell.SelectedIndex = i;
					// OnSelectionChangeCommitted raises SelectionChangeCommitted, the event a
					// user's choice fires. Setting SelectedIndex in code raises only
					// SelectedIndexChanged.
					call(typeCell, "OnSelectionChangeCommitted", EventArgs.Empty);
					// Gathers each SuperProgramLine editor held in the screen's non-public fields,
					// keeps the visible ones and upper-cases their class names. One visible editor
					// yields just its name; two would yield a comma-joined pair and not match.
					return string.Join(", ", screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(field => field.GetValue(screen))
						.OfType<Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine>().Where(editor => editor.Visible).Select(editor => editor.GetType().Name.ToUpperInvariant()));
				})).ToArray();
				// Codes are compared with underscores removed; for example, the code PAUSE must
				// show the editor whose upper-cased class name is PAUSE.
				Assert.Equal(types.Select(type => type.Replace("_", "")), shown);
			}
			finally
			{
				// Sends the process fetched before the loop back as MODIFIED and keeps the
				// server's answer as the client's current process, so later tests see the steps as
				// they were.
				session.Run(() => EntityHolder.Instance.M_ProgramProcess =
					(ProgramProcess)ClientObjectHolder.Instance.sendChangedEntity(EntityType.PROGRAMPROCESS, kept, Status.MODIFIED).EntityObject);
				// Reopening the screen makes it show the restored process.
				session.Click("miProgramProcesses_Click");
			}
		}

		/// <summary>Program processes reopen with all their steps after step 1 became a pause, its minutes kept.</summary>
		[Fact]
		public void ProgramProcessesReopenWithAllStepsAfterAStepBecameAPause()
		{
			session.Click("miProgramProcesses_Click");
			object screen = session.Field<object>("programProcessesCC1");
			Xceed.Grid.GridControl grid = session.Get(() => member<Xceed.Grid.GridControl>(member<object>(screen, "grid1"), "gridControl1"));
			// A function rather than a row, so step 1 is found again after the screen reopens.
			Func<Xceed.Grid.DataRow> step1 = () => rows("programProcessesCC1").Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["StepNumber"].Value == 1);
			ProgramProcess kept = (ProgramProcess)ClientObjectHolder.Instance.getProgramProcess(1).EntityObject;
			try
			{
				session.Run(() =>
				{
					ComboBox typeCell = (ComboBox)grid.Columns["TypeStr"].CellEditor;
					grid.CurrentRow = step1();
					step1().Cells["TypeStr"].EnterEdit();
					// Picks the entry keyed PAUSE; FindIndex returns -1 when there is no such key,
					// which would leave nothing selected.
					typeCell.SelectedIndex = ((IList)typeCell.DataSource).Cast<DictionaryEntry>().ToList().FindIndex(entry => (string)entry.Key == "PAUSE");
					call(typeCell, "OnSelectionChangeCommitted", EventArgs.Empty);
					// Once step 1 is a pause, pause1 is its editor. It gets 7 minutes and sends
					// them with Enter, as in the first test.
					TextBox minutes = member<TextBox>(member<Control>(screen, "pause1"), "txtPauseMinutsPause");
					minutes.Text = "7";
					call(member<Control>(screen, "pause1"), "txtKeyUp", minutes, new KeyEventArgs(Keys.Enter));
				});
				// Reopening through the menu handler reloads the screen, and all 25 rows must come
				// back.
				session.Click("miProgramProcesses_Click");
				Assert.Equal(25, session.Get(() => rows("programProcessesCC1").Count));
				// Selecting step 1 again shows its editor filled from the saved step.
				session.Run(() => grid.CurrentRow = step1());
				Assert.Equal("7", session.Get(() => member<TextBox>(member<Control>(screen, "pause1"), "txtPauseMinutsPause").Text));
			}
			finally
			{
				session.Run(() => EntityHolder.Instance.M_ProgramProcess =
					(ProgramProcess)ClientObjectHolder.Instance.sendChangedEntity(EntityType.PROGRAMPROCESS, kept, Status.MODIFIED).EntityObject);
				session.Click("miProgramProcesses_Click");
			}
		}

		[Fact]
		public void ProgramProcessesShowTheChosenSettingsOfAStepInItsActivity()
		{
			session.Click("miProgramProcesses_Click");
			// This combo chooses which program process the grid shows.
			Janus.Windows.GridEX.EditControls.MultiColumnCombo programs = session.Get(() =>
				member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(session.Field<object>("programProcessesCC1"), "multiColumnCombo1"));
			// Kept so the finally block returns the screen to the process that was shown.
			int shown = session.Get(() => programs.SelectedIndex);
			try
			{
				// Evening feeding: step 3 empties the tank completely, from tank to tank.
				session.Run(() => programs.SelectedIndex = 1);
				// The Activity cell joins the step type and its settings into one line of text.
				Assert.Equal("Tank emptying: scale 1, agitator Low speed (50 %), flow valve 1, feed valve 12, acceptable 20 kg, empty 500 kg, Completely, Tank to tank",
					session.Get(() => rows("programProcessesCC1").Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["StepNumber"].Value == 3).Cells["Activity"].Value));
			}
			finally
			{
				session.Run(() => programs.SelectedIndex = shown);
			}
		}

		/// <summary>Opens Program processes and answers the step types its Type cells offer.</summary>
		private string[] offeredStepTypes()
		{
			// Shows the plant logged in last, which is Plant 1 unless the test has logged in
			// elsewhere.
			session.Click("miProgramProcesses_Click");
			return session.Get(() =>
			{
				Xceed.Grid.GridControl grid = member<Xceed.Grid.GridControl>(member<object>(session.Field<object>("programProcessesCC1"), "grid1"), "gridControl1");
				// Reads each entry's Value, the text shown, where other tests read the Key code.
				return ((IList)((ComboBox)grid.Columns["TypeStr"].CellEditor).DataSource).Cast<DictionaryEntry>().Select(entry => (string)entry.Value).ToArray();
			});
		}

		private string processName()
		{
			// txtName holds the name of the process the screen shows.
			return session.Get(() => member<Control>(session.Field<object>("programProcessesCC1"), "txtName").Text);
		}

		[Fact]
		public void ProgramProcessesOfferTheStepTypesOfTheLiquidFeedingPlant()
		{
			string[] offered = offeredStepTypes();
			// The same count as the type codes in the Type cell test.
			Assert.Equal(29, offered.Length);
			Assert.Contains("Feed distribution", offered);
			Assert.Contains("Water dosage", offered);
		}

		[Fact]
		public void ProgramProcessesOfTheDryFeedingPlantShowItsProcessWithTheDryFeedingStepTypes()
		{
			// Switching plant here is undone by the next test's constructor.
			session.LogIn("Dry feeding plant");
			string[] offered = offeredStepTypes();
			// 19 types; Run empty present and Feed distribution absent tell this list apart from
			// Plant 1's.
			Assert.Equal(19, offered.Length);
			Assert.Contains("Run empty", offered);
			Assert.DoesNotContain("Feed distribution", offered);
			Assert.Equal("Morning delivery", processName());
		}

		[Fact]
		public void ProgramProcessesOfTheMillShowItsProcessWithTheMixSiloStepTypes()
		{
			session.LogIn("Mill plant");
			string[] offered = offeredStepTypes();
			// 22 types, and without Run empty, so this is not the dry feeding list.
			Assert.Equal(22, offered.Length);
			Assert.Contains("Mix delivery to mix silo", offered);
			Assert.DoesNotContain("Run empty", offered);
			Assert.Equal("Night milling", processName());
		}

		[Fact]
		public void ProgramLineOverviewListsTheStepsOfEveryProcess()
		{
			session.Click("miProgramlineOverview_Click");
			Assert.True(session.Get(() => session.Field<Control>("programLineOverview").Visible));
			// Counts every row, hidden ones included.
			Assert.Equal(75, session.Get(() => rows("programLineOverview").Count));
			// Step 2 of the morning feeding is a pause, step 3 of the evening feeding a tank emptying; the default steps show no type.
			Assert.Equal(new[] { "Pause", "Tank emptying" }, session.Get(() => rows("programLineOverview").Cast<Xceed.Grid.DataRow>()
				.Select(row => row.Cells["ProgramLineType"].Value as string).Where(type => !string.IsNullOrEmpty(type)).ToArray()));
			// The overview shows the same composed text as the Activity cell of the process
			// screen.
			Assert.Equal("Tank emptying: scale 1, agitator Low speed (50 %), flow valve 1, feed valve 12, acceptable 20 kg, empty 500 kg, Completely, Tank to tank",
				session.Get(() => rows("programLineOverview").Cast<Xceed.Grid.DataRow>().First(row => (string)row.Cells["ProgramLineType"].Value == "Tank emptying").Cells["ProgramProcessText"].Value));
		}

		[Fact]
		public void ProgramProcessTimesShowTheLoggedRuns()
		{
			session.Click("miTimes_Click");
			// Two logged runs are listed, hidden rows included.
			Assert.Equal(2, session.Get(() => rows("logProgramProcess1").Count));
		}

		/// <summary>The runs were logged yesterday: today shows none, also after an update of the log, and the chart has one title.</summary>
		[Fact]
		public void ProgramProcessTimesKeepTheDayFilterAfterAnUpdate()
		{
			object screen = session.Field<object>("logProgramProcess1");
			session.Click("miTimes_Click");
			// With today chosen, the runs logged on an earlier day are filtered out.
			session.Run(() => member<DateTimePicker>(screen, "dateTimePicker1").Value = DateTime.Today);
			// Raises the log update event; the day filter must still hide every row once the
			// screen has handled it.
			GuiDelegates.Instance.callLogProgramProcessUpdateEvent();
			Assert.Equal(0, session.Get(() => rows("logProgramProcess1").Cast<Xceed.Grid.DataRow>().Count(row => row.Visible)));
			// Exactly one title, so handling the update added none.
			Assert.Equal(1, session.Get(() => member<Lanrarex.Ixvario.UI.Chart.Chart>(screen, "chart1").chartfx.Titles.Count));
		}

		[Fact]
		public void ProgramProcessTimesKeepTheChosenDateAfterTheStartTimeView()
		{
			// A date other than today, so a kept date can be told apart from a reset to today.
			DateTime day = DateTime.Today.AddDays(-2);
			object screen = session.Field<object>("logProgramProcess1");
			// Checks one of the screen's radio buttons, named by its field.
			Action<string> choose = mode => session.Run(() => member<RadioButton>(screen, mode).Checked = true);
			// Waiting on both sides keeps the close from overlapping a settings save, and the next
			// step from starting before what the close sent is held on the server.
			Action close = () =>
			{
				waitForSavedSettings();
				session.Run(() => call(screen, "btnClose_Click", null, EventArgs.Empty));
				waitForSavedSettings();
			};
			session.Click("miTimes_Click");
			waitForSavedSettings();
			// First round: pick the date and close. Second round: switch to the actual time view
			// and close. Third opening: the date must still be there.
			session.Run(() => member<DateTimePicker>(screen, "dateTimePicker1").Value = day);
			close();
			session.Click("miTimes_Click");
			waitForSavedSettings();
			choose("rbShowActualTime");
			close();
			session.Click("miTimes_Click");
			try
			{
				// Only the date part is compared, since the picker's value can carry a time of
				// day.
				Assert.Equal(day, session.Get(() => member<DateTimePicker>(screen, "dateTimePicker1").Value.Date));
			}
			finally
			{
				waitForSavedSettings();
				// Puts the log time view back for the tests that follow.
				choose("rbShowLogTime");
				close();
			}
		}

		[Fact]
		public void ProgramClockShowsTheActualTimeAndSetsIt()
		{
			session.Click("miProgrammeringClock_Click");
			DateTime tomorrow = DateTime.Today.AddDays(1);
			session.Run(() =>
			{
				object clock = session.Field<object>("clockCC1");
				// The picker shows the current time, allowing one minute either way.
				Assert.InRange(member<DateTimePicker>(clock, "ActualTimedateTimePicker").Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
				// Only a date is chosen, so the saved time is checked by its date alone.
				member<MonthCalendar>(clock, "monthCalendar1").SelectionStart = tomorrow;
				call(clock, "btnSaveActualTime_Click", null, EventArgs.Empty);
			});
			try
			{
				Assert.Equal(tomorrow, ClientObjectHolder.Instance.getActualTime().Date);
			}
			finally
			{
				// Sets the plant's clock back to the current time even if the assert failed.
				ClientObjectHolder.Instance.setActualTime(DateTime.Now);
			}
		}

		/// <summary>
		/// The status panel shows the plant's date, time and program time as the plant sends them and
		/// the user logged in, with no other control of the panel over the user's and date's boxes.
		/// </summary>
		[Fact]
		public void StatusPanelShowsTheClocksAndTheUser()
		{
			// Order matters: index 0 is the date box and index 3 the user box.
			string[] boxes = { "txtDate", "txtTime", "txtProgramWatch", "txtUsername" };
			string[] shown = null;
			// Each box stays empty until its value arrives. shown keeps the last texts read, for
			// the asserts below.
			waitFor(() => (shown = session.Get(() => boxes.Select(box => session.Field<Control>(box).Text).ToArray())).All(text => text != ""));
			Assert.Equal(DateTime.Today.ToShortDateString(), shown[0]);
			Assert.Equal("admin", shown[3]);
			session.Run(() =>
			{
				// A control earlier in its parent's Controls collection sits above it in z-order,
				// so any visible one overlapping the box would cover it.
				foreach (Control box in new[] { session.Field<Control>("txtUsername"), session.Field<Control>("txtDate") })
					Assert.DoesNotContain(box.Parent.Controls.Cast<Control>().TakeWhile(c => c != box), c => c.Visible && c.Bounds.IntersectsWith(box.Bounds));
			});
		}

		[Fact]
		public void ScalesOffersTheScalesOfThePlantAndChoosesTheActiveOne()
		{
			session.Click("miControlpanel_Click");
			session.Run(() =>
			{
				Janus.Windows.GridEX.EditControls.MultiColumnCombo scaleNo = member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(session.Field<object>("scalesCC1"), "cbScaleNo");
				Assert.True(session.Field<Control>("scalesCC1").Visible);
				// The keys of the scale drop-down are the strings "1" and "2".
				Assert.Equal(new object[] { "1", "2" }, ((ArrayList)scaleNo.DataSource).Cast<DictionaryEntry>().Select(entry => entry.Key).ToArray());
			});
		}

		[Fact]
		public void ScalesShowTheValuesOfTheChosenScale()
		{
			session.Click("miControlpanel_Click");
			object scales = session.Field<object>("scalesCC1");
			// Setting Value to the key "2" selects scale 2.
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(scales, "cbScaleNo").Value = "2");
			Assert.Equal("2000", session.Get(() => member<Control>(scales, "txtMaximumTank").Text));
			Assert.Equal("Mixing tank 2", session.Get(() => member<Control>(scales, "txtName").Text));
		}

		[Fact]
		public void ScalesOfTheMillShowTheMillScale()
		{
			session.LogIn("Mill plant");
			session.Click("miControlpanel_Click");
			object scales = session.Field<object>("scalesCC1");
			Assert.Equal("Mill scale", session.Get(() => member<Control>(scales, "txtName_Mill").Text));
			Assert.Equal("1500", session.Get(() => member<Control>(scales, "txtMaximumTankMill").Text));
		}

		/// <summary>Scales on the mineral plant, opened on Plant 1 before, show the mineral tank and its mode, none of Plant 1's scale.</summary>
		[Fact]
		public void ScalesOfTheMineralPlantShowNoneOfThePlantBefore()
		{
			// Opens Scales on Plant 1 first, so the screen has already shown that plant when the
			// mineral plant is logged in.
			session.Click("miControlpanel_Click");
			session.LogIn("Mineral plant");
			session.Click("miControlpanel_Click");
			Assert.Equal("800", session.Get(() => member<Control>(session.Field<object>("scalesCC1"), "txtLMMaxInTank").Text));
			Assert.Equal("Auto", session.Get(() => member<Control>(session.Field<object>("scalesCC1"), "txtLiquidMineralsOperationMode").Text));
		}

		[Fact]
		public void ScalesOfTheDryFeedingPlantShowItsMixer()
		{
			session.LogIn("Dry feeding plant");
			session.Click("miControlpanel_Click");
			Assert.Equal("2000", session.Get(() => member<Control>(session.Field<object>("scalesCC1"), "txtDFMaxInTank").Text));
		}

		[Fact]
		public void ContentsOfScaleListsTheBatchesInTheScales()
		{
			session.Click("miContentsOfTank_Click");
			// Sorted so the grid's order does not matter: batches 4 and 1 are in the scales.
			Assert.Equal(new[] { 4, 1 }, session.Get(() => rows("scaleContentsCC1").Cast<Xceed.Grid.DataRow>().Select(row => (int)row.Cells["BatchNo"].Value).OrderByDescending(no => no).ToArray()));
		}

		/// <summary>A separate-tank plant whose definition shows scale 2 lists the batches of scale 2 (batch 4), not those of scale 1.</summary>
		[Fact]
		public void ContentsOfScaleOfASeparateTankPlantListsTheBatchesOfItsVisibleScale()
		{
			// The first definition with Visible equal to 1, kept to be sent back unchanged
			// afterwards.
			PlantDefinition held = session.Get(() => ((PlantDefinitionList)ClientObjectHolder.Instance.getPlantDefinition(2).EntityObject).List.Cast<PlantDefinition>().First(d => d.Visible == 1));
			// Same id, scale number and comp type, but with SCALE_2 and the separate-tank plant
			// type.
			PlantDefinition scale2 = new PlantDefinition(held.Id, held.ScaleNo, "SCALE_2", 1, PLANT_TYPE.SEPERATTANKE, held.CompType);
			// The client's plant type before the change, restored in the finally block.
			PLANT_TYPE type = session.Get(() => ClientObjectHolder.Instance.Plant_type);
			try
			{
				session.Run(() =>
				{
					// The server must accept the update, and the client's plant type is switched
					// as well.
					Assert.True(ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, scale2, Status.UPDATED).Succeed);
					ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.SEPERATTANKE;
				});
				session.Click("miContentsOfTank_Click");
				// Only batch 4 is listed; batch 1 from the other test is absent.
				Assert.Equal(new[] { 4 }, session.Get(() => rows("scaleContentsCC1").Cast<Xceed.Grid.DataRow>().Select(row => (int)row.Cells["BatchNo"].Value).ToArray()));
			}
			finally
			{
				session.Run(() =>
				{
					// Restores the plant type first, then sends the kept definition back.
					ClientObjectHolder.Instance.Plant_type = type;
					ClientObjectHolder.Instance.sendChangedEntity(EntityType.PLANT_DEFINITION, held, Status.UPDATED);
				});
			}
		}

		[Fact]
		public void ManualOperationOffersTheScalesByName()
		{
			session.Click("miManuelOperation_Click");
			// Each entry is a ThreeValDictionaryEntry whose Display joins the scale number and
			// name.
			ArrayList scales = session.Get(() => (ArrayList)member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(session.Field<object>("manuelCC"), "cbScaleNo").DataSource);
			Assert.Equal(new[] { "1 - Mixing tank 1", "2 - Mixing tank 2" }, scales.Cast<ThreeValDictionaryEntry>().Select(entry => entry.Display.ToString()).ToArray());
			// The agitation speed starts at Stop.
			Assert.Equal("Stop", session.Get(() => member<Control>(session.Field<object>("manuelCC"), "cbAgitationSpeed").Text));
		}

		/// <summary>Manual operation on the mineral plant shows its liquid minerals box, not the liquid feeding ones, and its operation mode.</summary>
		[Fact]
		public void ManualOperationOfTheMineralPlantShowsItsOwnBox()
		{
			session.LogIn("Mineral plant");
			session.Click("miManuelOperation_Click");
			object manual = session.Field<object>("manuelCC");
			Assert.True(session.Get(() => member<Control>(manual, "gbLM").Visible));
			Assert.False(session.Get(() => member<Control>(manual, "gbAgigatorSpeed").Visible));
			Assert.Equal("Auto", session.Get(() => member<Control>(manual, "txtOperationmode").Text));
		}

		/// <summary>After the dry feeding plant's and the mill's Manual operation, Plant 1's shows its scale, pen, valve and feed pump fields again.</summary>
		[Fact]
		public void ManualOperationOfPlant1AfterTheDryFeedingPlantAndTheMillShowsItsFields()
		{
			// Logs in to each plant in turn and opens Manual operation, so the screen was last
			// laid out for the mill before Plant 1's.
			foreach (string plant in new[] { "Dry feeding plant", "Mill plant", "Plant 1" })
			{
				session.LogIn(plant);
				session.Click("miManuelOperation_Click");
			}
			object manual = session.Field<object>("manuelCC");
			// Assert.All names the panel that is not visible through the message.
			Assert.All(new[] { "pnlScaleNo", "panel1", "panel8", "panel9" }, panel => Assert.True(session.Get(() => member<Control>(manual, panel).Visible), panel));
		}

		[Fact]
		public void NewSetpointSendsTheEnteredSetpoint()
		{
			withDialog<NewSetpointDialog>("miNewSetpoint_Click", dialog =>
			{
				member<TextBox>(dialog, "txtNewSetpoint").Text = "42";
				call(dialog, "btnOK_Click", null, EventArgs.Empty);
			});
			// Read from the server after withDialog has seen the dialog close.
			Assert.Equal(42, ClientObjectHolder.Instance.getSetpoint());
		}

		[Fact]
		public void ResetAlarmShowsTheStandingAlarmAndResetsIt()
		{
			// Waits for a hard alarm in the list before opening, so the dialog has one to show.
			waitFor(() => EntityHolder.Instance.M_AlarmList.OfType<HardAlarm>().Any());
			withDialog<ResetAlarmDialog>("miResetSetpoint_Click", dialog =>
			{
				Assert.Contains("Agitator of mixing tank 1 does not run", member<RichTextBox>(dialog, "txtAlarm").Text);
				call(dialog, "btnResetAlarm_Click", null, EventArgs.Empty);
				// Closing ends ShowDialog, which lets the handler return for withDialog.
				call(dialog, "btnClose_Click", null, EventArgs.Empty);
			});
			// After the reset, the hard alarm must leave the list.
			waitFor(() => !EntityHolder.Instance.M_AlarmList.OfType<HardAlarm>().Any());
		}

		[Fact]
		public void AHardAlarmThatIsOnIsShownAsActivated()
		{
			string shown = null;
			// Records the last alarm text raised while subscribed.
			GuiDelegates.AlarmTextDelegate seen = text => shown = text;
			// A hard alarm with status ON, built on the test thread.
			HardAlarm alarm = new HardAlarm { Id = 99, AlarmDescription = HARD_ALARM_DESCRIPTION.ALARM_FIXED_CODE, AlarmStatus = HARD_ALARM_STATUS.ON };
			GuiDelegates.Instance.updatedAlarmTextEvent += seen;
			try
			{
				// The assert right after relies on the text event being raised within this call.
				GuiDelegates.Instance.callAddHardAlarmEvent(alarm);
				Assert.EndsWith("\nactivated", shown);
			}
			finally
			{
				GuiDelegates.Instance.updatedAlarmTextEvent -= seen;
				// Unsubscribes first, then sends the same alarm as CLEAR so it is not left
				// standing.
				alarm.AlarmStatus = HARD_ALARM_STATUS.CLEAR;
				GuiDelegates.Instance.callAddHardAlarmEvent(alarm);
			}
		}

		[Fact]
		public void F11OpensTheNewSetpointDialog()
		{
			// The start form's key-up handler gets F11; the dialog is closed without sending
			// anything.
			withDialog<NewSetpointDialog>("StartForm_KeyUp", dialog => call(dialog, "btnClose_Click", null, EventArgs.Empty), new KeyEventArgs(Keys.F11));
		}

		[Fact]
		public void F12OpensTheResetAlarmDialog()
		{
			withDialog<ResetAlarmDialog>("StartForm_KeyUp", dialog => call(dialog, "btnClose_Click", null, EventArgs.Empty), new KeyEventArgs(Keys.F12));
		}

		[Fact]
		public void EventsShowTheEventsOfTheChosenDays()
		{
			session.Click("miEvents_Click");
			// Only visible rows count, since the day filter hides the others.
			Assert.Equal(3, session.Get(() => rows("logEvents1").Cast<Xceed.Grid.DataRow>().Count(row => row.Visible)));
		}

		[Fact]
		public void OrdersListTheLoggedOrders()
		{
			session.Click("miOrders_Click");
			Assert.Equal(2, session.Get(() => rows("logOrders1").Count));
		}

		[Theory]
		[InlineData("miExpectConsumptionOfComp_Click", "expectConsumptionOfCompCC")]
		[InlineData("miExpectConsumptionOfMix_Click", "expectConsumptionOfMixCC")]
		[InlineData("miExpectCriticalStockOfComp_Click", "expectCriticalStockOfCompCC")]
		[InlineData("miExpectCriticalStockOfMix_Click", "expectCriticalStockOfMixCC")]
		public void ExpectedConsumptionAndCriticalStockListTheServersForecast(string handler, string screen)
		{
			session.Click(handler);
			Assert.True(session.Get(() => session.Field<Control>(screen).Visible));
			// Two forecast rows, hidden ones included.
			Assert.Equal(2, session.Get(() => rows(screen).Count));
			// Opened again, the chart still has its one title.
			session.Click(handler);
			Assert.Equal(1, session.Get(() => member<Lanrarex.Ixvario.UI.Chart.Chart>(session.Field<object>(screen), "chart2").chartfx.Titles.Count));
		}

		[Fact]
		public void ProcessButtonsSwitchTheOverviewToTheirScale()
		{
			session.Click("btnProcess2_Click");
			Assert.Equal("Mixing tank 2", session.Get(() => session.Field<TextBox>("txtStatusBarScaleName").Text));
			// The button also makes scale 2's tab the active one on the start form.
			Assert.Equal(2, ClientObjectHolder.Instance.ActiveTabOnStartForm);
			session.Click("btnProcess1_Click");
			Assert.Equal("Mixing tank 1", session.Get(() => session.Field<TextBox>("txtStatusBarScaleName").Text));
		}

		/// <summary>The tank of scale 1 is filled in the plant picture's green running colour.</summary>
		[Fact]
		public void PlantPictureShowsTheTankOfTheFirstScaleAfterLogin()
		{
			int green = session.Get(() =>
			{
				// The picture box's image is read as a Bitmap so single pixels can be tested.
				System.Drawing.Bitmap picture = (System.Drawing.Bitmap)session.Field<PictureBox>("pictureBoxPlantOverview").Image;
				int count = 0;
				// Counts pixels in this area that are exactly Green in ARGB; one is enough.
				for (int x = 475; x <= 595; x++)
					for (int y = 220; y <= 360; y++)
						if (picture.GetPixel(x, y).ToArgb() == System.Drawing.Color.Green.ToArgb())
							count++;
				return count;
			});
			Assert.True(green > 0, "no tank is drawn");
		}

		/// <summary>The mill's picture fills its upper container (scale 2, 40 %) in green and draws its mix silo after a login.</summary>
		[Fact]
		public void PlantPictureOfTheMillShowsItsUpperContainerAndMixSiloAfterLogin()
		{
			session.LogIn("Mill plant");
			session.Run(() =>
			{
				System.Drawing.Bitmap picture = (System.Drawing.Bitmap)session.Field<PictureBox>("pictureBoxPlantOverview").Image;
				// Exact ARGB match at single pixels: green at one point, light gray at the other.
				Assert.Equal(System.Drawing.Color.Green.ToArgb(), picture.GetPixel(535, 285).ToArgb());
				Assert.Equal(System.Drawing.Color.LightGray.ToArgb(), picture.GetPixel(788, 240).ToArgb());
			});
		}

		[Fact]
		public void PlantOverviewShowsOneProcessButtonPerScaleAndOpensTheScalesOnAClick()
		{
			session.Run(() =>
			{
				Assert.NotNull(session.Field<PictureBox>("pictureBoxPlantOverview").Image);
				Assert.True(session.Field<Control>("btnProcess2").Visible);
				// Plant 1 lists two scales, so the third process button stays hidden.
				Assert.False(session.Field<Control>("btnProcess3").Visible);
			});
			// The drawing has click areas for the LM, OIL and FEED plants: the tank of an oil plant
			// opens the scales.
			session.Run(() =>
			{
				PLANT_TYPE type = ClientObjectHolder.Instance.Plant_type;
				// Makes the client treat the plant as OIL for the click only; the finally block
				// restores the type even if the handler throws.
				ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.OIL;
				try
				{
					// A single left click at (500, 150) is sent to the handler as a mouse-up.
					call(session.Form, "pnlPlantOverview_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 500, 150, 0));
				}
				finally
				{
					ClientObjectHolder.Instance.Plant_type = type;
				}
				// The Scales screen must be visible after the click, checked once the plant type
				// is restored.
				Assert.True(session.Field<Control>("scalesCC1").Visible);
			});
		}
	}
}
