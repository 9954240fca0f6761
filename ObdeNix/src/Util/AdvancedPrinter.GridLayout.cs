/*
 * Prepares Xceed grids for printing: it opens detail grids, sizes columns to their content, turns
 * crowded header text vertical, swaps combo-box viewers for list viewers, shows rows by position,
 * sets column titles from a language table, and fills detail grids from entities when they
 * initialize. Most public methods act on a GridControl's own columns or header rows first, then
 * call a DetailGrid overload for every detail grid of its data rows. Several methods use state
 * held elsewhere in the partial class: the grid field, coh, startInterval, programProcessTexts,
 * detailGridSources and the two column-width hashtables.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;


using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Editors;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid.Print;
using Lanrarex.Ixvario.UI.Grid;

namespace Lanrarex.Ixvario.UI.Util
{
	public partial class AdvancedPrinter
	{
		// This function will ensure that detail grids in a particular grid will be visible as "*" if disclosed, but will not un-disclose a disclosed row.
		public void ExpandDetailGrids(GridControl grid)
		{
			// Only visible top-level rows are walked, so hidden rows keep their detail grids as
			// they are.
			foreach (DataRow row in grid.DataRows)
			{
				if (row.Visible)
				{
					ExpandDetailGridsHelper(row);
				}
			}
		}

		private void ExpandDetailGridsHelper(DataRow row)
		{
		
			// Collapsed is only ever set to false here, so grids that are already open stay open
			// while nested levels open in turn through the recursive call.
			if (row.Visible && ((row.DetailGrids.Count > 0)))
			{
				foreach(DetailGrid deGrid in row.DetailGrids)
				{
					// A detail grid with no rows is not opened; instead the parent row's
					// plus/minus sign is hidden, and this applies to the whole row even if its
					// other detail grids have rows.
					if(deGrid.DataRows.Count > 0)
					{
						deGrid.Collapsed = false;

						for (int i = 0; i < deGrid.DataRows.Count; i++)
						{
							ExpandDetailGridsHelper((DataRow)deGrid.DataRows[i]);
						}
					}
					else
					{
						// empty detail grids
						row.ShowPlusMinus= ShowPlusMinus.Never;
					}
				}
			}
		}		

		public void ResizeColumnWidthToContent(GridControl grid)
		{
			// Any exception is logged with its stack trace and then rethrown, so the caller still
			// sees the failure.
			lock (grid) 
			{
				try
				{
				Column col;
			
				string fieldName;
				int width = -1;
				int wc;

				foreach (Column col_loopVariable in grid.Columns)
				{
					col = col_loopVariable;
					if (col.Visible)
					{
						// Date and image columns get fixed widths of 117 and 50 without measuring.
						// Other visible columns take the larger of the header's fitted width and
						// GetWidestCellValue, plus 20. Example: header fits 80, widest cell fits
						// 90, so GetWidestCellValue returns 110, which beats 80, and the column
						// becomes 130.
						if (col.CellViewer != null && col.CellViewer is DateTimeViewer)
						{
							col.Width = 117;
						}
						else if (col.CellViewer != null && col.CellViewer is ImageViewer)
						{
							col.Width = 50;
						}
						else
						{
							fieldName = col.FieldName;
							width = col.GetFittedWidth();
			
							wc = GetWidestCellValue(grid, fieldName);

							if (wc > width)
							{
								width = wc;
							}


							col.Width = width + 20;
						}
					}
				}
				// Detail grids are sized only after the top-level columns, through
				// ResizeColumnWidthToContentDetailGrids.
				ResizeColumnWidthToContentDetailGrids(grid);
				}
				catch (Exception e)
				{
					GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					throw;
				}
			}
		}
		/// <summary>
		/// Every data row is checked, hidden rows included, and each detail grid goes through the
		/// DetailGrid overload below.
		/// </summary>
		public void ResizeColumnWidthToContentDetailGrids(GridControl grid)
		{
			foreach (DataRow row in grid.DataRows)
			{
				if(row.DetailGrids.Count > 0)
				{
					foreach(DetailGrid deGrid in row.DetailGrids)
					{
						ResizeColumnWidthToContent(deGrid);
					}
				}
			}
		}
		/// <summary>
		/// Uses the same width rules as the GridControl overload, but it does not go on into detail
		/// grids nested below this one.
		/// </summary>
		public void ResizeColumnWidthToContent(DetailGrid grid)
		{
			lock (grid) 
			{
				try
				{
				Column col;
			
				string fieldName;
				int width = -1;
				int wc;

				foreach (Column col_loopVariable in grid.Columns)
				{
					col = col_loopVariable;
					if (col.Visible)
					{
						if (col.CellViewer != null && col.CellViewer is DateTimeViewer)
						{
							col.Width = 117;
						}
						else if (col.CellViewer != null && col.CellViewer is ImageViewer)
						{
							col.Width = 50;
						}
						else
						{
							fieldName = col.FieldName;
							width = col.GetFittedWidth();
			
							wc = GetWidestCellValue(grid, fieldName);

							if (wc > width)
							{
								width = wc;
							}


							col.Width = width + 20;
						}
					}
				}
				}
				catch (Exception e)
				{
					GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns the widest fitted cell width in the field over all data rows, plus 20; a grid
		/// with no rows gives 20.
		/// </summary>
		private int GetWidestCellValue(GridControl grid, string fieldName)
		{
			int width = 0;
			int vw = 0;
			
			for (int i = 0; i < grid.DataRows.Count; i++)
			{
				vw = grid.DataRows[i].Cells[fieldName].GetFittedWidth();

				if (vw > width)
				{
					width = vw;
				}
			}
			return width + 20;
		}
		private int GetWidestCellValue(DetailGrid grid, string fieldName)
		{
			int width = 0;
			int vw = 0;
			
			for (int i = 0; i < grid.DataRows.Count; i++)
			{
				vw = grid.DataRows[i].Cells[fieldName].GetFittedWidth();

				if (vw > width)
				{
					width = vw;
				}
			}
			return width + 20;
		}
		#region private int CountVisibleManagerRows(Xceed.Grid.Collections.CellList cells)
		/// <summary>
		/// Counts only visible cells, so hidden columns do not push a header over the rotation
		/// threshold.
		/// </summary>
		private int CountVisibleManagerRows(Xceed.Grid.Collections.CellList cells)
		{
			int num = 0;
			foreach (Xceed.Grid.Cell cell in cells)
			{
				if (cell.Visible)
				{
					num++;
				}
			}
			return num;
		}
		#endregion
		/// <summary>
		/// In each column manager row among the fixed header rows that has more than 14 visible
		/// cells, every cell, hidden ones included, gets a VerticalTextViewer. After that, detail
		/// grids are handled by the DetailGrid overload.
		/// </summary>
		public void RotateHeaderColumn(GridControl grid)
		{
			Xceed.Grid.ColumnManagerRow row = null;
			int i;
			for(i = 0; i < grid.FixedHeaderRows.Count; i++)
			{
				if (grid.FixedHeaderRows[i] is Xceed.Grid.ColumnManagerRow)
				{
					row = (Xceed.Grid.ColumnManagerRow)grid.FixedHeaderRows[i];
					if (CountVisibleManagerRows(row.Cells) > 14)
					{
						for(int j = 0; j < row.Cells.Count; j++)
						{
							row.Cells[j].CellViewer = new VerticalTextViewer();	
						}
					}
				}
			}
			foreach (DataRow row2 in grid.DataRows)
			{
				if (row2.DetailGrids.Count > 0)
				{
					foreach (Xceed.Grid.DetailGrid deGrid in row2.DetailGrids)
					{
						RotateHeaderColumn(deGrid); 
					}
				}
			}
		}
		/// <summary>
		/// Unlike the GridControl overload, this checks HeaderRows and compares the total cell
		/// count, hidden cells included, against 14. It does not go into nested detail grids.
		/// </summary>
		public void RotateHeaderColumn(DetailGrid grid)
		{
			Xceed.Grid.ColumnManagerRow row = null;
			for(int i = 0; i < grid.HeaderRows.Count; i++)
			{
				if (grid.HeaderRows[i] is Xceed.Grid.ColumnManagerRow)
				{
					row = (Xceed.Grid.ColumnManagerRow)grid.HeaderRows[i];
					if (row.Cells.Count > 14)
					{
						for(int j = 0; j < row.Cells.Count; j++)
						{
							row.Cells[j].CellViewer = new VerticalTextViewer();	
						}
					}
				}
			}
		}

		/// <summary>
		/// this function will replace all comboboxes in the print version by a combobox containing
		/// only the selecteditem value
		/// </summary>
		/// <param name="grid"></param>
		public void ReplaceCombos(GridControl grid)
		{
			// Combo-box columns with a data source get a DictionaryEntryViewer bound to that same
			// list, with word wrap. The cast means the data source must be an ArrayList, or an
			// InvalidCastException is thrown. Visible rows' detail grids are then handled
			// recursively.
			ControlViewer ctrl_viewer = null;
			Xceed.Grid.Editors.GridComboBox gridCombo = null;

			for (int i = 0; i < grid.Columns.Count; i++)
			{
				if (grid.Columns[i].CellViewer is ControlViewer)
				{
					ctrl_viewer = (ControlViewer)grid.Columns[i].CellViewer;
					if (ctrl_viewer.Control is GridComboBox)
					{
						gridCombo = (GridComboBox)ctrl_viewer.Control;
						if (gridCombo != null)
						{
							if (gridCombo.DataSource != null)
							{
								DictionaryEntryViewer dev = new DictionaryEntryViewer();
								dev.DataSource = (System.Collections.ArrayList)gridCombo.DataSource;
								grid.Columns[i].CellViewer = dev;
								grid.Columns[i].WordWrap = true;
							}
						}
					}
				}
			}

			for (int i = 0; i < grid.DataRows.Count; i++)
			{
				if (grid.DataRows[i].Visible)
				{
					if (grid.DataRows[i].DetailGrids.Count > 0)
					{
						for (int l = 0; l < grid.DataRows[i].DetailGrids.Count; l++)
						{
							ReplaceCombos(grid.DataRows[i].DetailGrids[l]);
						}
					}
				}
			}
		}
		/// <summary>
		/// Has no data-source check, so a null data source is passed to the viewer as null. It goes
		/// on through the detail grids of visible rows at every nesting level.
		/// </summary>
		private void ReplaceCombos(DetailGrid grid)
		{
			ControlViewer ctrl_viewer = null;
			Xceed.Grid.Editors.GridComboBox gridCombo = null;
			for (int i = 0; i < grid.Columns.Count; i++)
			{
				if (grid.Columns[i].CellViewer is ControlViewer)
				{
					ctrl_viewer = (ControlViewer)grid.Columns[i].CellViewer;
					if (ctrl_viewer.Control is GridComboBox)
					{
						gridCombo = (GridComboBox)ctrl_viewer.Control;
						DictionaryEntryViewer dev = new DictionaryEntryViewer();
						dev.DataSource = (System.Collections.ArrayList)gridCombo.DataSource;
						grid.Columns[i].CellViewer = dev;
						grid.Columns[i].WordWrap = true;
					}
				}
			}

			for (int i = 0; i < grid.DataRows.Count; i++)
			{
				if (grid.DataRows[i].Visible)
				{
					if (grid.DataRows[i].DetailGrids.Count > 0)
					{
						for (int l = 0; l < grid.DataRows[i].DetailGrids.Count; l++)
						{
							ReplaceCombos(grid.DataRows[i].DetailGrids[l]);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// A row is shown when 99 minus its index lies in the inclusive range from to to. Example:
		/// from 0, to 9 shows the rows with index 90 to 99, and all others are hidden.
		/// </summary>
		public void FilterRowsDF_MixSilo(GridControl grid, int from, int to)
		{
			foreach (DataRow row in grid.DataRows)
			{
				if ((99 - row.Index) >= from && (99-row.Index) <= to)
				{
					row.Visible = true;
				}
				else
				{
					row.Visible = false;
				}
			}
		}
		/// <summary>
		/// Positions are 1-based and inclusive. Example: from 1, to 10 shows indexes 0 to 9. If
		/// from is greater than to, every row is hidden.
		/// </summary>
		public void FilterRows(GridControl grid, int from, int to)
		{
			foreach (DataRow row in grid.DataRows)
			{
				if ((row.Index+1) >= from && (row.Index+1) <= to)
				{
					row.Visible = true;
				}
				else
				{
					row.Visible = false;
				}
			}
		}
		/// <summary>
		/// Gives the same visibility as FilterRows, using a 1-based loop counter in place of
		/// row.Index.
		/// </summary>
		public void FilterRows_old(GridControl grid, int from, int to)
		{
			DataRow row = null;
			for(int i = 1; i <= grid.DataRows.Count; i++)
			{
				row = ((DataRow)(grid.DataRows[i-1]));
				if (i >= from  && i <= to )
				{
					row.Visible = true;
				}
				else
				{
					row.Visible = false;
				}
			}
		}

		/// <summary>
		/// Works on the shared grid field. Any exception is rethrown as a plain Exception whose
		/// message is the original stack trace, so the original exception type does not reach the
		/// caller.
		/// </summary>
		public void setColumnTitle(String columnName, String title)
		{
			try
			{
				if (grid.Columns[columnName] != null)
						grid.Columns[columnName].Title = title;
	
				
			}
			catch (Exception e)
			{
				throw new Exception(e.StackTrace);
			}
		}
		/// <summary>
		/// Same rules as setColumnTitle, applied to the given detail grid.
		/// </summary>
		public void setDetailColumnTitle(String columnName, String title, DetailGrid detailGrid)
		{
			try
			{
				if (detailGrid.Columns[columnName] != null)
				{
					detailGrid.Columns[columnName].Title = title;
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.StackTrace);
			}
		}
		public void optimizeColumnWidth()
		{
		}

		/// <summary>
		/// Names with no matching column are skipped. An exception, for example from an element
		/// that is not a string, ends the loop and is discarded, so later columns in the list stay
		/// visible.
		/// </summary>
		public void removeColumns(System.Collections.ArrayList cols)
		{
			try
			{
				foreach (String s in cols)
				{
					if (grid.Columns[s]!=null)
						grid.Columns[s].Visible = false;
				}
			}
			catch (Exception ex)
			{
				var _innerMessage = ex.Message;     
				_innerMessage = _innerMessage==null?"":_innerMessage;
			}
		}

		/// <summary>
		/// Only hides columns. A column whose field name is in the list is not made visible, so a
		/// column that was already hidden stays hidden.
		/// </summary>
		public void showOnlyColumns(System.Collections.ArrayList cols)
		{
			try
			{
				foreach (Column col in grid.Columns)
				{
					if (cols.IndexOf(col.FieldName.ToString()) == -1)
					{
						col.Visible = false;				
					}
				}
			}
			catch (Exception ex)
			{
				var _innerMessage = ex.Message;    
				_innerMessage = _innerMessage==null?"":_innerMessage;
			}
		}

		/// <summary>
		/// Each listed column gets its list position as VisibleIndex. Example: ["B","A"] puts B at
		/// 0 and A at 1. An unknown name still uses up its index, and errors are discarded.
		/// </summary>
		public void setColumnPosition(System.Collections.ArrayList position)
		{
			try
			{
				for (int i=0; i < position.Count; i++)
				{
					if (grid.Columns[(String)position[i]]!=null)
						grid.Columns[(String)position[i]].VisibleIndex = i;
				}
			}
			catch (Exception ex)
			{
				string _innerMessage = ex.Message;    
				_innerMessage = _innerMessage==null?"":_innerMessage;
			}
		}

		/// <summary>
		/// Adds the farm name, address, and zip plus city lines, then phone and fax lines only when
		/// they are not blank, each with a localized label. A failed lookup logs the error code;
		/// exceptions are only written to the console.
		/// </summary>
		private void addFarmHeader(System.Collections.ArrayList headerlines, System.Windows.Forms.HorizontalAlignment align)
		{
			try
			{
				Result farmResult = coh.getFarmList(1); //Farm Id is always 1
				if (farmResult.Succeed)
				{
					FarmList fl = (FarmList)farmResult.EntityObject;
					headerlines.Add(new HeaderLine("", fl.Name, align));
					headerlines.Add(new HeaderLine("", fl.Addr, align));
					headerlines.Add(new HeaderLine("", fl.Zip + " " + fl.City, align));
					if (fl.Tlf != null && fl.Tlf.Trim() != ""){
						headerlines.Add(new HeaderLine("", coh.getConstText(CLIENT_LANGUAGE.FARM_INFO_TELEPHONE, ClientObjectHolder.Instance.getUser().Language) + " " + fl.Tlf, align));}
					if (fl.Fax != null && fl.Fax.Trim() != ""){
						headerlines.Add(new HeaderLine("", coh.getConstText(CLIENT_LANGUAGE.FARM_INFO_FAX, ClientObjectHolder.Instance.getUser().Language) + " " + fl.Fax, align));}
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + farmResult.ErrorCode.ToString());
				}

			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}

		}
		/// <summary>
		/// Locks on this instance; setLanguageOnDetailGrid locks it again, which works because
		/// Monitor locks are reentrant. A top-level title is looked up by field name, then "lbl"
		/// plus the name, then "Lbl" plus the name, and the first key found wins. Columns with no
		/// match keep their title, and a null table changes nothing.
		/// </summary>
		public void setupLanguageOnGrid(System.Collections.Hashtable languageHT)
		{
			lock ( this ) 
			{
				try
				{
					if (languageHT != null)
					{
						Column column;
						DataRow dataRow;
						DetailGrid detailGrid;

						for (int i = 0; i < grid.Columns.Count; i++)
						{
							column = grid.Columns[i];
							if (languageHT.ContainsKey(column.FieldName))
							{
								column.Title = (String)languageHT[column.FieldName];
							}
							else if (languageHT.ContainsKey("lbl" + column.FieldName))
							{
								column.Title = (String)languageHT["lbl" + column.FieldName];
							}
							else if (languageHT.ContainsKey("Lbl" + column.FieldName))
							{
								column.Title = (String)languageHT["Lbl" + column.FieldName];
							}
						}
						for (int i = 0; i < grid.DataRows.Count; i++)
						{
							dataRow = (DataRow)grid.DataRows[i];
							for (int l = 0; l < dataRow.DetailGrids.Count; l++)
							{
								detailGrid = dataRow.DetailGrids[l];
								// Detail grids of all data rows are matched by exact field name
								// only, with no "lbl" forms, and only one level deep.
								this.setLanguageOnDetailGrid(detailGrid, languageHT);
							}
						}
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
		}

		private void setLanguageOnDetailGrid(DetailGrid detailGrid, Hashtable languageHT)
		{
			this.setLanguageOnDetailGrid(detailGrid, languageHT, "");
		}
		/// <summary>
		/// The title key is prefix plus field name. The two-argument overload passes an empty
		/// prefix.
		/// </summary>
		private void setLanguageOnDetailGrid(DetailGrid detailGrid, Hashtable languageHT, String prefix)
		{
			lock ( this ) 
			{
				try
				{
					if (languageHT != null)
					{
						Column column;

						for (int i = 0; i < detailGrid.Columns.Count; i++)
						{
							column = detailGrid.Columns[i];
							if (languageHT.ContainsKey(prefix + column.FieldName))
							{
								column.Title = (String)languageHT[prefix + column.FieldName];
							}
						}
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Returns an empty string unless programProcessTexts has an entry for the line's Type. The
		/// chain of is-tests picks the first matching concrete type, whose properties are read by
		/// reflection.
		/// </summary>
		private String getprogramLineText(ProgramLine pl, Hashtable language)
		{
			String s = "";

			if (programProcessTexts.ContainsKey(pl.Type.ToString()))
			{
				Type t = null;
				if (pl is GoToAndDo)
				{
					t = typeof(GoToAndDo);
				}
				else if (pl is IntakeFromBuffertank)
				{
					t = typeof(IntakeFromBuffertank);
				}
				else if (pl is Strategy)
				{
					t = typeof(Strategy);
				}
				else if (pl is ChangeBatchOnPipe)
				{
					t = typeof(ChangeBatchOnPipe);
				}
				else if (pl is Recirculation)
				{
					t = typeof(Recirculation);
				}
				else if (pl is WaterDosage)
				{
					t = typeof(WaterDosage);
				}
				else if (pl is TransferMix)
				{
					t = typeof(TransferMix);
				}
				else if (pl is ActivationStartStop)
				{
					t = typeof(ActivationStartStop);
				}
				else if (pl is Mixing)
				{
					t = typeof(Mixing);
				}
				else if (pl is SetValveStatus)
				{
					t = typeof(SetValveStatus);
				}
				else if (pl is Synchronization)
				{
					t = typeof(Synchronization);
				}
				else if (pl is MixIntake)
				{
					t = typeof(MixIntake);
				}
				else if (pl is OrderMixture)
				{
					t = typeof(OrderMixture);
				}
				else if (pl is ComponentIntake)
				{
					t = typeof(ComponentIntake);
				}
				else if (pl is CheckDistribution)
				{
					t = typeof(CheckDistribution);
				}
				else if (pl is TankEmptying)
				{
					t = typeof(TankEmptying);
				}
				else if (pl is FeedDistribution)
				{
					t = typeof(FeedDistribution);
				}
				if (t != null)
				{
					System.Reflection.PropertyInfo[] pis =t.GetProperties();
					// Each entry pairs a language key with a property name. The text gets the
					// first three characters of the translated label plus ": ", or the whole label
					// with no colon if it has three characters or fewer, then the property value,
					// then "; ". Example: label "Temperature", value 5 gives "Tem: 5; ".
					foreach (DictionaryEntry de in (System.Collections.ArrayList)programProcessTexts[pl.Type.ToString()])
					{
						String fieldName = de.Value.ToString();
						String token = "" + language[de.Key.ToString()];
						if (token.Length > 3)
						{
							s += token.Substring(0, 3) + ": " ;
						}
						else
						{
							s = s + token;
						}
						try
						{
							Boolean found = false;
							for (int i = 0; i < pis.Length; i++)
							{
								if (pis[i].Name == fieldName)
								{
									String value = "" + pis[i].GetValue(pl, null);
									s = s + value;
									found = true;
									break;
								}
							}
							// A missing property adds no value, but the "; " separator is still
							// added. Reflection exceptions are caught and discarded in the same
							// way.
							if (!found)
							{
								String m = "damn.. not found!=!=!";
								m += "hmm";
							}
						}
						catch (Exception e)
						{
							String m = e.Message + "\r\n" + e.StackTrace;
						}
						s += "; ";
					}
				}
			}
			return s;
		}

		/// <summary>
		/// When the detailGridSources entry for the parent row's index is not null, the detail grid
		/// is bound to a fixed two-item string list.
		/// </summary>
		private void grid_InitializingDetailGrid(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			if (detailGridSources[e.Grid.ParentDataRow.Index] != null)
			{
				e.Grid.DataSource = new ArrayList(new object[] {"tst","test"} );
			}
		}
		/// <summary>
		/// Returns the hashtable itself rather than a copy, so callers can change the widths it
		/// holds.
		/// </summary>
		public System.Collections.Hashtable GridColumnWidth
		{
			get {return this.gridColumnWidth;}
		}
		public System.Collections.Hashtable DetailGridColumnWidth
		{
			get {return this.detailGridColumnWidth;}
		}

		/// <summary>
		/// Fills the detail grid from the program process at startInterval plus the parent row's
		/// index. The lines are copied while pp is locked and then sorted outside the lock, which
		/// needs ProgramLine to be comparable. Any exception is discarded, which can leave the grid
		/// partly filled.
		/// </summary>
		private void programProcess_initializingDetailGridEvent(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			try
			{
				Hashtable language = coh.getLanguage(coh.getUser().Language, "Lanrarex.Ixvario.UI.Data.ProgramProcessesCC");
				int index = e.Grid.ParentDataRow.Index;
				ProgramProcess pp;
				pp = (ProgramProcess)EntityHolder.Instance.M_ProgramProcessList.List[startInterval + index];
				ArrayList pplLines = new ArrayList();
				lock (pp)
				{
					foreach (DictionaryEntry de in pp.ProgramLineHT)
					{
						ProgramLine pl = (ProgramLine)de.Value;
						pplLines.Add(pl);
					}
				}
				pplLines.Sort();

				if (pplLines != null)
				{
					int maxi = pplLines.Count;
					DataRow row;
					foreach (ProgramLine pl in pplLines)
					{
						// Bind Values to DataGrid
						row = e.Grid.DataRows.AddNew();

						// Each cell is written only if a column with that name exists, and EndEdit
						// commits the new row.
						if (row.Cells["Step"] != null)
						{
							row.Cells["Step"].Value = pl.StepNumber;
						}
						if (row.Cells["Type"] != null)
						{
							row.Cells["Type"].Value =  "" + pl.Type;
						}
						if (row.Cells["Activity"] != null)
						{
							row.Cells["Activity"].Value = Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getProgramProcessActivityColumnText(pl, pp);
						}
						row.EndEdit();
					}
				}
			}
			catch (Exception exception) 
			{
				var s = exception.Message;
			}
		}

		/// <summary>
		/// Runs only when the parent row's Tag is an EquipmentList. It adds a row for each
		/// HaveEquipment whose foreign key equals the parent's "Id" cell, which must hold a boxed
		/// int or the cast throws. Exceptions are discarded.
		/// </summary>
		private void equipmentListDetailGrid_InitializingDetailGrid(object sender, Xceed.Grid.InitializingDetailGridEventArgs e)
		{
			try
			{
				if (e.Grid.ParentDataRow.Tag != null && e.Grid.ParentDataRow.Tag is EquipmentList)
				{
					foreach (DictionaryEntry de in ((EquipmentList)e.Grid.ParentDataRow.Tag).HaveEquipmentHT)
					{
						HaveEquipment he = (HaveEquipment)de.Value;
						if (he.FK_EquipmentList_ID == (int)e.Grid.ParentDataRow.Cells["Id"].Value)
						{
							// Bind Values to DataGrid
							DataRow row = e.Grid.DataRows.AddNew();
							row.Tag = he;

							if (row.Cells["Id"] != null)
							{
								row.Cells["Id"].Value = he.Id;
								// The Id value is kept in the row but made read-only and hidden,
								// and the entity itself is stored in the row's Tag.
								row.Cells["Id"].ReadOnly = true;
								row.Cells["Id"].Visible = false;
							}
							if (row.Cells["FK_LogicIO_ID"] != null)
							{
								row.Cells["FK_LogicIO_ID"].Value =  he.FK_LogicIO_ID;
							}
							if (row.Cells["FlagF"] != null)
							{
								row.Cells["FlagF"].Value =  he.FlagF;
							}
							if (row.Cells["FlagI"] != null)
							{
								row.Cells["FlagI"].Value =  he.FlagI;
							}
							if (row.Cells["FlagP"] != null)
							{
								row.Cells["FlagP"].Value =  he.FlagP;
							}
							row.EndEdit();
						}
					}
				}
			}
			catch (Exception ex)
			{
				String s = ex.Message;
				s += "\r\n" + ex.StackTrace;
			}
		}
	}
}
