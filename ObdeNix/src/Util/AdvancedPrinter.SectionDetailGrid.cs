/*
 * Fills the detail grids nested under a printed section grid, one row per matching section. When a
 * detail grid is initialized, the handler finds the `Section` in the parent grid's data source
 * whose `Id` equals the parent row's "Id" cell. It then adds a row whose cells are chosen by the
 * detail grid's string `Tag`: "SUM", "PEN", "SETTINGS_SECTION", "SETTINGS", "TEMPERATURE" or
 * "WATER". A cell is written only when the detail grid returns a cell for that column name, so one
 * handler serves grids with different column sets. Any exception is caught and written to the
 * console, and rows added before it stay in the grid.
 */
using NineRays.Reporting;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System;
using System.Collections;
using System.Drawing.Printing;
using Xceed.Grid;   // The Xceed.Grid.dll assembly holds the Xceed Grid for WinForms namespace
using Xceed.Grid.Printing;
using Xceed.UI;
using Xceed.UI.Misc;
using System.Windows.Forms;


namespace Lanrarex.Ixvario.UI.Util {
    public partial class AdvancedPrinter {

        /// <summary>
        /// Event handler for Xceed detail grid initialization. It expects the parent grid's
        /// `DataSource` to be an `ArrayList` of `Section` and the detail grid's `Tag` to be a
        /// string. A different type fails a cast and ends in the catch block below.
        /// </summary>
        private void sectionGrid_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e) {
            try {
                // Writes the tag to the console so each detail grid being built can be traced; a
                // null tag prints an empty line.
                Console.WriteLine("" + e.Grid.Tag);
                // A null data source skips all work and leaves the detail grid empty. A source
                // that is not an `ArrayList` throws here and is logged.
                ArrayList secs = (ArrayList)e.Grid.ParentGrid.DataSource;
                if (secs != null) {
                    // The foreach casts every element to `Section`, so any other element type
                    // throws and stops the fill.
                    foreach (Section s in secs) {
                        // The parent row's "Id" cell must hold a boxed int, or the unboxing
                        // throws. The loop does not stop at the first match, so two sections with
                        // the same Id each add a row.
                        if (s.Id == (int)e.Grid.ParentDataRow.Cells["Id"].Value) {
                            // A tag matching none of the six branches adds no row for this
                            // section.
                            if (((string)e.Grid.Tag) == "SUM") {
                                DataRow r = e.Grid.DataRows.AddNew();
                                // The null check lets a "SUM" grid that lacks some of these
                                // columns still fill the columns it has.
                                if (r.Cells["SumAmount"] != null) r.Cells["SumAmount"].Value = s.SumAmount;
                                if (r.Cells["SumDrymatter"] != null) r.Cells["SumDrymatter"].Value = s.SumDrymatter;
                                if (r.Cells["SumEnergy1"] != null) r.Cells["SumEnergy1"].Value = s.SumEnergy1;
                                if (r.Cells["SumEnergy2"] != null) r.Cells["SumEnergy2"].Value = s.SumEnergy2;
                                if (r.Cells["SumCost"] != null) r.Cells["SumCost"].Value = s.SumCost;
                                if (r.Cells["SumRawProtein"] != null) r.Cells["SumRawProtein"].Value = s.SumRawProtein;
                                if (r.Cells["SumPhosphorus"] != null) r.Cells["SumPhosphorus"].Value = s.SumPhosphorus;
                                if (r.Cells["SumWater"] != null) r.Cells["SumWater"].Value = s.SumWater;
                                if (r.Cells["DailyWater"] != null) r.Cells["DailyWater"].Value = s.DailyWater;
                                if (r.Cells["SumNitrogen"] != null) r.Cells["SumNitrogen"].Value = s.SumNitrogen;
                                if (r.Cells["SumWeight"] != null) r.Cells["SumWeight"].Value = s.SumWeight;
                                if (r.Cells["SumBig"] != null) r.Cells["SumBig"].Value = s.SumBig;

                                if (r.Cells["SumSmall"] != null) r.Cells["SumSmall"].Value = s.SumSmall;
                                
                                if (r.Cells["FeedingAmount"] != null) r.Cells["FeedingAmount"].Value = s.FeedingAmount;

                                // `EndEdit` closes the edit opened by `AddNew`, so the row and its
                                // assigned values are committed to the detail grid.
                                r.EndEdit();
                            }
                            else if (((string)e.Grid.Tag) == "PEN") {
                                // The table is rebuilt for each matching section. It maps valve
                                // status codes 0 to 9 to texts in the current user's language, and
                                // is read by the ValveStatus cell below.
                                Hashtable ht = new Hashtable();
                                ht.Add(0, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_OFF, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(1, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_OK, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(2, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_CHECK_STEP_WATER, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(3, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_MANUAL_STEP_WATER, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(4, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_CHECK_STEP_FEED, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(5, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_MANUAL_STEP_FEED, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(6, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_MANUAL_FILLING, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(7, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_SOURCE_EMPTY, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(8, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_WATER_SHUT_OFF, ClientObjectHolder.Instance.getUser().Language));
                                ht.Add(9, coh.getConstText(CLIENT_LANGUAGE.PEN_VALVE_STATUS_FILLING_FINISHED, ClientObjectHolder.Instance.getUser().Language));

                                // Unlike the "SUM" branch, every "PEN" cell holds a string. A
                                // negative value is shown as "?", so -1 appears as "?" and 3
                                // appears as "3".
                                DataRow r = e.Grid.DataRows.AddNew();
                                if (r.Cells["GroupId"] != null) {
                                    // Concatenating with "" turns the number into its plain string
                                    // form without formatting.
                                    if (s.GroupId < 0) r.Cells["GroupId"].Value = "?"; else r.Cells["GroupId"].Value = "" + s.GroupId;
                                }
                                if (r.Cells["Day"] != null) {
                                    if (s.Day < 0) r.Cells["Day"].Value = "?"; else r.Cells["Day"].Value = "" + s.Day;
                                }
                                if (r.Cells["Weight"] != null) {
                                    // Format "N" uses the current culture's group separator and,
                                    // by default, two decimals, so 1234.5 prints as "1,234.50"
                                    // under en-US.
                                    if (s.Weight < 0) r.Cells["Weight"].Value = "?"; else r.Cells["Weight"].Value = "" + s.Weight.ToString("N");
                                }
                                if (r.Cells["Big"] != null) {
                                    if (s.Big < 0) r.Cells["Big"].Value = "?"; else r.Cells["Big"].Value = "" + s.Big;
                                }
                                if (r.Cells["Small"] != null) {
                                    if (s.Small < 0) r.Cells["Small"].Value = "?"; else r.Cells["Small"].Value = "" + s.Small;
                                }
                                if (r.Cells["RecipeId"] != null) {
                                    if (s.RecipeId < 0) r.Cells["RecipeId"].Value = "?"; else r.Cells["RecipeId"].Value = "" + s.RecipeId;
                                }
                                if (r.Cells["CurveId"] != null) {
                                    if (s.CurveId < 0) r.Cells["CurveId"].Value = "?"; else r.Cells["CurveId"].Value = "" + s.CurveId;
                                }
                                if (r.Cells["DeviationSign"] != null) {
                                    // Unlike its neighbours, this cell gets the char '!' for a
                                    // negative value and the raw value otherwise, not a string.
                                    if (s.DeviationSign < 0) r.Cells["DeviationSign"].Value = '!'; else r.Cells["DeviationSign"].Value = s.DeviationSign;
                                }
                                if (r.Cells["DeviationDays"] != null) {
                                    if (s.DeviationDays < 0) r.Cells["DeviationDays"].Value = "?"; else r.Cells["DeviationDays"].Value = "" + s.DeviationDays;
                                }
                                if (r.Cells["DeviationPct"] != null) {
                                    if (s.DeviationPct < 0) r.Cells["DeviationPct"].Value = "?"; else r.Cells["DeviationPct"].Value = "" + s.DeviationPct;
                                }
                                if (r.Cells["PenDays"] != null) {
                                    if (s.PenDays < 0) r.Cells["PenDays"].Value = "?"; else r.Cells["PenDays"].Value = "" + s.PenDays;
                                }
                                if (r.Cells["FixAmount"] != null) {
                                    // Same "N" formatting as Weight, for example 12.5 becomes
                                    // "12.50" under en-US.
                                    if (s.FixAmount < 0) r.Cells["FixAmount"].Value = "?"; else r.Cells["FixAmount"].Value = "" + s.FixAmount.ToString("N");
                                }
                                if (r.Cells["PctOfMaxDayAmount"] != null) {
                                    // A negative percentage is shown as "?"; zero and above are
                                    // formatted with "N".
                                    if (s.PctOfMaxDayAmount < 0) r.Cells["PctOfMaxDayAmount"].Value = "?";
                                    else r.Cells["PctOfMaxDayAmount"].Value = "" + s.PctOfMaxDayAmount.ToString("N");
                                }
                                if (r.Cells["ValveStatus"] != null) {
                                    // "-" is kept only if the lookup below throws, because the
                                    // empty catch swallows the exception.
                                    String valveStatus = "-";
                                    try {
                                        // Looks up the text for the section's status code in the
                                        // table built above; only codes 0 to 9 have entries.
                                        valveStatus = (string)ht[s.ValveStatus];
                                    }
                                    catch (Exception) {

                                    }
                                    // The negative check runs after the lookup, so a negative
                                    // status shows "?" whatever the lookup returned.
                                    if (s.ValveStatus < 0) r.Cells["ValveStatus"].Value = "?"; else r.Cells["ValveStatus"].Value = valveStatus;
                                }
                                r.EndEdit();
                            }
                            else if (((string)e.Grid.Tag) == "SETTINGS_SECTION") {
                                DataRow r = e.Grid.DataRows.AddNew();
                                // The settings branches copy values unchanged, with no "?"
                                // substitution for negatives.
                                if (r.Cells["OutletId"] != null) r.Cells["OutletId"].Value = s.OutletId;
                                if (r.Cells["LightTime"] != null) r.Cells["LightTime"].Value = s.LightTime;
                                if (r.Cells["DistanceInDiscsToOverflowSensor"] != null) r.Cells["DistanceInDiscsToOverflowSensor"].Value = s.DistanceInDiscsToOverflowSensor;
                                r.EndEdit();
                            }
                            else if (((string)e.Grid.Tag) == "SETTINGS") {
                                DataRow r = e.Grid.DataRows.AddNew();
                                // Each "SETTINGS" cell is written only if the detail grid has that
                                // column.
                                if (r.Cells["MinKg"] != null) r.Cells["MinKg"].Value = s.MinKg;
                                if (r.Cells["MaxKg"] != null) r.Cells["MaxKg"].Value = s.MaxKg;
                                if (r.Cells["SummationUnit"] != null) r.Cells["SummationUnit"].Value = s.SummationUnit;
                                if (r.Cells["PauseTimeBetweenPens"] != null) r.Cells["PauseTimeBetweenPens"].Value = s.PauseTimeBetweenPens;

                                r.EndEdit();
                            }
                            else if (((string)e.Grid.Tag) == "TEMPERATURE") {
                                DataRow r = e.Grid.DataRows.AddNew();
                                // Temperature values are copied unchanged from the section.
                                if (r.Cells["TempBalancing"] != null) r.Cells["TempBalancing"].Value = s.TempBalancing;
                                if (r.Cells["TempAdSignal"] != null) r.Cells["TempAdSignal"].Value = s.TempAdSignal;
                                if (r.Cells["ActualTempNullAd"] != null) r.Cells["ActualTempNullAd"].Value = s.ActualTempNullAd;
                                // ActualTempNull is always written as the constant 0 rather than
                                // taken from the section.
                                if (r.Cells["ActualTempNull"] != null) r.Cells["ActualTempNull"].Value = 0;
                                if (r.Cells["ActualTempMaxAd"] != null) r.Cells["ActualTempMaxAd"].Value = s.ActualTempMaxAd;
                                if (r.Cells["ActualTempMax"] != null) r.Cells["ActualTempMax"].Value = s.ActualTempMax;

                                r.EndEdit();
                            }
                            else if (((string)e.Grid.Tag) == "WATER") {
                                DataRow r = e.Grid.DataRows.AddNew();
                                // Water values are copied unchanged, like the other settings
                                // branches.
                                if (r.Cells["WaterBalancing"] != null) r.Cells["WaterBalancing"].Value = s.WaterBalancing;
                                if (r.Cells["WaterPulsePerLiter"] != null) r.Cells["WaterPulsePerLiter"].Value = s.WaterPulsePerLiter;
                                if (r.Cells["WaterAdCounter"] != null) r.Cells["WaterAdCounter"].Value = s.WaterAdCounter;
                                r.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception exc) {
                // Only the message and stack trace go to the console. The exception does not reach
                // the grid, so printing continues with this detail grid partly or wholly empty.
                String msg = exc.Message;
                Console.WriteLine(msg + "\r\n" + exc.StackTrace);

            }
        }

    }
}
