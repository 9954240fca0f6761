/*
 * Holds the search controls shared by the farm database screens and exposes them as public fields,
 * so each screen reads and fills them directly and attaches its own handlers to the execute and
 * batch buttons. The underscore properties switch whole parts on or off; most of them hide a
 * control together with its caption. SearchCriteria reads the current values back into a single
 * line of text for a printed report. It takes only the visible parts that hold a choice. The print
 * button hands printing to FarmMain.Instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;

using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.FarmDatabase
{
	/// <summary>
	/// Search header shared by the farm database screens: the farm, the date range, the group,
	/// section and pen ranges, the sow, component and batch lists and the day/week/month choice.
	/// The screens fill and read its controls through FarmDatabaseHeaderUtil and hook their own
	/// handlers on btnExecute and btnGetBatch. The _...Visible switches hide the parts a screen
	/// does not use.
	/// </summary>
	public class FarmDatabaseHeader : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblInfoHeader;
		private System.Windows.Forms.Label lblFarm;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFarms;
		private System.Windows.Forms.Label lblFromDate;
		public System.Windows.Forms.DateTimePicker dtpFromDate;
		private System.Windows.Forms.Label lblToDate;
		public System.Windows.Forms.DateTimePicker dtpToDate;
		private System.Windows.Forms.GroupBox gbGroup;
		public System.Windows.Forms.NumericUpDown nuGroupFrom;
		public System.Windows.Forms.NumericUpDown nuGroupTo;
		private System.Windows.Forms.GroupBox gbSection;
		public System.Windows.Forms.NumericUpDown nuSectionFrom;
		public System.Windows.Forms.NumericUpDown nuSectionTo;
		private System.Windows.Forms.GroupBox gbPen;
		public System.Windows.Forms.NumericUpDown nuPenFrom;
		public System.Windows.Forms.NumericUpDown nuPenTo;
		private System.Windows.Forms.Label lblSowId;
		public System.Windows.Forms.ListBox listBoxSowId;
		private System.Windows.Forms.Label lblComponentID;
		public System.Windows.Forms.ListBox listBoxComponentID;
		private System.Windows.Forms.Label lblBatchNo;
		public System.Windows.Forms.ListBox listBoxBatchNo;
		public System.Windows.Forms.Button btnGetBatch;
		private System.Windows.Forms.ListBox listBoxBatchInfo;
		private System.Windows.Forms.GroupBox gbDayWeekMonth;
		public System.Windows.Forms.RadioButton rbDay;
		public System.Windows.Forms.RadioButton rbWeek;
		public System.Windows.Forms.RadioButton rbMonth;
		public System.Windows.Forms.CheckBox chTotalSumOrPigSum;
		public System.Windows.Forms.Button btnExecute;
		public System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null and the null check in
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FarmDatabaseHeader()
		{
			InitializeComponent();
		}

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

		#region Switches
		public string _InfoHeaderText
		{
			get { return lblInfoHeader.Text; }
			set { lblInfoHeader.Text = value; }
		}

		public bool _SowListboxVisible
		{
			get { return listBoxSowId.Visible; }
			// The caption is switched with the list so that a hidden list leaves no stray label
			// behind.
			set { listBoxSowId.Visible = value; lblSowId.Visible = value; }
		}

		public bool _ComponentListboxVisible
		{
			get { return listBoxComponentID.Visible; }
			set { listBoxComponentID.Visible = value; lblComponentID.Visible = value; }
		}

		/// <summary>
		/// The batch list comes with the button that fetches the batches of the chosen component.
		/// </summary>
		public bool _BatchListboxVisible
		{
			get { return listBoxBatchNo.Visible; }
			set { listBoxBatchNo.Visible = value; lblBatchNo.Visible = value; btnGetBatch.Visible = value; }
		}

		public bool _BatchInfoListBoxVisible
		{
			get { return listBoxBatchInfo.Visible; }
			set { listBoxBatchInfo.Visible = value; }
		}

		public bool _ComponentListboxCanMultiSelect
		{
			// Only MultiExtended reads as true, so a list set to MultiSimple or None elsewhere
			// reports false here.
			get { return listBoxComponentID.SelectionMode == SelectionMode.MultiExtended; }
			set { listBoxComponentID.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
		}

		public bool _BatchListboxCanMultiSelect
		{
			get { return listBoxBatchNo.SelectionMode == SelectionMode.MultiExtended; }
			set { listBoxBatchNo.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One; }
		}

		public bool _PenSelectionVisible
		{
			get { return gbPen.Visible; }
			set { gbPen.Visible = value; }
		}

		public bool _SectionSelectionVisible
		{
			get { return gbSection.Visible; }
			set { gbSection.Visible = value; }
		}

		public bool _ShowDayWeekMonthBox
		{
			get { return gbDayWeekMonth.Visible; }
			set { gbDayWeekMonth.Visible = value; }
		}

		public bool _SumPerPigCheckboxVisible
		{
			get { return chTotalSumOrPigSum.Visible; }
			set { chTotalSumOrPigSum.Visible = value; }
		}
		#endregion

		/// <summary>
		/// The search as text for the head of a printed report: the farm, the dates and every
		/// visible range or list in which something is chosen. A range of 0 to 0 is no bound and
		/// is left out, as createParam does.
		/// </summary>
		public string SearchCriteria
		{
			get
			{
				// Farm and both dates are always written, separated by three spaces. A farm combo
				// with no value adds nothing after its colon, because concatenating null gives an
				// empty string.
				StringBuilder sb = new StringBuilder();
				sb.Append(lblFarm.Text + ": " + cbFarms.Value + "   ");
				sb.Append(lblFromDate.Text + ": " + dtpFromDate.Value.ToShortDateString() + "   ");
				sb.Append(lblToDate.Text + ": " + dtpToDate.Value.ToShortDateString());
				appendRange(sb, gbGroup, nuGroupFrom, nuGroupTo);
				appendRange(sb, gbSection, nuSectionFrom, nuSectionTo);
				appendRange(sb, gbPen, nuPenFrom, nuPenTo);
				appendSelection(sb, lblSowId, listBoxSowId);
				appendSelection(sb, lblComponentID, listBoxComponentID);
				appendSelection(sb, lblBatchNo, listBoxBatchNo);
				return sb.ToString();
			}
		}

		/// <summary>
		/// Writes one bounded range, such as "   Group: 2 - 5". A from value of 0 with a to value
		/// of 5 is still written, because only a range where both ends are 0 is skipped.
		/// </summary>
		private void appendRange(StringBuilder sb, GroupBox box, NumericUpDown from, NumericUpDown to)
		{
			// A hidden box is left out even when it holds values, so bounds on a part the screen
			// does not use never reach the report.
			if (box.Visible && (from.Value != 0 || to.Value != 0))
				sb.Append("   " + box.Text + ": " + from.Value + " - " + to.Value);
		}

		private void appendSelection(StringBuilder sb, Label label, ListBox list)
		{
			if (!list.Visible)
				return;
			ArrayList chosen = new ArrayList();
			// Only selected items count. With the sow items "", "7" and "9" all selected, this
			// produces "   Sow: 7, 9".
			foreach (object o in list.SelectedItems)
			{
				// The blank first entry stands for no choice.
				if (o.ToString() != "")
					chosen.Add(o.ToString());
			}
			// When only the blank entry, or nothing at all, is selected, the list adds no text.
			if (chosen.Count > 0)
				sb.Append("   " + label.Text + ": " + string.Join(", ", (string[])chosen.ToArray(typeof(string))));
		}

		/// <summary>
		/// Prints the screen the header sits on.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// The print itself happens in FarmMain; this control only passes the click on.
			FarmMain.Instance.printCurrentPage();
		}

		#region Component Designer generated code
		/// <summary>
		/// Only btnPrint gets a Click handler here. The sow list starts as MultiExtended while the
		/// component and batch lists start single-select until the switches change them, and Day
		/// and the total sum box start checked.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbFarms_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.lblInfoHeader = new System.Windows.Forms.Label();
			this.lblFarm = new System.Windows.Forms.Label();
			this.cbFarms = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblFromDate = new System.Windows.Forms.Label();
			this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
			this.lblToDate = new System.Windows.Forms.Label();
			this.dtpToDate = new System.Windows.Forms.DateTimePicker();
			this.gbGroup = new System.Windows.Forms.GroupBox();
			this.nuGroupFrom = new System.Windows.Forms.NumericUpDown();
			this.nuGroupTo = new System.Windows.Forms.NumericUpDown();
			this.gbSection = new System.Windows.Forms.GroupBox();
			this.nuSectionFrom = new System.Windows.Forms.NumericUpDown();
			this.nuSectionTo = new System.Windows.Forms.NumericUpDown();
			this.gbPen = new System.Windows.Forms.GroupBox();
			this.nuPenFrom = new System.Windows.Forms.NumericUpDown();
			this.nuPenTo = new System.Windows.Forms.NumericUpDown();
			this.lblSowId = new System.Windows.Forms.Label();
			this.listBoxSowId = new System.Windows.Forms.ListBox();
			this.lblComponentID = new System.Windows.Forms.Label();
			this.listBoxComponentID = new System.Windows.Forms.ListBox();
			this.lblBatchNo = new System.Windows.Forms.Label();
			this.listBoxBatchNo = new System.Windows.Forms.ListBox();
			this.btnGetBatch = new System.Windows.Forms.Button();
			this.listBoxBatchInfo = new System.Windows.Forms.ListBox();
			this.gbDayWeekMonth = new System.Windows.Forms.GroupBox();
			this.rbDay = new System.Windows.Forms.RadioButton();
			this.rbWeek = new System.Windows.Forms.RadioButton();
			this.rbMonth = new System.Windows.Forms.RadioButton();
			this.chTotalSumOrPigSum = new System.Windows.Forms.CheckBox();
			this.btnExecute = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.cbFarms)).BeginInit();
			this.gbGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuGroupFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuGroupTo)).BeginInit();
			this.gbSection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuSectionFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuSectionTo)).BeginInit();
			this.gbPen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nuPenFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuPenTo)).BeginInit();
			this.gbDayWeekMonth.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInfoHeader
			// 
			this.lblInfoHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfoHeader.Location = new System.Drawing.Point(8, 4);
			this.lblInfoHeader.Name = "lblInfoHeader";
			this.lblInfoHeader.Size = new System.Drawing.Size(600, 22);
			this.lblInfoHeader.TabIndex = 0;
			// 
			// lblFarm
			// 
			this.lblFarm.Location = new System.Drawing.Point(8, 36);
			this.lblFarm.Name = "lblFarm";
			this.lblFarm.Size = new System.Drawing.Size(80, 16);
			this.lblFarm.TabIndex = 1;
			this.lblFarm.Text = "Farm";
			// 
			// cbFarms
			// 
			this.cbFarms.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbFarms.DesignTimeLayout = cbFarms_DesignTimeLayout;
			this.cbFarms.Location = new System.Drawing.Point(96, 34);
			this.cbFarms.Name = "cbFarms";
			this.cbFarms.SelectedIndex = -1;
			this.cbFarms.SelectedItem = null;
			this.cbFarms.Size = new System.Drawing.Size(104, 20);
			this.cbFarms.TabIndex = 2;
			// 
			// lblFromDate
			// 
			this.lblFromDate.Location = new System.Drawing.Point(8, 62);
			this.lblFromDate.Name = "lblFromDate";
			this.lblFromDate.Size = new System.Drawing.Size(80, 16);
			this.lblFromDate.TabIndex = 3;
			this.lblFromDate.Text = "From date";
			// 
			// dtpFromDate
			// 
			this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFromDate.Location = new System.Drawing.Point(96, 60);
			this.dtpFromDate.Name = "dtpFromDate";
			this.dtpFromDate.Size = new System.Drawing.Size(104, 20);
			this.dtpFromDate.TabIndex = 4;
			// 
			// lblToDate
			// 
			this.lblToDate.Location = new System.Drawing.Point(8, 88);
			this.lblToDate.Name = "lblToDate";
			this.lblToDate.Size = new System.Drawing.Size(80, 16);
			this.lblToDate.TabIndex = 5;
			this.lblToDate.Text = "To date";
			// 
			// dtpToDate
			// 
			this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpToDate.Location = new System.Drawing.Point(96, 86);
			this.dtpToDate.Name = "dtpToDate";
			this.dtpToDate.Size = new System.Drawing.Size(104, 20);
			this.dtpToDate.TabIndex = 6;
			// 
			// gbGroup
			// 
			this.gbGroup.Controls.Add(this.nuGroupFrom);
			this.gbGroup.Controls.Add(this.nuGroupTo);
			this.gbGroup.Location = new System.Drawing.Point(216, 28);
			this.gbGroup.Name = "gbGroup";
			this.gbGroup.Size = new System.Drawing.Size(136, 44);
			this.gbGroup.TabIndex = 7;
			this.gbGroup.TabStop = false;
			this.gbGroup.Text = "Group";
			// 
			// nuGroupFrom
			// 
			this.nuGroupFrom.Location = new System.Drawing.Point(8, 16);
			this.nuGroupFrom.Name = "nuGroupFrom";
			this.nuGroupFrom.Size = new System.Drawing.Size(56, 20);
			this.nuGroupFrom.TabIndex = 0;
			// 
			// nuGroupTo
			// 
			this.nuGroupTo.Location = new System.Drawing.Point(72, 16);
			this.nuGroupTo.Name = "nuGroupTo";
			this.nuGroupTo.Size = new System.Drawing.Size(56, 20);
			this.nuGroupTo.TabIndex = 1;
			// 
			// gbSection
			// 
			this.gbSection.Controls.Add(this.nuSectionFrom);
			this.gbSection.Controls.Add(this.nuSectionTo);
			this.gbSection.Location = new System.Drawing.Point(216, 76);
			this.gbSection.Name = "gbSection";
			this.gbSection.Size = new System.Drawing.Size(136, 44);
			this.gbSection.TabIndex = 8;
			this.gbSection.TabStop = false;
			this.gbSection.Text = "Section";
			// 
			// nuSectionFrom
			// 
			this.nuSectionFrom.Location = new System.Drawing.Point(8, 16);
			this.nuSectionFrom.Name = "nuSectionFrom";
			this.nuSectionFrom.Size = new System.Drawing.Size(56, 20);
			this.nuSectionFrom.TabIndex = 0;
			// 
			// nuSectionTo
			// 
			this.nuSectionTo.Location = new System.Drawing.Point(72, 16);
			this.nuSectionTo.Name = "nuSectionTo";
			this.nuSectionTo.Size = new System.Drawing.Size(56, 20);
			this.nuSectionTo.TabIndex = 1;
			// 
			// gbPen
			// 
			this.gbPen.Controls.Add(this.nuPenFrom);
			this.gbPen.Controls.Add(this.nuPenTo);
			this.gbPen.Location = new System.Drawing.Point(216, 124);
			this.gbPen.Name = "gbPen";
			this.gbPen.Size = new System.Drawing.Size(136, 44);
			this.gbPen.TabIndex = 9;
			this.gbPen.TabStop = false;
			this.gbPen.Text = "Pen";
			// 
			// nuPenFrom
			// 
			this.nuPenFrom.Location = new System.Drawing.Point(8, 16);
			this.nuPenFrom.Name = "nuPenFrom";
			this.nuPenFrom.Size = new System.Drawing.Size(56, 20);
			this.nuPenFrom.TabIndex = 0;
			// 
			// nuPenTo
			// 
			this.nuPenTo.Location = new System.Drawing.Point(72, 16);
			this.nuPenTo.Name = "nuPenTo";
			this.nuPenTo.Size = new System.Drawing.Size(56, 20);
			this.nuPenTo.TabIndex = 1;
			// 
			// lblSowId
			// 
			this.lblSowId.Location = new System.Drawing.Point(368, 28);
			this.lblSowId.Name = "lblSowId";
			this.lblSowId.Size = new System.Drawing.Size(112, 16);
			this.lblSowId.TabIndex = 10;
			this.lblSowId.Text = "Sow";
			// 
			// listBoxSowId
			// 
			this.listBoxSowId.Location = new System.Drawing.Point(368, 46);
			this.listBoxSowId.Name = "listBoxSowId";
			this.listBoxSowId.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxSowId.Size = new System.Drawing.Size(112, 121);
			this.listBoxSowId.TabIndex = 11;
			// 
			// lblComponentID
			// 
			this.lblComponentID.Location = new System.Drawing.Point(496, 28);
			this.lblComponentID.Name = "lblComponentID";
			this.lblComponentID.Size = new System.Drawing.Size(160, 16);
			this.lblComponentID.TabIndex = 12;
			this.lblComponentID.Text = "Component";
			// 
			// listBoxComponentID
			// 
			this.listBoxComponentID.Location = new System.Drawing.Point(496, 46);
			this.listBoxComponentID.Name = "listBoxComponentID";
			this.listBoxComponentID.Size = new System.Drawing.Size(160, 121);
			this.listBoxComponentID.TabIndex = 13;
			// 
			// lblBatchNo
			// 
			this.lblBatchNo.Location = new System.Drawing.Point(672, 28);
			this.lblBatchNo.Name = "lblBatchNo";
			this.lblBatchNo.Size = new System.Drawing.Size(96, 16);
			this.lblBatchNo.TabIndex = 14;
			this.lblBatchNo.Text = "Batch";
			// 
			// listBoxBatchNo
			// 
			this.listBoxBatchNo.Location = new System.Drawing.Point(672, 46);
			this.listBoxBatchNo.Name = "listBoxBatchNo";
			this.listBoxBatchNo.Size = new System.Drawing.Size(96, 95);
			this.listBoxBatchNo.TabIndex = 15;
			// 
			// btnGetBatch
			// 
			this.btnGetBatch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnGetBatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGetBatch.Location = new System.Drawing.Point(672, 144);
			this.btnGetBatch.Name = "btnGetBatch";
			this.btnGetBatch.Size = new System.Drawing.Size(96, 23);
			this.btnGetBatch.TabIndex = 16;
			this.btnGetBatch.Text = "Get batches";
			// 
			// listBoxBatchInfo
			// 
			this.listBoxBatchInfo.Location = new System.Drawing.Point(776, 46);
			this.listBoxBatchInfo.Name = "listBoxBatchInfo";
			this.listBoxBatchInfo.Size = new System.Drawing.Size(96, 121);
			this.listBoxBatchInfo.TabIndex = 17;
			// 
			// gbDayWeekMonth
			// 
			this.gbDayWeekMonth.Controls.Add(this.rbDay);
			this.gbDayWeekMonth.Controls.Add(this.rbWeek);
			this.gbDayWeekMonth.Controls.Add(this.rbMonth);
			this.gbDayWeekMonth.Location = new System.Drawing.Point(8, 112);
			this.gbDayWeekMonth.Name = "gbDayWeekMonth";
			this.gbDayWeekMonth.Size = new System.Drawing.Size(192, 40);
			this.gbDayWeekMonth.TabIndex = 18;
			this.gbDayWeekMonth.TabStop = false;
			// 
			// rbDay
			// 
			this.rbDay.Checked = true;
			this.rbDay.Location = new System.Drawing.Point(8, 14);
			this.rbDay.Name = "rbDay";
			this.rbDay.Size = new System.Drawing.Size(56, 20);
			this.rbDay.TabIndex = 0;
			this.rbDay.TabStop = true;
			this.rbDay.Text = "Day";
			// 
			// rbWeek
			// 
			this.rbWeek.Location = new System.Drawing.Point(64, 14);
			this.rbWeek.Name = "rbWeek";
			this.rbWeek.Size = new System.Drawing.Size(60, 20);
			this.rbWeek.TabIndex = 1;
			this.rbWeek.Text = "Week";
			// 
			// rbMonth
			// 
			this.rbMonth.Location = new System.Drawing.Point(124, 14);
			this.rbMonth.Name = "rbMonth";
			this.rbMonth.Size = new System.Drawing.Size(64, 20);
			this.rbMonth.TabIndex = 2;
			this.rbMonth.Text = "Month";
			// 
			// chTotalSumOrPigSum
			// 
			this.chTotalSumOrPigSum.Checked = true;
			this.chTotalSumOrPigSum.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chTotalSumOrPigSum.Location = new System.Drawing.Point(8, 158);
			this.chTotalSumOrPigSum.Name = "chTotalSumOrPigSum";
			this.chTotalSumOrPigSum.Size = new System.Drawing.Size(192, 20);
			this.chTotalSumOrPigSum.TabIndex = 19;
			this.chTotalSumOrPigSum.Text = "Total sum";
			// 
			// btnExecute
			// 
			this.btnExecute.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExecute.Location = new System.Drawing.Point(888, 112);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(96, 23);
			this.btnExecute.TabIndex = 20;
			this.btnExecute.Text = "Execute";
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrint.Location = new System.Drawing.Point(888, 144);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(96, 23);
			this.btnPrint.TabIndex = 21;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// FarmDatabaseHeader
			// 
			this.Controls.Add(this.lblInfoHeader);
			this.Controls.Add(this.lblFarm);
			this.Controls.Add(this.cbFarms);
			this.Controls.Add(this.lblFromDate);
			this.Controls.Add(this.dtpFromDate);
			this.Controls.Add(this.lblToDate);
			this.Controls.Add(this.dtpToDate);
			this.Controls.Add(this.gbGroup);
			this.Controls.Add(this.gbSection);
			this.Controls.Add(this.gbPen);
			this.Controls.Add(this.lblSowId);
			this.Controls.Add(this.listBoxSowId);
			this.Controls.Add(this.lblComponentID);
			this.Controls.Add(this.listBoxComponentID);
			this.Controls.Add(this.lblBatchNo);
			this.Controls.Add(this.listBoxBatchNo);
			this.Controls.Add(this.btnGetBatch);
			this.Controls.Add(this.listBoxBatchInfo);
			this.Controls.Add(this.gbDayWeekMonth);
			this.Controls.Add(this.chTotalSumOrPigSum);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.btnPrint);
			this.Name = "FarmDatabaseHeader";
			this.Size = new System.Drawing.Size(1000, 192);
			((System.ComponentModel.ISupportInitialize)(this.cbFarms)).EndInit();
			this.gbGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nuGroupFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuGroupTo)).EndInit();
			this.gbSection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nuSectionFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuSectionTo)).EndInit();
			this.gbPen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nuPenFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuPenTo)).EndInit();
			this.gbDayWeekMonth.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
