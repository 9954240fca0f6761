/*
 * Edits one strategy program line in a Windows Forms panel: setData loads the line into seven
 * number boxes, a time picker, a checkbox and seven combos, and each later user change is handed
 * for validation to the enclosing ProgramProcessesCC four parent levels up, or to base-class
 * setters. Two inherited flags coordinate this. isEditing is held true while code fills controls,
 * so the change handlers ignore those changes, and globalTextChanged marks a typed edit that Enter
 * or leaving the box then sends. Four combos list the steps of the program process fetched through
 * coh, so setData must run before the panel is used. Strategy_Paint enables or disables the mix
 * combo and the intake distribution box to match the intake-mix choice.
 */
using System;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// Members used here but not declared in this class, such as coh, helpProvider1, isEditing,
	/// globalTextChanged, allowedKeyPress, scaleNoList and the setSuper and set helper methods,
	/// come from SuperProgramLine, so their state is shared with that base.
	/// </summary>
	public class Strategy : SuperProgramLine
	{
		#region Private fields
		
		private System.Windows.Forms.Panel	pnlProgramLineCC;
		private System.Windows.Forms.Label	lbl3;
		private System.Windows.Forms.Label	lbl2;
		private System.Windows.Forms.Label	lblScaleNo;
		private System.Windows.Forms.Label	lbl1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		/// <summary>
		/// The line being edited. Nothing in this class writes to its properties: the controls only
		/// display it, and changes are passed on through the parent's validate methods and the
		/// base-class setters instead.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy	strategy;
		private ArrayList mixAL = new ArrayList();
		/// <summary>
		/// This list and the next four are each the data source of one combo. The builders clear
		/// and refill them on every setData, so a second load replaces the entries rather than
		/// adding to them.
		/// </summary>
		private ArrayList strategyPeriodEndAL = new ArrayList();
		private ArrayList directDistributionAL = new ArrayList();
		private ArrayList intakeNecessaryAL = new ArrayList();
		private ArrayList pausePeriodAL = new ArrayList();
		private ArrayList mixIntakeTypeAL = new ArrayList();
		private System.Windows.Forms.Label lblMaxDistInPercentOfDailyQuan;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lblPortionQuanInPercentOfDailyQuan;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lnl9;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lbl13;
		private System.Windows.Forms.Label lbl14;
		private System.Windows.Forms.Label lbl15;
		private System.Windows.Forms.Label lblIntakeDistNo;
		private System.Windows.Forms.Label lblStrategyFromPenNo;
		private System.Windows.Forms.Label lblMix;
		private System.Windows.Forms.Label lblStrategyToPenNo;
		private System.Windows.Forms.Label lblTimeOfLastIntake;
		private System.Windows.Forms.Label lblSmallestDistQuanInKgForStartUp;
		private System.Windows.Forms.Label lblMaxWaitTimeInMinBeforeDist;
		private System.Windows.Forms.Label lblSstrategyPeriodEnd;
		private System.Windows.Forms.Label lblIntakeNecessary;
		private System.Windows.Forms.Label lblDirectDistribution;
		private System.Windows.Forms.Label lblPausePeriod;
		private System.Windows.Forms.DateTimePicker dtpTimeOfLastIntakeStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtPortionQuanInPercentOfDailyQuanStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxDistInPercentOfDailyQuanStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtIntakeDistNoStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtStrategyFromPenNoStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtStrategyToPenNoStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtSmallestDistQuanInKgForStartUpStrategy;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxWaitTimeInMinBeforeDistStrategy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixStrategy;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblL;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbStrategyPeriodEndStrategy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeNecessaryStrategy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDirectDistributionStrategy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPausePeriodStrategy;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbIntakeMixStrategy;
		private System.Windows.Forms.Label lblIntakeMix;
		/// <summary>
		/// Stays null until a setData call loads the program process successfully, and nothing here
		/// clears it afterwards. A failed later load therefore leaves the earlier process's steps
		/// in the four step-link combos.
		/// </summary>
		private PDBServer.BusinessEntities.ProgramProcess pp;
		private System.Windows.Forms.Label lbl16;
		private System.Windows.Forms.Label lblSimpleCheck;
		public System.Windows.Forms.CheckBox chbSimpleCheck;
		#endregion
		
		#region Constructors/destructors
		/// <summary>
		/// Constructor
		/// </summary>
		public Strategy()
		{
			// Only creates the controls and wires their handlers. Every combo stays empty and
			// every box blank until setData is called.
			InitializeComponent();
		}
		#endregion
	
		#region Public methods
		/// <summary>
		/// Method to set this object
		/// </summary>
		/// <param name="programLine">An Strategy</param>
		public void setData(PDBServer.BusinessEntities.Strategy programLine)
		{
			try
			{
				setupHelpProvider();
				
				// isEditing stays true for the whole load, so every combo value, text and picker
				// value set below is ignored by the change handlers. The finally block clears it
				// together with globalTextChanged, so nothing set while loading counts as a
				// pending user edit.
				this.isEditing = true;
				
				this.strategy = programLine;
				// The header text is looked up by constant P139 in the current user's language,
				// replacing the designer text.
				this.lblL.Text = coh.getConstText(CLIENT_LANGUAGE.P139, coh.getUser().Language);
				
				// Get the ProgramProcess object
				PDBServer.BusinessEntities.Result result = coh.getProgramProcess(this.strategy.FK_ProgramProcess_Number);
				// If the program process cannot be loaded, pp stays null (or keeps the value from
				// an earlier setData call). The four step-link builders below lock
				// pp.ProgramLineHT, so with a null pp each of them throws and shows its own error,
				// leaving those combos unfilled.
				if (result != null && result.Succeed)
				{
					// If EntityObject is not a ProgramProcess, this cast throws
					// InvalidCastException and control jumps to the catch below. None of the later
					// builders or setFields then run, and the controls keep what they showed
					// before.
					this.pp = (PDBServer.BusinessEntities.ProgramProcess) result.EntityObject;
				}
				else
				{
					// result may be null here, and that null is passed on to
					// getTranslatedErrorCode.
					MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Order matters: the scale and agitator values from the base class are set before
				// the combos are built, and buildMixIntakeType runs before the mix combo so the
				// intake-mix selection already exists. Each build method catches its own
				// exceptions, so one failing combo does not stop the rest from loading.
				this.setupDateTimePicker();
				this.setSuperAgitatorSpeed();
				this.setSuperScaleNo();
				this.buildMixIntakeType();
				this.buildScaleCombo();
				this.buildMixCombo();
				this.buildAgitatorSpeedCombo();
				this.buildStrategyPeriodEnd();
				this.buildDirectDistribution();
				this.buildIntakeNecessary();
				this.buildPausePeriod();
				// setFields runs last. Its text assignments fire TextChanged, which sets
				// globalTextChanged, but the finally block clears that flag again.
				this.setFields();
			}
			catch (System.Exception ex)
			{
				// Exceptions reach here from steps that do not catch their own, such as
				// getProgramProcess, the cast and setupDateTimePicker. For example, a null
				// programLine fails when FK_ProgramProcess_Number is read, and every later step is
				// skipped, though the finally still resets both flags.
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					// The log gets the message and the stack trace, while the user sees only the
					// message.
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				this.isEditing = false;
				this.globalTextChanged = false;
			}
		}
		#endregion
		
		#region Private methods
		private void setupDateTimePicker()
		{
			this.dtpTimeOfLastIntakeStrategy.Format = DateTimePickerFormat.Custom;
			// Only hour and minute are shown, in 24-hour form: 14:05 appears as "14 : 05". The
			// date part of the value is kept but not displayed.
			this.dtpTimeOfLastIntakeStrategy.CustomFormat = "HH : mm";

			// DateTimePicker throws when Value is outside MinDate..MaxDate, so an out-of-range
			// stored time is replaced by midnight of a fixed date. Only the time part is shown,
			// through the "HH : mm" format.
			if (this.strategy.TimeOfLastIntake < this.dtpTimeOfLastIntakeStrategy.MinDate || this.strategy.TimeOfLastIntake > this.dtpTimeOfLastIntakeStrategy.MaxDate)
			{
				// For example, a TimeOfLastIntake of DateTime.MinValue (year 1) is below the
				// picker's default MinDate of 1 January 1753, so it is shown as 00 : 00.
				DateTime now = new DateTime (2003, 1, 1, 0, 0, 0, 0);
				this.dtpTimeOfLastIntakeStrategy.Value = now;
			}
			else
			{
				// Setting Value fires ValueChanged, which sets globalTextChanged. setData's
				// finally clears the flag again, so a loaded time is not taken for a user edit.
				this.dtpTimeOfLastIntakeStrategy.Value = this.strategy.TimeOfLastIntake;
			}
		}
		
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		/// <summary>
		/// Fills the intake-mix combo with three fixed choices, keyed by INTAKE_MIX 0, 1 and 2,
		/// with translated captions.
		/// </summary>
		private void buildMixIntakeType()
		{
			try
			{
				// Cleared first, so a repeated setData does not list the three choices twice.
				mixIntakeTypeAL.Clear();

				// List order is drop-down order. The keys are cast from 0, 1 and 2, and
				// Strategy_Paint compares them by their enum names.
				mixIntakeTypeAL.Add(new DictionaryEntry((INTAKE_MIX) 0, coh.getConstText(CLIENT_LANGUAGE.P612, coh.getUser().Language)));
				mixIntakeTypeAL.Add(new DictionaryEntry((INTAKE_MIX) 1, coh.getConstText(CLIENT_LANGUAGE.P613, coh.getUser().Language)));
				mixIntakeTypeAL.Add(new DictionaryEntry((INTAKE_MIX) 2, coh.getConstText(CLIENT_LANGUAGE.P615, coh.getUser().Language)));

				this.cbIntakeMixStrategy.DropDownList.DataSource = this.mixIntakeTypeAL;
				this.cbIntakeMixStrategy.DropDownList.DisplayMember = "Value";
				// ValueMember is "Value", so the combo's value is the translated caption, not the
				// enum key. Strategy_Paint therefore maps the caption back to its key.
				this.cbIntakeMixStrategy.DropDownList.ValueMember = "Value";
				// The column lookups that follow depend on this having built both columns from the
				// entries bound just above, so it must come after DataSource is set.
				this.cbIntakeMixStrategy.DropDownList.RetrieveStructure();
				// Column 1 is the caption and column 0 the key; only the caption is shown, at the
				// full width of the combo.
				this.cbIntakeMixStrategy.DropDownList.Columns[1].Width = this.cbIntakeMixStrategy.Width;
				this.cbIntakeMixStrategy.DropDownList.Columns[0].Visible = false;

				// Reads back the list just bound, which is mixIntakeTypeAL.
				ArrayList dataSource = (ArrayList) this.cbIntakeMixStrategy.DropDownList.DataSource;

				for (int i = 0; i < dataSource.Count; i++)
				{
					DictionaryEntry model = (DictionaryEntry) dataSource[i];
					
					// Match is by the enum's ToString text, so a stored IntakeMix outside 0..2
					// selects nothing and the combo stays empty.
					if (this.strategy.IntakeMix.ToString() == model.Key.ToString())
					{
						// Setting Value fires TextChanged, but isEditing is still true from
						// setData, so cbMixStrategy_TextChanged ignores it and neither
						// Strategy_Paint nor the parent runs from here.
						this.cbIntakeMixStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbIntakeMixStrategy.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				// Each builder reports its own error and returns normally, so setData goes on with
				// the next combo.
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// scaleNoList comes from the base class, which setSuperScaleNo is expected to fill first.
		/// Here the value member is the key, and the loop below writes the Key of the matching
		/// entry into the combo.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				this.cbScaleNo.DropDownList.DataSource = this.scaleNoList;
                this.cbScaleNo.DropDownList.DisplayMember = "Value";
                // Unlike the intake-mix combo, the scale combo's value is the Key. Writing Value
                // below therefore selects by scale id while the caption is shown.
                this.cbScaleNo.DropDownList.ValueMember = "Key";
                this.cbScaleNo.DropDownList.RetrieveStructure();
                this.cbScaleNo.DropDownList.Columns[1].Width = this.cbScaleNo.Width;
                this.cbScaleNo.DropDownList.Columns[0].Visible = false;

                ArrayList dataSource2 = (ArrayList)this.cbScaleNo.DropDownList.DataSource;

                for (int i = 0; i < dataSource2.Count; i++)
                {
                    DictionaryEntry model = (DictionaryEntry)dataSource2[i];

                    // Appending an empty string turns the key into text, and a null key gives an
                    // empty string instead of throwing. Example: ScaleId 2 matches a key of 2
                    // whether it is stored as a number or as "2".
                    if (this.strategy.ScaleId.ToString() == model.Key + "")
                    {
                        // With no match, the combo stays as it was. On the first load that is no
                        // selection, from SelectedIndex -1 set in the designer.
                        this.cbScaleNo.Value = ((DictionaryEntry)((ArrayList)this.cbScaleNo.DataSource)[i]).Key;
                        break;
                    }
                }
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Lists the defined mixes. When there are none, a single "0" entry is added so the
		/// dropdown always has a row and a stored mix of 0 can still be selected. The Add goes into
		/// the list returned by EntityHolder, so it changes that object.
		/// </summary>
		private void buildMixCombo()
		{
			try
			{
				ArrayList al = new ArrayList();
				ArrayList dataSource = EntityHolder.Instance.getMixesDef();
				
				// Example: with no mixes defined, the list gets the single entry ("0", "0"), and a
				// Mix whose text is "0" then matches it in the loop below.
				if (dataSource.Count == 0)
				{
					dataSource.Add(new DictionaryEntry("0", "0"));
				}

				this.cbMixStrategy.DropDownList.DataSource = dataSource;
				// Key is used both for display and as value, so the mix number shows in the box.
				// Both columns are auto-sized and stay visible in the open drop-down.
				this.cbMixStrategy.DropDownList.DisplayMember = "Key";
				this.cbMixStrategy.DropDownList.ValueMember = "Key";
				((Janus.Windows.GridEX.GridEX)this.cbMixStrategy.DropDownList).RetrieveStructure();
				this.cbMixStrategy.DropDownList.Columns[1].AutoSize();
				this.cbMixStrategy.DropDownList.Columns[0].AutoSize();

				al = (ArrayList) this.cbMixStrategy.DropDownList.DataSource;

				for (int i = 0; i < al.Count; i++)
				{
                    DictionaryEntry model = (DictionaryEntry) al[i];

					// Matching is by text, so a stored Mix that is not in the list leaves the
					// combo unchanged.
					if (this.strategy.Mix.ToString() == model.Key.ToString())
					{
						this.cbMixStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbMixStrategy.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Lists every step of the program process in step-number order, each paired with its type
		/// caption, as the choices for the step that ends the strategy period. Steps whose type has
		/// no caption in programLineTypesForGridCell are left out.
		/// </summary>
		private void buildStrategyPeriodEnd()
		{
			try
			{
				this.strategyPeriodEndAL.Clear();

				// Copying into a SortedList orders the steps by key, and holds the source lock
				// only while copying. Duplicate keys cannot occur because the source is itself
				// keyed.
				SortedList sl = new SortedList();
                
				lock(this.pp.ProgramLineHT.SyncRoot)
				{
					foreach (DictionaryEntry de in this.pp.ProgramLineHT)
					{
						// SortedList orders by comparing keys, so the keys must all be of one
						// comparable type. Integer keys 1, 2, 10 sort in that order, while string
						// keys "1", "10", "2" sort as text. Mixed key types throw, and the catch
						// below reports it.
						sl.Add(de.Key, de.Value);
					}
				}

				lock(sl.SyncRoot)
				{
					foreach (DictionaryEntry de in sl)
					{
						ProgramLine pl = (ProgramLine) de.Value;

						// The caption table is locked for each step and scanned from its start.
						// The first entry whose key text equals the step's type text supplies the
						// caption.
						lock(GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							foreach (DictionaryEntry de2 in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if (de2.Key.ToString() == pl.Type.ToString())
								{
									// Example: step 4, whose type has a caption, becomes the entry
									// ("4", caption). The combo key is the step number, not the
									// key the step had in ProgramLineHT.
									this.strategyPeriodEndAL.Add(new DictionaryEntry(pl.StepNumber.ToString(), de2.Value.ToString()));
									break;
								}
							}
						}
					}
				}

				this.cbStrategyPeriodEndStrategy.DropDownList.DataSource = this.strategyPeriodEndAL;
				// Both display and value are the step-number text. The caption is visible only as
				// the second column of the open drop-down.
				this.cbStrategyPeriodEndStrategy.DropDownList.DisplayMember = "Key";
				this.cbStrategyPeriodEndStrategy.DropDownList.ValueMember = "Key";
				((Janus.Windows.GridEX.GridEX)this.cbStrategyPeriodEndStrategy.DropDownList).RetrieveStructure();
				this.cbStrategyPeriodEndStrategy.DropDownList.Columns[1].AutoSize();
				this.cbStrategyPeriodEndStrategy.DropDownList.Columns[0].AutoSize();

				// 0 means no linked step. The combo is set to "0" directly because the step list
				// need not contain such a key.
				if (this.strategy.StrategyPeriodEnd == 0)
				{
					this.cbStrategyPeriodEndStrategy.Value = "0";
				}
				else
				{
					ArrayList al = (ArrayList) this.cbStrategyPeriodEndStrategy.DropDownList.DataSource;

					for (int i = 0; i < al.Count; i++)
					{
						DictionaryEntry model = (DictionaryEntry) al[i];

						// A stored step number that no longer exists in the program selects
						// nothing, and the combo keeps the value it had before.
						if (this.strategy.StrategyPeriodEnd.ToString() == model.Key.ToString())
						{
							this.cbStrategyPeriodEndStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbStrategyPeriodEndStrategy.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same step list as buildStrategyPeriodEnd, built into its own list so each combo has a
		/// separate data source. 0 again means no link.
		/// </summary>
		private void buildIntakeNecessary()
		{
			try
			{
				// Built just like buildStrategyPeriodEnd, with the same sorting, caption lookup
				// and 0 rule. A change to one of the four step-link builders should be repeated in
				// the others to keep the combos alike.
				this.intakeNecessaryAL.Clear();

				// A new SortedList is built on each call, so steps added to the process since the
				// last load appear after the next setData.
				SortedList sl = new SortedList();
                
				lock(this.pp.ProgramLineHT.SyncRoot)
				{
					foreach (DictionaryEntry de in this.pp.ProgramLineHT)
					{
						sl.Add(de.Key, de.Value);
					}
				}

				lock(sl.SyncRoot)
				{
					foreach (DictionaryEntry de in sl)
					{
						ProgramLine pl = (ProgramLine) de.Value;

						lock(GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							foreach (DictionaryEntry de2 in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if (de2.Key.ToString() == pl.Type.ToString())
								{
									this.intakeNecessaryAL.Add(new DictionaryEntry(pl.StepNumber.ToString(), de2.Value.ToString()));
									break;
								}
							}
						}
					}
				}

				this.cbIntakeNecessaryStrategy.DropDownList.DataSource = this.intakeNecessaryAL;
				this.cbIntakeNecessaryStrategy.DropDownList.DisplayMember = "Key";
				this.cbIntakeNecessaryStrategy.DropDownList.ValueMember = "Key";
				((Janus.Windows.GridEX.GridEX)this.cbIntakeNecessaryStrategy.DropDownList).RetrieveStructure();
				this.cbIntakeNecessaryStrategy.DropDownList.Columns[1].AutoSize();
				this.cbIntakeNecessaryStrategy.DropDownList.Columns[0].AutoSize();

				// Example: an IntakeNecessary of 0 shows "0" even though no step has number 0. An
				// IntakeNecessary of 7 selects step 7 only if that step exists.
				if (this.strategy.IntakeNecessary == 0)
				{
					this.cbIntakeNecessaryStrategy.Value = "0";
				}
				else
				{
					ArrayList al = (ArrayList) this.cbIntakeNecessaryStrategy.DropDownList.DataSource;

					for (int i = 0; i < al.Count; i++)
					{
						DictionaryEntry model = (DictionaryEntry) al[i];

						if (this.strategy.IntakeNecessary.ToString() == model.Key.ToString())
						{
							this.cbIntakeNecessaryStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbIntakeNecessaryStrategy.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same step list as buildStrategyPeriodEnd, for the direct-distribution link. 0 means no
		/// link.
		/// </summary>
		private void buildDirectDistribution()
		{
			try
			{
				// Cleared before rebuilding, so a second setData lists each step once.
				this.directDistributionAL.Clear();

				SortedList sl = new SortedList();
                
				lock(this.pp.ProgramLineHT.SyncRoot)
				{
					foreach (DictionaryEntry de in this.pp.ProgramLineHT)
					{
						sl.Add(de.Key, de.Value);
					}
				}

				lock(sl.SyncRoot)
				{
					foreach (DictionaryEntry de in sl)
					{
						ProgramLine pl = (ProgramLine) de.Value;

						lock(GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							foreach (DictionaryEntry de2 in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if (de2.Key.ToString() == pl.Type.ToString())
								{
									this.directDistributionAL.Add(new DictionaryEntry(pl.StepNumber.ToString(), de2.Value.ToString()));
									break;
								}
							}
						}
					}
				}

				this.cbDirectDistributionStrategy.DropDownList.DataSource = this.directDistributionAL;
				this.cbDirectDistributionStrategy.DropDownList.DisplayMember = "Key";
				this.cbDirectDistributionStrategy.DropDownList.ValueMember = "Key";
				((Janus.Windows.GridEX.GridEX)this.cbDirectDistributionStrategy.DropDownList).RetrieveStructure();
				this.cbDirectDistributionStrategy.DropDownList.Columns[1].AutoSize();
				this.cbDirectDistributionStrategy.DropDownList.Columns[0].AutoSize();

				if (this.strategy.DirectDistribution == 0)
				{
					this.cbDirectDistributionStrategy.Value = "0";
				}
				else
				{
					ArrayList al = (ArrayList) this.cbDirectDistributionStrategy.DropDownList.DataSource;

					for (int i = 0; i < al.Count; i++)
					{
						DictionaryEntry model = (DictionaryEntry) al[i];

						if (this.strategy.DirectDistribution.ToString() == model.Key.ToString())
						{
							this.cbDirectDistributionStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbDirectDistributionStrategy.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same step list as buildStrategyPeriodEnd, for the pause-period link. 0 means no link.
		/// </summary>
		private void buildPausePeriod()
		{
			try
			{
				this.pausePeriodAL.Clear();

				SortedList sl = new SortedList();
                
				lock(this.pp.ProgramLineHT.SyncRoot)
				{
					foreach (DictionaryEntry de in this.pp.ProgramLineHT)
					{
						sl.Add(de.Key, de.Value);
					}
				}

				lock(sl.SyncRoot)
				{
					foreach (DictionaryEntry de in sl)
					{
						ProgramLine pl = (ProgramLine) de.Value;

						lock(GUI_Message.Instance.programLineTypesForGridCell.SyncRoot)
						{
							foreach (DictionaryEntry de2 in GUI_Message.Instance.programLineTypesForGridCell)
							{
								if (de2.Key.ToString() == pl.Type.ToString())
								{
									this.pausePeriodAL.Add(new DictionaryEntry(pl.StepNumber.ToString(), de2.Value.ToString()));
									break;
								}
							}
						}
					}
				}

				this.cbPausePeriodStrategy.DropDownList.DataSource = this.pausePeriodAL;
				this.cbPausePeriodStrategy.DropDownList.DisplayMember = "Key";
				this.cbPausePeriodStrategy.DropDownList.ValueMember = "Key";
				((Janus.Windows.GridEX.GridEX)this.cbPausePeriodStrategy.DropDownList).RetrieveStructure();
				this.cbPausePeriodStrategy.DropDownList.Columns[1].AutoSize();
				this.cbPausePeriodStrategy.DropDownList.Columns[0].AutoSize();

				// With an empty step list, only a value of 0 can be shown. Any other stored step
				// leaves the combo unchanged.
				if (this.strategy.PausePeriod == 0)
				{
					this.cbPausePeriodStrategy.Value = "0";
				}
				else
				{
					ArrayList al = (ArrayList) this.cbPausePeriodStrategy.DropDownList.DataSource;

					for (int i = 0; i < al.Count; i++)
					{
						DictionaryEntry model = (DictionaryEntry) al[i];

						if (this.strategy.PausePeriod.ToString() == model.Key.ToString())
						{
							this.cbPausePeriodStrategy.Value = ((DictionaryEntry) ((ArrayList) this.cbPausePeriodStrategy.DataSource)[i]).Key;
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void buildAgitatorSpeedCombo() {}
		
		/// <summary>
		/// The text boxes' MaxLength caps what the user can type: 3 digits for the percentages,
		/// pens and start-up kg, 2 for the wait minutes, 1 for the intake distribution number. A
		/// value set here is not cut to that length.
		/// </summary>
		private void setFields()
		{
			try
			{
				// Example: a stored 1000 shows all four digits in a box whose MaxLength is 3, even
				// though the user could not type it.
				this.txtMaxDistInPercentOfDailyQuanStrategy.Text = this.strategy.MaxDistInPercentOfDailyQuan.ToString();
				this.txtPortionQuanInPercentOfDailyQuanStrategy.Text = this.strategy.PortionQuanInPercentOfDailyQuan.ToString();
				this.txtIntakeDistNoStrategy.Text = this.strategy.IntakeDistNo.ToString();
				this.txtStrategyFromPenNoStrategy.Text = this.strategy.StrategyFromPenNo.ToString();
				this.txtStrategyToPenNoStrategy.Text = this.strategy.StrategyToPenNo.ToString();
				this.txtSmallestDistQuanInKgForStartUpStrategy.Text = this.strategy.SmallestDistQuanInKgForStartUp.ToString();
				this.txtMaxWaitTimeInMinBeforeDistStrategy.Text = this.strategy.MaxWaitTimeInMinBeforeDist.ToString();
				// Setting Checked in code raises neither KeyUp nor MouseUp, so the checkbox
				// handlers do not send the loaded value to the parent.
				this.chbSimpleCheck.Checked = this.strategy.SimpleCheck;
			}
			catch (System.Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		
		#region Event handlers

		#region cbScaleNo event handler
		/// <summary>
		/// The scale combo goes to the base class's setScaleNo, not to the parent's validateCombo,
		/// and it does not run Strategy_Paint.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
		{
			// isEditing is true during setData, so the scale chosen by buildScaleCombo is not sent
			// to setScaleNo.
			if (!this.isEditing)
			{
                try
                {
                    // Set before the call, so a combo text change made while setScaleNo runs does
                    // not re-enter this handler.
                    this.isEditing = true;
                    this.setScaleNo(sender, e);
                }
                catch (System.Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared even after an error, so the next user change is handled.
                    this.isEditing = false;
                }
            }
		}
		#endregion cbScaleNo event handler
		
        #region cbDigitalAgitatorSpeed event handler
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.isEditing)
			{
				try 
				{
					this.isEditing = true;
					this.setDigitalAgitatorSpeed(sender, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.isEditing = false;
				}
			}
		}
		#endregion
		
		#region cbMixStrategy event handler
        /// <summary>
        /// Shared TextChanged handler for all six combos on this panel, not only the mix combo.
        /// Each one forwards to the parent's validateCombo with its own sender, so the parent must
        /// tell the fields apart by sender (for instance by its Tag).
        /// </summary>
        private void cbMixStrategy_TextChanged(object sender, System.EventArgs e)
        {
            // isEditing blocks re-entry: setData and the build methods set combo values while it
            // is true, and those programmatic changes must not be sent to the parent as user
            // edits.
            if (!this.isEditing)
            {
                try
                {
                    this.isEditing = true;

                    // Strategy_Paint runs before the parent validates, so the mix and intake
                    // distribution fields are enabled or disabled to match the new intake-mix
                    // choice even if validation throws. It is called with null arguments, so it
                    // must never read sender or e.
                    Strategy_Paint(null, null);

                    ((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
                }
                catch (System.Exception ex)
                {
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared even when validation fails, so the next change in any of the six
                    // combos is sent again.
                    this.isEditing = false;
                }
            }
        }
		#endregion
		
		#region txtAnalogAgitatorSpeed event handler
		/// <summary>
		/// Enter commits a typed value only when the text changed since the last commit. The flag
		/// is cleared afterwards even if validation fails, so a second Enter does not resend the
		/// same text.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp ( object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// All seven number boxes share this handler and the Validating one, despite the name.
			// sender is passed on unchanged, and it is the only thing that identifies which box
			// was edited.
			if (this.globalTextChanged)
			{
				// Both sides of this test are Return, so Enter is the only key that commits.
				if ( e.KeyCode == Keys.Return || e.KeyCode == Keys.Return )
				{
					try 
					{
						this.setAnalogAgitatorSpeedKey(sender, e);
					}
					catch (System.Exception ex)
					{
						if (ex != null && ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally 
					{
						this.globalTextChanged = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Leaving the box commits the same pending edit as Enter. Because the flag is cleared, an
		/// edit already sent with Enter is not validated again on focus loss.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.globalTextChanged)
			{
				try 
				{
					// e is passed on, so if the setter sets e.Cancel, WinForms keeps the focus in
					// the box.
					this.setAnalogAgitatorSpeedValidating(sender, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.globalTextChanged = false;
				}
			}
		}
		#endregion

		#region dtpTimeOfLastIntakeStrategy event handler
		/// <summary>
		/// Unlike the text boxes, this checks isEditing rather than globalTextChanged, so Enter
		/// sends the picker value even when it has not changed.
		/// </summary>
		private void dtpTimeOfLastIntakeStrategy_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!this.isEditing)
			{
				if ( e.KeyCode == Keys.Return || e.KeyCode == Keys.Return )
				{
					try 
					{
						// Held true while the parent validates, so the picker's KeyUp and
						// Validating handlers cannot start a second send until this one finishes.
						this.isEditing = true;

						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateDateTimePicker(((DateTimePicker)sender).Value, sender, e, null);
					}
					catch (System.Exception ex)
					{
						if (ex != null && ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally 
					{
						// Clears the flag set by ValueChanged, along with any text edit still
						// pending in a number box.
						this.globalTextChanged = false;
						this.isEditing = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Losing focus always sends the picker value to the parent, while no load or other edit is
		/// running. Both flags are cleared, which also drops any text edit still marked as pending.
		/// </summary>
		private void dtpTimeOfLastIntakeStrategy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!this.isEditing)
			{
				try 
				{
					this.isEditing = true;

					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateDateTimePicker(((DateTimePicker)sender).Value, sender, null, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.globalTextChanged = false;
					this.isEditing = false;
				}
			}
		}
		#endregion
	
		#region AdvTextBox event handlers
		/// <summary>
		/// txtValidating and txtKeyUp are not attached to any control in InitializeComponent; the
		/// text boxes use the txtAnalogAgitatorSpeed handlers.
		/// </summary>
		private void txtValidating (Object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (globalTextChanged)
			{
				try 
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					this.globalTextChanged = false;
				}
			}
		}
        
		private void txtKeyUp (Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				if ( e.KeyCode == Keys.Return || e.KeyCode == Keys.Return )
				{
					try 
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
					}
					catch (System.Exception ex)
					{
						if (ex != null && ex is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
						{
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally 
					{
						globalTextChanged = false;
					}
				}
			}
		}
		#endregion
		
		#endregion Event handlers
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Strategy));
			Janus.Windows.GridEX.GridEXLayout cbMixStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbStrategyPeriodEndStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeNecessaryStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbDirectDistributionStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPausePeriodStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbIntakeMixStrategy_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new Panel();
			this.lblL = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtPortionQuanInPercentOfDailyQuanStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblPortionQuanInPercentOfDailyQuan = new System.Windows.Forms.Label();
			this.txtMaxDistInPercentOfDailyQuanStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxDistInPercentOfDailyQuan = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.txtIntakeDistNoStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblIntakeDistNo = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.txtStrategyFromPenNoStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblStrategyFromPenNo = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lblMix = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.txtStrategyToPenNoStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblStrategyToPenNo = new System.Windows.Forms.Label();
			this.lnl9 = new System.Windows.Forms.Label();
			this.lblTimeOfLastIntake = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.txtSmallestDistQuanInKgForStartUpStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblSmallestDistQuanInKgForStartUp = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.txtMaxWaitTimeInMinBeforeDistStrategy = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxWaitTimeInMinBeforeDist = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lblSstrategyPeriodEnd = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lblIntakeNecessary = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.lblDirectDistribution = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.lblPausePeriod = new System.Windows.Forms.Label();
			this.dtpTimeOfLastIntakeStrategy = new System.Windows.Forms.DateTimePicker();
			this.cbMixStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbStrategyPeriodEndStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbIntakeNecessaryStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbDirectDistributionStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbPausePeriodStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbIntakeMixStrategy = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblIntakeMix = new System.Windows.Forms.Label();
			this.lbl16 = new System.Windows.Forms.Label();
			this.lblSimpleCheck = new System.Windows.Forms.Label();
			this.chbSimpleCheck = new System.Windows.Forms.CheckBox();
			this.pnlProgramLineCC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMixStrategy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStrategyPeriodEndStrategy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbIntakeNecessaryStrategy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDirectDistributionStrategy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPausePeriodStrategy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbIntakeMixStrategy)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblL);
			this.pnlProgramLineCC.Dock = DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 88;
			// 
			// lblL
			// 
			this.lblL.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblL.Dock = DockStyle.Fill;
			this.lblL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblL.Location = new System.Drawing.Point(0, 0);
			this.lblL.Name = "lblL";
			this.lblL.Size = new System.Drawing.Size(376, 24);
			this.lblL.TabIndex = 1000;
			this.lblL.Text = "Strategi";
			this.lblL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(13, 13);
			this.lbl3.TabIndex = 85;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(13, 13);
			this.lbl2.TabIndex = 84;
			this.lbl2.Text = "2";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(54, 13);
			this.lblScaleNo.TabIndex = 83;
			this.lblScaleNo.Text = "Scale No.";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(13, 13);
			this.lbl1.TabIndex = 82;
			this.lbl1.Text = "1";
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbScaleNo_DesignTimeLayout.LayoutString = resources.GetString("cbScaleNo_DesignTimeLayout.LayoutString");
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.SelectedIndex = -1;
			this.cbScaleNo.SelectedItem = null;
			this.cbScaleNo.Size = new System.Drawing.Size(120, 20);
			this.cbScaleNo.TabIndex = 1;
			this.cbScaleNo.Tag = "lblScaleNo";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// txtPortionQuanInPercentOfDailyQuanStrategy
			// 
			this.txtPortionQuanInPercentOfDailyQuanStrategy.Location = new System.Drawing.Point(240, 104);
			this.txtPortionQuanInPercentOfDailyQuanStrategy.MaxLength = 3;
			this.txtPortionQuanInPercentOfDailyQuanStrategy.Name = "txtPortionQuanInPercentOfDailyQuanStrategy";
			this.txtPortionQuanInPercentOfDailyQuanStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtPortionQuanInPercentOfDailyQuanStrategy.TabIndex = 5;
			this.txtPortionQuanInPercentOfDailyQuanStrategy.Tag = "lblPortionQuanInPercentOfDailyQuan";
			this.txtPortionQuanInPercentOfDailyQuanStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPortionQuanInPercentOfDailyQuanStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtPortionQuanInPercentOfDailyQuanStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtPortionQuanInPercentOfDailyQuanStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtPortionQuanInPercentOfDailyQuanStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblPortionQuanInPercentOfDailyQuan
			// 
			this.lblPortionQuanInPercentOfDailyQuan.AutoSize = true;
			this.lblPortionQuanInPercentOfDailyQuan.Location = new System.Drawing.Point(32, 104);
			this.lblPortionQuanInPercentOfDailyQuan.Name = "lblPortionQuanInPercentOfDailyQuan";
			this.lblPortionQuanInPercentOfDailyQuan.Size = new System.Drawing.Size(180, 13);
			this.lblPortionQuanInPercentOfDailyQuan.TabIndex = 152;
			this.lblPortionQuanInPercentOfDailyQuan.Text = "Portion quan in percent of daily quan";
			// 
			// txtMaxDistInPercentOfDailyQuanStrategy
			// 
			this.txtMaxDistInPercentOfDailyQuanStrategy.Location = new System.Drawing.Point(240, 80);
			this.txtMaxDistInPercentOfDailyQuanStrategy.MaxLength = 3;
			this.txtMaxDistInPercentOfDailyQuanStrategy.Name = "txtMaxDistInPercentOfDailyQuanStrategy";
			this.txtMaxDistInPercentOfDailyQuanStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtMaxDistInPercentOfDailyQuanStrategy.TabIndex = 4;
			this.txtMaxDistInPercentOfDailyQuanStrategy.Tag = "lblMaxDistInPercentOfDailyQuan";
			this.txtMaxDistInPercentOfDailyQuanStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxDistInPercentOfDailyQuanStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMaxDistInPercentOfDailyQuanStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaxDistInPercentOfDailyQuanStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtMaxDistInPercentOfDailyQuanStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblMaxDistInPercentOfDailyQuan
			// 
			this.lblMaxDistInPercentOfDailyQuan.AutoSize = true;
			this.lblMaxDistInPercentOfDailyQuan.Location = new System.Drawing.Point(32, 80);
			this.lblMaxDistInPercentOfDailyQuan.Name = "lblMaxDistInPercentOfDailyQuan";
			this.lblMaxDistInPercentOfDailyQuan.Size = new System.Drawing.Size(175, 13);
			this.lblMaxDistInPercentOfDailyQuan.TabIndex = 150;
			this.lblMaxDistInPercentOfDailyQuan.Text = "Max dist. in percent of daily quantity";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(13, 13);
			this.lbl5.TabIndex = 151;
			this.lbl5.Text = "5";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(13, 13);
			this.lbl4.TabIndex = 149;
			this.lbl4.Text = "4";
			// 
			// txtIntakeDistNoStrategy
			// 
			this.txtIntakeDistNoStrategy.Location = new System.Drawing.Point(240, 128);
			this.txtIntakeDistNoStrategy.MaxLength = 1;
			this.txtIntakeDistNoStrategy.Name = "txtIntakeDistNoStrategy";
			this.txtIntakeDistNoStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtIntakeDistNoStrategy.TabIndex = 6;
			this.txtIntakeDistNoStrategy.Tag = "lblIntakeDistNo";
			this.txtIntakeDistNoStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIntakeDistNoStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtIntakeDistNoStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtIntakeDistNoStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtIntakeDistNoStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblIntakeDistNo
			// 
			this.lblIntakeDistNo.AutoSize = true;
			this.lblIntakeDistNo.Location = new System.Drawing.Point(32, 128);
			this.lblIntakeDistNo.Name = "lblIntakeDistNo";
			this.lblIntakeDistNo.Size = new System.Drawing.Size(77, 13);
			this.lblIntakeDistNo.TabIndex = 155;
			this.lblIntakeDistNo.Text = "Intake dist. no.";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(13, 13);
			this.lbl6.TabIndex = 154;
			this.lbl6.Text = "6";
			// 
			// txtStrategyFromPenNoStrategy
			// 
			this.txtStrategyFromPenNoStrategy.Location = new System.Drawing.Point(240, 176);
			this.txtStrategyFromPenNoStrategy.MaxLength = 3;
			this.txtStrategyFromPenNoStrategy.Name = "txtStrategyFromPenNoStrategy";
			this.txtStrategyFromPenNoStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtStrategyFromPenNoStrategy.TabIndex = 8;
			this.txtStrategyFromPenNoStrategy.Tag = "lblStrategyFromPenNo";
			this.txtStrategyFromPenNoStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStrategyFromPenNoStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtStrategyFromPenNoStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtStrategyFromPenNoStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtStrategyFromPenNoStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblStrategyFromPenNo
			// 
			this.lblStrategyFromPenNo.AutoSize = true;
			this.lblStrategyFromPenNo.Location = new System.Drawing.Point(32, 176);
			this.lblStrategyFromPenNo.Name = "lblStrategyFromPenNo";
			this.lblStrategyFromPenNo.Size = new System.Drawing.Size(108, 13);
			this.lblStrategyFromPenNo.TabIndex = 158;
			this.lblStrategyFromPenNo.Text = "Strategy from pen no.";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(13, 13);
			this.lbl7.TabIndex = 157;
			this.lbl7.Text = "7";
			// 
			// lblMix
			// 
			this.lblMix.AutoSize = true;
			this.lblMix.Location = new System.Drawing.Point(32, 152);
			this.lblMix.Name = "lblMix";
			this.lblMix.Size = new System.Drawing.Size(41, 13);
			this.lblMix.TabIndex = 161;
			this.lblMix.Text = "Mixture";
			//
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 200);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(13, 13);
			this.lbl8.TabIndex = 160;
			this.lbl8.Text = "8";
			// 
			// txtStrategyToPenNoStrategy
			// 
			this.txtStrategyToPenNoStrategy.Location = new System.Drawing.Point(240, 200);
			this.txtStrategyToPenNoStrategy.MaxLength = 3;
			this.txtStrategyToPenNoStrategy.Name = "txtStrategyToPenNoStrategy";
			this.txtStrategyToPenNoStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtStrategyToPenNoStrategy.TabIndex = 9;
			this.txtStrategyToPenNoStrategy.Tag = "lblStrategyToPenNo";
			this.txtStrategyToPenNoStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStrategyToPenNoStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtStrategyToPenNoStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtStrategyToPenNoStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtStrategyToPenNoStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblStrategyToPenNo
			// 
			this.lblStrategyToPenNo.AutoSize = true;
			this.lblStrategyToPenNo.Location = new System.Drawing.Point(32, 200);
			this.lblStrategyToPenNo.Name = "lblStrategyToPenNo";
			this.lblStrategyToPenNo.Size = new System.Drawing.Size(97, 13);
			this.lblStrategyToPenNo.TabIndex = 164;
			this.lblStrategyToPenNo.Text = "Strategy to pen no.";
			// 
			// lnl9
			// 
			this.lnl9.AutoSize = true;
			this.lnl9.Location = new System.Drawing.Point(8, 224);
			this.lnl9.Name = "lnl9";
			this.lnl9.Size = new System.Drawing.Size(13, 13);
			this.lnl9.TabIndex = 163;
			this.lnl9.Text = "9";
			// 
			// lblTimeOfLastIntake
			// 
			this.lblTimeOfLastIntake.AutoSize = true;
			this.lblTimeOfLastIntake.Location = new System.Drawing.Point(32, 224);
			this.lblTimeOfLastIntake.Name = "lblTimeOfLastIntake";
			this.lblTimeOfLastIntake.Size = new System.Drawing.Size(93, 13);
			this.lblTimeOfLastIntake.TabIndex = 167;
			this.lblTimeOfLastIntake.Text = "Time of last intake";
			// 
			// lbl10
			// 
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(8, 248);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(19, 13);
			this.lbl10.TabIndex = 166;
			this.lbl10.Text = "10";
			// 
			// txtSmallestDistQuanInKgForStartUpStrategy
			// 
			this.txtSmallestDistQuanInKgForStartUpStrategy.Location = new System.Drawing.Point(240, 248);
			this.txtSmallestDistQuanInKgForStartUpStrategy.MaxLength = 3;
			this.txtSmallestDistQuanInKgForStartUpStrategy.Name = "txtSmallestDistQuanInKgForStartUpStrategy";
			this.txtSmallestDistQuanInKgForStartUpStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtSmallestDistQuanInKgForStartUpStrategy.TabIndex = 11;
			this.txtSmallestDistQuanInKgForStartUpStrategy.Tag = "lblSmallestDistQuanInKgForStartUp";
			this.txtSmallestDistQuanInKgForStartUpStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSmallestDistQuanInKgForStartUpStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtSmallestDistQuanInKgForStartUpStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtSmallestDistQuanInKgForStartUpStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtSmallestDistQuanInKgForStartUpStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblSmallestDistQuanInKgForStartUp
			// 
			this.lblSmallestDistQuanInKgForStartUp.AutoSize = true;
			this.lblSmallestDistQuanInKgForStartUp.Location = new System.Drawing.Point(32, 248);
			this.lblSmallestDistQuanInKgForStartUp.Name = "lblSmallestDistQuanInKgForStartUp";
			this.lblSmallestDistQuanInKgForStartUp.Size = new System.Drawing.Size(174, 13);
			this.lblSmallestDistQuanInKgForStartUp.TabIndex = 170;
			this.lblSmallestDistQuanInKgForStartUp.Text = "Smallest dist. quan in kg. for startup";
			// 
			// lbl11
			// 
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(8, 272);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(19, 13);
			this.lbl11.TabIndex = 169;
			this.lbl11.Text = "11";
			// 
			// txtMaxWaitTimeInMinBeforeDistStrategy
			// 
			this.txtMaxWaitTimeInMinBeforeDistStrategy.Location = new System.Drawing.Point(240, 272);
			this.txtMaxWaitTimeInMinBeforeDistStrategy.MaxLength = 2;
			this.txtMaxWaitTimeInMinBeforeDistStrategy.Name = "txtMaxWaitTimeInMinBeforeDistStrategy";
			this.txtMaxWaitTimeInMinBeforeDistStrategy.Size = new System.Drawing.Size(120, 20);
			this.txtMaxWaitTimeInMinBeforeDistStrategy.TabIndex = 12;
			this.txtMaxWaitTimeInMinBeforeDistStrategy.Tag = "lblMaxWaitTimeInMinBeforeDist";
			this.txtMaxWaitTimeInMinBeforeDistStrategy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxWaitTimeInMinBeforeDistStrategy.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMaxWaitTimeInMinBeforeDistStrategy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaxWaitTimeInMinBeforeDistStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtMaxWaitTimeInMinBeforeDistStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			// 
			// lblMaxWaitTimeInMinBeforeDist
			// 
			this.lblMaxWaitTimeInMinBeforeDist.AutoSize = true;
			this.lblMaxWaitTimeInMinBeforeDist.Location = new System.Drawing.Point(32, 272);
			this.lblMaxWaitTimeInMinBeforeDist.Name = "lblMaxWaitTimeInMinBeforeDist";
			this.lblMaxWaitTimeInMinBeforeDist.Size = new System.Drawing.Size(159, 13);
			this.lblMaxWaitTimeInMinBeforeDist.TabIndex = 173;
			this.lblMaxWaitTimeInMinBeforeDist.Text = "Max wait time in min. before dist.";
			// 
			// lbl12
			// 
			this.lbl12.AutoSize = true;
			this.lbl12.Location = new System.Drawing.Point(8, 296);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(19, 13);
			this.lbl12.TabIndex = 172;
			this.lbl12.Text = "12";
			// 
			// lblSstrategyPeriodEnd
			// 
			this.lblSstrategyPeriodEnd.AutoSize = true;
			this.lblSstrategyPeriodEnd.Location = new System.Drawing.Point(32, 296);
			this.lblSstrategyPeriodEnd.Name = "lblSstrategyPeriodEnd";
			this.lblSstrategyPeriodEnd.Size = new System.Drawing.Size(99, 13);
			this.lblSstrategyPeriodEnd.TabIndex = 176;
			this.lblSstrategyPeriodEnd.Text = "Strategy period end";
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(8, 320);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(19, 13);
			this.lbl13.TabIndex = 175;
			this.lbl13.Text = "13";
			// 
			// lblIntakeNecessary
			// 
			this.lblIntakeNecessary.AutoSize = true;
			this.lblIntakeNecessary.Location = new System.Drawing.Point(32, 320);
			this.lblIntakeNecessary.Name = "lblIntakeNecessary";
			this.lblIntakeNecessary.Size = new System.Drawing.Size(88, 13);
			this.lblIntakeNecessary.TabIndex = 179;
			this.lblIntakeNecessary.Text = "Intake necessary";
			// 
			// lbl14
			// 
			this.lbl14.AutoSize = true;
			this.lbl14.Location = new System.Drawing.Point(8, 344);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(19, 13);
			this.lbl14.TabIndex = 178;
			this.lbl14.Text = "14";
			// 
			// lblDirectDistribution
			// 
			this.lblDirectDistribution.AutoSize = true;
			this.lblDirectDistribution.Location = new System.Drawing.Point(32, 344);
			this.lblDirectDistribution.Name = "lblDirectDistribution";
			this.lblDirectDistribution.Size = new System.Drawing.Size(88, 13);
			this.lblDirectDistribution.TabIndex = 182;
			this.lblDirectDistribution.Text = "Direct distribution";
			// 
			// lbl15
			// 
			this.lbl15.AutoSize = true;
			this.lbl15.Location = new System.Drawing.Point(8, 368);
			this.lbl15.Name = "lbl15";
			this.lbl15.Size = new System.Drawing.Size(19, 13);
			this.lbl15.TabIndex = 181;
			this.lbl15.Text = "15";
			// 
			// lblPausePeriod
			// 
			this.lblPausePeriod.AutoSize = true;
			this.lblPausePeriod.Location = new System.Drawing.Point(32, 368);
			this.lblPausePeriod.Name = "lblPausePeriod";
			this.lblPausePeriod.Size = new System.Drawing.Size(69, 13);
			this.lblPausePeriod.TabIndex = 16;
			this.lblPausePeriod.Text = "Pause period";
			// 
			// dtpTimeOfLastIntakeStrategy
			// 
			this.dtpTimeOfLastIntakeStrategy.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTimeOfLastIntakeStrategy.Location = new System.Drawing.Point(240, 224);
			this.dtpTimeOfLastIntakeStrategy.Name = "dtpTimeOfLastIntakeStrategy";
			this.dtpTimeOfLastIntakeStrategy.ShowUpDown = true;
			this.dtpTimeOfLastIntakeStrategy.Size = new System.Drawing.Size(120, 20);
			this.dtpTimeOfLastIntakeStrategy.TabIndex = 10;
			this.dtpTimeOfLastIntakeStrategy.Tag = "lblTimeOfLastIntake";
			this.dtpTimeOfLastIntakeStrategy.ValueChanged += new System.EventHandler(this.dtpTimeOfLastIntakeStrategy_ValueChanged);
			this.dtpTimeOfLastIntakeStrategy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpTimeOfLastIntakeStrategy_KeyUp);
			this.dtpTimeOfLastIntakeStrategy.Validating += new System.ComponentModel.CancelEventHandler(this.dtpTimeOfLastIntakeStrategy_Validating);
			// 
			// cbMixStrategy
			// 
			this.cbMixStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbMixStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbMixStrategy_DesignTimeLayout.LayoutString");
			this.cbMixStrategy.DesignTimeLayout = cbMixStrategy_DesignTimeLayout;
			this.cbMixStrategy.Location = new System.Drawing.Point(240, 152);
			this.cbMixStrategy.Name = "cbMixStrategy";
			this.cbMixStrategy.SelectedIndex = -1;
			this.cbMixStrategy.SelectedItem = null;
			this.cbMixStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbMixStrategy.TabIndex = 7;
			this.cbMixStrategy.Tag = "lblMix";
			this.cbMixStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// cbStrategyPeriodEndStrategy
			// 
			this.cbStrategyPeriodEndStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbStrategyPeriodEndStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbStrategyPeriodEndStrategy_DesignTimeLayout.LayoutString");
			this.cbStrategyPeriodEndStrategy.DesignTimeLayout = cbStrategyPeriodEndStrategy_DesignTimeLayout;
			this.cbStrategyPeriodEndStrategy.Location = new System.Drawing.Point(240, 296);
			this.cbStrategyPeriodEndStrategy.Name = "cbStrategyPeriodEndStrategy";
			this.cbStrategyPeriodEndStrategy.SelectedIndex = -1;
			this.cbStrategyPeriodEndStrategy.SelectedItem = null;
			this.cbStrategyPeriodEndStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbStrategyPeriodEndStrategy.TabIndex = 13;
			this.cbStrategyPeriodEndStrategy.Tag = "lblSstrategyPeriodEnd";
			this.cbStrategyPeriodEndStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// cbIntakeNecessaryStrategy
			// 
			this.cbIntakeNecessaryStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbIntakeNecessaryStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbIntakeNecessaryStrategy_DesignTimeLayout.LayoutString");
			this.cbIntakeNecessaryStrategy.DesignTimeLayout = cbIntakeNecessaryStrategy_DesignTimeLayout;
			this.cbIntakeNecessaryStrategy.Location = new System.Drawing.Point(240, 320);
			this.cbIntakeNecessaryStrategy.Name = "cbIntakeNecessaryStrategy";
			this.cbIntakeNecessaryStrategy.SelectedIndex = -1;
			this.cbIntakeNecessaryStrategy.SelectedItem = null;
			this.cbIntakeNecessaryStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeNecessaryStrategy.TabIndex = 14;
			this.cbIntakeNecessaryStrategy.Tag = "lblIntakeNecessary";
			this.cbIntakeNecessaryStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// cbDirectDistributionStrategy
			// 
			this.cbDirectDistributionStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbDirectDistributionStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbDirectDistributionStrategy_DesignTimeLayout.LayoutString");
			this.cbDirectDistributionStrategy.DesignTimeLayout = cbDirectDistributionStrategy_DesignTimeLayout;
			this.cbDirectDistributionStrategy.Location = new System.Drawing.Point(240, 344);
			this.cbDirectDistributionStrategy.Name = "cbDirectDistributionStrategy";
			this.cbDirectDistributionStrategy.SelectedIndex = -1;
			this.cbDirectDistributionStrategy.SelectedItem = null;
			this.cbDirectDistributionStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbDirectDistributionStrategy.TabIndex = 15;
			this.cbDirectDistributionStrategy.Tag = "lblDirectDistribution";
			this.cbDirectDistributionStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// cbPausePeriodStrategy
			// 
			this.cbPausePeriodStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbPausePeriodStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbPausePeriodStrategy_DesignTimeLayout.LayoutString");
			this.cbPausePeriodStrategy.DesignTimeLayout = cbPausePeriodStrategy_DesignTimeLayout;
			this.cbPausePeriodStrategy.Location = new System.Drawing.Point(240, 368);
			this.cbPausePeriodStrategy.Name = "cbPausePeriodStrategy";
			this.cbPausePeriodStrategy.SelectedIndex = -1;
			this.cbPausePeriodStrategy.SelectedItem = null;
			this.cbPausePeriodStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbPausePeriodStrategy.TabIndex = 16;
			this.cbPausePeriodStrategy.Tag = "lblPausePeriod";
			this.cbPausePeriodStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// cbIntakeMixStrategy
			// 
			this.cbIntakeMixStrategy.ComboStyle = ((Janus.Windows.GridEX.ComboStyle)(1));
			cbIntakeMixStrategy_DesignTimeLayout.LayoutString = resources.GetString("cbIntakeMixStrategy_DesignTimeLayout.LayoutString");
			this.cbIntakeMixStrategy.DesignTimeLayout = cbIntakeMixStrategy_DesignTimeLayout;
			this.cbIntakeMixStrategy.Location = new System.Drawing.Point(240, 32);
			this.cbIntakeMixStrategy.Name = "cbIntakeMixStrategy";
			this.cbIntakeMixStrategy.SelectedIndex = -1;
			this.cbIntakeMixStrategy.SelectedItem = null;
			this.cbIntakeMixStrategy.Size = new System.Drawing.Size(120, 20);
			this.cbIntakeMixStrategy.TabIndex = 0;
			this.cbIntakeMixStrategy.Tag = "lblIntakeMix";
			this.cbIntakeMixStrategy.TextChanged += new System.EventHandler(this.cbMixStrategy_TextChanged);
			// 
			// lblIntakeMix
			// 
			this.lblIntakeMix.AutoSize = true;
			this.lblIntakeMix.Location = new System.Drawing.Point(32, 32);
			this.lblIntakeMix.Name = "lblIntakeMix";
			this.lblIntakeMix.Size = new System.Drawing.Size(55, 13);
			this.lblIntakeMix.TabIndex = 186;
			this.lblIntakeMix.Text = "Intake mix";
			// 
			// lbl16
			// 
			this.lbl16.AutoSize = true;
			this.lbl16.Location = new System.Drawing.Point(8, 389);
			this.lbl16.Name = "lbl16";
			this.lbl16.Size = new System.Drawing.Size(19, 13);
			this.lbl16.TabIndex = 209;
			this.lbl16.Text = "16";
			// 
			// lblSimpleCheck
			// 
			this.lblSimpleCheck.AutoSize = true;
			this.lblSimpleCheck.Location = new System.Drawing.Point(32, 390);
			this.lblSimpleCheck.Name = "lblSimpleCheck";
			this.lblSimpleCheck.Size = new System.Drawing.Size(71, 13);
			this.lblSimpleCheck.TabIndex = 208;
			this.lblSimpleCheck.Text = "Simple check";
			// 
			// chbSimpleCheck
			// 
			this.chbSimpleCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chbSimpleCheck.Location = new System.Drawing.Point(344, 390);
			this.chbSimpleCheck.Name = "chbSimpleCheck";
			this.chbSimpleCheck.Size = new System.Drawing.Size(16, 24);
			this.chbSimpleCheck.TabIndex = 207;
			this.chbSimpleCheck.Tag = "lblCalculateWithRestQuantity";
			this.chbSimpleCheck.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbSimpleCheck_KeyUp);
			this.chbSimpleCheck.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbSimpleCheck_MouseUp);
			// 
			// Strategy
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.lbl16);
			this.Controls.Add(this.lblSimpleCheck);
			this.Controls.Add(this.chbSimpleCheck);
			this.Controls.Add(this.cbIntakeMixStrategy);
			this.Controls.Add(this.lblIntakeMix);
			this.Controls.Add(this.cbPausePeriodStrategy);
			this.Controls.Add(this.cbDirectDistributionStrategy);
			this.Controls.Add(this.cbIntakeNecessaryStrategy);
			this.Controls.Add(this.cbStrategyPeriodEndStrategy);
			this.Controls.Add(this.cbMixStrategy);
			this.Controls.Add(this.dtpTimeOfLastIntakeStrategy);
			this.Controls.Add(this.lblPausePeriod);
			this.Controls.Add(this.lblDirectDistribution);
			this.Controls.Add(this.lbl15);
			this.Controls.Add(this.lblIntakeNecessary);
			this.Controls.Add(this.lbl14);
			this.Controls.Add(this.lblSstrategyPeriodEnd);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.txtMaxWaitTimeInMinBeforeDistStrategy);
			this.Controls.Add(this.lblMaxWaitTimeInMinBeforeDist);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.txtSmallestDistQuanInKgForStartUpStrategy);
			this.Controls.Add(this.lblSmallestDistQuanInKgForStartUp);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.lblTimeOfLastIntake);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.txtStrategyToPenNoStrategy);
			this.Controls.Add(this.lblStrategyToPenNo);
			this.Controls.Add(this.lnl9);
			this.Controls.Add(this.lblMix);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.txtStrategyFromPenNoStrategy);
			this.Controls.Add(this.lblStrategyFromPenNo);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.txtIntakeDistNoStrategy);
			this.Controls.Add(this.lblIntakeDistNo);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.txtPortionQuanInPercentOfDailyQuanStrategy);
			this.Controls.Add(this.lblPortionQuanInPercentOfDailyQuan);
			this.Controls.Add(this.txtMaxDistInPercentOfDailyQuanStrategy);
			this.Controls.Add(this.lblMaxDistInPercentOfDailyQuan);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl1);
			this.Name = "Strategy";
			this.Size = new System.Drawing.Size(376, 712);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Strategy_Paint);
			this.pnlProgramLineCC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbScaleNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMixStrategy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStrategyPeriodEndStrategy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbIntakeNecessaryStrategy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDirectDistributionStrategy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPausePeriodStrategy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbIntakeMixStrategy)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region Implementation
		/// <summary>
		/// Drops any typed character not in the base class's allowedKeyPress set. This applies only
		/// to typing; text pasted or set in code is not filtered here.
		/// </summary>
		private void txtAllowedKeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			// Example: if the set holds only digits, typing 'a' or '-' is dropped. Backspace
			// arrives here as '\b' and is dropped too unless the set contains it.
			if ( !this.allowedKeyPress.Contains( e.KeyChar ) )
			{
				// Handled stops the character from reaching the box, so no TextChanged fires and
				// no pending edit is marked for it.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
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

		/// <summary>
		/// Marks a pending user edit for the KeyUp and Validating handlers. Programmatic text
		/// changes set it too, so setData clears it at the end.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, System.EventArgs e)
		{
			// Set by all seven number boxes and by the picker's ValueChanged, so one flag covers
			// every typed edit on the panel. Whichever handler sends next clears it.
			this.globalTextChanged = true;
		}

		private void dtpTimeOfLastIntakeStrategy_ValueChanged(object sender, System.EventArgs e)
		{
			// The picker's own KeyUp and Validating handlers check isEditing, not this flag, but
			// they clear it after sending.
			this.globalTextChanged = true;
		}
	
		/// <summary>
		/// Enables or disables the mix combo and intake distribution box from the current
		/// intake-mix selection: key 1 disables both, key 2 disables only the intake distribution
		/// box, any other key enables both. The match is on the displayed text, so it relies on the
		/// three INTAKE_MIX captions being distinct; if the combo text matches none of them, the
		/// enabled state is left as it was.
		/// </summary>
		private void Strategy_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// When the combo has no data source yet, as before setData, nothing is changed and
			// both controls keep their designer state.
			ArrayList al = (ArrayList) this.cbIntakeMixStrategy.DataSource;

			// This runs on every Paint of the panel as well as before each combo validation. The
			// enabled state is therefore reapplied at each repaint, and it overrides Enabled
			// values set elsewhere.
			if (al != null)
			{
				lock(al.SyncRoot)
				{
					foreach (DictionaryEntry de in al)
					{
						// Surrounding spaces in the combo text are trimmed. Example: if the combo
						// shows the P613 caption, that entry's key is 1, so the mix combo and the
						// intake distribution box are both disabled.
						if (de.Value.ToString() == this.cbIntakeMixStrategy.Text.Trim())
						{
							// Keys are compared by the text of the enum name, since the entries
							// hold boxed INTAKE_MIX values.
							if (de.Key.ToString() == ((INTAKE_MIX) 1).ToString())
							{
								this.cbMixStrategy.Enabled = false;
								this.txtIntakeDistNoStrategy.Enabled = false;
							}
							else if (de.Key.ToString() == ((INTAKE_MIX) 2).ToString())
							{
								this.txtIntakeDistNoStrategy.Enabled = false;
								this.cbMixStrategy.Enabled = true;
							}
							else
							{
								this.cbMixStrategy.Enabled = true;
								this.txtIntakeDistNoStrategy.Enabled = true;
							}
						}
					}
				}
			}
        }
		
		/// <summary>
		/// The checkbox has no change flag: Space or a left-click release always sends to the
		/// parent, without any isEditing check.
		/// </summary>
		private void chbSimpleCheck_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Space is handled. Enter and all other keys on the checkbox send nothing.
			if (e.KeyCode == Keys.Space)
			{
				try 
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Paired with chbSimpleCheck_KeyUp. Mouse and keyboard toggles each go through
		/// validateCheckBox with their own event arguments.
		/// </summary>
		private void chbSimpleCheck_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Right and middle button releases send nothing.
			if (e.Button == MouseButtons.Left)
			{
				try 
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCheckBox(sender, e);
				}
				catch (System.Exception ex)
				{
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else
					{
						GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
		#endregion
	}
}
