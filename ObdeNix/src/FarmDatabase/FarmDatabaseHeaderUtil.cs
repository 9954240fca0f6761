/*
 * Fills the filter controls of a FarmDatabaseHeader form and later reads them back into a
 * FilterParameters object. Farm ids from FarmDatabaseCommunicator become combo entries. Sow, batch
 * and component ArrayLists fill list boxes, each headed by a blank entry. The group, pen and
 * section up-down ranges and a date window are reset to defaults. createParam then gathers the
 * farm, the selected list entries, the nonzero ranges, the sum mode, the interval and the dates;
 * when input is missing it shows a message in the user's language and returns null. A single
 * lazily created instance is reachable through Instance, and that field is the only state the
 * class holds.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using FarmDatabase.SharedClasses;
using Lanrarex.Ixvario.UI.ComInterface;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.FarmDatabase {
    public class FarmDatabaseHeaderUtil {

        /// <summary>
        /// Backing field for Instance. It is created on the first read of the property and reused
        /// afterwards.
        /// </summary>
        private static FarmDatabaseHeaderUtil instance;

        public FarmDatabaseHeaderUtil() {
        }

        ///	<summary>
        ///	Create a Singleton instance of this object.
        ///	</summary>
        public static FarmDatabaseHeaderUtil Instance {
            get {
                if (instance == null) {
                    instance = new FarmDatabaseHeaderUtil();
                }
                return instance;
            }
        }

        /// <summary>
        /// @roseuid 42B6653E0132
        /// @return ArrayList
        /// </summary>
        public ArrayList buildFarmCombo() {
            // Each farm id returned by getFarms is read as an int and becomes an entry whose key
            // and value are both its text, so 7 gives Key "7" and Value "7". A null result gives
            // an empty list.
            var farmAL = FarmDatabaseCommunicator.Instance.getFarms();
            var comboAL = new ArrayList();

            if (farmAL != null) {
                foreach (int id in farmAL) {
                    var entry = new DictionaryEntry {
                        Key = id.ToString(),
                        Value = id.ToString()
                    };
                    comboAL.Add(entry);
                }
            }

            return comboAL;
        }

        public void buildSowsList(ArrayList sowsAL, FarmDatabaseHeader farmDatabaseHeader1) {

            // The list is cleared first, so null or empty input leaves it with no items at all,
            // not even the blank entry.
            farmDatabaseHeader1.listBoxSowId.Items.Clear();

            if ((sowsAL != null) && (sowsAL.Count > 0)) {
                try {
                    // The blank entry at index 0 is selected by default. createParam skips empty
                    // strings, so leaving it selected means no sow filter.
                    farmDatabaseHeader1.listBoxSowId.Items.Add("");
                    // Holding SyncRoot keeps code that locks the same root from changing the list
                    // while it is copied. Every element must be a string, or the cast throws into
                    // the catch below.
                    lock (sowsAL.SyncRoot) {
                        for (int i = 0; i < sowsAL.Count; i++) {
                            var sowId = (string)sowsAL[i];
                            farmDatabaseHeader1.listBoxSowId.Items.Add(sowId);
                        }
                    }

                    farmDatabaseHeader1.listBoxSowId.SelectedIndex = 0;
                    farmDatabaseHeader1.listBoxSowId.Invalidate();
                } catch (Exception e) {
                    // A DataValidatingException, whether thrown directly or wrapped as the inner
                    // exception, gets the translated message; both branches pass the outer
                    // exception. Anything else is logged with its stack trace and shown in an
                    // error box.
                    if ((e != null) && (e is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else if ((e != null) && (e.InnerException != null) &&
                             (e.InnerException is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Returns -1 when no farm is chosen; otherwise the combo value's text must parse as an
        /// int.
        /// </summary>
        public int getFarmID(FarmDatabaseHeader farmDatabaseHeader1) {
            var id = -1;
            if (farmDatabaseHeader1.cbFarms.Value != null) id = int.Parse(farmDatabaseHeader1.cbFarms.Value.ToString());
            return id;
        }

        public void buildBatchList(ArrayList batchAL, FarmDatabaseHeader farmDatabaseHeader1) {

            farmDatabaseHeader1.listBoxBatchNo.Items.Clear();

            if ((batchAL != null) && (batchAL.Count > 0)) {
                try {
                    // Same pattern as buildSowsList. The batch numbers added here are later read
                    // by createParam with int.Parse, so each must be integer text.
                    farmDatabaseHeader1.listBoxBatchNo.Items.Add("");
                    lock (batchAL.SyncRoot) {
                        ComponentBatchInfo info;
                        for (int i = 0; i < batchAL.Count; i++) {
                            info = (ComponentBatchInfo)batchAL[i];
                            farmDatabaseHeader1.listBoxBatchNo.Items.Add(info.Batchno);
                        }
                    }

                    farmDatabaseHeader1.listBoxBatchNo.SelectedIndex = 0;
                    farmDatabaseHeader1.listBoxBatchNo.Invalidate();
                } catch (Exception e) {
                    if ((e != null) && (e is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else if ((e != null) && (e.InnerException != null) &&
                             (e.InnerException is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        public void buildComponentList(ArrayList compAL, FarmDatabaseHeader farmDatabaseHeader1) {

            farmDatabaseHeader1.listBoxComponentID.Items.Clear();

            if ((compAL != null) && (compAL.Count > 0)) {
                try {
                    farmDatabaseHeader1.listBoxComponentID.Items.Add("");
                    lock (compAL.SyncRoot) {
                        ComponentInfo info;
                        for (int i = 0; i < compAL.Count; i++) {
                            info = (ComponentInfo)compAL[i];
                            // Entries take the form "Id - Name", for example "12 - Corn"; getId
                            // later recovers 12 from this text.
                            farmDatabaseHeader1.listBoxComponentID.Items.Add(info.Id + " - " + info.Name);
                        }
                    }

                    farmDatabaseHeader1.listBoxComponentID.SelectedIndex = 0;
                    farmDatabaseHeader1.listBoxComponentID.Invalidate();
                } catch (Exception e) {
                    if ((e != null) && (e is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else if ((e != null) && (e.InnerException != null) &&
                             (e.InnerException is PDBServer.BusinessEntities.DataValidatingException)) {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
                    } else {
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        public void buildGroup(FarmDatabaseHeader farmDatabaseHeader1) {
            // Only 0 and positive values are allowed. The 0 set below counts as unset in
            // createParam.
            farmDatabaseHeader1.nuGroupFrom.Minimum = 0;
            // The upper bound is decimal.MaxValue, but createParam converts with decimal.ToInt32,
            // which throws OverflowException for values above int.MaxValue.
            farmDatabaseHeader1.nuGroupFrom.Maximum = decimal.MaxValue;
            farmDatabaseHeader1.nuGroupFrom.Value = 0;

            farmDatabaseHeader1.nuGroupTo.Minimum = 0;
            farmDatabaseHeader1.nuGroupTo.Maximum = decimal.MaxValue;
            farmDatabaseHeader1.nuGroupTo.Value = 0;
        }

        public void buildPen(FarmDatabaseHeader farmDatabaseHeader1) {
            farmDatabaseHeader1.nuPenFrom.Minimum = 0;
            // Pens range from 0 to 999. As with groups, 0 means no bound.
            farmDatabaseHeader1.nuPenFrom.Maximum = 999;
            farmDatabaseHeader1.nuPenFrom.Value = 0;

            farmDatabaseHeader1.nuPenTo.Minimum = 0;
            farmDatabaseHeader1.nuPenTo.Maximum = 999;
            farmDatabaseHeader1.nuPenTo.Value = 0;
        }

        public void buildSection(FarmDatabaseHeader farmDatabaseHeader1) {
            farmDatabaseHeader1.nuSectionFrom.Minimum = 0;
            // Sections range from 0 to 99. As with groups, 0 means no bound.
            farmDatabaseHeader1.nuSectionFrom.Maximum = 99;
            farmDatabaseHeader1.nuSectionFrom.Value = 0;

            farmDatabaseHeader1.nuSectionTo.Minimum = 0;
            farmDatabaseHeader1.nuSectionTo.Maximum = 99;
            farmDatabaseHeader1.nuSectionTo.Value = 0;
        }

        public void buildDateTimePickers(FarmDatabaseHeader farmDatabaseHeader1) {
            // The window runs from 20 days before now to now, keeping the time of day.
            // DateTime.Now is read twice, so the end can be a moment later than the start's base.
            var from = DateTime.Now;
            from = from.Subtract(new TimeSpan(20, 0, 0, 0));

            farmDatabaseHeader1.dtpFromDate.Value = from;
            farmDatabaseHeader1.dtpToDate.Value = DateTime.Now;
        }

        public int getId(string str) {
            var res = 0;
            // Finds the first '-' in the trimmed text and keeps the characters before end - 1,
            // dropping the space before the dash. For "12 - Corn" the dash is at index 3,
            // Substring(0, 2) gives "12", and the result is 12. Text without a dash gives end -1
            // and Substring throws ArgumentOutOfRangeException.
            var end = str.Trim().ToString().IndexOf('-');
            res = int.Parse(str.Trim().Substring(0, end - 1));
            return res;
        }

        public FilterParameters createParam(FarmDatabaseHeader farmDatabaseHeader1, FARM_DB_RESULT type) {

            FilterParameters param = null;

            // With no farm chosen, message text 787 is shown, focus moves to the farm combo, and
            // null is returned.
            if (farmDatabaseHeader1.cbFarms.Value != null) {
                var id = int.Parse(farmDatabaseHeader1.cbFarms.Value.ToString().Trim());
                // -1 marks an open bound. Because a control value of 0 is read as unset, 0 itself
                // can never be sent as a bound.
                int fromgr = -1, togr = -1, fromse = -1, toso = -1, frompen = -1, topen = -1;
                DateTime dtfrom, dtto;
                var sowIds = new ArrayList();
                var loadFromIds = new ArrayList();
                var fateBatchIds = new ArrayList();
                var resultInterval = RESULT_INTERVAL.DAY;
                RESULT_SUM_BY sumby;

                // Blank entries, such as the leading one added by the build methods, are skipped
                // in all three lists.
                foreach (var s in farmDatabaseHeader1.listBoxSowId.SelectedItems) {
                    if (s.ToString() != "") sowIds.Add(s.ToString());
                }

                foreach (var s in farmDatabaseHeader1.listBoxComponentID.SelectedItems) {
                    // Component entries are turned back into their numeric id through getId.
                    if (s.ToString() != "") loadFromIds.Add(getId(s.ToString()));
                }

                foreach (var s in farmDatabaseHeader1.listBoxBatchNo.SelectedItems) {
                    if (s.ToString() != "") fateBatchIds.Add(int.Parse(s.ToString()));
                }

                if (farmDatabaseHeader1.nuGroupFrom.Value != 0) fromgr = decimal.ToInt32(farmDatabaseHeader1.nuGroupFrom.Value);
                if (farmDatabaseHeader1.nuGroupTo.Value != 0) togr = decimal.ToInt32(farmDatabaseHeader1.nuGroupTo.Value);
                if (farmDatabaseHeader1.nuSectionFrom.Value != 0) fromse = decimal.ToInt32(farmDatabaseHeader1.nuSectionFrom.Value);
                if (farmDatabaseHeader1.nuSectionTo.Value != 0) toso = decimal.ToInt32(farmDatabaseHeader1.nuSectionTo.Value);
                if (farmDatabaseHeader1.nuPenFrom.Value != 0) frompen = decimal.ToInt32(farmDatabaseHeader1.nuPenFrom.Value);
                if (farmDatabaseHeader1.nuPenTo.Value != 0) topen = decimal.ToInt32(farmDatabaseHeader1.nuPenTo.Value);

                // Checked means sum by pen; unchecked means sum by pig.
                if (farmDatabaseHeader1.chTotalSumOrPigSum.Checked) {
                    sumby = RESULT_SUM_BY.SUM_BY_PEN;
                } else {
                    sumby = RESULT_SUM_BY.SUM_BY_PIG;
                }

                // The checks run in order, so if more than one box were checked the last one,
                // month, would win. With none checked the default DAY remains.
                if (farmDatabaseHeader1.rbDay.Checked) resultInterval = RESULT_INTERVAL.DAY;
                if (farmDatabaseHeader1.rbWeek.Checked) resultInterval = RESULT_INTERVAL.WEEK;
                if (farmDatabaseHeader1.rbMonth.Checked) resultInterval = RESULT_INTERVAL.MONTH;

                dtfrom = farmDatabaseHeader1.dtpFromDate.Value;
                dtto = farmDatabaseHeader1.dtpToDate.Value;

                var ok = true;
                // Only COMPONENTBATCH_PERIOD has an extra requirement. Every other result type
                // reaches the constructor below with whatever filters were chosen.
                switch (type) {
                    // A batch period needs at least one batch number selected. Without one, a
                    // message text looked up by its numeric id in the user's language is shown.
                    case FARM_DB_RESULT.COMPONENTBATCH_PERIOD:
                        if (fateBatchIds.Count == 0) {
                            ok = false;
                            param = null;
                            var str = ClientObjectHolder.Instance.getConstText((PDBServer.BusinessEntities.CLIENT_LANGUAGE)786, ClientObjectHolder.Instance.getUser().Language);
                            MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }

                if (ok) {
                    // Arguments follow the constructor's order: farm, group range, section range,
                    // pen range, sows, dates, component ids, batch ids, sum mode and interval.
                    param = new FilterParameters(id, fromgr, togr, fromse, toso, frompen, topen, sowIds, dtfrom, dtto, loadFromIds, fateBatchIds, sumby, resultInterval);
                }
            } else {
                var str = ClientObjectHolder.Instance.getConstText((PDBServer.BusinessEntities.CLIENT_LANGUAGE)787, ClientObjectHolder.Instance.getUser().Language);
                MessageBox.Show(str, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                farmDatabaseHeader1.cbFarms.Focus();
            }
            return param;
        }
    }
}
