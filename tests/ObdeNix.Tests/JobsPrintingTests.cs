using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FarmInterfaces;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.FarmDatabase;
using Lanrarex.Ixvario.UI.Grid.Print;
using Lanrarex.Ixvario.UI.OverviewDB;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX.EditControls;
using NineRays.Reporting.Components;
using NineRays.Reporting.View;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.CheckedListBox;
using Xceed.SmartUI.Controls.TreeView;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The Print menu and tool of the main window, the Print buttons of the farm database window and
	/// the overview's print. A main window entry opens the print dialog (modal), whose Preview shows
	/// the pages in the preview window (modal too) and whose Print sends them to the default printer;
	/// the reports of the other windows open their preview, whose Print asks for the printer first.
	/// Paper is checked on the PDF the CUPS PDF printer makes (pdftotext).
	/// </summary>
	[Collection("PlantSession")]
	public class JobsPrintingTests : IDisposable
	{
		private readonly PlantSession session;
		private readonly PLANT_TYPE plantType;

		public JobsPrintingTests(PlantSession session)
		{
			this.session = session;
			session.LogIn("Plant 1");
			plantType = session.Get(() => ClientObjectHolder.Instance.Plant_type);
		}

		public void Dispose()
		{
			session.Run(() =>
			{
				// A job that failed may have left its modal windows open: the latest first.
				foreach (Form window in Windows().Where(f => f.Modal).Reverse())
					window.Close();
				foreach (Form window in Windows().Where(f => f is FarmMain || f is OverviewDBMain))
					window.Close();
				ClientObjectHolder.Instance.Plant_type = plantType;
			});
		}

		// ---- Print menu of the main window ----

		[Fact]
		public void PensPrintPutsTheChosenPensOnLandscapePaper()
		{
			string pdf = Paper("miPensPrint_Click", dialog =>
			{
				((IntegerUpDown)Member(dialog, "iudFrom")).Value = 2;
				((IntegerUpDown)Member(dialog, "iudTo")).Value = 3;
			}, "Pen 2", "Pen 3");
			Assert.DoesNotContain("Pen 1", Tool("pdftotext", pdf + " -"));
			Assert.Contains("841 x 595", Tool("pdfinfo", pdf));
		}

		[Fact]
		public void SectionsPrintPreviewShowsTheChosenSections()
		{
			Assert.Equal(new object[] { "Weaners east", "Finishers north" }, Preview("miSectionsPrint_Click", To(2), "Name"));
		}

		[Fact]
		public void SectionSiloPrintPreviewShowsTheSectionSilos()
		{
			Assert.Equal(new object[] { "Section silo east" }, Preview("miSectionSiloPrint_Click", null, "Name"));
		}

		[Fact]
		public void PipesPrintPreviewShowsTheChosenPipes()
		{
			Assert.Equal(new object[] { "Pipe 1", "Pipe 2" }, Preview("miPipeCircuitsPrint_Click", Specific(1, 2), "Name"));
		}

		[Fact]
		public void ComponentsPrintPreviewShowsTheChosenComponents()
		{
			Assert.Equal(new object[] { "Wheat", "Soy meal" }, Preview("miComponentsPrint_Click", Specific(2, 3), "Name"));
		}

		[Fact]
		public void DeliveryPlantOutletPrintPreviewShowsTheOutletsOfThePlant()
		{
			Assert.Equal(new object[] { 40, 85 }, Preview("miDeliveryPlantOutletPrint_Click", null, "DistanceInDiscsToOutlet"));
		}

		[Fact]
		public void FeedhopperPrintPreviewShowsTheFeedhoppers()
		{
			Assert.Equal(new object[] { 1 }, Preview("miFeedhopperPrint_Click", null, "Id"));
		}

		[Fact]
		public void SiloPrintPreviewShowsTheSilos()
		{
			Assert.Equal(new object[] { "Silo 1", "Silo 2", "Silo 3", "Mineral tank", "Vitamin tank" }, Preview("miSiloPrint_Click", null, "Name"));
		}

		[Fact]
		public void MillSiloPrintPreviewShowsTheMixSilos()
		{
			Assert.Equal(new object[] { 1 }, Preview("miMillSiloPrint_Click", null, "MixsiloId"));
		}

		[Fact]
		public void DfMixSiloPrintPreviewShowsTheMixSilos()
		{
			Assert.Equal(new object[] { 1 }, Preview("miDF_MixSiloPrint_Click", null, "MixsiloId"));
		}

		[Fact]
		public void MixesPrintPreviewShowsTheChosenMixes()
		{
			Assert.Equal(new object[] { "Weaner mix", "Finisher mix" }, Preview("miMixesPrint_Click", To(2), "Name"));
		}

		[Fact]
		public void CurvesPrintPreviewShowsTheChosenCurves()
		{
			Assert.Equal(new object[] { "Weaners", "Finishers" }, Preview("miCurvesPrint_Click", To(2), "Name"));
		}

		[Fact]
		public void ProgramProcessesPrintPutsTheChosenProcessOnPaper()
		{
			string pdf = Paper("miProgramProcessesPrint_Click", null, "Morning feeding");
			Assert.DoesNotContain("Evening feeding", Tool("pdftotext", pdf + " -"));
		}

		/// <summary>A grid longer than a landscape page goes on on the next page, each page ending in its footer.</summary>
		[Fact]
		public void ProgramProcessesPrintGoesOnOnTheNextPageAboveTheFooter()
		{
			string pdf = Paper("miProgramProcessesPrint_Click", To(2), "Morning feeding", "Evening feeding");
			string text = Tool("pdftotext", "-layout " + pdf + " -");
			// Gone, so that the next print test does not take it for its own (it holds the first process too).
			File.Delete(pdf);
			string[] pages = text.Split('\f').Where(page => page.Trim() != "").ToArray();
			Assert.True(pages.Length > 1);
			// The footer line (date, time and page number) is the lowest text of every page.
			Assert.All(pages, page => Assert.Matches(@"^\s*" + DateTime.Now.ToShortDateString() + @"\s.*Page: \d+$", page.Trim('\n').Split('\n').Last()));
		}

		/// <summary>The preview's own print button puts the pages it shows on paper.</summary>
		[Fact]
		public void ProgramProcessesPreviewPrintPutsTheProcessOnPaper()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miProgramProcessesPrint_Click"));
			PreviewFrame frame = Open<PreviewFrame>(() => ((Button)Member(dialog, "btnPreview")).PerformClick());
			// The user presses print once the preview shows the pages, which it prints through its own controller.
			PrintDocument document = (PrintDocument)Member(frame, "printDocument");
			for (int i = 0; i < 300 && !session.Get(() => document.PrintController.IsPreview); i++)
				Thread.Sleep(100);
			Printed(() => session.Run(((Button)Member(frame, "btnPrint")).PerformClick), "Program processes", "Morning feeding");
			Closes(frame, ((Button)Member(frame, "btnClose")).PerformClick);
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
		}

		[Fact]
		public void ProgramProcessTimesPrintPreviewShowsTheLoggedRuns()
		{
			Assert.Equal(new object[] { "Morning feeding", "Evening feeding" }, Preview("miTimesPrint_Click", null, "Name"));
		}

		[Fact]
		public void ScalesPrintPreviewShowsTheChosenScales()
		{
			Assert.Equal(new object[] { "Mixing tank 1", "Mixing tank 2" }, Preview("miScalesPrint_Click", To(2), "Column1"));
		}

		[Fact]
		public void ContentsPrintPreviewShowsTheChosenSegmentsBatches()
		{
			session.Click("miContentsOfTank_Click");
			string shown = null;
			Assert.Equal(new object[] { 5 }, Preview("miContentsOfTankPrint_Click", dialog =>
			{
				MultiColumnCombo segments = (MultiColumnCombo)Member(dialog, "comboChooseOneSpecific");
				shown = segments.Text;
				segments.Value = PIPE_SEGMENT_TYPE.PIPE;
			}, "BatchNo"));
			// The combo showed the first segment type by its text.
			Assert.Equal("Scale", shown);
		}

		[Fact]
		public void EventsPrintOfTodayStartsToday()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miEventsPrint_Click"));
			// The picker's own value: today, at the time of day it was opened.
			session.Run(() => ((DateTimePicker)Member(dialog, "dtpFromDate")).Value = DateTime.Now);
			string title = null;
			Preview(dialog, frame => title = ((HeaderLine)((MyHeader)Member(Member(frame, "printDocument"), "header")).HeaderLines[0]).Key);
			Assert.Contains("(" + DateTime.Today.ToShortDateString() + " - " + DateTime.Today.AddDays(1).ToShortDateString() + ")", title);
			// Today's events are printed, none of the days before.
			Assert.Equal(new object[] { 3 }, session.Get(() => VisibleCells(dialog, "Id")));
		}

		[Fact]
		public void InputOutputPrintOfAPlantWithoutIoListsDoesNothing()
		{
			// The farm's "Controller" plant has Input - output printing, but none of the IO lists.
			session.Run(() => ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.FARM);
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miInputOutputSettingsPrint_Click"));
			session.Run(() => ((Button)Member(dialog, "btnPreview")).PerformClick());
			Assert.Empty(session.Get(() => Windows().OfType<PreviewFrame>().ToArray()));
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
		}

		[Fact]
		public void FeedingValvesPrintPreviewShowsTheChosenValveGroups()
		{
			Assert.Equal(new object[] { "Group east", "Group west" }, Preview("miFeedValveGroupPrint_Click", To(2), "ValveGroupName"));
		}

		[Fact]
		public void RemoteScalesPrintPreviewShowsTheRemoteScales()
		{
			Assert.Equal(new object[] { "Remote tank A", "Remote tank B" }, Preview("miRemoteScalesPrint_Click", null, "Name"));
		}

		/// <summary>
		/// The prints title their columns, those of the detail rows too, and name what they print:
		/// no title is blank or a field's name. Input - output also with the analog inputs of a task.
		/// </summary>
		[Theory]
		[InlineData("Mill plant", "miMillSiloPrint_Click")]
		[InlineData("Plant 1", "miMixesPrint_Click")]
		[InlineData("Plant 1", "miSectionsPrint_Click")]
		[InlineData("Plant 1", "miScalesPrint_Click")]
		[InlineData("Plant 1", "miProgramProcessesPrint_Click")]
		[InlineData("Plant 1", "miComponentPerSectionPrint_Click")]
		[InlineData("Dry feeding plant", "miRemoteScalesPrint_Click")]
		[InlineData("Plant 1", "miInputOutputSettingsPrint_Click")]
		[InlineData("Plant 1", "miInputOutputSettingsPrint_Click", IO_SETTINGS_TYPE.ALL)]
		[InlineData("Plant 1", "miInputOutputSettingsPrint_Click", IO_SETTINGS_TYPE.SECTION_TEMPERATURE)]
		public void PrintTitlesItsColumns(string plant, string handler, IO_SETTINGS_TYPE? analogInOf = null)
		{
			session.LogIn(plant);
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, handler));
			if (analogInOf != null)
				session.Run(() =>
				{
					((MultiColumnCombo)Member(dialog, "comboChooseOneSpecific")).Value = analogInOf.Value;
					((RadioButton)Member(dialog, "rbAnIn")).Checked = true;
				});
			Func<System.Collections.IEnumerable, string[]> titles = columns => columns.Cast<Xceed.Grid.Column>().Where(column => column.Visible).Select(column => column.Title).ToArray();
			string[] header = null, printed = null;
			Preview(dialog, frame =>
			{
				header = ((MyHeader)Member(Member(frame, "printDocument"), "header")).HeaderLines.Cast<HeaderLine>().Select(line => line.Key).ToArray();
				Xceed.Grid.GridControl grid = dialog.GetGrid();
				Xceed.Grid.DetailGrid[] details = grid.DataRows.Cast<Xceed.Grid.DataRow>().SelectMany(row => row.DetailGrids.Cast<Xceed.Grid.DetailGrid>()).ToArray();
				Xceed.Grid.DetailGrid[] inner = details.SelectMany(detail => detail.DataRows.Cast<Xceed.Grid.DataRow>().SelectMany(row => row.DetailGrids.Cast<Xceed.Grid.DetailGrid>())).ToArray();
				printed = titles(grid.Columns).Concat(details.Concat(inner).SelectMany(detail => titles(detail.Columns))).ToArray();
			});
			Assert.DoesNotContain(header, line => line.StartsWith(" ("));
			Assert.All(printed, title => Assert.DoesNotMatch(@"^\s*$|^Id$|[a-z][A-Z]|_|[A-Za-z]\d$", title));
		}

		[Fact]
		public void SystemSettingsPrintPutsTheSettingsOnPaper()
		{
			Paper("miSystemSettingsPrint_Click", null, "Temperature refresh rate");
		}

		[Fact]
		public void ReferencesPrintPreviewShowsTheReferences()
		{
			Assert.Equal(new object[] { "Standard", "Trial" }, Preview("miReferencesPrint_Click", null, "Name"));
		}

		[Fact]
		public void ComponentPerSectionPrintPreviewShowsTheComponentsOfTheChosenSection()
		{
			Assert.Equal(new object[] { "Soy meal", "Water" }, Preview("miComponentPerSectionPrint_Click", null, "Column2"));
		}

		[Fact]
		public void ExpectConsumptionOfComponentPrintPreviewShowsTheComponents()
		{
			Assert.Equal(new object[] { "Barley", "Wheat" }, Preview("miExpectConsumptionOfCompPrint_Click", null, "ComponentName"));
		}

		[Fact]
		public void ExpectConsumptionOfMixPrintPreviewShowsTheMixes()
		{
			Assert.Equal(new object[] { "Weaner mix", "Finisher mix" }, Preview("miExpectConsumptionOfMixPrint_Click", null, "MixName"));
		}

		[Fact]
		public void ExpectCriticalStockOfComponentPrintPreviewShowsTheComponents()
		{
			Assert.Equal(new object[] { "Barley", "Soy meal" }, Preview("miExpectCriticalStockOfCompPrint_Click", null, "ComponentName"));
		}

		[Fact]
		public void ExpectCriticalStockOfMixPrintPutsTheMixesOnPaper()
		{
			Paper("miExpectCriticalStockOfMixPrint_Click", null, "Weaner mix", "Sow mix");
		}

		[Fact]
		public void VentilationPrintPreviewShowsTheCurveOfTheChosenRoom()
		{
			session.LogIn("Stable ventilation");
			session.Run(() => Invoke(session.Form, "btnV_Click", session.Field<object>("btnV1"), EventArgs.Empty));
			session.Click("miV_TemperatureCurve_Click");
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miV_Print_Click", session.Field<object>("miV_TemperatureCurvePrint"), null));
			session.Run(() => ((NumericUpDown)Member(dialog, "numRoomNo")).Value = 2);
			Preview(dialog, null);
			Assert.Equal(new object[] { (short)1, (short)60 }, session.Get(() => VisibleCells(dialog, "Day")));
		}

		[Fact]
		public void VentilationPrintPutsItsTitleAndEveryColumnOfTheRoomsPressureOnPaper()
		{
			session.LogIn("Stable ventilation");
			session.Run(() => Invoke(session.Form, "btnV_Click", session.Field<object>("btnV1"), EventArgs.Empty));
			string title = session.Get(() => session.Field<SmartItem>("miV_PressurePrint").Text);
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miV_Print_Click", session.Field<object>("miV_PressurePrint"), null));
			string pdf = Printed(() => Closes(dialog, ((Button)Member(dialog, "btnPrint")).PerformClick), title + " - ");
			// The widest V_ rows: room 2's pressure from Pid to TempCold, the last column.
			Assert.Matches(@"(?m)^2\s+2\s+15\s+25\s+10\s+40\s+20\s+30\s+5\s+24\s+14\s*$", Tool("pdftotext", "-layout " + pdf + " -"));
		}

		/// <summary>Print > Input-Output puts the I/O of the chosen kind on paper: the plant's digital inputs.</summary>
		[Fact]
		public void InputOutputPrintPutsTheIoOfTheChosenKindOnPaper()
		{
			PrintEntityDialog printed = null;
			Paper("miInputOutputSettingsPrint_Click", dialog =>
			{
				printed = dialog;
				((RadioButton)Member(dialog, "rbDiIn")).Checked = true;
			}, "Input - output", "Silo 1 alarm");
			Assert.Equal(new object[] { "Silo 1 alarm", "Silo 2 alarm", "Section 1 water meter" }, session.Get(() => VisibleCells(printed, "Name")));
		}

		/// <summary>The I/O tasks Print > Input-Output offers to choose from.</summary>
		private object[] IoTasks()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miInputOutputSettingsPrint_Click"));
			object[] tasks = session.Get(() => ((System.Collections.IList)((MultiColumnCombo)Member(dialog, "comboChooseOneSpecific")).DataSource)
				.Cast<System.Collections.DictionaryEntry>().Select(entry => entry.Key).ToArray());
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
			return tasks;
		}

		[Fact]
		public void InputOutputPrintOffersTheInputOutputTasksOfThePlant()
		{
			object[] tasks = IoTasks();
			Assert.Equal(11, tasks.Length);
			Assert.Contains("Pipe circuit valves", tasks);
		}

		[Fact]
		public void InputOutputPrintOfTheMineralPlantOffersItsTasks()
		{
			session.LogIn("Mineral plant");
			Assert.Equal(new object[] { "Components", "Scales" }, IoTasks());
		}

		[Fact]
		public void InputOutputPrintOfTheDryFeedingPlantOffersItsTasks()
		{
			session.LogIn("Dry feeding plant");
			object[] tasks = IoTasks();
			Assert.Equal(17, tasks.Length);
			Assert.Contains("Section silos", tasks);
			Assert.Contains("Delivery plant 2", tasks);
		}

		[Theory]
		[InlineData("miCurves_Click", EntityType.CURVE)]
		[InlineData("miComponentPerSection_Click", EntityType.ComponentPerSection)]
		[InlineData("miSectionSilo_Click", EntityType.SectionSilo)]
		public void ToolPrintPrintsTheActiveScreen(string screen, EntityType printed)
		{
			session.Click(screen);
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "toolPrint_Click"));
			Assert.Equal(printed, session.Get(() => (EntityType)Member(dialog, "entitytype")));
			Closes(dialog, dialog.Close);
		}

		// ---- Farm database window and overview ----

		[Fact]
		public void FarmDatabasePrintPutsTheShownRowsUnderTheirHeadingsOnPaper()
		{
			ConsumptionOfComponentCC screen = session.Get(() =>
			{
				FarmMain farm = OpenFarmDatabase();
				Invoke(farm, "miConsumptionOfComponent_Click");
				ConsumptionOfComponentCC shown = (ConsumptionOfComponentCC)Member(farm, "consumptionOfComponentCC");
				shown.farmDatabaseHeader1.cbFarms.Value = "1";
				shown.farmDatabaseHeader1.btnExecute.PerformClick();
				return shown;
			});
			PreviewForm preview = Open<PreviewForm>(() => screen.farmDatabaseHeader1.btnPrint.PerformClick());
			// The report's line under the headings: each value under its own column.
			string[][] lines = session.Get(() => ReportLines((ReportGenerator)Member(FarmMain.Instance, "reportGenerator1")));
			string[] headings = lines.First(line => line.Contains("CompName"));
			string[] first = lines[Array.IndexOf(lines, headings) + 1];
			Assert.Equal("Barley", first[Array.IndexOf(headings, "CompName")]);
			Assert.Equal("820", first[Array.IndexOf(headings, "SumKg")]);
			PaperOfReport(preview, "Barley", "Wheat", "Soy meal");
		}

		[Fact]
		public void GroupReportCanHoldTheGroupPeriod()
		{
			PrintGroupReportCC report = session.Get(() =>
			{
				FarmMain farm = OpenFarmDatabase();
				Invoke(farm, "miGroupReport_Click");
				PrintGroupReportCC shown = (PrintGroupReportCC)Member(farm, "printGroupReportCC");
				((FarmDatabaseHeader)Member(shown, "farmDatabaseHeader1")).cbFarms.Value = "1";
				// The fifth report of the list is the group period.
				((CheckedListBox)Member(shown, "clbReportsToPrint")).SetItemChecked(4, true);
				return shown;
			});
			PreviewForm preview = Open<PreviewForm>(() => report.btnPrint.PerformClick());
			PaperOfReport(preview, "PigCount", "Barley", "Wheat");
		}

		[Fact]
		public void OverviewPrintPutsTheShownRowsOnPaper()
		{
			DataSuperCC feed = session.Get(() =>
			{
				ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.MASTER;
				OverviewDBMain main = OverviewDBMain.Instance;
				main.setData();
				main.Show();
				SmartTreeView tree = (SmartTreeView)Member(main, "treeViewStables");
				Invoke(main, "treeViewStables_ItemClick", tree, new SmartItemClickEventArgs(((Node)tree.Items[0]).Items[0].Items[0].Items[0]));
				return (DataSuperCC)Member(Member(main, "dataOverview"), "dataFeedCC");
			});
			string[] shown = session.Get(() => ((Lanrarex.Ixvario.UI.Grid.Grid)Member(feed, "grid1")).gridControl1.DataRows.Cast<Xceed.Grid.DataRow>()
				.Select(row => "" + row.Cells[0].Value).ToArray());
			Assert.NotEmpty(shown);
			PreviewForm preview = Open<PreviewForm>(() => Invoke(feed, "btnPrint_Click"));
			PaperOfReport(preview, shown);
		}

		// ---- helpers ----

		private static Action<PrintEntityDialog> To(int to)
		{
			return dialog => ((MultiColumnCombo)Member(dialog, "cbTo")).Value = to;
		}

		private static Action<PrintEntityDialog> Specific(int from, int to)
		{
			return dialog =>
			{
				((IntegerUpDown)Member(dialog, "iudFrom")).Value = from;
				((IntegerUpDown)Member(dialog, "iudTo")).Value = to;
			};
		}

		/// <summary>
		/// Opens a Print menu entry, chooses in its dialog, presses Preview and returns the given
		/// column of the rows printed, once the preview and the dialog are closed again.
		/// </summary>
		private object[] Preview(string handler, Action<PrintEntityDialog> choose, string column)
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, handler));
			if (choose != null)
				session.Run(() => choose(dialog));
			Preview(dialog, null);
			return session.Get(() => VisibleCells(dialog, column));
		}

		/// <summary>
		/// Presses Preview, checks that the preview window shows pages, reads it, and closes the
		/// preview and the dialog.
		/// </summary>
		private void Preview(PrintEntityDialog dialog, Action<PreviewFrame> read)
		{
			PreviewFrame frame = Open<PreviewFrame>(() => ((Button)Member(dialog, "btnPreview")).PerformClick());
			int pages = session.Get(() => Render((PrintDocument)Member(frame, "printDocument")));
			if (read != null)
				session.Run(() => read(frame));
			Closes(frame, ((Button)Member(frame, "btnClose")).PerformClick);
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
			Assert.True(pages > 0);
		}

		/// <summary>
		/// Opens a Print menu entry, chooses in its dialog and presses Print; returns the PDF the
		/// printer made, once its text holds the given texts.
		/// </summary>
		private string Paper(string handler, Action<PrintEntityDialog> choose, params string[] texts)
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, handler));
			if (choose != null)
				session.Run(() => choose(dialog));
			return Printed(() => Closes(dialog, ((Button)Member(dialog, "btnPrint")).PerformClick), texts);
		}

		/// <summary>Prints a report from its preview (confirming the printer), and closes the preview.</summary>
		private void PaperOfReport(PreviewForm preview, params string[] texts)
		{
			Printed(() =>
			{
				Form printer = Open<Form>(() => Invoke(preview, "Print"), form => !(form is PreviewForm) && Buttons(form).Any(b => b.Text == "OK"));
				Closes(printer, Buttons(printer).First(b => b.Text == "OK").PerformClick);
			}, texts);
			Closes(preview, preview.Close);
		}

		/// <summary>
		/// Runs a print job and waits for the PDF printer's file of it: the first PDF written since
		/// that holds all the texts (the printer is shared, so other jobs may land there too).
		/// </summary>
		private static string Printed(Action print, params string[] texts)
		{
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			DateTime start = DateTime.Now.AddSeconds(-1);
			print();
			for (int i = 0; i < 300; i++)
			{
				if (Directory.Exists(folder))
				{
					foreach (string pdf in Directory.GetFiles(folder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= start))
					{
						string text = Tool("pdftotext", pdf + " -");
						if (texts.All(text.Contains))
							return pdf;
					}
				}
				Thread.Sleep(100);
			}
			throw new Exception("no PDF in " + folder + " holds " + string.Join(", ", texts));
		}

		/// <summary>Runs a tool of poppler-utils on a file and returns what it writes.</summary>
		private static string Tool(string tool, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(tool, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		private static object[] VisibleCells(PrintEntityDialog dialog, string column)
		{
			return dialog.GetGrid().DataRows.Cast<Xceed.Grid.DataRow>().Where(r => r.Visible).Select(r => r.Cells[column].Value).ToArray();
		}

		/// <summary>The lines of a prepared report as its preview lays them out, each as its cells' texts.</summary>
		private static string[][] ReportLines(ReportGenerator report)
		{
			System.Collections.IEnumerable blocks = (System.Collections.IEnumerable)report.GetType().GetProperty("Blocks", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report, null);
			return blocks.Cast<object>().Select(block => (string[])Member(block, "Cells")).Where(cells => cells != null).ToArray();
		}

		/// <summary>The farm database window as the "Controller" node of farm 1 opens it.</summary>
		private static FarmMain OpenFarmDatabase()
		{
			FarmDatabaseCommunicator fdb = FarmDatabaseCommunicator.Instance;
			IFarmServiceInterface farmDB = fdb.getFarmDatabase(1);
			ClientObjectHolder.Instance.Plant_type = PLANT_TYPE.FARM;
			fdb.setFarmDatabase(farmDB);
			FarmMain farm = FarmMain.Instance;
			farm.setData();
			farm.Show();
			return farm;
		}

		private T Open<T>(Action start) where T : Form
		{
			return Open<T>(start, form => true);
		}

		/// <summary>
		/// Starts a job that opens a modal window of type T and returns the window once it is open;
		/// the job's own call goes on inside the window's message loop.
		/// </summary>
		private T Open<T>(Action start, Func<T, bool> which) where T : Form
		{
			Exception error = null;
			session.Form.BeginInvoke(new MethodInvoker(() => { try { start(); } catch (Exception e) { error = e; } }));
			for (int i = 0; i < 300; i++)
			{
				if (error != null)
					throw new Exception("the job failed: " + error, error);
				T form = session.Get(() => Windows().OfType<T>().FirstOrDefault(f => f.Visible && which(f)));
				if (form != null)
					return form;
				Thread.Sleep(100);
			}
			throw new Exception(typeof(T).Name + " did not open");
		}

		/// <summary>Runs an action that ends a modal window, and waits until the window is gone.</summary>
		private void Closes(Form form, Action action)
		{
			session.Form.BeginInvoke(new MethodInvoker(action));
			for (int i = 0; i < 300 && session.Get(() => form.Visible); i++)
				Thread.Sleep(100);
			Assert.False(session.Get(() => form.Visible));
		}

		/// <summary>
		/// The open windows. A window opened or closed on another thread meanwhile changes the list
		/// under the reading (seen once in a run of the whole suite): it is read again then.
		/// </summary>
		private static Form[] Windows()
		{
			while (true)
			{
				try
				{
					return Application.OpenForms.Cast<Form>().ToArray();
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		private static Button[] Buttons(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => (c is Button ? new[] { (Button)c } : new Button[0]).Concat(Buttons(c))).ToArray();
		}

		private static object Member(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Calls a handler as its menu item, tool or button would (sender and event arguments, or none).</summary>
		private static void Invoke(object owner, string handler, params object[] args)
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

		/// <summary>Prints the document into page images, as the preview does; returns the page count.</summary>
		private static int Render(PrintDocument document)
		{
			PreviewPrintController controller = new PreviewPrintController();
			document.PrintController = controller;
			document.Print();
			return controller.GetPreviewPageInfo().Length;
		}
	}
}
