/*
 * Fills the child rows of Xceed detail grids as each one is initialized under a master row, with
 * one handler each for feeding valve groups, curves, silos and mixes. Each handler casts the
 * parent grid's DataSource to an ArrayList and finds the entity whose Id matches the parent data
 * row's key cell. It then adds one detail row per child item, keeping the child object in the
 * row's Tag. The valve, curve and mix handlers first copy the children into a SortedList so rows
 * appear in ascending key order, while curves skip inactive points and mixes skip components whose
 * amount is not above zero. Any exception is written to the console and not rethrown, so rows
 * added before the failure stay in the grid.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.Grid;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid.Editors;


namespace Lanrarex.Ixvario.UI.Util
{
	public partial class AdvancedPrinter
	{
        #region Detail grid events: Initializing (populating as detailgridview)

        #region FeedingValveGroups - feedingValveGrid_initializingDetailGridEvent
        /// <summary>
        /// Handles detail-grid initialization for a FeedingValveGroups master row and adds one row
        /// per valve in FeedingValvesHT, ordered by key.
        /// </summary>
        private void feedingValveGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            try
            {
                // pupulate the rows of the the detail grid view: e.Grid
                ArrayList arr = (ArrayList)e.Grid.ParentGrid.DataSource;
                // If DataSource is not an ArrayList, the cast above throws and the catch below
                // logs it. A null DataSource adds no rows.
                if (arr != null)
                {
                    foreach (FeedingValveGroups fg in arr)
                    {
                        // The parent row's "Id" cell is unboxed straight to int, so a null or
                        // non-int value throws InvalidCastException or NullReferenceException into
                        // the catch. The loop has no break, so every group with a matching Id gets
                        // its valves added.
                        if (fg.Id == (int)(((Xceed.Grid.CellRow)(e.Grid).ParentDataRow).Cells["Id"].Value))
                        {
                            // Copying into a SortedList puts the rows in ascending key order,
                            // which the source dictionary does not guarantee. Keys must be
                            // comparable with each other, or the SortedList throws.
                            System.Collections.SortedList sortedContractFeedingValveAmmounts = new System.Collections.SortedList();
                            foreach (System.Collections.DictionaryEntry de in fg.FeedingValvesHT)
                            {
                                // The indexer overwrites an equal key instead of throwing.
                                sortedContractFeedingValveAmmounts[de.Key] = de.Value;
                            }
                            foreach (System.Collections.DictionaryEntry de in sortedContractFeedingValveAmmounts)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedingValve fva = (Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedingValve)de.Value;
                                // AddNew creates the row in edit mode. It is filled below and
                                // committed by EndEdit.
                                Xceed.Grid.DataRow dr = e.Grid.DataRows.AddNew();  // new row
                                dr.Tag = fva;

                                // Each cell is written only when the indexer returns a cell, so
                                // columns missing from the detail layout are skipped rather than
                                // failing.
                                if (dr.Cells["Id"] != null)
                                    dr.Cells["Id"].Value = fva.Id;
                                if (dr.Cells["Name"] != null)
                                    dr.Cells["Name"].Value = fva.Name;
                                if (dr.Cells["AfterflowInKg"] != null)
                                    dr.Cells["AfterflowInKg"].Value = fva.AfterflowInKg;
                                if (dr.Cells["MaxAfterflow"] != null)
                                    dr.Cells["MaxAfterflow"].Value = fva.MaxAfterflow;
                                if (dr.Cells["SecondaryAfterflowInKg"] != null)
                                    dr.Cells["SecondaryAfterflowInKg"].Value = fva.SecondaryAfterflowInKg;
                                if (dr.Cells["AnalogPumpeSpeedMix1"] != null)
                                    dr.Cells["AnalogPumpeSpeedMix1"].Value = fva.AnalogPumpeSpeedMix1;
                                if (dr.Cells["AnalogPumpeSpeedMix2"] != null)
                                    dr.Cells["AnalogPumpeSpeedMix2"].Value = fva.AnalogPumpeSpeedMix2;
                                // Commits the new row. Without this step the row would stay in its
                                // editing state.
                                dr.EndEdit();

                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // The exception is only logged here, so a partly filled detail grid is left as it
                // is.
                string exMess = ex1.Message;
                Console.WriteLine(exMess + "\r\n" + ex1.StackTrace);
            }
        }
        #endregion

        #region Curve - curveGrid_initializingDetailGridEvent
        /// <summary>
        /// Handles detail-grid initialization for a Curve master row and adds one row per active
        /// curve point, ordered by key.
        /// </summary>
        private void curveGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            try
            {
                // pupulate the rows of the the detail grid view: e.Grid
                ArrayList arr = (ArrayList)e.Grid.ParentGrid.DataSource;
                if (arr != null)
                {
                    foreach (Curve c in arr)
                    {
                        // This uses the same match on the parent's "Id" cell as the valve handler.
                        // A non-int cell value throws into the catch.
                        if (c.Id == (int)(((Xceed.Grid.CellRow)(e.Grid).ParentDataRow).Cells["Id"].Value))
                        {
                            System.Collections.SortedList sortedCurveAmmounts = new System.Collections.SortedList();
                            foreach (System.Collections.DictionaryEntry de in c.CurvePointHT)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint cp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)de.Value;
                                // Only active points are copied, so inactive points never reach
                                // the grid. For example, keys 3, 1, 2 with point 2 inactive give
                                // rows for points 1 and then 3.
                                if (cp.IsActive == true)
                                {
                                    sortedCurveAmmounts[de.Key] = de.Value;
                                }
                            }
                            // Iterates the filtered points in ascending key order.
                            foreach (System.Collections.DictionaryEntry de in sortedCurveAmmounts)
                            {
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint cp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)de.Value;
                                Xceed.Grid.DataRow dr = e.Grid.DataRows.AddNew();  // new row

                                dr.Tag = cp;

                                // The null checks let a layout without any of these columns still
                                // be filled with the columns it has.
                                if (dr.Cells["PointNo"] != null)
                                    dr.Cells["PointNo"].Value = cp.PointNo;
                                if (dr.Cells["Mix1"] != null)
                                    dr.Cells["Mix1"].Value = cp.Mix1;
                                if (dr.Cells["Mix2"] != null)
                                    dr.Cells["Mix2"].Value = cp.Mix2;
                                if (dr.Cells["Mix3"] != null)
                                    dr.Cells["Mix3"].Value = cp.Mix3;
                                if (dr.Cells["Mix4"] != null)
                                    dr.Cells["Mix4"].Value = cp.Mix4;
                                if (dr.Cells["DayNo"] != null)
                                    dr.Cells["DayNo"].Value = cp.DayNo;
                                if (dr.Cells["Weight"] != null)
                                    dr.Cells["Weight"].Value = cp.Weight;
                                if (dr.Cells["KgPerDay"] != null)
                                    dr.Cells["KgPerDay"].Value = cp.KgPerDay;
                                if (dr.Cells["KgPerDayPiglet"] != null)
                                    dr.Cells["KgPerDayPiglet"].Value = cp.KgPerDayPiglet;
                                if (dr.Cells["AverageIncreasePrDay"] != null)
                                    dr.Cells["AverageIncreasePrDay"].Value = cp.AverageIncreasePrDay;

                                // Commits the row after all cells are set.
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Logs the message and stack trace without rethrowing.
                string exMess = ex1.Message;
                Console.WriteLine(exMess + "\r\n" + ex1.StackTrace);
            }
        }
        #endregion

        #region Silo - siloGrid_initializingDetailGridEvent
        /// <summary>
        /// Handles detail-grid initialization for a Silo master row and adds one row per batch in
        /// AllBatchesAL, in list order with no sorting or filtering.
        /// </summary>
        private void siloGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            try
            {
                // pupulate the rows of the the detail grid view: e.Grid
                ArrayList arr = (ArrayList)e.Grid.ParentGrid.DataSource;
                if (arr != null)
                {
                    foreach (Silo s in arr)
                    {
                        if (s.Id == (int)(((Xceed.Grid.CellRow)(e.Grid).ParentDataRow).Cells["Id"].Value))
                        {
                            // Batches appear in the order AllBatchesAL yields them.
                            foreach (Batch b in s.AllBatchesAL)
                            {
                                Xceed.Grid.DataRow dr = e.Grid.DataRows.AddNew();  // new row

                                dr.Tag = b;

                                // Unlike the other handlers, there are no null checks here. Every
                                // named column must exist, or a NullReferenceException stops this
                                // batch and all later ones, and the catch logs it.
                                dr.Cells["BatchNo"].Value = b.BatchNo;
                                dr.Cells["DeliveryDate"].Value = b.DeliveryDate;
                                dr.Cells["SupplierName"].Value = b.SupplierName;
                                dr.Cells["SupplierBatchNo"].Value = b.SupplierBatchNo;
                                dr.Cells["Price"].Value = b.Price;
                                dr.Cells["Amount"].Value = b.Amount;
                                dr.Cells["SumKg"].Value = b.SumKg;

                                dr.Cells["Ana_v_1"].Value = b.Ana_v_1;
                                dr.Cells["Ana_v_2"].Value = b.Ana_v_2;
                                dr.Cells["Ana_v_3"].Value = b.Ana_v_3;
                                dr.Cells["Ana_v_4"].Value = b.Ana_v_4;
                                dr.Cells["Ana_v_5"].Value = b.Ana_v_5;
                                dr.Cells["Ana_v_6"].Value = b.Ana_v_6;
                                dr.Cells["Ana_v_7"].Value = b.Ana_v_7;
                                dr.Cells["Ana_v_8"].Value = b.Ana_v_8;
                                dr.Cells["Ana_v_9"].Value = b.Ana_v_9;
                                dr.Cells["Ana_v_10"].Value = b.Ana_v_10;
                                dr.Cells["Ana_v_11"].Value = b.Ana_v_11;
                                dr.Cells["Ana_v_12"].Value = b.Ana_v_12;

                                // SiloId is stored per row, alongside the Tag, which holds the
                                // whole Batch.
                                dr.Cells["SiloId"].Value = b.SiloId;

                                // Status 1 marks a batch active on the silo and leaves the row
                                // editable. Any other batch gets Status 2 and a read-only row.
                                if (b.ActiveOnSilo == true)
                                {
                                    dr.Cells["Status"].Value = 1;
                                    dr.ReadOnly = false;
                                }
                                else
                                {
                                    dr.Cells["Status"].Value = 2;
                                    dr.ReadOnly = true;
                                }
                                // Commits the row after Status and ReadOnly are set.
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Logs the message and stack trace without rethrowing.
                string exMess = ex1.Message;
                Console.WriteLine(exMess + "\r\n" + ex1.StackTrace);
            }
        }
        #endregion

        #region Mixes - mixesGrid_initializingDetailGridEvent
        /// <summary>
        /// Handles detail-grid initialization for a Mixes master row and adds one row per component
        /// with a positive amount, ordered by key.
        /// </summary>
        private void mixesGrid_initializingDetailGridEvent(object sender, InitializingDetailGridEventArgs e)
        {
            try
            {
                // pupulate the rows of the the detail grid view: e.Grid
                ArrayList arr = (ArrayList)e.Grid.ParentGrid.DataSource;
                if (arr != null)
                {
                    foreach (Mixes m in arr)
                    {
                        // Mixes are matched on the "MixId" cell rather than "Id". The value is
                        // unboxed to int, as in the other handlers.
                        if (m.MixId == (int)(((Xceed.Grid.CellRow)(e.Grid).ParentDataRow).Cells["MixId"].Value))
                        {
                            System.Collections.SortedList sortedMixAmmounts = new System.Collections.SortedList();
                            foreach (System.Collections.DictionaryEntry de in m.MixesConsistOfHT)
                            {
                                // Components with an amount of zero or less are left out, so a mix
                                // whose amounts are all zero shows an empty detail grid.
                                if (((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixesConsistOf)de.Value).ComponentAmount > 0)
                                {
                                    // Add throws ArgumentException on an equal key, where the
                                    // other handlers' indexer overwrites. Such an exception is
                                    // caught by the outer catch.
                                    sortedMixAmmounts.Add(de.Key, de.Value);
                                }
                            }
                            // Iterates the kept components in ascending key order.
                            foreach (System.Collections.DictionaryEntry de in sortedMixAmmounts)
                            {
                                // The direct cast means any other value type throws into the outer
                                // catch.
                                Lanrarex.Ixvario.PDBServer.BusinessEntities.MixesConsistOf mc = (Lanrarex.Ixvario.PDBServer.BusinessEntities.MixesConsistOf)de.Value;
                                Xceed.Grid.DataRow dr = e.Grid.DataRows.AddNew();  // new row

                                dr.Tag = mc;

                                if (dr.Cells["Id"] != null)
                                {
                                    // The Id is written so the row carries it, but the cell is
                                    // hidden from view.
                                    dr.Cells["Id"].Value = mc.Id;
                                    (((Xceed.Grid.CellRow)dr).Cells["Id"] as Xceed.Grid.GridElement).Visible = false;
                                }
                                if (dr.Cells["FK_Component_ID"] != null)
                                    dr.Cells["FK_Component_ID"].Value = mc.FK_Component_ID;
                                if (dr.Cells["ComponentName"] != null)
                                    dr.Cells["ComponentName"].Value = mc.ComponentName;
                                if (dr.Cells["ComponentAmount"] != null)
                                    dr.Cells["ComponentAmount"].Value = mc.ComponentAmount;
                                if (dr.Cells["DigitalAgitatorSpeed"] != null)
                                    dr.Cells["DigitalAgitatorSpeed"].Value = mc.DigitalAgitatorSpeed;
                                if (dr.Cells["AnalogAgitatorSpeed"] != null)
                                    dr.Cells["AnalogAgitatorSpeed"].Value = mc.AnalogAgitatorSpeed;
                                if (dr.Cells["AlternativeComponentId"] != null)
                                    dr.Cells["AlternativeComponentId"].Value = mc.AlternativeComponentId;
                                if (dr.Cells["LastIntakeCalculatedKg"] != null)
                                    dr.Cells["LastIntakeCalculatedKg"].Value = mc.LastIntakeCalculatedKg;
                                if (dr.Cells["LastIntakeActualKg"] != null)
                                    dr.Cells["LastIntakeActualKg"].Value = mc.LastIntakeActualKg;
                                // ColorComponent holds a color as a decimal ARGB integer string.
                                // For example, "-65536" parses to 0xFFFF0000, which is opaque red.
                                if (dr.Cells["ColorComponent"] != null)
                                {
                                    // This inner catch swallows parse or overflow errors for a bad
                                    // color string, so the row is still committed and the
                                    // remaining components are still added.
                                    try
                                    {
                                        Xceed.Grid.Cell celltmp = dr.Cells["ColorComponent"];
                                        string csName = mc.ColorComponent;
                                        // A null or blank string leaves the cell's default colors
                                        // unchanged.
                                        if (csName != null && csName.Trim() != "")
                                        {
                                            int colorNo = int.Parse(csName);
                                            System.Drawing.Color cl = System.Drawing.Color.FromArgb(colorNo);
                                            // Back and fore colors are set to the same value, so
                                            // the cell shows a plain color swatch with no readable
                                            // text.
                                            celltmp.BackColor = cl;
                                            celltmp.ForeColor = cl;
                                        }
                                    }
                                    catch (Exception ) { }

                                }
                                // Commits the row whether or not the color was applied.
                                dr.EndEdit();

                            }
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Logs the message and stack trace without rethrowing. Rows added before the
                // failure remain.
                string exMess = ex1.Message;
                Console.WriteLine(exMess + "\r\n" + ex1.StackTrace);
            }
        }
        #endregion
        #endregion

    }
}
