/*
 * Edits one program line that sets a feeding-valve status for a span of pens, using two text boxes
 * (from pen and to pen, each limited to three characters) and a drop-down of valve statuses.
 * setData stores the business entity, chooses the heading by plant type, fills the status list and
 * the text boxes, then relabels the captions. Throughout loading, isEditing is held true, and
 * globalTextChanged is cleared at the end, so loading never counts as a user edit. Text changes
 * only set globalTextChanged; validation on leaving a box, on Return, or on a combo change is
 * handed to the ProgramProcessesCC four parents up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Janus.Windows.GridEX;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

using System.Collections;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// isEditing, globalTextChanged, coh, helpProvider1 and allowedKeyPress are used here but not
	/// declared in this class, so they are inherited from SuperProgramLine or above.
	/// </summary>
	public class SetValveStatus : Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine
	{

		private System.Windows.Forms.Panel pnlProgramLineCC;
		/// <summary>
		/// The three labels lbl1 to lbl3 show the row numbers 1, 2 and 3 beside the from-pen,
		/// to-pen and status rows.
		/// </summary>
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		/// <summary>
		/// Set by setData before buildFeedingValveStatus and setFields run, because both read its
		/// FromPenNo, ToPenNo and ValveStatus.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.SetValveStatus setValveStatus;		
		private System.Windows.Forms.Label lblValveStatus;
		private System.Windows.Forms.Label lblToPen;
		private System.Windows.Forms.Label lblFromPen;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtToPenSetValveStatus;
	    private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFromPenSetValveStatus;
		private System.Windows.Forms.Label lblK;

		/// <summary>
		/// Holds DictionaryEntry items whose Key is a FEEDINGVALVE_STATUS value and whose Value is
		/// its text in the user's language; it is bound to the combo and cleared on every rebuild.
		/// </summary>
		private System.Collections.ArrayList feedingValveStatusAL = new System.Collections.ArrayList();
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbValveStatusSetValveStatus;
		/// <summary>
		/// Stays null unless the designer adds components; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SetValveStatus()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any exception during loading is reported here instead of being passed to the caller, and
		/// the finally block still resets both flags.
		/// </summary>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.SetValveStatus programLine)
		{
			try
			{
				setupHelpProvider();
				
				// While this is true, cbValveStatusSetValveStatus_TextChanged skips validateCombo,
				// so selecting the stored status below does not look like a user choice.
				this.isEditing = true;
				this.setValveStatus = programLine;	

				// set language
				if (coh.Plant_type == PLANT_TYPE.DROP) 
				{
					// for drop plants
					lblK.Text = coh.getConstText(CLIENT_LANGUAGE.SET_DROP_VALVE_STATUS, coh.getUser().Language);
				}
				else 
				{
					// for normal penning plants
					lblK.Text = coh.getConstText(CLIENT_LANGUAGE.SET_PEN_VALVE_STATUS, coh.getUser().Language);
				}


				buildFeedingValveStatus();
				setFields();

				setPlantTypeTextToLabel(lblFromPen);
				setPlantTypeTextToLabel(lblToPen);
				setPlantTypeTextToLabel(lblValveStatus);


			}
			catch (Exception ex)
			{

				// A DataValidatingException, either thrown directly or wrapped as the inner
				// exception, goes to the translated message display; anything else is logged with
				// its stack trace and shown in an error box.
				if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// Translate server message to client language
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// The outer exception is passed here, even though only its inner exception
					// matched.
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
				// Clearing globalTextChanged discards the TextChanged events raised by setFields,
				// so the first focus change after loading does not trigger a validation.
				this.isEditing = false;
				this.globalTextChanged = false;
			}
		}

		// Setup the helpProvider using HTM-files
		private void setupHelpProvider() 
		{

			// Links this control to its help page for the help provider.
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		
		}

		/// <summary>
		/// Setting Text on each box raises txtFromPenSetValveStatus_TextChanged and sets
		/// globalTextChanged; setData clears it again afterwards.
		/// </summary>
		private void setFields()
		{
			try
			{
				this.txtFromPenSetValveStatus.Text = setValveStatus.FromPenNo.ToString();
				this.txtToPenSetValveStatus.Text = setValveStatus.ToPenNo.ToString();
			}
			catch (Exception ex)
			{

				if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// Translate server message to client language
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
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

		// Build the FeedingValveStatus
		private void buildFeedingValveStatus()
		{
			// Plant types other than drop get ten statuses and drop plants get only input enabled
			// and output enabled; the second condition is the exact opposite of the first, so one
			// branch always runs.
			try 
			{
				// for normal penning plants
				if (coh.Plant_type != PLANT_TYPE.DROP)
				{
	 
					feedingValveStatusAL.Clear();

					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.INPUT_ENABLED, coh.getConstText (CLIENT_LANGUAGE.TXT_INPUT_ENABLED, coh.getUser().Language)));
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.OUTPUT_ENABLED, coh.getConstText (CLIENT_LANGUAGE.TXT_OUTPUT_ENABLED, coh.getUser().Language)));
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.ALL_ENABLED, coh.getConstText (CLIENT_LANGUAGE.TXT_ALL_ENABLED, coh.getUser().Language)));
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.ALL_ENABLED_MIN_OUT, coh.getConstText (CLIENT_LANGUAGE.TXT_ALL_ENABLED_MIN_OUT, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.ALL_ENABLED_MAX_OUT, coh.getConstText (CLIENT_LANGUAGE.TXT_ALL_ENABLED_MAX_OUT, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.ALL_DISABLED, coh.getConstText (CLIENT_LANGUAGE.TXT_ALL_DISABLED, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.INPUT_ENABLED_OUTPUT_MIN, coh.getConstText (CLIENT_LANGUAGE.TXT_INPUT_ENABLED_OUTPUT_MIN, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.INPUT_ENABLED_OUTPUT_MAX, coh.getConstText (CLIENT_LANGUAGE.TXT_INPUT_ENABLED_OUTPUT_MAX, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.INPUT_MID_REGULATION, coh.getConstText (CLIENT_LANGUAGE.TXT_INPUT_MID_REGULATION, coh.getUser().Language)));	
					feedingValveStatusAL.Add(new DictionaryEntry (FEEDINGVALVE_STATUS.OUTPUT_MID_REGULATION, coh.getConstText (CLIENT_LANGUAGE.TXT_OUTPUT_MID_REGULATION, coh.getUser().Language)));	
				}
				// for drop plants
				else if (coh.Plant_type == PLANT_TYPE.DROP)
				{
					feedingValveStatusAL.Clear();

					feedingValveStatusAL.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.INPUT_ENABLED, coh.getConstText(CLIENT_LANGUAGE.TXT_INPUT_ENABLED, coh.getUser().Language)));
					feedingValveStatusAL.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.OUTPUT_ENABLED, coh.getConstText(CLIENT_LANGUAGE.TXT_OUTPUT_ENABLED, coh.getUser().Language)));
				}


				// DataBinding for the combobox
				this.cbValveStatusSetValveStatus.DropDownList.DataSource = this.feedingValveStatusAL;
				// Display and value member are both "Value", so the combo's Value is the
				// translated text, not the status key.
				this.cbValveStatusSetValveStatus.DropDownList.DisplayMember = "Value";
				this.cbValveStatusSetValveStatus.DropDownList.ValueMember = "Value";
				// RetrieveStructure builds the grid columns from the bound items; column 0 is then
				// treated as the key column and hidden, and column 1 is sized to fit the text.
				this.cbValveStatusSetValveStatus.DropDownList.RetrieveStructure();

				this.cbValveStatusSetValveStatus.DropDownList.Columns[1].AutoSize();

				//Hiding the ID-Column
				this.cbValveStatusSetValveStatus.DropDownList.Columns[0].Visible = false;

				//Show the ValveStatus
				ArrayList dataSourceAL = (ArrayList)this.cbValveStatusSetValveStatus.DropDownList.DataSource;
													
				// A linear search for the stored status, which stops at the first match; if
				// nothing matches, no value is selected.
				for (int i = 0; i < dataSourceAL.Count; i++)
				{	
					DictionaryEntry de = (DictionaryEntry)dataSourceAL[i];
				
					// Keys are compared by their string form. For example, on a drop plant holding
					// OUTPUT_ENABLED, the match is at i = 1, and the combo shows the translated
					// output-enabled text.
					if (setValveStatus.ValveStatus.ToString()== de.Key.ToString())
					{
						this.cbValveStatusSetValveStatus.Value = ((DictionaryEntry)((ArrayList)this.cbValveStatusSetValveStatus.DataSource)[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{

				if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
				{
					// Translate server message to client language
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				}
				else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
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
		/// This method is called when the textbox loose focus and lost if the content
		/// has been changed since it got focus. If so the any defined controlclasses or 
		/// methods for the textbox is called.
		/// </summary>
		private void txtValidating(object sender, CancelEventArgs e)
		{
			// Validation runs only if a box changed since the last validation or load; the cancel
			// arguments are passed on, and the key arguments are null.
			if (this.globalTextChanged)
			{
				try 
				{
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC) this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, null, e);
				}
				catch (Exception ex)
				{

					if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					{
						// Translate server message to client language
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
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
					// Cleared even when validation throws, so each change is validated once.
					this.globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Event is trigged when a button on the keyboard is realesed.
		/// If it was the <Enter>-button which were realesed verification of the input
		/// will be performed - as same as the "validating()"-method.
		/// Other keystrokes are ignored.
		/// </summary>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only fire the eventhandler if the textbos chanteg during edit
			if (this.globalTextChanged) 
			{
				// Only Return triggers validation here; after any other key globalTextChanged
				// stays set, so Validating still checks the text when focus leaves.
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) 
				{
					// Same call as in txtValidating, but passing the key arguments and null for
					// the cancel arguments.
					try 
					{
						((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC) this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
					}
					catch (Exception ex)
					{

						if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
						{
							// Translate server message to client language
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						}
						else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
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

		private void cbValveStatusSetValveStatus_TextChanged(object sender, System.EventArgs e)
		{
			// Skips validation while setData is loading, and also when validateCombo changes the
			// combo text again, because isEditing is set before the call.
			if (!this.isEditing)
			{
				try 
				{
					this.isEditing = true;
					((Lanrarex.Ixvario.UI.Data.ProgramProcessesCC) this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
				{

					if (ex != null && ex is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
					{
						// Translate server message to client language
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					}
					else if (ex != null && ex.InnerException != null && ex.InnerException is Lanrarex.Ixvario.PDBServer.BusinessEntities.DataValidatingException) 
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
					// Reset in finally so later user selections are validated even if
					// validateCombo threw.
					this.isEditing = false;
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
			Janus.Windows.GridEX.GridEXLayout cbValveStatusSetValveStatus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.pnlProgramLineCC = new System.Windows.Forms.Panel();
			this.lblK = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lblValveStatus = new System.Windows.Forms.Label();
			this.txtToPenSetValveStatus = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblToPen = new System.Windows.Forms.Label();
			this.txtFromPenSetValveStatus = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblFromPen = new System.Windows.Forms.Label();
			this.cbValveStatusSetValveStatus = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.pnlProgramLineCC.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlProgramLineCC
			// 
			this.pnlProgramLineCC.Controls.Add(this.lblK);
			this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
			this.pnlProgramLineCC.Name = "pnlProgramLineCC";
			this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
			this.pnlProgramLineCC.TabIndex = 88;
			// 
			// lblK
			// 
			this.lblK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblK.Location = new System.Drawing.Point(0, 0);
			this.lblK.Name = "lblK";
			this.lblK.Size = new System.Drawing.Size(376, 24);
			this.lblK.TabIndex = 1000;
			this.lblK.Text = "Set valve status";
			this.lblK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			// lblValveStatus
			// 
			this.lblValveStatus.AutoSize = true;
			this.lblValveStatus.Location = new System.Drawing.Point(32, 80);
			this.lblValveStatus.Name = "lblValveStatus";
			this.lblValveStatus.Size = new System.Drawing.Size(66, 16);
			this.lblValveStatus.TabIndex = 101;
			this.lblValveStatus.Text = "Valve status";
			// 
			// txtToPenSetValveStatus
			// 
			this.txtToPenSetValveStatus.Location = new System.Drawing.Point(240, 56);
			this.txtToPenSetValveStatus.MaxLength = 3;
			this.txtToPenSetValveStatus.Name = "txtToPenSetValveStatus";
			this.txtToPenSetValveStatus.Size = new System.Drawing.Size(120, 20);
			this.txtToPenSetValveStatus.TabIndex = 1;
			this.txtToPenSetValveStatus.Tag = "lblToPen";
			this.txtToPenSetValveStatus.Text = "";
			this.txtToPenSetValveStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtToPenSetValveStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtToPenSetValveStatus.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtToPenSetValveStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtToPenSetValveStatus.TextChanged += new System.EventHandler(this.txtFromPenSetValveStatus_TextChanged);
			// 
			// lblToPen
			// 
			this.lblToPen.AutoSize = true;
			this.lblToPen.Location = new System.Drawing.Point(32, 56);
			this.lblToPen.Name = "lblToPen";
			this.lblToPen.Size = new System.Drawing.Size(39, 16);
			this.lblToPen.TabIndex = 99;
			this.lblToPen.Text = "To pen";
			// 
			// txtFromPenSetValveStatus
			// 
			this.txtFromPenSetValveStatus.Location = new System.Drawing.Point(240, 32);
			this.txtFromPenSetValveStatus.MaxLength = 3;
			this.txtFromPenSetValveStatus.Name = "txtFromPenSetValveStatus";
			this.txtFromPenSetValveStatus.Size = new System.Drawing.Size(120, 20);
			this.txtFromPenSetValveStatus.TabIndex = 0;
			this.txtFromPenSetValveStatus.Tag = "lblFromPen";
			this.txtFromPenSetValveStatus.Text = "";
			this.txtFromPenSetValveStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFromPenSetValveStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAllowedKeyPress);
			this.txtFromPenSetValveStatus.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
			this.txtFromPenSetValveStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
			this.txtFromPenSetValveStatus.TextChanged += new System.EventHandler(this.txtFromPenSetValveStatus_TextChanged);
			// 
			// lblFromPen
			// 
			this.lblFromPen.AutoSize = true;
			this.lblFromPen.Location = new System.Drawing.Point(32, 32);
			this.lblFromPen.Name = "lblFromPen";
			this.lblFromPen.Size = new System.Drawing.Size(53, 16);
			this.lblFromPen.TabIndex = 97;
			this.lblFromPen.Text = "From pen";
			// 
			// cbValveStatusSetValveStatus
			// 
			this.cbValveStatusSetValveStatus.BackColor = System.Drawing.SystemColors.Window;
			this.cbValveStatusSetValveStatus.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbValveStatusSetValveStatus.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbValveStatusSetValveStatus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
				" /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGr" +
				"oups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSe" +
				"lection>Highlight</HideSelection></GridEXLayoutData>";
			this.cbValveStatusSetValveStatus.DesignTimeLayout = cbValveStatusSetValveStatus_DesignTimeLayout;
			this.cbValveStatusSetValveStatus.DisplayMember = "";
			this.cbValveStatusSetValveStatus.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbValveStatusSetValveStatus.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
			this.cbValveStatusSetValveStatus.Location = new System.Drawing.Point(240, 80);
			this.cbValveStatusSetValveStatus.Name = "cbValveStatusSetValveStatus";
			this.cbValveStatusSetValveStatus.Size = new System.Drawing.Size(120, 20);
			this.cbValveStatusSetValveStatus.TabIndex = 2;
			this.cbValveStatusSetValveStatus.Tag = "lblValveStatus";
			this.cbValveStatusSetValveStatus.ValueMember = "";
			this.cbValveStatusSetValveStatus.TextChanged += new System.EventHandler(this.cbValveStatusSetValveStatus_TextChanged);
			// 
			// SetValveStatus
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.cbValveStatusSetValveStatus);
			this.Controls.Add(this.lblValveStatus);
			this.Controls.Add(this.txtToPenSetValveStatus);
			this.Controls.Add(this.lblToPen);
			this.Controls.Add(this.txtFromPenSetValveStatus);
			this.Controls.Add(this.lblFromPen);
			this.Controls.Add(this.pnlProgramLineCC);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Name = "SetValveStatus";
			this.Size = new System.Drawing.Size(376, 712);
			this.pnlProgramLineCC.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		#endregion

		/// <summary>
		/// Marking a keystroke as handled stops any character outside allowedKeyPress from reaching
		/// the pen number boxes.
		/// </summary>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!this.allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}
				
		/// <summary>
		/// Releases the designer's components, if any, before the base class disposes the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Both pen text boxes use this handler despite its name; it marks a pending change for
		/// txtValidating and txtKeyUp.
		/// </summary>
		private void txtFromPenSetValveStatus_TextChanged(object sender, System.EventArgs e)
		{
			this.globalTextChanged = true;
		}



	}
}
