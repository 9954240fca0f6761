using System.Collections;
using System.Reflection;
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

		public JobsMasterDataTests(PlantSession session)
		{
			this.session = session;
		}

		private static T member<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>Starts the job and answers its screen, which must be the one showing.</summary>
		private Control open(string handler, string screen)
		{
			session.Click(handler);
			Control shown = session.Field<Control>(screen);
			Assert.True(session.Get(() => shown.Visible), screen + " is not shown");
			return shown;
		}

		private Xceed.Grid.GridControl grid(Control screen, string name = "grid1")
		{
			return member<Lanrarex.Ixvario.UI.Grid.Grid>(screen, name).gridControl1;
		}

		/// <summary>The rows the user sees.</summary>
		private int shownRows(Xceed.Grid.GridControl grid)
		{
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
			session.Run(() =>
			{
				Xceed.Grid.DataRow dataRow = grid.DataRows[row];
				Xceed.Grid.Cell cell = dataRow.Cells[field];
				cell.EnterEdit();
				TextBoxBase editor = null;
				foreach (Control control in grid.Controls)
					if (control.Visible && control is TextBoxBase)
						editor = (TextBoxBase)control;
				Assert.NotNull(editor);
				editor.Text = text;
				cell.LeaveEdit(true);
				dataRow.EndEdit();
			});
		}

		/// <summary>Types text into a box of the screen and presses Enter.</summary>
		private void enter(Control screen, string box, string text)
		{
			session.Run(() =>
			{
				TextBox textBox = member<TextBox>(screen, box);
				textBox.Text = text;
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
						if (property.PropertyType == typeof(Hashtable) && property.GetIndexParameters().Length == 0)
							candidates.AddRange(((Hashtable)property.GetValue(entity, null)).Values);
					}
					foreach (object candidate in candidates)
					{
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

		[Fact]
		public void PensShowThePensAndSaveAnEditedPen()
		{
			Control screen = open("miPens_Click", "penCC1");
			Xceed.Grid.GridControl pens = grid(screen);
			Assert.Equal(6, shownRows(pens));
			// The audit columns are not shown.
			Assert.Null(session.Get(() => pens.Columns["Tid"]));
			type(pens, 0, "NoOfPigs", "31");
			Assert.Equal(31, heldValue("Pen", "Id", 1, "NoOfPigs"));
		}

		[Fact]
		public void SectionsShowTheFirstSectionAndSaveAnEditedBox()
		{
			Control screen = open("miSections_Click", "sectionCC1");
			Assert.Equal(heldValue("Section", "Id", 1, "Name"), text(screen, "txtName"));
			enter(screen, "txtMaxKg", "600");
			Assert.Equal(600.0, heldValue("Section", "Id", 1, "MaxKg"));
		}

		[Fact]
		public void SectionSilosShowTheSilosAndSaveAnEditedSilo()
		{
			Xceed.Grid.GridControl silos = grid(open("miSectionSilo_Click", "sectionSiloCC"));
			Assert.Equal(2, shownRows(silos));
			type(silos, 0, "FullSensorAmount", "820");
			Assert.Equal(820, heldValue("DF_SectionSilo", "SectionSiloId", 1, "FullSensorAmount"));
		}

		[Fact]
		public void PipeCircuitsAndAugerRedlerShowThePipesAndSaveAnEditedPipe()
		{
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
			type(components, 0, "IntakeRate", "13");
			Assert.Equal(13.0, heldValue("Component", "Id", 1, "IntakeRate"));
		}

		[Fact]
		public void ComponentPerSectionShowsTheComponentsOfTheFirstSection()
		{
			Xceed.Grid.GridControl components = grid(open("miComponentPerSection_Click", "componentPerSectionCC"));
			Assert.Equal(2, shownRows(components));
		}

		[Fact]
		public void SilosShowTheSilosAndSaveAnEditedSilo()
		{
			Xceed.Grid.GridControl silos = grid(open("miSilo_Click", "siloCC1"), "gridSilo");
			Assert.Equal(5, shownRows(silos));
			type(silos, 0, "AlarmLimit", "1100");
			Assert.Equal(1100.0, heldValue("Silo", "Id", 1, "AlarmLimit"));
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
			Assert.Equal(2, outlets.DataRows.Count);
			type(outlets, 0, "EmptyingTime", "35");
			Assert.Equal(35, heldValue("MP_Outlet", "OutletId", 1, "EmptyingTime"));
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
		public void ContainerBatchShowsTheAmountsInTheFirstScale()
		{
			Control screen = open("toolContainerBatch_Click", "containerBatchCC");
			Assert.Equal("120", text(screen, "txtScaleBatchAmout"));
			Assert.Equal("300", text(screen, "txtTankBatchAmout"));
		}

		[Fact]
		public void MixesShowTheFirstMixAndSaveAnEditedComponentAmount()
		{
			Control screen = open("miMixes_Click", "mixesCC1");
			Xceed.Grid.GridControl components = grid(screen);
			Assert.Equal(4, shownRows(components));
			type(components, 0, "ComponentAmount", "45");
			int mix = session.Get(() => EntityHolder.Instance.M_Mixes.MixId);
			object component = session.Get(() => components.DataRows[0].Cells["FK_Component_ID"].Value);
			Hashtable lines = (Hashtable)heldValue("Mixes", "MixId", mix, "MixesConsistOfHT");
			Assert.Equal(45.0, ((MixesConsistOf)lines[component]).ComponentAmount);
		}

		[Fact]
		public void CurvesShowTheFirstCurveAndSaveAnEditedPoint()
		{
			Control screen = open("miCurves_Click", "curvesCC1");
			Assert.Equal(heldValue("Curve", "Id", 1, "Name"), text(screen, "txtName"));
			Xceed.Grid.GridControl points = grid(screen, "gridFixedFix");
			Assert.Equal(2, shownRows(points));
			type(points, 1, "KgPerDay", "1");
			Assert.Equal(1.0, heldValue("CurvePoint", "Id", 2, "KgPerDay"));
		}

		[Fact]
		public void ReferencesShowTheReferencesAndSaveAnEditedReference()
		{
			Xceed.Grid.GridControl references = grid(open("miReferences_Click", "referencesCC1"));
			Assert.Equal(2, shownRows(references));
			type(references, 1, "Name", "Trial 2");
			Assert.Equal("Trial 2", heldValue("Reference", "ReferenceNo", 2, "Name"));
		}

		[Fact]
		public void BackReopensTheSectionMixAndCurveLastSeen()
		{
			Control sections = open("miSections_Click", "sectionCC1");
			Control mixes = open("miMixes_Click", "mixesCC1");
			Control curves = open("miCurves_Click", "curvesCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(curves, "cbCurveNo").SelectedIndex = 1);
			open("miMixes_Click", "mixesCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(mixes, "cbMixes").SelectedIndex = 1);
			open("miSections_Click", "sectionCC1");
			session.Run(() => member<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(sections, "cbSection").SelectedIndex = 1);
			open("miPens_Click", "penCC1");

			open("miBackSection_Click", "sectionCC1");
			Assert.Equal(heldValue("Section", "Id", 2, "Name"), text(sections, "txtName"));
			open("miBackMix_Click", "mixesCC1");
			Assert.Equal(heldValue("Mixes", "MixId", 2, "Name"), text(mixes, "txtName"));
			open("miBackCurve_Click", "curvesCC1");
			Assert.Equal(heldValue("Curve", "Id", 2, "Name"), text(curves, "txtName"));
		}
	}
}
