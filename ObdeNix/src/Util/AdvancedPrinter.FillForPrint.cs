/*
 * Builds the print layout for one entity type chosen by the printer's entityToPrint field and
 * returns a MyHeader with the title line and the farm header lines. fillForPrint reads rows from
 * the server or from the shared lists in EntityHolder, filters them with startInterval and
 * endInterval, binds them to the given Xceed grid and sets up its columns, titles, cell viewers
 * and widths. Several types also add detail-grid templates and subscribe an InitializingDetailGrid
 * handler. Grid edits sit between BeginInit and EndInit, and detail rows are expanded only after
 * EndInit and Refresh. Null is returned whenever a case leaves succeed false or anything throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Grid.Print;
using Xceed.Grid;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;

namespace Lanrarex.Ixvario.UI.Util
{
	
	public partial class AdvancedPrinter
	{
		
		// Get advanced header text
		public MyHeader fillForPrint(Xceed.Grid.GridControl grid)
		{
			// Every path returns either the built header or null. Null means nothing usable was
			// loaded, or an exception was caught and written to the console.
			try
			{
				// Detail-grid templates from an earlier print are dropped first, so detail grids
				// from one entity type never carry over to the next.
				grid.SynchronizeDetailGrids = false;
				grid.DetailGridTemplates.Clear();
				// UpdateDetailGrids runs right after the clear, so the rows already in the grid
				// match the empty template list before any case adds its own templates. The cases
				// that add templates later call it again, or rely on EndInit, to apply them.
				grid.UpdateDetailGrids();
				// The grid is also stored in the field because the shared helpers used below
				// (removeColumns, setColumnPosition, setColumnTitle, setupLanguageOnGrid,
				// showOnlyColumns, optimizeColumnWidth) and many cases work through this.grid.
				// From here on, the parameter and the field name the same grid object.
				this.grid = grid;
				// header stays null for any case that never builds one, and succeed stays false
				// unless a case sets it. The tail returns null whenever succeed is false, even if
				// a header was built. The pen and light cases do exactly that: they build a header
				// but never set succeed.
				MyHeader header = null;
				bool succeed = false;
				// Each case sets the data source, the header lines and the column layout itself.
				// The shared tail after the switch only runs when the case set succeed.
				switch (this.entityToPrint)
				{
					// Rows come from one server call per section id from startInterval to
					// endInterval, both included. Example: 3 to 5 makes three calls, for sections
					// 3, 4 and 5, and every active entry of each becomes one row.
					case EntityType.COMPONENT_PER_SECTION:
						grid.BeginInit();
						// Rows are collected in an ArrayList first, because the final count is
						// only known after every section has been read, and the grid is then bound
						// to a fixed-size array.
						ArrayList cpsArray = new ArrayList();
						// Component names are not taken from the per-section result. They come
						// from the shared component list in EntityHolder and are matched on the
						// component id.
						ComponentList_Adv componentList = EntityHolder.Instance.M_componentList_Adv;
						for (int sectionId = startInterval;sectionId <= endInterval;sectionId++) {
							// Each section is a separate round trip. A wide range means as many
							// calls as there are section numbers, even for numbers that have no
							// entries.
							Result cpsResult = coh.getComponentPerSection(sectionId);
							// A failed section shows a translated error box and the loop goes on
							// with the next number, so one bad section does not stop the others
							// from being printed.
							if (cpsResult.Succeed) {
								foreach (ComponentPerSection cps in (ComponentPerSectionList_Adv)cpsResult.EntityObject)
								{
									// Inactive entries are skipped. A section whose entries are
									// all inactive adds no row, and no row marks that it was asked
									// for.
									if (cps.IsActive) {
										string componentName = "";
										// The shared list is locked while it is scanned. The first
										// component whose Id equals FK_Component_ID gives the
										// name. When none matches, the name stays empty and the
										// row is still printed with its id and amount.
										lock(componentList)
										{
											foreach (Component c in componentList)
											{
												if (c.Id == cps.FK_Component_ID) {
													componentName = c.Name;
													break;
												}
											}
										}
										// The element order is section, component id, name,
										// amount. The title, viewer and width code below uses
										// exactly that order: column 0 section, 1 component id, 2
										// name, 3 amount.
										cpsArray.Add(new object[4] {cps.FK_Section_ID, cps.FK_Component_ID, componentName, cps.Amount});
									}
							
								}
							}
							else {
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(cpsResult), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						// succeed is set whatever the section calls returned. A range where every
						// call failed, or where nothing was active, still returns a header over an
						// empty print.
						succeed = true;
						// The ArrayList is copied into a jagged array with one element per row.
						// Example: three collected rows give cpsData of length 3, and each element
						// is one object[4].
						object[][] cpsData = new object[cpsArray.Count][];
						int cpsArrayCounter = 0;
						foreach (object[] cpsRecord in cpsArray)
						{
							cpsData[cpsArrayCounter] = cpsRecord;
							cpsArrayCounter++;
						}
						// Only a non-empty array is bound as the data source.
						if (cpsData.Length > 0) {
							grid.DataSource = cpsData;
						}
						// The ComponentPerSectionCC table supplies the title text and three column
						// titles. The key for the title is the table's own name.
						Hashtable htComponentPerSectionCC = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ComponentPerSectionCC");
						ArrayList cpsHeaderList = new ArrayList();
						// The title is the table text followed by the requested range. Example:
						// startInterval 3 and endInterval 5 give the text and then (3 - 5).
						cpsHeaderList.Add(new HeaderLine(htComponentPerSectionCC["Lanrarex.Ixvario.UI.Data.ComponentPerSectionCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
						// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
						this.addFarmHeader(cpsHeaderList, HorizontalAlignment.Right);
						// The header holds only the lines in cpsHeaderList. The first argument is
						// null here, as in every other case.
						header = new MyHeader(null, cpsHeaderList);
						
						// Titles for section, component id and amount are replaced only when the
						// table has the key, so a missing translation keeps the grid's own title.
						// The name column always takes the constant Name text. These index lookups
						// assume that all four columns exist once any column does.
						if (grid.Columns.Count > 0) {
							if (htComponentPerSectionCC["lblSection"] != null) {
								grid.Columns[0].Title = (string)htComponentPerSectionCC["lblSection"];
							}
							if (htComponentPerSectionCC["FK_Component_ID"] != null) {
								grid.Columns[1].Title = (string)htComponentPerSectionCC["FK_Component_ID"];
							}
							if (htComponentPerSectionCC["Amount"] != null) {
								grid.Columns[3].Title = (string)htComponentPerSectionCC["Amount"];
							}
							grid.Columns[2].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.CON_Name, ClientObjectHolder.Instance.getUser().Language);
							// The amount column prints with two decimals through its own
							// DecimalCellViewer.
							DecimalCellViewer viewer = new DecimalCellViewer(2);
							grid.Columns[3].CellViewer = viewer;
							// The widths are fixed: 100 for the two id columns and 150 for name
							// and amount. No optimizeColumnWidth call follows in this case, so
							// these are the final widths.
							grid.Columns[0].Width = 100;
							grid.Columns[1].Width = 100;
							grid.Columns[2].Width = 150;
							grid.Columns[3].Width = 150;
						}
						
						// EndInit closes the BeginInit at the top of the case. Update and Refresh
						// then redraw the bound rows before the shared tail looks at their detail
						// grids.
						grid.EndInit();
						grid.Update();
						grid.Refresh();
						
						
						break;
					// For I/O prints, startInterval and endInterval are selectors, not a range.
					// This case adds no detail-grid templates, so the bold step in the tail finds
					// nothing to mark.
					case EntityType.INPUTOUTPUT:
						
						
						string headline = "";
						// htIOCC holds the task texts used as the headline, the four exit-type
						// suffix texts and the title key for this print.
						Hashtable htIOCC = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Function.InputOutputCC");
						// The default of this list type is null. A startInterval that matches no
						// case below keeps it null, and the case then fails.
						ViewLogicPhysicIOsList_Adv inputOutputList = default(ViewLogicPhysicIOsList_Adv);
						
						// startInterval picks the I/O task group, and endInterval filters on exit
						// type. For case 9 the same endInterval also picks the headline suffix
						// below (1 digital out, 2 digital in, 3 analog out, 4 analog in).
						switch (startInterval)
						{
							// Intake group. The shared intake list is scanned under its lock, and
							// matching entries are copied into a new list, so the grid is bound to
							// the copy and not to the shared list. Example: endInterval 2 keeps
							// only the entries whose ExitType, cast to int, is 2.
							case 2:
								headline = htIOCC["taskIntakeOfComp"] + "";
								ViewLogicPhysicIOsList_Adv interIOintake = EntityHolder.Instance.M_IO_intake;
								ViewLogicPhysicIOsList_Adv resultIOintake = new ViewLogicPhysicIOsList_Adv();
								lock(interIOintake)
								{
									foreach (ViewLogicPhysicIOs viewIo in interIOintake)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultIOintake.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultIOintake;
								break;
							// Preparation group. It uses the same lock-and-copy filter on ExitType
							// as the intake group, over the preparation list.
							case 1:
								headline = htIOCC["taskPrepOfComp"] + "";
								ViewLogicPhysicIOsList_Adv interIOprep = EntityHolder.Instance.M_IO_prep;
								ViewLogicPhysicIOsList_Adv resultIOprep = new ViewLogicPhysicIOsList_Adv();
								lock(interIOprep)
								{
									foreach (ViewLogicPhysicIOs viewIo in interIOprep)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultIOprep.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultIOprep;
								break;
							// Equipment group. It uses the same lock-and-copy filter on ExitType,
							// over the equipment list.
							case 3:
								headline = htIOCC["taskComponentEquip"] + "";
								ViewLogicPhysicIOsList_Adv interIOequip = EntityHolder.Instance.M_IO_equip;
								ViewLogicPhysicIOsList_Adv resultIOequip = new ViewLogicPhysicIOsList_Adv();
								lock(interIOequip)
								{
									foreach (ViewLogicPhysicIOs viewIo in interIOequip)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultIOequip.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultIOequip;
								break;
							// Feeding-valve group. It uses the same lock-and-copy filter on
							// ExitType, over the feeding-valve list.
							case 4:
								headline = htIOCC["taskFeedingvalve"] + "";
								ViewLogicPhysicIOsList_Adv interIOfeedvalve = EntityHolder.Instance.M_IO_feedingvalves;
								ViewLogicPhysicIOsList_Adv resultIOfeedvalves = new ViewLogicPhysicIOsList_Adv();
								lock(interIOfeedvalve)
								{
									foreach (ViewLogicPhysicIOs viewIo in interIOfeedvalve)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultIOfeedvalves.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultIOfeedvalves;
								break;
							case 5:
								headline = htIOCC["taskLight"] + "";
								// Light and silo lists are bound as they are, without the
								// exit-type filter and without taking the lock.
								ViewLogicPhysicIOsList_Adv inputOutputLight = EntityHolder.Instance.M_IO_light;
								inputOutputList = inputOutputLight;
								break;
							case 6:
								headline = htIOCC["taskSilo"] + "";
								ViewLogicPhysicIOsList_Adv inputOutputSilo = EntityHolder.Instance.M_IO_silo;
								inputOutputList = inputOutputSilo;
								break;
							// All I/Os. The full list is filtered on ExitType like the single
							// groups. This startInterval value is also tested below to pick its
							// own column lists and titles.
							case 9:
								headline = htIOCC["taskAllInputOutput"] + "";
								
								ViewLogicPhysicIOsList_Adv interIOall = EntityHolder.Instance.M_IO_all;
								ViewLogicPhysicIOsList_Adv resultIOAll = new ViewLogicPhysicIOsList_Adv();
								lock(interIOall)
								{
									foreach (ViewLogicPhysicIOs viewIo in interIOall)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultIOAll.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultIOAll;
								break;
							// Liquid-mineral I/Os use their own full list and the same ExitType
							// filter. For columns they fall into the default branch below, the
							// same as groups 1 to 6.
							case 10:
								headline = htIOCC["taskLiquidMinerals"] + "";
								
								ViewLogicPhysicIOsList_Adv interLIOall = EntityHolder.Instance.M_IO_liquidMinerals_all;
								ViewLogicPhysicIOsList_Adv resultLIOAll = new ViewLogicPhysicIOsList_Adv();
								lock(interLIOall)
								{
									foreach (ViewLogicPhysicIOs viewIo in interLIOall)
									{
										if (endInterval == (int)viewIo.ExitType) {
											resultLIOAll.Add(viewIo);
										}
							
									}
								}
								inputOutputList = resultLIOAll;
								break;
							// Scales group. An entry must match both the scale and the component
							// type, so an entry of the right type on another scale is dropped.
							case 7:
								headline = htIOCC["taskScales"] + "";
								
								ViewLogicPhysicIOsList_Adv inputOutputInterScales = EntityHolder.Instance.M_IO_scales;
								ViewLogicPhysicIOsList_Adv inputOutputResultScales = new ViewLogicPhysicIOsList_Adv();
								lock(inputOutputInterScales)
								{
									foreach (ViewLogicPhysicIOs viewIo in inputOutputInterScales)
									{
										// For scales, "no" selects the scale and endInterval
										// selects the scale component type, not an exit type.
										if (viewIo.ScaleID == no && endInterval == (int)viewIo.ScaleComponentType) {
											inputOutputResultScales.Add(viewIo);
										}
							
									}
								}
								inputOutputList = inputOutputResultScales;
								break;
						}
						
						// An unmatched startInterval leaves the list null, and the print then
						// counts as failed.
						if (inputOutputList != null) {
							
							// BeginInit pairs with the EndInit after the column work. When the
							// list is null, both are skipped and the grid is left as it was.
							this.grid.BeginInit();
							grid.DataSource = inputOutputList;
							
							// The suffix depends only on endInterval, whatever the task group.
							// Example: startInterval 2 with endInterval 3 gives the intake task
							// text, then " - " and the analog-out text. Any endInterval outside 1
							// to 4 adds no suffix.
							if (endInterval == 1) {
								headline += " - " + htIOCC["rbtnDigitalOut"];
							}
							else if (endInterval == 2) {
								headline += " - " + htIOCC["rbtnDigitalIn"];
							}
							else if (endInterval == 3) {
								headline += " - " + htIOCC["rbtnAnalogOut"];
							}
							else if (endInterval == 4) {
								headline += " - " + htIOCC["rbtnAnalogIn"];
							}
							
							ArrayList headerList2 = new ArrayList();
							// The title is the InputOutputCC text with the full headline in
							// parentheses, so the task group and the exit type both show in the
							// header.
							headerList2.Add(new HeaderLine(htIOCC["Lanrarex.Ixvario.UI.Function.InputOutputCC"] + " (" + headline + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList2, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList2);
							
							// The column work runs only when binding produced columns. An empty
							// grid keeps its header and still counts as printed.
							if (grid.Columns.Count > 0) {
								ArrayList hiddenColumns = new ArrayList();
								
								// Case 7 keeps ScaleID and ScaleComponentTypeStr visible. All
								// other groups hide them.
								if (startInterval == 9) {
									// The all-I/O list and the default list below name the same
									// ten columns. Only the scales list differs.
									hiddenColumns.AddRange(new string[10] {"LastValveNo", "ScaleDescription", "OldPhysicIOId", "OldIoModuleNo", "ScaleComponentType", "ScaleComponentTypeStr", "PipeInputOutput", "View_logic_physic_io_type", "ScaleID", "ExitType"});
								}
								else if (startInterval == 7) {
									// The scales list has eight names. ScaleComponentType is still
									// removed, so only its string form is printed.
									hiddenColumns.AddRange(new string[8] {"LastValveNo", "ScaleDescription", "OldPhysicIOId", "OldIoModuleNo", "View_logic_physic_io_type", "PipeInputOutput", "ScaleComponentType", "ExitType"});
								}
								else {
									hiddenColumns.AddRange(new string[10] {"LastValveNo", "ScaleDescription", "OldPhysicIOId", "OldIoModuleNo", "ScaleComponentType", "ScaleComponentTypeStr", "PipeInputOutput", "View_logic_physic_io_type", "ScaleID", "ExitType"});
								}
								
								// Columns are removed by name, so names missing from this data
								// type are skipped by the null check.
								foreach (string columnName in hiddenColumns)
								{
									if (this.grid.Columns[columnName] != null) {
										// Removing a column takes it out of the print altogether.
										// The log-event case keeps LogGroup instead and only sets
										// Visible to false.
										this.grid.Columns.Remove(this.grid.Columns[columnName]);
									}
								}
							
								ArrayList wantedColumns = new ArrayList();
								if (startInterval == 9) {
									// Display order for all I/Os. ExitType and PipeInputOutput
									// come last, and Reset is not listed.
									wantedColumns.AddRange(new string[11] {"Id", "Name", "LogicIOId", "LogicState", "PhysicIOId", "PhysicState", "IoModuleNo", "IsAllocated", "IsAllocatedByPCId", "ExitType", "PipeInputOutput"});
								}
								else if (startInterval == 7) {
									// The scales order puts the component type text and the scale
									// id right after the name, then the I/O fields, and ends with
									// ScaleComponentType and Reset.
									wantedColumns.AddRange(new string[13] {"Id", "Name", "ScaleComponentTypeStr", "ScaleID", "LogicIOId", "LogicState", "PhysicIOId", "PhysicState", "IoModuleNo", "IsAllocated", "PipeInputOutput", "ScaleComponentType", "Reset"});
								}
								else {
									// Default order for the single task groups. It matches the
									// all-I/O order with Reset added at the end.
									wantedColumns.AddRange(new string[12] {"Id", "Name", "LogicIOId", "LogicState", "PhysicIOId", "PhysicState", "IoModuleNo", "IsAllocated", "IsAllocatedByPCId", "ExitType", "PipeInputOutput", "Reset"});
								}
								
								// VisibleIndex follows the order of wantedColumns, and names that
								// were removed above are skipped.
								for (int ic = 0; (ic < wantedColumns.Count); ic++)
								{
									// VisibleIndex is the position in wantedColumns even when an
									// earlier name was skipped, so gaps can occur. Example in the
									// all-I/O order: ExitType at position 9 was removed above, so
									// PipeInputOutput gets 10 and no column gets 9.
									if (this.grid.Columns[((string)(wantedColumns[ic]))] != null) {
										this.grid.Columns[((string)(wantedColumns[ic]))].VisibleIndex = ic;
									}
								}
								
								
								if (startInterval == 9) {
									// All-I/O titles come from constant texts in the user's
									// language. ExitType, PipeInputOutput and Reset are not titled
									// in this branch.
									this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IoModuleNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IOModuleNo, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocated", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocated, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocatedByPCId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocatedByPCId, ClientObjectHolder.Instance.getUser().Language));
								}
								else if (startInterval == 7) {
									// Scales titles add the type text and the scale id to the
									// common set and also cover Reset.
									this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("ScaleComponentTypeStr", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_TypId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("ScaleID", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ScaleId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IoModuleNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IOModuleNo, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocated", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocated, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocatedByPCId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocatedByPCId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("Reset", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Reset, ClientObjectHolder.Instance.getUser().Language));
								}
								else {
									// Default titles match the default order except ExitType and
									// PipeInputOutput, which keep the titles the grid gave them.
									this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("LogicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LogicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicIOId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicIOId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("PhysicState", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PhysicState, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IoModuleNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IOModuleNo, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocated", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocated, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("IsAllocatedByPCId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_IsAllocatedByPCId, ClientObjectHolder.Instance.getUser().Language));
									this.setColumnTitle("Reset", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Reset, ClientObjectHolder.Instance.getUser().Language));
								}
								
								// Reset is shown as an image. Both active and inactive states use
								// the first image in the list, so every row shows the same
								// picture.
								if (grid.Columns["Reset"] != null) {
									// ImageViewer takes one bitmap for the active state and one
									// for the inactive state. Both are set from the same image
									// here.
									ImageViewer tmpIV = new ImageViewer();
									// A new Grid control is created only to read the first image
									// from its imageList1.
									Lanrarex.Ixvario.UI.Grid.Grid localGrid = new Lanrarex.Ixvario.UI.Grid.Grid();
									tmpIV.BitmapBatchNotActive = (Bitmap)localGrid.imageList1.Images[0];
									tmpIV.BitmapBatchActive = (Bitmap)localGrid.imageList1.Images[0];
									grid.Columns["Reset"].CellViewer = tmpIV;
									
									// Reset's title is set again after its viewer. For the all-I/O
									// print this is the only place it is set, because that
									// branch's title list has no Reset.
									this.setColumnTitle("Reset", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Reset, ClientObjectHolder.Instance.getUser().Language));
								}
								// Fixed widths are set after optimizeColumnWidth so that they
								// override the computed widths.
								this.optimizeColumnWidth();
								if (this.grid.Columns["ExitType"] != null) {
									this.grid.Columns["ExitType"].Width = 130;
								}
								// Name is read without a null check, so the bound list type must
								// have a Name column. If it does not, the exception goes to the
								// outer catch and the print returns null.
								this.grid.Columns["Name"].Width = 130;
								
							}
							
							// EndInit closes the BeginInit made before binding. succeed is set
							// only after the grid is complete.
							this.grid.EndInit();
							this.grid.Refresh();
							succeed = true;
						}
						else {
							// With no list there is no header either, and the tail returns null.
							succeed = false;
						}
						
						break;
						
					// This case has its own try. An exception is written to the console and the
					// case ends. Whether the print then returns null depends on how far it got,
					// because succeed and header are set before the column work.
					case EntityType.PROGRAMLINES:
						try
						{
							EntityHolder entities = EntityHolder.Instance;
							this.grid.BeginInit();
							ProgramLineOverviewList dataSrc = new ProgramLineOverviewList();
							// The shared process list stays locked for the whole walk, because
							// every program line of every process is read from it.
							lock(entities.M_ProgramProcessList)
							{
								Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcessList program_processlist = entities.M_ProgramProcessList;
								// Rows follow the order of program_processlist.List. Within one
								// process they follow the enumeration order of
								// ProgramLineHT.Values, which a Hashtable does not define.
								foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcess programProcess in program_processlist.List)
								{
									foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLine progline in programProcess.ProgramLineHT.Values)
									{
										// Lines of program process number 0 are left out of the
										// overview.
										if (programProcess.ProgramProcessNumber != 0) {
											ProgramLineOverviewObj ploObj = new ProgramLineOverviewObj();
											// The process number comes from the line's own foreign
											// key, while the process name comes from the process
											// that holds the line.
											ploObj.ProgramProcessNo = progline.FK_ProgramProcess_Number;
											ploObj.StepNo = progline.StepNumber;
											ploObj.ProgramProcessName = programProcess.Name;
											
											// The first table entry whose key equals the
											// upper-cased line type decides the type text. When no
											// key matches, ProgramLineType keeps the default of
											// the overview object.
											foreach (DictionaryEntry entry in GUI_Message.Instance.programLineTypesForGridCell)
											{
												// The line type is matched against the table keys in
												// upper case. The default type text is left blank
												// rather than printed.
												if (progline.Type.ToString().ToUpper() == entry.Key.ToString()) {
													// A null value or the default text leaves the type
													// cell blank. Both sides are upper-cased before they
													// are compared, so case differences do not matter.
													if ((entry.Value != null) && (entry.Value.ToString().ToUpper() != GUI_Message.Instance.CONST_PROGRAM_LINE_DEFAULT.ToString().ToUpper())) {
														ploObj.ProgramLineType = entry.Value.ToString();
													}
													break;
												}
											}
											
											// The activity text is built from the line and its
											// process together, so the same line type can read
											// differently in different processes.
											ploObj.ProgramProcessText = GUI_Message.Instance.getProgramProcessActivityColumnText(progline, programProcess);
												
											// Only synchronization and go-to lines carry a
											// reference number. For other line types RefNo keeps
											// its default.
											if (progline is Synchronization) {
												ploObj.RefNo = ((Synchronization)progline).WaitForRefNo;
											}	else if (progline is GoToAndDo) {
												ploObj.RefNo = ((GoToAndDo)progline).SynchronizeRef;
											}
											dataSrc.Add(ploObj);
										}
										
									}
									
								}
								
							}
							// Binding happens after the lock is released. The grid holds dataSrc,
							// a list of new overview objects, not the shared program lines.
							grid.DataSource = dataSrc;
							
							Hashtable htProgramLineOverview = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramLineOverview");
							ArrayList headerList = new ArrayList();
							// The title has no range, because this print walks every process
							// instead of an interval.
							headerList.Add(new HeaderLine(htProgramLineOverview["Lanrarex.Ixvario.UI.Data.ProgramLineOverview"] + "", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							
							succeed = true;
							
							ArrayList columnList = new ArrayList();
							// Display order: process number, step, type, process name, activity
							// text and reference number.
							columnList.AddRange(new string[6] {"ProgramProcessNo", "StepNo", "ProgramLineType", "ProgramProcessName", "ProgramProcessText", "RefNo"});
							this.setColumnPosition(columnList);
							// The ProgramLineOverview table is passed to setupLanguageOnGrid after
							// the columns have been ordered.
							this.setupLanguageOnGrid(htProgramLineOverview);
							this.grid.EndInit();
							// These widths run after EndInit, and the Name and Status lookups are
							// not null-checked. An exception here is caught below after succeed
							// and header are already set, so the header is still returned.
							if (grid.Columns.Count > 0) {
								grid.Columns["Name"].Width = 200;
								grid.Columns["Status"].Width = 150;
							}
							
							grid.Update();
							grid.Refresh();
						}
						catch (Exception exc)
						{
							// The message and stack trace go only to the console. The user sees no
							// error box for this case.
							string msg = exc.Message + "\r\n" + exc.StackTrace;
							Console.WriteLine(msg);
						}
						
						break;
						
					case EntityType.REMOTE_SCALES:
						// All remote scales come from one server call and are filtered here.
						// Unlike the section print, the range costs a single round trip.
						Result resRemoteScales = this.coh.getAllRemoteScales();
						if (resRemoteScales.Succeed) {
							succeed = true;
							RemoteScaleList allRemoteScales = (RemoteScaleList)resRemoteScales.EntityObject;
							grid.BeginInit();
							IList all = allRemoteScales.List;
							ArrayList allAfterFords = new ArrayList();
							// Example: startInterval 1 and endInterval 2 keep the scales with PcId
							// 1 or 2. Both ends are included, and list order is kept.
							foreach (RemoteScale sr in all)
							{
								// Remote scales are filtered by PC id, so the range here means PC
								// ids.
								if ((sr.PcId >= startInterval) && (sr.PcId <= endInterval)) {
									allAfterFords.Add(sr);
								}
							}
							// The ArrayList of matching RemoteScale objects is bound directly.
							this.grid.DataSource = allAfterFords;
							
							// The GenerelSettingsCC table holds the title text and is later passed
							// to setupLanguageOnGrid.
							Hashtable htScaleAfterFortplantning = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.GenerelSettingsCC");
							ArrayList headerList = new ArrayList();
							headerList.Add(new HeaderLine(htScaleAfterFortplantning["taskRemoteScales"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							
							// Column sets depend on plant type. Any other plant type keeps the
							// full default column set.
							if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.LIQUID_MINERALS) {
								// Liquid-mineral plants remove AfterflowInKg, LocalScaleId and
								// PipeId and place the two hose times and DrainValveIOId after
								// PcId.
								ArrayList hideList = new ArrayList();
								hideList.AddRange(new string[4] {"Id", "AfterflowInKg", "LocalScaleId", "PipeId"});
								this.removeColumns(hideList);
								
								ArrayList wantedColumns = new ArrayList();
								wantedColumns.AddRange(new string[6]{"Name", "ScaleId", "PcId", "HoseAirTime", "HoseWaterTime", "DrainValveIOId"});
								this.setColumnPosition(wantedColumns);
							}
							else if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.SINGLEPATH) {
								// Single-path plants do the reverse. The hose and drain columns
								// are removed, and PipeId, LocalScaleId and AfterflowInKg follow
								// PcId.
								ArrayList hideList = new ArrayList();
								hideList.AddRange(new string[4] {"Id", "HoseAirTime", "HoseWaterTime", "DrainValveIOId"});
								this.removeColumns(hideList);
								
								ArrayList wantedColumns = new ArrayList();
								wantedColumns.AddRange(new string[6] {"Name", "ScaleId", "PcId", "PipeId", "LocalScaleId", "AfterflowInKg"});
								this.setColumnPosition(wantedColumns);
							}
							// Name is widened before EndInit. optimizeColumnWidth runs after
							// EndInit.
							grid.Columns["Name"].Width = 250;
							this.setupLanguageOnGrid(htScaleAfterFortplantning);
							grid.EndInit();
							this.optimizeColumnWidth();
							grid.Refresh();
						}
						else {
							succeed = false;
							// On failure only the error box is shown. header stays null and
							// succeed false, so null is returned.
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resRemoteScales), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						break;
					case EntityType.SYSTEM_SETTING:
						// System settings come from the server. Their EntityObject is cast to an
						// ArrayList of SystemSettings.
						Result resSysSet = this.coh.getAllSystemSetting();
						if (resSysSet.Succeed) {
							succeed = true;
							grid.BeginInit();
							ArrayList allSystemSettings = (ArrayList)resSysSet.EntityObject;
							// Each setting's Name is replaced in the returned objects before they
							// are bound, so the grid prints the translated names.
							foreach (SystemSettings settings in allSystemSettings)
							{
								// An empty translation keeps the stored setting name.
								String testString = this.coh.getConstTextIncludeParameters(settings.Id.ToString(), this.coh.getUser().Language, settings);
								
								if (testString != string.Empty) {
									settings.Name = testString;
								}
							
							}
							Hashtable htScaleAfterFortplantning = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.GenerelSettingsCC");
							ArrayList headerList = new ArrayList();
							headerList.Add(new HeaderLine(htScaleAfterFortplantning["taskSystemSettings"] + "", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							
							// The same list whose names were just rewritten is bound.
							this.grid.DataSource = allSystemSettings;
							
							ArrayList hideList1 = new ArrayList();
							// LongValue, Id and Value1 are removed, and Name and DoubleValue are
							// placed first in that order.
							hideList1.AddRange(new string[3] {"LongValue", "Id", "Value1"});
							this.removeColumns(hideList1);
							
							ArrayList wantedColumnsSys = new ArrayList();
							wantedColumnsSys.AddRange(new string[2] {"Name", "DoubleValue"});
							this.setColumnPosition(wantedColumnsSys);
							// Both widths are fixed before EndInit. optimizeColumnWidth runs after
							// EndInit.
							grid.Columns["Name"].Width = 350;
							grid.Columns["DoubleValue"].Width = 150;
							this.setupLanguageOnGrid(htScaleAfterFortplantning);
							grid.EndInit();
							this.optimizeColumnWidth();
							grid.Refresh();
						}
						else {
							succeed = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resSysSet), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						break;
						
					case EntityType.LOG_PROGRAM_PROCESS:
						// The process log comes from a single server call. The list it returns is
						// bound as it is, with no range filter.
						Result resLogPro = this.coh.getActuaelExecutionTime();
						if (resLogPro.Succeed) {
							LogProgramProcessList_Adv logProPro = ((LogProgramProcessList_Adv)(resLogPro.EntityObject));
							succeed = true;
							Hashtable htAmie = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.LogProgramProcess");
							ArrayList headerList = new ArrayList();
							headerList.Add(new HeaderLine(htAmie["Lanrarex.Ixvario.UI.Data.LogProgramProcess"] + "", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							grid.BeginInit();
							grid.DataSource = logProPro;
							// Eight columns are removed, which leaves ProgramProcessNo, Name and
							// NextStartTime to be placed first.
							ArrayList hideList = new ArrayList();
							hideList.Add("Id");
							hideList.Add("Tid");
							hideList.Add("PcId");
							hideList.Add("StartStep");
							hideList.Add("StopStep");
							hideList.Add("GridId");
							hideList.Add("StartTime");
							hideList.Add("StopTime");
							this.removeColumns(hideList);
							
							if (grid.Columns["NextStartTime"] != null) {
								// NextStartTime prints day, time and seconds through a
								// DateTimeViewer.
								grid.Columns["NextStartTime"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DAY_TIME_SEC);
							}
							
							ArrayList wantedColumns = new ArrayList();
							wantedColumns.AddRange (new string[3] {"ProgramProcessNo", "Name", "NextStartTime"});
							this.setColumnPosition(wantedColumns);
							this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id5, ClientObjectHolder.Instance.getUser().Language));
							// Titles are constant texts in the user's language.
							this.setColumnTitle("ProgramProcessNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ProgramProcessNo, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.CON_Name, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("NextStartTime", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_NextStartTime, ClientObjectHolder.Instance.getUser().Language));
							// Name's width is fixed after optimizeColumnWidth, so the computed
							// value for it is replaced. Both steps happen before EndInit in this
							// case.
							this.optimizeColumnWidth();
							grid.Columns["Name"].Width = 250;
							this.grid.EndInit();
							grid.Refresh();
						} else {
							// succeed is not set on this path, so the method returns null after
							// the error box.
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resLogPro), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						
						break;
					// There is no grid set-up for graphs. succeed stays false and null is
					// returned.
					case EntityType.GRAPH:
						
						
						
						break;
					case EntityType.PROGPROC:
						try
						{
							Hashtable htTranslate;
							// htTranslate and htProgramCC below load the same ProgramProcessesCC
							// table. The first gives the master column titles and the second gives
							// the header title.
							htTranslate = this.coh.getLanguage(this.coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
							// The detail-grid handler is attached only once per printer instance.
							// Without the flag, each repeated print would subscribe it again.
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.programProcess_initializingDetailGridEvent);
							}
							// The flag is set after the check, whichever entity type set it. Every
							// detail-grid case checks the same flag, so a printer instance only
							// attaches the handler of the first such type it prints.
							this.detailGridEventSet.IsSet = true;
							grid.BeginInit();
							
							// The array has one slot per number in the range. Slots whose program
							// process is null stay null.
							object[][] programProcesses = new object[(endInterval - startInterval) + 1][];
							ProgramProcessList programList = EntityHolder.Instance.M_ProgramProcessList;
							for (int programProcessNo = startInterval;programProcessNo <= endInterval;programProcessNo++) {
								ProgramProcess programProcess;
								
								// The program list is indexed directly by program number, so the
								// range must lie inside the list.
								programProcess = ((ProgramProcess)(programList.List[programProcessNo]));
								if ((programProcess != null)) {
									// The start time is printed as a short time string, so the
									// date part is not shown.
									programProcesses[programProcessNo - startInterval] = new string[3] {programProcess.ProgramProcessNumber.ToString(), programProcess.Name, programProcess.StartTime.ToShortTimeString()};
									// succeed needs at least one non-null process in the range. A
									// range of empty slots returns null.
									succeed = true;
								}
								
							}
							Hashtable htProgramCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
							// The jagged array is bound with any null slots left in place.
							grid.DataSource = programProcesses;
							// Master titles are set only when binding produced exactly three
							// columns.
							if (grid.Columns.Count == 3) {
								grid.Columns[0].Title = htTranslate["lblProgramProcessNo"] + "";
								grid.Columns[1].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.CON_Type, ClientObjectHolder.Instance.getUser().Language);
								grid.Columns[2].Title = htTranslate["lblStartTime"] + "";
							}
							// dg1 is the template for each process's lines: a white text row, then
							// a column manager row with minimum auto height for the titles.
							DetailGrid dg1 = new DetailGrid();
							dg1.BackColor = Color.LightYellow;
							TextRow row1 = new TextRow(this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SpecialProgramProcesses, ClientObjectHolder.Instance.getUser().Language));
							row1.BackColor = Color.White;
							dg1.HeaderRows.Add(row1);
							ColumnManagerRow row2 = new ColumnManagerRow();
							row2.AutoHeightMode = AutoHeightMode.Minimum;
							dg1.HeaderRows.Add(row2);
							// Step is typed int so it prints as a number. Type and Activity are
							// strings, and Type is mapped to text by the viewer below.
							dg1.Columns.Add(new Column("Step", typeof(int)));
							dg1.Columns.Add(new Column("Type", typeof(string)));
							dg1.Columns.Add(new Column("Activity", typeof(string)));
							
							
							dg1.Columns["Step"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Step, ClientObjectHolder.Instance.getUser().Language);
							dg1.Columns["Type"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.CON_Type, ClientObjectHolder.Instance.getUser().Language);
							dg1.Columns["Activity"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Activity, ClientObjectHolder.Instance.getUser().Language);
							
							// The template is added inside the BeginInit block, before EndInit.
							grid.DetailGridTemplates.Add(dg1);
							// Master widths 100, 250 and 100, and detail widths 75, 150 and 600,
							// leave most of the line to the activity text.
							grid.Columns[0].Width = 100;
							grid.Columns[1].Width = 250;
							grid.Columns[2].Width = 100;
							dg1.Columns["Step"].Width = 75;
							dg1.Columns["Type"].Width = 150;
							dg1.Columns["Activity"].Width = 600;
							
							// The special program-process texts are set up before the type viewer
							// reads programLineTypesForGridCell.
							GUI_Message.Instance.setupProgramProcessSpecial();
							
							// The viewer shows the text stored for each Type value in
							// programLineTypesForGridCell instead of the raw value.
							DictionaryEntryViewer mnViewer = new DictionaryEntryViewer();
							mnViewer.DataSource = GUI_Message.Instance.programLineTypesForGridCell;
							dg1.Columns["Type"].CellViewer = mnViewer;
							
							// The header is built after EndInit. An exception before that point
							// leaves header null even when succeed is already true.
							grid.EndInit();
							
							ArrayList dg1headerList = new ArrayList();
							dg1headerList.Add(new HeaderLine(htProgramCC["Lanrarex.Ixvario.UI.Data.ProgramProcessesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(dg1headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, dg1headerList);
							
							
							// Leaves the switch. Unlike the mixes, section, scale and curve cases,
							// this case does not expand detail grids after Refresh.
							break;
						}
						catch (Exception exc)
						{
							string msg = exc.Message + "\r\n" + exc.StackTrace;
							Console.WriteLine(msg);
							
							break;
						}
						
					// The pen print builds only a header. succeed is never set, so null is
					// returned.
					case EntityType.PEN:
						
						Hashtable htPenCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.PenCC");
						ArrayList dg2headerList = new ArrayList();
						dg2headerList.Add(new HeaderLine(htPenCC["Lanrarex.Ixvario.UI.Data.ComponentCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
						// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
						this.addFarmHeader(dg2headerList, HorizontalAlignment.Right);
						header = new MyHeader(null, dg2headerList);
						
						break;
					case EntityType.MIXES:
						
						try
						{
							
							// The mix detail handler is subscribed under the same shared flag as
							// the program-process case.
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.mixesGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							EntityHolder entities = EntityHolder.Instance;
							this.grid.BeginInit();
							// Templates are cleared again inside BeginInit before dgMix is added
							// below.
							this.grid.DetailGridTemplates.Clear();
							
							// When EntityHolder.Instance is null, the case does nothing and the
							// print returns null.
							if (entities != null) {
								ArrayList itemsToPrint = new ArrayList();
								
								// Every mix is scanned and filtered on MixId below. The shared
								// list is read without a lock.
								IList allItems =  entities.M_MixesList.List;
								
								// Batches are fetched once for the whole print. If the call fails,
								// batchList stays empty and no batch number is moved forward.
								Result interR = ClientObjectHolder.Instance.sendSelectEntity(EntityType.BATCH);
								List<Batch> batchList = new List<Batch>();
								if (interR.Succeed) {
									// The BatchList's List is copied to a Batch[] and then to a
									// List<Batch>, so that LINQ Where and List.Find can be used on
									// it.
									batchList = ((Batch[])((BatchList)(interR.EntityObject)).List.ToArray(typeof(Batch))).ToList();
								}
								
								foreach (Mixes mix in allItems)
								{
									if ((mix.MixId >= startInterval) && (mix.MixId <= endInterval)) {
										
										/* Follow the batch chain to the latest batch of this mix. */
										if (mix.LastMixesBatchNo > 0) {
											// Each pass moves LastMixesBatchNo to the batch whose
											// PreviousBatchNo is the current number, until no
											// batch points back to it. Example: last batch 10,
											// batch 12 has PreviousBatchNo 10 and batch 15 has
											// PreviousBatchNo 12, so the number becomes 12, then
											// 15, and then the loop stops.
											while (batchList.Where(m => m.PreviousBatchNo == mix.LastMixesBatchNo).Any())
											{
												mix.LastMixesBatchNo = batchList.Find((Batch m)=>(m.PreviousBatchNo == mix.LastMixesBatchNo)).BatchNo;
											}
											
										}
										
										// succeed needs at least one mix inside the range. With
										// none, the header built below is dropped and null is
										// returned.
										itemsToPrint.Add(mix);
										succeed = true;
									}
								}
								
								Hashtable htMixesCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.MixesCC");
								ArrayList headerList = new ArrayList();
								headerList.Add(new HeaderLine(htMixesCC["Lanrarex.Ixvario.UI.Data.MixesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
								// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
								this.addFarmHeader(headerList, HorizontalAlignment.Right);
								header = new MyHeader(null, headerList);
								
								// The grid is bound to the selected Mixes objects themselves.
								this.grid.DataSource = itemsToPrint;
								
								ArrayList hideList = new ArrayList();
								
								// Density is hidden only on HJA plants.
								if (this.coh.Plant_type == PLANT_TYPE.HJA_PLANT) {
									// HJA plants also remove Density. Every plant removes DatoTid,
									// MixesConsistOfHT and the two daily-use columns.
									hideList.AddRange(new string[5] {"DatoTid", "MixesConsistOfHT", "UseSinceLastMidnightCalculation", "DailyUseOfMix", "Density"});
								}
								else {
									hideList.AddRange(new string[4] {"DatoTid", "MixesConsistOfHT", "UseSinceLastMidnightCalculation", "DailyUseOfMix"});
								}
								this.removeColumns(hideList);
								
								ArrayList wantedColumns = new ArrayList();
								// This order is only applied by setColumnPosition after the titles
								// and viewers below are set.
								wantedColumns.AddRange(new string[15] {"MixId", "Name", "LastMixesBatchNo", "Pc_ID", "FermPercent", "DrymatterPercent", "ProteinRegulation", "ProteinSickDays", "PricePerKg", "Energy1PerKg", "Energy2PerKg", "PricePerEnergy1", "PricePerEnergy2", "RawproteinPercent", "ProteinPercentAt86PercentDrymatter"});
								
								this.setColumnTitle("MixId", htMixesCC["lblMixes"] + "");
								this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.CON_Name, ClientObjectHolder.Instance.getUser().Language));
								this.setColumnTitle("Pc_ID", htMixesCC["lblPC_ID"] + "");
								this.setColumnTitle("FermPercent", htMixesCC["lblFermProcent"] + "");
								this.setColumnTitle("DrymatterPercent", htMixesCC["lblDryMatterProcent"] + "");
								this.setColumnTitle("ProteinRegulation", htMixesCC["lblProteinRegulation"] + "");
								this.setColumnTitle("ProteinSickDays", htMixesCC["lblProteinSickDays"] + "");
								this.setColumnTitle("PricePerKg", htMixesCC["lblPricePerKilo"] + "");
								this.setColumnTitle("Energy1PerKg", htMixesCC["lblEnergi1"] + "");
								this.setColumnTitle("Energy2PerKg", htMixesCC["lblEnergi2"] + "");
								this.setColumnTitle("PricePerEnergy1", htMixesCC["lblPricePerEnergi1"] + "");
								this.setColumnTitle("PricePerEnergy2", htMixesCC["lblPricePerEnergi2"] + "");
								this.setColumnTitle("RawproteinPercent", htMixesCC["lblProteinProcent"] + "");
								this.setColumnTitle("ProteinPercentAt86PercentDrymatter", htMixesCC["lblProteinProcentAtDrymatterProcent"] + "");
								this.setColumnTitle("LastMixesBatchNo", htMixesCC["lblLastMixesBatchNo"] + "");
								
								// Every double column is printed with two decimals. This includes
								// columns not listed in wantedColumns.
								foreach (Column gridColumn in this.grid.Columns)
								{
									// Matching on the type name System.Double leaves float and
									// decimal columns unchanged.
									if (gridColumn.DataType.ToString() == "System.Double") {
										gridColumn.CellViewer = new DecimalCellViewer(2);
									}
								}
							
								this.setColumnPosition(wantedColumns);
								
								// dgMix is the template for each mix's components: a white text
								// row, then a column manager row with minimum auto height.
								DetailGrid dgMix = new DetailGrid();
								dgMix.BackColor = Color.LightYellow;
								TextRow txMix = new TextRow(this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MixData, ClientObjectHolder.Instance.getUser().Language));
								txMix.BackColor = Color.White;
								dgMix.HeaderRows.Add(txMix);
								ColumnManagerRow cmMix = new ColumnManagerRow();
								cmMix.AutoHeightMode = AutoHeightMode.Minimum;
								dgMix.HeaderRows.Add(cmMix);
								
								dgMix.Columns.Add(new Column("Id", typeof(int)));
								// Id is part of the template but hidden in the print.
								dgMix.Columns["Id"].Visible = false;
								dgMix.Columns.Add(new Column("FK_Component_ID", typeof(int)));
								dgMix.Columns.Add(new Column("ComponentName", typeof(string)));
								dgMix.Columns.Add(new Column("ComponentAmount", typeof(double)));
								// DigitalAgitatorSpeed is typed as the AgitatorSpeed enum, so the
								// viewer below can map each value to its text.
								dgMix.Columns.Add(new Column("DigitalAgitatorSpeed", typeof(AgitatorSpeed)));
								dgMix.Columns.Add(new Column("AnalogAgitatorSpeed", typeof(int)));
								dgMix.Columns.Add(new Column("AlternativeComponentId", typeof(int)));
								dgMix.Columns.Add(new Column("ColorComponent", typeof(int)));
								dgMix.Columns.Add(new Column("LastIntakeCalculatedKg", typeof(double)));
								dgMix.Columns.Add(new Column("LastIntakeActualKg", typeof(double)));
								
								
								dgMix.Columns["FK_Component_ID"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_CompId, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["ComponentName"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_CompName, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["ComponentAmount"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ComponentAmount, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["DigitalAgitatorSpeed"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_DigitalPumpSpeed, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["AnalogAgitatorSpeed"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AnaloguePumpSpeed, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["AlternativeComponentId"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AlternativeComponentId, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["ColorComponent"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ColorComponent, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["LastIntakeCalculatedKg"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LastIntakeCalculatedKg, ClientObjectHolder.Instance.getUser().Language);
								dgMix.Columns["LastIntakeActualKg"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LastIntakeActualKg, ClientObjectHolder.Instance.getUser().Language);
								
								ArrayList pumpspeedList = new ArrayList();
								// Each DictionaryEntry pairs one AgitatorSpeed value with its
								// constant text in the user's language. All four digital speeds
								// are listed.
								pumpspeedList.Add(new DictionaryEntry(AgitatorSpeed.DigitalSpeed0, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed0, ClientObjectHolder.Instance.getUser().Language)));
								pumpspeedList.Add(new DictionaryEntry(AgitatorSpeed.DigitalSpeed1, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed1, ClientObjectHolder.Instance.getUser().Language)));
								pumpspeedList.Add(new DictionaryEntry(AgitatorSpeed.DigitalSpeed2, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed2, ClientObjectHolder.Instance.getUser().Language)));
								pumpspeedList.Add(new DictionaryEntry(AgitatorSpeed.DigitalSpeed3, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed3, ClientObjectHolder.Instance.getUser().Language)));
								DictionaryEntryViewer valveViewer = new DictionaryEntryViewer();
								valveViewer.DataSource = pumpspeedList;
								dgMix.Columns["DigitalAgitatorSpeed"].CellViewer = valveViewer;
								// The template is added last, after all its columns, titles and
								// viewers are set.
								this.grid.DetailGridTemplates.Add(dgMix);
								
								this.grid.EndInit();
								this.grid.Update();
								this.grid.Refresh();
								// Detail grids are expanded only after EndInit and Refresh, once
								// the rows exist.
								foreach (Xceed.Grid.DataRow dataRow in this.grid.DataRows)
								{
									if (dataRow.DetailGrids.Count > 0) {
										dataRow.DetailGrids[0].Collapsed = false;
									}
								}
							
							}
							
							
						}
						catch (Exception exc)
						{
							
							// An exception here ends the case through this break. header and
							// succeed keep whatever values they had reached.
							string msg = exc.Message;
							msg += "\r\n" + exc.StackTrace;
							Console.WriteLine(msg);
							
							break;
						}
						
						break;
					case EntityType.LOGEVENT:
						// now is read once, so the start of the window is built from a single
						// clock value.
						DateTime now = DateTime.Now;
						// The window is anchored at 01:00 today and shifted by startInterval days.
						// It then spans endInterval days, so endInterval here is a length, not an
						// end day. Example: startInterval -7 and endInterval 7 give 01:00 seven
						// days ago up to 01:00 today.
						DateTime startTime = new DateTime(now.Year, now.Month, now.Day, 1, 0, 0, 0).AddDays(startInterval);
						DateTime stopTime = startTime.AddDays(endInterval);
						// The server is asked only for the time window. The log-group selection
						// happens on the client below.
						Result dbResponse = this.coh.getLogEvents(startTime, stopTime, -1);
						// A null response is handled like a failed one and goes to the error
						// branch.
						if (dbResponse != null && dbResponse.Succeed) {
							succeed = true;
							LogEventList_Adv logEvents = (LogEventList_Adv)dbResponse.EntityObject;
							grid.BeginInit();
							ArrayList allItems = new ArrayList();
							// An event has one LogGroup, so it passes at most one of the four
							// tests and is never added twice.
							foreach (LogEvent logEventRecord in logEvents)
							{
								// The field "no" is used as a bit mask of log groups: 1 is hard
								// alarm, 2 soft alarm, 4 manual operation, 8 operation status.
								// Example: 5 prints hard alarms and manual operations only.
								if (logEventRecord.LogGroup == LOGEVENT_LOG_GROUP.HARD_ALARM && ((no & 0x1) > 0)) {
									allItems.Add(logEventRecord);
								}
								if (logEventRecord.LogGroup == LOGEVENT_LOG_GROUP.SOFT_ALARM && ((no & 0x2) > 0)) {
									allItems.Add(logEventRecord);
								}
								if (logEventRecord.LogGroup == LOGEVENT_LOG_GROUP.MANUAL_OPERATION && ((no & 0x4) > 0)) {
									allItems.Add(logEventRecord);
								}
								if (logEventRecord.LogGroup == LOGEVENT_LOG_GROUP.OPERATION_STATUS && ((no & 0x8) > 0)) {
									allItems.Add(logEventRecord);
								}
							}
							
							try
							{
								// Descriptions are rebuilt from the language table for each event.
								// A failure is logged and rethrown, so the outer catch makes the
								// print return null.
								foreach (LogEvent ev in allItems)
								{
									string descStr = GUI_Message.Instance.getLanguageMessageIncludingParameters(ev.LogEntryType.ToString(), ev);
									ev.Description = descStr;
									
								}
							}
							catch (Exception exc)
							{
								GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
								throw;
							}
							
							
							
							
							// The grid shows only the filtered events with their rebuilt
							// descriptions.
							this.grid.DataSource = allItems;
							
							Hashtable htLogEventsCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.LogEvents");
							ArrayList headerList = new ArrayList();
							// The header shows the window as short dates. For the window of seven
							// days back, it prints the date seven days ago and today's date.
							headerList.Add(new HeaderLine(htLogEventsCC["Lanrarex.Ixvario.UI.Data.LogEvents"] + " (" + startTime.ToShortDateString() + " - " + stopTime.ToShortDateString() + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							// HJA and MM plants keep the default columns.
							switch (this.coh.Plant_type)
							{
								case PLANT_TYPE.SINGLEPATH:
									ArrayList hideList = new ArrayList();
									// Single-path plants remove Tid, RetAf, GridId and the generic
									// Int, Enum, Double, String and Long fields. Scale and step
									// columns stay.
									hideList.AddRange(new string[26] {"Tid", "RetAf", "GridId",  "Int1", "Int2", "Int3", "Int4", "Int5", "Enum1", "Enum2", "Enum3", "Enum4", "Enum5", "Double1", "Double2", "Double3", "Double4", "Double5", "LogEntryType", "String1", "String2", "Long1", "Long2", "Long3", "Long4", "Long5"});
									this.removeColumns(hideList);
									ArrayList wantedColumns = new ArrayList();
									wantedColumns.AddRange(new string[11] {"Id", "DatoTid", "LogEntryType", "Username", "LogGroup_Gui", "ScaleNo", "ScaleActualWeight", "ProgramProcessNo", "StepNo", "Description", "LogGroup"});
									this.setColumnPosition(wantedColumns);
									break;
								case PLANT_TYPE.LIQUID_MINERALS:
									ArrayList hideList1 = new ArrayList();
									// Liquid-mineral plants remove the same fields plus ScaleNo,
									// ProgramProcessNo and StepNo, and their order list leaves
									// those out.
									hideList1.AddRange(new string[29] {"Tid", "RetAf", "GridId",  "Int1", "Int2", "Int3", "Int4", "Int5", "Enum1", "Enum2", "Enum3", "Enum4", "Enum5", "Double1", "Double2", "Double3", "Double4", "Double5", "LogEntryType", "ScaleNo", "ProgramProcessNo", "StepNo", "String1", "String2", "Long1", "Long2", "Long3", "Long4", "Long5"});
									this.removeColumns(hideList1);
									ArrayList wantedColumns1 = new ArrayList();
									wantedColumns1.AddRange(new string[8] {"Id", "DatoTid", "LogEntryType", "Username", "LogGroup_Gui", "ScaleActualWeight", "Description", "LogGroup"});
									this.setColumnPosition(wantedColumns1);
									break;
								case PLANT_TYPE.HJA_PLANT:
									break;
								case PLANT_TYPE.MM_PLANT:
									break;
							}
							
							
							if (grid.Columns["LogGroup"] != null) {
								// LogGroup is hidden through Visible instead of removed, after the
								// order lists above have placed it last.
								this.grid.Columns["LogGroup"].Visible = false;
							}
							if (grid.Columns["DatoTid"] != null) {
								// DatoTid prints day, month, year, hour and minute.
								grid.Columns["DatoTid"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DAY_MONTH_YEAR_HOUR_MIN);
							}
							
							// The same titles are set for every plant type, including columns that
							// only some plant types keep.
							this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id4, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("DatoTid", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_DateTime, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("LogEntryType", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Enhed, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("Username", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Username, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("LogGroup_Gui", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Log, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("ScaleNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Scale, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("ScaleActualWeight", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Weight, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("ProgramProcessNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ProgramProcess, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("StepNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_StepNo, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("Description", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Description, ClientObjectHolder.Instance.getUser().Language));
							
							/* Set the row height larger, so that the description texts is displayed */
							foreach (Xceed.Grid.DataRow dataRow in this.grid.DataRows)
							{
								dataRow.MinHeight = 50;
								dataRow.AutoHeightMode = AutoHeightMode.Minimum;
							}
							
							
							this.grid.EndInit();
							
							
							// optimizeColumnWidth runs first, so the fixed widths of 200 for
							// DatoTid and 100 for Description replace its values.
							this.optimizeColumnWidth();
							if (this.grid.Columns["DatoTid"] != null) {
								this.grid.Columns["DatoTid"].Width = 200;
							}
							if (this.grid.Columns["Description"] != null) {
								this.grid.Columns["Description"].Width = 100;
							}
							
							this.grid.Refresh();
						} else {
							succeed = false;
							// succeed stays false, so null is returned after the message.
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(dbResponse), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						break;
					case EntityType.SILO:
						// All silos come from one server call. The range then picks silos by their
						// position in that list.
						Result resPrintSilo = ClientObjectHolder.Instance.sendSelectEntity(EntityType.SILO);
						if (resPrintSilo.Succeed) {
							succeed = true;
							
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.siloGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							SiloList silos = (SiloList)resPrintSilo.EntityObject;
							grid.BeginInit();
							IList siloList = silos.List;
							ArrayList cutList = new ArrayList();
							// The silo loop stops at the list count as well as at endInterval.
							for (int siloIndex = startInterval;(siloIndex <= endInterval) && (siloIndex < siloList.Count); siloIndex++)
							{
								// Positions start at 0 and the loop also stops at the list count.
								// Example: with five silos and the range 3 to 10, positions 3 and
								// 4 are taken. This is not a match on silo Id.
								cutList.Add(siloList[siloIndex]);
							}
							this.grid.DataSource = cutList;
							
							Hashtable htSiloHistoryCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.SiloCC");
							ArrayList headerList = new ArrayList();
							headerList.Add(new HeaderLine(htSiloHistoryCC["Lanrarex.Ixvario.UI.Data.SiloCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							
							ArrayList removelist = new ArrayList();
							// Only LogicIOSiloAlarmIn is removed. The eight columns named next are
							// placed first.
							removelist.Add("LogicIOSiloAlarmIn");
							this.removeColumns(removelist);
							
							ArrayList wantedColumns = new ArrayList();
							wantedColumns.AddRange(new string[8] {"Id", "Name", "MaxLimit", "AlarmLimit", "ActualContentKg", "TotalConsumption", "ScaleId", "PcId"});
							this.setColumnPosition(wantedColumns);
							
							// The setColumnTitle calls follow setupLanguageOnGrid, so they are the
							// last to set the titles of those columns.
							this.setupLanguageOnGrid(htSiloHistoryCC);
							
							this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id1, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name1, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("MaxLimit", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MaxLimit, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("AlarmLimit", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AlarmLimit, ClientObjectHolder.Instance.getUser().Language));
							
							// On liquid-mineral plants the two amount columns take the charged and
							// produced texts instead of the content and consumption texts.
							if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.LIQUID_MINERALS) {
								this.setColumnTitle("ActualContentKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ChargedKg, ClientObjectHolder.Instance.getUser().Language));
								this.setColumnTitle("TotalConsumption", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_TotalProducedKg, ClientObjectHolder.Instance.getUser().Language));
							}
							else {
								this.setColumnTitle("ActualContentKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualContentKg, ClientObjectHolder.Instance.getUser().Language));
								this.setColumnTitle("TotalConsumption", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_TotalConsumption, ClientObjectHolder.Instance.getUser().Language));
							}
							
							
							// One viewer instance is shared by both columns.
							DecimalCellViewer dcv = new DecimalCellViewer(2);
							this.grid.Columns["ActualContentKg"].CellViewer = dcv;
							this.grid.Columns["TotalConsumption"].CellViewer = dcv;
							
							// Setup detail-grid
							
							DetailGrid dgSILO = new DetailGrid();
							dgSILO.BackColor = Color.LightYellow;
							TextRow txSILO = new TextRow(this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Batches, ClientObjectHolder.Instance.getUser().Language));
							txSILO.BackColor = Color.White;
							dgSILO.HeaderRows.Add(txSILO);
							// txSILO is reused for the second text row. The first row was already
							// added, so the template keeps both.
							txSILO = new TextRow(htSiloHistoryCC["lblSectionSum"] + "");
							txSILO.BackColor = Color.White;
							
							dgSILO.HeaderRows.Add(txSILO);
							ColumnManagerRow cmSILO = new ColumnManagerRow();
							cmSILO.AutoHeightMode = AutoHeightMode.Minimum;
							dgSILO.HeaderRows.Add(cmSILO);
							// The batch template has twenty-one columns. Status is given no title
							// here, only the image viewer below.
							dgSILO.Columns.Add(new Column("BatchNo", typeof(int)));
							dgSILO.Columns.Add(new Column("Status", typeof(int)));
							dgSILO.Columns.Add(new Column("DeliveryDate", typeof(DateTime)));
							dgSILO.Columns.Add(new Column("SupplierName", typeof(string)));
							dgSILO.Columns.Add(new Column("SupplierBatchNo", typeof(string)));
							dgSILO.Columns.Add(new Column("Price", typeof(double)));
							dgSILO.Columns.Add(new Column("Amount", typeof(double)));
							dgSILO.Columns.Add(new Column("SumKg", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_1", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_2", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_3", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_4", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_5", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_6", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_7", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_8", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_9", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_10", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_11", typeof(double)));
							dgSILO.Columns.Add(new Column("Ana_v_12", typeof(double)));
							dgSILO.Columns.Add(new Column("SiloId", typeof(int)));
							dgSILO.Columns["BatchNo"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_BatchNo, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["DeliveryDate"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_DeliveryDate, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["SupplierName"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SupplierName, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["SupplierBatchNo"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SupplierBatchNo, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Price"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Price, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Amount"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Amount, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["SumKg"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SumKg, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_1"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_1, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_2"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_2, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_3"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_3, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_4"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_4, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_5"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_5, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_6"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_6, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_7"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_7, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_8"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_8, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_9"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_9, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_10"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_10, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_11"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_11, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["Ana_v_12"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Ana_v_12, ClientObjectHolder.Instance.getUser().Language);
							dgSILO.Columns["SiloId"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Silo, ClientObjectHolder.Instance.getUser().Language);
							if (dgSILO.Columns["DeliveryDate"] != null) {
								dgSILO.Columns["DeliveryDate"].CellViewer = new DateTimeViewer(DATE_TIME_VIEWER_FORMAT.DAY_MONTH_YEAR);
							}
							// gg is a new Grid created only to read two images from its
							// imageList1.
							var gg = new Lanrarex.Ixvario.UI.Grid.Grid();
							ImageViewer dgSILOBatchNoViewer = new ImageViewer();
							
							// Status column: the first image marks a batch that is not active, the
							// second one an active batch.
							dgSILOBatchNoViewer.BitmapBatchNotActive = (Bitmap)gg.imageList1.Images[0];
							dgSILOBatchNoViewer.BitmapBatchActive = (Bitmap)gg.imageList1.Images[1];
							if (dgSILO.Columns["Status"] != null) {
								dgSILO.Columns["Status"].CellViewer = dgSILOBatchNoViewer;
							}
							
							// SumKg shows three decimals, one more than the master amount columns.
							DecimalCellViewer decViewer = new DecimalCellViewer(3);
							if (dgSILO.Columns["SumKg"] != null) {
								dgSILO.Columns["SumKg"].CellViewer = decViewer;
							}
							this.grid.DetailGridTemplates.Add(dgSILO);
							// EndInit comes before optimizeColumnWidth. The silo detail grids are
							// not expanded afterwards.
							grid.EndInit();
							this.optimizeColumnWidth();
							grid.Refresh();
						}
						else {
							succeed = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resPrintSilo), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						
						break;
					case EntityType.FEEDINGVALVEGROUP:
						try
						{
							// Templates are cleared before BeginInit here, while the mixes and
							// section cases clear them inside it.
							this.grid.DetailGridTemplates.Clear();
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.feedingValveGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							Hashtable htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.FeedingValveCC");
							grid.BeginInit();
							EntityHolder entities = EntityHolder.Instance;
							ArrayList itemsToPrint = new ArrayList();
							ArrayList headerList = new ArrayList();
							// The header is built before the groups are read, and succeed is set
							// at the end of the try even when no group matches. An empty range
							// still prints a header.
							headerList.Add(new HeaderLine(htCC["Lanrarex.Ixvario.UI.Function.FeedingValveCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							// Valve groups are read from the shared list without a lock.
							foreach (FeedingValveGroups valveGroup in entities.M_FeedingValveGroupsList.List)
							{
								// Valve groups are selected by Id, not by position.
								if (valveGroup.Id <= endInterval && valveGroup.Id >= startInterval) {
									itemsToPrint.Add(valveGroup);
								}
							}
							grid.DataSource = itemsToPrint;
							
							ArrayList hideList = new ArrayList();
							// The valve table and the logic I/O fields are removed. Id,
							// ValveGroupName and LastValve are shown first.
							hideList.Add("FeedingValvesHT");
							hideList.Add("LogicIOFeedValveActiveOut");
							hideList.Add("LogicIOTroughSensorActiveOut");
							hideList.Add("LogicIORemoteOut");
							hideList.Add("LogicIOSensorIn");
							hideList.Add("LogicIORemoteIn");
							this.removeColumns(hideList);
							
							ArrayList wantedColumns1 = new ArrayList();
							wantedColumns1.AddRange(new string[3] {"Id", "ValveGroupName", "LastValve"});
							this.setColumnPosition(wantedColumns1);
							this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id3, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("ValveGroupName", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ValveGroupName, ClientObjectHolder.Instance.getUser().Language));
							this.setColumnTitle("LastValve", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LastValve, ClientObjectHolder.Instance.getUser().Language));
							// optimizeColumnWidth runs here and again after UpdateDetailGrids, so
							// the second call sets the final widths.
							this.optimizeColumnWidth();
							
							// The detail template lists each group's valves: id, name, three
							// afterflow values and two analog pump speeds.
							DetailGrid detailGrid = new DetailGrid();
							detailGrid.BackColor = Color.LightYellow;
							TextRow dgtextRow = new TextRow(this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FeedingValves, ClientObjectHolder.Instance.getUser().Language));
							dgtextRow.BackColor = Color.White;
							detailGrid.HeaderRows.Add(dgtextRow);
							ColumnManagerRow columnManager = new ColumnManagerRow();
							columnManager.AutoHeightMode = AutoHeightMode.Minimum;
							detailGrid.HeaderRows.Add(columnManager);
							
							detailGrid.Columns.Add(new Column("Id", typeof(int)));
							detailGrid.Columns.Add(new Column("Name", typeof(string)));
							detailGrid.Columns.Add(new Column("AfterflowInKg", typeof(double)));
							detailGrid.Columns.Add(new Column("MaxAfterflow", typeof(double)));
							detailGrid.Columns.Add(new Column("SecondaryAfterflowInKg", typeof(double)));
							detailGrid.Columns.Add(new Column("AnalogPumpeSpeedMix1", typeof(int)));
							detailGrid.Columns.Add(new Column("AnalogPumpeSpeedMix2", typeof(int)));
							
							
							detailGrid.Columns["Id"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id2, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["Name"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name2, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["AfterflowInKg"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AfterflowInKg, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["MaxAfterflow"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MaxAfterflow, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["SecondaryAfterflowInKg"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SecondaryAfterflowInKg, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["AnalogPumpeSpeedMix1"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AnalogSpeedMix1, ClientObjectHolder.Instance.getUser().Language);
							detailGrid.Columns["AnalogPumpeSpeedMix2"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AnalogSpeedMix2, ClientObjectHolder.Instance.getUser().Language);
							
							this.grid.DetailGridTemplates.Add(detailGrid);
							this.grid.EndInit();
							// We have to put UpdateDetailGrids here, otherwise valve groups do not show
							
							this.grid.UpdateDetailGrids();
							this.optimizeColumnWidth();
							this.grid.Update();
							this.grid.Refresh();
							
							succeed = true;
						}
						catch (Exception exc)
						{
							Console.WriteLine(exc.Message + "\r\n" + exc.StackTrace);
							break;
						}
						
						break;
					case EntityType.SECTION:
						try
						{
							
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.sectionGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							EntityHolder entities = EntityHolder.Instance;
							this.grid.BeginInit();
							// Templates are cleared inside BeginInit. They are then added in this
							// order: SUM, PEN, SETTINGS_SECTION on DF plants, SETTINGS,
							// TEMPERATURE on other plants, and WATER.
							this.grid.DetailGridTemplates.Clear();
							
							if (entities != null) {
								ArrayList itemsToPrint = new ArrayList();
								IList allItems = entities.M_SectionList.List;
								
								foreach (Section section in allItems)
								{
									// succeed needs at least one section inside the range. With
									// none, the header built below is dropped and null is
									// returned.
									if (section.Id >= startInterval && section.Id <= endInterval) {
										itemsToPrint.Add(section);
										succeed = true;
									}
								}
								
								Hashtable htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.SectionCC");
								ArrayList headerList = new ArrayList();
								headerList.Add(new HeaderLine(htCC["Lanrarex.Ixvario.UI.Data.SectionCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
								// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
								this.addFarmHeader(headerList, HorizontalAlignment.Right);
								header = new MyHeader(null, headerList);
								
								this.grid.DataSource = itemsToPrint;
								
								// Wanted
								ArrayList wantedColumnList = new ArrayList();
								wantedColumnList.AddRange(new string[2] {"Id", "Name"});
								// showOnlyColumns is given only Id and Name, and setColumnPosition
								// then orders those two.
								this.showOnlyColumns(wantedColumnList);
								
								ArrayList wantedColumns = new ArrayList();
								wantedColumns.AddRange(new string[2] {"Id", "Name"});
								this.setColumnPosition(wantedColumns);
								this.grid.Columns["Name"].Width = 200;
								// Id takes the section-number text from SectionCC and Name the
								// constant name text.
								this.grid.Columns["Id"].Title = htCC["lblSectionNo"] + "";
								this.grid.Columns["Name"].Title = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.CON_Name.ToString(), ClientObjectHolder.Instance.getUser().Language) + "";
								
								
								// Details grids
								
								DetailGrid detailGrid = new DetailGrid();
								// The Tag strings let the detail-grid initializer tell the
								// templates apart. Keep them in step with that handler.
								detailGrid.Tag = "SUM";
								detailGrid.BackColor = Color.LightYellow;
								TextRow row2 = new TextRow(htCC["lblSectionSum"] + "");
								row2.BackColor = Color.White;
								detailGrid.HeaderRows.Add(row2);
								ColumnManagerRow manArow2 = new ColumnManagerRow();
								manArow2.AutoHeightMode = AutoHeightMode.Minimum;
								detailGrid.HeaderRows.Add(manArow2);
								// The sum template's columns are all double except SumBig and
								// SumSmall, which are int.
								detailGrid.Columns.Add(new Column("SumAmount", typeof(double)));
								detailGrid.Columns.Add(new Column("SumDrymatter", typeof(double)));
								detailGrid.Columns.Add(new Column("SumEnergy1", typeof(double)));
								detailGrid.Columns.Add(new Column("SumEnergy2", typeof(double)));
								detailGrid.Columns.Add(new Column("SumCost", typeof(double)));
								detailGrid.Columns.Add(new Column("SumRawProtein", typeof(double)));
								detailGrid.Columns.Add(new Column("SumPhosphorus", typeof(double)));
								detailGrid.Columns.Add(new Column("SumWater", typeof(double)));
								detailGrid.Columns.Add(new Column("DailyWater", typeof(double)));
								detailGrid.Columns.Add(new Column("SumNitrogen", typeof(double)));
								detailGrid.Columns.Add(new Column("SumWeight", typeof(double)));
								detailGrid.Columns.Add(new Column("SumBig", typeof(int)));
								detailGrid.Columns.Add(new Column("SumSmall", typeof(int)));
								detailGrid.Columns.Add(new Column("FeedingAmount", typeof(double)));
								
								
								// One two-decimal viewer is shared by every sum column, including
								// the two int columns.
								DecimalCellViewer cellViewer = new DecimalCellViewer(2);
								detailGrid.Columns["SumAmount"].CellViewer = cellViewer;
								detailGrid.Columns["SumDrymatter"].CellViewer = cellViewer;
								detailGrid.Columns["SumEnergy1"].CellViewer = cellViewer;
								detailGrid.Columns["SumEnergy2"].CellViewer = cellViewer;
								detailGrid.Columns["SumCost"].CellViewer = cellViewer;
								detailGrid.Columns["SumRawProtein"].CellViewer = cellViewer;
								detailGrid.Columns["SumAmount"].CellViewer = cellViewer;
								detailGrid.Columns["SumPhosphorus"].CellViewer = cellViewer;
								detailGrid.Columns["SumWater"].CellViewer = cellViewer;
								detailGrid.Columns["DailyWater"].CellViewer = cellViewer;
								detailGrid.Columns["SumNitrogen"].CellViewer = cellViewer;
								detailGrid.Columns["SumWeight"].CellViewer = cellViewer;
								detailGrid.Columns["SumBig"].CellViewer = cellViewer;
								detailGrid.Columns["SumSmall"].CellViewer = cellViewer;
								detailGrid.Columns["FeedingAmount"].CellViewer = cellViewer;
								
								detailGrid.Columns["SumAmount"].Title = htCC["lblSumAmount"] + "";
								detailGrid.Columns["SumDrymatter"].Title = htCC["lblSumDryMatter"] + "";
								detailGrid.Columns["SumEnergy1"].Title = htCC["lblSumEnergi1"] + "";
								detailGrid.Columns["SumEnergy2"].Title = htCC["lblSumEnergi2"] + "";
								detailGrid.Columns["SumCost"].Title = htCC["lblSumCost"] + "";
								detailGrid.Columns["SumRawProtein"].Title = htCC["lblSumRawProtein"] + "";
								detailGrid.Columns["SumPhosphorus"].Title = htCC["lblSumPhosphorus"] + "";
								detailGrid.Columns["SumWater"].Title = htCC["lblSumWater"] + "";
								detailGrid.Columns["DailyWater"].Title = htCC["lblDailyWater"] + "";
								detailGrid.Columns["SumNitrogen"].Title = htCC["lblSumNitrogen"] + "";
								detailGrid.Columns["SumWeight"].Title = htCC["lblSumWeight"] + "";
								detailGrid.Columns["SumBig"].Title = htCC["lblSumBig"] + "";
								detailGrid.Columns["SumSmall"].Title = htCC["lblSumSmall"] + "";
								detailGrid.Columns["FeedingAmount"].Title = htCC["lblFeedingAmount"] + "";
								
								this.grid.DetailGridTemplates.Add(detailGrid);
								
								// Details grids
								
								ArrayList options = new ArrayList();
								// These keys map stored valve-status numbers 0 to 9 to the text of
								// the matching button.
								options.Add(new DictionaryEntry(0, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_Play, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(1, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_Pause, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(2, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_Feeddone, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(3, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_Hold, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(4, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_Allowselfof, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(5, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.RBT_PenEmptyPower, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(6, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.RBT_PenEmptyAir, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(7, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.RBT_PenEmptyManual, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(8, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.BTN_SingleStep, ClientObjectHolder.Instance.getUser().Language)));
								options.Add(new DictionaryEntry(9, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.RBT_PenDumpValve, ClientObjectHolder.Instance.getUser().Language)));
								// The PEN template holds pen data. All its columns are strings
								// except DeviationSign, which is a char.
								DetailGrid detailGridPen = new DetailGrid();
								detailGridPen.Tag = "PEN";
								detailGridPen.BackColor = Color.LightYellow;
								row2 = new TextRow(htCC["lblPenData"] + "");
								row2.BackColor = Color.White;
								detailGridPen.HeaderRows.Add(row2);
								manArow2 = new ColumnManagerRow();
								manArow2.AutoHeightMode = AutoHeightMode.Minimum;
								detailGridPen.HeaderRows.Add(manArow2);
								detailGridPen.Columns.Add(new Column("GroupId", typeof(string)));
								detailGridPen.Columns.Add(new Column("Day", typeof(string)));
								detailGridPen.Columns.Add(new Column("Weight", typeof(string)));
								detailGridPen.Columns.Add(new Column("Big", typeof(string)));
								detailGridPen.Columns.Add(new Column("Small", typeof(string)));
								detailGridPen.Columns.Add(new Column("RecipeId", typeof(string)));
								detailGridPen.Columns.Add(new Column("CurveId", typeof(string)));
								detailGridPen.Columns.Add(new Column("DeviationSign", typeof(char)));
								detailGridPen.Columns.Add(new Column("DeviationDays", typeof(string)));
								detailGridPen.Columns.Add(new Column("DeviationPct", typeof(string)));
								detailGridPen.Columns.Add(new Column("PenDays", typeof(string)));
								detailGridPen.Columns.Add(new Column("FixAmount", typeof(string)));
								detailGridPen.Columns.Add(new Column("PctOfMaxDayAmount", typeof(string)));
								detailGridPen.Columns.Add(new Column("ValveStatus", typeof(string)));
								// ValveStatus is shown through penViewer with the options list
								// built above.
								DictionaryEntryViewer penViewer = new DictionaryEntryViewer();
								penViewer.DataSource = options;
								detailGridPen.Columns["ValveStatus"].CellViewer = penViewer;
								detailGridPen.Columns["GroupId"].Title = htCC["lblGroupId"] + "";
								detailGridPen.Columns["Day"].Title = htCC["lblDay"] + "";
								detailGridPen.Columns["Weight"].Title = htCC["lblWeight"] + "";
								detailGridPen.Columns["Big"].Title = htCC["lblBig"] + "";
								detailGridPen.Columns["Small"].Title = htCC["lblSmall"] + "";
								detailGridPen.Columns["RecipeId"].Title = htCC["lblSmall"] + "";
								detailGridPen.Columns["CurveId"].Title = htCC["lblCurveId"] + "";
								detailGridPen.Columns["DeviationSign"].Title = htCC["lblDeviationSign"] + "";
								detailGridPen.Columns["DeviationDays"].Title = htCC["lblDeviationDays"] + "";
								detailGridPen.Columns["DeviationPct"].Title = htCC["lblDeviationPct"] + "";
								detailGridPen.Columns["PenDays"].Title = htCC["lblPenDays"] + "";
								detailGridPen.Columns["FixAmount"].Title = htCC["lblFixAmout"] + "";
								detailGridPen.Columns["PctOfMaxDayAmount"].Title = htCC["lblPctOfMaxDayAmount"] + "";
								detailGridPen.Columns["ValveStatus"].Title = htCC["lblValveStatus"] + "";
								
								this.grid.DetailGridTemplates.Add(detailGridPen);
								
								// Details grids
								
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									// Section settings exist only on DF plants: outlet id, light
									// time and the distance in discs to the overflow sensor.
									DetailGrid detailGridSettings = new DetailGrid();
									detailGridSettings.Tag = "SETTINGS_SECTION";
									detailGridSettings.BackColor = Color.LightYellow;
									row2 = new TextRow(htCC["lblSectionSettings"] + "");
									row2.BackColor = Color.White;
									detailGridSettings.HeaderRows.Add(row2);
									manArow2 = new ColumnManagerRow();
									manArow2.AutoHeightMode = AutoHeightMode.Minimum;
									detailGridSettings.HeaderRows.Add(manArow2);
									detailGridSettings.Columns.Add(new Column("OutletId", typeof(int)));
									detailGridSettings.Columns.Add(new Column("LightTime", typeof(int)));
									detailGridSettings.Columns.Add(new Column("DistanceInDiscsToOverflowSensor", typeof(int)));
									detailGridSettings.Columns["OutletId"].Title = htCC["lblOutletId"] + "";
									detailGridSettings.Columns["LightTime"].Title = htCC["lblLightTime"] + "";
									detailGridSettings.Columns["DistanceInDiscsToOverflowSensor"].Title = htCC["lblDistanceInDiscsToOverflowSensor"] + "";
									this.grid.DetailGridTemplates.Add(detailGridSettings);
								}
								// Details grids
								
								DetailGrid detailGridSection = new DetailGrid();
								detailGridSection.Tag = "SETTINGS";
								detailGridSection.BackColor = Color.LightYellow;
								row2 = new TextRow(htCC["lblPenSettings"] + "");
								row2.BackColor = Color.White;
								detailGridSection.HeaderRows.Add(row2);
								manArow2 = new ColumnManagerRow();
								manArow2.AutoHeightMode = AutoHeightMode.Minimum;
								detailGridSection.HeaderRows.Add(manArow2);
								detailGridSection.Columns.Add(new Column("MinKg", typeof(double)));
								detailGridSection.Columns.Add(new Column("MaxKg", typeof(double)));
								detailGridSection.Columns.Add(new Column("SummationUnit", typeof(SECTION_SUMMATION_UNIT)));
								detailGridSection.Columns.Add(new Column("PauseTimeBetweenPens", typeof(int)));
								detailGridSection.Columns["MinKg"].Title = htCC["lblMinKg"] + "";
								detailGridSection.Columns["MaxKg"].Title = htCC["lblMaxKg"] + "";
								detailGridSection.Columns["SummationUnit"].Title = htCC["lblSummationUnit"] + "";
								detailGridSection.Columns["PauseTimeBetweenPens"].Title = htCC["lblPauseTimeBetweenPens"] + "";
								
								// Each SECTION_SUMMATION_UNIT value is paired with its constant
								// text for the viewer on SummationUnit.
								ArrayList sectionsummationoptions = new ArrayList();
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.BOTH_GUI, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Both, ClientObjectHolder.Instance.getUser().Language)));
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.KG, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Kg, ClientObjectHolder.Instance.getUser().Language)));
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.EMPTY_GUI, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Empty, ClientObjectHolder.Instance.getUser().Language)));
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.EXIT, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Exit, ClientObjectHolder.Instance.getUser().Language)));
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.TIME, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Time, ClientObjectHolder.Instance.getUser().Language)));
								sectionsummationoptions.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.WEIGHTING, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Weighting, ClientObjectHolder.Instance.getUser().Language)));
								DictionaryEntryViewer lvSectionSummation = new DictionaryEntryViewer();
								lvSectionSummation.DataSource = sectionsummationoptions;
								detailGridSection.Columns["SummationUnit"].CellViewer = lvSectionSummation;
							
								
								this.grid.DetailGridTemplates.Add(detailGridSection);
								
								// Details grids
								htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.TaringOfSectionCC");
								if (this.coh.Plant_type != PLANT_TYPE.DF_PLANT) {
									// The temperature taring template is added only for plants
									// other than DF.
									DetailGrid detailGridTemperature = new DetailGrid();
									detailGridTemperature.Tag = "TEMPERATURE";
									detailGridTemperature.BackColor = Color.LightYellow;
									row2 = new TextRow(htCC["gbTaringOfSection"] + "");
									row2.BackColor = Color.White;
									detailGridTemperature.HeaderRows.Add(row2);
									manArow2 = new ColumnManagerRow();
									manArow2.AutoHeightMode = AutoHeightMode.Minimum;
									detailGridTemperature.HeaderRows.Add(manArow2);
									detailGridTemperature.Columns.Add(new Column("TempBalancing", typeof(int)));
									detailGridTemperature.Columns.Add(new Column("TempAdSignal", typeof(int)));
									detailGridTemperature.Columns.Add(new Column("ActualTempNullAd", typeof(int)));
									detailGridTemperature.Columns.Add(new Column("ActualTempNull", typeof(int)));
									detailGridTemperature.Columns.Add(new Column("ActualTempMaxAd", typeof(int)));
									detailGridTemperature.Columns.Add(new Column("ActualTempMax", typeof(int)));
									detailGridTemperature.Columns["TempBalancing"].Title = htCC["lblBalancingSection"] + "";
									detailGridTemperature.Columns["TempAdSignal"].Title = htCC["lblADSignalSection"] + "";
									detailGridTemperature.Columns["ActualTempNullAd"].Title = htCC["lblZeroTaringADSection"] + "";
									detailGridTemperature.Columns["ActualTempNull"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language);
									detailGridTemperature.Columns["ActualTempMaxAd"].Title = htCC["lblMaxTaringADSection"] + "";
									detailGridTemperature.Columns["ActualTempMax"].Title = this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language);
									this.grid.DetailGridTemplates.Add(detailGridTemperature);
								}
								// WATER is added on every plant type.
								DetailGrid detailGridWater = new DetailGrid();
								detailGridWater.Tag = "WATER";
								detailGridWater.BackColor = Color.LightYellow;
								row2 = new TextRow(htCC["gbTaringOfSectionWater"] + "");
								row2.BackColor = Color.White;
								detailGridWater.HeaderRows.Add(row2);
								manArow2 = new ColumnManagerRow();
								manArow2.AutoHeightMode = AutoHeightMode.Minimum;
								detailGridWater.HeaderRows.Add(manArow2);
								detailGridWater.Columns.Add(new Column("WaterBalancing", typeof(int)));
								detailGridWater.Columns.Add(new Column("WaterPulsePerLiter", typeof(int)));
								detailGridWater.Columns.Add(new Column("WaterAdCounter", typeof(int)));
								detailGridWater.Columns["WaterBalancing"].Title = htCC["lblBalancingWater"] + "";
								detailGridWater.Columns["WaterPulsePerLiter"].Title = htCC["lblWaterPulsePerLiter"] + "";
								detailGridWater.Columns["WaterAdCounter"].Title = htCC["lblWaterAdCounter"] + "";
								
								this.grid.DetailGridTemplates.Add(detailGridWater);
								
								// EndInit comes first, then UpdateDetailGrids so that existing
								// rows pick up the templates added inside the block, then Update
								// and Refresh before the rows are expanded.
								this.grid.EndInit();
								
								this.grid.UpdateDetailGrids();
								this.grid.Update();
								this.grid.Refresh();
								
								// Only the first detail grid of each row is expanded. The rest
								// stay as the grid leaves them.
								foreach (Xceed.Grid.DataRow dv in this.grid.DataRows) {
									if (dv.DetailGrids.Count > 0) {
										dv.DetailGrids[0].Collapsed = false;
									}
								}
								
							}
							
							// Leaves the switch from inside the try. The catch writes to the
							// console and also breaks.
							break;
						}
						catch (Exception exc)
						{
							
							string msg = exc.Message;
							msg += "\r\n" + exc.StackTrace;
							Console.WriteLine(msg);
							
							break;
						}
						
					case EntityType.SCALE:
						try
						{
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.scaleGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							EntityHolder entities = EntityHolder.Instance;
							this.grid.BeginInit();
							// Templates are cleared inside BeginInit. Which templates follow
							// depends on the plant type and, on DF plants, on the number of active
							// scales.
							this.grid.DetailGridTemplates.Clear();
							
							if (entities != null) {
								ArrayList cloneList = new ArrayList();
								// One clone is taken per id from startInterval to endInterval.
								// Example: 1 to 3 gives three clones in id order. succeed is set
								// as soon as the range holds at least one id.
								for (int i = startInterval;i <= endInterval;i++) {
									// Each scale is cloned, so the printed copy can be changed
									// without touching the shared entity.
									cloneList.Add(entities.getScale(i).clone());
									succeed = true;
								}
								// ScalesCC gives the header, the master titles and the control,
								// flow and function titles. The taring templates switch to other
								// tables further down.
								Hashtable htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.ScalesCC");
								ArrayList headerList = new ArrayList();
								
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									// On DF plants the header key adds the plant type name, so it
									// reads Lanrarex.Ixvario.UI.Data.ScalesCC_DF_PLANT, and no
									// range is shown.
									headerList.Add(new HeaderLine(htCC["Lanrarex.Ixvario.UI.Data.ScalesCC_" + this.coh.Plant_type] + "", "", HorizontalAlignment.Left));
								}
								else {
									headerList.Add(new HeaderLine(htCC["Lanrarex.Ixvario.UI.Data.ScalesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
								}
								// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
								this.addFarmHeader(headerList, HorizontalAlignment.Right);
								header = new MyHeader(null, headerList);
								
								// A DF plant with no active scale prints one row holding only the
								// first scale's id, with that column hidden. The clones are kept
								// in Tag so the detail handler can read them.
								if ((this.coh.Plant_type == PLANT_TYPE.DF_PLANT) && (this.coh.NoOfActiveScalesOnPlant == 0)) {
									object[][] scaleNo = new object[1][];
									Lanrarex.Ixvario.PDBServer.BusinessEntities.Scale scale = (Lanrarex.Ixvario.PDBServer.BusinessEntities.Scale)cloneList[0];
									scaleNo[0] = new object[1] {scale.Id};
									this.grid.DataSource = scaleNo;
									this.grid.Tag = cloneList;
									((Xceed.Grid.GridElement)this.grid.Columns[0]).Visible = false;
								}
								else {
									// Each master row is id, name and actual content, in clone
									// order.
									int scount = 0;
									object[][] scales = new object[cloneList.Count][];
									foreach (Lanrarex.Ixvario.PDBServer.BusinessEntities.Scale scale in cloneList)
									{
										scales[scount] = new object[3] {scale.Id, scale.Name, scale.ActualContentKg};
										scount++;
									}
									this.grid.DataSource = scales;
									// grid.Tag keeps the full clones, while the rows carry only
									// these three fields.
									this.grid.Tag = cloneList;
									// Columns 0 to 2 follow the order of the object array: id,
									// name, content.
									this.grid.Columns[0].Title = this.coh.getConstText("LBL_SCALE_NO_ON_PLANT_OVERVIEW", this.coh.getUser().Language);
									this.grid.Columns[1].Title = this.coh.getConstText(CLIENT_LANGUAGE.CON_Name.ToString(), this.coh.getUser().Language);
									this.grid.Columns[2].Title = htCC["lblActualWeigth"] + "";
									this.grid.Columns[1].Width = 250;
									// Actual content prints with three decimals.
									DecimalCellViewer dcv2 = new DecimalCellViewer(3);
									this.grid.Columns[2].CellViewer = dcv2;
								}
								
								DetailGrid detailGridScaleControlQuantity = new DetailGrid();
								detailGridScaleControlQuantity.Tag = "CONT";
								detailGridScaleControlQuantity.BackColor = Color.LightYellow;
								// detailManRow is made before the plant-type test and is only
								// added when the template is used. Each later template gets a new
								// one.
								ColumnManagerRow detailManRow = new ColumnManagerRow();
								detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
								
								TextRow detailTxtRow = null;
								// On DF plants with no active scale, this template is built but
								// never added.
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									if (this.coh.NoOfActiveScalesOnPlant > 0) {
										
										detailTxtRow = new TextRow(htCC["gbDFControlQuantities"] + "");
										detailTxtRow.BackColor = Color.White;
										detailGridScaleControlQuantity.HeaderRows.Add(detailTxtRow);
										detailGridScaleControlQuantity.HeaderRows.Add(detailManRow);
										detailGridScaleControlQuantity.Columns.Add(new Column("MaxInTank", typeof(int)));
										detailGridScaleControlQuantity.Columns.Add(new Column("TankEmptyAtKg", typeof(int)));
										detailGridScaleControlQuantity.Columns.Add(new Column("ActualContentBatch", typeof(int)));
										detailGridScaleControlQuantity.Columns.Add(new Column("MixNo", typeof(string)));
										
										this.setDetailColumnTitle("MaxInTank", htCC["lblDFMaxInTank"] + "", detailGridScaleControlQuantity);
										this.setDetailColumnTitle("TankEmptyAtKg", htCC["lblDFTankEmptyAtKg"] + "", detailGridScaleControlQuantity);
										this.setDetailColumnTitle("ActualContentBatch", htCC["lblDFBatchNo"] + "", detailGridScaleControlQuantity);
										this.setDetailColumnTitle("MixNo", htCC["lblDFMixNo"] + "", detailGridScaleControlQuantity);
										this.grid.DetailGridTemplates.Add(detailGridScaleControlQuantity);
										
									}
								}
								else {
									detailTxtRow = new TextRow(htCC["gbControlQuantity"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridScaleControlQuantity.HeaderRows.Add(detailTxtRow);
									detailGridScaleControlQuantity.HeaderRows.Add(detailManRow);
									// Non-DF control quantities have six columns, and
									// MinWeighingKg is typed string.
									detailGridScaleControlQuantity.Columns.Add(new Column("MaxInTank", typeof(int)));
									detailGridScaleControlQuantity.Columns.Add(new Column("MinInTank", typeof(int)));
									detailGridScaleControlQuantity.Columns.Add(new Column("AlarmMin", typeof(int)));
									detailGridScaleControlQuantity.Columns.Add(new Column("StopAgitator", typeof(int)));
									detailGridScaleControlQuantity.Columns.Add(new Column("MinWeighingKg", typeof(string)));
									detailGridScaleControlQuantity.Columns.Add(new Column("ActualContentBatch", typeof(int)));
									this.setDetailColumnTitle("MaxInTank", htCC["lblMaximumTank"] + "", detailGridScaleControlQuantity);
									this.setDetailColumnTitle("MinInTank", htCC["lblMinTank"] + "", detailGridScaleControlQuantity);
									this.setDetailColumnTitle("AlarmMin", htCC["lblAlarmMin"] + "", detailGridScaleControlQuantity);
									this.setDetailColumnTitle("StopAgitator", htCC["lblStopAgitator"] + "", detailGridScaleControlQuantity);
									this.setDetailColumnTitle("MinWeighingKg", htCC["lblMinWeighingRate"] + "", detailGridScaleControlQuantity);
									this.setDetailColumnTitle("ActualContentBatch", htCC["lblBatchNo"] + "", detailGridScaleControlQuantity);
									this.grid.DetailGridTemplates.Add(detailGridScaleControlQuantity);
								}
								
								// Flow
								DetailGrid detailGridFlowControl = new DetailGrid();
								// FLOW follows the same rule as CONT: on DF plants it is added
								// only when a scale is active.
								detailGridFlowControl.Tag = "FLOW";
								detailGridFlowControl.BackColor = Color.LightYellow;
								detailManRow = new ColumnManagerRow();
								detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									if (this.coh.NoOfActiveScalesOnPlant > 0) {
										
										detailTxtRow = new TextRow(htCC["gbDFFlowControl"] + "");
										detailTxtRow.BackColor = Color.White;
										detailGridFlowControl.HeaderRows.Add(detailTxtRow);
										detailGridFlowControl.HeaderRows.Add(detailManRow);
										detailGridFlowControl.Columns.Add(new Column("PostIntakePauseTime", typeof(int)));
										detailGridFlowControl.Columns.Add(new Column("MaxIndicationTime", typeof(int)));
										this.setDetailColumnTitle("PostIntakePauseTime", htCC["lblDFPostIntakePauseTime"] + "", detailGridFlowControl);
										this.setDetailColumnTitle("MaxIndicationTime", htCC["lblDFMaxIndicationTime"] + "", detailGridFlowControl);
										this.grid.DetailGridTemplates.Add(detailGridFlowControl);
										
									}
								}
								else {
									detailTxtRow = new TextRow(htCC["gbFlowControl"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridFlowControl.HeaderRows.Add(detailTxtRow);
									detailGridFlowControl.HeaderRows.Add(detailManRow);
									// Non-DF flow columns: setpoint, actual rate, balancing,
									// hysteresis, active pulse, afterflow balancing, leak alarm
									// limit and analog change factor.
									detailGridFlowControl.Columns.Add(new Column("FlowSetpoint", typeof(double)));
									detailGridFlowControl.Columns.Add(new Column("FlowActual", typeof(double)));
									detailGridFlowControl.Columns.Add(new Column("FlowBalancing", typeof(int)));
									detailGridFlowControl.Columns.Add(new Column("FlowHysterese", typeof(double)));
									detailGridFlowControl.Columns.Add(new Column("FlowActive", typeof(double)));
									detailGridFlowControl.Columns.Add(new Column("AfterflowBalancing", typeof(int)));
									detailGridFlowControl.Columns.Add(new Column("LeakingPipeAlarmLimit", typeof(double)));
									detailGridFlowControl.Columns.Add(new Column("AnalogChangeFactor", typeof(int)));
									this.setDetailColumnTitle("FlowSetpoint", htCC["lblSetpoint"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("FlowActual", htCC["lblActualFeedRate"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("FlowBalancing", htCC["lblBalacingFactor"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("FlowHysterese", htCC["lblMaximumDeviation"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("FlowActive", htCC["lblPulse"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("AfterflowBalancing", htCC["lblAfterflowBalancing"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("LeakingPipeAlarmLimit", htCC["lblLeakingPipeAlarmLimit"] + "", detailGridFlowControl);
									this.setDetailColumnTitle("AnalogChangeFactor", htCC["lblAnalogChangeFactor"] + "", detailGridFlowControl);
									// One two-decimal viewer is shared by the flow value columns
									// and by AnalogChangeFactor.
									DecimalCellViewer cellViewer2 = new DecimalCellViewer(2);
									detailGridFlowControl.Columns["FlowSetpoint"].CellViewer = cellViewer2;
									detailGridFlowControl.Columns["FlowActive"].CellViewer = cellViewer2;
									detailGridFlowControl.Columns["FlowHysterese"].CellViewer = cellViewer2;
									detailGridFlowControl.Columns["FlowActive"].CellViewer = cellViewer2;
									detailGridFlowControl.Columns["LeakingPipeAlarmLimit"].CellViewer = cellViewer2;
									detailGridFlowControl.Columns["AnalogChangeFactor"].CellViewer = cellViewer2;
									this.grid.DetailGridTemplates.Add(detailGridFlowControl);
								}
								
								// Function codes
								DetailGrid detailGridFunctionCodes = new DetailGrid();
								// FUNC follows the same DF rule. The non-DF version has four flags
								// and two pump delays.
								detailGridFunctionCodes.Tag = "FUNC";
								detailGridFunctionCodes.BackColor = Color.LightYellow;
								detailManRow = new ColumnManagerRow();
								detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									if (this.coh.NoOfActiveScalesOnPlant > 0) {
										
										detailTxtRow = new TextRow(htCC["gbDFFunctionCodes"] + "");
										detailTxtRow.BackColor = Color.White;
										detailGridFunctionCodes.HeaderRows.Add(detailTxtRow);
										detailGridFunctionCodes.HeaderRows.Add(detailManRow);
										detailGridFunctionCodes.Columns.Add(new Column("LogLinePer", typeof(bool)));
										// The extra function codes are added only when there is
										// exactly one active scale.
										if (this.coh.NoOfActiveScalesOnPlant == 1) {
											detailGridFunctionCodes.Columns.Add(new Column("AlarmAfterflow", typeof(bool)));
											detailGridFunctionCodes.Columns.Add(new Column("ScaleWithLoadCell", typeof(bool)));
											this.setDetailColumnTitle("AlarmAfterflow", htCC["cbDFAlarmAfterflow"] + "", detailGridFunctionCodes);
											this.setDetailColumnTitle("ScaleWithLoadCell", htCC["cbDFWithLoadCell"] + "", detailGridFunctionCodes);
										}
										this.setDetailColumnTitle("LogLinePer", htCC["cbDFLogPerPen"] + "", detailGridFunctionCodes);
										this.grid.DetailGridTemplates.Add(detailGridFunctionCodes);
										
									}
								}
								else {
									detailTxtRow = new TextRow(htCC["gbFunctionCodes"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridFunctionCodes.HeaderRows.Add(detailTxtRow);
									detailGridFunctionCodes.HeaderRows.Add(detailManRow);
									detailGridFunctionCodes.Columns.Add(new Column("AlarmAfterflow", typeof(bool)));
									detailGridFunctionCodes.Columns.Add(new Column("LogLinePer", typeof(bool)));
									detailGridFunctionCodes.Columns.Add(new Column("ClOffValBfSt", typeof(bool)));
									detailGridFunctionCodes.Columns.Add(new Column("ScaleWithLoadCell", typeof(bool)));
									detailGridFunctionCodes.Columns.Add(new Column("PumpStartDelay", typeof(int)));
									detailGridFunctionCodes.Columns.Add(new Column("PumpStopDelay", typeof(int)));
									this.setDetailColumnTitle("AlarmAfterflow", htCC["cbAlarmOverflow"] + "", detailGridFunctionCodes);
									this.setDetailColumnTitle("LogLinePer", htCC["cbLogLine"] + "", detailGridFunctionCodes);
									this.setDetailColumnTitle("ClOffValBfSt", htCC["cbCloseValve"] + "", detailGridFunctionCodes);
									this.setDetailColumnTitle("ScaleWithLoadCell", htCC["chSCALE_WITH_LOADCELL"] + "", detailGridFunctionCodes);
									this.setDetailColumnTitle("PumpStartDelay", htCC["lblPumpDelayStart"] + "", detailGridFunctionCodes);
									this.setDetailColumnTitle("PumpStopDelay", htCC["lblPumpDelayStop"] + "", detailGridFunctionCodes);
									this.grid.DetailGridTemplates.Add(detailGridFunctionCodes);
								}
								
								
								// DF-only part. SUB1 needs an active scale. SUB2 needs an active
								// scale and more than one delivery plant number. DEL1 is always
								// added. DEL2 needs at least one delivery plant number. Example: a
								// DF plant with no active scale and one delivery plant number gets
								// only DEL1 and DEL2.
								if (this.coh.Plant_type == PLANT_TYPE.DF_PLANT) {
									// This one-decimal viewer is shared by the two subcontainer
									// amount columns.
									DecimalCellViewer cellViewer2 = new DecimalCellViewer(1);
									if (this.coh.NoOfActiveScalesOnPlant > 0) {
										// subcontainer
										DetailGrid dgSub1 = new DetailGrid();
										dgSub1.Tag = "SUB1";
										dgSub1.BackColor = Color.LightYellow;
										detailTxtRow = new TextRow(htCC["gbDFSubcontainer1"] + "");
										detailTxtRow.BackColor = Color.White;
										dgSub1.HeaderRows.Add(detailTxtRow);
										detailManRow = new ColumnManagerRow();
										detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
										dgSub1.HeaderRows.Add(detailManRow);
										
										dgSub1.Columns.Add(new Column("SubcontainerBatch1", typeof(int)));
										dgSub1.Columns.Add(new Column("SubcontainerOrderId1", typeof(int)));
										dgSub1.Columns.Add(new Column("SubcontainerActualAmount1", typeof(double)));
										
										this.setDetailColumnTitle("SubcontainerBatch1", htCC["lblDFSubcontainerBatch1"] + "", dgSub1);
										this.setDetailColumnTitle("SubcontainerOrderId1", htCC["lblDFSubcontainerOrderId1"] + "", dgSub1);
										this.setDetailColumnTitle("SubcontainerActualAmount1", htCC["lblDFSubcontainerActualAmount1"] + "", dgSub1);
										
										dgSub1.Columns["SubcontainerActualAmount1"].CellViewer = cellViewer2;
										this.grid.DetailGridTemplates.Add(dgSub1);
									}
									// subcontainer2
									if (this.coh.NoOfActiveScalesOnPlant > 0 && EntityHolder.Instance.DeliveryPlantNumbers.Count > 1) {
										DetailGrid dgSub2 = new DetailGrid();
										dgSub2.Tag = "SUB2";
										dgSub2.BackColor = Color.LightYellow;
										detailTxtRow = new TextRow(htCC["gbDFSubcontainer2"] + "");
										detailTxtRow.BackColor = Color.White;
										dgSub2.HeaderRows.Add(detailTxtRow);
										detailManRow = new ColumnManagerRow();
										detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
										dgSub2.HeaderRows.Add(detailManRow);
										
										dgSub2.Columns.Add(new Column("SubcontainerBatch2", typeof(int)));
										dgSub2.Columns.Add(new Column("SubcontainerOrderId2", typeof(int)));
										dgSub2.Columns.Add(new Column("SubcontainerActualAmount2", typeof(double)));
										
										this.setDetailColumnTitle("SubcontainerBatch2", htCC["lblDFSubcontainerBatch2"] + "", dgSub2);
										this.setDetailColumnTitle("SubcontainerOrderId2", htCC["lblDFSubcontainerOrderId2"] + "", dgSub2);
										this.setDetailColumnTitle("SubcontainerActualAmount2", htCC["lblDFSubcontainerActualAmount2"] + "", dgSub2);
										
										dgSub2.Columns["SubcontainerActualAmount2"].CellViewer = cellViewer2;
										this.grid.DetailGridTemplates.Add(dgSub2);
									}
									
									// delplant
									DetailGrid dgDel1 = new DetailGrid();
									dgDel1.Tag = "DEL1";
									dgDel1.BackColor = Color.LightYellow;
									detailTxtRow = new TextRow(htCC["gbDFDeliveryPlant1"] + "");
									detailTxtRow.BackColor = Color.White;
									dgDel1.HeaderRows.Add(detailTxtRow);
									detailManRow = new ColumnManagerRow();
									detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
									dgDel1.HeaderRows.Add(detailManRow);
									
									// Delivery plant columns: name, speed in discs per minute, and
									// the two minimum-speed values in seconds and in discs.
									dgDel1.Columns.Add(new Column("DeliveryPlantName1", typeof(string)));
									dgDel1.Columns.Add(new Column("DeliveryPlantSpeedInDiscPrMin1", typeof(int)));
									dgDel1.Columns.Add(new Column("DeliveryPlantMinimumSpeedInSec1", typeof(int)));
									dgDel1.Columns.Add(new Column("DeliveryPlantMinimumSpeedInDiscs1", typeof(int)));
									
									this.setDetailColumnTitle("DeliveryPlantName1", htCC["lblDFDeliveryPlantName1"] + "", dgDel1);
									this.setDetailColumnTitle("DeliveryPlantSpeedInDiscPrMin1", htCC["lblDFDeliveryPlantSpeedInDiscPrMin1"] + "", dgDel1);
									this.setDetailColumnTitle("DeliveryPlantMinimumSpeedInSec1", htCC["lblDFDeliveryPlantMinimumSpeedInSec1"] + "", dgDel1);
									this.setDetailColumnTitle("DeliveryPlantMinimumSpeedInDiscs1", htCC["lblDFDeliveryPlantMinimumSpeedInDiscs1"] + "", dgDel1);
									this.grid.DetailGridTemplates.Add(dgDel1);
									
									// delplant 2
									if (EntityHolder.Instance.DeliveryPlantNumbers.Count > 0) {
										DetailGrid dgDel2 = new DetailGrid();
										dgDel2.Tag = "DEL2";
										dgDel2.BackColor = Color.LightYellow;
										detailTxtRow = new TextRow(htCC["gbDFDeliveryPlant2"] + "");
										detailTxtRow.BackColor = Color.White;
										dgDel2.HeaderRows.Add(detailTxtRow);
										detailManRow = new ColumnManagerRow();
										detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
										dgDel2.HeaderRows.Add(detailManRow);
										
										dgDel2.Columns.Add(new Column("DeliveryPlantName2", typeof(string)));
										dgDel2.Columns.Add(new Column("DeliveryPlantSpeedInDiscPrMin2", typeof(int)));
										dgDel2.Columns.Add(new Column("DeliveryPlantMinimumSpeedInSec2", typeof(int)));
										dgDel2.Columns.Add(new Column("DeliveryPlantMinimumSpeedInDiscs2", typeof(int)));
										
										this.setDetailColumnTitle("DeliveryPlantName2", htCC["lblDFDeliveryPlantName2"] + "", dgDel2);
										this.setDetailColumnTitle("DeliveryPlantSpeedInDiscPrMin2", htCC["lblDFDeliveryPlantSpeedInDiscPrMin2"] + "", dgDel2);
										this.setDetailColumnTitle("DeliveryPlantMinimumSpeedInSec2", htCC["lblDFDeliveryPlantMinimumSpeedInSec2"] + "", dgDel2);
										this.setDetailColumnTitle("DeliveryPlantMinimumSpeedInDiscs2", htCC["lblDFDeliveryPlantMinimumSpeedInDiscs2"] + "", dgDel2);
										this.grid.DetailGridTemplates.Add(dgDel2);
									}
								}
								
								// Non-DF plants get four more templates, in order TAR, TAR2, TAR3
								// and SETTINGS. Together with CONT, FLOW and FUNC they have seven.
								if (this.coh.Plant_type != PLANT_TYPE.DF_PLANT) {
									// The taring templates switch language tables between the
									// scale and the section forms.
									htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.TaringOfScaleCC");
									DetailGrid detailGridScale = new DetailGrid();
									detailGridScale.Tag = "TAR";
									detailGridScale.BackColor = Color.LightYellow;
									detailTxtRow = new TextRow(htCC["lblScaleWeightSignal"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridScale.HeaderRows.Add(detailTxtRow);
									detailManRow = new ColumnManagerRow();
									detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
									detailGridScale.HeaderRows.Add(detailManRow);
									detailGridScale.Columns.Add(new Column("ADSignal", typeof(int)));
									detailGridScale.Columns.Add(new Column("ActualContentKg", typeof(double)));
									detailGridScale.Columns.Add(new Column("ActualNullAd", typeof(int)));
									detailGridScale.Columns.Add(new Column("ActualNullKg", typeof(int)));
									detailGridScale.Columns.Add(new Column("ActualMaxAd", typeof(int)));
									detailGridScale.Columns.Add(new Column("ActualMaxKg", typeof(int)));
									this.setDetailColumnTitle("ADSignal", htCC["lblADSignal"] + "", detailGridScale);
									this.setDetailColumnTitle("ActualContentKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language), detailGridScale);
									this.setDetailColumnTitle("ActualNullAd", htCC["lblZeroTaringAD"] + "", detailGridScale);
									this.setDetailColumnTitle("ActualNullKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language), detailGridScale);
									this.setDetailColumnTitle("ActualMaxAd", htCC["lblMaxTaringAD"] + "", detailGridScale);
									this.setDetailColumnTitle("ActualMaxKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language), detailGridScale);
									
									// This two-decimal viewer is shared by the kg columns here and
									// by the mill power columns in TAR2.
									DecimalCellViewer cellViewer = new DecimalCellViewer(2);
									detailGridScale.Columns["ActualContentKg"].CellViewer = cellViewer;
									detailGridScale.Columns["ActualNullKg"].CellViewer = cellViewer;
									detailGridScale.Columns["ActualMaxKg"].CellViewer = cellViewer;
									this.grid.DetailGridTemplates.Add(detailGridScale);
									
									DetailGrid detailGridTaring2 = new DetailGrid();
									detailGridTaring2.Tag = "TAR2";
									detailGridTaring2.BackColor = Color.LightYellow;
									detailTxtRow = new TextRow(htCC["lblMillPower"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridTaring2.HeaderRows.Add(detailTxtRow);
									detailManRow = new ColumnManagerRow();
									detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
									
									detailGridTaring2.HeaderRows.Add(detailManRow);
									detailGridTaring2.Columns.Add(new Column("AdSignalMill", typeof(int)));
									detailGridTaring2.Columns.Add(new Column("ActualMillPowerConsumption", typeof(double)));
									detailGridTaring2.Columns.Add(new Column("MillPowerConsumptionZeroAdSignal", typeof(int)));
									detailGridTaring2.Columns.Add(new Column("MillPowerConsumptionZeroKg", typeof(int)));
									detailGridTaring2.Columns.Add(new Column("MillPowerConsumptionMaxAdSignal", typeof(int)));
									detailGridTaring2.Columns.Add(new Column("MillPowerConsumptionMaxValue", typeof(double)));
									this.setDetailColumnTitle("AdSignalMill", htCC["lblADSignalMill"] + "", detailGridTaring2);
									this.setDetailColumnTitle("ActualMillPowerConsumption", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MillPower, ClientObjectHolder.Instance.getUser().Language), detailGridTaring2);
									this.setDetailColumnTitle("MillPowerConsumptionZeroAdSignal", htCC["lblZeroTaringADMill"] + "", detailGridTaring2);
									this.setDetailColumnTitle("MillPowerConsumptionZeroKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MillPower, ClientObjectHolder.Instance.getUser().Language), detailGridTaring2);
									this.setDetailColumnTitle("MillPowerConsumptionMaxAdSignal", htCC["lblMaxTaringADMill"] + "", detailGridTaring2);
									this.setDetailColumnTitle("MillPowerConsumptionMaxValue", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MillPower, ClientObjectHolder.Instance.getUser().Language), detailGridTaring2);
									detailGridTaring2.Columns["ActualMillPowerConsumption"].CellViewer = cellViewer;
									detailGridTaring2.Columns["MillPowerConsumptionZeroKg"].CellViewer = cellViewer;
									detailGridTaring2.Columns["MillPowerConsumptionMaxValue"].CellViewer = cellViewer;
									this.grid.DetailGridTemplates.Add(detailGridTaring2);
									
									// The pH taring titles come from the section table. The table
									// is switched back to the scale table before SETTINGS.
									htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.TaringOfSectionCC");
									DetailGrid detailGridTaring3 = new DetailGrid();
									detailGridTaring3.Tag = "TAR3";
									detailGridTaring3.BackColor = Color.LightYellow;
									detailTxtRow = new TextRow(htCC["gbTaringOfScalePH"] + "");
									detailTxtRow.BackColor = Color.White;
									detailGridTaring3.HeaderRows.Add(detailTxtRow);
									detailManRow = new ColumnManagerRow();
									detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
									detailGridTaring3.HeaderRows.Add(detailManRow);
									detailGridTaring3.Columns.Add(new Column("PHBalancing", typeof(int)));
									detailGridTaring3.Columns.Add(new Column("PHAdSignal", typeof(int)));
									detailGridTaring3.Columns.Add(new Column("ActualPhNullAd", typeof(int)));
									detailGridTaring3.Columns.Add(new Column("ActualPhNull", typeof(int)));
									detailGridTaring3.Columns.Add(new Column("ActualPhMaxAd", typeof(int)));
									detailGridTaring3.Columns.Add(new Column("ActualPhMax", typeof(int)));
									this.setDetailColumnTitle("PHBalancing", htCC["lblBalancingPH"] + "", detailGridTaring3);
									this.setDetailColumnTitle("PHAdSignal", htCC["lblADSignalPH"] + "", detailGridTaring3);
									this.setDetailColumnTitle("ActualPhNullAd", htCC["lblZeroTaringADPH"] + "", detailGridTaring3);
									this.setDetailColumnTitle("ActualPhNull", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language), detailGridTaring3);
									this.setDetailColumnTitle("ActualPhMaxAd", htCC["lblMaxTaringADPH"] + "", detailGridTaring3);
									this.setDetailColumnTitle("ActualPhMax", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_ActualWeigh, ClientObjectHolder.Instance.getUser().Language), detailGridTaring3);
									this.grid.DetailGridTemplates.Add(detailGridTaring3);
									
									htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Function.TaringOfScaleCC");
									DetailGrid detailGridTaring4 = new DetailGrid();
									detailGridTaring4.Tag = "SETTINGS";
									detailGridTaring4.BackColor = Color.LightYellow;
									// The SETTINGS text row is empty, so only the column titles
									// head that template.
									detailTxtRow = new TextRow("");
									detailTxtRow.BackColor = Color.White;
									detailGridTaring4.HeaderRows.Add(detailTxtRow);
									detailManRow = new ColumnManagerRow();
									detailManRow.AutoHeightMode = AutoHeightMode.Minimum;
									detailGridTaring4.HeaderRows.Add(detailManRow);
									detailGridTaring4.Columns.Add(new Column("TimeConstant", typeof(int)));
									detailGridTaring4.Columns.Add(new Column("InputOutputResistance", typeof(int)));
									detailGridTaring4.Columns.Add(new Column("NumberOfLoadCelles", typeof(int)));
									detailGridTaring4.Columns.Add(new Column("NominalSensitivity", typeof(string)));
									detailGridTaring4.Columns.Add(new Column("NotchFilter", typeof(string)));
									detailGridTaring4.Columns.Add(new Column("BridgeVoltage", typeof(string)));
									this.setDetailColumnTitle("TimeConstant", htCC["lblTimeConstant"] + "", detailGridTaring4);
									this.setDetailColumnTitle("InputOutputResistance", htCC["lblInputOutputResistance"] + "", detailGridTaring4);
									this.setDetailColumnTitle("NumberOfLoadCelles", htCC["lblNumberOfLoadCelles"] + "", detailGridTaring4);
									this.setDetailColumnTitle("NominalSensitivity", htCC["lblNominalSensitivity"] + "", detailGridTaring4);
									this.setDetailColumnTitle("NotchFilter", htCC["lblNotchFilter"] + "", detailGridTaring4);
									this.setDetailColumnTitle("BridgeVoltage", htCC["lblBridgeVoltage"] + "", detailGridTaring4);
									this.grid.DetailGridTemplates.Add(detailGridTaring4);
								}
								
								// The finishing order is the same as in the section case: EndInit,
								// UpdateDetailGrids, Update and Refresh, then the first detail
								// grid of each row is expanded.
								this.grid.EndInit();
								this.grid.UpdateDetailGrids();
								this.grid.Update();
								this.grid.Refresh();
								foreach (Xceed.Grid.DataRow dv in this.grid.DataRows) {
									if (dv.DetailGrids.Count > 0) {
										dv.DetailGrids[0].Collapsed = false;
									}
								}
							
							}
							
							break;
						}
						catch (Exception exc)
						{
							
							string msg = exc.Message;
							msg += "\r\n" + exc.StackTrace;
							Console.WriteLine(msg);
							
							break;
						}
						
					// The light print builds only a header from PenCC. succeed stays false, so
					// null is returned.
					case EntityType.LIGHT:
						Hashtable htCCLight = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.PenCC");
						ArrayList dgLightheaderList = new ArrayList();
						dgLightheaderList.Add(new HeaderLine(htCCLight["Lanrarex.Ixvario.UI.Data.PenCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
						// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
						this.addFarmHeader(dgLightheaderList, HorizontalAlignment.Right);
						header = new MyHeader(null, dgLightheaderList);
						
						break;
					case EntityType.PIPE:
						// All pipes come from one server call. The range picks pipes by list
						// position and is capped at the list count. Example: ten pipes and the
						// range 8 to 20 take positions 8 and 9.
						Result resPrintPipe = ClientObjectHolder.Instance.sendSelectEntity(EntityType.PIPE);
						if (resPrintPipe.Succeed) {
							succeed = true;
							PipeList_Adv pipsename = ((PipeList_Adv)(resPrintPipe.EntityObject));
							grid.BeginInit();
							// pipes is a new list, so the grid is bound only to the selected part.
							PipeList_Adv pipes = new PipeList_Adv();
							for (int pipeIndex = startInterval;(pipeIndex <= endInterval) && (pipeIndex < pipsename.Count); pipeIndex++)
							{
								pipes.Add(pipsename[pipeIndex]);
							}
							this.grid.DataSource = pipes;
							Hashtable htPipesCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.PipesCC");
							
							
							ArrayList headerList = new ArrayList();
							
							headerList.Add(new HeaderLine(htPipesCC["Lanrarex.Ixvario.UI.Data.PipesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
							
							this.addFarmHeader(headerList, HorizontalAlignment.Right);
							header = new MyHeader(null, headerList);
							
							// The logic I/O columns for both mixes, light and air pressure are
							// removed, together with GridId.
							ArrayList unwantedColumns = new ArrayList();
							
							unwantedColumns.Add("LogicIOCentralFlowMix1Out");
							unwantedColumns.Add("LogicIODecentralFlowMix1Out");
							unwantedColumns.Add("LogicIOCentralRecirculationMix1Out");
							unwantedColumns.Add("LogicIODecentralRecirculationMix1Out");
							unwantedColumns.Add("LogicIOCentralFlowMix2Out");
							unwantedColumns.Add("LogicIODecentralFlowMix2Out");
							unwantedColumns.Add("LogicIOCentralRecirculationMix2Out");
							unwantedColumns.Add("LogicIODecentralRecirculationMix2Out");
							unwantedColumns.Add("LogicIOLightOut");
							unwantedColumns.Add("LogicIOAirPressureIn");
							unwantedColumns.Add("GridId");
							this.removeColumns(unwantedColumns);
							
							// Twenty-five columns in print order, from Id and Name through the
							// volumes, pump speeds and batch ids to the pipe links.
							ArrayList ColumnList = new ArrayList();
							
							ColumnList.Add("Id");
							ColumnList.Add("Name");
							ColumnList.Add("SignForCorrection");
							ColumnList.Add("CorrectionOnFirstFeedValveKg");
							ColumnList.Add("FeedDistributionRate");
							
							ColumnList.Add("OpeningPercentage");
							
							ColumnList.Add("WaterPerPen");
							
							ColumnList.Add("ReturnWater");
							
							ColumnList.Add("LightTime");
							
							ColumnList.Add("AlarmLimit");
							
							ColumnList.Add("FlowVolume");
							
							ColumnList.Add("RecirculationVolume");
							
							ColumnList.Add("PipeVolume");
							
							ColumnList.Add("PipeIsPrimaryOrSecondary");
							
							ColumnList.Add("DigitalFeedPumpSpeed");
							
							ColumnList.Add("AnalogFeedPumpSpeed");
							
							ColumnList.Add("PressureTestTimeInSec");
							
							ColumnList.Add("MaxLossByPressureTest");
							
							ColumnList.Add("FK_BatchFlow_ID");
							
							ColumnList.Add("FK_BatchRecirkulation_ID");
							
							ColumnList.Add("FK_BatchPipe_ID");
							
							ColumnList.Add("LastPenId");
							
							ColumnList.Add("PrevPipeId");
							
							ColumnList.Add("NextPipeId");
							
							ColumnList.Add("SecondaryPipeId");
							
							this.setColumnPosition(ColumnList);
							
							this.setColumnTitle("Id", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Id8, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("Name", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Name8, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("SignForCorrection", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SignForCorrection, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("CorrectionOnFirstFeedValveKg", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_CorrectionOnFirstFeedValveKg, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("FeedDistributionRate", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FeedDistributionRate, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("OpeningPercentage", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_OpeningPercentage, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("WaterPerPen", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_WaterPerPen, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("LightTime", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LightTime, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("AlarmLimit", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AlarmLimit9, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("FlowVolume", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FlowVolume, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("RecirculationVolume", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_RecirculationVolume, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("PipeVolume", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PipeVolume, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("PipeIsPrimaryOrSecondary", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PipeIsPrimaryOrSecondary, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("DigitalFeedPumpSpeed", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_DigitalFeedPumpSpeed, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("AnalogFeedPumpSpeed", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AnalogFeedPumpSpeed, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("PressureTestTimeInSec", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PressureTestTimeInSec, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("MaxLossByPressureTest", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MaxLossByPressureTest, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("FK_BatchFlow_ID", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FK_BatchFlow_ID, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("FK_BatchRecirkulation_ID", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FK_BatchRecirkulation_ID, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("FK_BatchPipe_ID", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_FK_BatchPipe_ID, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("LastPenId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_LastPenId, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("PrevPipeId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PrevPipeId, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("NextPipeId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_NextPipeId, ClientObjectHolder.Instance.getUser().Language));
							
							// The three MixNo titles are set for columns that the order list does
							// not place.
							this.setColumnTitle("MixNo_BatchFlow", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MixNo_BatchFlow, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("MixNo_BatchRecirkulation", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MixNo_BatchRecirkulation, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("MixNo_BatchPipe", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MixNo_BatchPipe, ClientObjectHolder.Instance.getUser().Language));
							
							this.setColumnTitle("SecondaryPipeId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_SecondaryPipeId, ClientObjectHolder.Instance.getUser().Language));
							
							
							
							
							// pumpspeed maps each FEED_PUMP_SPEED value to its digital-speed text.
							ArrayList pumpspeed = new ArrayList();
							
							pumpspeed.Add(new DictionaryEntry(FEED_PUMP_SPEED.DigitalSpeed0, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed0, ClientObjectHolder.Instance.getUser().Language)));
							
							pumpspeed.Add(new DictionaryEntry(FEED_PUMP_SPEED.DigitalSpeed1, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed1, ClientObjectHolder.Instance.getUser().Language)));
							
							pumpspeed.Add(new DictionaryEntry(FEED_PUMP_SPEED.DigitalSpeed2, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed2, ClientObjectHolder.Instance.getUser().Language)));
							
							pumpspeed.Add(new DictionaryEntry(FEED_PUMP_SPEED.DigitalSpeed3, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DigitalSpeed3, ClientObjectHolder.Instance.getUser().Language)));
							
							
							
							DictionaryEntryViewer PumpspeedlistviewEntries = new DictionaryEntryViewer();
							
							PumpspeedlistviewEntries.DataSource = pumpspeed;
							
							this.grid.Columns["DigitalFeedPumpSpeed"].CellViewer = PumpspeedlistviewEntries;
							
							
							ArrayList pipeSequence = new ArrayList();
							
							pipeSequence.Add(new DictionaryEntry(PIPE_IS_PRIMARY_OR_SECONDARY.PRIMARY, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_PipeIsPrimary, ClientObjectHolder.Instance.getUser().Language)));
							pipeSequence.Add(new DictionaryEntry(PIPE_IS_PRIMARY_OR_SECONDARY.SECONDARY, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_PipeIsSecondary, ClientObjectHolder.Instance.getUser().Language)));
							
							
							
							// The variable is reused for a second, separate viewer. The first one
							// stays assigned to DigitalFeedPumpSpeed.
							PumpspeedlistviewEntries = new DictionaryEntryViewer();
							
							PumpspeedlistviewEntries.DataSource = pipeSequence;
							
							this.grid.Columns["PipeIsPrimaryOrSecondary"].CellViewer = PumpspeedlistviewEntries;
							
							// Name's width is set before EndInit. optimizeColumnWidth runs after
							// EndInit.
							grid.Columns["Name"].Width = 180;
							
							
							this.grid.EndInit();
							this.optimizeColumnWidth();
							
							this.grid.Refresh();
						}
						else {
							succeed = false;
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(resPrintPipe), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						break;
					case EntityType.CURVE:
						
						try
						{
							if (this.detailGridEventSet.IsSet == false) {
								this.grid.InitializingDetailGrid += new Xceed.Grid.InitializingDetailGridEventHandler(this.curveGrid_initializingDetailGridEvent);
							}
							this.detailGridEventSet.IsSet = true;
							EntityHolder entities = EntityHolder.Instance;
							this.grid.BeginInit();
							// Templates are cleared inside BeginInit, and only the curve-point
							// template is added.
							this.grid.DetailGridTemplates.Clear();
							
							if (entities != null) {
								ArrayList itemsToPrint = new ArrayList();
								IList allItems = entities.M_CurveList.List;
								
								foreach (Curve curve in allItems)
								{
									// succeed needs at least one curve whose Id is in the range.
									if (curve.Id >= startInterval && curve.Id <= endInterval) {
										itemsToPrint.Add(curve);
										succeed = true;
									}
								}
								
								Hashtable htCC = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "Lanrarex.Ixvario.UI.Data.CurvesCC");
								ArrayList headerList = new ArrayList();
								headerList.Add(new HeaderLine (htCC["Lanrarex.Ixvario.UI.Data.CurvesCC"] + " (" + startInterval + " - " + endInterval + ")", "", HorizontalAlignment.Left));
								// für den Drucktext die letzten Parameter zu Printerinfo hinzufügen
								this.addFarmHeader(headerList, HorizontalAlignment.Right);
								header = new MyHeader(null, headerList);
								
								this.grid.DataSource = itemsToPrint;
								
								ArrayList hideList = new ArrayList();
								// The point table, the GUI helper fields and DatoTid are removed.
								// Id, Name, RegType, QuantityAmount, Use and FeedingType lead the
								// print.
								hideList.Add("CurvePointHT");
								hideList.Add("BasicCurve_GUI");
								hideList.Add("DaysBetweenPoints_GUI");
								hideList.Add("DailyWeight_GUI");
								hideList.Add("EndWeight_GUI");
								hideList.Add("StartWeight_GUI");
								hideList.Add("DatoTid");
								this.removeColumns(hideList);
								
								ArrayList wantedColumns = new ArrayList();
								wantedColumns.AddRange(new string[6] {"Id", "Name", "RegType", "QuantityAmount", "Use", "FeedingType"});
								this.setColumnPosition(wantedColumns);
								this.grid.Columns["Name"].Width = 180;
								this.grid.Columns["RegType"].Width = 100;
								this.grid.Columns["QuantityAmount"].Width = 100;
								this.grid.Columns["Use"].Width = 100;
								this.grid.Columns["FeedingType"].Width = 100;
								this.grid.Columns["Id"].Title = htCC["lblCurveNo"] + "";
								this.grid.Columns["Name"].Title = this.coh.getConstText(CLIENT_LANGUAGE.CON_Name.ToString(), ClientObjectHolder.Instance.getUser().Language);
								this.grid.Columns["RegType"].Title = htCC["lblCurveType"] + "";
								this.grid.Columns["QuantityAmount"].Title = htCC["lblUnitQuantity"] + "";
								this.grid.Columns["Use"].Title = htCC["lblCurveInUse"] + "";
								this.grid.Columns["FeedingType"].Title = htCC["lblFeedingType"] + "";
								
								// Each lookup column gets its own list and viewer. values is
								// replaced by a new ArrayList each time, so earlier viewers keep
								// their own lists.
								ArrayList values = new ArrayList();
								values.Add(new DictionaryEntry(CURVE_REG_TYPE.TIME, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Time, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(CURVE_REG_TYPE.WEIGHT, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Weight, ClientObjectHolder.Instance.getUser().Language)));
								DictionaryEntryViewer curveRegTypeViewer = new DictionaryEntryViewer();
								curveRegTypeViewer.DataSource = values;
								
								grid.Columns["RegType"].CellViewer = curveRegTypeViewer;
								
								values = new ArrayList();
								values.Add(new DictionaryEntry(CURVE_QUANTITY_AMOUNT.DIFFERENCE_IN_PERCENTAGE, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_DifferenceInPercent, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(CURVE_QUANTITY_AMOUNT.AMOUNT, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Amount, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(CURVE_QUANTITY_AMOUNT.UNIT, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Unit, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(CURVE_QUANTITY_AMOUNT.PERCENTAGE, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Percentage, ClientObjectHolder.Instance.getUser().Language)));
								curveRegTypeViewer = new DictionaryEntryViewer();
								curveRegTypeViewer.DataSource = values;
								
								grid.Columns["QuantityAmount"].CellViewer = curveRegTypeViewer;
								
								values = new ArrayList();
								values.Add(new DictionaryEntry(CURVE_USE.YES, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_Yes, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(CURVE_USE.NO, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.DIG_No, ClientObjectHolder.Instance.getUser().Language)));
								curveRegTypeViewer = new DictionaryEntryViewer();
								curveRegTypeViewer.DataSource = values;
								
								grid.Columns["Use"].CellViewer = curveRegTypeViewer;
								
								values = new ArrayList();
								values.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.CURVE_Both, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_both, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.DRY_FEED, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Dry, ClientObjectHolder.Instance.getUser().Language)));
								values.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.LIQUID_FEED, this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Liquid, ClientObjectHolder.Instance.getUser().Language)));
								curveRegTypeViewer = new DictionaryEntryViewer();
								curveRegTypeViewer.DataSource = values;
								
								grid.Columns["FeedingType"].CellViewer = curveRegTypeViewer;
								
								// The curve-point template: a white text row, then a column
								// manager row with minimum auto height.
								DetailGrid detailGrid = new DetailGrid();
								
								TextRow dgtextRow = new TextRow(this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_CurvePoints, ClientObjectHolder.Instance.getUser().Language));
								dgtextRow.BackColor = Color.White;
								detailGrid.HeaderRows.Add(dgtextRow);
								detailGrid.BackColor = Color.LightYellow;
								ColumnManagerRow columnManager = new ColumnManagerRow();
								columnManager.AutoHeightMode = AutoHeightMode.Minimum;
								detailGrid.HeaderRows.Add(columnManager);
								
								detailGrid.Columns.Add(new Column("PointNo", typeof(int)));
								detailGrid.Columns.Add(new Column("Mix1", typeof(int)));
								// DF plants have one mix column per curve point, other plants have
								// four.
								if (this.coh.Plant_type != PLANT_TYPE.DF_PLANT) {
									detailGrid.Columns.Add(new Column("Mix2", typeof(int)));
									detailGrid.Columns.Add(new Column("Mix3", typeof(int)));
									detailGrid.Columns.Add(new Column("Mix4", typeof(int)));
								}
								// After the mix columns come day number, weight, the two
								// kg-per-day values and the average daily increase.
								detailGrid.Columns.Add(new Column("DayNo", typeof(int)));
								detailGrid.Columns.Add(new Column("Weight", typeof(double)));
								detailGrid.Columns.Add(new Column("KgPerDay", typeof(double)));
								detailGrid.Columns.Add(new Column("KgPerDayPiglet", typeof(double)));
								detailGrid.Columns.Add(new Column("AverageIncreasePrDay", typeof(int)));
								
								this.setDetailColumnTitle("PointNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PointNo, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("Mix1", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Mix1, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("Mix2", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Mix2, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("Mix3", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Mix3, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("Mix4", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Mix4, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("DayNo", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_DayNo, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("Weight", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_Weight6, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("KgPerDay", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_KgPerDay, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("KgPerDayPiglet", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_KgPerDayPiglet, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("PercentMix1", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PercentMix1, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("PercentMix2", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_PercentMix2, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("AverageIncreasePrDay", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_AverageIncreasePrDay, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.setDetailColumnTitle("MultiphaseMixId", this.coh.getConstText((CLIENT_LANGUAGE)CLIENT_LANGUAGE.GRD_MultiphaseMixId, ClientObjectHolder.Instance.getUser().Language), detailGrid);
								this.grid.DetailGridTemplates.Add(detailGrid);
								
								// The first template is collapsed in the template, but the loop
								// after EndInit expands the first detail grid of each row for
								// printing.
								if (this.grid.DetailGridTemplates.Count > 0) {
									this.grid.DetailGridTemplates[0].Collapse();
								}
								
								
								if (this.grid.DetailGridTemplates.Count > 0) {
									this.grid.DetailGridTemplates[0].Collapse();
								}
								
								// The finishing order is the same as in the section and scale
								// cases. Expanding happens only after Refresh.
								this.grid.EndInit();
								this.grid.UpdateDetailGrids();
								this.grid.Update();
								this.grid.Refresh();
								foreach (Xceed.Grid.DataRow dataRow in this.grid.DataRows)
								{
									if (dataRow.DetailGrids.Count > 0) {
										dataRow.DetailGrids[0].Collapsed = false;
									}
								}
							
							}
							
							
							
						}
						catch (Exception exc)
						{
							
							string msg = exc.Message;
							msg += "\r\n" + exc.StackTrace;
							
							
							
						}
						
						break;
				}
				// Rows that own detail grids are printed in bold so they stand out from their
				// details.
				if (succeed) {
					foreach (Xceed.Grid.DataRow dataRow in grid.DataRows)
					{
						if (dataRow.DetailGrids.Count > 0) {
							((Xceed.Grid.GridElement)dataRow).Font = new System.Drawing.Font(grid.Font.FontFamily, grid.Font.Size, FontStyle.Bold);
						}
					}
					// header can be null here when a case set succeed and then failed before
					// building it, as the program-process case can.
					return header;
				}
				return null;
			}
			catch (Exception exc)
			{
				
				// Any failure in building the grid returns null, and the caller gets no header.
				string msg = exc.Message;
				// Only the console gets the message. The user sees no error box from this catch.
				Console.WriteLine(msg + "\r\n" + exc.StackTrace);
				return null;
			}
		}
	}
}
