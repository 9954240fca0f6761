/*
 * Reacts to grid and editor events in the program-process control by finding the current grid row
 * and passing its "TypeStr" type and parsed "StepNumber" to displayNewProgramline. The handlers
 * and helpers that scan rows lock on grid1.gridControl1 while they do so. A nested call from the
 * row-change handler into getProgramProcessNo takes that lock again on the same thread, which
 * Monitor allows. Canceling an edit writes oldProgramline back into ProgramLineHT, sends the
 * modified ProgramProcess through coh, and on success replaces the held entity and redraws the
 * line. Validation exceptions, thrown directly or wrapped as the inner exception, get a translated
 * message; other exceptions are logged and shown in a message box.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Shared;
using Xceed.SmartUI;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ProgramProcessesCC : SuperCC
	{

		public delegate void UpdateGuiDelegate(int programProcessNo);
		public delegate void UpdateGuiDelegateOnlyDef(int programProcessNo);

		
		#region methods
		
		/// <summary>
		/// Walks every data row until it reaches the current one, reads that row's type and step
		/// number, shows the line and returns at once. If no row is current, nothing is shown. A
		/// non-numeric StepNumber makes int.Parse throw, and the catch below reports it.
		/// </summary>
		private void showProgramLine()
		{
			try
			{

				lock (grid1.gridControl1)
				{
					foreach (DataRow gridRow in grid1.gridControl1.DataRows)
					{
						foreach (Cell cell in gridRow.Cells)
						{
							// The cell loop only checks that the row has a TypeStr field; the
							// values themselves are read by field name.
							if (cell.FieldName == "TypeStr" && gridRow.IsCurrent)
							{
								string programLineType = gridRow.Cells["TypeStr"].Value.ToString();
								string programStepNoStr = gridRow.Cells["StepNumber"].Value.ToString();
								int pogramStepNo = int.Parse(programStepNoStr);

								displayNewProgramline(programLineType, pogramStepNo);
								return;
							}
						}
					}
				}
			}
			catch (Exception t)
			{
				// A DataValidatingException is matched either directly or one level down as
				// InnerException. Any other exception has its message and stack trace logged, and
				// then only the message is shown to the user.
				if (t != null && t is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else if (t != null && t.InnerException != null && t.InnerException is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + t.Message + "\nStackTrace: " +
						t.StackTrace);
					MessageBox.Show(t.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}


		/// <summary>
		/// Returns the StepNumber of the current row, for example 12 when that cell holds "12". It
		/// returns -1 when no row is current, or after a read or parse error has been reported to
		/// the user.
		/// </summary>
		private int getProgramProcessNo()
		{
			try
			{
				lock (grid1.gridControl1)
				{
					int programStepNoCurrentrow = -1;

					foreach (DataRow gridRow in grid1.gridControl1.DataRows)
					{
						foreach (Cell cell in gridRow.Cells)
						{
							if (cell.FieldName == "StepNumber" && gridRow.IsCurrent)
							{
								string programStepNoStr = gridRow.Cells["StepNumber"].Value.ToString();
								programStepNoCurrentrow = int.Parse(programStepNoStr);
								return programStepNoCurrentrow;
							}
						}
					}
				}
			}
			catch (Exception t)
			{
				if (t != null && t is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else if (t != null && t.InnerException != null && t.InnerException is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + t.Message + "\nStackTrace: " +
						t.StackTrace);
					MessageBox.Show(t.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Reached when no row is current or after an exception was caught and reported.
			return -1;
		}
		#endregion methods

		#region event methods
		private void grid1_currentRowChangedEvent(object sender, System.EventArgs e)
		{
			try
			{
				lock (grid1.gridControl1)
				{
					// While buildingGrid is true, the stored selectedProgramStepNo is left
					// unchanged, so row changes made while the grid is filled do not replace the
					// saved selection.
					if (!buildingGrid)
						selectedProgramStepNo = getProgramProcessNo();

					foreach (DataRow gridRow in grid1.gridControl1.DataRows)
					{
						foreach (Cell cell in gridRow.Cells)
						{
							if (cell.FieldName == "TypeStr" && gridRow.IsCurrent)
							{
								string programLineType = gridRow.Cells["TypeStr"].Value.ToString();
								string programStepNoStr = gridRow.Cells["StepNumber"].Value.ToString();
								int pogramStepNo = int.Parse(programStepNoStr);

								displayNewProgramline(programLineType, pogramStepNo);

								
								return;
							}
						}
					}
				}
			}
			catch (Exception t)
			{
				if (t != null && t is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else if (t != null && t.InnerException != null && t.InnerException is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + t.Message + "\nStackTrace: " +
						t.StackTrace);
					MessageBox.Show(t.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Acts only when the table entry for the current step differs from oldProgramline. After a
		/// restore, the whole process is sent back as MODIFIED.
		/// </summary>
		private void grid1_editCanceledEvent(object sender, EventArgs e)
		{
			try
			{
				int programStepNo = getProgramProcessNo();

				if (entityHolder.M_ProgramProcess.ProgramLineHT[programStepNo] != oldProgramline)
				{
					// Restore the orginal programline
					entityHolder.M_ProgramProcess.ProgramLineHT[programStepNo] = oldProgramline;


					// On success the held ProgramProcess is replaced by the entity the server
					// returned, and the current line is redrawn. On failure a translated error is
					// shown, and the restored line stays only in the local table.
					Result result = coh.sendChangedEntity(EntityType.PROGRAMPROCESS, entityHolder.M_ProgramProcess, Status.MODIFIED);
					if (result.Succeed)
					{
						entityHolder.M_ProgramProcess = (ProgramProcess)result.EntityObject;

						showProgramLine();
					}
					else
						MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception t)
			{
				if (t != null && t is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else if (t != null && t.InnerException != null && t.InnerException is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + t.Message + "\nStackTrace: " +
						t.StackTrace);
					MessageBox.Show(t.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void gridComboBox_editor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The combo items are DictionaryEntry pairs whose Key is the program line type.
			string programLineType = ((DictionaryEntry)((GridComboBox)sender).SelectedItem).Key.ToString();

			if (grid1.gridControl1.CurrentRow != null)
			{
				// Closes the combo's dropdown and ends any pending row edit before the row is
				// read.
				if (((DataCell)grid1.gridControl1.CurrentCell).CellEditor != null &&
					((DataCell)grid1.gridControl1.CurrentCell).CellEditor is GridComboBox)
				{
					((GridComboBox)((DataCell)grid1.gridControl1.CurrentCell).CellEditor).DroppedDown = false;
				}

				if (((DataRow)grid1.gridControl1.CurrentRow).IsBeingEdited)
					((DataRow)grid1.gridControl1.CurrentRow).EndEdit();
			}
			
			try
			{
				lock (grid1.gridControl1)
				{
					string programStepNoStr = "";
					int programStepNoCurrentrow = -1;

					foreach (DataRow gridRow in grid1.gridControl1.DataRows)
					{
						foreach (Cell cell in gridRow.Cells)
						{
							if (cell.FieldName == "TypeStr" && gridRow.IsCurrent)
							{
								programStepNoStr = gridRow.Cells["StepNumber"].Value.ToString();
								// This break leaves only the cell loop; the row loop goes on, but
								// no later row is current.
								break;
							}
						}
					}

					// With no current row the string stays empty, and displayNewProgramline
					// receives -1 as the step number.
					if (programStepNoStr != "")
						programStepNoCurrentrow = int.Parse(programStepNoStr);

					displayNewProgramline(programLineType, programStepNoCurrentrow);
				}
			}
			catch (Exception t)
			{
				if (t != null && t is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else if (t != null && t.InnerException != null && t.InnerException is PDBServer.BusinessEntities.DataValidatingException)
					GUI_Message.Instance.showDataValidatingExceptionTranslated(t);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + t.Message + "\nStackTrace: " +
						t.StackTrace);
					MessageBox.Show(t.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void gridComboBox_editor_KeyUp(object sender, KeyEventArgs e)
		{
			// Escape first tries to commit the row edit; if EndEdit throws, the edit is canceled
			// instead.
			if (e.KeyCode == Keys.Escape && grid1.gridControl1.CurrentRow != null)
			{
				try
				{
					((CellRow)grid1.gridControl1.CurrentRow).EndEdit();
				}
				catch
				{
					((CellRow)grid1.gridControl1.CurrentRow).CancelEdit();
				}
			}
		}

		/// <summary>
		/// For the PROGRAMPROCESS type, runs the validation of whichever control has focus. An
		/// AdvTextBox is validated only when it is txtName; any other control is validated only
		/// when its name matches maskEditProgramProcessStartTime. Both validators are called with
		/// null for their last two arguments.
		/// </summary>
		private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
		{
			if (type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.PROGRAMPROCESS && ActiveControl != null)
			{
				if (ActiveControl is AdvTextBox)
				{
					if (ActiveControl.Name == txtName.Name)
					{
						onValidatingTextBox(ActiveControl, null, null);
					}
				}
				else
				{
					if (ActiveControl.Name == maskEditProgramProcessStartTime.Name)
					{
						startTimeProgramProcessValidating(ActiveControl, null, null);
					}
				}
			}
		}

		private void grid1_firstVisibleColumnChangedEvent(object sender, EventArgs e)
		{

		}

		private void chbScrollTilLeftWhenLostFocus_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				bool wantToScroll = ((CheckBox)sender).Checked;
				// On Space the grid setting is the negation of Checked, while the mouse handler
				// below uses Checked as it is.
				grid1.ScroolGridToLeftWhenLostFocus = !wantToScroll;
			}
		}

		private void chbScrollTilLeftWhenLostFocus_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				bool wantToScroll = ((CheckBox)sender).Checked;
				grid1.ScroolGridToLeftWhenLostFocus = wantToScroll;
			}
		}
		#endregion

		#region public properties
		/// <summary>
		/// Gives callers direct access to the program-line grid.
		/// </summary>
		public Grid.Grid ProgramLineGrid
		{
			get { return grid1; }
		}
		#endregion


	}
}
