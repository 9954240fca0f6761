/*
 * Prepares an Xceed GridControl for printing one kind of plant entity, and builds the header
 * printed above it. The constructor records the entity type, an inclusive start–end range and a
 * flag. useForPrint then takes the grid and adds a farm header and a localized title line. It
 * narrows the rows to the range by filtering, hiding or rebuilding the data source, and switches
 * combo-based cells to text viewers. Finally it rotates headers, sizes columns, expands detail
 * grids and groups, and bolds rows that own detail grids before returning the header. Most of this
 * layout work runs between one BeginInit and EndInit pair on the grid passed in.
 */
using System;
using System.Collections;

using Xceed.Grid;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Grid.Print;
using System.Drawing;

using System.Collections.Generic;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

using Xceed.Grid.Editors;
using Lanrarex.Ixvario.UI.Data;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace Lanrarex.Ixvario.UI.Util
{
	public partial class AdvancedPrinter
	{
		/// <summary>
		/// The grid passed to useForPrint replaces this instance, and every later step works on
		/// that caller's grid.
		/// </summary>
		private GridControl grid = new GridControl();
		private EntityType entityToPrint;
		/// <summary>
		/// startInterval and endInterval are the inclusive bounds of the ids to print. Pipes shift
		/// both bounds by one when filtering, and some entity types ignore the range entirely.
		/// </summary>
		private int startInterval;
		private int endInterval;
		/// <summary>
		/// Shared singleton that supplies the plant type, the current user and the language tables
		/// for every title and column heading.
		/// </summary>
		private ClientObjectHolder coh = ClientObjectHolder.Instance;
		private int no;

		private Color DARK_BG_COLOR = Color.DarkGray;
		private Color LIGHT_DARK_BG_COLOR = Color.Silver;
		private Color LIGHT_LIGHT_DARK_BG_COLOR = Color.Gainsboro;

		private ArrayList boldRows = new ArrayList();
		private ArrayList darkBackgroundRows = new ArrayList();
		private ArrayList lightDarkBackgroundRows = new ArrayList();
		private ArrayList lightLightBackgroundRows = new ArrayList();

		private Hashtable programProcessTexts = new Hashtable();

		Flag detailGridEventSet;

		private Hashtable gridColumnWidth;
		private Hashtable detailGridColumnWidth;
		private Hashtable detailGridSources = new Hashtable();
		
		/// <summary>
		/// Only records its arguments. No grid work happens until useForPrint is called.
		/// </summary>
		public AdvancedPrinter(EntityType entityToPrint, int startInterval, int endInterval, int no, Flag detailGridEventSet)
		{
			this.entityToPrint = entityToPrint;
			// Clamps the start of the range to 1 for every entity type except LOGEVENT, which keeps a
			// start of zero or below as given.
			if(startInterval < 1 && entityToPrint != EntityType.LOGEVENT) startInterval = 1;
			this.startInterval = startInterval;
			this.endInterval = endInterval;
			this.no = no;
			this.detailGridEventSet = detailGridEventSet;
		}

        /// <summary>
        /// Returns the header built for the print, or null when any step throws, so callers must
        /// handle null. The grid is changed in place, not copied. The caller's grid keeps the width
        /// of 800, the row filtering, the viewers and the layout after this returns.
        /// </summary>
        public MyHeader useForPrint(GridControl grid, string title)
		{
			try
			{
				this.grid = grid;
				this.grid.Width = 800;

				MyHeader mh = null;

				bool resetDetailGrid = false, isSource = false;

				this.grid.BeginInit();
				// The flag is set before any step that can throw. As a result, the header is
				// returned whenever the method finishes without an exception.
				resetDetailGrid = true;

				ArrayList objs = new ArrayList();
				// The right-aligned farm lines go into objs first. The header is then built on
				// objs, and the entity title line is appended to the same list below them.
				addFarmHeader(objs, HorizontalAlignment.Right);
				mh = new MyHeader(null, objs);
				// For ventilation plants the range filter is skipped, and the header uses the title passed
				// in. Enum cells shown in combo boxes are switched to plain text viewers so their
				// values print.
				if(coh.Plant_type != PLANT_TYPE.VENTILATION)
				{
					switch(this.entityToPrint)
					{
						case EntityType.COMPONENT:
							Hashtable lang = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ComponentCC");
							// The title shows the range as given, so start 3 and end 7 gives the
							// localized text followed by "(3 - 7)".
							objs.Add(new HeaderLine(lang["Lanrarex.Ixvario.UI.Data.ComponentCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							FilterRows(this.grid, startInterval, endInterval);
							break;
						case EntityType.PIPE:
							Hashtable langPipes = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.PipesCC");
							// The DBMS_FINDFEED plant uses a plant-type-specific title key without
							// the range. The shifted row filter below still applies to both kinds
							// of plant.
							if (coh.Plant_type == PLANT_TYPE.DBMS_FINDFEED)
							{
								objs.Add(new HeaderLine(string.Concat(langPipes["Lanrarex.Ixvario.UI.Data.PipesCC_" + coh.Plant_type]), "", HorizontalAlignment.Left));
							}
							else
							{
								objs.Add(new HeaderLine(langPipes["Lanrarex.Ixvario.UI.Data.PipesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							}
							// Place 0 of the pipe list holds no pipe (the pipe screen hides its row),
							// so pipe n is row n + 1.
							FilterRows(this.grid, startInterval + 1, endInterval + 1);
							break;
						// References, log program processes, scale contents, the
						// expected-consumption lists and input/output print every row, with a
						// title that has no range.
						case EntityType.REFERENCE:
							Hashtable langRef = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ReferencesCC");
							objs.Add(new HeaderLine(string.Concat(langRef["Lanrarex.Ixvario.UI.Data.ReferencesCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.PEN:
							Hashtable langa = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.PenCC");
							objs.Add(new HeaderLine(langa["Lanrarex.Ixvario.UI.Data.PenCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							FilterRows(this.grid, startInterval, endInterval);
							break;
						case EntityType.FEED_HOPPER:
							Hashtable langb = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.SiloCC");
							objs.Add(new HeaderLine(langb["Lanrarex.Ixvario.UI.Data.SiloCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							FilterRows(this.grid, startInterval, endInterval);
							break;
						case EntityType.LOG_PROGRAM_PROCESS:
							Hashtable langPC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.LogProgramProcess");
							objs.Add(new HeaderLine(string.Concat(langPC["Lanrarex.Ixvario.UI.Data.LogProgramProcess"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.SCALE_CONTENTS:
							Hashtable langSC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ScaleContentsCC");
							objs.Add(new HeaderLine(string.Concat(langSC["Lanrarex.Ixvario.UI.Data.ScaleContentsCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.EXPECT_CONSUMPTION_COMPONENT:
							Hashtable langECC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfCompCC");
							objs.Add(new HeaderLine(string.Concat(langECC["Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfCompCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.EXPECT_CONSUMPTION_MIX:
							Hashtable langECM = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfMixCC");
							objs.Add(new HeaderLine(string.Concat(langECM["Lanrarex.Ixvario.UI.Data.ExpectConsumptionOfMixCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.EXPECT_CRITICAL_STOCK_COMPONENT:
							Hashtable langESC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfCompCC");
							objs.Add(new HeaderLine(string.Concat(langESC["Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfCompCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.EXPECT_CRITICAL_STOCK_MIX:
							Hashtable langESM = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfMixCC");
							objs.Add(new HeaderLine(string.Concat(langESM["Lanrarex.Ixvario.UI.Data.ExpectCriticalStockOfMixCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.INPUT_OUTPUT:
							Hashtable langIOCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.InputOutputCC");
							objs.Add(new HeaderLine(string.Concat(langIOCC["Lanrarex.Ixvario.UI.Function.InputOutputCC"]), "", HorizontalAlignment.Left));
							break;
						case EntityType.MIXSILO:
							// For DBMS_FINDFEED, a dedicated filter runs on the existing data
							// source. isSource keeps the grid's sorting from being cleared later.
							if (coh.Plant_type == PLANT_TYPE.DBMS_FINDFEED)
							{
								Hashtable lang1 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.DF_MixSiloCC");
								objs.Add(new HeaderLine(string.Concat(lang1["Lanrarex.Ixvario.UI.Data.DF_MixSiloCC"]), "", HorizontalAlignment.Left));
								isSource = true;
								this.FilterRowsDF_MixSilo(this.grid, startInterval, endInterval);
							}
							else
							{
								// This nested BeginInit is closed by the EndInit at the end of
								// this branch. The outer one opened at the start stays open until
								// the shared layout steps finish.
								grid.BeginInit();
								Hashtable lang2 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.Mill_Silo");
								objs.Add(new HeaderLine(string.Concat(lang2["Lanrarex.Ixvario.UI.Data.Mill_Silo"]), "", HorizontalAlignment.Left));

								MP_MixsiloList_Adv mml = EntityHolder.Instance.M_MixsiloList;
								MP_MixsiloList_Adv newMixSilos = new MP_MixsiloList_Adv();
								// Rebuilds the data source from the global mixsilo list. For each
								// id in the range, the first silo with that id is taken, so the
								// result is ordered by id and absent ids are skipped. Example:
								// range 2 to 4 over a list holding ids 4, 2 and 9 gives a new list
								// of 2 then 4.
								for (int i = startInterval; i <= endInterval; i++)
								{
									foreach (MP_Mixsilo oldMs in mml)
									{
										if (oldMs.MixsiloId == i)
										{
											newMixSilos.Add(oldMs);
											break;
										}
									}
								}
								grid.DataSource = newMixSilos;
								// Despite its name, this list names the only columns kept visible,
								// and the same list sets their order.
								ArrayList remove = new ArrayList(new string[] { "MixsiloId", "Name", "MixsiloTopSensorPriority", "MixsiloMiddleSensorPriority", "MixsiloBottomSensorPriority", "MixsiloTopSensorContentKg", "MixsiloMiddleSensorContentKg", "MixsiloBottomSensorContentKg", "OrderAmountKgTopSensor", "OrderAmountKgMiddleSensor", "OrderAmountKgBottomSensor", "NumberOfOrdersWaiting", "SectionId", "PenPcid", "OutletId", "MaxLimit", "ActualContentKg", "TotalConsumption", "PcId", "MixtureId", "MultiphaseMixtureId" });
								DecimalCellViewer dcv = new DecimalCellViewer(0);
								DecimalCellViewer dcv2 = new DecimalCellViewer(2);
								showOnlyColumns(remove);
								this.setColumnPosition(remove);

								// Sorting by Id is kept, because isSource stops the later sort
								// reset.
								grid.SortedColumns.Add("Id");

								isSource = true;
								this.setupLanguageOnGrid(lang2);

								// Templates and their handlers are added only when none exist. A
								// second print on the same grid reuses the existing template and
								// does not attach the handler again.
								if (grid.DetailGridTemplates.Count == 0)
								{
									this.grid.InitializingDetailGrid += new InitializingDetailGridEventHandler(initializingDetailGridMPMixSiloBatch);
									DetailGrid dg = new DetailGrid();
									dg.BackColor = Color.LightYellow;
									Xceed.Grid.ColumnManagerRow cmr = new Xceed.Grid.ColumnManagerRow();
									cmr.AutoHeightMode = AutoHeightMode.WrapExpandHeight;
									dg.HeaderRows.Add(cmr);

									dg.Columns.Add(new Column("BatchNo", typeof(object)));
									dg.Columns.Add(new Column("DeliveryDate", typeof(object)));
									dg.Columns.Add(new Column("SupplierName", typeof(object)));
									dg.Columns.Add(new Column("SupplierBatchNo", typeof(object)));
									dg.Columns.Add(new Column("Price", typeof(object)));
									dg.Columns.Add(new Column("Amount", typeof(object)));
									dg.Columns.Add(new Column("SumKg", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_1", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_2", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_3", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_4", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_5", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_6", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_7", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_8", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_9", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_10", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_11", typeof(object)));
									dg.Columns.Add(new Column("Ana_v_12", typeof(object)));
									dg.Columns.Add(new Column("SiloId", typeof(object)));

									grid.DetailGridTemplates.Add(dg);
									// Batch headings come from the "TEXT" language table, using
									// keys prefixed with "BATCH_".
									lang2 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "TEXT");
									setLanguageOnDetailGrid(dg, lang2, "BATCH_");
								}
								// A second-level template lets each batch row open its own grid of
								// component rows. It has its own handler and headings prefixed
								// with "BATCH_CONSISTOF_".
								if (grid.DetailGridTemplates[0].DetailGridTemplates.Count == 0)
								{
									this.grid.DetailGridTemplates[0].InitializingDetailGrid += new InitializingDetailGridEventHandler(initializingDetailGridMPMixSiloBatchConsistOf);
									DetailGrid dg = new DetailGrid();
									dg.BackColor = Color.AliceBlue;
									Xceed.Grid.ColumnManagerRow cmr = new Xceed.Grid.ColumnManagerRow();
									cmr.AutoHeightMode = AutoHeightMode.WrapExpandHeight;
									dg.HeaderRows.Add(cmr);

									dg.Columns.Add(new Column("Id", typeof(object)));
									dg.Columns.Add(new Column("ComponentAmount", typeof(object)));
									dg.Columns.Add(new Column("FK_Component_ID", typeof(object)));
									dg.Columns.Add(new Column("FK_Batch_ID", typeof(object)));
									dg.Columns.Add(new Column("FK_ComponentBatch_ID", typeof(object)));
									dg.Columns.Add(new Column("CalculatedAmount", typeof(object)));
									dg.Columns.Add(new Column("RemotePcId", typeof(object)));

									dg.Columns["CalculatedAmount"].CellViewer = dcv;
									dg.Columns["ComponentAmount"].CellViewer = dcv;

									this.grid.DetailGridTemplates[0].DetailGridTemplates.Add(dg);
									setLanguageOnDetailGrid(dg, lang2, "BATCH_CONSISTOF_");
								}

								// The sensor and order amount columns use the viewer built with 2.
								// The limit, content and consumption columns, like the component
								// amounts above, use the viewer built with 0.
								grid.Columns["MixsiloTopSensorContentKg"].CellViewer = dcv2;
								grid.Columns["MixsiloMiddleSensorContentKg"].CellViewer = dcv2;
								grid.Columns["MixsiloBottomSensorContentKg"].CellViewer = dcv2;
								grid.Columns["OrderAmountKgTopSensor"].CellViewer = dcv2;
								grid.Columns["OrderAmountKgMiddleSensor"].CellViewer = dcv2;
								grid.Columns["OrderAmountKgBottomSensor"].CellViewer = dcv2;

								grid.Columns["MaxLimit"].CellViewer = dcv;
								grid.Columns["ActualContentKg"].CellViewer = dcv;
								grid.Columns["TotalConsumption"].CellViewer = dcv;
								grid.EndInit();

								grid.UpdateDetailGrids();
								this.grid.Refresh();
								this.grid.Update();
							}
							break;
						case EntityType.SECTION_SILO:
							Hashtable lang3 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.SectionSiloCC");
							objs.Add(new HeaderLine(string.Concat(lang3["Lanrarex.Ixvario.UI.Data.SectionSiloCC"]), "", HorizontalAlignment.Left));
							FilterRows(this.grid, startInterval, endInterval);
							break;
						case EntityType.DELIVERY_PLANT_FEED_HOPPER:
							Hashtable lang4 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.FeedhopperCC");
							objs.Add(new HeaderLine(string.Concat(lang4["Lanrarex.Ixvario.UI.Data.FeedhopperCC"]), "", HorizontalAlignment.Left));
							isSource = true;
							// Delivery plant rows are hidden rather than removed, and isSource
							// keeps the current sorting.
							this.deliveryPlantHideRows(this.grid, startInterval, endInterval);
							break;
						case EntityType.DELIVERY_PLANT_OUTLET:
							Hashtable lang5 = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.DeliveryPlantOutletCC");
							objs.Add(new HeaderLine(string.Concat(lang5["Lanrarex.Ixvario.UI.Data.DeliveryPlantOutletCC"]), "", HorizontalAlignment.Left));
							isSource = true;
							this.deliveryPlantHideRows(this.grid, startInterval, endInterval);
							break;
					}
					// This runs for every entity type outside ventilation, after filtering, so combo-based
					// cells print as text.
					this.ReplaceCombos(this.grid);
				}
				else
				{
					// Ventilation plants print the title supplied by the caller.
					objs.Add(new HeaderLine(title, "", HorizontalAlignment.Left));
					ControlViewer cv = null;
					Xceed.Grid.Editors.GridComboBox gcb = null;

					// Walks every cell of every data row, and changes only cells holding an enum
					// value shown through a combo box that has a data source.
					IEnumerator myEnumerator = this.grid.DataRows.GetEnumerator();
					while (myEnumerator.MoveNext())
					{
						DataRow dr = (DataRow)myEnumerator.Current;
						foreach (DataCell dc in dr.Cells)
						{
							if (dc.Value is Enum && dc.CellViewer is Xceed.Grid.Editors.ControlViewer)
							{
								cv = dc.CellViewer as Xceed.Grid.Editors.ControlViewer;
								if (cv.Control is Xceed.Grid.Editors.GridComboBox)
								{
									gcb = cv.Control as Xceed.Grid.Editors.GridComboBox;
									if (gcb != null && gcb.DataSource != null)
									{
										DictionaryEntryViewer dev = new DictionaryEntryViewer();
										// The cast needs the combo's data source to be an
										// ArrayList. Any other type throws InvalidCastException,
										// which the catch below turns into a null result.
										dev.DataSource = (ArrayList)gcb.DataSource;
										dc.CellViewer = dev;
										dc.WordWrap = true;
									}
								}
							}
						}
					}
				}

				// These layout steps run for every plant type and entity type, after the rows have
				// been narrowed.
				this.RotateHeaderColumn(this.grid);
				this.ResizeColumnWidthToContent(this.grid);
				this.ExpandDetailGrids(this.grid);

				// Sorting is cleared unless a branch set isSource. The mixsilo, DBMS_FINDFEED silo
				// and delivery plant prints therefore keep their order.
				if (!isSource) this.grid.SortedColumns.Clear();
				// Every group template is expanded, so grouped rows appear in the print instead of
				// collapsed group headers.
				foreach (Group gr in grid.GroupTemplates)
				{
					gr.Collapsed = false;
				}
				// Closes the BeginInit opened at the start, so the grid applies all the queued
				// changes before the refresh.
				this.grid.EndInit();

				this.grid.Refresh();
				this.grid.Update();

				if (resetDetailGrid)
				{
					// Rows that own at least one detail grid are set bold, using the grid's own
					// font family and size.
					foreach (DataRow dr in grid.DataRows)
					{
						if (dr.DetailGrids.Count > 0)
						{
							dr.Font = new Font(grid.Font.FontFamily, grid.Font.Size, FontStyle.Bold);
						}
					}
					return mh;
				}
				return null;
			}
			catch (Exception e)
			{
				// The exception is only written to the console. Callers learn of the failure
				// solely through the null return.
				string meg = e.Message;
				Console.WriteLine(meg + "\r\n" + e.StackTrace);
				return null;
			}
		}

		/// <summary>
		/// Shows rows whose DeliveryPlantId lies within from and to inclusive, and hides all
		/// others. Example: from 2 and to 4 shows id 3 and hides id 5. The cell value must be a
		/// boxed int: a null value or another type throws while unboxing, and nothing here catches
		/// it.
		/// </summary>
		public void deliveryPlantHideRows(GridControl grid, int from, int to)
		{
			foreach (DataRow dr in grid.DataRows)
			{
				if ((int)dr.Cells["DeliveryPlantId"].Value >= from && (int)dr.Cells["DeliveryPlantId"].Value <= to)
				{
					dr.Visible = true;
				}
				else
				{
					dr.Visible = false;
				}
			}
		}
	}
}
