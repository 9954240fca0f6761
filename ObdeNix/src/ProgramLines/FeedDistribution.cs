/*
 * Edits one feed-distribution program line through a scrollable panel of combos and numeric text
 * boxes, bound to a FeedDistribution business entity. setData stores the entity, fills each combo
 * with key/text pairs and selects the entry whose key string equals the entity's current value,
 * then copies numeric properties into the text boxes. All of this runs while the inherited
 * isEditing flag is set, so combo TextChanged handlers stay quiet during loading. Afterwards,
 * combo edits go to a ProgramProcessesCC found four parent levels up, or to inherited setters for
 * scale and agitator speed. Text-box edits are marked by a shared globalTextChanged flag and
 * committed on Return or on Validating. The Paint handler, also called directly after some combo
 * changes, enables or disables fields according to the selected distribution type and residue-free
 * mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// User control for one feed-distribution line. It relies on inherited members such as coh,
	/// isEditing, globalTextChanged, helpProvider1, allowedKeyPress, scaleNoList,
	/// sekundaryScaleNoList and agitatorSpeedList, so it works only through its SuperProgramLine
	/// base.
	/// </summary>
	public class FeedDistribution : SuperProgramLine
	{
		#region Private Fields

		/// <summary>
		/// Header panel docked to the top; it holds only lblD, whose text setData replaces with a
		/// translated title.
		/// </summary>
		private Panel pnlProgramLineCC;
		private Label lblResidualQuantityPriority;
		private Label lblPauseBetweenFeedValves;
		private Label lbl14;
		private Label lbl13;
		private Label lblThrottleValves;
		private Label lbl12;
		private Label lblPumpDirection;
		private Label lbl11;
		private Label lbl10;
		private Label lblMix;
		private Label lbl9;
		private Label lblDistributionForPensToInclNo;
		private Label lbl8;
		private Label lblDistributionForPensFromInclNo;
		private Label lbl7;
		private Label lblMaximumDistributionforPen;
		private Label lbl6;
		private Label lblDistributionNo;
		private Label lbl5;
		private Label lblDistributionPctOfDailyQuantity;
		private Label lbl4;
		private AdvTextBox txtAnalogAgitatorSpeed;
		private Label lblAnalogAgitatorSpeed;
		private Label lblDigitalAgitatorSpeed;
		private Label lbl3;
		private Label lbl2;
		private Label lblScaleNo;
		private Label lbl1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDigitalAgitatorSpeed;
		/// <summary>
		/// Entity being edited, assigned by setData. Every build method and setFields reads its
		/// current values to choose what to show, so it must be set before any of them run.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution feedDistribution;
		/// <summary>
		/// Reused as a combo data source. Its build method clears it first, so a second setData
		/// call does not double the entries; the same holds for throttleValvesAL,
		/// pauseBetweenFeedValvesAL, residualQuantityPriorityAL, residueFreeAL and
		/// feedDistributionTypeAL.
		/// </summary>
		private ArrayList pumpDirectionAL = new ArrayList();
		private ArrayList throttleValvesAL = new ArrayList();
		private ArrayList pauseBetweenFeedValvesAL = new ArrayList();
		private ArrayList residualQuantityPriorityAL = new ArrayList();
		private ArrayList residueFreeAL = new ArrayList();
		private ArrayList mixAL = new ArrayList();
		private ArrayList sekundaryMixAL = new ArrayList();
		private ArrayList mixesDefinitionAL = new ArrayList();
		private ArrayList feedDistributionTypeAL = new ArrayList();
		private Label lblResidueFree;
		private AdvTextBox txtDistributionForPensToInclNoFeedDistribution;
		private AdvTextBox txtDistributionForPensFromInclNoFeedDistribution;
		private AdvTextBox txtDistributionPctOfDailyQuantityFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbResidueFreeFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPumpDirectionFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbThrottleValvesFeedDistribution;
		private AdvTextBox txtDistributionNoFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPauseBetweenFeedValvesFeedDistribution;
		private AdvTextBox txtMaximumDistributionforPenFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbResidualQuantityPriorityFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMixFeedDistribution;
		/// <summary>
		/// Designer component container. It stays null unless the designer adds components, and
		/// Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label lbl15;
		private Label lblShoveComponentNo;
		private AdvTextBox txtShoveComponentNoFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFeedDistributionTypeFeedDistribution;
		private Label lblFeedDistributionType;
		private Label lbl16;
		private Label lblD;
		private Label lbl18;
		private Label lbl17;
		private Label lblSecondaryMix;
		private Label lblSecondaryScaleId;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSecondaryMixFeedDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSecondaryScaleIdFeedDistribution;
		private Label lblAdditiveShoveComponentAmount;
		private Label lbl20;
		private AdvTextBox txtAdditiveShoveComponentAmountFeedDistribution;
		private Label lblAdditiveShoveComponentNo;
		private Label lbl19;
		private AdvTextBox txtAdditiveShoveComponentNoFeedDistribution;
		private AdvTextBox txtAlternativeShoveComponentNoFeedDistribution;
		private Label lblAlternativeShoveComponentNo;
		private Label lbl21;

		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the controls only. Combos stay empty and text boxes blank until setData is called
		/// with an entity.
		/// </summary>
		public FeedDistribution()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads an entity into the form. Each build method catches its own exceptions, so one
		/// failing combo does not stop the rest; the outer try mainly covers the steps between
		/// them. Whatever happens, the finally block clears isEditing and globalTextChanged.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution programLine)
		{
			try
			{

				// Points F1 help at this control's page each time data is loaded.
				setupHelpProvider();

				// Raised before any control is touched, so TextChanged from the combos filled
				// below returns early instead of sending validation calls to the parent.
				isEditing = true;

				this.feedDistribution = programLine;

				// Replaces the designer's fixed header text with the string for the current user's
				// language.
				lblD.Text = coh.getConstText(CLIENT_LANGUAGE.Opristning_hestpair_strutopp_anse, this.coh.getUser().Language);

				// Inherited setup that runs before the combos bound to the inherited
				// agitatorSpeedList and scaleNoList are built.
				setSuperAgitatorSpeed();
				setSuperScaleNo();
				buildScaleCombo();
				buildMixCombo();
				buildAgitatorSpeedCombo();

				// The Text assignments inside raise each box's TextChanged, which sets
				// globalTextChanged even while isEditing is true. The finally block resets it, so
				// loading does not look like a user edit.
				setFields();

				// FeedDistribution_Paint reads this combo's text to decide which fields are
				// enabled. Until this combo has its data source and selection, the type-based
				// enabling has nothing to act on.
				buildFeedDistributionTypeCombo();

				// Each of these builds a fixed, translated list keyed by enum members and selects
				// the entity's current value.
				buildPumpDirectionCombo();
				buildThrottleValvesCombo();
				buildPauseBetweenFeedValvesCombo();
				buildResidualQuantityPriorityCombo();
				buildResidueFreeCombo();
				buildSecondaryMixCombo();
				buildSecondaryScaleIdCombo();

			}
			catch (Exception e)
			{
				// A DataValidatingException, thrown directly or wrapped as the inner exception, is
				// shown as a translated validation message. Any other error is logged with its
				// stack trace and shown raw in an error box. Most methods below repeat this split.
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					// The trace is logged before the modal box opens, so it is recorded even while
					// the message waits for the user.
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				// Runs on success and failure alike. The control is therefore not left suppressing
				// combo events, or holding a pending text change, after a load.
				isEditing = false;
				globalTextChanged = false;
			}
		}

		#endregion

		#region Protected Methods
		/// <summary>
		/// Sets the help keyword for this control on the inherited helpProvider1.
		/// </summary>
		private void setupHelpProvider()
		{
			this.helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Binds the scale combo to the inherited scaleNoList of DictionaryEntry items and selects
		/// the item whose key matches feedDistribution.ScaleId.
		/// </summary>
		private void buildScaleCombo()
		{
			try
			{
				cbScaleNo.DropDownList.DataSource = scaleNoList;
				// Shows each entry's Value text but stores its Key, so the combo's Value holds the
				// scale id.
				cbScaleNo.DropDownList.DisplayMember = "Value";
				cbScaleNo.DropDownList.ValueMember = "Key";
				cbScaleNo.DropDownList.RetrieveStructure();
				// After RetrieveStructure creates the columns, column 1 is stretched to the combo
				// width and column 0 is hidden. This leaves one visible column in the drop-down.
				cbScaleNo.DropDownList.Columns[1].Width = cbScaleNo.Width;
				cbScaleNo.DropDownList.Columns[0].Visible = false;

				// Reads back the list just assigned, so the search walks the same items the
				// drop-down shows.
				ArrayList arr = (ArrayList)cbScaleNo.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// Compares as strings, so a ScaleId of 3 matches a key of 3 or "3". If nothing
					// matches, no selection is made here.
					if (feedDistribution.ScaleId.ToString() == de.Key + "")
					{
						// Takes the key from the combo's DataSource at the same index and stops at
						// the first match, so duplicate keys resolve to the earliest entry.
						cbScaleNo.Value = ((DictionaryEntry)((ArrayList)cbScaleNo.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Fills the digital agitator speed combo from the inherited agitatorSpeedList and selects
		/// the entry whose key equals the entity's DigitalAgitatorSpeed.
		/// </summary>
		private void buildAgitatorSpeedCombo()
		{
			try
			{
				cbDigitalAgitatorSpeed.DropDownList.DataSource = agitatorSpeedList;
				cbDigitalAgitatorSpeed.DropDownList.DisplayMember = "Value";
				// Unlike the scale combo, display and value members are both Value. The combo's
				// Value is therefore the shown text, not the key, and anything reading it gets
				// text rather than a speed key.
				cbDigitalAgitatorSpeed.DropDownList.ValueMember = "Value";
				cbDigitalAgitatorSpeed.DropDownList.RetrieveStructure();
				cbDigitalAgitatorSpeed.DropDownList.Columns[1].Width = cbDigitalAgitatorSpeed.Width;
				cbDigitalAgitatorSpeed.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbDigitalAgitatorSpeed.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					if (this.feedDistribution.DigitalAgitatorSpeed.ToString() == de.Key + "")
					{
						// Matching is done on Key, but the Value text is what gets assigned, to
						// fit the value member set above.
						cbDigitalAgitatorSpeed.Value = ((DictionaryEntry)((ArrayList)cbDigitalAgitatorSpeed.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Copies the entity's numeric properties into the text boxes as plain text. It also sets
		/// the additive amount box's enabled state from the additive component number.
		/// </summary>
		private void setFields()
		{
			try
			{
				// Concatenating with "" turns each value into its string form.
				this.txtAnalogAgitatorSpeed.Text = feedDistribution.AnalogAgitatorSpeed + "";
				this.txtDistributionPctOfDailyQuantityFeedDistribution.Text = feedDistribution.DistributionPctOfDailyQuantity + "";

				this.txtDistributionNoFeedDistribution.Text = feedDistribution.DistributionNo + "";
				this.txtMaximumDistributionforPenFeedDistribution.Text = feedDistribution.MaximumDistributionforPen + "";
				this.txtDistributionForPensFromInclNoFeedDistribution.Text = feedDistribution.DistributionForPensFromInclNo + "";
				this.txtDistributionForPensToInclNoFeedDistribution.Text = feedDistribution.DistributionForPensToInclNo + "";

				this.txtShoveComponentNoFeedDistribution.Text = feedDistribution.ShoveComponentNo + "";
				this.txtAdditiveShoveComponentNoFeedDistribution.Text = feedDistribution.AdditiveShoveComponentNo + "";
				this.txtAlternativeShoveComponentNoFeedDistribution.Text = feedDistribution.AlternativeShoveComponentNo + "";
				// An additive component number above zero enables the amount box and shows the
				// stored amount. For example, 4 shows the amount, while 0 or a negative number
				// disables the box and forces its text to "0" whatever amount is stored.
				if (feedDistribution.AdditiveShoveComponentNo > 0)
				{
					this.txtAdditiveShoveComponentAmountFeedDistribution.Enabled = true;
					this.txtAdditiveShoveComponentAmountFeedDistribution.Text = feedDistribution.AdditiveShoveComponentAmount + "";
				}
				else
				{
					this.txtAdditiveShoveComponentAmountFeedDistribution.Enabled = false;
					this.txtAdditiveShoveComponentAmountFeedDistribution.Text = "0";
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Fills the primary mix combo from EntityHolder's mix definitions and selects the entry
		/// whose key matches the entity's Mix.
		/// </summary>
		private void buildMixCombo()
		{
			try
			{
				ArrayList mixes = new ArrayList();
				ArrayList arr = EntityHolder.Instance.getMixesDef();

				// With no definitions, a single "0" entry is added. The combo then still has one
				// row, and a stored Mix of 0 can be selected.
				if (arr.Count == 0)
					arr.Add(new DictionaryEntry("0", "0"));

				this.cbMixFeedDistribution.DropDownList.DataSource = arr;
				// Display and value are both the Key, so the combo shows and stores the mix key
				// itself.
				this.cbMixFeedDistribution.DropDownList.DisplayMember = "Key";
				this.cbMixFeedDistribution.DropDownList.ValueMember = "Key";
				this.cbMixFeedDistribution.DropDownList.RetrieveStructure();

				// Both columns are sized to their content instead of one being hidden, so each
				// drop-down row shows key and value side by side.
				this.cbMixFeedDistribution.DropDownList.Columns[1].AutoSize();
				this.cbMixFeedDistribution.DropDownList.Columns[0].AutoSize();

				mixes = (ArrayList)cbMixFeedDistribution.DropDownList.DataSource;
				for (int i = 0; i < mixes.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)mixes[i];
					// Compares Mix.ToString() to the key text. A stored mix missing from the
					// definitions leaves the combo without a selection.
					if (feedDistribution.Mix.ToString() == de.Key.ToString())
					{
						cbMixFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbMixFeedDistribution.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Works like buildMixCombo but for SecondaryMix, except that the "0" entry is appended
		/// even when mix definitions exist.
		/// </summary>
		private void buildSecondaryMixCombo()
		{
			try
			{
				ArrayList sekundaryMixes = new ArrayList();
				ArrayList arr = EntityHolder.Instance.getMixesDef();

				// Appended to the list that getMixesDef returned, so 0 can be picked for the
				// secondary mix next to the real definitions.
				arr.Add(new DictionaryEntry("0", "0"));

				this.cbSecondaryMixFeedDistribution.DropDownList.DataSource = arr;
				this.cbSecondaryMixFeedDistribution.DropDownList.DisplayMember = "Key";
				this.cbSecondaryMixFeedDistribution.DropDownList.ValueMember = "Key";
				this.cbSecondaryMixFeedDistribution.DropDownList.RetrieveStructure();

				this.cbSecondaryMixFeedDistribution.DropDownList.Columns[1].AutoSize();
				this.cbSecondaryMixFeedDistribution.DropDownList.Columns[0].AutoSize();

				sekundaryMixes = (ArrayList)cbSecondaryMixFeedDistribution.DropDownList.DataSource;
				for (int i = 0; i < sekundaryMixes.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)sekundaryMixes[i];
					// A SecondaryMix of 0 matches the appended "0" row, unless an earlier
					// definition also has key "0". In that case the earlier row is chosen, because
					// the loop stops at the first match.
					if (feedDistribution.SecondaryMix.ToString() == de.Key.ToString())
					{
						cbSecondaryMixFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbSecondaryMixFeedDistribution.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Binds the secondary scale combo to the inherited sekundaryScaleNoList and selects the
		/// entry whose key equals the entity's SecondaryScaleId.
		/// </summary>
		private void buildSecondaryScaleIdCombo()
		{
			try
			{
				cbSecondaryScaleIdFeedDistribution.DropDownList.DataSource = this.sekundaryScaleNoList;
				cbSecondaryScaleIdFeedDistribution.DropDownList.DisplayMember = "Value";
				cbSecondaryScaleIdFeedDistribution.DropDownList.ValueMember = "Key";
				cbSecondaryScaleIdFeedDistribution.DropDownList.RetrieveStructure();
				// The column layout is the reverse of the scale combo: column 0 gets a fixed width
				// of 120 and column 1 is hidden.
				cbSecondaryScaleIdFeedDistribution.DropDownList.Columns[0].Width = 120;
				cbSecondaryScaleIdFeedDistribution.DropDownList.Columns[1].Visible = false;

				ArrayList arr = (ArrayList)cbSecondaryScaleIdFeedDistribution.DropDownList.DataSource;
				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// Uses the same string comparison as the main scale combo, and stores the Key
					// as the value.
					if (feedDistribution.SecondaryScaleId.ToString() == de.Key + "")
					{
						cbSecondaryScaleIdFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbSecondaryScaleIdFeedDistribution.DataSource)[i]).Key;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds a four-entry list of pump directions with texts in the user's language and
		/// selects the entity's PumpDirection.
		/// </summary>
		private void buildPumpDirectionCombo()
		{
			try
			{
				// Cleared first because the field outlives each call; without this, each setData
				// would append another four rows.
				pumpDirectionAL.Clear();
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.None, coh.getConstText(CLIENT_LANGUAGE.Ingen_retning, this.coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.Fremad, coh.getConstText(CLIENT_LANGUAGE.Fremad, this.coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.Baglaens, coh.getConstText(CLIENT_LANGUAGE.Bagud, this.coh.getUser().Language)));
				pumpDirectionAL.Add(new DictionaryEntry(PUMP_DIRECTION.Ukendt, coh.getConstText(CLIENT_LANGUAGE.Ukendt, this.coh.getUser().Language)));

				cbPumpDirectionFeedDistribution.DropDownList.DataSource = pumpDirectionAL;
				cbPumpDirectionFeedDistribution.DropDownList.DisplayMember = "Value";
				// The value member is the translated text, so the selected value is a
				// language-dependent string, not the enum member.
				cbPumpDirectionFeedDistribution.DropDownList.ValueMember = "Value";
				cbPumpDirectionFeedDistribution.DropDownList.RetrieveStructure();
				cbPumpDirectionFeedDistribution.DropDownList.Columns[1].Width = cbPumpDirectionFeedDistribution.Width;
				cbPumpDirectionFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbPumpDirectionFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// The entity value and the enum key are compared by their ToString names.
					// PumpDirection must therefore render the same name as a PUMP_DIRECTION
					// member, such as Fremad, to be selected.
					if (this.feedDistribution.PumpDirection.ToString() == de.Key.ToString())
					{
						cbPumpDirectionFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbPumpDirectionFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same pattern with eight THROTTLE_VALVE options. The order of the Add calls is the order
		/// shown in the drop-down.
		/// </summary>
		private void buildThrottleValvesCombo()
		{
			try
			{
				throttleValvesAL.Clear();
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Ingen_ventiler_i_brug, coh.getConstText(CLIENT_LANGUAGE.Ingen_ventiler_i_brug, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_a_til_b, coh.getConstText(CLIENT_LANGUAGE.Fra_a_til_b, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_a_til_b_og_fra_b_til_a, coh.getConstText(CLIENT_LANGUAGE.Fra_a_b, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_a_til_b_og_fra_a_til_b_b_til_c, coh.getConstText(CLIENT_LANGUAGE.Fra_a_b_b_c, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_a_til_a_ganges_med_channel_no, coh.getConstText(CLIENT_LANGUAGE.Fra_a_a_ganges_med_channel_no, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_c_til_c_ganges_med_channel_no, coh.getConstText(CLIENT_LANGUAGE.Fra_c_c_ganges_med_channel_no, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Check_for_foderstop, coh.getConstText(CLIENT_LANGUAGE.Check_for_foderstop, this.coh.getUser().Language)));
				throttleValvesAL.Add(new DictionaryEntry(THROTTLE_VALVE.Fra_a_til_b_og_fra_b_til_c, coh.getConstText(CLIENT_LANGUAGE.Fra_a_b_og_fra_b_c, this.coh.getUser().Language)));

				cbThrottleValvesFeedDistribution.DropDownList.DataSource = throttleValvesAL;
				cbThrottleValvesFeedDistribution.DropDownList.DisplayMember = "Value";
				cbThrottleValvesFeedDistribution.DropDownList.ValueMember = "Value";
				cbThrottleValvesFeedDistribution.DropDownList.RetrieveStructure();
				cbThrottleValvesFeedDistribution.DropDownList.Columns[1].Width = cbThrottleValvesFeedDistribution.Width;
				cbThrottleValvesFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbThrottleValvesFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// If ThrottleValves renders a name outside the eight keys, the loop ends
					// without a selection.
					if (this.feedDistribution.ThrottleValves.ToString() == de.Key.ToString())
					{
						cbThrottleValvesFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbThrottleValvesFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Same pattern with eight PAUSE_BETWEEN_FEEDINGVALVES options.
		/// </summary>
		private void buildPauseBetweenFeedValvesCombo()
		{
			try
			{
				pauseBetweenFeedValvesAL.Clear();
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Intet_stop, coh.getConstText(CLIENT_LANGUAGE.Stop_intet, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_mellem_forskellige_foderventiler, coh.getConstText(CLIENT_LANGUAGE.Stop_mellem_forskellige_foderventiler, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_mellem_alle_foderventiler, coh.getConstText(CLIENT_LANGUAGE.Stop_mellem_alle_foderventiler, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_ved_start_foder_og_ved_skift_mellem_foderventiler, coh.getConstText(CLIENT_LANGUAGE.Ved_start_foder_og_ved_skift_mellem_foderventiler, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_ved_start_foder_og_mellem_alle_foderventiler, coh.getConstText(CLIENT_LANGUAGE.Ved_start_foder_og_alle_foderventiler, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_ved_skift_op_i_foderrate, coh.getConstText(CLIENT_LANGUAGE.Ved_skift_op_i_foderrate_foderventiler, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_ved_start_foder_og_ved_skift_op_i_foderrate, coh.getConstText(CLIENT_LANGUAGE.Ved_start_foder_og_skift_op_i_foderrate, this.coh.getUser().Language)));
				pauseBetweenFeedValvesAL.Add(new DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.Stop_ved_skift_op_i_foderrate_og_skift_mellem_forskellige_foderventiler, coh.getConstText(CLIENT_LANGUAGE.Skift_op_i_foderrate_og_skift_mellem_forskellige_foderventiler, this.coh.getUser().Language)));

				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.DataSource = pauseBetweenFeedValvesAL;
				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.DisplayMember = "Value";
				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.ValueMember = "Value";
				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.RetrieveStructure();
				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.Columns[1].Width = cbPauseBetweenFeedValvesFeedDistribution.Width;
				cbPauseBetweenFeedValvesFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbPauseBetweenFeedValvesFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					if (this.feedDistribution.PauseBetweenFeedValves.ToString() == de.Key.ToString())
					{
						cbPauseBetweenFeedValvesFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbPauseBetweenFeedValvesFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}

			catch (Exception e)
			{
				// This catch has no DataValidatingException branch. Any failure here, validation
				// or not, is logged and shown in a plain error box.
				GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern with the two RESIDUAL_QUANTITY_PRIORITY options.
		/// </summary>
		private void buildResidualQuantityPriorityCombo()
		{
			try
			{
				residualQuantityPriorityAL.Clear();
				residualQuantityPriorityAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.RESIDUAL_QUANTITY_PRIORITY.Subsequent_priority, coh.getConstText(CLIENT_LANGUAGE.Efterlaengende_prioritet, this.coh.getUser().Language)));
				residualQuantityPriorityAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.RESIDUAL_QUANTITY_PRIORITY.Residual_quantity_priority, coh.getConstText(CLIENT_LANGUAGE.Restmaengde_prioritet, this.coh.getUser().Language)));

				cbResidualQuantityPriorityFeedDistribution.DropDownList.DataSource = residualQuantityPriorityAL;
				cbResidualQuantityPriorityFeedDistribution.DropDownList.DisplayMember = "Value";
				cbResidualQuantityPriorityFeedDistribution.DropDownList.ValueMember = "Value";
				cbResidualQuantityPriorityFeedDistribution.DropDownList.RetrieveStructure();
				cbResidualQuantityPriorityFeedDistribution.DropDownList.Columns[1].Width = cbResidualQuantityPriorityFeedDistribution.Width;
				cbResidualQuantityPriorityFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbResidualQuantityPriorityFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// ResidualQuantityPriority must render the same name as one of the two keys,
					// or the combo stays unselected.
					if (this.feedDistribution.ResidualQuantityPriority.ToString() == de.Key.ToString())
					{
						cbResidualQuantityPriorityFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbResidualQuantityPriorityFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}

			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Lists the three distribution types. FeedDistribution_Paint later matches the selected
		/// text to decide which fields are enabled.
		/// </summary>
		private void buildFeedDistributionTypeCombo()
		{
			try
			{
				feedDistributionTypeAL.Clear();
				// The key is the enum member, and the shown text comes from coh.getConstText in
				// the user's language. Paint's text matching therefore needs these three strings
				// to be distinct in that language.
				feedDistributionTypeAL.Add(new DictionaryEntry(FEED_DISTRIBUTION_TYPE.Feed_distribution, coh.getConstText(CLIENT_LANGUAGE.Foderfordeling, this.coh.getUser().Language)));
				feedDistributionTypeAL.Add(new DictionaryEntry(FEED_DISTRIBUTION_TYPE.Additive_distribution, coh.getConstText(CLIENT_LANGUAGE.Tilsaetningsfordeling, this.coh.getUser().Language)));
				feedDistributionTypeAL.Add(new DictionaryEntry(FEED_DISTRIBUTION_TYPE.Micromix_distribution, coh.getConstText(CLIENT_LANGUAGE.Mikromixfordeling, this.coh.getUser().Language)));

				cbFeedDistributionTypeFeedDistribution.DropDownList.DataSource = feedDistributionTypeAL;
				cbFeedDistributionTypeFeedDistribution.DropDownList.DisplayMember = "Value";
				cbFeedDistributionTypeFeedDistribution.DropDownList.ValueMember = "Value";
				cbFeedDistributionTypeFeedDistribution.DropDownList.RetrieveStructure();
				cbFeedDistributionTypeFeedDistribution.DropDownList.Columns[1].Width = cbFeedDistributionTypeFeedDistribution.Width;
				cbFeedDistributionTypeFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbFeedDistributionTypeFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// The selection is made by key, but Paint works back from the shown text, so
					// each key and its text must stay a one-to-one pair.
					if (feedDistribution.FeedDistributionType.ToString() == de.Key.ToString())
					{
						cbFeedDistributionTypeFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbFeedDistributionTypeFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Lists the two RESIDUE_FREE modes. Like the type combo, its shown text is read by
		/// FeedDistribution_Paint to enable or disable the shove component boxes.
		/// </summary>
		private void buildResidueFreeCombo()
		{
			try
			{
				residueFreeAL.Clear();
				residueFreeAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.RESIDUE_FREE.Restmaengder_ignoreres, coh.getConstText(CLIENT_LANGUAGE.Restmaengder_ignoreres, this.coh.getUser().Language)));
				residueFreeAL.Add(new DictionaryEntry(Lanrarex.Ixvario.PDBServer.BusinessEntities.RESIDUE_FREE.Restmaengder_beregnes_i_forhold_til_rest, coh.getConstText(CLIENT_LANGUAGE.Restmaengder_beregnes_i_forhold_til_rest, this.coh.getUser().Language)));

				cbResidueFreeFeedDistribution.DropDownList.DataSource = residueFreeAL;
				cbResidueFreeFeedDistribution.DropDownList.DisplayMember = "Value";
				cbResidueFreeFeedDistribution.DropDownList.ValueMember = "Value";
				cbResidueFreeFeedDistribution.DropDownList.RetrieveStructure();
				cbResidueFreeFeedDistribution.DropDownList.Columns[1].Width = cbResidueFreeFeedDistribution.Width;
				cbResidueFreeFeedDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList arr = (ArrayList)cbResidueFreeFeedDistribution.DropDownList.DataSource;

				for (int i = 0; i < arr.Count; i++)
				{
					DictionaryEntry de = (DictionaryEntry)arr[i];
					// A stored ResidueFree name outside the two keys leaves no selection, and
					// Paint then makes no change to the shove component boxes.
					if (this.feedDistribution.ResidueFree.ToString() == de.Key.ToString())
					{
						cbResidueFreeFeedDistribution.Value = ((DictionaryEntry)((ArrayList)cbResidueFreeFeedDistribution.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception e)
			{
				if (e != null && e is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);

				}
				else if (e != null && e.InnerException != null && e.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(e);
				}
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
					MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Commits a scale change through the inherited setScaleNo when the combo text changes
		/// outside loading.
		/// </summary>
		private void cbScaleNo_TextChanged(object sender, EventArgs e)
		{
			// Returns quietly while setData is loading or another guarded handler is running. It
			// also blocks nested calls for as long as isEditing is set.
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					this.setScaleNo(sender, e);
				}
				catch (Exception ex)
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
					// Cleared in finally, so a failed commit does not leave the control
					// suppressing all later combo events.
					isEditing = false;
				}
			}
		}
		/// <summary>
		/// Same guard around the inherited setDigitalAgitatorSpeed, which receives the combo as
		/// sender.
		/// </summary>
		private void cbDigitalAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					this.setDigitalAgitatorSpeed(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Shared KeyUp handler that the designer wires to every numeric text box, not only the
		/// analog agitator speed box. It acts only when a TextChanged has set globalTextChanged
		/// since the last commit.
		/// </summary>
		private void txtAnalogAgitatorSpeed_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.globalTextChanged == true)
			{
				// Only Return commits; other keys leave the flag set for a later Validating.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				{
					try
					{
						// Inherited commit step; it receives the box that raised the event as
						// sender.
						this.setAnalogAgitatorSpeedKey(sender, e);
						// Re-reads the additive component number after each commit so the amount
						// box follows it: "3" enables it, "0" clears and disables it. Empty or
						// non-numeric text makes Convert.ToInt32 throw a FormatException, which
						// lands in the generic catch as an error box. A negative number matches
						// neither branch and leaves the box as it was.
						if (Convert.ToInt32(this.txtAdditiveShoveComponentNoFeedDistribution.Text) > 0)
						{
							txtAdditiveShoveComponentAmountFeedDistribution.Enabled = true;
						}
						else if (Convert.ToInt32(this.txtAdditiveShoveComponentNoFeedDistribution.Text) == 0)
						{
							txtAdditiveShoveComponentAmountFeedDistribution.Text = "0";
							this.txtAdditiveShoveComponentAmountFeedDistribution.Enabled = false;

						}

					}
					catch (Exception ex)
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
						// Clears the pending flag even when the commit failed. The Validating
						// handler therefore finds nothing to commit when focus then leaves the
						// same box.
						this.globalTextChanged = false;
					}
				}
			}
		}

		/// <summary>
		/// Validating counterpart of the KeyUp handler, also wired to every numeric text box. It
		/// commits when focus leaves a box whose text changed and was not already committed with
		/// Return.
		/// </summary>
		private void txtAnalogAgitatorSpeed_Validating(object sender, CancelEventArgs e)
		{
			if (this.globalTextChanged == true)
			{
				try
				{
					// Passes the CancelEventArgs on to the inherited setter together with the box
					// as sender.
					this.setAnalogAgitatorSpeedValidating(sender, e);
					// Same additive amount update as in the KeyUp handler, with the same outcomes
					// for positive, zero, empty and negative text.
					if (Convert.ToInt32(this.txtAdditiveShoveComponentNoFeedDistribution.Text) > 0)
					{
						txtAdditiveShoveComponentAmountFeedDistribution.Enabled = true;
					}
					else if (Convert.ToInt32(this.txtAdditiveShoveComponentNoFeedDistribution.Text) == 0)
					{
						txtAdditiveShoveComponentAmountFeedDistribution.Text = "0";
						this.txtAdditiveShoveComponentAmountFeedDistribution.Enabled = false;

					}

				}

				catch (Exception ex)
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
					// Reset whether or not the commit succeeded, so a new edit is needed before
					// the next commit.
					this.globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Forwards a mix change to the containing ProgramProcessesCC for validation.
		/// </summary>
		private void cbMixFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					// The container is reached by walking exactly four Parent levels. If the
					// control is hosted at another depth, the cast throws InvalidCastException, or
					// NullReferenceException when a parent is missing, and the generic catch shows
					// it.
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					// Released in finally for the same reason as in cbScaleNo_TextChanged.
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same forwarding for the residue-free combo. The designer wires both this combo and the
		/// residual quantity priority combo to this handler, and sender tells validateCombo which
		/// one changed.
		/// </summary>
		private void cbResidueFreeFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guarded forwarding for the pump direction combo.
		/// </summary>
		private void cbPumpDirectionFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guarded forwarding for the throttle valves combo.
		/// </summary>
		private void cbThrottleValvesFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guarded forwarding for the pause between feed valves combo.
		/// </summary>
		private void cbPauseBetweenFeedValvesFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Same guarded forwarding pattern as the other enum combos.
		/// </summary>
		private void cbResidualQuantityPriorityFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;

					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Before validation, it runs the enable/disable logic directly. Switching the type then
		/// updates which fields are editable without waiting for a repaint.
		/// </summary>
		private void cbFeedDistributionTypeFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					// FeedDistribution_Paint never reads its arguments, so null is accepted for
					// both.
					FeedDistribution_Paint(null, null);
					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// A secondary scale change also reruns the enable logic before the change goes to
		/// validateCombo.
		/// </summary>
		private void cbSecondaryScaleIdFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					FeedDistribution_Paint(null, null);
					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// A secondary mix change also reruns the enable logic before the change goes to
		/// validateCombo.
		/// </summary>
		private void cbSecondaryMixFeedDistribution_TextChanged(object sender, EventArgs e)
		{
			if (!isEditing)
			{
				try
				{
					isEditing = true;
					FeedDistribution_Paint(null, null);
					// Action
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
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
					isEditing = false;
				}
			}
		}

		/// <summary>
		/// Validating handler that sends the box's text straight to the container's
		/// validateTextbox, passing the CancelEventArgs and no key event.
		/// </summary>
		private void txtValidating(object sender, CancelEventArgs e)
		{
			// This guard means a focus change without any edit does not trigger validation.
			if (this.globalTextChanged == true)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, (AdvTextBox)sender, null, e);
				}
				catch (Exception ex)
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
					// Resets the pending flag in every outcome.
					this.globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// KeyUp counterpart of txtValidating. On a pending change it hands the text and the key
		/// event to validateTextbox, with no CancelEventArgs.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.globalTextChanged == true)
			{
				// Only Return triggers validation; any other key leaves the pending flag set.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, (AdvTextBox)sender, e, null);
					}
					catch (Exception ex)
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
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbResidueFreeFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPumpDirectionFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbThrottleValvesFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbDigitalAgitatorSpeed_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbPauseBetweenFeedValvesFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbResidualQuantityPriorityFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbMixFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbFeedDistributionTypeFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbSecondaryMixFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbSecondaryScaleIdFeedDistribution_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblD = new System.Windows.Forms.Label();
			this.lblResidualQuantityPriority = new System.Windows.Forms.Label();
			this.lblPauseBetweenFeedValves = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lblThrottleValves = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lblPumpDirection = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.lblResidueFree = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.lblMix = new System.Windows.Forms.Label();
			this.lbl9 = new System.Windows.Forms.Label();
			this.txtDistributionForPensToInclNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDistributionForPensToInclNo = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.txtDistributionForPensFromInclNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDistributionForPensFromInclNo = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lblMaximumDistributionforPen = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lblDistributionNo = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.txtDistributionPctOfDailyQuantityFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblDistributionPctOfDailyQuantity = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.txtAnalogAgitatorSpeed = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAnalogAgitatorSpeed = new System.Windows.Forms.Label();
			this.lblDigitalAgitatorSpeed = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.cbResidueFreeFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbPumpDirectionFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbThrottleValvesFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbDigitalAgitatorSpeed = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtDistributionNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbPauseBetweenFeedValvesFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtMaximumDistributionforPenFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbResidualQuantityPriorityFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbMixFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblShoveComponentNo = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.txtShoveComponentNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbFeedDistributionTypeFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblFeedDistributionType = new System.Windows.Forms.Label();
			this.lbl16 = new System.Windows.Forms.Label();
			this.lbl18 = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.cbSecondaryMixFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbSecondaryScaleIdFeedDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblSecondaryMix = new System.Windows.Forms.Label();
			this.lblSecondaryScaleId = new System.Windows.Forms.Label();
			this.txtAdditiveShoveComponentAmountFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAdditiveShoveComponentAmount = new System.Windows.Forms.Label();
			this.lbl20 = new System.Windows.Forms.Label();
			this.txtAdditiveShoveComponentNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAdditiveShoveComponentNo = new System.Windows.Forms.Label();
			this.lbl19 = new System.Windows.Forms.Label();
			this.txtAlternativeShoveComponentNoFeedDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAlternativeShoveComponentNo = new System.Windows.Forms.Label();
			this.lbl21 = new System.Windows.Forms.Label();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblD);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 147;
			// 
			// lblD
			// 
			this.lblD.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblD.Location = new System.Drawing.Point(0, 0);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(376, 24);
			this.lblD.TabIndex = 1000;
			this.lblD.Text = "Feed distribution";
			this.lblD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblResidualQuantityPriority
			// 
			this.lblResidualQuantityPriority.AutoSize = true;
			this.lblResidualQuantityPriority.Location = new System.Drawing.Point(32, 464);
			this.lblResidualQuantityPriority.Name = "lblResidualQuantityPriority";
			this.lblResidualQuantityPriority.Size = new System.Drawing.Size(151, 18);
			this.lblResidualQuantityPriority.TabIndex = 146;
			this.lblResidualQuantityPriority.Text = "Residual quantity priority";
			// 
			// lblPauseBetweenFeedValves
			// 
			this.lblPauseBetweenFeedValves.AutoSize = true;
			this.lblPauseBetweenFeedValves.Location = new System.Drawing.Point(32, 440);
			this.lblPauseBetweenFeedValves.Name = "lblPauseBetweenFeedValves";
			this.lblPauseBetweenFeedValves.Size = new System.Drawing.Size(168, 18);
			this.lblPauseBetweenFeedValves.TabIndex = 144;
			this.lblPauseBetweenFeedValves.Text = "Pause between feed valves";
			// 
			// lbl14
			// 
			this.lbl14.AutoSize = true;
			this.lbl14.Location = new System.Drawing.Point(8, 344);
			this.lbl14.Name = "lbl14";
			this.lbl14.Size = new System.Drawing.Size(20, 18);
			this.lbl14.TabIndex = 145;
			this.lbl14.Text = "14";
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(8, 320);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(20, 18);
			this.lbl13.TabIndex = 143;
			this.lbl13.Text = "13";
			// 
			// lblThrottleValves
			// 
			this.lblThrottleValves.AutoSize = true;
			this.lblThrottleValves.Location = new System.Drawing.Point(32, 416);
			this.lblThrottleValves.Name = "lblThrottleValves";
			this.lblThrottleValves.Size = new System.Drawing.Size(92, 18);
			this.lblThrottleValves.TabIndex = 142;
			this.lblThrottleValves.Text = "Throttle valves";
			// 
			// lbl12
			// 
			this.lbl12.AutoSize = true;
			this.lbl12.Location = new System.Drawing.Point(8, 296);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(20, 18);
			this.lbl12.TabIndex = 141;
			this.lbl12.Text = "12";
			// 
			// lblPumpDirection
			// 
			this.lblPumpDirection.AutoSize = true;
			this.lblPumpDirection.Location = new System.Drawing.Point(32, 392);
			this.lblPumpDirection.Name = "lblPumpDirection";
			this.lblPumpDirection.Size = new System.Drawing.Size(94, 18);
			this.lblPumpDirection.TabIndex = 140;
			this.lblPumpDirection.Text = "Pump direction";
			// 
			// lbl11
			// 
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(8, 272);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(20, 18);
			this.lbl11.TabIndex = 139;
			this.lbl11.Text = "11";
			// 
			// lblResidueFree
			// 
			this.lblResidueFree.AutoSize = true;
			this.lblResidueFree.Location = new System.Drawing.Point(32, 272);
			this.lblResidueFree.Name = "lblResidueFree";
			this.lblResidueFree.Size = new System.Drawing.Size(81, 18);
			this.lblResidueFree.TabIndex = 138;
			this.lblResidueFree.Text = "Residue free";
			// 
			// lbl10
			// 
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(8, 248);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(20, 18);
			this.lbl10.TabIndex = 137;
			this.lbl10.Text = "10";
			// 
			// lblMix
			// 
			this.lblMix.AutoSize = true;
			this.lblMix.Location = new System.Drawing.Point(32, 248);
			this.lblMix.Name = "lblMix";
			this.lblMix.Size = new System.Drawing.Size(49, 18);
			this.lblMix.TabIndex = 136;
			this.lblMix.Text = "Mixture";
			// 
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(8, 224);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(12, 18);
			this.lbl9.TabIndex = 135;
			this.lbl9.Text = "9";
			// 
			// txtDistributionForPensToInclNoFeedDistribution
			// 
			this.txtDistributionForPensToInclNoFeedDistribution.Location = new System.Drawing.Point(240, 224);
			this.txtDistributionForPensToInclNoFeedDistribution.MaxLength = 3;
			this.txtDistributionForPensToInclNoFeedDistribution.Name = "txtDistributionForPensToInclNoFeedDistribution";
			this.txtDistributionForPensToInclNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtDistributionForPensToInclNoFeedDistribution.TabIndex = 8;
			this.txtDistributionForPensToInclNoFeedDistribution.Tag = "lblDistributionForPensToInclNo";
			this.txtDistributionForPensToInclNoFeedDistribution.Text = "";
			this.txtDistributionForPensToInclNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDistributionForPensToInclNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtDistributionForPensToInclNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtDistributionForPensToInclNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtDistributionForPensToInclNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblDistributionForPensToInclNo
			// 
			this.lblDistributionForPensToInclNo.AutoSize = true;
			this.lblDistributionForPensToInclNo.Location = new System.Drawing.Point(32, 224);
			this.lblDistributionForPensToInclNo.Name = "lblDistributionForPensToInclNo";
			this.lblDistributionForPensToInclNo.Size = new System.Drawing.Size(184, 18);
			this.lblDistributionForPensToInclNo.TabIndex = 134;
			this.lblDistributionForPensToInclNo.Text = "Distribution for pens to incl. no";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 200);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(12, 18);
			this.lbl8.TabIndex = 133;
			this.lbl8.Text = "8";
			// 
			// txtDistributionForPensFromInclNoFeedDistribution
			// 
			this.txtDistributionForPensFromInclNoFeedDistribution.Location = new System.Drawing.Point(240, 200);
			this.txtDistributionForPensFromInclNoFeedDistribution.MaxLength = 3;
			this.txtDistributionForPensFromInclNoFeedDistribution.Name = "txtDistributionForPensFromInclNoFeedDistribution";
			this.txtDistributionForPensFromInclNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtDistributionForPensFromInclNoFeedDistribution.TabIndex = 7;
			this.txtDistributionForPensFromInclNoFeedDistribution.Tag = "lblDistributionForPensFromInclNo";
			this.txtDistributionForPensFromInclNoFeedDistribution.Text = "";
			this.txtDistributionForPensFromInclNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDistributionForPensFromInclNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtDistributionForPensFromInclNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtDistributionForPensFromInclNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtDistributionForPensFromInclNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblDistributionForPensFromInclNo
			// 
			this.lblDistributionForPensFromInclNo.AutoSize = true;
			this.lblDistributionForPensFromInclNo.Location = new System.Drawing.Point(32, 200);
			this.lblDistributionForPensFromInclNo.Name = "lblDistributionForPensFromInclNo";
			this.lblDistributionForPensFromInclNo.Size = new System.Drawing.Size(204, 18);
			this.lblDistributionForPensFromInclNo.TabIndex = 132;
			this.lblDistributionForPensFromInclNo.Text = "Distribution for pens from incl. no.";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(12, 18);
			this.lbl7.TabIndex = 131;
			this.lbl7.Text = "7";
			// 
			// lblMaximumDistributionforPen
			// 
			this.lblMaximumDistributionforPen.AutoSize = true;
			this.lblMaximumDistributionforPen.Location = new System.Drawing.Point(32, 176);
			this.lblMaximumDistributionforPen.Name = "lblMaximumDistributionforPen";
			this.lblMaximumDistributionforPen.Size = new System.Drawing.Size(177, 18);
			this.lblMaximumDistributionforPen.TabIndex = 130;
			this.lblMaximumDistributionforPen.Text = "Maximum distribution for pen";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(12, 18);
			this.lbl6.TabIndex = 129;
			this.lbl6.Text = "6";
			// 
			// lblDistributionNo
			// 
			this.lblDistributionNo.AutoSize = true;
			this.lblDistributionNo.Location = new System.Drawing.Point(32, 152);
			this.lblDistributionNo.Name = "lblDistributionNo";
			this.lblDistributionNo.Size = new System.Drawing.Size(96, 18);
			this.lblDistributionNo.TabIndex = 128;
			this.lblDistributionNo.Text = "Distribution No.";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(12, 18);
			this.lbl5.TabIndex = 127;
			this.lbl5.Text = "5";
			// 
			// txtDistributionPctOfDailyQuantityFeedDistribution
			// 
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Location = new System.Drawing.Point(240, 128);
			this.txtDistributionPctOfDailyQuantityFeedDistribution.MaxLength = 3;
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Name = "txtDistributionPctOfDailyQuantityFeedDistribution";
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtDistributionPctOfDailyQuantityFeedDistribution.TabIndex = 4;
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Tag = "lblDistributionPctOfDailyQuantity";
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Text = "";
			this.txtDistributionPctOfDailyQuantityFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDistributionPctOfDailyQuantityFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtDistributionPctOfDailyQuantityFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtDistributionPctOfDailyQuantityFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtDistributionPctOfDailyQuantityFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblDistributionPctOfDailyQuantity
			// 
			this.lblDistributionPctOfDailyQuantity.AutoSize = true;
			this.lblDistributionPctOfDailyQuantity.Location = new System.Drawing.Point(32, 128);
			this.lblDistributionPctOfDailyQuantity.Name = "lblDistributionPctOfDailyQuantity";
			this.lblDistributionPctOfDailyQuantity.Size = new System.Drawing.Size(184, 18);
			this.lblDistributionPctOfDailyQuantity.TabIndex = 126;
			this.lblDistributionPctOfDailyQuantity.Text = "Distribution % of daily quantity";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(12, 18);
			this.lbl4.TabIndex = 125;
			this.lbl4.Text = "4";
			// 
			// txtAnalogAgitatorSpeed
			// 
			this.txtAnalogAgitatorSpeed.Location = new System.Drawing.Point(240, 104);
			this.txtAnalogAgitatorSpeed.MaxLength = 3;
			this.txtAnalogAgitatorSpeed.Name = "txtAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Size = new System.Drawing.Size(120, 22);
			this.txtAnalogAgitatorSpeed.TabIndex = 3;
			this.txtAnalogAgitatorSpeed.Tag = "lblAnalogAgitatorSpeed";
			this.txtAnalogAgitatorSpeed.Text = "";
			this.txtAnalogAgitatorSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAnalogAgitatorSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAnalogAgitatorSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAnalogAgitatorSpeed.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtAnalogAgitatorSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblAnalogAgitatorSpeed
			// 
			this.lblAnalogAgitatorSpeed.AutoSize = true;
			this.lblAnalogAgitatorSpeed.Location = new System.Drawing.Point(32, 104);
			this.lblAnalogAgitatorSpeed.Name = "lblAnalogAgitatorSpeed";
			this.lblAnalogAgitatorSpeed.Size = new System.Drawing.Size(150, 18);
			this.lblAnalogAgitatorSpeed.TabIndex = 124;
			this.lblAnalogAgitatorSpeed.Text = "Analog agitator speed %";
			// 
			// lblDigitalAgitatorSpeed
			// 
			this.lblDigitalAgitatorSpeed.AutoSize = true;
			this.lblDigitalAgitatorSpeed.Location = new System.Drawing.Point(32, 80);
			this.lblDigitalAgitatorSpeed.Name = "lblDigitalAgitatorSpeed";
			this.lblDigitalAgitatorSpeed.Size = new System.Drawing.Size(131, 18);
			this.lblDigitalAgitatorSpeed.TabIndex = 123;
			this.lblDigitalAgitatorSpeed.Text = "Digital agitator speed";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(12, 18);
			this.lbl3.TabIndex = 122;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(12, 18);
			this.lbl2.TabIndex = 121;
			this.lbl2.Text = "2";
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(32, 56);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(63, 18);
			this.lblScaleNo.TabIndex = 120;
			this.lblScaleNo.Text = "Scale No.";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(12, 18);
			this.lbl1.TabIndex = 119;
			this.lbl1.Text = "1";
			// 
			// cbResidueFreeFeedDistribution
			// 
			this.cbResidueFreeFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbResidueFreeFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbResidueFreeFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbResidueFreeFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbResidueFreeFeedDistribution.DesignTimeLayout = cbResidueFreeFeedDistribution_DesignTimeLayout;
			this.cbResidueFreeFeedDistribution.DisplayMember = "";
			this.cbResidueFreeFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbResidueFreeFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbResidueFreeFeedDistribution.Location = new System.Drawing.Point(240, 272);
			this.cbResidueFreeFeedDistribution.Name = "cbResidueFreeFeedDistribution";
			this.cbResidueFreeFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbResidueFreeFeedDistribution.TabIndex = 10;
			this.cbResidueFreeFeedDistribution.Tag = "lblResidueFree";
			this.cbResidueFreeFeedDistribution.ValueMember = "";
			this.cbResidueFreeFeedDistribution.TextChanged += new System.EventHandler(this.cbResidueFreeFeedDistribution_TextChanged);
			// 
			// cbPumpDirectionFeedDistribution
			// 
			this.cbPumpDirectionFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbPumpDirectionFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPumpDirectionFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbPumpDirectionFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbPumpDirectionFeedDistribution.DesignTimeLayout = cbPumpDirectionFeedDistribution_DesignTimeLayout;
			this.cbPumpDirectionFeedDistribution.DisplayMember = "";
			this.cbPumpDirectionFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPumpDirectionFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbPumpDirectionFeedDistribution.Location = new System.Drawing.Point(240, 392);
			this.cbPumpDirectionFeedDistribution.Name = "cbPumpDirectionFeedDistribution";
			this.cbPumpDirectionFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbPumpDirectionFeedDistribution.TabIndex = 12;
			this.cbPumpDirectionFeedDistribution.Tag = "lblPumpDirection";
			this.cbPumpDirectionFeedDistribution.ValueMember = "";
			this.cbPumpDirectionFeedDistribution.TextChanged += new System.EventHandler(this.cbPumpDirectionFeedDistribution_TextChanged);
			// 
			// cbThrottleValvesFeedDistribution
			// 
			this.cbThrottleValvesFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbThrottleValvesFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbThrottleValvesFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbThrottleValvesFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbThrottleValvesFeedDistribution.DesignTimeLayout = cbThrottleValvesFeedDistribution_DesignTimeLayout;
			this.cbThrottleValvesFeedDistribution.DisplayMember = "";
			this.cbThrottleValvesFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbThrottleValvesFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbThrottleValvesFeedDistribution.Location = new System.Drawing.Point(240, 416);
			this.cbThrottleValvesFeedDistribution.Name = "cbThrottleValvesFeedDistribution";
			this.cbThrottleValvesFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbThrottleValvesFeedDistribution.TabIndex = 13;
			this.cbThrottleValvesFeedDistribution.Tag = "lblThrottleValves";
			this.cbThrottleValvesFeedDistribution.ValueMember = "";
			this.cbThrottleValvesFeedDistribution.TextChanged += new System.EventHandler(this.cbThrottleValvesFeedDistribution_TextChanged);
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
				"ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSele" +
				"ction>Highlight</HideSelection></GridEXLayoutData>";
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.DisplayMember = "";
			this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbScaleNo.Location = new System.Drawing.Point(240, 56);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.Size = new System.Drawing.Size(120, 22);
			this.cbScaleNo.TabIndex = 1;
			this.cbScaleNo.Tag = "lblScaleNo";
			this.cbScaleNo.ValueMember = "";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// cbDigitalAgitatorSpeed
			// 
			this.cbDigitalAgitatorSpeed.BackColor = System.Drawing.SystemColors.Window;
			this.cbDigitalAgitatorSpeed.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbDigitalAgitatorSpeed.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbDigitalAgitatorSpeed_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbDigitalAgitatorSpeed.DesignTimeLayout = cbDigitalAgitatorSpeed_DesignTimeLayout;
			this.cbDigitalAgitatorSpeed.DisplayMember = "";
			this.cbDigitalAgitatorSpeed.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbDigitalAgitatorSpeed.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbDigitalAgitatorSpeed.Location = new System.Drawing.Point(240, 80);
			this.cbDigitalAgitatorSpeed.Name = "cbDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.Size = new System.Drawing.Size(120, 22);
			this.cbDigitalAgitatorSpeed.TabIndex = 2;
			this.cbDigitalAgitatorSpeed.Tag = "lblDigitalAgitatorSpeed";
			this.cbDigitalAgitatorSpeed.ValueMember = "";
			this.cbDigitalAgitatorSpeed.TextChanged += new System.EventHandler(this.cbDigitalAgitatorSpeed_TextChanged);
			// 
			// txtDistributionNoFeedDistribution
			// 
			this.txtDistributionNoFeedDistribution.Location = new System.Drawing.Point(240, 152);
			this.txtDistributionNoFeedDistribution.MaxLength = 1;
			this.txtDistributionNoFeedDistribution.Name = "txtDistributionNoFeedDistribution";
			this.txtDistributionNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtDistributionNoFeedDistribution.TabIndex = 5;
			this.txtDistributionNoFeedDistribution.Tag = "lblDistributionNo";
			this.txtDistributionNoFeedDistribution.Text = "";
			this.txtDistributionNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDistributionNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtDistributionNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtDistributionNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			this.txtDistributionNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			// 
			// cbPauseBetweenFeedValvesFeedDistribution
			// 
			this.cbPauseBetweenFeedValvesFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbPauseBetweenFeedValvesFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbPauseBetweenFeedValvesFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbPauseBetweenFeedValvesFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbPauseBetweenFeedValvesFeedDistribution.DesignTimeLayout = cbPauseBetweenFeedValvesFeedDistribution_DesignTimeLayout;
			this.cbPauseBetweenFeedValvesFeedDistribution.DisplayMember = "";
			this.cbPauseBetweenFeedValvesFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbPauseBetweenFeedValvesFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbPauseBetweenFeedValvesFeedDistribution.Location = new System.Drawing.Point(240, 440);
			this.cbPauseBetweenFeedValvesFeedDistribution.Name = "cbPauseBetweenFeedValvesFeedDistribution";
			this.cbPauseBetweenFeedValvesFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbPauseBetweenFeedValvesFeedDistribution.TabIndex = 14;
			this.cbPauseBetweenFeedValvesFeedDistribution.Tag = "lblPauseBetweenFeedValves";
			this.cbPauseBetweenFeedValvesFeedDistribution.ValueMember = "";
			this.cbPauseBetweenFeedValvesFeedDistribution.TextChanged += new System.EventHandler(this.cbPauseBetweenFeedValvesFeedDistribution_TextChanged);
			// 
			// txtMaximumDistributionforPenFeedDistribution
			// 
			this.txtMaximumDistributionforPenFeedDistribution.Location = new System.Drawing.Point(240, 176);
			this.txtMaximumDistributionforPenFeedDistribution.MaxLength = 3;
			this.txtMaximumDistributionforPenFeedDistribution.Name = "txtMaximumDistributionforPenFeedDistribution";
			this.txtMaximumDistributionforPenFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtMaximumDistributionforPenFeedDistribution.TabIndex = 6;
			this.txtMaximumDistributionforPenFeedDistribution.Tag = "lblMaximumDistributionforPen";
			this.txtMaximumDistributionforPenFeedDistribution.Text = "";
			this.txtMaximumDistributionforPenFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaximumDistributionforPenFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtMaximumDistributionforPenFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtMaximumDistributionforPenFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtMaximumDistributionforPenFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// cbResidualQuantityPriorityFeedDistribution
			// 
			this.cbResidualQuantityPriorityFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbResidualQuantityPriorityFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbResidualQuantityPriorityFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbResidualQuantityPriorityFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbResidualQuantityPriorityFeedDistribution.DesignTimeLayout = cbResidualQuantityPriorityFeedDistribution_DesignTimeLayout;
			this.cbResidualQuantityPriorityFeedDistribution.DisplayMember = "";
			this.cbResidualQuantityPriorityFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbResidualQuantityPriorityFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbResidualQuantityPriorityFeedDistribution.Location = new System.Drawing.Point(240, 464);
			this.cbResidualQuantityPriorityFeedDistribution.Name = "cbResidualQuantityPriorityFeedDistribution";
			this.cbResidualQuantityPriorityFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbResidualQuantityPriorityFeedDistribution.TabIndex = 15;
			this.cbResidualQuantityPriorityFeedDistribution.Tag = "lblResidualQuantityPriority";
			this.cbResidualQuantityPriorityFeedDistribution.ValueMember = "";
			this.cbResidualQuantityPriorityFeedDistribution.TextChanged += new System.EventHandler(this.cbResidueFreeFeedDistribution_TextChanged);
			// 
			// cbMixFeedDistribution
			// 
			this.cbMixFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbMixFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbMixFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbMixFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbMixFeedDistribution.DesignTimeLayout = cbMixFeedDistribution_DesignTimeLayout;
			this.cbMixFeedDistribution.DisplayMember = "";
			this.cbMixFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbMixFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbMixFeedDistribution.Location = new System.Drawing.Point(240, 248);
			this.cbMixFeedDistribution.Name = "cbMixFeedDistribution";
			this.cbMixFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbMixFeedDistribution.TabIndex = 9;
			this.cbMixFeedDistribution.Tag = "lblMix";
			this.cbMixFeedDistribution.ValueMember = "";
			this.cbMixFeedDistribution.TextChanged += new System.EventHandler(this.cbMixFeedDistribution_TextChanged);
			// 
			// lblShoveComponentNo
			// 
			this.lblShoveComponentNo.AutoSize = true;
			this.lblShoveComponentNo.Location = new System.Drawing.Point(32, 296);
			this.lblShoveComponentNo.Name = "lblShoveComponentNo";
			this.lblShoveComponentNo.Size = new System.Drawing.Size(135, 18);
			this.lblShoveComponentNo.TabIndex = 149;
			this.lblShoveComponentNo.Text = "Shove component no.";
			// 
			// lbl15
			// 
			this.lbl15.AutoSize = true;
			this.lbl15.Location = new System.Drawing.Point(8, 368);
			this.lbl15.Name = "lbl15";
			this.lbl15.Size = new System.Drawing.Size(20, 18);
			this.lbl15.TabIndex = 148;
			this.lbl15.Text = "15";
			// 
			// txtShoveComponentNoFeedDistribution
			// 
			this.txtShoveComponentNoFeedDistribution.Location = new System.Drawing.Point(240, 296);
			this.txtShoveComponentNoFeedDistribution.MaxLength = 2;
			this.txtShoveComponentNoFeedDistribution.Name = "txtShoveComponentNoFeedDistribution";
			this.txtShoveComponentNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtShoveComponentNoFeedDistribution.TabIndex = 11;
			this.txtShoveComponentNoFeedDistribution.Tag = "lblShoveComponentNo";
			this.txtShoveComponentNoFeedDistribution.Text = "";
			this.txtShoveComponentNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtShoveComponentNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtShoveComponentNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtShoveComponentNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtShoveComponentNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// cbFeedDistributionTypeFeedDistribution
			// 
			this.cbFeedDistributionTypeFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbFeedDistributionTypeFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbFeedDistributionTypeFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbFeedDistributionTypeFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbFeedDistributionTypeFeedDistribution.DesignTimeLayout = cbFeedDistributionTypeFeedDistribution_DesignTimeLayout;
			this.cbFeedDistributionTypeFeedDistribution.DisplayMember = "";
			this.cbFeedDistributionTypeFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbFeedDistributionTypeFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbFeedDistributionTypeFeedDistribution.Location = new System.Drawing.Point(240, 32);
			this.cbFeedDistributionTypeFeedDistribution.Name = "cbFeedDistributionTypeFeedDistribution";
			this.cbFeedDistributionTypeFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbFeedDistributionTypeFeedDistribution.TabIndex = 0;
			this.cbFeedDistributionTypeFeedDistribution.Tag = "lblFeedDistributionType";
			this.cbFeedDistributionTypeFeedDistribution.ValueMember = "";
			this.cbFeedDistributionTypeFeedDistribution.TextChanged += new System.EventHandler(this.cbFeedDistributionTypeFeedDistribution_TextChanged);
			// 
			// lblFeedDistributionType
			// 
			this.lblFeedDistributionType.AutoSize = true;
			this.lblFeedDistributionType.Location = new System.Drawing.Point(32, 32);
			this.lblFeedDistributionType.Name = "lblFeedDistributionType";
			this.lblFeedDistributionType.Size = new System.Drawing.Size(133, 18);
			this.lblFeedDistributionType.TabIndex = 152;
			this.lblFeedDistributionType.Text = "Feed distribution type";
			// 
			// lbl16
			// 
			this.lbl16.AutoSize = true;
			this.lbl16.Location = new System.Drawing.Point(8, 392);
			this.lbl16.Name = "lbl16";
			this.lbl16.Size = new System.Drawing.Size(20, 18);
			this.lbl16.TabIndex = 151;
			this.lbl16.Text = "16";
			// 
			// lbl18
			// 
			this.lbl18.AutoSize = true;
			this.lbl18.Location = new System.Drawing.Point(8, 440);
			this.lbl18.Name = "lbl18";
			this.lbl18.Size = new System.Drawing.Size(20, 18);
			this.lbl18.TabIndex = 158;
			this.lbl18.Text = "18";
			// 
			// lbl17
			// 
			this.lbl17.AutoSize = true;
			this.lbl17.Location = new System.Drawing.Point(8, 416);
			this.lbl17.Name = "lbl17";
			this.lbl17.Size = new System.Drawing.Size(20, 18);
			this.lbl17.TabIndex = 157;
			this.lbl17.Text = "17";
			// 
			// cbSecondaryMixFeedDistribution
			// 
			this.cbSecondaryMixFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbSecondaryMixFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbSecondaryMixFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbSecondaryMixFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbSecondaryMixFeedDistribution.DesignTimeLayout = cbSecondaryMixFeedDistribution_DesignTimeLayout;
			this.cbSecondaryMixFeedDistribution.DisplayMember = "";
			this.cbSecondaryMixFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbSecondaryMixFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbSecondaryMixFeedDistribution.Location = new System.Drawing.Point(240, 512);
			this.cbSecondaryMixFeedDistribution.Name = "cbSecondaryMixFeedDistribution";
			this.cbSecondaryMixFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbSecondaryMixFeedDistribution.TabIndex = 17;
			this.cbSecondaryMixFeedDistribution.Tag = "lblSecondaryMix";
			this.cbSecondaryMixFeedDistribution.ValueMember = "";
			this.cbSecondaryMixFeedDistribution.TextChanged += new System.EventHandler(this.cbSecondaryMixFeedDistribution_TextChanged);
			// 
			// cbSecondaryScaleIdFeedDistribution
			// 
			this.cbSecondaryScaleIdFeedDistribution.BackColor = System.Drawing.SystemColors.Window;
			this.cbSecondaryScaleIdFeedDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbSecondaryScaleIdFeedDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbSecondaryScaleIdFeedDistribution_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbSecondaryScaleIdFeedDistribution.DesignTimeLayout = cbSecondaryScaleIdFeedDistribution_DesignTimeLayout;
			this.cbSecondaryScaleIdFeedDistribution.DisplayMember = "";
			this.cbSecondaryScaleIdFeedDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbSecondaryScaleIdFeedDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Top;
			this.cbSecondaryScaleIdFeedDistribution.Location = new System.Drawing.Point(240, 488);
			this.cbSecondaryScaleIdFeedDistribution.Name = "cbSecondaryScaleIdFeedDistribution";
			this.cbSecondaryScaleIdFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.cbSecondaryScaleIdFeedDistribution.TabIndex = 16;
			this.cbSecondaryScaleIdFeedDistribution.Tag = "lblSecondaryScaleId";
			this.cbSecondaryScaleIdFeedDistribution.ValueMember = "";
			this.cbSecondaryScaleIdFeedDistribution.TextChanged += new System.EventHandler(this.cbSecondaryScaleIdFeedDistribution_TextChanged);
			// 
			// lblSecondaryMix
			// 
			this.lblSecondaryMix.AutoSize = true;
			this.lblSecondaryMix.Location = new System.Drawing.Point(32, 512);
			this.lblSecondaryMix.Name = "lblSecondaryMix";
			this.lblSecondaryMix.Size = new System.Drawing.Size(93, 18);
			this.lblSecondaryMix.TabIndex = 156;
			this.lblSecondaryMix.Text = "Secondary mix";
			// 
			// lblSecondaryScaleId
			// 
			this.lblSecondaryScaleId.AutoSize = true;
			this.lblSecondaryScaleId.Location = new System.Drawing.Point(32, 488);
			this.lblSecondaryScaleId.Name = "lblSecondaryScaleId";
			this.lblSecondaryScaleId.Size = new System.Drawing.Size(118, 18);
			this.lblSecondaryScaleId.TabIndex = 155;
			this.lblSecondaryScaleId.Text = "Secondary scale id";
			// 
			// txtAdditiveShoveComponentAmountFeedDistribution
			// 
			this.txtAdditiveShoveComponentAmountFeedDistribution.Location = new System.Drawing.Point(240, 368);
			this.txtAdditiveShoveComponentAmountFeedDistribution.MaxLength = 5;
			this.txtAdditiveShoveComponentAmountFeedDistribution.Name = "txtAdditiveShoveComponentAmountFeedDistribution";
			this.txtAdditiveShoveComponentAmountFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtAdditiveShoveComponentAmountFeedDistribution.TabIndex = 19;
			this.txtAdditiveShoveComponentAmountFeedDistribution.Tag = "lblAdditiveShoveComponentAmount";
			this.txtAdditiveShoveComponentAmountFeedDistribution.Text = "";
			this.txtAdditiveShoveComponentAmountFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAdditiveShoveComponentAmountFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAdditiveShoveComponentAmountFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAdditiveShoveComponentAmountFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtAdditiveShoveComponentAmountFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblAdditiveShoveComponentAmount
			// 
			this.lblAdditiveShoveComponentAmount.AutoSize = true;
			this.lblAdditiveShoveComponentAmount.Location = new System.Drawing.Point(32, 368);
			this.lblAdditiveShoveComponentAmount.Name = "lblAdditiveShoveComponentAmount";
			this.lblAdditiveShoveComponentAmount.Size = new System.Drawing.Size(212, 18);
			this.lblAdditiveShoveComponentAmount.TabIndex = 166;
			this.lblAdditiveShoveComponentAmount.Text = "Additive Shove component amount";
			// 
			// lbl20
			// 
			this.lbl20.AutoSize = true;
			this.lbl20.Location = new System.Drawing.Point(8, 488);
			this.lbl20.Name = "lbl20";
			this.lbl20.Size = new System.Drawing.Size(20, 18);
			this.lbl20.TabIndex = 165;
			this.lbl20.Tag = "";
			this.lbl20.Text = "20";
			// 
			// txtAdditiveShoveComponentNoFeedDistribution
			// 
			this.txtAdditiveShoveComponentNoFeedDistribution.Location = new System.Drawing.Point(240, 344);
			this.txtAdditiveShoveComponentNoFeedDistribution.MaxLength = 2;
			this.txtAdditiveShoveComponentNoFeedDistribution.Name = "txtAdditiveShoveComponentNoFeedDistribution";
			this.txtAdditiveShoveComponentNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtAdditiveShoveComponentNoFeedDistribution.TabIndex = 18;
			this.txtAdditiveShoveComponentNoFeedDistribution.Tag = "lblAdditiveShoveComponentNo";
			this.txtAdditiveShoveComponentNoFeedDistribution.Text = "";
			this.txtAdditiveShoveComponentNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAdditiveShoveComponentNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAdditiveShoveComponentNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAdditiveShoveComponentNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtAdditiveShoveComponentNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblAdditiveShoveComponentNo
			// 
			this.lblAdditiveShoveComponentNo.AutoSize = true;
			this.lblAdditiveShoveComponentNo.Location = new System.Drawing.Point(32, 344);
			this.lblAdditiveShoveComponentNo.Name = "lblAdditiveShoveComponentNo";
			this.lblAdditiveShoveComponentNo.Size = new System.Drawing.Size(186, 18);
			this.lblAdditiveShoveComponentNo.TabIndex = 163;
			this.lblAdditiveShoveComponentNo.Text = "Additive Shove component no.";
			// 
			// lbl19
			// 
			this.lbl19.AutoSize = true;
			this.lbl19.Location = new System.Drawing.Point(8, 464);
			this.lbl19.Name = "lbl19";
			this.lbl19.Size = new System.Drawing.Size(20, 18);
			this.lbl19.TabIndex = 162;
			this.lbl19.Tag = "";
			this.lbl19.Text = "19";
			// 
			// txtAlternativeShoveComponentNoFeedDistribution
			// 
			this.txtAlternativeShoveComponentNoFeedDistribution.Location = new System.Drawing.Point(240, 320);
			this.txtAlternativeShoveComponentNoFeedDistribution.MaxLength = 2;
			this.txtAlternativeShoveComponentNoFeedDistribution.Name = "txtAlternativeShoveComponentNoFeedDistribution";
			this.txtAlternativeShoveComponentNoFeedDistribution.Size = new System.Drawing.Size(120, 22);
			this.txtAlternativeShoveComponentNoFeedDistribution.TabIndex = 167;
			this.txtAlternativeShoveComponentNoFeedDistribution.Tag = "lblAlternativeShoveComponentNo";
			this.txtAlternativeShoveComponentNoFeedDistribution.Text = "";
			this.txtAlternativeShoveComponentNoFeedDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAlternativeShoveComponentNoFeedDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtAlternativeShoveComponentNoFeedDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtAnalogAgitatorSpeed_Validating);
			this.txtAlternativeShoveComponentNoFeedDistribution.TextChanged += new System.EventHandler(this.txtAnalogAgitatorSpeed_TextChanged);
			this.txtAlternativeShoveComponentNoFeedDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAnalogAgitatorSpeed_KeyUp);
			// 
			// lblAlternativeShoveComponentNo
			// 
			this.lblAlternativeShoveComponentNo.AutoSize = true;
			this.lblAlternativeShoveComponentNo.Location = new System.Drawing.Point(32, 320);
			this.lblAlternativeShoveComponentNo.Name = "lblAlternativeShoveComponentNo";
			this.lblAlternativeShoveComponentNo.Size = new System.Drawing.Size(202, 18);
			this.lblAlternativeShoveComponentNo.TabIndex = 169;
			this.lblAlternativeShoveComponentNo.Text = "Alternative Shove component no.";
			// 
			// lbl21
			// 
			this.lbl21.AutoSize = true;
			this.lbl21.Location = new System.Drawing.Point(8, 512);
			this.lbl21.Name = "lbl21";
			this.lbl21.Size = new System.Drawing.Size(20, 18);
			this.lbl21.TabIndex = 168;
			this.lbl21.Tag = "";
			this.lbl21.Text = "21";
			// 
			// FeedDistribution
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.txtAlternativeShoveComponentNoFeedDistribution);
			this.Controls.Add(this.lblAlternativeShoveComponentNo);
			this.Controls.Add(this.lbl21);
			this.Controls.Add(this.txtAdditiveShoveComponentAmountFeedDistribution);
			this.Controls.Add(this.lblAdditiveShoveComponentAmount);
			this.Controls.Add(this.lbl20);
			this.Controls.Add(this.txtAdditiveShoveComponentNoFeedDistribution);
			this.Controls.Add(this.lblAdditiveShoveComponentNo);
			this.Controls.Add(this.lbl19);
			this.Controls.Add(this.lbl18);
			this.Controls.Add(this.lbl17);
			this.Controls.Add(this.cbSecondaryMixFeedDistribution);
			this.Controls.Add(this.cbSecondaryScaleIdFeedDistribution);
			this.Controls.Add(this.lblSecondaryMix);
			this.Controls.Add(this.lblSecondaryScaleId);
			this.Controls.Add(this.cbFeedDistributionTypeFeedDistribution);
			this.Controls.Add(this.lblFeedDistributionType);
			this.Controls.Add(this.lbl16);
			this.Controls.Add(this.txtShoveComponentNoFeedDistribution);
			this.Controls.Add(this.lblShoveComponentNo);
			this.Controls.Add(this.lbl15);
			this.Controls.Add(this.cbMixFeedDistribution);
			this.Controls.Add(this.cbResidualQuantityPriorityFeedDistribution);
			this.Controls.Add(this.txtMaximumDistributionforPenFeedDistribution);
			this.Controls.Add(this.cbPauseBetweenFeedValvesFeedDistribution);
			this.Controls.Add(this.txtDistributionNoFeedDistribution);
			this.Controls.Add(this.cbDigitalAgitatorSpeed);
			this.Controls.Add(this.cbScaleNo);
			this.Controls.Add(this.cbThrottleValvesFeedDistribution);
			this.Controls.Add(this.cbPumpDirectionFeedDistribution);
			this.Controls.Add(this.cbResidueFreeFeedDistribution);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lblResidualQuantityPriority);
			this.Controls.Add(this.lblPauseBetweenFeedValves);
			this.Controls.Add(this.lbl14);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.lblThrottleValves);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.lblPumpDirection);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.lblResidueFree);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.lblMix);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.txtDistributionForPensToInclNoFeedDistribution);
			this.Controls.Add(this.lblDistributionForPensToInclNo);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.txtDistributionForPensFromInclNoFeedDistribution);
			this.Controls.Add(this.lblDistributionForPensFromInclNo);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.lblMaximumDistributionforPen);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lblDistributionNo);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.txtDistributionPctOfDailyQuantityFeedDistribution);
			this.Controls.Add(this.lblDistributionPctOfDailyQuantity);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.txtAnalogAgitatorSpeed);
			this.Controls.Add(this.lblAnalogAgitatorSpeed);
			this.Controls.Add(this.lblDigitalAgitatorSpeed);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lblScaleNo);
			this.Controls.Add(this.lbl1);
			this.Name = "FeedDistribution";
			this.Size = new System.Drawing.Size(376, 712);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FeedDistribution_Paint);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// KeyPress filter for every numeric box. Any character not in the inherited
		/// allowedKeyPress set is marked handled and never reaches the text; control keys such as
		/// Backspace are dropped too unless the set contains them.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Standard dispose pattern: the designer components are released only on an explicit
			// Dispose call, and the base class is disposed in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Shared TextChanged handler for every numeric text box. It only marks a pending edit for
		/// the KeyUp and Validating handlers to commit, and it ignores isEditing, so text set by
		/// code also raises the flag.
		/// </summary>
		private void txtAnalogAgitatorSpeed_TextChanged(object sender, EventArgs e)
		{
			this.globalTextChanged = true;
		}

		/// <summary>
		/// Enables or disables dependent fields from the current texts of the distribution type and
		/// residue-free combos. It runs on every paint and is also called directly from three combo
		/// handlers. A combo whose text matches no entry leaves its dependent fields as they were.
		/// </summary>
		private void FeedDistribution_Paint(object sender, PaintEventArgs e)
		{
			// Set only for Micromix_distribution, so the residue-free block below can keep the
			// secondary scale enabled.
			bool secondarySecondaryMixAndScaleEnabled = false;
			// Read from the combo's DataSource; it is null before setData binds a list, and the
			// type block is then skipped.
			ArrayList typeArray = (ArrayList)this.cbFeedDistributionTypeFeedDistribution.DataSource;
			if (typeArray != null)
			{
				// Holds the list's SyncRoot while walking it.
				lock (typeArray.SyncRoot)
				{
					foreach (DictionaryEntry de in typeArray)
					{
						// Matches on the displayed translated text after trimming rather than on a
						// key, because the text is what the combo holds.
						if (de.Value.ToString() == this.cbFeedDistributionTypeFeedDistribution.Text.Trim())
						{
							// Additive_distribution disables the mix and distribution number
							// fields. Every other type enables them, and the Micromix branch below
							// then partly undoes that.
							if (de.Key.ToString() == FEED_DISTRIBUTION_TYPE.Additive_distribution.ToString())
							{
								this.cbMixFeedDistribution.Enabled = false;
								this.txtDistributionNoFeedDistribution.Enabled = false;
							}
							else
							{
								this.cbMixFeedDistribution.Enabled = true;
								this.txtDistributionNoFeedDistribution.Enabled = true;
							}
							// Runs after the additive check, so for Micromix_distribution the
							// distribution number box ends up disabled even though the previous
							// branch just enabled it. Micromix disables throttle valves and
							// enables the secondary pair; other types do the reverse.
							if (de.Key.ToString() == FEED_DISTRIBUTION_TYPE.Micromix_distribution.ToString())
							{
								this.cbSecondaryMixFeedDistribution.Enabled = true;
								this.cbSecondaryScaleIdFeedDistribution.Enabled = true;
								this.txtDistributionNoFeedDistribution.Enabled = false;
								this.cbThrottleValvesFeedDistribution.Enabled = false;
								secondarySecondaryMixAndScaleEnabled = true;
							}
							else
							{
								this.cbSecondaryMixFeedDistribution.Enabled = false;
								this.cbSecondaryScaleIdFeedDistribution.Enabled = false;
								this.cbThrottleValvesFeedDistribution.Enabled = true;

							}
						}
					}
				}
			}

			// The residue-free block runs second, so its setting of the secondary scale combo
			// overrides the type block. With Feed_distribution and Restmaengder_ignoreres, the
			// type block disables the secondary scale and this block enables it again.
			typeArray = (ArrayList)this.cbResidueFreeFeedDistribution.DataSource;
			if (typeArray != null)
			{
				lock (typeArray.SyncRoot)
				{
					foreach (DictionaryEntry de in typeArray)
					{
						if (de.Value.ToString() == this.cbResidueFreeFeedDistribution.Text.Trim())
						{
							// Restmaengder_ignoreres enables the shove and alternative shove
							// component boxes and the secondary scale. The other mode disables
							// both boxes.
							if (de.Key.ToString() == RESIDUE_FREE.Restmaengder_ignoreres.ToString())
							{
								this.txtShoveComponentNoFeedDistribution.Enabled = true;
								this.txtAlternativeShoveComponentNoFeedDistribution.Enabled = true;
								this.cbSecondaryScaleIdFeedDistribution.Enabled = true;
							}
							else
							{
								this.txtShoveComponentNoFeedDistribution.Enabled = false;
								this.txtAlternativeShoveComponentNoFeedDistribution.Enabled = false;
								// Under the other mode, the secondary scale is disabled only when
								// the type is not Micromix_distribution, so Micromix keeps it
								// editable.
								if (!secondarySecondaryMixAndScaleEnabled)
								{
									this.cbSecondaryScaleIdFeedDistribution.Enabled = false;
								}
							}
						}
					}
				}
			}

		}
	}
}
