/*
 * Builds a list of step-number entries, in program-line key order, for lines whose type matches a
 * grid-cell line type, then appends a fixed "0" entry.
 */
using System;
using System.Collections;

using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing.Imaging;
using Microsoft.Win32;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;


namespace Lanrarex.Ixvario.UI.Util {
	/// <summary>
	/// Singleton is implemetned
	/// </summary>
	public partial class GUI_Message {
		private ArrayList strategyCaseHelper(ProgramProcess programProcess) {
			ArrayList rlt = new ArrayList();

			SortedList sortedProcessLineDetailedView = new SortedList();

			// Copying under the table's lock gives a key-sorted snapshot to iterate.
			lock (programProcess.ProgramLineHT.SyncRoot) {
				foreach (DictionaryEntry de in programProcess.ProgramLineHT) {
					sortedProcessLineDetailedView.Add(de.Key, de.Value);
				}
			}

			lock (sortedProcessLineDetailedView.SyncRoot) {
				foreach (DictionaryEntry de in sortedProcessLineDetailedView) {
					ProgramLine p = (ProgramLine) de.Value;

					lock (Instance.programLineTypesForGridCell.SyncRoot) {
						foreach (DictionaryEntry de1 in Instance.programLineTypesForGridCell) {

							// Types are compared by their string forms; break adds each line at
							// most once.
							if (de1.Key.ToString() == p.Type.ToString()) {
								rlt.Add(new DictionaryEntry(p.StepNumber.ToString(), p.StepNumber.ToString()));
								break;
							}
						}
					}
				}
			}

			// Always added last, even when no line matches.
			rlt.Add(new DictionaryEntry("0", "0"));

			return rlt;
		}
	}
}
