/*
 * Drives the main window's master data screens through the shared PlantSession: open clicks a menu
 * handler and reads the screen from a private field, edits go through the grid's own cell editors
 * or a text box plus Enter, and held reads back what the server now stores from a fresh startup
 * package. session.Run and session.Get carry work onto the UI thread. Modal dialogs are started
 * with BeginInvoke and found by polling, since showing them blocks the UI call. Tests that move or
 * delete sows put them back in finally, and From/To changes wait for saved settings between steps.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The plant master data jobs of the main window (Data menu and toolbar): each screen opens with
	/// the server stand-in's data, and an editing screen sends an edit made in it through its own
	/// save path to the server.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsMasterDataTests
	{
		private readonly PlantSession session;

		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts logged into Plant 1,
		/// even after one that logged into another plant.
		/// </summary>
		public JobsMasterDataTests(PlantSession session)
		{
			this.session = session;
			session.LogIn("Plant 1");
		}

		private static T member<T>(object owner, string name)
		{
			// Reads an instance field, public or not, by name; for an unknown name GetField gives
			// null and GetValue then throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>Starts the job and answers its screen, which must be the one showing.</summary>
		private Control open(string handler, string screen)
		{
			session.Click(handler);
			Control shown = session.Field<Control>(screen);
			// Visible is read on the UI thread; a handler that leaves another screen showing fails
			// here with the screen's name.
			Assert.True(session.Get(() => shown.Visible), screen + " is not shown");
			return shown;
		}

		private static void call(object owner, string method)
		{
			// The handlers take sender and event arguments, so two nulls fill both parameters.
			owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[2]);
		}

		/// <summary>
		/// Presses a button of the screen that opens a modal dialog; drive runs on the UI thread in
		/// the dialog's own loop and must close it. The button's handler must have come back then.
		/// </summary>
		private void withDialog<T>(Control screen, string handler, Action<T> drive) where T : Form
		{
			// BeginInvoke returns at once, leaving the UI thread to run the handler and its modal
			// loop while this thread looks for the dialog.
			IAsyncResult shown = session.Form.BeginInvoke(new MethodInvoker(() => call(screen, handler)));
			T dialog = null;
			// Polls up to 100 times at 100 ms, ten seconds in all, for a visible form of type T.
			for (int i = 0; i < 100 && dialog == null; i++)
			{
				Thread.Sleep(100);
				dialog = session.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
			}
			Assert.NotNull(dialog);
			// The modal loop keeps pumping messages, so this call runs on the UI thread while the
			// dialog is open.
			session.Run(() => drive(dialog));
			// The handler returns only once its dialog is closed, so this waits up to ten seconds
			// for drive to have closed it.
			Assert.True(shown.AsyncWaitHandle.WaitOne(10000), "the dialog is still open");
		}

		private Xceed.Grid.GridControl grid(Control screen, string name = "grid1")
		{
			// Most screens keep their grid in a field named grid1; the others pass their field
			// name.
			return member<Lanrarex.Ixvario.UI.Grid.Grid>(screen, name).gridControl1;
		}

		/// <summary>The rows the user sees.</summary>
		private int shownRows(Xceed.Grid.GridControl grid)
		{
			// Rows hidden by the From/To filter are not counted.
			return session.Get(() =>
			{
				int shown = 0;
				foreach (Xceed.Grid.DataRow row in grid.DataRows)
					if (row.Visible)
						shown++;
				return shown;
			});
		}

		/// <summary>Types text into a cell as the user does: opens its editor, types, leaves it and the row.</summary>
		private void type(Xceed.Grid.GridControl grid, int row, string field, string text)
		{
			session.Run(() => edit(grid, row, field, text));
		}

		private static void edit(Xceed.Grid.GridControl grid, int row, string field, string text)
		{
			edit(grid, grid.DataRows[row], field, text);
		}

		private static void edit(Xceed.Grid.GridControl grid, Xceed.Grid.DataRow dataRow, string field, string text)
		{
			// EnterEdit shows the cell's editor as a child control of the grid; the last visible
			// TextBoxBase among the grid's controls is taken as that editor.
			Xceed.Grid.Cell cell = dataRow.Cells[field];
			cell.EnterEdit();
			TextBoxBase editor = null;
			foreach (Control control in grid.Controls)
				if (control.Visible && control is TextBoxBase)
					editor = (TextBoxBase)control;
			Assert.NotNull(editor);
			editor.Text = text;
			// LeaveEdit(true) keeps the typed text and EndEdit commits the row; the tests read the
			// server right after this.
			cell.LeaveEdit(true);
			dataRow.EndEdit();
		}

		/// <summary>
		/// Waits until the server holds the user's settings as the client does: screens send them
		/// in the background, and a next change must not come while they are being sent.
		/// </summary>
		private void waitForSavedSettings()
		{
			Func<bool> saved = () =>
			{
				// The client's settings are copied on the UI thread; the server's are those of the
				// user named admin in a freshly fetched user list.
				Hashtable mine = session.Get(() => new Hashtable(ClientObjectHolder.Instance.getUser().UserSettings));
				Hashtable held = ((UserList)ClientObjectHolder.Instance.sendSelectEntity(EntityType.USER).EntityObject).List
					.Cast<UserData>().Single(user => user.UserName == "admin").UserSettings;
				// The settings match when both tables have the same count and every key maps to
				// values that are Equal.
				return mine.Count == held.Count && mine.Keys.Cast<object>().All(key => Equals(mine[key], held[key]));
			};
			// After 50 tries at 100 ms the wait ends without failing the test.
			for (int i = 0; i < 50 && !saved(); i++)
				Thread.Sleep(100);
		}

		/// <summary>Types text into a box of the screen and presses Enter.</summary>
		private void enter(Control screen, string box, string text)
		{
			session.Run(() =>
			{
				TextBox textBox = member<TextBox>(screen, box);
				textBox.Text = text;
				// OnKeyUp is protected, so it is called by reflection, raising the box's KeyUp
				// with Enter as releasing the key would.
				typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, new object[] { new KeyEventArgs(Keys.Enter) });
			});
		}

		private string text(Control screen, string box)
		{
			return session.Get(() => member<Control>(screen, box).Text);
		}

		/// <summary>
		/// What the server holds: the entity of the type whose idProperty is id, among the lists of
		/// a fresh startup package and the tables of their entities.
		/// </summary>
		private static object held(string type, string idProperty, object id)
		{
			// Each part of the package is either an object with an ArrayList property named List
			// or a list itself; anything else is skipped.
			foreach (object part in ClientObjectHolder.Instance.getStartupPackage(PLANT_TYPE.SINGLEPATH))
			{
				PropertyInfo inner = part.GetType().GetProperty("List", typeof(ArrayList));
				IEnumerable entities = inner != null ? (IEnumerable)inner.GetValue(part, null) : part as IList;
				if (entities == null)
					continue;
				foreach (object entity in entities)
				{
					ArrayList candidates = new ArrayList { entity };
					foreach (PropertyInfo property in entity.GetType().GetProperties())
					{
						// Besides each entity, the values of its Hashtable properties are
						// searched, one level deep, so a sow in a pen's SowHT or an equipment line
						// of a component is found too.
						if (property.PropertyType == typeof(Hashtable) && property.GetIndexParameters().Length == 0)
							candidates.AddRange(((Hashtable)property.GetValue(entity, null)).Values);
					}
					foreach (object candidate in candidates)
					{
						// The type is matched by simple class name and the id with Equals on boxed
						// values, so an int 1 does not match a long 1; the first match wins.
						if (candidate.GetType().Name == type && Equals(candidate.GetType().GetProperty(idProperty).GetValue(candidate, null), id))
							return candidate;
					}
				}
			}
			return null;
		}

		private static object heldValue(string type, string idProperty, object id, string property)
		{
			object entity = held(type, idProperty, id);
			Assert.NotNull(entity);
			return entity.GetType().GetProperty(property).GetValue(entity, null);
		}

		/// <summary>The Sows column of the pen's row in the pen screen.</summary>
		private int shownSows(Control screen, int pen)
		{
			// Reads the NoOfSows cell of the row whose Id is the pen number; First throws if that
			// pen is not in the grid.
			return session.Get(() => (int)grid(screen).DataRows.Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["Id"].Value == pen).Cells["NoOfSows"].Value);
		}

		[Fact]
		public void PensShowThePensAndSaveAnEditedPen()
		{
			Control screen = open("miPens_Click", "penCC1");
			Xceed.Grid.GridControl pens = grid(screen);
			Assert.Equal(6, shownRows(pens));
			// The audit columns are not shown.
			Assert.Null(session.Get(() => pens.Columns["Tid"]));
			// The first row is pen 1, so the number of pigs typed there must reach pen 1 on the
			// server.
			type(pens, 0, "NoOfPigs", "31");
			Assert.Equal(31, heldValue("Pen", "Id", 1, "NoOfPigs"));

			// Go to section opens the section of the chosen pen, its number in the Section no. box.
			session.Run(() =>
			{
				// The handler is called directly on the UI thread, as it opens a screen and not a
				// modal dialog.
				pens.CurrentRow = pens.DataRows.Cast<Xceed.Grid.DataRow>().First(r => (int)r.Cells["Section_Id"].Value == 2);
				screen.GetType().GetMethod("btnGoToSection_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, System.EventArgs.Empty });
			});
			Control sections = session.Field<Control>("sectionCC1");
			Assert.True(session.Get(() => sections.Visible));
			Assert.Equal(heldValue("Section", "Id", 2, "Name"), text(sections, "txtName"));
			Assert.Equal("2", text(sections, "cbSection"));
		}

		[Fact]
		public void PensOfTheDryFeedingPlantShowItsPensWithTheirFeedingValves()
		{
			// The next test's constructor logs back into Plant 1, so this switch of plant stays
			// within this test.
			session.LogIn("Dry feeding plant");
			Xceed.Grid.GridControl pens = grid(open("miPens_Click", "penCC1"));
			Assert.Equal(new object[] { 40, 38 }, session.Get(() => pens.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => row.Cells["NoOfPigs"].Value).ToArray()));
			Assert.NotNull(session.Get(() => pens.Columns["FeedingValve_Id"]));
			Assert.Null(session.Get(() => pens.Columns["Tid"]));
		}

		[Fact]
		public void PensOfTheMillShowItsBinsWithoutSowsAndSections()
		{
			session.LogIn("Mill plant");
			Xceed.Grid.GridControl pens = grid(open("miPens_Click", "penCC1"));
			Assert.Equal(new object[] { "Bin 1", "Bin 2" }, session.Get(() => pens.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => row.Cells["Name"].Value).ToArray()));
			Assert.Null(session.Get(() => pens.Columns["NoOfSows"]));
			Assert.Null(session.Get(() => pens.Columns["Section_Id"]));
		}

		[Fact]
		public void PensRefuseANumberOfPigsOutOfRangeWithItsText()
		{
			Control screen = open("miPens_Click", "penCC1");
			Xceed.Grid.GridControl pens = grid(screen);
			object before = heldValue("Pen", "Id", 2, "NoOfPigs");
			// The typing goes through BeginInvoke because the refusal's message box is modal and
			// would block a direct call until it is closed.
			IAsyncResult typing = session.Form.BeginInvoke(new MethodInvoker(() => edit(pens, 1, "NoOfPigs", "10000")));
			System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
			// Polls up to 300 times at 100 ms, thirty seconds in all, collecting and closing boxes
			// until the edit returns.
			for (int i = 0; i < 300 && !typing.IsCompleted; i++)
			{
				Thread.Sleep(100);
				// The refusal is a message box (Mono's MessageBoxForm keeps its text in msgbox_text);
				// boxes opened over it are closed first.
				session.Run(() =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").Reverse().ToList())
					{
						shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
						box.Close();
					}
				});
			}
			Assert.True(typing.AsyncWaitHandle.WaitOne(30000));
			// 10000 is one above the highest allowed 9999, and the pen keeps its earlier number.
			Assert.Contains("Number of pigs must be between -1 and 9999.", shown);
			Assert.Equal(before, heldValue("Pen", "Id", 2, "NoOfPigs"));
		}

		[Fact]
		public void SectionsShowTheFirstSectionAndSaveAnEditedBox()
		{
			Control screen = open("miSections_Click", "sectionCC1");
			Assert.Equal(heldValue("Section", "Id", 1, "Name"), text(screen, "txtName"));
			// Enter in the box saves it; the held MaxKg is a double, so 600 comes back as 600.0.
			enter(screen, "txtMaxKg", "600");
			Assert.Equal(600.0, heldValue("Section", "Id", 1, "MaxKg"));
			// The weight box shows two decimals, and an edit in that form is saved.
			enter(screen, "txtWeight", 11.5.ToString("N"));
			// The text came from "N", which uses the current culture's separators and two
			// decimals, for example 11.50 under en-US, and is read back as 11.5.
			Assert.Equal(11.5, heldValue("Section", "Id", 1, "Weight"));
		}

		[Fact]
		public void SectionSilosShowTheSilosAndSaveAnEditedSilo()
		{
			Xceed.Grid.GridControl silos = grid(open("miSectionSilo_Click", "sectionSiloCC"));
			Assert.Equal(2, shownRows(silos));
			type(silos, 0, "FullSensorAmount", "820");
			// The dry feeding silo's id property is SectionSiloId, not Id.
			Assert.Equal(820, heldValue("DF_SectionSilo", "SectionSiloId", 1, "FullSensorAmount"));
		}

		[Fact]
		public void PipeCircuitsAndAugerRedlerShowThePipesAndSaveAnEditedPipe()
		{
			// Auger/redler uses the same pipesCC1 screen; opening pipe circuits after it must
			// still show two pipes, grid row 1 being pipe 1.
			open("miAugerRedler_Click", "pipesCC1");
			Xceed.Grid.GridControl pipes = grid(open("miPipeCircuits_Click", "pipesCC1"));
			Assert.Equal(2, shownRows(pipes));
			type(pipes, 1, "PipeVolume", "320");
			Assert.Equal(320.0, heldValue("Pipe", "Id", 1, "PipeVolume"));
		}

		[Fact]
		public void ComponentsShowTheComponentsAndSaveAnEditedComponent()
		{
			Xceed.Grid.GridControl components = grid(open("miComponents_Click", "componentCC1"));
			Assert.Equal(4, shownRows(components));
			// The + sign opens a component's dosing on each tank (its EquipmentListHT); Water has none.
			session.Run(() => components.DataRows[0].DetailGrids[0].Expand());
			// Expand opens the first component's detail grid; its rows are read as scale and
			// seconds and sorted as text, so their order in the grid does not matter.
			Assert.Equal("1: 20 s, 2: 25 s", session.Get(() => string.Join(", ", components.DataRows[0].DetailGrids[0].DataRows.Cast<Xceed.Grid.DataRow>()
				.Select(r => r.Cells["Scale"].Value + ": " + r.Cells["TimeInSec"].Value + " s").OrderBy(t => t))));
			// Row 3 is the component whose plus sign is never shown.
			Assert.Equal(Xceed.Grid.ShowPlusMinus.Never, session.Get(() => components.DataRows[3].ShowPlusMinus));
			// A detail row's edit is kept in the component's own equipment list, where the screen reads it.
			session.Run(() => edit(components, components.DataRows[0].DetailGrids[0].DataRows.Cast<Xceed.Grid.DataRow>().First(r => Convert.ToInt32(r.Cells["Scale"].Value) == 2), "TimeInSec", "26"));
			// The detail row of scale 2 is picked by its cell rather than its position, and its
			// edit must land in EquipmentList 2.
			Assert.Equal(26, heldValue("EquipmentList", "Id", 2, "TimeInSec"));
			type(components, 0, "IntakeRate", "13");
			Assert.Equal(13.0, heldValue("Component", "Id", 1, "IntakeRate"));
		}

		[Fact]
		public void ComponentPerSectionShowsTheComponentsOfTheFirstSectionAndSavesAnEditedAmount()
		{
			Xceed.Grid.GridControl components = grid(open("miComponentPerSection_Click", "componentPerSectionCC"));
			Assert.Equal(2, shownRows(components));
			type(components, 0, "Amount", "5");
			// The id is taken from the first entry of the client's component-per-section list, the
			// line the first grid row is expected to show.
			int id = session.Get(() => EntityHolder.Instance.M_ComponentPerSectionList_Adv[0].Id);
			Assert.Equal(5.0, heldValue("ComponentPerSection", "Id", id, "Amount"));
		}

		[Fact]
		public void SilosShowTheSilosAndSaveAnEditedSilo()
		{
			// The silo screen keeps its grid in gridSilo.
			Xceed.Grid.GridControl silos = grid(open("miSilo_Click", "siloCC1"), "gridSilo");
			Assert.Equal(5, shownRows(silos));
			type(silos, 0, "AlarmLimit", "1100");
			Assert.Equal(1100.0, heldValue("Silo", "Id", 1, "AlarmLimit"));
		}

		[Fact]
		public void SilosTitleTheirColumns()
		{
			Xceed.Grid.GridControl silos = grid(open("miSilo_Click", "siloCC1"), "gridSilo");
			Assert.Equal(new[] { "Silo no.", "Actual content" }, session.Get(() => new[] { silos.Columns["Id"].Title, silos.Columns["ActualContentKg"].Title }));
		}

		[Fact]
		public void MillSiloShowsTheFirstMixSiloWithItsBatchesAndSavesAnEditedBox()
		{
			Control screen = open("miMillSilo_Click", "millSilo");
			Assert.Equal(heldValue("MP_Mixsilo", "MixsiloId", 1, "Name"), text(screen, "txtName"));
			Assert.Equal(2, shownRows(grid(screen)));
			enter(screen, "txtMixsiloTopSensorPriority", "3");
			Assert.Equal(3, heldValue("MP_Mixsilo", "MixsiloId", 1, "MixsiloTopSensorPriority"));
		}

		[Fact]
		public void DryFeedingMixSilosShowTheMixSilosAndSaveAnEditedSilo()
		{
			Xceed.Grid.GridControl silos = grid(open("miDF_MixSilo_Click", "df_MixSiloCC"));
			Assert.Equal(2, shownRows(silos));
			type(silos, 1, "MaxLimit", "5200");
			Assert.Equal(5200.0, heldValue("MP_Mixsilo", "MixsiloId", 2, "MaxLimit"));
		}

		[Fact]
		public void MillOutletsShowTheOutletsAndSaveAnEditedOutlet()
		{
			Xceed.Grid.GridControl outlets = grid(open("miMP_Outlet_Click", "mpOutlet"));
			// DataRows.Count also counts hidden rows and is read off the UI thread, unlike
			// shownRows.
			Assert.Equal(2, outlets.DataRows.Count);
			type(outlets, 0, "EmptyingTime", "35");
			Assert.Equal(35, heldValue("MP_Outlet", "OutletId", 1, "EmptyingTime"));
		}

		/// <summary>Spjæld on the mill titles its columns and shows only the outlets in its From/To range.</summary>
		[Fact]
		public void MillOutletsOfTheMillTitleTheirColumnsAndShowOnlyThoseInTheFromToRange()
		{
			session.LogIn("Mill plant");
			Lanrarex.Ixvario.UI.Grid.Grid outlets = member<Lanrarex.Ixvario.UI.Grid.Grid>(open("miMP_Outlet_Click", "mpOutlet"), "grid1");
			Assert.Equal("Emptying time", session.Get(() => outlets.gridControl1.Columns["EmptyingTime"].Title));
			// From/To changes are stored as user settings in the background; waiting before each
			// change keeps one save from overlapping the next.
			waitForSavedSettings();
			try
			{
				// To 2 leaves two rows and raising From to 2 leaves one, so both bounds are
				// inclusive.
				session.Run(() => outlets.numericUpDownTo.Value = 2);
				Assert.Equal(2, shownRows(outlets.gridControl1));
				session.Run(() => outlets.numericUpDownFrom.Value = 2);
				Assert.Equal(1, shownRows(outlets.gridControl1));
			}
			finally
			{
				// The range is set back one bound at a time, each change after the settings are
				// saved, so later tests start from the same range.
				waitForSavedSettings();
				session.Run(() => outlets.numericUpDownFrom.Value = 1);
				waitForSavedSettings();
				session.Run(() => outlets.numericUpDownTo.Value = 1);
				waitForSavedSettings();
			}
		}

		[Fact]
		public void DeliveryPlantOutletsShowTheOutletsAndSaveAnEditedOutlet()
		{
			Xceed.Grid.GridControl outlets = grid(open("miDeliveryPlantOutlet_Click", "deliveryPlantOutletCC"));
			Assert.Equal(2, shownRows(outlets));
			type(outlets, 0, "DistanceInDiscsToOutlet", "44");
			Assert.Equal(44, heldValue("DF_DeliveryPlantOutlet", "Id", 1, "DistanceInDiscsToOutlet"));
		}

		[Fact]
		public void FeedhoppersShowTheFeedhoppersAndSaveAnEditedFeedhopper()
		{
			Xceed.Grid.GridControl hoppers = grid(open("miFeedhopper_Click", "feedhopperCC"));
			Assert.Equal(2, shownRows(hoppers));
			type(hoppers, 0, "DiscCountToZeroPoint", "13");
			Assert.Equal(13, heldValue("DF_Feedhopper", "Id", 1, "DiscCountToZeroPoint"));
		}

		[Fact]
		public void ActiveDeliveriesShowTheDeliveriesUnderWay()
		{
			Xceed.Grid.GridControl deliveries = grid(open("miActiveDelivery_Click", "activeDeliveryCC"));
			Assert.Equal(2, shownRows(deliveries));
		}

		[Fact]
		public void ContainerBatchShowsTheBatchesInTheFirstScaleAndTheirTotals()
		{
			Control screen = open("toolContainerBatch_Click", "containerBatchCC");
			// The totals are the sums of each grid: 40 plus 80 is 120 in the scale, 100 plus 200
			// is 300 in the tank.
			Assert.Equal("120", text(screen, "txtScaleBatchAmout"));
			Assert.Equal("300", text(screen, "txtTankBatchAmout"));
			// The amounts are sorted so the grid's row order does not matter.
			Func<string, double[]> amounts = name => session.Get(() => grid(screen, name).DataRows.Cast<Xceed.Grid.DataRow>()
				.Select(row => Convert.ToDouble(row.Cells["ComponentAmount"].Value)).OrderBy(amount => amount).ToArray());
			Assert.Equal(new[] { 40.0, 80.0 }, amounts("gridScaleContainerBatch"));
			Assert.Equal(new[] { 100.0, 200.0 }, amounts("gridTankContainerBatch"));
		}

		[Fact]
		public void PipeCircuitsShowOnlyThePipesInTheFromToRange()
		{
			Lanrarex.Ixvario.UI.Grid.Grid pipes = member<Lanrarex.Ixvario.UI.Grid.Grid>(open("miPipeCircuits_Click", "pipesCC1"), "grid1");
			// To starts at 99, above both pipe numbers; From 2 then hides one of the two pipes.
			Assert.Equal(99m, session.Get(() => pipes.numericUpDownTo.Value));
			waitForSavedSettings();
			try
			{
				session.Run(() => pipes.numericUpDownFrom.Value = 2);
				Assert.Equal(1, shownRows(pipes.gridControl1));
			}
			finally
			{
				waitForSavedSettings();
				session.Run(() => pipes.numericUpDownFrom.Value = 1);
				waitForSavedSettings();
			}
		}

		[Fact]
		public void AddSowOpensOnTheChosenPenAndCountsTheSowInIt()
		{
			Control screen = open("miPens_Click", "penCC1");
			Xceed.Grid.GridControl pens = grid(screen);
			// Pen 6 is made the current row so the dialog opens on it, as the assertion on
			// shownPen checks.
			session.Run(() => pens.CurrentRow = pens.DataRows.Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["Id"].Value == 6));
			decimal shownPen = 0;
			withDialog<Lanrarex.Ixvario.UI.Dialog.AddSowDialog>(screen, "button1_Click", dialog =>
			{
				shownPen = member<NumericUpDown>(dialog, "numPen").Value;
				member<TextBox>(dialog, "txtSowId").Text = "1003";
				call(dialog, "btnOK_Click");
			});
			Assert.Equal(6m, shownPen);
			Assert.Equal(3, heldValue("Pen", "Id", 6, "NoOfSows"));
		}

		/// <summary>Add sow refuses an id with an illegal character between legal ones and puts no sow in the pen.</summary>
		[Fact]
		public void AddSowRefusesAnIdWithAnIllegalCharacterInside()
		{
			Control screen = open("miPens_Click", "penCC1");
			Xceed.Grid.GridControl pens = grid(screen);
			session.Run(() => pens.CurrentRow = pens.DataRows.Cast<Xceed.Grid.DataRow>().First(row => (int)row.Cells["Id"].Value == 6));
			// withDialog is not used here: the OK press itself opens a modal message box, so it
			// too goes through BeginInvoke and the boxes are closed while polling.
			IAsyncResult shown = session.Form.BeginInvoke(new MethodInvoker(() => call(screen, "button1_Click")));
			Lanrarex.Ixvario.UI.Dialog.AddSowDialog dialog = null;
			for (int i = 0; i < 100 && dialog == null; i++)
			{
				Thread.Sleep(100);
				dialog = session.Get(() => Application.OpenForms.OfType<Lanrarex.Ixvario.UI.Dialog.AddSowDialog>().FirstOrDefault(f => f.Visible));
			}
			Assert.NotNull(dialog);
			session.Run(() => member<TextBox>(dialog, "txtSowId").Text = "10#3");
			IAsyncResult ok = session.Form.BeginInvoke(new MethodInvoker(() => call(dialog, "btnOK_Click")));
			bool refused = false;
			for (int i = 0; i < 300 && !ok.IsCompleted; i++)
			{
				Thread.Sleep(100);
				session.Run(() =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
					{
						refused = true;
						box.Close();
					}
				});
			}
			// A refused OK leaves the dialog open, so Cancel closes it and lets the button handler
			// return.
			session.Run(() => { if (dialog.Visible) call(dialog, "btnCancel_Click"); });
			Assert.True(shown.AsyncWaitHandle.WaitOne(10000), "the dialog is still open");
			Assert.True(refused);
			Assert.False(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).ContainsKey("10#3"));
		}

		[Fact]
		public void DeleteSowListsTheSowsOfTheChosenPenAndTakesTheChosenOneOut()
		{
			Control screen = open("miPens_Click", "penCC1");
			string[] left = null;
			try
			{
				withDialog<Lanrarex.Ixvario.UI.Dialog.DeleteSowDialog>(screen, "btnDeleteSow_Click", dialog =>
				{
					ListBox sows = member<ListBox>(dialog, "listBoxSows");
					// The pen number is set first so the list shows pen 6's sows before 1002 is
					// picked.
					member<NumericUpDown>(dialog, "numPen").Value = 6;
					sows.SelectedItem = sows.Items.Cast<Sow>().Single(sow => sow.SowId == "1002");
					call(dialog, "btnDelete_Click");
					left = sows.Items.Cast<Sow>().Select(sow => sow.SowId).ToArray();
					call(dialog, "btnClose_Click");
				});
				Assert.Contains("1001", left);
				Assert.DoesNotContain("1002", left);
				Assert.False(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).ContainsKey("1002"));
				// The held NoOfSows must follow the removal and equal the number of sows left in
				// SowHT.
				Assert.Equal(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).Count, heldValue("Pen", "Id", 6, "NoOfSows"));
				// The open pen screen counts them too.
				Assert.Equal(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).Count, shownSows(screen, 6));
			}
			finally
			{
				// Puts sow 1002 back into pen 6, where other tests, such as the sow search, expect
				// it.
				ClientObjectHolder.Instance.insertSow((Pen)held("Pen", "Id", 6), "1002");
			}
		}

		[Fact]
		public void MoveSowMovesTheChosenSowToTheOtherPen()
		{
			Control screen = open("miPens_Click", "penCC1");
			string[] inPen5 = null;
			try
			{
				withDialog<Lanrarex.Ixvario.UI.Dialog.MoveSowDialog>(screen, "btnAddSows_Click", dialog =>
				{
					Xceed.SmartUI.Controls.OptionList.SmartOptionList from = member<Xceed.SmartUI.Controls.OptionList.SmartOptionList>(dialog, "smartOptionList1");
					Xceed.SmartUI.Controls.OptionList.SmartOptionList to = member<Xceed.SmartUI.Controls.OptionList.SmartOptionList>(dialog, "smartOptionList2");
					// The left list is pen 6 and the right list pen 5; sow 1001 goes from left to
					// right.
					member<NumericUpDown>(dialog, "numericUpDown1").Value = 6;
					member<NumericUpDown>(dialog, "numericUpDown2").Value = 5;
					from.SelectedItem = from.Items.Cast<Xceed.SmartUI.SmartItem>().Single(item => item.Text == "1001");
					call(dialog, "btnMoveFromLeftToRight_Click");
					inPen5 = to.Items.Cast<Xceed.SmartUI.SmartItem>().Select(item => item.Text).ToArray();
					call(dialog, "btnClose_Click");
				});
				Assert.Equal(new[] { "1001" }, inPen5);
				Assert.True(((Hashtable)heldValue("Pen", "Id", 5, "SowHT")).ContainsKey("1001"));
				Assert.False(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).ContainsKey("1001"));
				// Pen 5 then holds exactly the moved sow, so it starts this test without sows.
				Assert.Equal(1, heldValue("Pen", "Id", 5, "NoOfSows"));
				Assert.Equal(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).Count, heldValue("Pen", "Id", 6, "NoOfSows"));
				// The pen screen, opened again, counts the sows of both pens.
				open("miPens_Click", "penCC1");
				Assert.Equal(1, shownSows(screen, 5));
				Assert.Equal(((Hashtable)heldValue("Pen", "Id", 6, "SowHT")).Count, shownSows(screen, 6));
			}
			finally
			{
				// The indexer gives null when the move did not reach the server; otherwise the sow
				// goes back to pen 6 through updateSow.
				Sow sow = (Sow)((Hashtable)heldValue("Pen", "Id", 5, "SowHT"))["1001"];
				if (sow != null)
				{
					sow.PenId = 6;
					ClientObjectHolder.Instance.updateSow(sow);
				}
			}
		}

		[Fact]
		public void SowSearchNamesThePenThatHoldsTheSow()
		{
			Control screen = open("miPens_Click", "penCC1");
			string found = null;
			withDialog<Lanrarex.Ixvario.UI.Dialog.SowSearchDialog>(screen, "btnSowSearch_Click", dialog =>
			{
				member<TextBox>(dialog, "txtSowId").Text = "1002";
				call(dialog, "btnSearch_Click");
				found = member<Label>(dialog, "lblResult").Text;
				call(dialog, "btnClose_Click");
			});
			// The label names the pen as "Pen: " and its number; sow 1002 is kept in pen 6.
			Assert.Equal("Pen: 6", found);
		}

		[Fact]
		public void PensShowOnlyThePensInTheFromToRange()
		{
			Lanrarex.Ixvario.UI.Grid.Grid pens = member<Lanrarex.Ixvario.UI.Grid.Grid>(open("miPens_Click", "penCC1"), "grid1");
			waitForSavedSettings();
			try
			{
				// From 3 with the default To leaves pens 3 to 6, four rows.
				session.Run(() => pens.numericUpDownFrom.Value = 3);
				Assert.Equal(4, shownRows(pens.gridControl1));
			}
			finally
			{
				waitForSavedSettings();
				session.Run(() => pens.numericUpDownFrom.Value = 1);
				waitForSavedSettings();
			}
		}

		[Fact]
		public void MixesShowTheFirstMixAndSaveAnEditedComponentAmount()
		{
			Control screen = open("miMixes_Click", "mixesCC1");
			Xceed.Grid.GridControl components = grid(screen);
			Assert.Equal(4, shownRows(components));
			type(components, 0, "ComponentAmount", "45");
			int mix = session.Get(() => EntityHolder.Instance.M_Mixes.MixId);
			// The component id of the first row keys the mix's MixesConsistOfHT, so it finds the
			// edited line.
			object component = session.Get(() => components.DataRows[0].Cells["FK_Component_ID"].Value);
			Hashtable lines = (Hashtable)heldValue("Mixes", "MixId", mix, "MixesConsistOfHT");
			// The total box then shows the sum over all of the mix's lines, formatted with "N" as
			// the box shows it.
			Assert.Equal(45.0, ((MixesConsistOf)lines[component]).ComponentAmount);
			// The total follows the edit, and every slice of the pie shows its component's colour.
			Assert.Equal(lines.Values.Cast<MixesConsistOf>().Sum(l => l.ComponentAmount).ToString("N"), text(screen, "txtTotal"));
			SoftwareFX.ChartFX.Chart pie = session.Get(() => member<Lanrarex.Ixvario.UI.Chart.Chart>(screen, "chart1").chartfx);
			// Only lines with an amount above zero get a slice, in list order, so slice i must
			// have the colour of the component of the i-th such line.
			int[] colours = session.Get(() => EntityHolder.Instance.M_MixesConsistOfList_Adv.Cast<MixesConsistOf>().Where(l => l.ComponentAmount > 0)
				.Select(l => (int)heldValue("Component", "Id", l.FK_Component_ID, "Color")).ToArray());
			Assert.Equal(colours, session.Get(() => Enumerable.Range(0, colours.Length).Select(i => pie.Point[i].Color.ToArgb()).ToArray()));
		}

		[Fact]
		public void CurvesShowTheFirstCurveAndSaveAnEditedPoint()
		{
			Control screen = open("miCurves_Click", "curvesCC1");
			Assert.Equal(heldValue("Curve", "Id", 1, "Name"), text(screen, "txtName"));
			Xceed.Grid.GridControl points = grid(screen, "gridFixedFix");
			Assert.Equal(2, shownRows(points));
			type(points, 1, "KgPerDay", "1");
			// Row 1 of the point grid is curve point 2.
			Assert.Equal(1.0, heldValue("CurvePoint", "Id", 2, "KgPerDay"));
		}

		/// <summary>
		/// Calculate points on Finishers from 30 kg to 110 kg at 1 kg a day, a point every 10 days, on
		/// basic curve 1: the grid and the held curve show days 1 to 81 by 10, from 30 kg rising to
		/// 110 kg, and the server keeps the basic curve with the curve. Every 40 days then, the grid
		/// shows days 1, 41 and 81 alone. Weaners, with no basic curve, then shows none, and leaving
		/// Curves gives it none; back in Curves, Finishers shows its own.
		/// </summary>
		[Fact]
		public void CurvesCalculatePointsFromTheStartWeightToTheEndWeight()
		{
			Control screen = open("miCurves_Click", "curvesCC1");
			session.Run(() =>
			{
				// Index 1 of the curve combo is curve 2, Finishers, and index 0 of the basic curve
				// combo is curve 1.
				member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(screen, "cbCurveNo").SelectedIndex = 1;
				member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(screen, "cbBasicCurve").SelectedIndex = 0;
				member<TextBox>(screen, "txtStartWeight").Text = "30";
				member<TextBox>(screen, "txtEndWeight").Text = "110";
				member<TextBox>(screen, "txtDailyWeightIncrease").Text = "1";
				member<TextBox>(screen, "txtDaysBetweenPoints").Text = "10";
				call(screen, "btnCalculateFields_Click");
			});
			Xceed.Grid.GridControl points = grid(screen, "gridFixedFix");
			Func<object[]> days = () => session.Get(() => points.DataRows.Cast<Xceed.Grid.DataRow>().Select(row => row.Cells["DayNo"].Value).ToArray());
			// From 30 to 110 kg at 1 kg a day takes 80 days; a point every 10 days from day 1
			// gives days 1, 11 and so on to 81, nine points.
			Assert.Equal(Enumerable.Range(0, 9).Select(i => (object)(1 + 10 * i)).ToArray(), days());
			double[] weights = ((Curve)held("Curve", "Id", 2)).CurvePointHT.Values.Cast<CurvePoint>().OrderBy(p => p.DayNo).Select(p => p.Weight).ToArray();
			Assert.Equal(new[] { 30.0, 110.0 }, new[] { weights.First(), weights.Last() });
			// The ordered weights equal the distinct ones only if they rise strictly from point to
			// point.
			Assert.Equal(weights.OrderBy(w => w), weights.Distinct());
			// The basic curve reaches the server some time after the calculation, so it is polled
			// for up to five seconds.
			for (int i = 0; i < 50 && ((Curve)held("Curve", "Id", 2)).BasicCurve_GUI != 1; i++)
				Thread.Sleep(100);
			Assert.Equal(1, ((Curve)held("Curve", "Id", 2)).BasicCurve_GUI);
			session.Run(() =>
			{
				member<TextBox>(screen, "txtDaysBetweenPoints").Text = "40";
				call(screen, "btnCalculateFields_Click");
			});
			// Every 40 days from day 1 gives 1, 41 and 81 within the 80 days.
			Assert.Equal(new object[] { 1, 41, 81 }, days());
			Func<string> basicCurve = () => session.Get(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(screen, "cbBasicCurve").Text);
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(screen, "cbCurveNo").SelectedIndex = 0);
			Assert.Equal("", basicCurve());
			open("miMixes_Click", "mixesCC1");
			// The half second gives the save made on leaving Curves time to reach the server
			// before it is read.
			Thread.Sleep(500);
			Assert.Equal(0, ((Curve)held("Curve", "Id", 1)).BasicCurve_GUI);
			open("miCurves_Click", "curvesCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(screen, "cbCurveNo").SelectedIndex = 1);
			Assert.Equal("1", basicCurve());
		}

		/// <summary>After Plant 1's, the mineral plant's Mixes and Curves show its own rows, its Mill silo none.</summary>
		[Fact]
		public void MixesCurvesAndMillSiloOfTheMineralPlantShowNoneOfPlant1()
		{
			// Plant 1's screens are opened first so that each holds Plant 1's data when the plant
			// changes.
			open("miMixes_Click", "mixesCC1");
			open("miCurves_Click", "curvesCC1");
			open("miMillSilo_Click", "millSilo");
			session.LogIn("Mineral plant");
			Assert.Equal(3, shownRows(grid(open("miMixes_Click", "mixesCC1"))));
			// The mineral plant shows three rows in the first mix's grid, one point in the first
			// curve's grid and an empty mill silo screen.
			Assert.Equal(1, shownRows(grid(open("miCurves_Click", "curvesCC1"), "gridFixedFix")));
			Control silo = open("miMillSilo_Click", "millSilo");
			Assert.Equal("", text(silo, "txtName"));
			Assert.Equal(0, shownRows(grid(silo)));
		}

		[Fact]
		public void ReferencesShowTheReferencesAndSaveAnEditedReference()
		{
			Xceed.Grid.GridControl references = grid(open("miReferences_Click", "referencesCC1"));
			Assert.Equal(2, shownRows(references));
			type(references, 1, "Name", "Trial 2");
			// References are found by ReferenceNo; grid row 1 is reference 2.
			Assert.Equal("Trial 2", heldValue("Reference", "ReferenceNo", 2, "Name"));
		}

		[Fact]
		public void BackReopensTheSectionMixCurveAndProgramProcessLastSeen()
		{
			Control sections = open("miSections_Click", "sectionCC1");
			Control mixes = open("miMixes_Click", "mixesCC1");
			Control curves = open("miCurves_Click", "curvesCC1");
			Control processes = open("miProgramProcesses_Click", "programProcessesCC1");
			// The selections are made in reverse order of opening, each screen reopened first;
			// index 1 is the second entry, the one with id 2.
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(processes, "multiColumnCombo1").SelectedIndex = 1);
			open("miCurves_Click", "curvesCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(curves, "cbCurveNo").SelectedIndex = 1);
			open("miMixes_Click", "mixesCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(mixes, "cbMixes").SelectedIndex = 1);
			open("miSections_Click", "sectionCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(sections, "cbSection").SelectedIndex = 1);
			// Pens is opened last, so each Back item must bring its screen back from another one.
			open("miPens_Click", "penCC1");

			open("miBackSection_Click", "sectionCC1");
			Assert.Equal(heldValue("Section", "Id", 2, "Name"), text(sections, "txtName"));
			open("miBackMix_Click", "mixesCC1");
			Assert.Equal(heldValue("Mixes", "MixId", 2, "Name"), text(mixes, "txtName"));
			open("miBackCurve_Click", "curvesCC1");
			Assert.Equal(heldValue("Curve", "Id", 2, "Name"), text(curves, "txtName"));
			open("miBackProgramprocess_Click", "programProcessesCC1");
			Assert.Equal("Evening feeding", text(processes, "txtName"));
		}
	}
}
