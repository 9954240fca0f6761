/*
 * Handles the start form's toolbar view switches, the right and left arrow actions that step the
 * active view to its neighbouring item, logout cleanup, and the username and clock display
 * updates. Each toolbar handler, both arrow actions and logout first pass the active user control
 * to cancelAllEditOnGrids, so a row still being edited in any nested grid is committed, or
 * cancelled if committing throws, before anything else happens. The arrow actions then either
 * press a room-number spinner that is found by reflection, or move a combo's Value to the adjacent
 * entry of its ArrayList of DictionaryEntry items. Display updates reach the controls through
 * delegates that are BeginInvoked onto the form's thread once its handle exists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.EditorTools.Shared.Panels;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Function;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The toolbar handlers below share one shape: settle grid edits in whatever user control
		/// is active, then call the matching show method. Grid edits are settled first so that an
		/// uncommitted row on the outgoing view is finished before the show method runs. When no
		/// user control is active, only the show call happens.
		/// </summary>
		private void toolActiveDelivery_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showActiveDeliveryCC();
		}

		private void toolDeliveryPlantOutlet_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showDeliveryPlantOutletCC();
		}

		private void toolV_TemperatureCurve_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_TemperatureCurveCC();
		}

		private void toolV_HumidityCurve_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_HumidityCurveCC();
		}

		private void toolV_MinimumVent_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_MinimumVentCC();
		}

		private void toolV_Sprinkling_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_SprinklingCC();
		}

		private void toolV_Pressure_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_PressureCC();
		}

		private void toolV_Cooling_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_CoolingCC();
		}

		private void toolV_ExtraSystem_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_ExtraSystemCC();
		}

		private void toolV_ModeSettings_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_ModeSettingsCC();
		}

		private void toolV_Climate2zone_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			UserControl activeUC = getActiveUserControl();
			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}
			showV_Climate2zoneCC();
		}

		/// <summary>
		/// Walks the control tree depth first. For every Grid.Grid whose gridControl1 has a current
		/// row that is being edited, it tries EndEdit and falls back to CancelEdit if EndEdit
		/// throws. When this returns, no reachable grid row has been left mid-edit by a failed
		/// commit.
		/// </summary>
		private void cancelAllEditOnGrids(Control container)
		{
			try
			{
				// Takes the monitor of the control being walked. Each recursive call locks its
				// child in turn. Monitors are reentrant, so the same thread locking an object
				// again does not block.
				lock (container)
				{
					foreach (Control c in container.Controls)
					{
						if (c is Grid.Grid)
						{
							if (((Grid.Grid)c).gridControl1.CurrentRow != null)
							{
								try
								{
									// The cast to CellRow throws InvalidCastException if the
									// current row is another row type. The empty catch below
									// absorbs that, and any failure of CancelEdit, so one grid's
									// problem does not stop the walk over its siblings.
									if (((CellRow)((Grid.Grid)c).gridControl1.CurrentRow).IsBeingEdited)
									{
										try
										{
											((CellRow)((Grid.Grid)c).gridControl1.CurrentRow).EndEdit();
										}
										catch
										{
											((CellRow)((Grid.Grid)c).gridControl1.CurrentRow).CancelEdit();
										}
									}
								} 
								catch 
								{
								}
							}
						}
						// The recursion sits outside the Grid check, so containers of every type
						// are descended, including a grid's own child controls.
						cancelAllEditOnGrids(c);
					}
				}
			} 
			catch (Exception e) 
			{
				// Only exceptions that escape the inner handlers land here, such as a failure
				// while enumerating Controls. The walk stops, and the message and stack trace are
				// logged and shown.
				GUI_Logger.Instance.logMessage("Message: " + e.Message 
					+ "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.Message + " " + e.StackTrace);
			}
		}

		/// <summary>
		/// Advances the active view by one item. The active control is committed and grid edits are
		/// settled before the step, so the step works on committed state. The nine room-based views
		/// press their public numRoomNo spinner's UpButton, so the spinner's own Increment and
		/// Maximum decide the result. GetField without binding flags finds only public fields; a
		/// view without that field gets null back, and the GetValue call then throws into the catch
		/// below.
		/// </summary>
		private void rightArrowClicked()
		{
			try
			{
				commitAnyActiveControlBeforeContinue();
				UserControl activeUC = getActiveUserControl();
				if (activeUC != null)
				{
					//resolve all edit/select state of the grids.
					cancelAllEditOnGrids(activeUC);
					if (activeUC is V_TemperatureCurveCC 
						|| activeUC is V_HumidityCurveCC
						|| activeUC is V_MinimumVentCC
						|| activeUC is V_SprinklingCC
						|| activeUC is V_CoolingCC
						|| activeUC is V_PressureCC 
						|| activeUC is V_ExtraSystemCC
						|| activeUC is V_CombinationCC
						|| activeUC is V_LevelCC)
					{
						((NumericUpDown)activeUC.GetType().GetField("numRoomNo").GetValue(activeUC)).UpButton();
					} 
					else 
					{
						if(activeUC is SectionCC)
						{
							// Unlike the TaringOfScaleCC and Mill_Silo branches, this has no null
							// check: a null DataSource makes array.Count throw, and the catch
							// below logs it.
							ArrayList array = (System.Collections.ArrayList)((SectionCC)activeUC).cbSection.DataSource;
							for (int i = 0; i < array.Count; i++)
							{
								// The match compares the string forms of the key and the combo
								// Value, so the two sides may be different types as long as they
								// print the same. A null Value makes ToString throw.
								if (((DictionaryEntry)array[i]).Key.ToString() == ((SectionCC)activeUC).cbSection.Value.ToString())
									{
										// Steps to the next key only when one exists. With keys
										// "1","2","3" and Value "2", the match is at i=1 and 3 >
										// 2, so Value becomes "3". With Value "3", i=2 and 3 > 2
										// fails, the loop finds no other match, and Value is left
										// unchanged.
										if(array.Count > i + 1)
									{
										((SectionCC)activeUC).cbSection.Value = ((DictionaryEntry)(((SectionCC)activeUC).cbSection.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
						} 
						else if (activeUC is ComponentPerSectionCC)
						{
							ArrayList array = (System.Collections.ArrayList)((ComponentPerSectionCC)activeUC).cbSection.DataSource;
							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((ComponentPerSectionCC)activeUC).cbSection.Value.ToString())
								{
									if(array.Count > i + 1)
									{
										((ComponentPerSectionCC)activeUC).cbSection.Value = ((DictionaryEntry)(((ComponentPerSectionCC)activeUC).cbSection.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is ProgramProcessesCC)
						{
							// When the form's ActiveControl is this same view, focus is moved to
							// its ProgramLineGrid before the combo changes. Only the right arrow
							// does this.
							ArrayList array = (ArrayList)((ProgramProcessesCC)activeUC).multiColumnCombo1.DataSource;
							if (this.ActiveControl != null)
							{
								if (this.ActiveControl is ProgramProcessesCC)
								{
									((ProgramProcessesCC)this.ActiveControl).ProgramLineGrid.Focus();
								}
							}

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((ProgramProcessesCC)activeUC).multiColumnCombo1.Value.ToString())
								{
									if(array.Count > i + 1)
									{
										((ProgramProcessesCC)activeUC).multiColumnCombo1.Value = ((DictionaryEntry)(((ProgramProcessesCC)activeUC).multiColumnCombo1.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is MixesCC)
						{
							ArrayList array = (ArrayList)((MixesCC)activeUC).cbMixes.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((MixesCC)activeUC).cbMixes.Value.ToString())
								{
									if(array.Count > i + 1)
									{
										((MixesCC)activeUC).cbMixes.Value = ((DictionaryEntry)(((MixesCC)activeUC).cbMixes.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is CurvesCC)
						{
							ArrayList array = (System.Collections.ArrayList)((CurvesCC)activeUC).cbCurveNo.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((CurvesCC)activeUC).cbCurveNo.Value.ToString())
								{
									
									if(array.Count > i + 1)
									{
										((CurvesCC)activeUC).cbCurveNo.Value = ((DictionaryEntry)(((CurvesCC)activeUC).cbCurveNo.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is ManuelCC)
						{
							ManuelCC uc = (ManuelCC)activeUC;
							// A disabled scale combo makes the arrow do nothing on this view.
							if(uc.cbScaleNo.Enabled)
							{
								ArrayList array = (System.Collections.ArrayList)((ManuelCC)activeUC).cbScaleNo.DataSource; 
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == ((ManuelCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(array.Count > i + 1)
									{
										((ManuelCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((ManuelCC)activeUC).cbScaleNo.DataSource as ArrayList)[i+1]).Key;
										break;
									}
								}
							}
							}
						}
						else if (activeUC is ScalesCC)
						{
							ArrayList array = (System.Collections.ArrayList)((ScalesCC)activeUC).cbScaleNo.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								// The plant type picks the combo: Mill plants step cbScaleNo_Mill,
								// and other plant types step cbScaleNo.
								if(coh.Plant_type != PLANT_TYPE.Mill)
								{
									if (entry.Key.ToString() == ((ScalesCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											((ScalesCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((ScalesCC)activeUC).cbScaleNo.DataSource as ArrayList)[i+1]).Key;
											break;
										}
									}
								}
								else
								{
									if (entry.Key.ToString() == ((ScalesCC)activeUC).cbScaleNo_Mill.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											((ScalesCC)activeUC).cbScaleNo_Mill.Value = ((DictionaryEntry)(((ScalesCC)activeUC).cbScaleNo_Mill.DataSource as ArrayList)[i+1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is TaringOfScaleCC)
						{
							ArrayList array = (System.Collections.ArrayList)((TaringOfScaleCC)activeUC).cbScaleNo.DataSource;

							// A null DataSource means there is nothing to step through, so the
							// arrow has no effect.
							if (array != null)
							{
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == ((TaringOfScaleCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											((TaringOfScaleCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((TaringOfScaleCC)activeUC).cbScaleNo.DataSource as ArrayList)[i+1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is Mill_Silo)
						{
							Mill_Silo uc = (Mill_Silo)activeUC;
							ArrayList array = (System.Collections.ArrayList)uc.cbMillSilo.DataSource; 

							if (array != null)
							{
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == uc.cbMillSilo.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											uc.cbMillSilo.Value = ((DictionaryEntry)(uc.cbMillSilo.DataSource as ArrayList)[i+1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is InputOutputCC)
						{
							InputOutputCC uc = (InputOutputCC)activeUC;
							ArrayList array = (System.Collections.ArrayList)uc.multiColumnCombo1.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								// The visible grid picks the matching mode. With the scales grid
								// shown, the combo Value holds entry keys. With the pipe circuits
								// grid shown, it holds entry values, so both the match and the new
								// Value use DictionaryEntry.Value. When neither grid is visible,
								// nothing changes.
								if(uc.gridTaskScales.Visible)
								{
									if (entry.Key.ToString() == uc.multiColumnCombo1.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											uc.multiColumnCombo1.Value = ((DictionaryEntry)(uc.multiColumnCombo1.DataSource as ArrayList)[i+1]).Key;
											break;
										}
									}
								}
								else if(uc.gridTaskPipeCircuits.Visible)
								{
									if (entry.Value.ToString() == uc.multiColumnCombo1.Value.ToString())
									{
										if(array.Count > i + 1)
										{
											uc.multiColumnCombo1.Value = ((DictionaryEntry)(uc.multiColumnCombo1.DataSource as ArrayList)[i+1]).Value;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e) 
			{
				// Every failure in the arrow step ends here. The full message is logged, and only
				// the stack trace is shown to the user.
				GUI_Logger.Instance.logMessage("Message: " + e.Message 
					+ "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		
		/// <summary>
		/// Mirrors rightArrowClicked, but steps backward: room views press DownButton, and combos
		/// move to entry i-1. The move is refused when the matched key's string is "1" or the match
		/// is the first list entry.
		/// </summary>
		private void leftArrowClicked()
		{
			try
			{
				commitAnyActiveControlBeforeContinue();
				UserControl activeUC = getActiveUserControl();
				if (activeUC != null)
				{
					//resolve all edit/select state of the grids.
					cancelAllEditOnGrids(activeUC);
					if (activeUC is V_TemperatureCurveCC 
						|| activeUC is V_HumidityCurveCC
						|| activeUC is V_MinimumVentCC
						|| activeUC is V_SprinklingCC
						|| activeUC is V_CoolingCC
						|| activeUC is V_PressureCC 
						|| activeUC is V_ExtraSystemCC
						|| activeUC is V_CombinationCC
						|| activeUC is V_LevelCC)
					{
						((NumericUpDown)activeUC.GetType().GetField("numRoomNo").GetValue(activeUC)).DownButton();
					} 
					else 
					{
						if(activeUC is SectionCC)
						{
							ArrayList array = (ArrayList)((SectionCC)activeUC).cbSection.DataSource;
							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((SectionCC)activeUC).cbSection.Value.ToString())
								{
									// With keys "1","2","3" and Value "2", i=1, the key is not "1"
									// and 0 > -1, so Value becomes "1". With Value "1" the key
									// test fails and nothing changes. With keys "5","6" and Value
									// "5", i-1 is -1, so Value stays "5".
									if(entry.Key.ToString() != "1"
										&& i - 1 > -1)
									{
										((SectionCC)activeUC).cbSection.Value = ((DictionaryEntry)(((SectionCC)activeUC).cbSection.DataSource as ArrayList)[i-1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is ComponentPerSectionCC)
						{
							ArrayList array = (System.Collections.ArrayList)((ComponentPerSectionCC)activeUC).cbSection.DataSource;
							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((ComponentPerSectionCC)activeUC).cbSection.Value.ToString())
								{
									if(entry.Key.ToString() != "1"
										&& i - 1 > -1)
									{
										((ComponentPerSectionCC)activeUC).cbSection.Value = ((DictionaryEntry)(((ComponentPerSectionCC)activeUC).cbSection.DataSource as ArrayList)[i-1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is ProgramProcessesCC)
						{
							ArrayList array = (ArrayList)((ProgramProcessesCC)activeUC).multiColumnCombo1.DataSource;
							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((ProgramProcessesCC)activeUC).multiColumnCombo1.Value.ToString())
								{
									if(entry.Key.ToString() != "1"
										&& i - 1 > -1)
									{
										((ProgramProcessesCC)activeUC).multiColumnCombo1.Value = ((DictionaryEntry)(((ProgramProcessesCC)activeUC).multiColumnCombo1.DataSource as ArrayList)[i-1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is MixesCC)
						{
							ArrayList array = (ArrayList)((MixesCC)activeUC).cbMixes.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((MixesCC)activeUC).cbMixes.Value.ToString())
								{
									if(entry.Key.ToString() != "1"
										&& i - 1 > -1)
									{
										((MixesCC)activeUC).cbMixes.Value = ((DictionaryEntry)(((MixesCC)activeUC).cbMixes.DataSource as ArrayList)[i-1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is CurvesCC)
						{
							ArrayList array = (ArrayList)((CurvesCC)activeUC).cbCurveNo.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if (entry.Key.ToString() == ((CurvesCC)activeUC).cbCurveNo.Value.ToString())
								{
									if(entry.Key.ToString() != "1"
										&& i - 1 > -1)
									{
										((CurvesCC)activeUC).cbCurveNo.Value = ((DictionaryEntry)(((CurvesCC)activeUC).cbCurveNo.DataSource as ArrayList)[i-1]).Key;
										break;
									}
								}
							}
						}
						else if (activeUC is ManuelCC)
						{
							ManuelCC uc = (ManuelCC)activeUC;
							if(uc.cbScaleNo.Enabled)
							{
								ArrayList array = (ArrayList)((ManuelCC)activeUC).cbScaleNo.DataSource; 
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == ((ManuelCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											((ManuelCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((ManuelCC)activeUC).cbScaleNo.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is ScalesCC)
						{
							ArrayList array = (ArrayList)((ScalesCC)activeUC).cbScaleNo.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if(coh.Plant_type != PLANT_TYPE.Mill)
								{
									if (entry.Key.ToString() == ((ScalesCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											((ScalesCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((ScalesCC)activeUC).cbScaleNo.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
								else
								{
									if (entry.Key.ToString() == ((ScalesCC)activeUC).cbScaleNo_Mill.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											((ScalesCC)activeUC).cbScaleNo_Mill.Value = ((DictionaryEntry)(((ScalesCC)activeUC).cbScaleNo_Mill.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is TaringOfScaleCC)
						{
							ArrayList array = (ArrayList)((TaringOfScaleCC)activeUC).cbScaleNo.DataSource;

							if (array != null)
							{
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == ((TaringOfScaleCC)activeUC).cbScaleNo.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											((TaringOfScaleCC)activeUC).cbScaleNo.Value = ((DictionaryEntry)(((TaringOfScaleCC)activeUC).cbScaleNo.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is Mill_Silo)
						{
							Mill_Silo uc = (Mill_Silo)activeUC;
							ArrayList array = (ArrayList)uc.cbMillSilo.DataSource; 

							if (array != null)
							{
								for (int i = 0; i < array.Count; i++)
								{
									DictionaryEntry entry = (DictionaryEntry)array[i];
									if (entry.Key.ToString() == uc.cbMillSilo.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											uc.cbMillSilo.Value = ((DictionaryEntry)(uc.cbMillSilo.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
							}
						}
						else if (activeUC is InputOutputCC)
						{
							InputOutputCC uc = (InputOutputCC)activeUC;
							ArrayList array = (ArrayList)uc.multiColumnCombo1.DataSource; 

							for (int i = 0; i < array.Count; i++)
							{
								DictionaryEntry entry = (DictionaryEntry)array[i];
								if(uc.gridTaskScales.Visible)
								{
									if (entry.Key.ToString() == uc.multiColumnCombo1.Value.ToString())
									{
										if(entry.Key.ToString() != "1"
											&& i - 1 > -1)
										{
											uc.multiColumnCombo1.Value = ((DictionaryEntry)(uc.multiColumnCombo1.DataSource as ArrayList)[i-1]).Key;
											break;
										}
									}
								}
								else if(uc.gridTaskPipeCircuits.Visible)
								{
									if (entry.Value.ToString() == uc.multiColumnCombo1.Value.ToString())
									{
										// In pipe-circuit mode only the index bound applies; a
										// value of "1" does not block the step.
										if(i - 1 > -1)
										{
											uc.multiColumnCombo1.Value = ((DictionaryEntry)(uc.multiColumnCombo1.DataSource as ArrayList)[i-1]).Value;
											break;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e) 
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message 
					+ "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		/// <summary>
		/// Shuts the session down in a fixed order. Grid settings are saved only for
		/// feed_production_unit plants. Manual operation is then flagged to stop, and grid edits
		/// are settled. Detaching and unsubscribing happen only when serverDead is false. Timers
		/// are stopped and the UI is cleared and hidden in every case.
		/// </summary>
		public void doLogoutWork(bool serverDead)
		{
			if(coh.Plant_type == PLANT_TYPE.feed_production_unit)
			{
		
				this.saveGridSettings();
			}

			UserControl activeUC = getActiveUserControl();
			coh.KeepManualOperationAlive = false;

			if (activeUC != null)
			{
				//resolve all edit/select state of the grids.
				cancelAllEditOnGrids(activeUC);
			}

			// With a dead server the detach and unsubscribe calls are skipped, but the local
			// cleanup below still runs.
			if(!serverDead)
			{
				if(coh != null)
				{
					coh.detachFromPdb();
				}
				EntityHolder.Instance.unsubscripeFromEntity();
			}

			// Timers are stopped before the alarm flag and text fields are cleared.
			stopTimers();
			AlarmOnPlant = false;
			clearTextFieldOnLogout();
			pictureBoxIconStatus.Visible = false;
			pictureBoxAlarmIcon.Visible = false;
			this.mainMenu.Visible = false;
			this.smartToolBar1.Visible = false;
			this.panel1.Visible = false;

		}

		/// <summary>
		/// Returns the SecondaryScaleId of the first scale whose Id equals scaleNo, or -1 if none
		/// matches. For example, scaleNo 4 with a scale of Id 4 and SecondaryScaleId 7 gives 7,
		/// while an absent scaleNo 9 gives -1. The catch rethrows unchanged, so any exception
		/// reaches the caller.
		/// </summary>
		private int findScaleUsedAsDualPipeScale(int scaleNo)
		{
			int result = -1;
			
			try
			{
				// Locks the list holder object while iterating, which holds off any other code
				// that locks the same object.
				lock(entityHolder.M_ScaleList)
				{
					foreach(Scale s in entityHolder.M_ScaleList.List)
					{
						if(s.Id == scaleNo)
						{
							result = s.SecondaryScaleId;
							break;
						}
					}
				}
			}
			catch(Exception)
			{
				throw;
			}

			return result;
		}

		/// <summary>
		/// The delegate type used to queue the username update onto the form's thread.
		/// </summary>
		private delegate void UpdateGuiDelegate_loginInStatusDisplayEvent(string userName);

		/// <summary>
		/// Runs on the form's thread, or directly when no handle exists yet, and writes the
		/// username into txtUsername. Failures are logged and their stack trace is shown.
		/// </summary>
		private void internalSafeGuiUpdater_loginInStatusDisplayEvent(string userName)
		{
			try
			{
				txtUsername.Text = userName;
			}
			catch (Exception e) 
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message 
					+ "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		/// <summary>
		/// BeginInvoke queues the update on the thread that owns the form's handle and returns
		/// without waiting. Without a handle, this method does nothing.
		/// </summary>
		private void invokeGuiCall_loginInStatusDisplayEvent(String userName)
		{
			if(IsHandleCreated)
			{
				object[] args = new object[] { userName };
				BeginInvoke(new UpdateGuiDelegate_loginInStatusDisplayEvent(internalSafeGuiUpdater_loginInStatusDisplayEvent), args);
			}
		}


		private void updateGUI_loginInStatusDisplayEvent(String userName)
		{
			invokeGuiCall_loginInStatusDisplayEvent(userName);
		}

		/// <summary>
		/// The entry point for username updates. With a handle, the update is marshalled through
		/// BeginInvoke. Without one, the text is set on the calling thread, so a username that
		/// arrives before the handle exists still reaches the field.
		/// </summary>
		private void guiDelegate_loginInStatusDisplayEvent(string userName)
		{
			if(IsHandleCreated)
			{
				updateGUI_loginInStatusDisplayEvent(userName);
			}
			else
			{
				internalSafeGuiUpdater_loginInStatusDisplayEvent(userName);
			}
		}

		/// <summary>
		/// The delegate type used to queue clock updates onto the form's thread.
		/// </summary>
		private delegate void UpdateGuiDelegate_actualClockEvent(DateTime time);
		/// <summary>
		/// The time is written only when the plant type is not feed_production_unit; the date is
		/// always written. Both use the current culture's short formats.
		/// </summary>
		private void internalSafeGuiUpdater_actualClockEvent(DateTime time)
		{
			try
			{
				if(coh.Plant_type != PLANT_TYPE.feed_production_unit)
				{
					txtTime.Text = time.ToShortTimeString();
				}
				txtDate.Text = time.ToShortDateString();
			}
			catch (Exception e) 
			{
				GUI_Logger.Instance.logMessage("Message: " + e.Message 
					+ "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.StackTrace);
			}
		}

		/// <summary>
		/// Clock ticks that arrive before the form's handle exists are dropped. Unlike the username
		/// path, there is no direct fallback.
		/// </summary>
		private void invokeGuiCall_actualClockEvent(System.DateTime time)
		{
			if(this.IsHandleCreated)
			{
				object[] args = new object[] { time };
				this.BeginInvoke(new UpdateGuiDelegate_actualClockEvent(internalSafeGuiUpdater_actualClockEvent), args);
			}
		}

		/// <summary>
		/// A pass-through to the invoke helper; the time value is forwarded unchanged.
		/// </summary>
		private void updateGUI_actualClockEvent(System.DateTime time)
		{
			invokeGuiCall_actualClockEvent(time);
		}
	}
}
