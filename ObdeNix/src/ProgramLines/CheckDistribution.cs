/*
 * A user control edits a check-distribution program line through three numeric text boxes and an
 * error-report-type combo. setData stores the entity, fills the text boxes and builds the combo
 * while isEditing is set, so those programmatic changes are not sent for validation. Any text box
 * edit sets globalTextChanged. A later Validating event, or an Enter key-up, forwards the text to
 * validateTextbox on the ProgramProcessesCC four parents up and clears the flag. Combo text
 * changes go to that control's validateCombo. Every handler reports errors the same way:
 * data-validation errors are shown translated, and anything else is logged and shown in a message
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Janus.Windows.GridEX.EditControls;

namespace Lanrarex.Ixvario.UI.ProgramLines
{
	/// <summary>
	/// User control for adding and editing the program lines
	/// the check distribution type.
	/// </summary>
	public class CheckDistribution : SuperProgramLine
	{
		private System.Windows.Forms.Panel pnlProgramLineCC;
		private System.Windows.Forms.Label lblErrorReportType;
		private System.Windows.Forms.Label lblToPen;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lblFromPen;
		private System.Windows.Forms.Label lblMinimumPercentOfDailyQuantity;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		/// <summary>
		/// The entity being edited; it is set by setData and read by setFields and
		/// buildErrorTypeCombo, so both need setData to have run first.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution checkDistribution;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMinimumPercentOfDailyQuantityCheckDistribution;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtToPenCheckDistribution;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbErrorReportTypeCheckDistribution;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtFromPenCheckDistribution;
		private System.Windows.Forms.Label lblB;

		/// <summary>
		/// A list of valid error report types.
		/// </summary>
		private ArrayList errorTypeCombo = new ArrayList();
		/// <summary>
		/// The component designer container.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="CheckDistribution"/> class.
		/// </summary>
		public CheckDistribution()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Starts false, so a Validating event before the user types forwards nothing.
			globalTextChanged = false;
		}

		/// <summary>
		/// Sets the data for this program line.
		/// </summary>
		/// <param name="programLine">The program line that holds the information
		/// about the weighings program.</param>
		public void setData(Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution programLine)
		{
			try
			{
				setupHelpProvider();

				// Keeps the combo's TextChanged, raised when buildErrorTypeCombo selects a value,
				// from calling validateCombo.
				isEditing = true;
				checkDistribution = programLine;

				//caption
				lblB.Text = coh.getConstText(CLIENT_LANGUAGE.CHECK_DISTRIBUTION_B, coh.getUser().Language);

				// Must follow the assignment above because both setFields and buildErrorTypeCombo
				// read checkDistribution; a null programLine makes them throw inside their own try
				// blocks.
				setFields();

				//fill the combo for erros
				buildErrorTypeCombo();
			}
			catch (Exception ex)
			{
				// A DataValidatingException, thrown directly or wrapped one level as the inner
				// exception, gets the translated message; any other exception is logged with its
				// stack trace and shown raw.
				if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally
			{
				isEditing = false;
				// Setting the text boxes in setFields fires their TextChanged and sets this flag,
				// so it is cleared here to avoid validating values that came from the entity.
				globalTextChanged = false;
			}
		}

		/// <summary>
		/// Sets up the help provider.
		/// </summary>
		private void setupHelpProvider()
		{
			helpProvider1.SetHelpKeyword(this, "Stier.htm");
		}

		/// <summary>
		/// Fills the fields with data from the check distribution object.
		/// </summary>
		private void setFields()
		{
			try
			{
				// The numbers are shown with ToString and are not reformatted; the text boxes'
				// MaxLength of 3 applies only to typing.
				txtMinimumPercentOfDailyQuantityCheckDistribution.Text = checkDistribution.MinimumPercentOfDailyQuantity.ToString();
				txtFromPenCheckDistribution.Text = checkDistribution.FromPen.ToString();
				txtToPenCheckDistribution.Text = checkDistribution.ToPen.ToString();
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Builds the error type combo.
		/// </summary>
		private void buildErrorTypeCombo()
		{
			try
			{
				// Plants other than finisher get three choices (INPUT, PROGRESS, SLUTTER);
				// finisher plants get only INPUT and PROGRESS. Each entry keys the enum value to
				// its translated caption.
				if (coh.Plant_type != PLANT_TYPE.FINISHER)
				{
					// Cleared first, so calling setData again does not append duplicate entries.
					errorTypeCombo.Clear();
					errorTypeCombo.Add(new DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.INPUT, coh.getConstText(CLIENT_LANGUAGE.INITIAL_TYPE, coh.getUser().Language)));
					errorTypeCombo.Add(new DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.PROGRESS, coh.getConstText(CLIENT_LANGUAGE.REPAINT_TYPE, coh.getUser().Language)));
					errorTypeCombo.Add(new DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.SLUTTER, coh.getConstText(CLIENT_LANGUAGE.END_TYPE, coh.getUser().Language)));
				}
				else if (coh.Plant_type == PLANT_TYPE.FINISHER)
				{
					errorTypeCombo.Clear();
					errorTypeCombo.Add(new DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.INPUT, coh.getConstText(CLIENT_LANGUAGE.INITIAL_TYPE, coh.getUser().Language)));
					errorTypeCombo.Add(new DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.PROGRESS, coh.getConstText(CLIENT_LANGUAGE.REPAINT_TYPE, coh.getUser().Language)));
				}
				cbErrorReportTypeCheckDistribution.DropDownList.DataSource = errorTypeCombo;
				// Display and value members are both Value, so the combo's Value is the translated
				// caption, not the enum key.
				cbErrorReportTypeCheckDistribution.DropDownList.DisplayMember = "Value";
				cbErrorReportTypeCheckDistribution.DropDownList.ValueMember = "Value";
				cbErrorReportTypeCheckDistribution.DropDownList.RetrieveStructure();
				// RetrieveStructure creates columns from the entries; the first is hidden and the
				// second fills the combo width, leaving one visible column.
				cbErrorReportTypeCheckDistribution.DropDownList.Columns[1].Width = cbErrorReportTypeCheckDistribution.Width;
				cbErrorReportTypeCheckDistribution.DropDownList.Columns[0].Visible = false;

				ArrayList errorTypeEntries = cbErrorReportTypeCheckDistribution.DropDownList.DataSource as ArrayList;

				for (int i = 0; i < errorTypeEntries.Count; i++)
				{
					DictionaryEntry tempEntry = (DictionaryEntry)errorTypeEntries[i];

					// Matches by comparing string forms. For example, ErrorReportType PROGRESS
					// matches index 1 and selects the REPAINT_TYPE caption. With no match, such as
					// SLUTTER on a finisher plant, no value is selected.
					if (checkDistribution.ErrorReportType.ToString() == tempEntry.Key.ToString())
					{
						cbErrorReportTypeCheckDistribution.Value = ((DictionaryEntry)(cbErrorReportTypeCheckDistribution.DataSource as ArrayList)[i]).Value;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
				else
				{
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the cbErrorReportTypeCheckDistribution control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cbErrorReportTypeCheckDistribution_TextChanged(object sender, System.EventArgs e)
		{
			// Skips changes made during setData and calls made while a validateCombo call is still
			// running.
			if (isEditing == false)
			{
				try
				{
					// Stays set during validateCombo, so combo text changes it causes do not call
					// it again.
					isEditing = true;
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateCombo(sender, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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
		/// Handles the Validating event of the text boxes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> 
		/// instance containing the event data.</param>
		private void txtValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Forwards only when some text box changed since the last validation; the flag is
			// cleared afterwards even when validation throws.
			if (globalTextChanged)
			{
				try
				{
					((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, null, e);
				}
				catch (Exception ex)
				{
					if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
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

		/// <summary>
		/// Handles the KeyUp event of the text boxes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void txtKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (globalTextChanged)
			{
				// Only the Enter key validates; key arguments go in place of the cancel arguments
				// passed by txtValidating.
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Enter)
				{
					try
					{
						((ProgramProcessesCC)this.Parent.Parent.Parent.Parent).validateTextbox(((Lanrarex.Ixvario.UI.Data.AdvTextBox)sender).Text, sender, e, null);
					}
					catch (Exception ex)
					{
						if (ex is DataValidatingException || (ex.InnerException != null && ex.InnerException is DataValidatingException))
							GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						else
						{
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					finally
					{
						// Cleared after the Enter validation, so the Validating event when focus
						// leaves does not validate the same text a second time.
						globalTextChanged = false;
					}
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
            Janus.Windows.GridEX.GridEXLayout c = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlProgramLineCC = new System.Windows.Forms.Panel();
            this.lblB = new System.Windows.Forms.Label();
            this.txtMinimumPercentOfDailyQuantityCheckDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblErrorReportType = new System.Windows.Forms.Label();
            this.txtToPenCheckDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblToPen = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lblFromPen = new System.Windows.Forms.Label();
            this.lblMinimumPercentOfDailyQuantity = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.cbErrorReportTypeCheckDistribution = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.txtFromPenCheckDistribution = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.pnlProgramLineCC.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgramLineCC
            // 
            this.pnlProgramLineCC.Controls.Add(this.lblB);
            this.pnlProgramLineCC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgramLineCC.Location = new System.Drawing.Point(0, 0);
            this.pnlProgramLineCC.Name = "pnlProgramLineCC";
            this.pnlProgramLineCC.Size = new System.Drawing.Size(376, 24);
            this.pnlProgramLineCC.TabIndex = 93;
            // 
            // lblB
            // 
            this.lblB.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblB.Location = new System.Drawing.Point(0, 0);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(376, 24);
            this.lblB.TabIndex = 1000;
            this.lblB.Text = "Check distribution";
            this.lblB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtMinimumPercentOfDailyQuantityCheckDistribution
            // 
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Location = new System.Drawing.Point(240, 32);
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.MaxLength = 3;
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Name = "txtMinimumPercentOfDailyQuantityCheckDistribution";
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Size = new System.Drawing.Size(120, 20);
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.TabIndex = 0;
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Tag = "lblMinimumPercentOfDailyQuantity";
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Text = "";
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAllowedKeyPress);
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtMinimumPercentOfDailyQuantityCheckDistribution.TextChanged += new System.EventHandler(this.txtMinimumPercentOfDailyQuantityCheckDistribution_TextChanged);
            // 
            // lblErrorReportType
            // 
            this.lblErrorReportType.AutoSize = true;
            this.lblErrorReportType.Location = new System.Drawing.Point(32, 104);
            this.lblErrorReportType.Name = "lblErrorReportType";
            this.lblErrorReportType.Size = new System.Drawing.Size(86, 16);
            this.lblErrorReportType.TabIndex = 92;
            this.lblErrorReportType.Text = "Error report type";
            // 
            // txtToPenCheckDistribution
            // 
            this.txtToPenCheckDistribution.Location = new System.Drawing.Point(240, 80);
            this.txtToPenCheckDistribution.MaxLength = 3;
            this.txtToPenCheckDistribution.Name = "txtToPenCheckDistribution";
            this.txtToPenCheckDistribution.Size = new System.Drawing.Size(120, 20);
            this.txtToPenCheckDistribution.TabIndex = 2;
            this.txtToPenCheckDistribution.Tag = "lblToPen";
            this.txtToPenCheckDistribution.Text = "";
            this.txtToPenCheckDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtToPenCheckDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAllowedKeyPress);
            this.txtToPenCheckDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtToPenCheckDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtToPenCheckDistribution.TextChanged += new System.EventHandler(this.txtMinimumPercentOfDailyQuantityCheckDistribution_TextChanged);
            // 
            // lblToPen
            // 
            this.lblToPen.AutoSize = true;
            this.lblToPen.Location = new System.Drawing.Point(32, 80);
            this.lblToPen.Name = "lblToPen";
            this.lblToPen.Size = new System.Drawing.Size(39, 16);
            this.lblToPen.TabIndex = 90;
            this.lblToPen.Text = "To pen";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(8, 104);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(10, 16);
            this.lbl4.TabIndex = 89;
            this.lbl4.Text = "4";
            // 
            // lblFromPen
            // 
            this.lblFromPen.AutoSize = true;
            this.lblFromPen.Location = new System.Drawing.Point(32, 56);
            this.lblFromPen.Name = "lblFromPen";
            this.lblFromPen.Size = new System.Drawing.Size(53, 16);
            this.lblFromPen.TabIndex = 88;
            this.lblFromPen.Text = "From pen";
            // 
            // lblMinimumPercentOfDailyQuantity
            // 
            this.lblMinimumPercentOfDailyQuantity.AutoSize = true;
            this.lblMinimumPercentOfDailyQuantity.Location = new System.Drawing.Point(32, 32);
            this.lblMinimumPercentOfDailyQuantity.Name = "lblMinimumPercentOfDailyQuantity";
            this.lblMinimumPercentOfDailyQuantity.Size = new System.Drawing.Size(173, 16);
            this.lblMinimumPercentOfDailyQuantity.TabIndex = 87;
            this.lblMinimumPercentOfDailyQuantity.Text = "Minimum percent of daily quantity";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(8, 80);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(10, 16);
            this.lbl3.TabIndex = 86;
            this.lbl3.Text = "3";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(8, 56);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(10, 16);
            this.lbl2.TabIndex = 85;
            this.lbl2.Text = "2";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(8, 32);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(10, 16);
            this.lbl1.TabIndex = 83;
            this.lbl1.Text = "1";
            // 
            // cbErrorReportTypeCheckDistribution
            // 
            this.cbErrorReportTypeCheckDistribution.BackColor = System.Drawing.SystemColors.Window;
            this.cbErrorReportTypeCheckDistribution.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbErrorReportTypeCheckDistribution.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            c.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
                "eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBo" +
                "xVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbErrorReportTypeCheckDistribution.DesignTimeLayout = c;
            this.cbErrorReportTypeCheckDistribution.DisplayMember = "";
            this.cbErrorReportTypeCheckDistribution.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbErrorReportTypeCheckDistribution.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbErrorReportTypeCheckDistribution.Location = new System.Drawing.Point(240, 104);
            this.cbErrorReportTypeCheckDistribution.Name = "cbErrorReportTypeCheckDistribution";
            this.cbErrorReportTypeCheckDistribution.Size = new System.Drawing.Size(120, 20);
            this.cbErrorReportTypeCheckDistribution.TabIndex = 3;
            this.cbErrorReportTypeCheckDistribution.Tag = "lblErrorReportType";
            this.cbErrorReportTypeCheckDistribution.ValueMember = "";
            this.cbErrorReportTypeCheckDistribution.TextChanged += new System.EventHandler(this.cbErrorReportTypeCheckDistribution_TextChanged);
            // 
            // txtFromPenCheckDistribution
            // 
            this.txtFromPenCheckDistribution.Location = new System.Drawing.Point(240, 56);
            this.txtFromPenCheckDistribution.MaxLength = 3;
            this.txtFromPenCheckDistribution.Name = "txtFromPenCheckDistribution";
            this.txtFromPenCheckDistribution.Size = new System.Drawing.Size(120, 20);
            this.txtFromPenCheckDistribution.TabIndex = 1;
            this.txtFromPenCheckDistribution.Tag = "lblFromPen";
            this.txtFromPenCheckDistribution.Text = "";
            this.txtFromPenCheckDistribution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFromPenCheckDistribution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAllowedKeyPress);
            this.txtFromPenCheckDistribution.Validating += new System.ComponentModel.CancelEventHandler(this.txtValidating);
            this.txtFromPenCheckDistribution.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyUp);
            this.txtFromPenCheckDistribution.TextChanged += new System.EventHandler(this.txtMinimumPercentOfDailyQuantityCheckDistribution_TextChanged);
            // 
            // CheckDistribution
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.txtFromPenCheckDistribution);
            this.Controls.Add(this.cbErrorReportTypeCheckDistribution);
            this.Controls.Add(this.pnlProgramLineCC);
            this.Controls.Add(this.txtMinimumPercentOfDailyQuantityCheckDistribution);
            this.Controls.Add(this.lblErrorReportType);
            this.Controls.Add(this.txtToPenCheckDistribution);
            this.Controls.Add(this.lblToPen);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lblFromPen);
            this.Controls.Add(this.lblMinimumPercentOfDailyQuantity);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Name = "CheckDistribution";
            this.Size = new System.Drawing.Size(376, 712);
            this.pnlProgramLineCC.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handles the KeyPress event of any text box and controls
		/// that characters are allowed in the textbox.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
		private void txtAllowedKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters not in the inherited allowedKeyPress set are swallowed by marking the key
			// press handled.
			if (!allowedKeyPress.Contains(e.KeyChar))
				e.Handled = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer container only on explicit disposal, then lets the base class
			// dispose the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Handles the TextChanged event of the txtMinimumPercentOfDailyQuantityCheckDistribution control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void txtMinimumPercentOfDailyQuantityCheckDistribution_TextChanged(object sender, System.EventArgs e)
		{
			// Shared by all three text boxes through InitializeComponent; it only marks a pending
			// change for txtValidating or txtKeyUp to act on.
			globalTextChanged = true;
		}
	}
}
