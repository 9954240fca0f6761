/*
 * A WinForms control for viewing and editing one activation start/stop program line. It holds an
 * activation time, an activation method chosen from four translated entries, and ten logical
 * output numbers. setData casts the incoming line and fills the combo and the text boxes while
 * isEditing is set, so loading does not trigger validation. Afterwards, a shared TextChanged
 * handler marks user edits in globalTextChanged. Text boxes are checked on Enter or on focus loss,
 * and the combo on each text change. All of these checks are handed to a ProgramProcessesCC found
 * four Parent levels up. Every handler reports errors the same way: validation exceptions as
 * translated messages, anything else logged and shown in an error box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// isEditing, globalTextChanged, sortedList, allowedKeyPress, coh and helpProvider1 are not
	/// declared in this class, so they come from SuperProgramLine or its ancestors. Those shared
	/// flags tie setData and the event handlers together.
	/// </summary>
	public class ActivationStartStop : SuperProgramLine
	{
		/// <summary>
		/// A panel docked at the top that holds only the header label lblA.
		/// </summary>
		private Panel							pnlProgramLineCC;
		/// <summary>
		/// Holds the entity cast from the ProgramLine given to setData. buildActivationMethod and
		/// setFields both read it, so it must be set before either runs.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop	activationStartStopLine;
		/// <summary>
		/// Each item is a DictionaryEntry whose Key is an ACTIVATIONMETHOD value and whose Value is
		/// the translated text. The same list object becomes the combo's data source.
		/// </summary>
		private ArrayList						activationMethod				= new ArrayList();
		private ArrayList						logicalOut1AL					= new ArrayList();
		private ArrayList						logicalOut2AL					= new ArrayList();
		private ArrayList						logicalOut3AL					= new ArrayList();
		private ArrayList						logicalOut4AL					= new ArrayList();
		private ArrayList						logicalOut5AL					= new ArrayList();
		private ArrayList						logicalOut6AL					= new ArrayList();
		private ArrayList						logicalOut7AL					= new ArrayList();
		private ArrayList						logicalOut8AL					= new ArrayList();
		private ArrayList						logicalOut9AL					= new ArrayList();
		private ArrayList						logicalOut10AL					= new ArrayList();

		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Like the other inputs, its Tag holds the Name of the label beside it. MaxLength is 3
		/// here and 5 on the logical output boxes.
		/// </summary>
		private AdvTextBox txtActivationTimeInSec;
		private System.Windows.Forms.Label lblActivationTimeInSec;
		private System.Windows.Forms.Label lbl4;
		/// <summary>
		/// A DropDownList-style Janus combo. Its TextChanged handler validates directly, unlike the
		/// text boxes.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbActivationMethod;
		private System.Windows.Forms.Label lblActivationMethod;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lbl11;
		private AdvTextBox txtLogicalOut1;
		private Label label1;
		private AdvTextBox txtLogicalOut2;
		private AdvTextBox txtLogicalOut3;
		private AdvTextBox txtLogicalOut4;
		private AdvTextBox txtLogicalOut5;
		private AdvTextBox txtLogicalOut6;
		private AdvTextBox txtLogicalOut7;
		private AdvTextBox txtLogicalOut8;
		private AdvTextBox txtLogicalOut9;
		private AdvTextBox txtLogicalOut10;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		/// <summary>
		/// Its designer text is replaced in setData by the translated header for the user's
		/// language.
		/// </summary>
		private Label lblA;

		//-----------------------------------------------------------------------
		public ActivationStartStop()
		{
			// Only builds the controls and wires the handlers. No data is shown until setData is
			// called.
			InitializeComponent();
		}

		//-----------------------------------------------------------------------
		public void setData(ProgramLine programLine)
		{
			try
			{
				// Registers the help page for this control with the inherited help provider.
				setupHelpProvider();
				// isEditing is set before any field is filled, so the TextChanged handler does not
				// start validation while stored values are being loaded.
				isEditing				  = true;
				// A ProgramLine of another subtype throws InvalidCastException, which lands in the
				// generic catch branch below. A null line casts without error. In that case
				// buildActivationMethod and setFields each hit a NullReferenceException and each
				// show their own error box.
				activationStartStopLine = (Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine; 
				// The header text is looked up by the current user's language, like the combo
				// entries.
				lblA.Text				   = coh.getConstText(CLIENT_LANGUAGE.lblActivationStartStop_text, coh.getUser().Language);
				
				// The combo is filled before the text boxes. Both steps run while isEditing is
				// still true, so neither the combo's TextChanged nor validation reacts to loading.
				buildActivationMethod();
				setFields();
			}
			catch(Exception ex)
			{
				// Validation errors, whether direct or wrapped as the inner exception, are shown
				// as translated messages. Every other exception is logged with its stack trace and
				// shown as a plain error box.
				if (ex is DataValidatingException)
				{
					// The outer exception is passed in both validation branches, including the one
					// where only the inner exception is a DataValidatingException.
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
			finally
			{
				isEditing		  = false;
				// Filling the text boxes fires TextChanged, which sets globalTextChanged. It is
				// cleared here so that loaded values are not treated as user edits and validated
				// on the first Enter or focus change.
				globalTextChanged = false;
			}
		}

		//-----------------------------------------------------------------------
		private void setupHelpProvider()
		{
			// Fixed help topic name for this line type.
			helpProvider1.SetHelpKeyword(this, "Aktiveringstartstop.htm");
		}

		//-----------------------------------------------------------------------
		private void buildActivationMethod()
		{
			try
			{
				// setData can run more than once on the same panel, so the list is cleared first
				// to keep the four entries from being added again.
				activationMethod.Clear();
				// The entries are added in a fixed order: NotSet, Level, Pulse, Timedpulse. The
				// matching loop below walks them in that order.
				activationMethod.Add(new DictionaryEntry(ACTIVATIONMETHOD.NotSet				, coh.getConstText(CLIENT_LANGUAGE.Altarrayitem_activationmethod_0, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				activationMethod.Add(new DictionaryEntry(ACTIVATIONMETHOD.Level				, coh.getConstText(CLIENT_LANGUAGE.Altarrayitem_activationmethod_1, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				activationMethod.Add(new DictionaryEntry(ACTIVATIONMETHOD.Pulse				, coh.getConstText(CLIENT_LANGUAGE.Altarrayitem_activationmethod_2, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				activationMethod.Add(new DictionaryEntry(ACTIVATIONMETHOD.Timedpulse			, coh.getConstText(CLIENT_LANGUAGE.Altarrayitem_activationmethod_3, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language)));
				cbActivationMethod.DropDownList.DataSource = activationMethod;
				cbActivationMethod.DropDownList.DisplayMember	 = "Value";
				// Both members are "Value", so the combo's Value is the translated display text,
				// not the ACTIVATIONMETHOD key. Anything that reads the selection back has to map
				// the text to a key again.
				cbActivationMethod.DropDownList.ValueMember	 = "Value";
				// Builds the drop-down's columns from the bound items, one per DictionaryEntry
				// property.
				cbActivationMethod.DropDownList.RetrieveStructure();
				// This relies on RetrieveStructure making the Key column first and the Value
				// column second. The hidden key column leaves only the text visible, widened to
				// the full combo width.
				cbActivationMethod.DropDownList.Columns[1].Width  = cbActivationMethod.Width;
				cbActivationMethod.DropDownList.Columns[0].Visible= false;

				// The list is read back from the drop-down to search it for the line's current
				// method.
				ArrayList dataSource = (System.Collections.ArrayList)cbActivationMethod.DropDownList.DataSource;
				for (int i = 0; i < dataSource.Count; i++)
				{
					// Each item is unboxed as a DictionaryEntry. Key is compared by name and Value
					// is the text to select.
					DictionaryEntry dict = (DictionaryEntry)dataSource[i];
					// The line's enum value is matched to an entry by its name as text, because
					// the combo's value is the translated text and not the key. If nothing
					// matches, the loop ends without a break and the combo keeps whatever value it
					// had before.
					if (activationStartStopLine.ActivationMethod.ToString() == dict.Key.ToString())
					{
						// Example: if the line's ActivationMethod is Pulse, its name "Pulse"
						// equals the third entry's key at index 2. The combo's value becomes that
						// entry's translated text. The TextChanged this fires is ignored because
						// isEditing is true during setData.
						cbActivationMethod.Value = ((DictionaryEntry)((ArrayList)cbActivationMethod.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch(Exception ex)
			{
				if (ex is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
		}

		//-----------------------------------------------------------------------
		private void setFields()
		{
			try
			{
				// MaxLength only limits typing, so a stored value longer than 3 or 5 characters is
				// still shown in full.
				txtActivationTimeInSec.Text = activationStartStopLine.ActivationTimeInSec.ToString();
				// Each logical output is shown through ToString with no formatting. All ten boxes
				// are filled one after another, so an exception part-way leaves later boxes
				// unchanged.
				txtLogicalOut1.Text = activationStartStopLine.LogicalOut1.ToString();
				txtLogicalOut2.Text = activationStartStopLine.LogicalOut2.ToString();
				txtLogicalOut3.Text = activationStartStopLine.LogicalOut3.ToString();
				txtLogicalOut4.Text = activationStartStopLine.LogicalOut4.ToString();
				txtLogicalOut5.Text = activationStartStopLine.LogicalOut5.ToString();
				txtLogicalOut6.Text = activationStartStopLine.LogicalOut6.ToString();
				txtLogicalOut7.Text = activationStartStopLine.LogicalOut7.ToString();
				txtLogicalOut8.Text = activationStartStopLine.LogicalOut8.ToString();
				txtLogicalOut9.Text = activationStartStopLine.LogicalOut9.ToString();
				txtLogicalOut10.Text = activationStartStopLine.LogicalOut10.ToString();
			}
			catch(Exception ex)
			{
				if (ex is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if(ex.InnerException is DataValidatingException)
				{
					Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
			}
		}

		//-----------------------------------------------------------------------
		private void cbActivationMethod_TextChanged(object sender, System.EventArgs e)
		{
			// isEditing blocks re-entry. validateCombo may change the combo text again, and
			// without the guard that change would start another validation.
			if (!isEditing)
			{
				try
				{
					// The cast requires this control to sit exactly four Parent levels below a
					// ProgramProcessesCC. A different nesting throws, and the error falls into the
					// generic branch below; the finally still resets isEditing.
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch(Exception ex)
				{
					if (ex is DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex.InnerException is DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
				}
				finally
				{
					isEditing = false;
				}
			}
		}

		//-----------------------------------------------------------------------
		private void txtActivationTimeInSec_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// sortedList is cleared on every key release, including keys other than Enter. It is
			// refilled only after an Enter validation that does not throw.
			sortedList.Clear();
			// globalTextChanged is set by any text change and cleared after each validation
			// attempt. Pressing Enter on unchanged text therefore does nothing.
			if (globalTextChanged)
			{
				if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
				{
					// The key path passes the KeyEventArgs and null for the CancelEventArgs. The
					// Validating handler does the reverse.
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, e, null);
						// Controls are keyed by TabIndex, so the order follows tabbing, not the
						// order in which the controls were added.
						foreach (Control c in this.Controls)
							sortedList[c.TabIndex] = c;
					}
					catch(Exception ex)
					{
						if (ex is DataValidatingException)
						{
							Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if(ex.InnerException is DataValidatingException)
						{
							Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
					}
					finally
					{
						// The flag is cleared even when validation throws. The same rejected text
						// is not validated again until the user edits it.
						globalTextChanged = false;
					}
				}
			}
		}

		//---------------------------------------------------------------------
		private void txtActivationTimeInSec_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This runs when focus leaves one of the eleven text boxes that share this handler.
			// Like the Enter path, it runs only if the text changed since the last validation.
			if (globalTextChanged)
			{
				// validateTextbox gets the CancelEventArgs here, so whatever it does with it
				// applies to this focus change.
				try
				{
					// Console output brackets the validation call. It appears only where a console
					// is attached.
					System.Console.WriteLine("Validating");
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((AdvTextBox)sender).Text, sender, null, e);
					System.Console.WriteLine("Done Validating");
				}
				catch(Exception ex)
				{
					if (ex is DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if(ex.InnerException is DataValidatingException)
					{
						Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else {Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);}
				}
				finally
				{
					// The flag is cleared here too, so leaving the field again after a failed
					// check does not repeat the message.
					globalTextChanged = false;
				}
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbActivationMethod_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblA = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtActivationTimeInSec = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblActivationTimeInSec = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.cbActivationMethod = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblActivationMethod = new System.Windows.Forms.Label();
			this.lbl5 = new System.Windows.Forms.Label();
			this.lbl10 = new System.Windows.Forms.Label();
			this.lbl9 = new System.Windows.Forms.Label();
			this.lbl8 = new System.Windows.Forms.Label();
			this.lbl7 = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lbl11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtLogicalOut1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut3 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut4 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut5 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut6 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut7 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut8 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut9 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtLogicalOut10 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblA);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 88;
			// 
			// lblA
			// 
			this.lblA.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblA.Location = new System.Drawing.Point(0, 0);
			this.lblA.Name = "lblA";
			this.lblA.Size = new System.Drawing.Size(376, 24);
			this.lblA.TabIndex = 1000;
			this.lblA.Text = "Activation start/stop";
			this.lblA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(8, 80);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(10, 16);
			this.lbl3.TabIndex = 85;
			this.lbl3.Text = "3";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(8, 56);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(10, 16);
			this.lbl2.TabIndex = 84;
			this.lbl2.Text = "2";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(8, 32);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(10, 16);
			this.lbl1.TabIndex = 82;
			this.lbl1.Text = "1";
			// 
			// txtActivationTimeInSec
			// 
			this.txtActivationTimeInSec.Location = new System.Drawing.Point(240, 32);
			this.txtActivationTimeInSec.MaxLength = 3;
			this.txtActivationTimeInSec.Name = "txtActivationTimeInSec";
			this.txtActivationTimeInSec.Size = new System.Drawing.Size(120, 20);
			this.txtActivationTimeInSec.TabIndex = 0;
			this.txtActivationTimeInSec.Tag = "lblActivationTimeInSec";
			this.txtActivationTimeInSec.Text = "";
			this.txtActivationTimeInSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtActivationTimeInSec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtActivationTimeInSec.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtActivationTimeInSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtActivationTimeInSec.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// lblActivationTimeInSec
			// 
			this.lblActivationTimeInSec.AutoSize = true;
			this.lblActivationTimeInSec.Location = new System.Drawing.Point(32, 32);
			this.lblActivationTimeInSec.Name = "lblActivationTimeInSec";
			this.lblActivationTimeInSec.Size = new System.Drawing.Size(110, 16);
			this.lblActivationTimeInSec.TabIndex = 102;
			this.lblActivationTimeInSec.Tag = "";
			this.lblActivationTimeInSec.Text = "Activation time in sec";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(8, 104);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(10, 16);
			this.lbl4.TabIndex = 90;
			this.lbl4.Text = "4";
			// 
			// cbActivationMethod
			// 
			this.cbActivationMethod.BackColor = System.Drawing.SystemColors.Window;
			this.cbActivationMethod.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbActivationMethod.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbActivationMethod_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableG" +
				"roups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideS" +
				"election>Highlight</HideSelection></GridEXLayoutData>";
			this.cbActivationMethod.DesignTimeLayout = cbActivationMethod_DesignTimeLayout;
			this.cbActivationMethod.DisplayMember = "";
			this.cbActivationMethod.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbActivationMethod.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Far;
			this.cbActivationMethod.Location = new System.Drawing.Point(240, 56);
			this.cbActivationMethod.Name = "cbActivationMethod";
			this.cbActivationMethod.Size = new System.Drawing.Size(120, 20);
			this.cbActivationMethod.TabIndex = 1;
			this.cbActivationMethod.Tag = "lblActivationMethod";
			this.cbActivationMethod.ValueMember = "";
			this.cbActivationMethod.TextChanged += new System.EventHandler(this.cbActivationMethod_TextChanged);
			// 
			// lblActivationMethod
			// 
			this.lblActivationMethod.AutoSize = true;
			this.lblActivationMethod.Location = new System.Drawing.Point(32, 56);
			this.lblActivationMethod.Name = "lblActivationMethod";
			this.lblActivationMethod.Size = new System.Drawing.Size(94, 16);
			this.lblActivationMethod.TabIndex = 103;
			this.lblActivationMethod.Text = "Activation method";
			// 
			// lbl5
			// 
			this.lbl5.AutoSize = true;
			this.lbl5.Location = new System.Drawing.Point(8, 128);
			this.lbl5.Name = "lbl5";
			this.lbl5.Size = new System.Drawing.Size(10, 16);
			this.lbl5.TabIndex = 93;
			this.lbl5.Text = "5";
			// 
			// lbl10
			// 
			this.lbl10.AutoSize = true;
			this.lbl10.Location = new System.Drawing.Point(8, 248);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(17, 16);
			this.lbl10.TabIndex = 99;
			this.lbl10.Text = "10";
			// 
			// lbl9
			// 
			this.lbl9.AutoSize = true;
			this.lbl9.Location = new System.Drawing.Point(8, 224);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(10, 16);
			this.lbl9.TabIndex = 98;
			this.lbl9.Text = "9";
			// 
			// lbl8
			// 
			this.lbl8.AutoSize = true;
			this.lbl8.Location = new System.Drawing.Point(8, 200);
			this.lbl8.Name = "lbl8";
			this.lbl8.Size = new System.Drawing.Size(10, 16);
			this.lbl8.TabIndex = 97;
			this.lbl8.Text = "8";
			// 
			// lbl7
			// 
			this.lbl7.AutoSize = true;
			this.lbl7.Location = new System.Drawing.Point(8, 176);
			this.lbl7.Name = "lbl7";
			this.lbl7.Size = new System.Drawing.Size(10, 16);
			this.lbl7.TabIndex = 96;
			this.lbl7.Text = "7";
			// 
			// lbl6
			// 
			this.lbl6.AutoSize = true;
			this.lbl6.Location = new System.Drawing.Point(8, 152);
			this.lbl6.Name = "lbl6";
			this.lbl6.Size = new System.Drawing.Size(10, 16);
			this.lbl6.TabIndex = 95;
			this.lbl6.Text = "6";
			// 
			// lbl12
			// 
			this.lbl12.AutoSize = true;
			this.lbl12.Location = new System.Drawing.Point(8, 296);
			this.lbl12.Name = "lbl12";
			this.lbl12.Size = new System.Drawing.Size(17, 16);
			this.lbl12.TabIndex = 101;
			this.lbl12.Text = "12";
			// 
			// lbl11
			// 
			this.lbl11.AutoSize = true;
			this.lbl11.Location = new System.Drawing.Point(8, 272);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(17, 16);
			this.lbl11.TabIndex = 100;
			this.lbl11.Text = "11";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 16);
			this.label1.TabIndex = 104;
			this.label1.Text = "Logical Out 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(32, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 16);
			this.label2.TabIndex = 105;
			this.label2.Text = "Logical Out 2";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 16);
			this.label3.TabIndex = 106;
			this.label3.Text = "Logical Out 3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 16);
			this.label4.TabIndex = 107;
			this.label4.Text = "Logical Out 4";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(32, 176);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 16);
			this.label5.TabIndex = 108;
			this.label5.Text = "Logical Out 5";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(32, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 16);
			this.label6.TabIndex = 109;
			this.label6.Text = "Logical Out 6";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(32, 224);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 16);
			this.label7.TabIndex = 110;
			this.label7.Text = "Logical Out 7";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(32, 248);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(71, 16);
			this.label8.TabIndex = 111;
			this.label8.Text = "Logical Out 8";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(32, 272);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(71, 16);
			this.label9.TabIndex = 112;
			this.label9.Text = "Logical Out 9";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(32, 296);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 16);
			this.label10.TabIndex = 113;
			this.label10.Text = "Logical Out 10";
			// 
			// txtLogicalOut1
			// 
			this.txtLogicalOut1.Location = new System.Drawing.Point(240, 80);
			this.txtLogicalOut1.MaxLength = 5;
			this.txtLogicalOut1.Name = "txtLogicalOut1";
			this.txtLogicalOut1.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut1.TabIndex = 2;
			this.txtLogicalOut1.Tag = "label1";
			this.txtLogicalOut1.Text = "";
			this.txtLogicalOut1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut1.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut1.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut2
			// 
			this.txtLogicalOut2.Location = new System.Drawing.Point(240, 104);
			this.txtLogicalOut2.MaxLength = 5;
			this.txtLogicalOut2.Name = "txtLogicalOut2";
			this.txtLogicalOut2.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut2.TabIndex = 3;
			this.txtLogicalOut2.Tag = "label2";
			this.txtLogicalOut2.Text = "";
			this.txtLogicalOut2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut2.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut2.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut3
			// 
			this.txtLogicalOut3.Location = new System.Drawing.Point(240, 128);
			this.txtLogicalOut3.MaxLength = 5;
			this.txtLogicalOut3.Name = "txtLogicalOut3";
			this.txtLogicalOut3.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut3.TabIndex = 4;
			this.txtLogicalOut3.Tag = "label3";
			this.txtLogicalOut3.Text = "";
			this.txtLogicalOut3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut3.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut3.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut4
			// 
			this.txtLogicalOut4.Location = new System.Drawing.Point(240, 152);
			this.txtLogicalOut4.MaxLength = 5;
			this.txtLogicalOut4.Name = "txtLogicalOut4";
			this.txtLogicalOut4.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut4.TabIndex = 5;
			this.txtLogicalOut4.Tag = "label4";
			this.txtLogicalOut4.Text = "";
			this.txtLogicalOut4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut4.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut4.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut5
			// 
			this.txtLogicalOut5.Location = new System.Drawing.Point(240, 176);
			this.txtLogicalOut5.MaxLength = 5;
			this.txtLogicalOut5.Name = "txtLogicalOut5";
			this.txtLogicalOut5.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut5.TabIndex = 6;
			this.txtLogicalOut5.Tag = "label5";
			this.txtLogicalOut5.Text = "";
			this.txtLogicalOut5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut5.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut5.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut6
			// 
			this.txtLogicalOut6.Location = new System.Drawing.Point(240, 200);
			this.txtLogicalOut6.MaxLength = 5;
			this.txtLogicalOut6.Name = "txtLogicalOut6";
			this.txtLogicalOut6.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut6.TabIndex = 7;
			this.txtLogicalOut6.Tag = "label6";
			this.txtLogicalOut6.Text = "";
			this.txtLogicalOut6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut6.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut6.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut7
			// 
			this.txtLogicalOut7.Location = new System.Drawing.Point(240, 224);
			this.txtLogicalOut7.MaxLength = 5;
			this.txtLogicalOut7.Name = "txtLogicalOut7";
			this.txtLogicalOut7.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut7.TabIndex = 8;
			this.txtLogicalOut7.Tag = "label7";
			this.txtLogicalOut7.Text = "";
			this.txtLogicalOut7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut7.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut7.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut8
			// 
			this.txtLogicalOut8.Location = new System.Drawing.Point(240, 248);
			this.txtLogicalOut8.MaxLength = 5;
			this.txtLogicalOut8.Name = "txtLogicalOut8";
			this.txtLogicalOut8.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut8.TabIndex = 9;
			this.txtLogicalOut8.Tag = "label8";
			this.txtLogicalOut8.Text = "";
			this.txtLogicalOut8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut8.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut8.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut9
			// 
			this.txtLogicalOut9.Location = new System.Drawing.Point(240, 272);
			this.txtLogicalOut9.MaxLength = 5;
			this.txtLogicalOut9.Name = "txtLogicalOut9";
			this.txtLogicalOut9.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut9.TabIndex = 10;
			this.txtLogicalOut9.Tag = "label9";
			this.txtLogicalOut9.Text = "";
			this.txtLogicalOut9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut9.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut9.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// txtLogicalOut10
			// 
			this.txtLogicalOut10.Location = new System.Drawing.Point(240, 296);
			this.txtLogicalOut10.MaxLength = 5;
			this.txtLogicalOut10.Name = "txtLogicalOut10";
			this.txtLogicalOut10.Size = new System.Drawing.Size(120, 20);
			this.txtLogicalOut10.TabIndex = 11;
			this.txtLogicalOut10.Tag = "label10";
			this.txtLogicalOut10.Text = "";
			this.txtLogicalOut10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLogicalOut10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtLogicalOut10.Validating += new System.ComponentModel.CancelEventHandler(this.txtActivationTimeInSec_Validating);
			this.txtLogicalOut10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActivationTimeInSec_KeyUp);
			this.txtLogicalOut10.TextChanged += new System.EventHandler(this.txtActivationTimeInSec_TextChanged);
			// 
			// ActivationStartStop
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.txtLogicalOut10);
			this.Controls.Add(this.txtLogicalOut9);
			this.Controls.Add(this.txtLogicalOut8);
			this.Controls.Add(this.txtLogicalOut7);
			this.Controls.Add(this.txtLogicalOut6);
			this.Controls.Add(this.txtLogicalOut5);
			this.Controls.Add(this.txtLogicalOut4);
			this.Controls.Add(this.txtLogicalOut3);
			this.Controls.Add(this.txtLogicalOut2);
			this.Controls.Add(this.txtLogicalOut1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.lbl8);
			this.Controls.Add(this.lbl7);
			this.Controls.Add(this.lbl6);
			this.Controls.Add(this.lblActivationMethod);
			this.Controls.Add(this.lbl5);
			this.Controls.Add(this.cbActivationMethod);
			this.Controls.Add(this.lblActivationTimeInSec);
			this.Controls.Add(this.lbl4);
			this.Controls.Add(this.txtActivationTimeInSec);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Name = "ActivationStartStop";
			this.Size = new System.Drawing.Size(376, 696);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose. A finalizer call skips
			// straight to the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class releases the controls added in InitializeComponent, so this call must
			// stay on both paths.
			base.Dispose( disposing );
		}

		/// <summary>
		/// This handler is attached to the KeyPress event of every text box, so each box filters
		/// input against the same inherited character set.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any character outside allowedKeyPress is dropped by marking it handled. Editing keys
			// such as backspace arrive here as well and work only if they are in that set.
			if(!allowedKeyPress.Contains(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Loading in setFields also raises this event. That is why setData clears the flag
		/// afterwards.
		/// </summary>
		private void txtActivationTimeInSec_TextChanged(object sender, System.EventArgs e)
		{
			// This handler is shared by all eleven text boxes. It only marks that an edit
			// happened; the checks run on Enter or on focus loss.
			globalTextChanged = true;
		}

	
	}
}
