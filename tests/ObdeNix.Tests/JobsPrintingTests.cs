using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Dialog;
using Lanrarex.Ixvario.UI.Grid.Print;
using Lanrarex.Ixvario.UI.Util;
using Janus.Windows.GridEX.EditControls;
using Xceed.SmartUI.Controls.CheckedListBox;
using Xunit;

namespace ObdeNix.Tests
{
	/// <summary>
	/// The Print menu and toolbar: each job opens the print dialog (modal), whose Preview shows the
	/// pages in the preview window (modal too) and whose Print sends them to the default printer.
	/// </summary>
	[Collection("PlantSession")]
	public class JobsPrintingTests
	{
		private readonly PlantSession session;

		public JobsPrintingTests(PlantSession session)
		{
			this.session = session;
		}

		[Fact]
		public void PensPrintPreviewShowsTheChosenPensOfTheScreensGrid()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miPensPrint_Click"));
			session.Run(() =>
			{
				((IntegerUpDown)Member(dialog, "iudFrom")).Value = 2;
				((IntegerUpDown)Member(dialog, "iudTo")).Value = 3;
			});
			Assert.Equal(new[] { "Pen 2", "Pen 3" }, Preview(dialog, "Name"));
		}

		[Fact]
		public void EventsPrintPreviewFetchesTheEventsOfThePeriodAndGroups()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miEventsPrint_Click"));
			session.Run(() =>
			{
				((DateTimePicker)Member(dialog, "dtpFromDate")).Value = DateTime.Today.AddDays(-1);
				((ComboBox)Member(dialog, "cbPeriod")).SelectedItem = "2";
				((CheckedListBoxItem)((SmartCheckedListBox)Member(dialog, "clbShowColumn")).Items["MANUAL_OPERATIONS"]).Checked = false;
			});
			// Yesterday's manual operation is left out; today's operation status is in.
			Assert.Equal(new object[] { 3 }, Preview(dialog, "Id"));
		}

		[Fact]
		public void ContentsPrintPreviewShowsTheChosenSegmentsBatches()
		{
			session.Click("miContentsOfTank_Click");
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miContentsOfTankPrint_Click"));
			session.Run(() => ((MultiColumnCombo)Member(dialog, "comboChooseOneSpecific")).Value = PIPE_SEGMENT_TYPE.PIPE);
			Assert.Equal(new object[] { 5 }, Preview(dialog, "BatchNo"));
		}

		[Fact]
		public void MixesPrintSendsTheChosenMixesToThePrinter()
		{
			int jobs = PrinterJobs();
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miMixesPrint_Click"));
			session.Run(() => ((MultiColumnCombo)Member(dialog, "cbTo")).Value = 2);
			Closes(dialog, () => ((Button)Member(dialog, "btnPrint")).PerformClick());
			Assert.Equal(new object[] { "Weaner mix", "Finisher mix" }, session.Get(() => VisibleCells(dialog, "Name")));
			Assert.Equal(jobs + 1, PrinterJobs());
		}

		[Fact]
		public void VentilationPrintPreviewShowsTheCurveOfTheChosenRoom()
		{
			ClientObjectHolder coh = ClientObjectHolder.Instance;
			PLANT_TYPE type = coh.Plant_type;
			// Logged in to a ventilation plant as far as printing tells.
			coh.Plant_type = PLANT_TYPE.VENTILATION;
			try
			{
				session.Run(() => Invoke(session.Form, "btnV_Click", session.Field<object>("btnV1"), EventArgs.Empty));
				session.Click("miV_TemperatureCurve_Click");
				PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miV_Print_Click", session.Field<object>("miV_TemperatureCurvePrint"), null));
				session.Run(() => ((NumericUpDown)Member(dialog, "numRoomNo")).Value = 2);
				Assert.Equal(new object[] { (short)1, (short)60 }, Preview(dialog, "Day"));
			}
			finally
			{
				coh.Plant_type = type;
			}
		}

		[Fact]
		public void InputOutputPrintOffersTheInputOutputTasksOfThePlant()
		{
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "miInputOutputSettingsPrint_Click"));
			object[] tasks = session.Get(() => ((System.Collections.IList)((MultiColumnCombo)Member(dialog, "comboChooseOneSpecific")).DataSource)
				.Cast<System.Collections.DictionaryEntry>().Select(entry => entry.Key).ToArray());
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
			Assert.Equal(11, tasks.Length);
			Assert.Contains("Pipe circuits valves", tasks);
		}

		[Fact]
		public void ToolPrintPrintsTheActiveScreen()
		{
			session.Click("miCurves_Click");
			PrintEntityDialog dialog = Open<PrintEntityDialog>(() => Invoke(session.Form, "toolPrint_Click"));
			Assert.Equal(EntityType.CURVE, session.Get(() => (EntityType)Member(dialog, "entitytype")));
			Closes(dialog, dialog.Close);
		}

		/// <summary>
		/// Presses Preview and reads the pages the preview window shows; returns the given column of
		/// the rows printed, once both windows are closed again.
		/// </summary>
		private object[] Preview(PrintEntityDialog dialog, string column)
		{
			PreviewFrame frame = Open<PreviewFrame>(() => ((Button)Member(dialog, "btnPreview")).PerformClick());
			int pages = session.Get(() => Render((PrintDocument)Member(frame, "printDocument")));
			object[] rows = session.Get(() => VisibleCells(dialog, column));
			Closes(frame, ((Button)Member(frame, "btnClose")).PerformClick);
			Closes(dialog, ((Button)Member(dialog, "btnClose")).PerformClick);
			Assert.True(pages > 0);
			return rows;
		}

		private static object[] VisibleCells(PrintEntityDialog dialog, string column)
		{
			return dialog.GetGrid().DataRows.Cast<Xceed.Grid.DataRow>().Where(r => r.Visible).Select(r => r.Cells[column].Value).ToArray();
		}

		/// <summary>
		/// Starts a job that opens a modal window of type T and returns the window once it is open;
		/// the job's own call goes on inside the window's message loop.
		/// </summary>
		private T Open<T>(Action start) where T : Form
		{
			Exception error = null;
			session.Form.BeginInvoke(new MethodInvoker(() => { try { start(); } catch (Exception e) { error = e; } }));
			for (int i = 0; i < 300; i++)
			{
				if (error != null)
					throw new Exception("the job failed: " + error, error);
				T form = session.Get(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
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

		private static object Member(object owner, string name)
		{
			return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>Calls a handler as its menu item, tool or button would (sender and event arguments, or none).</summary>
		private static void Invoke(object owner, string handler, params object[] args)
		{
			MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			method.Invoke(owner, args.Length > 0 ? args : new object[method.GetParameters().Length]);
		}

		/// <summary>Prints the document into page images, as the preview does; returns the page count.</summary>
		private static int Render(PrintDocument document)
		{
			PreviewPrintController controller = new PreviewPrintController();
			document.PrintController = controller;
			document.Print();
			return controller.GetPreviewPageInfo().Length;
		}

		/// <summary>The jobs the printing system (CUPS) holds or has done.</summary>
		private static int PrinterJobs()
		{
			ProcessStartInfo start = new ProcessStartInfo("lpstat", "-W all -o");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process lpstat = Process.Start(start))
			{
				string output = lpstat.StandardOutput.ReadToEnd();
				lpstat.WaitForExit();
				return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
			}
		}
	}
}
