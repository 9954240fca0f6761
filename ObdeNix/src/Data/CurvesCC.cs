/*
 * Edits one feeding curve held in the shared entity holder and sends every user change to the
 * server: combo changes and name edits go out as an updated curve, and grid cell edits go out as
 * an updated curve point. When the server accepts a change, the curve it returns replaces the
 * local one, and the grid, chart and curve lists are rebuilt from it. The isEditing flag separates
 * loads done from code from real user edits, so the TextChanged handlers send changes only while
 * it is false. Outside updates arrive through the global curve update event and are posted to the
 * UI thread with BeginInvoke; an update for the shown curve reloads everything, while any other
 * curve refreshes only the lists. The chart is rebuilt from scratch on each redraw: prepareCurve
 * reads the unit and basis back from the combo texts, and drawChart turns the point list into
 * stepped series stored in the 52 lists of allMixes.
 */
namespace Lanrarex.Ixvario.UI.Data
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI.Util;
	using Lanrarex.Ixvario.UI.Grid;
	using Lanrarex.Ixvario.UI.Chart;
	using Lanrarex.Ixvario.UI.Dialog;
	using Xceed.Grid.Editors;
	using Janus.Windows.GridEX.EditControls;

	/// <summary>
	/// User control for editing one feeding curve: the combos at the bottom set its feeding type,
	/// unit, day or weight basis and use, one of three grids edits its points, and the chart on the
	/// right shows the feed per mix as stacked areas.
	/// </summary>
	public class CurvesCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{		
		/// <summary>
		/// Signature passed to BeginInvoke in invokeGui, so that internalSafeGuiUpdater runs on the
		/// control's own thread. The curve id travels as the single element of the object array
		/// handed to BeginInvoke.
		/// </summary>
		public delegate void UpdateGuiDelegate(int curveId);
		/// <summary>
		/// Same shape as UpdateGuiDelegate, but used by invokeGuiOnlyDef to post
		/// internalSafeGuiUpdaterOnlyDef, which refreshes only the curve lists and leaves the shown
		/// curve alone.
		/// </summary>
		public delegate void UpdateGuiDelegateOnlyDef(int curveId);

		/// <summary>
		/// 52 lists, one chart series each: indices 1 to 50 hold one mix number each, and index 51
		/// holds the piglet line. No loop in drawChart fills index 0.
		/// </summary>
		ArrayList curveDefinitionAL = new ArrayList();
		/// <summary>
		/// Each inner list holds DictionaryEntry items whose Key is the X value (day or weight) and
		/// whose Value is the feed amount, both stored as boxed doubles. drawChart unboxes them
		/// with (double) casts, so any other numeric type placed here would throw an
		/// InvalidCastException when the chart is filled.
		/// </summary>
		ArrayList allMixes = new ArrayList();
		System.Windows.Forms.Panel panel1;
		System.Windows.Forms.Button btnClose;
		System.Windows.Forms.Label lblUnitQuantity;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbUnitQuantity;
		System.Windows.Forms.Label lblCurveType;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCurveType;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCurveUse;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFeedingType;
		/// <summary>
		/// Written only by saveGridSettings, which overwrites it with the current grid's layout on
		/// each call before deciding whether to store it in the user object.
		/// </summary>
		string gridSettings = "";
		/// <summary>
		/// The three point grids are created with the control but are not part of the designer
		/// code. addCustomControlsToUserControl places them in panel5, and buildGrid shows one of
		/// them: gridMultiphase for MULTI_PHASE, gridDualpipe for BASIC_MIX and gridFixedFix for
		/// BASIC_FIX.
		/// </summary>
		Lanrarex.Ixvario.UI.Grid.Grid gridMultiphase = new Lanrarex.Ixvario.UI.Grid.Grid();
		Lanrarex.Ixvario.UI.Grid.Grid gridDualpipe = new Lanrarex.Ixvario.UI.Grid.Grid();
		Lanrarex.Ixvario.UI.Grid.Grid gridFixedFix = new Lanrarex.Ixvario.UI.Grid.Grid();
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox gbTop;
		private AdvTextBox txtName;
		private System.Windows.Forms.Label lblCurveNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbCurveNo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Splitter splitter1;
		private Lanrarex.Ixvario.UI.Chart.Chart chart1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.ComponentModel.Container components = null;
		
		System.Windows.Forms.Label lblCurveInUse;
		System.Windows.Forms.Label lblFeedingType;
		System.Windows.Forms.Button btnCalculateFields;
		System.Windows.Forms.Label lblBasicCurve;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbBasicCurve;
		System.Windows.Forms.Label lblDailyWeightIncrease;
		System.Windows.Forms.Label lblDaysBetweenPoints;
		System.Windows.Forms.Label lblEndWeight;
		System.Windows.Forms.Label lblStartWeight;
		AdvTextBox txtStartWeight;
		AdvTextBox txtDailyWeightIncrease;
		AdvTextBox txtEndWeight;
		AdvTextBox txtDaysBetweenPoints;
		System.Windows.Forms.GroupBox groupBox1;
		System.Windows.Forms.GroupBox groupBox2;
		
		/// <summary>
		/// Recomputed on every drawChart call. If no series has an entry with both a positive X and
		/// a positive value, it keeps the large starting value set there.
		/// </summary>
		private double minXValue;
		/// <summary>
		/// Set while the combos and grid are filled from code, so the TextChanged handlers do not
		/// send those programmatic changes to the server.
		/// </summary>
		bool isEditing = false;
		/// <summary>
		/// Set by typing in the name box and cleared once the name has been validated, so an Enter
		/// key or a lost focus only sends a name that was really edited.
		/// </summary>
		private bool globalTextChanged;
		

		/// <summary>
		/// The order matters here. InitializeComponent must create panel5 before
		/// addCustomControlsToUserControl adds the grids to it. The grid events are wired once here
		/// for the life of the control, unlike the two global events, which setData adds on each
		/// show.
		/// </summary>
		public CurvesCC()
		{
			InitializeComponent();			
			// InitializeComponent sets Tag to an empty string, so this assignment has to come
			// after it for the value to remain.
			this.Tag = "P_curvescc";
			addCustomControlsToUserControl();

			// The row and cell validation errors of all three grids go to the same pair of
			// handlers, so a change to either handler affects every grid.
			gridDualpipe.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(gridDualpipe_rowValidationErrorEvent);
			gridDualpipe.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(gridDualpipe_cellValidationErrorEvent);

			gridMultiphase.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(gridDualpipe_rowValidationErrorEvent);
			gridMultiphase.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(gridDualpipe_cellValidationErrorEvent);

			gridFixedFix.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(gridDualpipe_rowValidationErrorEvent);
			gridFixedFix.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(gridDualpipe_cellValidationErrorEvent);

			// Value changes, unlike validation errors, get one handler per grid, because each
			// handler asks its own grid for the edited row index before it looks up the curve
			// point.
			gridDualpipe.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(gridDualpipe_cellValueChangedEvent);
			gridMultiphase.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(gridMultiphase_cellValueChangedEvent);
			gridFixedFix.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(gridFixedFix_cellValueChangedEvent);

            // One list per mix number plus the piglet line. drawChart indexes up to 51, so the
            // count must stay at least 52.
            for (int i = 0; i < 52; i++)
            {
                allMixes.Add(new ArrayList());
            }
		}
				
		/// <summary>
		/// Entry point when the screen is opened. A curveID of 0 keeps whatever curve initControl
		/// selected; any other value jumps to that curve through the combo.
		/// </summary>
		public void setData(int curveID)
		{
			try
			{
				// Runs first inside the try, so the help keyword is set even if loading the curve
				// fails further down.
				setupHelpProvider();

				doInheritedWork();
				
				// Handlers are added on every call and removed in OnVisibleChanged when the screen
				// is hidden, so each show must be paired with a hide to keep exactly one
				// subscription.
				GuiDelegates.Instance.curveUpdateEvent += new GuiDelegates.CurveUpdateDelegate(Instance_curveUpdateEvent);
		
				// Lets a global commit request of type CURVE push a pending edit in the active
				// text box to the server. The handler ignores all other request types.
				GuiDelegates.Instance.commitAnyActiveControlEvent += new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
		
				// initControl catches and reports its own errors and always clears isEditing, so
				// even after a failed load the jump to a given curve below still runs.
				initControl();
	
				//Til hoppe til en spesiell kurve
				if(curveID != 0)
				{
					// Setting the value raises cbCurveNo_TextChanged_1, which loads the chosen
					// curve once isEditing is false again.
					cbCurveNo.Value = curveID.ToString();
				}
			}
			catch(Exception ex)
			{
				// A DataValidatingException, thrown directly or wrapped one level deep as
				// InnerException, is shown as a translated validation message. Any other exception
				// is logged with its stack trace and shown raw in an error box. Most methods of
				// this control repeat the same three-way split.
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
			finally
			{
				// Both flags are cleared even when loading throws, so a failed open does not leave
				// the combo handlers muted or a name edit waiting to be sent.
				globalTextChanged = false;
				isEditing = false;				
			}		
			
		}	
		
		/// <summary>
		/// On hide, the grid layout and the generator fields are saved and the global events are
		/// dropped. On show, focus goes to the curve selector.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base handling runs before the save and unsubscribe steps, whatever the new
			// visibility is.
			base.OnVisibleChanged(e);			

			//Når skjerma gøymes
			if(coh.StartFormIsLoaded)
			{
				// Nothing happens until StartFormIsLoaded is true, so visibility changes made
				// while the application starts neither save the layout nor send the fields.
				if(!this.Visible)
				{
					// The layout is stored under the feeding type and use of the curve still
					// loaded. saveFields then sends the generator values, unless a load is in
					// progress.
					saveGridSettings();
					saveFields();					
					// Removing a newly created delegate works because delegate removal matches on
					// target object and method, not on the instance. This undoes exactly one of
					// the subscriptions that setData added.
					GuiDelegates.Instance.curveUpdateEvent -= new GuiDelegates.CurveUpdateDelegate(Instance_curveUpdateEvent);					
					GuiDelegates.Instance.commitAnyActiveControlEvent -= new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
				}
				else
				{
					// On show, focus goes to the curve selector, so the user can pick a curve at
					// once.
					cbCurveNo.Focus();
				}
			}				
		}

		/// <summary>
		/// Rebuilds everything for the current curve: the curve list first, then the selected
		/// curve, then the combos, the grid, the chart and the text fields. The combos must be
		/// filled before prepareCurve, which reads their text.
		/// </summary>
		public void initControl()
		{
			try
			{
				// Keeps the combo TextChanged handlers from writing back the values being loaded
				// here.
				isEditing = true;

				// Without an entity holder nothing is built, but the finally block still clears
				// both flags.
				if(entityHolder != null)
				{
					// buildCombo may set cbCurveNo.Value to the first curve. With isEditing set,
					// that does not trigger a load through the TextChanged handler, so the curve
					// is loaded explicitly just below.
					buildCombo();

					if(cbCurveNo.Value != null)
					{
						// Int32.Parse throws on a value that is not a whole number. The catch then
						// skips every build step after it, leaving the combos, grid and chart as
						// they were.
						entityHolder.setCurve(Int32.Parse(cbCurveNo.Value.ToString()));
					}

					buildCurveUse();
					buildFeedingType();
					buildCurveType();
					buildUnitQuantity();
					// buildGrid picks the grid from the feeding type of the curve set just above,
					// and prepareCurve reads the combo texts filled by the four build calls before
					// it.
					buildGrid();
					prepareCurve();
					setFields();
				}																
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
			finally
			{
				globalTextChanged = false;
				isEditing = false;				
			}	
		}
		
		/// <summary>
		/// Picks the chart layout from feeding type, unit and day or weight basis, then draws it.
		/// All four units give the same chart for a given feeding type and basis; only the axis
		/// titles differ.
		/// </summary>
		private void prepareCurve()
		{		   
			try
			{
				// drawChart takes the same lock on the chart object. Monitor locks are re-entrant
				// on one thread, so the nested lock inside drawChart does not block.
				lock(chart1.chartfx)
				{
					// The series lists are emptied here as well as in drawChart, so the branches
					// that only clear chart data also leave no old points behind.
					init();
                
					#region Ekstrakter verdidene	

					Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE curveReg = Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS;
					Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT curveQuantity = Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.KG;
			
					// The unit and basis are read back from the combo text by matching it against
					// the display texts. If no text matches, KG and DAYS are used.
					ArrayList allQuantityTypes = (ArrayList)cbUnitQuantity.DataSource;

					for(int i=0;i<allQuantityTypes.Count;i++)
					{
						System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)allQuantityTypes[i];
					
						// The comparison ignores case and surrounding spaces. Two display texts
						// that differ only in case would map to the first match.
						if(de.Value.ToString().ToUpper().Trim() == cbUnitQuantity.Text.ToUpper().Trim())
						{						
							// The key is the enum value that buildUnitQuantity stored, so this
							// cast holds only while that list keeps CURVE_QUANTITY_AMOUNT keys.
							curveQuantity = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT)de.Key;
							break;
						}
					}
				
					// Although named allFeedingTypes, this is the day or weight list from
					// cbCurveType, not the list from the feeding type combo.
					ArrayList allFeedingTypes = (ArrayList)cbCurveType.DataSource;

					for(int i=0;i<allFeedingTypes.Count;i++)
					{
						System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)allFeedingTypes[i];                    

						if(de.Value.ToString().ToUpper().Trim() == cbCurveType.Text.ToUpper().Trim())
						{						
							curveReg = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE)de.Key;					
							break;
						}
					}
					#endregion

					#region setter label og tittel
					// The title is rebuilt on every redraw, so the title list never holds more
					// than this one entry.
					chart1.chartfx.Titles.Clear();

					// Both axis titles get the same bold 9.75 point Arial font, in black and
					// centred, matching the chart title created below.
					chart1.chartfx.AxisX.Title.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					chart1.chartfx.AxisY.Title.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					chart1.chartfx.AxisX.Title.TextColor = System.Drawing.Color.Black;
					chart1.chartfx.AxisY.Title.TextColor = System.Drawing.Color.Black;
					chart1.chartfx.AxisY.Title.Alignment = StringAlignment.Center;
					chart1.chartfx.AxisX.Title.Alignment = StringAlignment.Center;

					// A new title object is created on each redraw and added after the Clear
					// above, so the branches below can set its text without affecting an older
					// title.
					SoftwareFX.ChartFX.TitleDockable chartTitle = new SoftwareFX.ChartFX.TitleDockable();
		        
					chartTitle.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					chartTitle.TextColor = System.Drawing.Color.Black;                    
					
					chart1.chartfx.Titles.AddRange(new SoftwareFX.ChartFX.TitleDockable[] {chartTitle});

					// All three titles start blank. A combination that ends in a default branch
					// therefore shows an empty chart with no titles at all.
					chart1.chartfx.AxisX.Title.Text = "";
					chart1.chartfx.AxisY.Title.Text = "";
					chartTitle.Text = "";
					#endregion

					#region Draw the chart
                    // The curve use selector is shown only for BASIC_FIX curves, and never on
                    // DKRON or CHINA plants.
                    if (entityHolder.M_Curve.FeedingType == Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.BASIC_FIX)
                    {
                        if (!(coh.Plant_type == PLANT_TYPE.DKRON || coh.Plant_type == PLANT_TYPE.CHINA))
                        {
                            lblCurveInUse.Visible = true;
                            cbCurveUse.Visible = true;
                        }
                        else
                        {
                            cbCurveUse.Visible = false;
                            lblCurveInUse.Visible = false;
                        }
                    }
                    else
                    {
                        cbCurveUse.Visible = false;
                        lblCurveInUse.Visible = false;
                    }
         
					// A feeding type with no case here neither draws nor clears chart data. The
					// data of the previous draw then stays visible under blank titles.
					switch(entityHolder.M_Curve.FeedingType)
					{						
						// BASIC_MIX maps to the DOUBLE_PIPE chart types. This matches buildGrid,
						// which shows gridDualpipe for the same feeding type.
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.BASIC_MIX:
						{
							switch(curveQuantity)
							{
								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.PERCENT:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											// The axis titles are the combo display texts
											// themselves, so they appear in the user's language as
											// chosen by the build methods. For example, the X axis
											// shows the day or weight text and the Y axis the unit
											// text.
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_DAY);											
											break;
                        
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_WEIGHT);											
											break;

										// Any other basis leaves the chart without data rather
										// than showing a stale curve.
										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.KG:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.LBS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_DAY);	
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_WEIGHT);                                            
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.GRAMS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_DAY);    
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.DOUBLE_PIPE_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								default:
									chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);									
									break;
							}
							break;
						}

						// BASIC_FIX maps to the FIXED_MIX chart types, and buildGrid shows
						// gridFixedFix for it. Only these chart types can add the piglet series.
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.BASIC_FIX:
						{
							switch(curveQuantity)
							{
								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.PERCENT:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.KG:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.LBS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_WEIGHT);                                            
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.GRAMS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.FIXED_MIX_WEIGHT);                                            
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								default:
									chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);									
									break;
							}
							break;
						}

						// MULTI_PHASE maps to the MULTIFASE chart types, and buildGrid shows
						// gridMultiphase for it.
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_FEEDING_TYPE.MULTI_PHASE:
						{
							switch(curveQuantity)
							{
								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.PERCENT:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.KG:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.LBS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_WEIGHT);											
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_QUANTITY_AMOUNT.GRAMS:
									switch(curveReg)
									{
										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.DAYS:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_DAY);											
											break;

										case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_REG_TYPE.WEIGHT:
											chart1.chartfx.AxisX.Title.Text = cbCurveType.Text;
											chart1.chartfx.AxisY.Title.Text = cbUnitQuantity.Text;
											chartTitle.Text = cbFeedingType.Text;
											drawChart(CURVE_CHART.MULTIFASE_WEIGHT);                                            
											break;

										default:
											chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);											
											break;
									}
									break;

								default:
									chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data);									
									break;
							}
							break;
						}						
					}
				#endregion	
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}			
		}

		/// <summary>
		/// Empties every series list while keeping all 52 lists, because drawChart reaches them by
		/// index.
		/// </summary>
		private void init()
		{
			// The outer list is locked while the inner lists are emptied. The inner lists are
			// cleared in place and never replaced, so their positions 0 to 51 stay the same
			// between draws.
			lock (allMixes.SyncRoot)
			{
				foreach(ArrayList arrList in allMixes)
				{
					arrList.Clear();
				}
			}
		}

		/// <summary>
		/// Area chart stacked normally, so the mix series add up to the total feed at each point.
		/// </summary>
		private void initChart()
		{			
			lock(chart1.chartfx)
			{
				// Clearing attributes as well as data also drops the series settings made on the
				// previous draw, such as the Lines gallery on the piglet series. A redraw with
				// fewer series therefore starts without them.
				chart1.chartfx.ClearData(SoftwareFX.ChartFX.ClearDataFlag.Data | SoftwareFX.ChartFX.ClearDataFlag.Attributes);

				chart1.chartfx.Gallery = SoftwareFX.ChartFX.Gallery.Area;
				chart1.chartfx.Stacked = SoftwareFX.ChartFX.Stacked.Normal;
				chart1.chartfx.Grid = (SoftwareFX.ChartFX.ChartGrid.Horizontal | SoftwareFX.ChartFX.ChartGrid.Vertical);

				chart1.chartfx.Chart3D = false;

				chart1.chartfx.AxisX.Grid.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
				chart1.chartfx.AxisY.Grid.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
			}
		}

		/// <summary>
		/// Returns the percentage of entries in al equal to mixNo, or 0 when al is empty. Example:
		/// mixes {3, 5, 3} and mixNo 3 give 2/3 * 100 = 66.67.
		/// </summary>
		private double countNumbersOfOccurrence(int mixNo, ArrayList al)
		{			
			double retValue = 0;
			int mixCount = 0; 
			int arCount = 0;

			lock (al.SyncRoot)
			{
				arCount = al.Count;
				// The foreach with an int loop variable unboxes each entry, so the list must hold
				// boxed ints, or the cast throws. The mix numbers come straight from the point's
				// Mix fields.
				foreach(int i in al)
				{
					if(i == mixNo)
						mixCount++;
				}
			}

			// The check on mixCount only avoids a needless division, since zero matches would give
			// 0 anyway. The check on arCount keeps an empty list from dividing by zero.
			if(arCount > 0 && mixCount > 0)
			{
				// A mix listed twice counts twice. Mixes {4, 4, 9} give mix 4 a share of 2/3, or
				// 66.67 %, and mix 9 a share of 1/3, or 33.33 %.
				retValue = mixCount/(double)arCount;
						
				retValue *= 100;
			}

			return retValue;
		}

		/// <summary>
		/// True when no point from index to the end has a positive amount. It checks KgPerDayPiglet
		/// when isPiglet is set, otherwise KgPerDay. The chart uses it to drop a step to zero after
		/// the last fed point instead of carrying the previous amount forward.
		/// </summary>
		private bool IsLastPoint(int index, bool isPiglet)
		{
			CurvePoint cp = null;
			bool retValue = true;

			// An index at or beyond the end of the list runs the loop zero times, so the method
			// returns true. For example, IsLastPoint(Count, false) is always true.
			for(int i = index; i < entityHolder.M_CurvePointList_Adv.Count; i++)
			{
				cp = entityHolder.M_CurvePointList_Adv[i] as CurvePoint;

				// Because && binds tighter than ||, this reads as (not piglet and KgPerDay > 0) or
				// (piglet and KgPerDayPiglet > 0). With KgPerDay values 2, 0, 0 and index 1 the
				// result is true; with 2, 0, 1.5 it is false.
				if(!isPiglet && cp.KgPerDay > 0 || isPiglet && cp.KgPerDayPiglet > 0)
				{
					retValue = false;
					break;
				}
			}

			return retValue;
		}
				
		/// <summary>
		/// Builds one step series per mix from the curve points. Each point gives a value at its
		/// own X, and usually a second value at the next point's X minus 0.05, so the area stays
		/// flat up to the next point and then steps.
		/// </summary>
		private void drawChart(CURVE_CHART type)
		{
			try
			{
				lock (chart1.chartfx)
				{
					// initChart resets the chart before init empties the lists, and both run
					// before any list is filled, so each draw starts from nothing.
					initChart();
					init();
                
					#region <1 pipe> ekstrakter dataen

					// Fixed mix: the points that use a mix share the point's feed equally. With
					// Mix1 = 4, Mix2 = 7 and KgPerDay 2.4, mixes 4 and 7 each get 50 % * 2.4 =
					// 1.2.
					if(type == CURVE_CHART.FIXED_MIX_WEIGHT || type == CURVE_CHART.FIXED_MIX_DAY)
					{                
						// On CHINA plants only Mix1 counts, so Mix1 always gets 100 % of the feed.
						bool isChina = this.coh.Plant_type == PLANT_TYPE.CHINA;

						for(int i=0;i<entityHolder.M_CurvePointList_Adv.Count;i++)
						{
							CurvePoint cp = entityHolder.M_CurvePointList_Adv[i] as CurvePoint;
							CurvePoint cp2 = null;

							// Points without Mix1 add nothing to the mix series.
							if(cp.Mix1 > 0)
							{
								// A new list is built for each point. It holds Mix1 first and then
								// Mix2 to Mix4, each only when positive, and it is passed to
								// countNumbersOfOccurrence for each of the 50 mix numbers.
								ArrayList mixes = new ArrayList();

								mixes.Add(cp.Mix1);						
						
								if(!isChina)
								{
									if(cp.Mix2 > 0)
									{
										mixes.Add(cp.Mix2);
									}

									if(cp.Mix3 > 0)
									{
										mixes.Add(cp.Mix3);
									}

									if(cp.Mix4 > 0)
									{
										mixes.Add(cp.Mix4);
									}
								}

								// Every mix number from 1 to 50 gets a value at every such point,
								// zero when the mix is not used, so all series stay aligned point
								// for point for stacking.
								for(int j = 1; j < 51; j++)
								{
									// countNumbersOfOccurrence runs fifty times per point, once
									// per mix number, and each time scans this point's list of at
									// most four mixes.
									double numOccur = countNumbersOfOccurrence(j, mixes);

									// Fixed mix stores mix j at index j. The dual pipe and
									// multiphase branches store it at 51 - j, so those charts
									// stack in reverse order.
									ArrayList beforeUnionList = (ArrayList)allMixes[j];

									System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
							
									// The X value is the day for FIXED_MIX_DAY and the weight for
									// FIXED_MIX_WEIGHT. Both are stored as boxed doubles, which
									// the later (double) unboxing casts need exactly.
									if(type == CURVE_CHART.FIXED_MIX_DAY)
									{
										de.Key = (double)cp.DayNo;
									}
									else
									{
										de.Key = (double)cp.Weight;
									}
							
									// The zero branch gives the same 0 the formula would give. It
									// keeps the stored value an exact 0.0 for the later > 0 tests.
									if(cp.KgPerDay == 0)
									{
										de.Value = (double)0;
									}
									else
									{
										de.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
									}									
										
									beforeUnionList.Add(de);

									// The step end is added only when there is a next point. The
									// last point has just its own value.
									if(i < entityHolder.M_CurvePointList_Adv.Count - 1)
									{
										cp2 = entityHolder.M_CurvePointList_Adv[i+1] as CurvePoint;

										System.Collections.DictionaryEntry de2 = new System.Collections.DictionaryEntry();

										if(type == CURVE_CHART.FIXED_MIX_DAY)
										{
											if(cp2.DayNo > 0)
											{
												// The end of the step sits 0.05 before the next
												// point, for example day 14 becomes 13.95. If the
												// next point has no day yet, the step ends on this
												// point's own X.
												de2.Key = (double)cp2.DayNo - 0.05;
											}
											else
											{
												de2.Key = (double)cp.DayNo;
											}
										}
										else
										{
											if(cp2.Weight > 0)
											{
												de2.Key = (double)cp2.Weight - 0.05;
											}
											else
											{
												de2.Key = (double)cp.Weight;
											}
										}
										
										// A next point without feed keeps this point's amount
										// until the step end, unless no later point has feed. Then
										// the step ends at zero.
										if(cp2.KgPerDay == 0) 
										{
											// Example: with KgPerDay 3.0, 0 and 2.5 on three
											// points, the step end of the first point keeps 3.0,
											// because a later point still has feed. With 3.0, 0
											// and 0, it drops to 0.
											if(IsLastPoint(i+1, false))
											{
												de2.Value = (double)0;
											}
											else
											{
												de2.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
											}
										}
										else
										{
											// Example: day 7 at 1.0 kg followed by day 14 at 1.5
											// kg gives (7, 1.0) and (13.95, 1.5) for this point,
											// then (14, 1.5) from the next point. The area
											// therefore reaches the next amount by 13.95.
											de2.Value = (double)(numOccur*cp2.KgPerDay)/(double)100;
										}								
								
										beforeUnionList.Add(de2);
									}
								}
							}
							
							// For curves marked USED, the piglet amounts form a separate series at
							// index 51 with the same step shape. It is not split by mix.
							if(entityHolder.M_Curve.Use == CURVE_USE.USED && cp.Mix1 > 0)
							{
								//Første punktet
								System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
							
								if(type == CURVE_CHART.FIXED_MIX_DAY)
								{
									de.Key = (double)cp.DayNo;
								}
								else
								{
									de.Key = (double)cp.Weight;
								}

								// The piglet amount is used as it is, without any split by mix,
								// and it is stored even when it is zero.
								de.Value = (double)cp.KgPerDayPiglet;			
								((ArrayList)allMixes[51]).Add(de);

								if(i < entityHolder.M_CurvePointList_Adv.Count - 1)
								{
									//Andre punktet
									cp2 = entityHolder.M_CurvePointList_Adv[i+1] as CurvePoint;

									System.Collections.DictionaryEntry de2 = new System.Collections.DictionaryEntry();
								
									if(type == CURVE_CHART.FIXED_MIX_DAY)
									{
										// Here the step end always uses the next point's X minus
										// 0.05, even when that X is 0. The mix branch above falls
										// back to this point's X instead.
										de2.Key = (double)cp2.DayNo - 0.05;
									}
									else
									{
										de2.Key = (double)cp2.Weight - 0.05;
									}
							
									if(cp2.KgPerDayPiglet == 0)
									{
										if(IsLastPoint(i+1, true))
										{
											de2.Value = (double)0;
										}
										else
										{
											// When the next point has no piglet feed but a later
											// one does, this point's piglet amount holds up to the
											// step end, as in the mix branch.
											de2.Value = (double)cp.KgPerDayPiglet;
										}									
									}
									else
									{
										de2.Value = (double)cp2.KgPerDayPiglet;										
									}
																	
									((ArrayList)allMixes[51]).Add(de2);
								}
							}
						}						
					}
					else if(type == CURVE_CHART.DOUBLE_PIPE_DAY || type == CURVE_CHART.DOUBLE_PIPE_WEIGHT)
					{						
						for(int i=0;i<entityHolder.M_CurvePointList_Adv.Count;i++)
						{
							CurvePoint cp = entityHolder.M_CurvePointList_Adv[i] as CurvePoint;

							CurvePoint cp2 = null;

							// Dual pipe: only points with both mixes set are charted. Each mix
							// takes its own percentage, PercentMix1 or PercentMix2, of KgPerDay.
							if(cp.Mix1 > 0 && cp.Mix2 > 0)
							{
								double numOccur = 0;                                

								for(int j = 1; j < 51; j++)
								{
									// When Mix1 and Mix2 are the same number, only PercentMix1 is
									// used for it.
									numOccur = j == cp.Mix1 ? cp.PercentMix1 : j == cp.Mix2 ? cp.PercentMix2 : 0;

									// Mix j is stored at index 51 - j, so mix 1 lands in list 50
									// and mix 50 in list 1. This branch never fills list 51, so
									// dual pipe charts have no piglet series.
									ArrayList beforeUnionList = (ArrayList)allMixes[51 - j];

									System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();									

									if(type == CURVE_CHART.DOUBLE_PIPE_DAY)
									{
										if(cp.DayNo == 0)
										{
											// A zero X would be dropped by the later Key > 0
											// filter, so day or weight 0 is moved just above zero
											// to keep the first point.
											de.Key = 0.0000001;
										}
										else
										{
											de.Key = (double)cp.DayNo;
										}
									}
									else
									{
										if(cp.Weight == 0)
										{
											de.Key = 0.0000001; 
										}
										else
										{
											de.Key = (double)cp.Weight;
										}
									}
							
									if(cp.KgPerDay == 0)
									{
										de.Value = (double)0;
									}
									else
									{
										// Example: Mix1 = 3 at 70 % and Mix2 = 8 at 30 % with
										// KgPerDay 2.0 give 1.4 in the list for mix 3, 0.6 in the
										// list for mix 8, and 0 in the other 48 lists.
										de.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
									}									
										
									beforeUnionList.Add(de);

									if(i < entityHolder.M_CurvePointList_Adv.Count - 1)
									{
										cp2 = entityHolder.M_CurvePointList_Adv[i+1] as CurvePoint;

										System.Collections.DictionaryEntry de2 = new System.Collections.DictionaryEntry();

										// Unlike fixed mix, a step end is added here only when the
										// next point has no feed. Otherwise the area slopes
										// straight to the next point's value.
										if(cp2.KgPerDay == 0)
										{
											if(IsLastPoint(i+1, false))
											{
												de2.Value = (double)0;
											}
											else
											{
												de2.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
											}
									
											if(type == CURVE_CHART.DOUBLE_PIPE_DAY)
											{
												if(cp2.DayNo > 0)
												{
													de2.Key = (double)cp2.DayNo - 0.05;
												}
												else
												{
													// A next point without a day gets its step end 0.05
													// after this point instead.
													de2.Key = (double)cp.DayNo + 0.05;
												}
											}
											else
											{
												if(cp2.Weight > 0)
												{
													de2.Key = (double)cp2.Weight - 0.05;
												}
												else
												{
													de2.Key = (double)cp.Weight + 0.05;
												}
											}
									
											beforeUnionList.Add(de2);
										}
									}
								}
							}
						}
		
					}
					else if(type == CURVE_CHART.MULTIFASE_DAY || type == CURVE_CHART.MULTIFASE_WEIGHT)
					{                        
						for(int i = 0; i < entityHolder.M_CurvePointList_Adv.Count; i++)
						{
							CurvePoint cp = entityHolder.M_CurvePointList_Adv[i] as CurvePoint;
							CurvePoint nextCp = null;

							// Multiphase: each point feeds exactly one mix, so Mix1 gets 100 % of
							// KgPerDay and every other mix gets 0.
							if(cp.Mix1 > 0)
							{                                
								double numOccur = 0;

								for(int k = 1; k < 51; k++)
								{
									// Example: Mix1 = 5 with KgPerDay 1.8 gives 1.8 in list 46 (51
									// - 5) and 0 in the other 49 lists filled by this loop.
									numOccur = (k == cp.Mix1) ? 100 : 0;
                                    ArrayList beforeUnionList = (ArrayList)allMixes[51 - k];
									System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();

									if(type == CURVE_CHART.MULTIFASE_DAY)
									{
										// Unlike dual pipe, a day or weight of 0 is stored as 0
										// here. Such an entry fails the later X > 0 tests and is
										// parked and hidden unless it is the first entry of its
										// series.
										de.Key = (double)cp.DayNo;										
									}
									else
									{
										de.Key = (double)cp.Weight;
									}
                                    
									if(cp.KgPerDay == 0)
									{
										de.Value = (double)0;
									}
									else
									{
										de.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
									}									
                                    
									beforeUnionList.Add(de);

									if(i < entityHolder.M_CurvePointList_Adv.Count - 1)
									{
										nextCp = entityHolder.M_CurvePointList_Adv[i+1] as CurvePoint;
										
										System.Collections.DictionaryEntry de2 = new System.Collections.DictionaryEntry();

										// As in the dual pipe branch, a step end is added only
										// when the next point has no feed. Otherwise the area runs
										// straight from this point's value to the next point's
										// value.
										if(nextCp.KgPerDay == 0) 
										{
											if(IsLastPoint(i+1, false))
											{
												de2.Value = (double)0;
											}
											else
											{
												de2.Value = (double)(numOccur*cp.KgPerDay)/(double)100;
											}																			

											if(type == CURVE_CHART.MULTIFASE_DAY)
											{
												if(nextCp.DayNo > 0)
												{
													de2.Key = (double)nextCp.DayNo - 0.05;
												}
												else
												{
													de2.Key = (double)cp.DayNo + 0.05;
												}
											}
											else
											{
												if(nextCp.Weight > 0)
												{
													de2.Key = (double)nextCp.Weight - 0.05;
												}
												else
												{
													de2.Key = (double)cp.Weight + 0.05;
												}
											}											
                                            
											beforeUnionList.Add(de2);
										}
									}
								}
							}
						}
					}

					// Only series with at least one point with X > 0 and value > 0 are charted.
					// Example: a mix never used gives only zeros and is left out.
					ArrayList allMixesRemovedEmpty = new ArrayList();				

					bool hasValue = false;

					// Sentinel far above any real day or weight, so the first qualifying X
					// replaces it.
					minXValue = 11111111.1;

					lock(allMixes.SyncRoot)
					{
						foreach(ArrayList al in allMixes)
						{
							hasValue = false;
							foreach(System.Collections.DictionaryEntry de in al)
							{
								if((double)de.Key > 0 && (double)de.Value > 0)
								{
									// Only the first qualifying entry of each list is taken, so
									// this is the smallest first X across the series, not the
									// smallest X overall.
									minXValue = Math.Min(minXValue, (double)de.Key);
									hasValue = true;
									break;
								}
							}

							if(hasValue)
							{
								// Lists are added in index order, so the order of the chart series
								// follows allMixes. For fixed mix that is mixes 1 to 50 and then
								// the piglet list; for dual pipe and multiphase it is mix 50 down
								// to mix 1.
								allMixesRemovedEmpty.Add(al);
							}
						}
					}
				
					// After the loop, hasValue refers only to the last list, allMixes[51]. The
					// piglet series is added here only when the loop above did not already add it,
					// so for fixed mix USED curves it is always the last series, which the line
					// styling below relies on.
					if(allMixes.Count > 51 && entityHolder.M_Curve.Use == CURVE_USE.USED)
					{
						if(type == CURVE_CHART.FIXED_MIX_DAY || type == CURVE_CHART.FIXED_MIX_WEIGHT)
						{
							if(!hasValue)
							{
								allMixesRemovedEmpty.Add(allMixes[51]);
							}
						}
					}

					#region sett chartData
					try
					{
						// The series count is fixed when the value sets are opened. Every series
						// index i used below stays under it, because the loops run over the same
						// allMixesRemovedEmpty list.
						int numberOfPipesToDraw = allMixesRemovedEmpty.Count;

						// Both value sets are opened with the final series count and must be
						// closed in the finally block even when filling fails, or the chart stays
						// in data-entry mode.
						chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.Values, numberOfPipesToDraw, -1);
						chart1.chartfx.OpenData(SoftwareFX.ChartFX.COD.XValues, numberOfPipesToDraw, -1);
					                    
						double lastSetXValue = -1;

						for(int i=0;i<allMixesRemovedEmpty.Count;i++)
						{
							ArrayList pipeAl = (ArrayList)allMixesRemovedEmpty[i];

							// Reset to -1 for each series. No X of zero or more can equal it, so
							// the first entry of a series is never treated as a duplicate and
							// shifted.
							lastSetXValue = -1;

							for(int j=0;j<pipeAl.Count;j++)
							{
								System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)pipeAl[j];

								double valueGet = (double)de.Value;
								
								// The first entry of a series is always placed. Later entries with
								// X <= 0 are parked just after the previous X and hidden.
								if((double)de.Key > 0 || j == 0)
								{
									bool setEmpty = false;

									// A zero value is hidden only when the previous entry is not
									// positive and the next one is not positive or absent. Zeros
									// next to a fed point stay, so the area closes down to the
									// axis.
									if(!(valueGet > 0))
									{
										// Example: a series with values 0, 0, 1.2, 1.2, 0, 0 hides
										// the first zero (no earlier entry, next is 0) and the
										// last zero (previous is 0, no next entry). It keeps the
										// second and fifth zeros, which sit next to a fed entry.
										bool previousHasValue = false;

										if(j > 0)
										{
											System.Collections.DictionaryEntry tempDe = (System.Collections.DictionaryEntry)pipeAl[j-1];

											previousHasValue = (double)tempDe.Value > 0;
										}
										
										if(!previousHasValue)
										{
											if(j < (pipeAl.Count-1))
											{
												System.Collections.DictionaryEntry tempDe = (System.Collections.DictionaryEntry)pipeAl[j+1];

												setEmpty = !((double)tempDe.Value > 0);
											}
											else
											{
												setEmpty = true;
											}
										}
									}

									if(setEmpty)
									{
										chart1.chartfx.Value[i,j] = SoftwareFX.ChartFX.Chart.Hidden;
									}
									else
									{
										chart1.chartfx.Value[i,j] = (double)valueGet;
									}
								
									// When two entries fall on the same X, the second is moved
									// 0.05 to the right so the chart gets increasing X values. A
									// zero there becomes 0.05 so the point is not treated as
									// empty.
									if(lastSetXValue == (double)de.Key) //Skal uansett settes
									{
										// Example: a fixed mix point at day 7 whose next point has
										// no day gets a step end keyed 7, the same as its own
										// entry. That step end is then written at 7.05.
										chart1.chartfx.XValue[i,j] = Convert.ToDouble((double)de.Key + 0.05);

										if(chart1.chartfx.Value[i,j] == 0)
										{
											chart1.chartfx.Value[i,j] = 0.05;
										}
									}
									else
									{
										chart1.chartfx.XValue[i,j] = Convert.ToDouble(de.Key);
									}
								}
								else //Skal ikke brukes ved grafen
								{	
									// Example: after an entry placed at 20, a later entry with an
									// X of 0 is written at 20.05 and hidden. The X values keep
									// increasing, and no point is shown.
									chart1.chartfx.XValue[i,j] = Convert.ToDouble((double)lastSetXValue + 0.05);

									chart1.chartfx.Value[i,j] = SoftwareFX.ChartFX.Chart.Hidden;
								}

								// The X actually written, including any shift, becomes the
								// reference for the next duplicate check.
								lastSetXValue = chart1.chartfx.XValue[i,j];

								Console.Out.WriteLine( i + " - " + j + " ** " + chart1.chartfx.XValue[i,j] + " , " + chart1.chartfx.Value[i,j] );
							}
						}

						if(entityHolder.M_Curve.Use == CURVE_USE.USED)
						{
							// The piglet series is drawn as a plain line over the stacked areas
							// instead of being stacked with the mixes.
							if( type  == CURVE_CHART.FIXED_MIX_DAY || type  == CURVE_CHART.FIXED_MIX_WEIGHT)
							{
								chart1.chartfx.Series[allMixesRemovedEmpty.Count-1].Gallery = SoftwareFX.ChartFX.Gallery.Lines;
								chart1.chartfx.Series[allMixesRemovedEmpty.Count-1].Stacked = false;
							}
						}

						if( type  == CURVE_CHART.FIXED_MIX_DAY || type  == CURVE_CHART.FIXED_MIX_WEIGHT)
						{
							chart1.chartfx.Border = true;
							chart1.chartfx.BorderEffect = SoftwareFX.ChartFX.BorderEffect.Shadow;
							chart1.chartfx.Volume = 200;
						}
					}
					finally
					{
						chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.Values);
						chart1.chartfx.CloseData(SoftwareFX.ChartFX.COD.XValues);
					}
					#endregion

					#endregion
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}

		/// <summary>
		/// Loads the curve chosen in the selector. Ignored while isEditing, so values set from code
		/// do not reload the curve.
		/// </summary>
		private void cbCurveNo_TextChanged_1(object sender, System.EventArgs e)
		{
			if(isEditing)
				return;

			try
			{
				// From here on the build methods change combo texts. With the flag set,
				// validateCombo sends nothing, and the use and feeding type handlers skip
				// buildGrid, which is called once below instead.
				isEditing = true;				
                
				// Saved before the curve changes, because saveGridSettings stores the layout under
				// the current curve's feeding type and use.
				saveGridSettings();

				ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;   
			
				lock (list.SyncRoot)
				{
					// A value that is not in the list loads nothing.
					foreach(System.Collections.DictionaryEntry de in list)
					{
						// Keys are compared as strings, so a selector value of 7 matches the curve
						// definition keyed 7 whatever numeric type that key has.
						if(de.Key.ToString() == ((MultiColumnCombo)sender).Value.ToString())
						{							
							if(cbCurveNo.Value != null)
							{
								entityHolder.setCurve(Int32.Parse(cbCurveNo.Value.ToString()));
							}
							
							// The combos are rebuilt in a different order than in initControl, but
							// still before prepareCurve, which reads their texts to pick the chart
							// layout.
							buildFeedingType();
							buildUnitQuantity();                            
							buildCurveUse();
							buildCurveType();
							buildGrid();
							prepareCurve();
							setFields();
							break;						
						}
					}
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				}				
			}
			finally
			{
				globalTextChanged = false;
				isEditing = false;				
			}
		}

		private void cbCurveType_TextChanged(object sender, System.EventArgs e)
		{		
			// A change of the day or weight basis goes through validateCombo, which also redraws
			// the chart. The grid is not rebuilt, because the grid builders choose columns by
			// feeding type and use only.
			validateCombo(sender,e);
		}

		private void cbUnitQuantity_TextChanged(object sender, System.EventArgs e)
		{		
			validateCombo(sender,e);
		}

		/// <summary>
		/// After a use change the grid is rebuilt, since the visible columns depend on the use.
		/// </summary>
		private void cbCurveUse_TextChanged(object sender, System.EventArgs e)
		{
			validateCombo(sender,e);
			// Only user changes rebuild the grid here. During loads, isEditing is set, and the
			// loading code calls buildGrid itself.
			if(!isEditing)
				buildGrid();
		}

		private void cbFeedingType_TextChanged(object sender, System.EventArgs e)
		{	
			// The layout is saved before the feeding type changes, while it still belongs to the
			// current grid.
			saveGridSettings();
			validateCombo(sender,e);
			if(!isEditing)
				buildGrid();
		}
				
		/// <summary>
		/// Sends the combo change to the server as a change of the current curve and stores the
		/// curve it returns. On failure it shows the error and puts the combo back to the old
		/// value. The chart is always redrawn afterwards. Nothing happens while isEditing.
		/// </summary>
		private void validateCombo(object sender, System.EventArgs e)
		{
			// The curve list and then the curve are locked, the same order the grid and name
			// handlers use, so these handlers never take the two locks in opposite orders.
			lock(entityHolder.M_CurveList)
			{
				lock(entityHolder.M_Curve)
				{
					if(!isEditing)
					{
						try
						{						
							// The combos are told apart by control name, so each combo must keep a
							// unique Name.
							if(((MultiColumnCombo)sender).Name == cbCurveUse.Name)
							{	
								// The old use is kept so that a rejected change can be undone on
								// both the curve object and the combo.
								CURVE_USE cur = entityHolder.M_Curve.Use;
								ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;   
			
								lock (list.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in list)
									{
										// Text is compared exactly here, unlike prepareCurve,
										// which ignores case and spaces. A text that matches no
										// entry sends nothing, but the finally block still
										// redraws.
										if(((MultiColumnCombo)sender).Text == de.Value.ToString())
										{
											CURVE_USE usedKey = (CURVE_USE)de.Key;
											entityHolder.M_Curve.Use = usedKey;
										
											// The curve object is changed before the call. On
											// failure it is reset along with the combo.
											Result r = coh.sendChangedEntity(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
                    
											if(r.Succeed)
											{
												// The returned curve replaces M_Curve, but the
												// combos are not rebuilt here. The redraw in the
												// finally block reads the combo texts as they now
												// stand.
												entityHolder.M_Curve = (Curve)r.EntityObject;		
											
												break;
											}
											else
											{								
												MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
												entityHolder.M_Curve.Use = cur;
												setOldComboValue((MultiColumnCombo)sender,cur);
												break;
											}
										}
									}
								}
							}
							else if(((MultiColumnCombo)sender).Name == cbFeedingType.Name)
							{							
								CURVE_FEEDING_TYPE before = entityHolder.M_Curve.FeedingType;
								ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;   
			
								lock (list.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in list)
									{
										if(((MultiColumnCombo)sender).Text == de.Value.ToString())
										{
											CURVE_FEEDING_TYPE usedKey = (CURVE_FEEDING_TYPE)de.Key;
											// Changing the feeding type here does not rebuild the
											// grid. cbFeedingType_TextChanged calls buildGrid
											// after this method returns, as long as isEditing is
											// false.
											entityHolder.M_Curve.FeedingType = usedKey;
                                            
											Result r = coh.sendChangedEntity(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
                    
											if(r.Succeed)
											{
												entityHolder.M_Curve = (Curve)r.EntityObject;
											
												break;
											}
											else
											{							
												MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
												entityHolder.M_Curve.FeedingType = before;
												setOldComboValue((MultiColumnCombo)sender,before);
												break;
											}
										}
									}
								}
							}							
							else if(((MultiColumnCombo)sender).Name == cbCurveType.Name)
							{	
								// CURVE_REG_TYPE is the day or weight basis shown in cbCurveType,
								// and the value prepareCurve uses to choose between the DAY and
								// WEIGHT chart types.
								CURVE_REG_TYPE before = entityHolder.M_Curve.RegType;
								ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;   
			
								lock (list.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in list)
									{
										if(((MultiColumnCombo)sender).Text == de.Value.ToString())
										{
											CURVE_REG_TYPE usedKey = (CURVE_REG_TYPE)de.Key;
											entityHolder.M_Curve.RegType = usedKey;
										
											Result r = coh.sendChangedEntity(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
                    
											if(r.Succeed)
											{
												entityHolder.M_Curve = (Curve)r.EntityObject;
											
												break;
											}
											else
											{							
												MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
												entityHolder.M_Curve.RegType = before;
												setOldComboValue((MultiColumnCombo)sender,before);
												break;
											}
										}
									}
								}
							}
							else if(((MultiColumnCombo)sender).Name == cbUnitQuantity.Name)
							{
								// The unit change follows the same steps: set the curve, send it,
								// keep the returned curve, or put the old unit back on both the
								// curve and the combo.
								CURVE_QUANTITY_AMOUNT before = entityHolder.M_Curve.QuantityAmount;
								ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;   
			
								lock (list.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in list)
									{
										if(((MultiColumnCombo)sender).Text == de.Value.ToString())
										{
											CURVE_QUANTITY_AMOUNT usedKey = (CURVE_QUANTITY_AMOUNT)de.Key;
											entityHolder.M_Curve.QuantityAmount = usedKey;
										
											Result r = coh.sendChangedEntity(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
                    
											if(r.Succeed)
											{
												entityHolder.M_Curve = (Curve)r.EntityObject;
																					
												break;
											}
											else
											{							
												MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
												entityHolder.M_Curve.QuantityAmount = before;
												setOldComboValue((MultiColumnCombo)sender,before);
												break;
											}
										}
									}
								}
							}						
						}
						catch(Exception ex)
						{
							if(ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
							}
							else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
							}
							else
							{
								GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
								MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
							}				
						}
						finally
						{
							// prepareCurve catches and reports its own errors, so a drawing
							// failure here does not replace an exception already reported above.
							prepareCurve();
						}
					}
				}
			}
		}
        
		/// <summary>
		/// Fills the curve selector and the basic curve list from the same curve definitions, then
		/// selects the first curve, but only when the list has more than one column after
		/// RetrieveStructure.
		/// </summary>
		public void buildCombo()
		{
			try
			{
				if(entityHolder != null)
				{
					ArrayList curves = entityHolder.getCurveDef();
					cbCurveNo.DropDownList.DataSource = curves;
					// Both display and value use the entry key, the curve number.
					// RetrieveStructure then builds columns from the DictionaryEntry properties,
					// which is why the code expects a Key column and a second column.
					cbCurveNo.DropDownList.DisplayMember = "Key";
					cbCurveNo.DropDownList.ValueMember = "Key";
					cbCurveNo.DropDownList.RetrieveStructure();
					
					// Column 0, the key, gets a fixed width of 35 pixels, and column 1 is sized to
					// its content. With fewer than two columns, no width is set and no curve is
					// selected.
					if(cbCurveNo.DropDownList.Columns.Count > 1)
					{
						cbCurveNo.DropDownList.Columns[0].Width = 35;
						cbCurveNo.DropDownList.Columns[1].AutoSize();

						// The first entry is selected, and it becomes the loaded curve unless
						// setData then jumps to another curve.
						cbCurveNo.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbCurveNo.DataSource)[0]).Key;
					}
                            
					// The basic curve combo is bound to the same ArrayList object as the selector,
					// so both list exactly the same curves.
					cbBasicCurve.DropDownList.DataSource = curves;						
					cbBasicCurve.DropDownList.DisplayMember = "Key";
					cbBasicCurve.DropDownList.ValueMember = "Key";

					// This check reads the columns of cbCurveNo, not of cbBasicCurve. The basic
					// curve combo gets its structure and widths only when the selector got at
					// least two columns.
					if(cbCurveNo.DropDownList.Columns.Count > 1)
					{			
						cbBasicCurve.DropDownList.RetrieveStructure();
						cbBasicCurve.DropDownList.Columns[0].Width = 35;
						cbBasicCurve.DropDownList.Columns[1].AutoSize();
					}				
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}			
		}

		/// <summary>
		/// Same lists as buildCombo, but the current selection is kept. Used after edits so the
		/// user stays on the same curve.
		/// </summary>
		public void buildComboWithoutSettingsValue()
		{
			try
			{
				if(entityHolder != null)
				{
					ArrayList curves = entityHolder.getCurveDef();
					cbCurveNo.DropDownList.DataSource = curves;
					cbCurveNo.DropDownList.DisplayMember = "Key";
					cbCurveNo.DropDownList.ValueMember = "Key";
					cbCurveNo.DropDownList.RetrieveStructure();

					// This indexes column 1 without checking the column count, unlike buildCombo.
					cbCurveNo.DropDownList.Columns[0].Width = 35;
					cbCurveNo.DropDownList.Columns[1].AutoSize();
                            
					cbBasicCurve.DropDownList.DataSource = curves;						
					cbBasicCurve.DropDownList.DisplayMember = "Key";
					cbBasicCurve.DropDownList.ValueMember = "Key";

					if(cbCurveNo.DropDownList.Columns.Count > 1)
					{			
						cbBasicCurve.DropDownList.RetrieveStructure();
						cbBasicCurve.DropDownList.Columns[0].Width = 35;
						cbBasicCurve.DropDownList.Columns[1].AutoSize();
					}				
				}
			}	
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}

		/// <summary>
		/// The combo shows the translated texts and uses the text as its value. The enum key is
		/// found again by matching text, both here and in prepareCurve.
		/// </summary>
		private void buildCurveType()
		{
			try	
			{
				// Each entry pairs the enum value as Key with the translated text as Value. The
				// order of the Add calls is the order shown in the drop-down list.
				ArrayList type1 = new ArrayList();
				type1.Add(new System.Collections.DictionaryEntry(CURVE_REG_TYPE.DAYS, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_REGTYPE_MODE1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				type1.Add(new System.Collections.DictionaryEntry(CURVE_REG_TYPE.WEIGHT, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_REGTYPE_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				cbCurveType.DataSource = type1;
				cbCurveType.DropDownList.DisplayMember = "Value";
				cbCurveType.DropDownList.ValueMember = "Value";
				cbCurveType.DropDownList.RetrieveStructure();		
				
				// Column 0, the enum key, is hidden, and column 1, the text, takes the full width
				// of the combo.
				if(cbCurveType.DropDownList.Columns.Count > 1)
				{
					cbCurveType.DropDownList.Columns[0].Visible = false;
					cbCurveType.DropDownList.Columns[1].Width = cbCurveType.Width;
				}

				ArrayList list = (ArrayList)cbCurveType.DropDownList.DataSource;   
			
				for(int i = 0;i < list.Count;i++)
				{
					System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)list[i];

					// The entry is chosen by comparing enum names as strings. If none matches, the
					// combo keeps whatever value it had.
					if(entityHolder.M_Curve != null && entityHolder.M_Curve.RegType.ToString() == de.Key.ToString())
					{
						// Setting Value can raise TextChanged. Callers set isEditing first, so
						// validateCombo does not send the value back to the server.
						cbCurveType.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbCurveType.DataSource)[i]).Value;						
						break;
					}                    
				}           
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}       

		/// <summary>
		/// Offers four units in this order: KG, PERCENT, LBS and GRAMS. prepareCurve and
		/// validateCombo find the enum key again by matching the chosen text against these entries.
		/// </summary>
		private void buildUnitQuantity()
		{
			try
			{
				ArrayList type1 = new ArrayList();
				type1.Add(new System.Collections.DictionaryEntry(CURVE_QUANTITY_AMOUNT.KG, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_UNIT_MODE1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				type1.Add(new System.Collections.DictionaryEntry(CURVE_QUANTITY_AMOUNT.PERCENT, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_UNIT_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				type1.Add(new System.Collections.DictionaryEntry(CURVE_QUANTITY_AMOUNT.LBS, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_UNIT_MODE3,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				type1.Add(new System.Collections.DictionaryEntry(CURVE_QUANTITY_AMOUNT.GRAMS, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_UNIT_MODE4,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				cbUnitQuantity.DataSource = type1;
				cbUnitQuantity.DropDownList.DisplayMember = "Value";
				cbUnitQuantity.DropDownList.ValueMember = "Value";
				cbUnitQuantity.DropDownList.RetrieveStructure();

				if(cbUnitQuantity.DropDownList.Columns.Count > 1)
				{
					cbUnitQuantity.DropDownList.Columns[1].Width = cbUnitQuantity.Width;
					cbUnitQuantity.DropDownList.Columns[0].Visible = false;
				}

				ArrayList list = (ArrayList)cbUnitQuantity.DropDownList.DataSource;   
			
				for(int i = 0;i < list.Count;i++)
				{
					System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)list[i];

					// The match uses enum name strings. A curve unit outside these four matches
					// nothing and leaves the combo on its previous value.
					if(entityHolder.M_Curve != null && entityHolder.M_Curve.QuantityAmount.ToString() == de.Key.ToString())
					{
						cbUnitQuantity.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbUnitQuantity.DataSource)[i]).Value;		
						break;
					}                    
				}            
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}

		/// <summary>
		/// DKRON and CHINA plants never show the use selector. It is still filled so its text can
		/// be matched.
		/// </summary>
		private void buildCurveUse()
		{
			try
			{
				// In initControl and in the selector handler, prepareCurve runs after this method
				// and hides the selector again unless the feeding type is BASIC_FIX.
				if(coh.Plant_type == PLANT_TYPE.DKRON)
				{
					lblCurveInUse.Visible = false;
					cbCurveUse.Visible = false;
				}
				else if(coh.Plant_type == PLANT_TYPE.CHINA)
				{
					lblCurveInUse.Visible = false;
					cbCurveUse.Visible = false;
				}
				else
				{
					lblCurveInUse.Visible = true;
					cbCurveUse.Visible = true;
				}

				// FOR_PIGS comes first and USED second. The grid builders have cases for these two
				// uses, and saveGridSettings sends every use other than FOR_PIGS to the _pigs
				// layout fields.
				ArrayList type1 = new ArrayList();
				type1.Add(new System.Collections.DictionaryEntry(CURVE_USE.FOR_PIGS, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEUSE_MODE1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				type1.Add(new System.Collections.DictionaryEntry(CURVE_USE.USED, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEUSE_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				cbCurveUse.DataSource = type1;
				cbCurveUse.DropDownList.DisplayMember = "Value";
				cbCurveUse.DropDownList.ValueMember = "Value";
				cbCurveUse.DropDownList.RetrieveStructure();

				if(cbCurveUse.DropDownList.Columns.Count > 1)
				{
					cbCurveUse.DropDownList.Columns[1].Width = cbCurveUse.Width;
					cbCurveUse.DropDownList.Columns[0].Visible = false;
				}

				ArrayList list = (ArrayList)cbCurveUse.DropDownList.DataSource;   
			
				for(int i = 0;i < list.Count;i++)
				{
					System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)list[i];

					if(entityHolder.M_Curve != null && entityHolder.M_Curve.Use.ToString() == de.Key.ToString())
					{
						cbCurveUse.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbCurveUse.DataSource)[i]).Value;		
						break;
					}                    
				}           
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}

		/// <summary>
		/// The feeding types offered depend on the plant. DKRON offers only MULTI_PHASE and hides
		/// the selector, and each plant type has its own labels and order.
		/// </summary>
		private void buildFeedingType()
		{
			try
			{
				ArrayList type1 = new ArrayList();				
				
				if(coh.Plant_type == PLANT_TYPE.DKRON)
				{
					// DKRON gets a single entry, so the hidden combo can only show MULTI_PHASE,
					// and only when the curve's feeding type is MULTI_PHASE.
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.MULTI_PHASE, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					lblFeedingType.Visible = false;
					cbFeedingType.Visible = false;
				}
				else if(coh.Plant_type == PLANT_TYPE.CHINA)
				{
					// CHINA plants list BASIC_FIX first and use their own text for MULTI_PHASE.
					// BASIC_MIX comes last.
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.BASIC_FIX, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.MULTI_PHASE, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_CHINA_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.BASIC_MIX, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE3,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					lblFeedingType.Visible = true;
					cbFeedingType.Visible = true;
				}
				else
				{
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.BASIC_MIX, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE0,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.BASIC_FIX, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));						
					type1.Add(new System.Collections.DictionaryEntry(CURVE_FEEDING_TYPE.MULTI_PHASE, coh.getConstText(CLIENT_LANGUAGE.CBO_CURVESCC_CURVEFEEDINGTYPE_MODE2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));						
					lblFeedingType.Visible = true;
					cbFeedingType.Visible = true;					
				}

				cbFeedingType.DataSource = type1;
				cbFeedingType.DropDownList.DisplayMember = "Value";
				cbFeedingType.DropDownList.ValueMember = "Value";
				cbFeedingType.DropDownList.RetrieveStructure();					

				if(cbFeedingType.DropDownList.Columns.Count > 1)
				{
					cbFeedingType.DropDownList.Columns[1].Width = cbFeedingType.Width;
					cbFeedingType.DropDownList.Columns[0].Visible = false;
				}

				ArrayList list = (ArrayList)cbFeedingType.DropDownList.DataSource;   
			
				for(int i = 0;i < list.Count;i++)
				{
					System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)list[i];

					// If the curve's feeding type is not offered for this plant, for example
					// BASIC_MIX on a DKRON plant, no entry matches and the combo keeps its
					// previous value.
					if(entityHolder.M_Curve != null && entityHolder.M_Curve.FeedingType.ToString() == de.Key.ToString())
					{
						cbFeedingType.Value = ((System.Collections.DictionaryEntry)((ArrayList)cbFeedingType.DataSource)[i]).Value;
						break;
					}                    
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}
				
		/// <summary>
		/// Shows the grid that matches the curve's feeding type. Any other feeding type leaves the
		/// grids as they are.
		/// </summary>
		public void buildGrid()
		{			
			// The three cases match the feeding type cases in prepareCurve, so the grid shown and
			// the chart drawn always come from the same feeding type.
			switch(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_Curve.FeedingType)
			{
				case CURVE_FEEDING_TYPE.BASIC_MIX:
				buildDualpipeGrid();
					break;
				case CURVE_FEEDING_TYPE.BASIC_FIX:
				buildFixedFixGrid();
					break;
				case CURVE_FEEDING_TYPE.MULTI_PHASE:
				buildMultiphaseGrid();
					break;
			}
		}
		
        /// <summary>
        /// The three grid builders share one pattern: show only this grid, commit or cancel any
        /// open row edit, rebind to the point list, remove and order columns by curve use, apply
        /// saved settings, then set read-only columns, titles and numeric editors.
        /// </summary>
        public void buildDualpipeGrid()
		{		
			// Visibility is switched before the lock and the try, so the other two grids are
			// hidden even when the build below throws.
			gridFixedFix.Visible = false;
			gridMultiphase.Visible = false;
			gridDualpipe.Visible = true;	
								
			// All three grid builders lock this control, so they cannot run at the same time on
			// different threads.
			lock(this)
			{
				try
				{
					// _beginInit is matched by _endInit in the finally block, which runs even when
					// a step below throws and is followed by a refresh of the grid.
					gridDualpipe._beginInit();			

					// An edit still open on the old data source is ended first. If ending it
					// throws, the edit is cancelled so the grid does not keep a half-edited row.
					if (gridDualpipe.gridControl1.CurrentRow is CellRow)
					{
						try
						{
							((CellRow)gridDualpipe.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)gridDualpipe.gridControl1.CurrentRow).CancelEdit();
						}
					}

					// The grid is rebound to M_CurvePointList_Adv on every build, so a curve
					// replaced by a reload or a calculation shows its current point list.
					gridDualpipe._SetDataSourceOnChangesAtRuntime(entityHolder.M_CurvePointList_Adv);
					gridDualpipe.ContextMenuLanguageAL = getGridContextLanguage();
					gridDualpipe._optimizeColumnWidth();

					// FOR_PIGS shows AverageIncreasePrDay and hides KgPerDayPiglet; USED does the
					// reverse. Each use has its own saved layout.
					switch(entityHolder.M_Curve.Use)
					{
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.FOR_PIGS:
						{
							gridDualpipe._RemoveColumn("Id");							
							gridDualpipe._RemoveColumn("FK_Curve_ID");
							gridDualpipe._RemoveColumn("Mix3");
							gridDualpipe._RemoveColumn("Mix4");
							gridDualpipe._RemoveColumn("KgPerDayPiglet");
							gridDualpipe._RemoveColumn("MultiphaseMixId");
							gridDualpipe._RemoveColumn("DatoTid");
							gridDualpipe._RemoveColumn("IsActive");
							
							ArrayList sub2 = new ArrayList();
							sub2.AddRange(new System.String[]{"PointNo","Mix1","Mix2","DayNo","Weight","KgPerDay","PercentMix1","PercentMix2","AverageIncreasePrDay"});
							gridDualpipe._setColumnPosition(sub2);
							gridDualpipe._optimizeColumnWidth();
							// This is the same user field that saveGridSettings fills for
							// BASIC_MIX with FOR_PIGS, so a layout saved when leaving the screen
							// comes back here.
							gridDualpipe._setAllGridSettings(coh.getUser().Guisettings_curve_dual_pipe);
							break;
						}

						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.USED:
						{
							gridDualpipe._RemoveColumn("Id");							
							gridDualpipe._RemoveColumn("FK_Curve_ID");
							gridDualpipe._RemoveColumn("Mix3");
							gridDualpipe._RemoveColumn("Mix4");							
							gridDualpipe._RemoveColumn("MultiphaseMixId");
							gridDualpipe._RemoveColumn("AverageIncreasePrDay");
							gridDualpipe._RemoveColumn("DatoTid");
							gridDualpipe._RemoveColumn("IsActive");
							
							ArrayList sub2 = new ArrayList();
                            sub2.AddRange(new System.String[] { "PointNo", "Mix1", "Mix2", "DayNo", "Weight", "KgPerDay", "PercentMix1", "PercentMix2", "KgPerDayPiglet" });
							gridDualpipe._setColumnPosition(sub2);
							gridDualpipe._optimizeColumnWidth();	
							gridDualpipe._setAllGridSettings(coh.getUser().Guisettings_curve_dual_pipe_pigs);	
							break;
						}
					}

					// PointNo identifies the row and is never edited; PercentMix2 and
					// AverageIncreasePrDay are display-only here.
					gridDualpipe._SetColumnReadOnly("PointNo", true);
					gridDualpipe._SetColumnReadOnly("PercentMix2", true);
					gridDualpipe._SetColumnReadOnly("AverageIncreasePrDay", true);
					gridDualpipe._SetIdColumn("PointNo");

					gridDualpipe._SetColumnTitle("PointNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_POINT_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					
					// Titles are set for all columns, including the ones removed above. The plant
					// type only changes the titles of Mix1 and Mix2.
					if(coh.Plant_type == PLANT_TYPE.CHINA)
						gridDualpipe._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_CHINA_BASEMIX_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					else
						gridDualpipe._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_TOPPMIX_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					
					if(coh.Plant_type == PLANT_TYPE.CHINA)
						gridDualpipe._SetColumnTitle("Mix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_ADDITIONAL_MIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					else
						gridDualpipe._SetColumnTitle("Mix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX2_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 

					gridDualpipe._SetColumnTitle("Mix3", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX3_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("Mix4", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX4_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("DayNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DAY_NUMBER,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("Weight", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_WEIGHT,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("KgPerDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("KgPerDayPiglet", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PIGLET_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridDualpipe._SetColumnTitle("PercentMix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridDualpipe._SetColumnTitle("PercentMix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridDualpipe._SetColumnTitle("AverageIncreasePrDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_AVERAGE_INCREASE_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridDualpipe._SetColumnTitle("MultiphaseMixId", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MULTIPHASE_MIX_ID,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 

					// The numbers are decimal places: two for feed amounts and one for weight.
					// Only positive input is accepted.
					gridDualpipe._setGridNumericTextBox("KgPerDay", 2,Signs.Positive);
					gridDualpipe._setGridNumericTextBox("Weight", 1,Signs.Positive);
					gridDualpipe._setGridNumericTextBox("KgPerDayPiglet", 2,Signs.Positive);     
					gridDualpipe._SetIdColumn("PointNo"); 
				}
				catch(Exception ex)
				{
					if(ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}   
				}
				finally  
				{
					gridDualpipe._endInit();                   
					gridDualpipe._RefreshGrid();                    
				}
			}			
		}

		public void buildMultiphaseGrid()
		{			
			gridFixedFix.Visible = false;
			gridDualpipe.Visible = false;
			gridMultiphase.Visible = true;
			
			lock(this)
			{
				try
				{
					gridMultiphase._beginInit();

					if (gridMultiphase.gridControl1.CurrentRow is CellRow)
					{
						try
						{
							((CellRow)gridMultiphase.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)gridMultiphase.gridControl1.CurrentRow).CancelEdit();
						}
					}

					gridMultiphase._SetDataSourceOnChangesAtRuntime(entityHolder.M_CurvePointList_Adv);
					gridMultiphase.ContextMenuLanguageAL = getGridContextLanguage();
					gridMultiphase._optimizeColumnWidth();

					switch(entityHolder.M_Curve.Use)
					{
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.FOR_PIGS:
						{
							// Multiphase uses one mix per point, so Mix2 to Mix4 and both
							// percentage columns are removed for every use.
							gridMultiphase._RemoveColumn("Id");							
							gridMultiphase._RemoveColumn("FK_Curve_ID");
							gridMultiphase._RemoveColumn("MultiphaseMixId");						
							gridMultiphase._RemoveColumn("PercentMix1");
							gridMultiphase._RemoveColumn("PercentMix2");
							gridMultiphase._RemoveColumn("Mix2");
							gridMultiphase._RemoveColumn("Mix3");
							gridMultiphase._RemoveColumn("Mix4");							
							gridMultiphase._RemoveColumn("KgPerDayPiglet");
							gridMultiphase._RemoveColumn("DatoTid");
							gridMultiphase._RemoveColumn("IsActive");
							
							ArrayList sub2 = new ArrayList();
							sub2.AddRange(new System.String[]{"PointNo","Mix1","DayNo","Weight","KgPerDay","AverageIncreasePrDay"});
							gridMultiphase._setColumnPosition(sub2);
							gridMultiphase._optimizeColumnWidth();
							gridMultiphase._setAllGridSettings(coh.getUser().Guisettings_curve_multi_phase);
							break;
						}

						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.USED:
						{
							gridMultiphase._RemoveColumn("Id");							
							gridMultiphase._RemoveColumn("FK_Curve_ID");
							gridMultiphase._RemoveColumn("MultiphaseMixId");							
							gridMultiphase._RemoveColumn("PercentMix1");
							gridMultiphase._RemoveColumn("PercentMix2");
							gridMultiphase._RemoveColumn("Mix2");
							gridMultiphase._RemoveColumn("Mix3");
							gridMultiphase._RemoveColumn("Mix4");							
							gridMultiphase._RemoveColumn("AverageIncreasePrDay");
							gridMultiphase._RemoveColumn("DatoTid");
							gridMultiphase._RemoveColumn("IsActive");
						
							ArrayList sub2 = new ArrayList();
							sub2.AddRange(new System.String[]{"PointNo","Mix1","DayNo","Weight","KgPerDay","KgPerDayPiglet"});
							gridMultiphase._setColumnPosition(sub2);
							gridMultiphase._optimizeColumnWidth();	
							gridMultiphase._setAllGridSettings(coh.getUser().Guisettings_curve_multi_phase_pigs);
							break;
						}
					}

					gridMultiphase._SetColumnReadOnly("PointNo", true);
					gridMultiphase._SetColumnReadOnly("PercentMix2", true);
					gridMultiphase._SetColumnReadOnly("AverageIncreasePrDay", true);
					gridMultiphase._SetIdColumn("PointNo");

					gridMultiphase._SetColumnTitle("PointNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_POINT_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					
					if(coh.Plant_type == PLANT_TYPE.CHINA)
						gridMultiphase._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_CHINA_BASEMIX_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					else
						gridMultiphase._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_MIX1_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					
					gridMultiphase._SetColumnTitle("Mix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_MIX2_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("Mix3", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX3_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("Mix4", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX4_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("DayNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DAY_NUMBER,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("Weight", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_WEIGHT,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("KgPerDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("KgPerDayPiglet", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PIGLET_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridMultiphase._SetColumnTitle("PercentMix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridMultiphase._SetColumnTitle("PercentMix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridMultiphase._SetColumnTitle("AverageIncreasePrDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_AVERAGE_INCREASE_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridMultiphase._SetColumnTitle("MultiphaseMixId", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MULTIPHASE_MIX_ID,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 

					gridMultiphase._setGridNumericTextBox("KgPerDay", 2,Signs.Positive);
					gridMultiphase._setGridNumericTextBox("Weight", 1,Signs.Positive);
					gridMultiphase._setGridNumericTextBox("KgPerDayPiglet", 2,Signs.Positive); 
					gridMultiphase._SetIdColumn("PointNo");   
				}
				catch(Exception ex)
				{
					if(ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
				}
				finally  
				{
					gridMultiphase._endInit();                    
					gridMultiphase._RefreshGrid();                    
				}
			}
		}

		public void buildFixedFixGrid()
		{						
			gridMultiphase.Visible = false;
			gridDualpipe.Visible = false;
			gridFixedFix.Visible = true;
			
			lock(this)
			{
				try
				{
					gridFixedFix._beginInit();

					if (gridFixedFix.gridControl1.CurrentRow is CellRow)
					{
						try
						{
							((CellRow)gridFixedFix.gridControl1.CurrentRow).EndEdit();
						}
						catch
						{
							((CellRow)gridFixedFix.gridControl1.CurrentRow).CancelEdit();
						}
					}

					gridFixedFix._SetDataSourceOnChangesAtRuntime(entityHolder.M_CurvePointList_Adv);
					gridFixedFix.ContextMenuLanguageAL = getGridContextLanguage();
					gridFixedFix._optimizeColumnWidth();

					switch(entityHolder.M_Curve.Use)
					{
						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.FOR_PIGS:
						{
							// Fixed mix keeps all four mix columns and drops the percentages,
							// since drawChart shares a point's feed equally among its mixes.
							gridFixedFix._RemoveColumn("Id");
							gridFixedFix._RemoveColumn("FK_Curve_ID");
							gridFixedFix._RemoveColumn("KgPerDayPiglet");
							gridFixedFix._RemoveColumn("MultiphaseMixId");						
							gridFixedFix._RemoveColumn("PercentMix1");
							gridFixedFix._RemoveColumn("PercentMix2");
							gridFixedFix._RemoveColumn("DatoTid");
							gridFixedFix._RemoveColumn("IsActive");

							ArrayList sub2 = new ArrayList();
                            sub2.AddRange(new System.String[] { "PointNo", "Mix1", "Mix2", "Mix3", "Mix4", "DayNo", "Weight", "KgPerDay", "AverageIncreasePrDay" });
							gridFixedFix._setColumnPosition(sub2);
							gridFixedFix._optimizeColumnWidth();	
							gridFixedFix._setAllGridSettings(coh.getUser().Guisettings_curve_fixed_mix);
							break;
						}

						case Lanrarex.Ixvario.PDBServer.BusinessEntities.CURVE_USE.USED:
						{
							gridFixedFix._RemoveColumn("Id");
							gridFixedFix._RemoveColumn("FK_Curve_ID");
							gridFixedFix._RemoveColumn("MultiphaseMixId");							
							gridFixedFix._RemoveColumn("AverageIncreasePrDay");
							gridFixedFix._RemoveColumn("PercentMix1");
							gridFixedFix._RemoveColumn("PercentMix2");
							gridFixedFix._RemoveColumn("DatoTid");
							gridFixedFix._RemoveColumn("IsActive");

							ArrayList sub2 = new ArrayList();
                            sub2.AddRange(new System.String[] { "PointNo", "Mix1", "Mix2", "Mix3", "Mix4", "DayNo", "Weight", "KgPerDay", "KgPerDayPiglet" });
							gridFixedFix._setColumnPosition(sub2);
							gridFixedFix._optimizeColumnWidth();			
							gridFixedFix._setAllGridSettings(coh.getUser().Guisettings_curve_fixed_mix_pigs);	
							break;
						}
					}

					// CHINA fixed mix curves use Mix1 only, so the other mix columns are removed
					// for any use.
					if(coh.Plant_type == PLANT_TYPE.CHINA)
					{
						gridFixedFix._RemoveColumn("Mix2");						
						gridFixedFix._RemoveColumn("Mix3");
						gridFixedFix._RemoveColumn("Mix4");
					}

					gridFixedFix._SetColumnReadOnly("PointNo", true);
					gridFixedFix._SetColumnReadOnly("PercentMix2", true);
					gridFixedFix._SetColumnReadOnly("AverageIncreasePrDay", true);
					gridFixedFix._SetIdColumn("PointNo");

					gridFixedFix._SetColumnTitle("PointNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_POINT_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					
					if(coh.Plant_type == PLANT_TYPE.CHINA)
						gridFixedFix._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_CHINA_BASEMIX_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					else
						gridFixedFix._SetColumnTitle("Mix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_MIX1_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 

					gridFixedFix._SetColumnTitle("Mix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DUALPIPE_MIX2_NO,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("Mix3", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX3_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("Mix4", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MIX4_FIX,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("DayNo", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_DAY_NUMBER,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("Weight", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_WEIGHT,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("KgPerDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("KgPerDayPiglet", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PIGLET_KG_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridFixedFix._SetColumnTitle("PercentMix1", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_1,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridFixedFix._SetColumnTitle("PercentMix2", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_PERCENT_MIX_2,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language));
					gridFixedFix._SetColumnTitle("AverageIncreasePrDay", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_AVERAGE_INCREASE_PER_DAY,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 
					gridFixedFix._SetColumnTitle("MultiphaseMixId", coh.getConstText(CLIENT_LANGUAGE.GRID_CURVESCC_MULTIPHASE_MIX_ID,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)); 

					gridFixedFix._setGridNumericTextBox("KgPerDay", 2,Signs.Positive);
					gridFixedFix._setGridNumericTextBox("Weight", 1,Signs.Positive);
					gridFixedFix._setGridNumericTextBox("KgPerDayPiglet", 2,Signs.Positive); 
					gridFixedFix._SetIdColumn("PointNo");     
				}
				catch(Exception ex)
				{
					if(ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					}
				}
				finally  
				{
					gridFixedFix._endInit();                    
					gridFixedFix._RefreshGrid();                    
				}
			}
		}

		/// <summary>
		/// Shared by all three grids. A failed row or cell validation shows a generic error, and
		/// with CancelEdit false the edit stays open for correction.
		/// </summary>
		private void gridDualpipe_rowValidationErrorEvent(object sender, Xceed.Grid.RowValidationErrorEventArgs e)
		{
			try
			{
					e.CancelEdit = false;
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.GRID_ERROR,coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);				
			}
			catch(Exception ex)
			{
				// If building or showing the translated message throws, the full exception text is
				// shown instead.
				MessageBox.Show(ex.ToString());
			}
		}
		
		private void gridDualpipe_cellValidationErrorEvent(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
			try
			{
					e.CancelEdit = false;
					MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.GRID_ERROR,coh.getUser().Language),"", MessageBoxButtons.OK, MessageBoxIcon.Error);				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Writes the edited cell into the matching curve point and sends it to the server. On
		/// success the server returns the whole curve; on failure the cell gets its old value back.
		/// The three grids use the same logic.
		/// </summary>
		private void gridDualpipe_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			lock(entityHolder.M_CurveList)
			{
				lock(entityHolder.M_Curve)
				{
					object oldValue = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).Value;
			
					try
					{
						string name = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName.ToString();
						
						// The grid row index must match the index in M_CurvePointList_Adv, since
						// the point is looked up by it.
						int editedIndex = gridDualpipe._getEditedRowIndex();

						CurvePoint curvePoint = entityHolder.M_CurvePointList_Adv[editedIndex];

						string colName = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName;
						// DeclaredOnly limits the lookup to properties declared on CurvePoint
						// itself, so a property inherited from a base type cannot be set from the
						// grid this way.
						Type myType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint);
						// The grid field name is used as the property name on CurvePoint, so every
						// editable column must match a settable property exactly.
						myType.InvokeMember(colName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, curvePoint, new Object[] {e.NewValue}); 

						Result r = coh.sendChangedEntity(EntityType.CurvePoint, curvePoint, Status.UPDATED);
                    
						if(r.Succeed)
						{
							// The local point list is updated only when the server returns a
							// Curve. Any other entity type leaves the screen unchanged.
							if(r.EntityObject is Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)
							{								
								entityHolder.M_Curve = (Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)r.EntityObject;
								
								ArrayList tempHT = new ArrayList();

								lock (tempHT.SyncRoot)
								{
									// The returned curve holds fresh point objects, so the one
									// with the edited point's Id replaces the old object in the
									// list at the edited index.
									foreach(System.Collections.DictionaryEntry de in entityHolder.M_Curve.CurvePointHT)
									{
										Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint cp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)de.Value;

										if(cp.Id == curvePoint.Id)
										{
											tempHT.Add(de);
											break;
										}
									}
								}
							
								// If the returned curve has no point with the edited Id, the old
								// object stays at the edited index.
								if(tempHT.Count > 0)
								{
									entityHolder.M_CurvePointList_Adv[editedIndex] = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)((System.Collections.DictionaryEntry)tempHT[0]).Value;									
								}
							
								// The chart is redrawn from the updated point list, and then the
								// curve lists are reloaded from getCurveDef while the selection
								// stays the same.
								prepareCurve();
								buildComboWithoutSettingsValue();
							}
						}
						else
						{																			
							// The old value is read before the property is set, so a rejected or
							// failing edit shows the previous value again.
							e.NewValue = oldValue;
							// Cancel stays false, so the grid does not reject the change event; it
							// takes the NewValue set back to the old value instead.
							e.Cancel = false;
						
							MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}

					}
					catch(Exception ex)
					{
						e.NewValue = oldValue;
						e.Cancel = false;

						if(ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
						}	
					}	
				}
			}
		}

		private void gridMultiphase_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			lock(entityHolder.M_CurveList)
			{
				lock(entityHolder.M_Curve)
				{
					object oldValue = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).Value;
			
					try
					{
						string name = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName.ToString();
						
						// Same steps as the dual pipe handler. Only the grid that is asked for the
						// edited row index differs.
						int editedIndex = gridMultiphase._getEditedRowIndex();

						CurvePoint curvePoint = entityHolder.M_CurvePointList_Adv[editedIndex];

						string colName = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName;
						Type myType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint);
						myType.InvokeMember(colName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, curvePoint, new Object[] {e.NewValue}); 

						Result r = coh.sendChangedEntity(EntityType.CurvePoint, curvePoint, Status.UPDATED);
                    
						if(r.Succeed)
						{
							if(r.EntityObject is Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)
							{								
								entityHolder.M_Curve = (Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)r.EntityObject;
								
								ArrayList tempHT = new ArrayList();

								lock (tempHT.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in entityHolder.M_Curve.CurvePointHT)
									{
										Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint cp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)de.Value;

										if(cp.Id == curvePoint.Id)
										{
											tempHT.Add(de);										
											break;
										}
									}
								}
							
								if(tempHT.Count > 0)
								{
									entityHolder.M_CurvePointList_Adv[editedIndex] = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)((System.Collections.DictionaryEntry)tempHT[0]).Value;									
								}
							
								prepareCurve();
								buildComboWithoutSettingsValue();
							}
						}
						else
						{					
							e.NewValue = oldValue;
							e.Cancel = false;
							
							MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}

					}
					catch(Exception ex)
					{
						e.NewValue = oldValue;
						e.Cancel = false;

						if(ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
						}
					}
				}
			}
		}

		private void gridFixedFix_cellValueChangedEvent(object sender, Xceed.Grid.ValueChangingEventArgs e)
		{
			lock(entityHolder.M_CurveList)
			{
				lock(entityHolder.M_Curve)
				{
					object oldValue = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).Value;
			
					try
					{
						string name = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName.ToString();
						
						int editedIndex = gridFixedFix._getEditedRowIndex();

						CurvePoint curvePoint = entityHolder.M_CurvePointList_Adv[editedIndex];

						string colName = ((Xceed.Grid.Cell)((Xceed.Grid.DataCell)sender)).FieldName;
						Type myType = typeof(Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint);
						myType.InvokeMember(colName, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, curvePoint, new Object[] {e.NewValue}); 

						Result r = coh.sendChangedEntity(EntityType.CurvePoint, curvePoint, Status.UPDATED);
                    
						if(r.Succeed)
						{
							if(r.EntityObject is Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)
							{
								entityHolder.M_Curve = (Lanrarex.Ixvario.PDBServer.BusinessEntities.Curve)r.EntityObject;
								
								ArrayList tempHT = new ArrayList();

								lock (tempHT.SyncRoot)
								{
									foreach(System.Collections.DictionaryEntry de in entityHolder.M_Curve.CurvePointHT)
									{
										Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint cp = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)de.Value;

										if(cp.Id == curvePoint.Id)
										{
											tempHT.Add(de);
											break;
										}
									}
								}
							
								if(tempHT.Count > 0)
								{
									entityHolder.M_CurvePointList_Adv[editedIndex] = (Lanrarex.Ixvario.PDBServer.BusinessEntities.CurvePoint)((System.Collections.DictionaryEntry)tempHT[0]).Value;									
								}
							
								prepareCurve();
								buildComboWithoutSettingsValue();
							}
						}
						else
						{							
							e.NewValue = oldValue;
							e.Cancel = false;

							MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					catch(Exception ex)
					{
						e.NewValue = oldValue;
						e.Cancel = false;

						if(ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
						}
					}
				}
			}
		}

		/// <summary>
		/// Refreshes only the curve lists, for updates that concern a curve other than the one
		/// shown.
		/// </summary>
		private void internalSafeGuiUpdaterOnlyDef(int curveId)
		{
			try
			{
				if(entityHolder != null)
				{
					buildComboWithoutSettingsValue();
				}					
				
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}								
			}	
		}

		/// <summary>
		/// Update events may arrive off the UI thread, so the refresh is posted with BeginInvoke.
		/// Before the handle exists the event is ignored.
		/// </summary>
		public void invokeGuiOnlyDef(int curveId)
		{        
			if (this.IsHandleCreated)           
			{
				object[] pList = {curveId};                                

				// BeginInvoke returns at once and the refresh runs later on the thread that owns
				// the handle, so the caller does not wait for the lists to be rebuilt.
				this.BeginInvoke(new UpdateGuiDelegateOnlyDef(internalSafeGuiUpdaterOnlyDef), pList);                                       
			}			
		}

		private void updateGUIOnlyDef(int curveId)
		{      
			invokeGuiOnlyDef(curveId);
		}

		/// <summary>
		/// Full refresh of the shown curve after an outside change. It reloads the curve by the
		/// selected number before redrawing and refilling the fields and combos.
		/// </summary>
		private void internalSafeGuiUpdater(int curveId)
		{
			try
			{
				if(entityHolder != null)
				{
					// The use and feeding type texts are recorded before the rebuild, so they can
					// be compared with the texts the combos show afterwards.
					string use = cbCurveUse.Text, feedingType = cbFeedingType.Text;
					isEditing = true;
					try
					{
					// buildComboWithoutSettingsValue keeps the selected number, and setCurve then
					// loads that curve again from the entity holder.
					buildComboWithoutSettingsValue();	

					if(cbCurveNo.Value != null)
					{
						entityHolder.setCurve(Int32.Parse(cbCurveNo.Value.ToString()));
					}

					prepareCurve();
					setFields();
					buildCurveUse();
					buildFeedingType();
					buildCurveType();
					buildUnitQuantity();
					// isEditing keeps the combo handlers from rebuilding the grid, so a use or
					// feeding type changed from outside rebuilds it here.
					if(use != cbCurveUse.Text || feedingType != cbFeedingType.Text)
						buildGrid();
					}
					finally
					{
						// The flag is cleared even when a build step throws. The outer catch then
						// reports the error.
						isEditing = false;
					}
				}										
				
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}								
			}			
		}

		public void invokeGui(int curveId)
		{        
			if (this.IsHandleCreated)           
			{
				object[] pList = {curveId};                                

				this.BeginInvoke(new UpdateGuiDelegate(internalSafeGuiUpdater), pList);                                       
			}			
		}

		private void updateGUI(int curveId)
		{      
			invokeGui(curveId);
		}

		/// <summary>
		/// Updates for the shown curve refresh everything; any other curve only refreshes the
		/// lists. A selector without a value throws here and ends in the error dialog.
		/// </summary>
		private void Instance_curveUpdateEvent(int curveId)
		{
			try
			{
				// Example: with curve 12 selected, an update for 12 reloads the shown curve, and
				// an update for 15 only reloads the lists.
				if(curveId == Int32.Parse(cbCurveNo.Value.ToString()))
				{
					updateGUI(curveId);
				}
				else
				{
					updateGUIOnlyDef(curveId);
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}
		}

		#region Custom Code
		/// <summary>
		/// All three grids share one panel and fill it. Only the one for the current feeding type
		/// is made visible, by buildGrid.
		/// </summary>
		private void addCustomControlsToUserControl()
		{
			this.panel5.Controls.Add(this.gridMultiphase);		
			this.panel5.Controls.Add(this.gridDualpipe);			
			this.panel5.Controls.Add(this.gridFixedFix);						
			
			gridMultiphase.Dock = System.Windows.Forms.DockStyle.Fill;
			gridDualpipe.Dock = System.Windows.Forms.DockStyle.Fill;			
			gridFixedFix.Dock = System.Windows.Forms.DockStyle.Fill;
     			
			gridMultiphase.Visible = false;
			gridDualpipe.Visible = false;			
			gridFixedFix.Visible = false;			

			// The context menu is turned on for each grid. Its texts are set from
			// getGridContextLanguage each time a grid is built.
			gridMultiphase._ShowContextmenu = true;
			gridDualpipe._ShowContextmenu = true;			
			gridFixedFix._ShowContextmenu = true;			
		}
        		
		/// <summary>
		/// Stores the current grid's column layout in the user's settings and sends the user to the
		/// server. FOR_PIGS stores under the plain names and USED under the "_pigs" names, matching
		/// what buildGrid reads.
		/// </summary>
		private void saveGridSettings()
		{
			try
			{
				// Without a client object holder or a user, nothing is stored and nothing is sent.
				if(coh != null && coh.getUser() != null)
				{
					switch(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_Curve.FeedingType)
					{
						case CURVE_FEEDING_TYPE.BASIC_MIX:

							// The feeding type decides which grid's layout is read, even if a
							// different grid happens to be visible.
							gridSettings = this.gridDualpipe._getAllColumnSettings();

							// "###" is skipped, so a grid that returns it does not overwrite the
							// stored layout.
							if(gridSettings != null && gridSettings != "###")
							{
								if(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_Curve.Use == CURVE_USE.FOR_PIGS)
								{
									coh.getUser().Guisettings_curve_dual_pipe = gridSettings;
								}
								else
								{
									coh.getUser().Guisettings_curve_dual_pipe_pigs = gridSettings;
								}							
							}

							break;

						case CURVE_FEEDING_TYPE.BASIC_FIX:
							gridSettings = this.gridFixedFix._getAllColumnSettings();

							if(gridSettings != null && gridSettings != "###")
							{
								if(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_Curve.Use == CURVE_USE.FOR_PIGS)
								{
									coh.getUser().Guisettings_curve_fixed_mix = gridSettings;
								}
								else
								{
									coh.getUser().Guisettings_curve_fixed_mix_pigs = gridSettings;
								}							
							}
							break;
						case CURVE_FEEDING_TYPE.MULTI_PHASE:
							gridSettings = this.gridMultiphase._getAllColumnSettings();

							if(gridSettings != null && gridSettings != "###")
							{
								if(Lanrarex.Ixvario.UI.Util.EntityHolder.Instance.M_Curve.Use == CURVE_USE.FOR_PIGS)
								{
									coh.getUser().Guisettings_curve_multi_phase = gridSettings;
								}
								else
								{
									coh.getUser().Guisettings_curve_multi_phase_pigs = gridSettings;
								}							
							}
							break;
					}

					// The user is sent on every call, even when the layout was skipped or the
					// feeding type has no case above.
					this.sendChangedUserData(EntityType.User, coh.getUser(), Status.UPDATED);
				}				
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}
			}
		}

		/// <summary>
		/// Copies the curve's generator values into the text fields and records the curve as the
		/// last one seen. Any failure is swallowed and the fields keep their old text.
		/// </summary>
		private void setFields()
		{
			try
			{
                    
				if(entityHolder.M_Curve != null)
				{
					// lastSeenCurve is set before the text fields, so it is updated even if a
					// later field throws and the rest is skipped.
					entityHolder.lastSeenCurve = entityHolder.M_Curve.Id;
					txtName.Text = entityHolder.M_Curve.Name;
					// The "N" format adds group separators and the culture's default number of
					// decimals. For example, 1234.5 shows as 1,234.50 under en-US.
					txtStartWeight.Text = entityHolder.M_Curve.StartWeight_GUI.ToString("N");
					txtEndWeight.Text = entityHolder.M_Curve.EndWeight_GUI.ToString("N");				
					txtDailyWeightIncrease.Text = entityHolder.M_Curve.DailyWeight_GUI.ToString("N");				
					txtDaysBetweenPoints.Text = entityHolder.M_Curve.DaysBetweenPoints_GUI.ToString();
					cbBasicCurve.Text = entityHolder.M_Curve.BasicCurve_GUI.ToString();
				}	
			}
			catch(Exception)
			{
				//Catched because of the funny upgrade on the db. not good but needed for the upgrade.
			}
		}

		/// <summary>
		/// Sends the generator fields back to the curve asynchronously. Skipped while isEditing. If
		/// any field fails to parse, nothing is sent.
		/// </summary>
		private void saveFields()
		{
			try
			{			
				if(entityHolder.M_Curve != null && !isEditing)
				{
					// Double.Parse with its default styles accepts group separators, so the
					// 1,234.50 that setFields writes reads back as 1234.5 in the same culture.
					entityHolder.M_Curve.StartWeight_GUI = Double.Parse(txtStartWeight.Text.Trim());
					entityHolder.M_Curve.EndWeight_GUI = Double.Parse(txtEndWeight.Text.Trim());
					entityHolder.M_Curve.DailyWeight_GUI = Double.Parse(txtDailyWeightIncrease.Text.Trim());
					// Int32.Parse rejects decimals and separators, so days and basic curve must be
					// plain whole numbers. An empty basic curve throws here, and then nothing is
					// sent, unlike btnCalculateFields, which reads an empty basic curve as 0.
					entityHolder.M_Curve.DaysBetweenPoints_GUI = Int32.Parse(txtDaysBetweenPoints.Text.Trim());
					entityHolder.M_Curve.BasicCurve_GUI = Int32.Parse(cbBasicCurve.Text.Trim());

					// The values are written to M_Curve before the send. The result of this
					// asynchronous send is not checked here.
					this.sendAsyncChangedCurve(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
				}
			}
			catch(Exception)
			{
				//Catched because of the funny upgrade on the db. not good but needed for the upgrade.
			}
		}
		
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer Code
		//************************************************************************************************************************************************
		//      Designer Code      **********************************************************************************************************************
		//************************************************************************************************************************************************

		#region Init Component
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout cbBasicCurve_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbCurveType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbUnitQuantity_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbFeedingType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbCurveUse_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbCurveNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDaysBetweenPoints = new System.Windows.Forms.Label();
            this.txtEndWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtDailyWeightIncrease = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.btnCalculateFields = new System.Windows.Forms.Button();
            this.txtStartWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblStartWeight = new System.Windows.Forms.Label();
            this.lblEndWeight = new System.Windows.Forms.Label();
            this.lblDailyWeightIncrease = new System.Windows.Forms.Label();
            this.txtDaysBetweenPoints = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblBasicCurve = new System.Windows.Forms.Label();
            this.cbBasicCurve = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.cbCurveType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbUnitQuantity = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblCurveType = new System.Windows.Forms.Label();
            this.lblUnitQuantity = new System.Windows.Forms.Label();
            this.cbFeedingType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbCurveUse = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblFeedingType = new System.Windows.Forms.Label();
            this.lblCurveInUse = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblCurveNo = new System.Windows.Forms.Label();
            this.cbCurveNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chart1 = new Lanrarex.Ixvario.UI.Chart.Chart();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.gbTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 448);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 120);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.lblDaysBetweenPoints);
            this.groupBox1.Controls.Add(this.txtEndWeight);
            this.groupBox1.Controls.Add(this.txtDailyWeightIncrease);
            this.groupBox1.Controls.Add(this.btnCalculateFields);
            this.groupBox1.Controls.Add(this.txtStartWeight);
            this.groupBox1.Controls.Add(this.lblStartWeight);
            this.groupBox1.Controls.Add(this.lblEndWeight);
            this.groupBox1.Controls.Add(this.lblDailyWeightIncrease);
            this.groupBox1.Controls.Add(this.txtDaysBetweenPoints);
            this.groupBox1.Controls.Add(this.lblBasicCurve);
            this.groupBox1.Controls.Add(this.cbBasicCurve);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(592, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 112);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // lblDaysBetweenPoints
            // 
            this.lblDaysBetweenPoints.AutoSize = true;
            this.lblDaysBetweenPoints.Location = new System.Drawing.Point(176, 50);
            this.lblDaysBetweenPoints.Name = "lblDaysBetweenPoints";
            this.lblDaysBetweenPoints.Size = new System.Drawing.Size(109, 16);
            this.lblDaysBetweenPoints.TabIndex = 20;
            this.lblDaysBetweenPoints.Text = "Days between points";
            // 
            // txtEndWeight
            // 
            this.txtEndWeight.Location = new System.Drawing.Point(80, 48);
            this.txtEndWeight.MaxLength = 5;
            this.txtEndWeight.Name = "txtEndWeight";
            this.txtEndWeight.Size = new System.Drawing.Size(88, 20);
            this.txtEndWeight.TabIndex = 5;
            this.txtEndWeight.Text = "";
            this.txtEndWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartWeight_KeyPress);
            // 
            // txtDailyWeightIncrease
            // 
            this.txtDailyWeightIncrease.Location = new System.Drawing.Point(304, 16);
            this.txtDailyWeightIncrease.MaxLength = 6;
            this.txtDailyWeightIncrease.Name = "txtDailyWeightIncrease";
            this.txtDailyWeightIncrease.Size = new System.Drawing.Size(88, 20);
            this.txtDailyWeightIncrease.TabIndex = 7;
            this.txtDailyWeightIncrease.Text = "";
            this.txtDailyWeightIncrease.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDailyWeightIncrease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartWeight_KeyPress);
            // 
            // btnCalculateFields
            // 
            this.btnCalculateFields.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCalculateFields.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCalculateFields.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCalculateFields.Location = new System.Drawing.Point(200, 80);
            this.btnCalculateFields.Name = "btnCalculateFields";
            this.btnCalculateFields.Size = new System.Drawing.Size(147, 23);
            this.btnCalculateFields.TabIndex = 9;
            this.btnCalculateFields.Text = "Calculate points";
            this.btnCalculateFields.Click += new System.EventHandler(this.btnCalculateFields_Click);
            // 
            // txtStartWeight
            // 
            this.txtStartWeight.Location = new System.Drawing.Point(80, 16);
            this.txtStartWeight.MaxLength = 5;
            this.txtStartWeight.Name = "txtStartWeight";
            this.txtStartWeight.Size = new System.Drawing.Size(88, 20);
            this.txtStartWeight.TabIndex = 4;
            this.txtStartWeight.Text = "";
            this.txtStartWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartWeight_KeyPress);
            // 
            // lblStartWeight
            // 
            this.lblStartWeight.AutoSize = true;
            this.lblStartWeight.Location = new System.Drawing.Point(8, 18);
            this.lblStartWeight.Name = "lblStartWeight";
            this.lblStartWeight.Size = new System.Drawing.Size(64, 16);
            this.lblStartWeight.TabIndex = 15;
            this.lblStartWeight.Text = "Start weight";
            // 
            // lblEndWeight
            // 
            this.lblEndWeight.AutoSize = true;
            this.lblEndWeight.Location = new System.Drawing.Point(8, 50);
            this.lblEndWeight.Name = "lblEndWeight";
            this.lblEndWeight.Size = new System.Drawing.Size(60, 16);
            this.lblEndWeight.TabIndex = 16;
            this.lblEndWeight.Text = "End weight";
            // 
            // lblDailyWeightIncrease
            // 
            this.lblDailyWeightIncrease.AutoSize = true;
            this.lblDailyWeightIncrease.Location = new System.Drawing.Point(177, 18);
            this.lblDailyWeightIncrease.Name = "lblDailyWeightIncrease";
            this.lblDailyWeightIncrease.Size = new System.Drawing.Size(111, 16);
            this.lblDailyWeightIncrease.TabIndex = 17;
            this.lblDailyWeightIncrease.Text = "Daily weight increase";
            // 
            // txtDaysBetweenPoints
            // 
            this.txtDaysBetweenPoints.Location = new System.Drawing.Point(304, 48);
            this.txtDaysBetweenPoints.MaxLength = 3;
            this.txtDaysBetweenPoints.Name = "txtDaysBetweenPoints";
            this.txtDaysBetweenPoints.Size = new System.Drawing.Size(88, 20);
            this.txtDaysBetweenPoints.TabIndex = 8;
            this.txtDaysBetweenPoints.Text = "";
            this.txtDaysBetweenPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDaysBetweenPoints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartWeight_KeyPress);
            // 
            // lblBasicCurve
            // 
            this.lblBasicCurve.AutoSize = true;
            this.lblBasicCurve.Location = new System.Drawing.Point(8, 82);
            this.lblBasicCurve.Name = "lblBasicCurve";
            this.lblBasicCurve.Size = new System.Drawing.Size(63, 16);
            this.lblBasicCurve.TabIndex = 18;
            this.lblBasicCurve.Text = "Basic curve";
            // 
            // cbBasicCurve
            // 
            this.cbBasicCurve.BackColor = System.Drawing.SystemColors.Window;
            this.cbBasicCurve.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbBasicCurve.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbBasicCurve_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbBasicCurve.DesignTimeLayout = cbBasicCurve_DesignTimeLayout;
            this.cbBasicCurve.DisplayMember = "";
            this.cbBasicCurve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbBasicCurve.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbBasicCurve.Location = new System.Drawing.Point(80, 80);
            this.cbBasicCurve.Name = "cbBasicCurve";
            this.cbBasicCurve.Size = new System.Drawing.Size(88, 20);
            this.cbBasicCurve.TabIndex = 6;
            this.cbBasicCurve.ValueMember = "";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.cbCurveType);
            this.groupBox2.Controls.Add(this.cbUnitQuantity);
            this.groupBox2.Controls.Add(this.lblCurveType);
            this.groupBox2.Controls.Add(this.lblUnitQuantity);
            this.groupBox2.Controls.Add(this.cbFeedingType);
            this.groupBox2.Controls.Add(this.cbCurveUse);
            this.groupBox2.Controls.Add(this.lblFeedingType);
            this.groupBox2.Controls.Add(this.lblCurveInUse);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(8, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 112);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(8, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cbCurveType
            // 
            this.cbCurveType.BackColor = System.Drawing.SystemColors.Window;
            this.cbCurveType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCurveType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCurveType_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbCurveType.DesignTimeLayout = cbCurveType_DesignTimeLayout;
            this.cbCurveType.DisplayMember = "";
            this.cbCurveType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCurveType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCurveType.Location = new System.Drawing.Point(208, 80);
            this.cbCurveType.Name = "cbCurveType";
            this.cbCurveType.Size = new System.Drawing.Size(104, 20);
            this.cbCurveType.TabIndex = 2;
            this.cbCurveType.ValueMember = "";
            this.cbCurveType.TextChanged += new System.EventHandler(this.cbCurveType_TextChanged);
            // 
            // cbUnitQuantity
            // 
            this.cbUnitQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.cbUnitQuantity.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbUnitQuantity.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbUnitQuantity_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbUnitQuantity.DesignTimeLayout = cbUnitQuantity_DesignTimeLayout;
            this.cbUnitQuantity.DisplayMember = "";
            this.cbUnitQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbUnitQuantity.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbUnitQuantity.Location = new System.Drawing.Point(208, 48);
            this.cbUnitQuantity.Name = "cbUnitQuantity";
            this.cbUnitQuantity.Size = new System.Drawing.Size(104, 20);
            this.cbUnitQuantity.TabIndex = 1;
            this.cbUnitQuantity.ValueMember = "";
            this.cbUnitQuantity.TextChanged += new System.EventHandler(this.cbUnitQuantity_TextChanged);
            // 
            // lblCurveType
            // 
            this.lblCurveType.AutoSize = true;
            this.lblCurveType.Location = new System.Drawing.Point(96, 82);
            this.lblCurveType.Name = "lblCurveType";
            this.lblCurveType.Size = new System.Drawing.Size(59, 16);
            this.lblCurveType.TabIndex = 2;
            this.lblCurveType.Text = "Curve type";
            // 
            // lblUnitQuantity
            // 
            this.lblUnitQuantity.AutoSize = true;
            this.lblUnitQuantity.Location = new System.Drawing.Point(96, 50);
            this.lblUnitQuantity.Name = "lblUnitQuantity";
            this.lblUnitQuantity.Size = new System.Drawing.Size(83, 16);
            this.lblUnitQuantity.TabIndex = 3;
            this.lblUnitQuantity.Text = "Unit for quantity";
            // 
            // cbFeedingType
            // 
            this.cbFeedingType.BackColor = System.Drawing.SystemColors.Window;
            this.cbFeedingType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbFeedingType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbFeedingType_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbFeedingType.DesignTimeLayout = cbFeedingType_DesignTimeLayout;
            this.cbFeedingType.DisplayMember = "";
            this.cbFeedingType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbFeedingType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbFeedingType.Location = new System.Drawing.Point(408, 80);
            this.cbFeedingType.Name = "cbFeedingType";
            this.cbFeedingType.Size = new System.Drawing.Size(144, 20);
            this.cbFeedingType.TabIndex = 4;
            this.cbFeedingType.ValueMember = "";
            this.cbFeedingType.TextChanged += new System.EventHandler(this.cbFeedingType_TextChanged);
            // 
            // cbCurveUse
            // 
            this.cbCurveUse.BackColor = System.Drawing.SystemColors.Window;
            this.cbCurveUse.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCurveUse.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCurveUse_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbCurveUse.DesignTimeLayout = cbCurveUse_DesignTimeLayout;
            this.cbCurveUse.DisplayMember = "";
            this.cbCurveUse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCurveUse.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCurveUse.Location = new System.Drawing.Point(408, 48);
            this.cbCurveUse.Name = "cbCurveUse";
            this.cbCurveUse.Size = new System.Drawing.Size(144, 20);
            this.cbCurveUse.TabIndex = 3;
            this.cbCurveUse.ValueMember = "";
            this.cbCurveUse.TextChanged += new System.EventHandler(this.cbCurveUse_TextChanged);
            // 
            // lblFeedingType
            // 
            this.lblFeedingType.AutoSize = true;
            this.lblFeedingType.Location = new System.Drawing.Point(320, 82);
            this.lblFeedingType.Name = "lblFeedingType";
            this.lblFeedingType.Size = new System.Drawing.Size(70, 16);
            this.lblFeedingType.TabIndex = 7;
            this.lblFeedingType.Text = "Feeding type";
            // 
            // lblCurveInUse
            // 
            this.lblCurveInUse.AutoSize = true;
            this.lblCurveInUse.Location = new System.Drawing.Point(320, 50);
            this.lblCurveInUse.Name = "lblCurveInUse";
            this.lblCurveInUse.Size = new System.Drawing.Size(56, 16);
            this.lblCurveInUse.TabIndex = 6;
            this.lblCurveInUse.Text = "Curve use";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.Controls.Add(this.gbTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1008, 48);
            this.pnlTop.TabIndex = 2;
            // 
            // gbTop
            // 
            this.gbTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbTop.Controls.Add(this.txtName);
            this.gbTop.Controls.Add(this.lblCurveNo);
            this.gbTop.Controls.Add(this.cbCurveNo);
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbTop.Location = new System.Drawing.Point(0, 0);
            this.gbTop.Name = "gbTop";
            this.gbTop.Size = new System.Drawing.Size(1008, 48);
            this.gbTop.TabIndex = 0;
            this.gbTop.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(208, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(208, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "";
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            // 
            // lblCurveNo
            // 
            this.lblCurveNo.AutoSize = true;
            this.lblCurveNo.Location = new System.Drawing.Point(8, 18);
            this.lblCurveNo.Name = "lblCurveNo";
            this.lblCurveNo.Size = new System.Drawing.Size(34, 16);
            this.lblCurveNo.TabIndex = 0;
            this.lblCurveNo.Text = "Curve";
            // 
            // cbCurveNo
            // 
            this.cbCurveNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbCurveNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbCurveNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbCurveNo_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /></RootTable><WatermarkImage /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><ScrollBars>Vertical</ScrollBars></GridEXLayoutData>";
            this.cbCurveNo.DesignTimeLayout = cbCurveNo_DesignTimeLayout;
            this.cbCurveNo.DisplayMember = "";
            this.cbCurveNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbCurveNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.cbCurveNo.Location = new System.Drawing.Point(128, 16);
            this.cbCurveNo.Name = "cbCurveNo";
            this.cbCurveNo.Size = new System.Drawing.Size(64, 20);
            this.cbCurveNo.TabIndex = 0;
            this.cbCurveNo.ValueMember = "";
            this.cbCurveNo.TextChanged += new System.EventHandler(this.cbCurveNo_TextChanged_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1008, 400);
            this.panel2.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(596, 400);
            this.panel4.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(596, 400);
            this.panel5.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(596, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(12, 400);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.chart1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(608, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 400);
            this.panel3.TabIndex = 0;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(400, 400);
            this.chart1.TabIndex = 0;
            this.chart1.TabStop = false;
            // 
            // CurvesCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "CurvesCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1008, 568);
            this.Tag = "";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.gbTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, "Kurver.htm" );			
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unsubscribes first and then hides. The hide raises OnVisibleChanged, which saves
				// the layout and fields and removes the global event handlers.
				unsubscribeFromEntity();
				this.Hide();
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}	
		}

		/// <summary>
		/// Generates the points from start weight, end weight, daily gain and days between points.
		/// The fields are checked in that order, and only the first bad one is marked red and
		/// focused.
		/// </summary>
		private void btnCalculateFields_Click(object sender, System.EventArgs e)
		{
			try
			{
				// All four fields go back to white first, so a red mark from an earlier failed
				// attempt is cleared.
				txtStartWeight.BackColor = System.Drawing.Color.White;
				txtEndWeight.BackColor = System.Drawing.Color.White;
				txtDailyWeightIncrease.BackColor = System.Drawing.Color.White;
				txtDaysBetweenPoints.BackColor = System.Drawing.Color.White;
    
				// Redraws first so the chart shows the current state even when validation fails
				// below.
				prepareCurve();

				double startWeight = 0;
				double endWeight = 0; 
				double extraWeight = 0; 
				int days = 0; 
				int basicCurve = 0;
				int curveNo = 0;
				bool succeed = true;
				int errorCode = -1;
    
				if(cbBasicCurve.Text != null)
				{
					// An empty basic curve means 0. Other text must parse as an integer, or the
					// outer catch reports the error.
					if(cbBasicCurve.Text == "")
					{
						basicCurve = 0;
					}
					else
					{
						basicCurve = Int32.Parse(cbBasicCurve.Text);
					}
				}
				else
				{
					basicCurve = 0;
				}

				if(cbCurveNo.Text != null)
				{
				// The curve number must parse. An empty selector throws here and is reported by
				// the outer catch.
				curveNo = Int32.Parse(cbCurveNo.Text);
				}

				// succeed starts true, so the start weight is always parsed. Each later field is
				// parsed only if all earlier ones succeeded.
				if(succeed)
				{
					try
					{
						// Each field reports only its own message. With both start weight and end
						// weight invalid, only the start weight message appears and only that box
						// turns red.
						startWeight = Double.Parse(txtStartWeight.Text.Trim());        
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
						errorCode = 1;
						succeed = false;						
                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CBN_INVALID_START_WEIGHT, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				if(succeed)
				{
					try
					{
						endWeight = Double.Parse(txtEndWeight.Text.Trim());
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
						errorCode = 2;
						succeed = false;
                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CBN_INVALID_END_WEIGHT, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				if(succeed)
				{
					try
					{
						extraWeight = Double.Parse(txtDailyWeightIncrease.Text.Trim());
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
						errorCode = 3;
						succeed = false;
                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CBN_INVALID_DAILY_WEIGHT, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				if(succeed)
				{
					try
					{
						days = Int32.Parse(txtDaysBetweenPoints.Text.Trim());
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
						errorCode = 4;
						succeed = false;
                        MessageBox.Show(coh.getConstText(CLIENT_LANGUAGE.CBN_INVALID_DAYS_BETWEEN_POINTS, coh.getUser().Language), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

				if(!succeed)
				{
					// errorCode chooses the field to mark. It stays -1 when every parse succeeds,
					// and then this branch is not reached.
					switch(errorCode)
					{
						case 1:
							txtStartWeight.BackColor = System.Drawing.Color.Red;
							txtStartWeight.Focus();
							break;
						case 2:
							txtEndWeight.BackColor = System.Drawing.Color.Red;
							txtEndWeight.Focus();
							break;
						case 3:
							txtDailyWeightIncrease.BackColor = System.Drawing.Color.Red;
							txtDailyWeightIncrease.Focus();
							break;
						case 4:
							txtDaysBetweenPoints.BackColor = System.Drawing.Color.Red;
							txtDaysBetweenPoints.Focus();
							break;                        
					}
				}
				else
				{                
					// On success the server returns the whole curve with its new points. The
					// lists, grid and chart are rebuilt from it, and the generator values are
					// saved last.
					Result r = coh.gompertz(startWeight, endWeight, extraWeight, days, basicCurve, curveNo);
                    
					// A failed calculation leaves the curve, grid and chart as they were and only
					// shows the translated error.
					if(r.Succeed)
					{
						entityHolder.M_Curve = (Curve)r.EntityObject;
						
						buildComboWithoutSettingsValue();
						// buildGrid rebinds the visible grid to M_CurvePointList_Adv after the
						// returned curve is stored, and prepareCurve then draws from that list.
						buildGrid();
						prepareCurve();
						// saveFields sends the generator values just used for the calculation,
						// unless isEditing is set.
						saveFields();
					}
					else
					{							
						MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			catch(Exception ex)
			{
				if(ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				}				
			}	
		}
		#endregion

		private void txtName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			onKeyUpTextBox(sender, e);
		}

		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			onValidatingTextBox(sender, e);
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Any change sets the flag, including one made by setFields from code. initControl,
			// setData and the selector handler clear it in their finally blocks, so a load is not
			// sent as an edit.
			globalTextChanged = true;
		}
		
		/// <summary>
		/// Sends a changed curve name to the server. It acts only when the text has changed since
		/// the last validation. Clearing the name asks for confirmation first, and a "no" restores
		/// the old name. Either key or cancel arguments may be null.
		/// </summary>
		private void validateTextBox(object sender, System.Windows.Forms.KeyEventArgs e, System.ComponentModel.CancelEventArgs cancelEventArgs)
		{
			lock(entityHolder.M_CurveList)
			{
				lock(entityHolder.M_Curve)
				{
					// Without a pending change, both Enter and a lost focus do nothing. Pressing
					// Enter and then leaving the box therefore sends the name only once.
					if(globalTextChanged)
					{
						try
						{
							// Only the name box is handled. Other AdvTextBox controls, such as a
							// generator field committed from outside, fall through and only clear
							// the flag.
							if(((AdvTextBox)sender).Name == txtName.Name)
							{
								// A blank name is sent only after the user confirms the delete
								// prompt.
								if(((AdvTextBox)sender).Text.Trim().Length == 0 && new SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.DIALOG_CURVE_DELETE_HEADER,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language), coh.getConstText(CLIENT_LANGUAGE.DIALOG_CURVE_DELETE,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != DialogResult.Yes)
								{
									// The return still runs the finally block, so the flag is
									// cleared and the restored text is not sent on the next Enter.
									this.txtName.Undo();
									this.txtName.ClearUndo();
									return;
								}
								
								// The text is sent as typed, without Trim, so leading and trailing
								// spaces reach the server.
								entityHolder.M_Curve.Name = ((AdvTextBox)sender).Text; 
                        
								Result r = coh.sendChangedEntity(EntityType.Curve, entityHolder.M_Curve, Status.UPDATED);
                    
								if(r.Succeed)
								{
									entityHolder.M_Curve = (Curve)r.EntityObject;
									// Only the curve lists are reloaded. The chart and grid are
									// not redrawn for a name change.
									buildComboWithoutSettingsValue();
								}
								else
								{
									// On rejection the box goes back to the previous text and the
									// undo buffer is cleared so the old text is not restored
									// twice.
									this.txtName.Undo();
									this.txtName.ClearUndo();
									MessageBox.Show(Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getTranslatedErrorCode(r),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
						}
						catch(Exception ex)
						{
							if(ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
							}
							else if(ex.InnerException != null && ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);				
							}
							else
							{
								GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
								MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);				
							}				
						}
						finally
						{
							globalTextChanged = false;
						}
					}
				}
			}
		}
		
		private void onKeyUpTextBox(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys.Enter and Keys.Return have the same value, so this reacts to the Enter key in
			// either case.
			if((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return))
			{
				validateTextBox(sender, e, null);
			}
		}	

		private void onValidatingTextBox(object sender, System.ComponentModel.CancelEventArgs e)
		{
			validateTextBox(sender, null, e);
		}

		/// <summary>
		/// Used by all four generator fields. Keys not in allowedKeyPress are swallowed.
		/// </summary>
		private void txtStartWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting Handled stops the character from being inserted. Backspace and other control
			// characters are blocked as well unless allowedKeyPress contains them.
			if(!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Til å fange opp commitdelegaten fra programmets central
		/// </summary>
		private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
		{
			// Commit requests meant for other screens return at once.
			if(type != COMMIT_ANY_ACTIVE_CONTROL_TYPE.CURVE)
				return;

			if(this.ActiveControl != null)
			{
				// Only text boxes are committed. A grid cell or combo that holds focus is left as
				// it is.
				if(this.ActiveControl is AdvTextBox)
				{
					validateTextBox(this.ActiveControl, null, null);
				}
			}
		}

	}
}
