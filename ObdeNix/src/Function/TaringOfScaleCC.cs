/*
 * Presents one load-cell scale for taring. It shows the scale's AD signal and weight and, except
 * on the mineral and dry feeding plants, its mill power signal; it runs zero-balancing and
 * max-taring through coh; and it edits the electronics settings held in ScaleSettings. setData
 * prepares the screen: it loads the chosen scale into entityHolder, taking it from the selector or
 * using fixed scale 1 for the dry feeding plant, then fills the boxes and the three option combos,
 * and subscribes to the scale update, scale settings and commit events. OnVisibleChanged removes
 * those handlers again when the control is hidden. Update events are queued onto the UI thread
 * with BeginInvoke, and the queued methods reload entityHolder and rewrite the boxes. Two flags
 * coordinate edits: isEditing keeps selections made by code from being saved, and
 * globalTextChanged lets a settings box save only after the user has typed in it.
 */
namespace Lanrarex.Ixvario.UI.Function
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lanrarex.Ixvario.PDBServer.BusinessEntities;
	using Lanrarex.Ixvario.UI;
	using Lanrarex.Ixvario.UI.Data;
	using Lanrarex.Ixvario.UI.Util;
	using Janus.Windows.GridEX;
	using Janus.Windows.GridEX.EditControls;

	/// <summary>
	/// Summary description for TaringOfScaleCC.
	/// </summary>
	public class TaringOfScaleCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		#region Class attribute declarations

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.GroupBox groupBox1;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtName;
		/// <summary>
		/// cbScaleNo is public, unlike the other controls, so code outside this class can reach the
		/// selector. Its rows are DictionaryEntry objects whose Key and Value are the same scale
		/// number as a string, "1" to "5", and every handler turns that string into the scale
		/// number with int.Parse.
		/// </summary>
		public MultiColumnCombo cbScaleNo;
		private System.Windows.Forms.Label lblScaleNo;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblKg;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtActualWeight;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtADSignal;
		private System.Windows.Forms.Label lblADSignal;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblKg4;
		/// <summary>
		/// txtMaxTaring holds the kilogram value typed for max-taring. It is sent as an int and
		/// emptied after each attempt, and its KeyPress handler filters the characters that can be
		/// typed.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxTaring;
		private System.Windows.Forms.Button btnZeroBalancing;
		private System.Windows.Forms.Button btnMaxTaring;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// txtZeroTaringAD2 and txtMaxTaringAD2 show the stored AD counts of the zero and max
		/// taring points, and txtMaxTaringAD shows the max point in kilograms. The kilogram box for
		/// the zero point, txtZeroTaringAD, is never written by this class and keeps its designer
		/// text.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxTaringAD2;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtZeroTaringAD2;
		private System.Windows.Forms.Label lblKg3;
		private System.Windows.Forms.Label lblKg2;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtMaxTaringAD;
		private System.Windows.Forms.Label lblMaxTaringAD;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtZeroTaringAD;
		private System.Windows.Forms.Label lblZeroTaringAD;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The three settings boxes, txtTimeConstant, txtInputOutputResistance and
		/// txtNumberOfLoadCelles, share one set of handlers. KeyPress filters characters,
		/// TextChanged marks an edit, and Enter on KeyUp or Validating saves it through
		/// valdateText, which tells the boxes apart by control Name.
		/// </summary>
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtTimeConstant;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtInputOutputResistance;
		private Lanrarex.Ixvario.UI.Data.AdvTextBox txtNumberOfLoadCelles;
		/// <summary>
		/// Each of the three option combos lists DictionaryEntry rows whose Key is an enum value
		/// and whose Value is the translated text. The user picks by text, and the TextChanged
		/// handlers map that text back to the enum before saving.
		/// </summary>
		private MultiColumnCombo cbNotchFilter;
		private System.Windows.Forms.Label lblTimeConstant;
		private System.Windows.Forms.Label lblNotchFilter;
		private System.Windows.Forms.Label lblNominalSensitivity;
		private System.Windows.Forms.Label lblBridgeVoltage;
		private System.Windows.Forms.Label lblInputOutputResistance;
		private System.Windows.Forms.Label lblNumberOfLoadCelles;
		private MultiColumnCombo cbNominalSensitivity;
		/// <summary>
		/// scaleNoList is the one list bound to cbScaleNo and lasts as long as the control.
		/// buildCombo clears and refills it instead of creating a new list, and
		/// cbScaleNo_TextChanged locks its SyncRoot while searching it.
		/// </summary>
		private ArrayList scaleNoList = new ArrayList();
		/// <summary>
		/// methodInvoker runs buildGridInvoker and methodInvokerScaleSettings runs
		/// internalSafeGuiUpdaterScaleSettings on the UI thread. setData assigns both before it
		/// subscribes the event handlers that queue them.
		/// </summary>
		private System.Windows.Forms.MethodInvoker methodInvoker;
		private System.Windows.Forms.MethodInvoker methodInvokerScaleSettings;
		/// <summary>
		/// isEditing is true while code, rather than the user, is filling or selecting the combos.
		/// setData and cbScaleNo_TextChanged set it and clear it in a finally block, and the three
		/// combo TextChanged handlers save nothing while it is set.
		/// </summary>
		private bool isEditing = false;
		private MultiColumnCombo cbBridgeVoltage;
		private Label lblAmp1;
		/// <summary>
		/// The mill power boxes repeat the layout of the scale weight boxes row for row. The top
		/// row holds the AD signal and amperes, the middle row the zero-taring AD, and the bottom
		/// row the max-taring AD and amperes; the right-hand zero box, txtZeroTaringADMill, is not
		/// written and keeps its designer text.
		/// </summary>
		private AdvTextBox txtActualPowerMill;
		private AdvTextBox txtADSignalMill;
		private AdvTextBox txtMaxTaringAD2Mill;
		private AdvTextBox txtZeroTaringADMill;
		private AdvTextBox txtMaxTaringADMill;
		private Label lblAmp2;
		private Label lblAmp3;
		private AdvTextBox txtZeroTaringAD2Mill;
		private Button btnMaxTaringMill;
		private Button btnZeroBalancingMill;
		private AdvTextBox txtMaxTaringMill;
		private Label lblADSignalMill;
		private Label lblZeroTaringADMill;
		private Label lblMaxTaringADMill;
		private Label lblAmp4;
		private Label lblScaleWeightSignal;
		private Label lblMillPower;
		private Button btnPollMillPower;
		/// <summary>
		/// txtBalancingMillPower is a plain TextBox with no key filter and no length limit. When it
		/// is empty, mill zero-balancing makes the one-argument zeroBalancingMill call; when it has
		/// text, that text is converted with Convert.ToInt32 and sent as a second argument.
		/// </summary>
		private TextBox txtBalancingMillPower;
		/// <summary>
		/// globalTextChanged is a single flag shared by the three settings boxes rather than one
		/// per box. It records that an edit has been typed which valdateText has not yet tried to
		/// save.
		/// </summary>
		private bool globalTextChanged;
		#endregion

		#region Constructors and destructors

		/// <summary>
		/// Constructor
		/// </summary>
		public TaringOfScaleCC()
		{
			InitializeComponent();
			// The tag is set after InitializeComponent, which assigns an empty string to it.
			this.Tag = "P_taringofscalecc";
		}

		#endregion

		#region Class overridden methods

		/// <summary>
		/// OnVisibleChanged
		/// </summary>
		/// <param name="e">e</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Until coh reports that the start form is loaded, showing or hiding the control does
			// nothing here, so neither the handlers nor the admin check are touched.
			if (coh.StartFormIsLoaded)
			{
				// When hidden, the handlers are detached, so background update events stop
				// touching this control's fields.
				if (!(this.Visible))
				{
					// Removing a newly built delegate still detaches the handler, because
					// delegates compare equal when they have the same target and method. Removing
					// one that is not subscribed has no effect, so a second hide changes nothing.
					guiDelegate.scaleUpdateEvent -= new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
					guiDelegate.scaleSettingsEvent -= new GuiDelegates.ScaleSettingsDelegate(guiDelegate_scaleSettingsEvent);
					GuiDelegates.Instance.commitAnyActiveControlEvent -= new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
				}
				else
				{
					// Only the user named "admin" may edit the load cell electronics settings. For
					// everyone else the whole settings group is disabled.
					if (coh.getUser().UserName != "admin")
					{
						// Disabling the group box disables every control inside it, so the
						// settings boxes and combos can neither be edited nor raise their edit
						// handlers from user input.
						groupBox4.Enabled = false;
					}
					// Focus goes to the scale selector, so the keyboard can pick a scale right
					// away.
					cbScaleNo.Focus();
				}
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">Dispose flag</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed, and only when called from Dispose rather than
			// the finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose also disposes the child controls held in Controls, so the
			// designer-created boxes need no separate handling here.
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbBridgeVoltage_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbNominalSensitivity_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout cbNotchFilter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lblScaleNo = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblScaleWeightSignal = new System.Windows.Forms.Label();
			this.lblKg = new System.Windows.Forms.Label();
			this.txtActualWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtADSignal = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblADSignal = new System.Windows.Forms.Label();
			this.lblZeroTaringAD = new System.Windows.Forms.Label();
			this.txtMaxTaringAD2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtZeroTaringAD = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxTaringAD = new System.Windows.Forms.Label();
			this.txtMaxTaringAD = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblKg2 = new System.Windows.Forms.Label();
			this.lblKg3 = new System.Windows.Forms.Label();
			this.txtZeroTaringAD2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblKg4 = new System.Windows.Forms.Label();
			this.btnMaxTaring = new System.Windows.Forms.Button();
			this.btnZeroBalancing = new System.Windows.Forms.Button();
			this.txtMaxTaring = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnPollMillPower = new System.Windows.Forms.Button();
			this.lblMillPower = new System.Windows.Forms.Label();
			this.lblAmp1 = new System.Windows.Forms.Label();
			this.txtActualPowerMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtADSignalMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblADSignalMill = new System.Windows.Forms.Label();
			this.lblZeroTaringADMill = new System.Windows.Forms.Label();
			this.txtMaxTaringAD2Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.txtZeroTaringADMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblMaxTaringADMill = new System.Windows.Forms.Label();
			this.txtMaxTaringADMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAmp2 = new System.Windows.Forms.Label();
			this.lblAmp3 = new System.Windows.Forms.Label();
			this.txtZeroTaringAD2Mill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblAmp4 = new System.Windows.Forms.Label();
			this.btnMaxTaringMill = new System.Windows.Forms.Button();
			this.btnZeroBalancingMill = new System.Windows.Forms.Button();
			this.txtMaxTaringMill = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbBridgeVoltage = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbNominalSensitivity = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cbNotchFilter = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.txtNumberOfLoadCelles = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblNumberOfLoadCelles = new System.Windows.Forms.Label();
			this.txtInputOutputResistance = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblInputOutputResistance = new System.Windows.Forms.Label();
			this.lblBridgeVoltage = new System.Windows.Forms.Label();
			this.lblNominalSensitivity = new System.Windows.Forms.Label();
			this.lblNotchFilter = new System.Windows.Forms.Label();
			this.txtTimeConstant = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
			this.lblTimeConstant = new System.Windows.Forms.Label();
			this.txtBalancingMillPower = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 504);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(840, 48);
			this.panel1.TabIndex = 5;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(16, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.groupBox1);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(840, 48);
			this.pnlTop.TabIndex = 6;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.cbScaleNo);
			this.groupBox1.Controls.Add(this.lblScaleNo);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.FlatStyle = FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(840, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtName
			// 
			this.txtName.Cursor = System.Windows.Forms.Cursors.No;
			this.txtName.Location = new System.Drawing.Point(296, 16);
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(208, 20);
			this.txtName.TabIndex = 101;
			this.txtName.TabStop = false;
			this.txtName.Text = "";
			// 
			// cbScaleNo
			// 
			this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
			this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyl" +
				"e><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGro" +
				"ups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelec" +
				"tion>Highlight</HideSelection></GridEXLayoutData>";
			this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
			this.cbScaleNo.DisplayMember = "";
			this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbScaleNo.Location = new System.Drawing.Point(152, 16);
			this.cbScaleNo.Name = "cbScaleNo";
			this.cbScaleNo.Size = new System.Drawing.Size(104, 20);
			this.cbScaleNo.TabIndex = 97;
			this.cbScaleNo.ValueMember = "";
			this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
			// 
			// lblScaleNo
			// 
			this.lblScaleNo.AutoSize = true;
			this.lblScaleNo.Location = new System.Drawing.Point(8, 16);
			this.lblScaleNo.Name = "lblScaleNo";
			this.lblScaleNo.Size = new System.Drawing.Size(33, 16);
			this.lblScaleNo.TabIndex = 3;
			this.lblScaleNo.Text = "Scale";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.Add(this.lblScaleWeightSignal);
			this.groupBox2.Controls.Add(this.lblKg);
			this.groupBox2.Controls.Add(this.txtActualWeight);
			this.groupBox2.Controls.Add(this.txtADSignal);
			this.groupBox2.Controls.Add(this.lblADSignal);
			this.groupBox2.Controls.Add(this.lblZeroTaringAD);
			this.groupBox2.Controls.Add(this.txtMaxTaringAD2);
			this.groupBox2.Controls.Add(this.txtZeroTaringAD);
			this.groupBox2.Controls.Add(this.lblMaxTaringAD);
			this.groupBox2.Controls.Add(this.txtMaxTaringAD);
			this.groupBox2.Controls.Add(this.lblKg2);
			this.groupBox2.Controls.Add(this.lblKg3);
			this.groupBox2.Controls.Add(this.txtZeroTaringAD2);
			this.groupBox2.Controls.Add(this.lblKg4);
			this.groupBox2.Controls.Add(this.btnMaxTaring);
			this.groupBox2.Controls.Add(this.btnZeroBalancing);
			this.groupBox2.Controls.Add(this.txtMaxTaring);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(840, 144);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// lblScaleWeightSignal
			// 
			this.lblScaleWeightSignal.AutoSize = true;
			this.lblScaleWeightSignal.Location = new System.Drawing.Point(32, 24);
			this.lblScaleWeightSignal.Name = "lblScaleWeightSignal";
			this.lblScaleWeightSignal.Size = new System.Drawing.Size(101, 16);
			this.lblScaleWeightSignal.TabIndex = 13;
			this.lblScaleWeightSignal.Text = "Scale weight signal";
			// 
			// lblKg
			// 
			this.lblKg.AutoSize = true;
			this.lblKg.Location = new System.Drawing.Point(720, 24);
			this.lblKg.Name = "lblKg";
			this.lblKg.Size = new System.Drawing.Size(18, 16);
			this.lblKg.TabIndex = 4;
			this.lblKg.Text = "Kg";
			// 
			// txtActualWeight
			// 
			this.txtActualWeight.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualWeight.Location = new System.Drawing.Point(616, 24);
			this.txtActualWeight.Name = "txtActualWeight";
			this.txtActualWeight.ReadOnly = true;
			this.txtActualWeight.TabIndex = 1;
			this.txtActualWeight.TabStop = false;
			this.txtActualWeight.Text = "";
			this.txtActualWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtADSignal
			// 
			this.txtADSignal.Cursor = System.Windows.Forms.Cursors.No;
			this.txtADSignal.Location = new System.Drawing.Point(496, 24);
			this.txtADSignal.Name = "txtADSignal";
			this.txtADSignal.ReadOnly = true;
			this.txtADSignal.TabIndex = 0;
			this.txtADSignal.TabStop = false;
			this.txtADSignal.Text = "";
			this.txtADSignal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblADSignal
			// 
			this.lblADSignal.AutoSize = true;
			this.lblADSignal.Location = new System.Drawing.Point(352, 24);
			this.lblADSignal.Name = "lblADSignal";
			this.lblADSignal.Size = new System.Drawing.Size(53, 16);
			this.lblADSignal.TabIndex = 0;
			this.lblADSignal.Text = "AD signal";
			// 
			// lblZeroTaringAD
			// 
			this.lblZeroTaringAD.AutoSize = true;
			this.lblZeroTaringAD.Location = new System.Drawing.Point(352, 64);
			this.lblZeroTaringAD.Name = "lblZeroTaringAD";
			this.lblZeroTaringAD.Size = new System.Drawing.Size(78, 16);
			this.lblZeroTaringAD.TabIndex = 5;
			this.lblZeroTaringAD.Text = "Zero-taring AD";
			// 
			// txtMaxTaringAD2
			// 
			this.txtMaxTaringAD2.Cursor = System.Windows.Forms.Cursors.No;
			this.txtMaxTaringAD2.Location = new System.Drawing.Point(496, 104);
			this.txtMaxTaringAD2.Name = "txtMaxTaringAD2";
			this.txtMaxTaringAD2.ReadOnly = true;
			this.txtMaxTaringAD2.TabIndex = 12;
			this.txtMaxTaringAD2.TabStop = false;
			this.txtMaxTaringAD2.Text = "";
			this.txtMaxTaringAD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtZeroTaringAD
			// 
			this.txtZeroTaringAD.Cursor = System.Windows.Forms.Cursors.No;
			this.txtZeroTaringAD.Location = new System.Drawing.Point(616, 64);
			this.txtZeroTaringAD.Name = "txtZeroTaringAD";
			this.txtZeroTaringAD.ReadOnly = true;
			this.txtZeroTaringAD.TabIndex = 6;
			this.txtZeroTaringAD.TabStop = false;
			this.txtZeroTaringAD.Text = "0";
			this.txtZeroTaringAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMaxTaringAD
			// 
			this.lblMaxTaringAD.AutoSize = true;
			this.lblMaxTaringAD.Location = new System.Drawing.Point(352, 104);
			this.lblMaxTaringAD.Name = "lblMaxTaringAD";
			this.lblMaxTaringAD.Size = new System.Drawing.Size(76, 16);
			this.lblMaxTaringAD.TabIndex = 7;
			this.lblMaxTaringAD.Text = "Max-taring AD";
			// 
			// txtMaxTaringAD
			// 
			this.txtMaxTaringAD.Cursor = System.Windows.Forms.Cursors.No;
			this.txtMaxTaringAD.Location = new System.Drawing.Point(616, 104);
			this.txtMaxTaringAD.Name = "txtMaxTaringAD";
			this.txtMaxTaringAD.ReadOnly = true;
			this.txtMaxTaringAD.TabIndex = 8;
			this.txtMaxTaringAD.TabStop = false;
			this.txtMaxTaringAD.Text = "";
			this.txtMaxTaringAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblKg2
			// 
			this.lblKg2.AutoSize = true;
			this.lblKg2.Location = new System.Drawing.Point(720, 64);
			this.lblKg2.Name = "lblKg2";
			this.lblKg2.Size = new System.Drawing.Size(18, 16);
			this.lblKg2.TabIndex = 9;
			this.lblKg2.Text = "Kg";
			// 
			// lblKg3
			// 
			this.lblKg3.AutoSize = true;
			this.lblKg3.Location = new System.Drawing.Point(720, 104);
			this.lblKg3.Name = "lblKg3";
			this.lblKg3.Size = new System.Drawing.Size(18, 16);
			this.lblKg3.TabIndex = 10;
			this.lblKg3.Text = "Kg";
			// 
			// txtZeroTaringAD2
			// 
			this.txtZeroTaringAD2.Cursor = System.Windows.Forms.Cursors.No;
			this.txtZeroTaringAD2.Location = new System.Drawing.Point(496, 64);
			this.txtZeroTaringAD2.Name = "txtZeroTaringAD2";
			this.txtZeroTaringAD2.ReadOnly = true;
			this.txtZeroTaringAD2.TabIndex = 11;
			this.txtZeroTaringAD2.TabStop = false;
			this.txtZeroTaringAD2.Text = "";
			this.txtZeroTaringAD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblKg4
			// 
			this.lblKg4.AutoSize = true;
			this.lblKg4.Location = new System.Drawing.Point(272, 104);
			this.lblKg4.Name = "lblKg4";
			this.lblKg4.Size = new System.Drawing.Size(18, 16);
			this.lblKg4.TabIndex = 7;
			this.lblKg4.Text = "Kg";
			// 
			// btnMaxTaring
			// 
			this.btnMaxTaring.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMaxTaring.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMaxTaring.Location = new System.Drawing.Point(24, 104);
			this.btnMaxTaring.Name = "btnMaxTaring";
			this.btnMaxTaring.Size = new System.Drawing.Size(104, 23);
			this.btnMaxTaring.TabIndex = 1;
			this.btnMaxTaring.Text = "Max-taring";
			this.btnMaxTaring.Click += new System.EventHandler(this.btnMaxTaring_Click);
			// 
			// btnZeroBalancing
			// 
			this.btnZeroBalancing.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnZeroBalancing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnZeroBalancing.Location = new System.Drawing.Point(24, 64);
			this.btnZeroBalancing.Name = "btnZeroBalancing";
			this.btnZeroBalancing.Size = new System.Drawing.Size(104, 23);
			this.btnZeroBalancing.TabIndex = 0;
			this.btnZeroBalancing.Text = "Zero-balancing";
			this.btnZeroBalancing.Click += new System.EventHandler(this.btnZeroBalancing_Click);
			// 
			// txtMaxTaring
			// 
			this.txtMaxTaring.Location = new System.Drawing.Point(168, 104);
			this.txtMaxTaring.MaxLength = 5;
			this.txtMaxTaring.Name = "txtMaxTaring";
			this.txtMaxTaring.TabIndex = 2;
			this.txtMaxTaring.Text = "";
			this.txtMaxTaring.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMaxTaring.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaring_KeyPress);
			this.txtMaxTaring.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBalancingFactor_KeyUp);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox3.Controls.Add(this.txtBalancingMillPower);
			this.groupBox3.Controls.Add(this.btnPollMillPower);
			this.groupBox3.Controls.Add(this.lblMillPower);
			this.groupBox3.Controls.Add(this.lblAmp1);
			this.groupBox3.Controls.Add(this.txtActualPowerMill);
			this.groupBox3.Controls.Add(this.txtADSignalMill);
			this.groupBox3.Controls.Add(this.lblADSignalMill);
			this.groupBox3.Controls.Add(this.lblZeroTaringADMill);
			this.groupBox3.Controls.Add(this.txtMaxTaringAD2Mill);
			this.groupBox3.Controls.Add(this.txtZeroTaringADMill);
			this.groupBox3.Controls.Add(this.lblMaxTaringADMill);
			this.groupBox3.Controls.Add(this.txtMaxTaringADMill);
			this.groupBox3.Controls.Add(this.lblAmp2);
			this.groupBox3.Controls.Add(this.lblAmp3);
			this.groupBox3.Controls.Add(this.txtZeroTaringAD2Mill);
			this.groupBox3.Controls.Add(this.lblAmp4);
			this.groupBox3.Controls.Add(this.btnMaxTaringMill);
			this.groupBox3.Controls.Add(this.btnZeroBalancingMill);
			this.groupBox3.Controls.Add(this.txtMaxTaringMill);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.FlatStyle = FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(0, 192);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(840, 140);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			// 
			// btnPollMillPower
			// 
			this.btnPollMillPower.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPollMillPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPollMillPower.Location = new System.Drawing.Point(768, 24);
			this.btnPollMillPower.Name = "btnPollMillPower";
			this.btnPollMillPower.Size = new System.Drawing.Size(64, 23);
			this.btnPollMillPower.TabIndex = 31;
			this.btnPollMillPower.Text = "Poll";
			this.btnPollMillPower.Click += new System.EventHandler(this.btnPollMillPower_Click);
			// 
			// lblMillPower
			// 
			this.lblMillPower.AutoSize = true;
			this.lblMillPower.Location = new System.Drawing.Point(32, 24);
			this.lblMillPower.Name = "lblMillPower";
			this.lblMillPower.Size = new System.Drawing.Size(55, 16);
			this.lblMillPower.TabIndex = 30;
			this.lblMillPower.Text = "Mill power";
			// 
			// lblAmp1
			// 
			this.lblAmp1.AutoSize = true;
			this.lblAmp1.Location = new System.Drawing.Point(720, 24);
			this.lblAmp1.Name = "lblAmp1";
			this.lblAmp1.Size = new System.Drawing.Size(27, 16);
			this.lblAmp1.TabIndex = 20;
			this.lblAmp1.Text = "Amp";
			// 
			// txtActualPowerMill
			// 
			this.txtActualPowerMill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtActualPowerMill.Location = new System.Drawing.Point(616, 24);
			this.txtActualPowerMill.Name = "txtActualPowerMill";
			this.txtActualPowerMill.ReadOnly = true;
			this.txtActualPowerMill.TabIndex = 18;
			this.txtActualPowerMill.TabStop = false;
			this.txtActualPowerMill.Text = "";
			this.txtActualPowerMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtADSignalMill
			// 
			this.txtADSignalMill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtADSignalMill.Location = new System.Drawing.Point(496, 24);
			this.txtADSignalMill.Name = "txtADSignalMill";
			this.txtADSignalMill.ReadOnly = true;
			this.txtADSignalMill.TabIndex = 14;
			this.txtADSignalMill.TabStop = false;
			this.txtADSignalMill.Text = "";
			this.txtADSignalMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblADSignalMill
			// 
			this.lblADSignalMill.AutoSize = true;
			this.lblADSignalMill.Location = new System.Drawing.Point(352, 24);
			this.lblADSignalMill.Name = "lblADSignalMill";
			this.lblADSignalMill.Size = new System.Drawing.Size(53, 16);
			this.lblADSignalMill.TabIndex = 15;
			this.lblADSignalMill.Text = "AD signal";
			// 
			// lblZeroTaringADMill
			// 
			this.lblZeroTaringADMill.AutoSize = true;
			this.lblZeroTaringADMill.Location = new System.Drawing.Point(352, 64);
			this.lblZeroTaringADMill.Name = "lblZeroTaringADMill";
			this.lblZeroTaringADMill.Size = new System.Drawing.Size(78, 16);
			this.lblZeroTaringADMill.TabIndex = 21;
			this.lblZeroTaringADMill.Text = "Zero-taring AD";
			// 
			// txtMaxTaringAD2Mill
			// 
			this.txtMaxTaringAD2Mill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtMaxTaringAD2Mill.Location = new System.Drawing.Point(496, 104);
			this.txtMaxTaringAD2Mill.Name = "txtMaxTaringAD2Mill";
			this.txtMaxTaringAD2Mill.ReadOnly = true;
			this.txtMaxTaringAD2Mill.TabIndex = 29;
			this.txtMaxTaringAD2Mill.TabStop = false;
			this.txtMaxTaringAD2Mill.Text = "";
			this.txtMaxTaringAD2Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtZeroTaringADMill
			// 
			this.txtZeroTaringADMill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtZeroTaringADMill.Location = new System.Drawing.Point(616, 64);
			this.txtZeroTaringADMill.Name = "txtZeroTaringADMill";
			this.txtZeroTaringADMill.ReadOnly = true;
			this.txtZeroTaringADMill.TabIndex = 22;
			this.txtZeroTaringADMill.TabStop = false;
			this.txtZeroTaringADMill.Text = "0";
			this.txtZeroTaringADMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMaxTaringADMill
			// 
			this.lblMaxTaringADMill.AutoSize = true;
			this.lblMaxTaringADMill.Location = new System.Drawing.Point(352, 104);
			this.lblMaxTaringADMill.Name = "lblMaxTaringADMill";
			this.lblMaxTaringADMill.Size = new System.Drawing.Size(76, 16);
			this.lblMaxTaringADMill.TabIndex = 24;
			this.lblMaxTaringADMill.Text = "Max-taring AD";
			// 
			// txtMaxTaringADMill
			// 
			this.txtMaxTaringADMill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtMaxTaringADMill.Location = new System.Drawing.Point(616, 104);
			this.txtMaxTaringADMill.Name = "txtMaxTaringADMill";
			this.txtMaxTaringADMill.ReadOnly = true;
			this.txtMaxTaringADMill.TabIndex = 25;
			this.txtMaxTaringADMill.TabStop = false;
			this.txtMaxTaringADMill.Text = "";
			this.txtMaxTaringADMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAmp2
			// 
			this.lblAmp2.AutoSize = true;
			this.lblAmp2.Location = new System.Drawing.Point(720, 64);
			this.lblAmp2.Name = "lblAmp2";
			this.lblAmp2.Size = new System.Drawing.Size(27, 16);
			this.lblAmp2.TabIndex = 26;
			this.lblAmp2.Text = "Amp";
			// 
			// lblAmp3
			// 
			this.lblAmp3.AutoSize = true;
			this.lblAmp3.Location = new System.Drawing.Point(720, 104);
			this.lblAmp3.Name = "lblAmp3";
			this.lblAmp3.Size = new System.Drawing.Size(27, 16);
			this.lblAmp3.TabIndex = 27;
			this.lblAmp3.Text = "Amp";
			// 
			// txtZeroTaringAD2Mill
			// 
			this.txtZeroTaringAD2Mill.Cursor = System.Windows.Forms.Cursors.No;
			this.txtZeroTaringAD2Mill.Location = new System.Drawing.Point(496, 64);
			this.txtZeroTaringAD2Mill.Name = "txtZeroTaringAD2Mill";
			this.txtZeroTaringAD2Mill.ReadOnly = true;
			this.txtZeroTaringAD2Mill.TabIndex = 28;
			this.txtZeroTaringAD2Mill.TabStop = false;
			this.txtZeroTaringAD2Mill.Text = "";
			this.txtZeroTaringAD2Mill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAmp4
			// 
			this.lblAmp4.AutoSize = true;
			this.lblAmp4.Location = new System.Drawing.Point(272, 104);
			this.lblAmp4.Name = "lblAmp4";
			this.lblAmp4.Size = new System.Drawing.Size(27, 16);
			this.lblAmp4.TabIndex = 23;
			this.lblAmp4.Text = "Amp";
			// 
			// btnMaxTaringMill
			// 
			this.btnMaxTaringMill.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMaxTaringMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMaxTaringMill.Location = new System.Drawing.Point(24, 104);
			this.btnMaxTaringMill.Name = "btnMaxTaringMill";
			this.btnMaxTaringMill.Size = new System.Drawing.Size(104, 23);
			this.btnMaxTaringMill.TabIndex = 17;
			this.btnMaxTaringMill.Text = "Max-taring";
			this.btnMaxTaringMill.Click += new System.EventHandler(this.btnMaxTaringMill_Click);
			// 
			// btnZeroBalancingMill
			// 
			this.btnZeroBalancingMill.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnZeroBalancingMill.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnZeroBalancingMill.Location = new System.Drawing.Point(24, 64);
			this.btnZeroBalancingMill.Name = "btnZeroBalancingMill";
			this.btnZeroBalancingMill.Size = new System.Drawing.Size(104, 23);
			this.btnZeroBalancingMill.TabIndex = 16;
			this.btnZeroBalancingMill.Text = "Zero-balancing";
			this.btnZeroBalancingMill.Click += new System.EventHandler(this.btnZeroBalancingMill_Click);
			// 
			// txtMaxTaringMill
			// 
			this.txtMaxTaringMill.Location = new System.Drawing.Point(168, 104);
			this.txtMaxTaringMill.MaxLength = 5;
			this.txtMaxTaringMill.Name = "txtMaxTaringMill";
			this.txtMaxTaringMill.TabIndex = 19;
			this.txtMaxTaringMill.Text = "";
			this.txtMaxTaringMill.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox4.Controls.Add(this.cbBridgeVoltage);
			this.groupBox4.Controls.Add(this.cbNominalSensitivity);
			this.groupBox4.Controls.Add(this.cbNotchFilter);
			this.groupBox4.Controls.Add(this.txtNumberOfLoadCelles);
			this.groupBox4.Controls.Add(this.lblNumberOfLoadCelles);
			this.groupBox4.Controls.Add(this.txtInputOutputResistance);
			this.groupBox4.Controls.Add(this.lblInputOutputResistance);
			this.groupBox4.Controls.Add(this.lblBridgeVoltage);
			this.groupBox4.Controls.Add(this.lblNominalSensitivity);
			this.groupBox4.Controls.Add(this.lblNotchFilter);
			this.groupBox4.Controls.Add(this.txtTimeConstant);
			this.groupBox4.Controls.Add(this.lblTimeConstant);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.FlatStyle = FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(0, 332);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(840, 172);
			this.groupBox4.TabIndex = 9;
			this.groupBox4.TabStop = false;
			// 
			// cbBridgeVoltage
			// 
			this.cbBridgeVoltage.BackColor = System.Drawing.SystemColors.Window;
			this.cbBridgeVoltage.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbBridgeVoltage.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbBridgeVoltage_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
				"Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEX" +
				"LayoutData>";
			this.cbBridgeVoltage.DesignTimeLayout = cbBridgeVoltage_DesignTimeLayout;
			this.cbBridgeVoltage.DisplayMember = "";
			this.cbBridgeVoltage.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbBridgeVoltage.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbBridgeVoltage.Location = new System.Drawing.Point(513, 88);
			this.cbBridgeVoltage.Name = "cbBridgeVoltage";
			this.cbBridgeVoltage.Size = new System.Drawing.Size(100, 20);
			this.cbBridgeVoltage.TabIndex = 6;
			this.cbBridgeVoltage.Tag = "lblMixture";
			this.cbBridgeVoltage.ValueMember = "";
			this.cbBridgeVoltage.TextChanged += new System.EventHandler(this.cbBridgeVoltage_TextChanged);
			// 
			// cbNominalSensitivity
			// 
			this.cbNominalSensitivity.BackColor = System.Drawing.SystemColors.Window;
			this.cbNominalSensitivity.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbNominalSensitivity.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbNominalSensitivity_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
				"Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEX" +
				"LayoutData>";
			this.cbNominalSensitivity.DesignTimeLayout = cbNominalSensitivity_DesignTimeLayout;
			this.cbNominalSensitivity.DisplayMember = "";
			this.cbNominalSensitivity.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbNominalSensitivity.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbNominalSensitivity.Location = new System.Drawing.Point(512, 24);
			this.cbNominalSensitivity.Name = "cbNominalSensitivity";
			this.cbNominalSensitivity.Size = new System.Drawing.Size(100, 20);
			this.cbNominalSensitivity.TabIndex = 4;
			this.cbNominalSensitivity.Tag = "lblMixture";
			this.cbNominalSensitivity.ValueMember = "";
			this.cbNominalSensitivity.TextChanged += new System.EventHandler(this.cbNominalSensitivity_TextChanged);
			// 
			// cbNotchFilter
			// 
			this.cbNotchFilter.BackColor = System.Drawing.SystemColors.Window;
			this.cbNotchFilter.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.cbNotchFilter.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			cbNotchFilter_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnH" +
				"eaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
				"Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEX" +
				"LayoutData>";
			this.cbNotchFilter.DesignTimeLayout = cbNotchFilter_DesignTimeLayout;
			this.cbNotchFilter.DisplayMember = "";
			this.cbNotchFilter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cbNotchFilter.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
			this.cbNotchFilter.Location = new System.Drawing.Point(512, 56);
			this.cbNotchFilter.Name = "cbNotchFilter";
			this.cbNotchFilter.Size = new System.Drawing.Size(100, 20);
			this.cbNotchFilter.TabIndex = 5;
			this.cbNotchFilter.Tag = "lblMixture";
			this.cbNotchFilter.ValueMember = "";
			this.cbNotchFilter.TextChanged += new System.EventHandler(this.cbNotchFilter_TextChanged);
			// 
			// txtNumberOfLoadCelles
			// 
			this.txtNumberOfLoadCelles.Location = new System.Drawing.Point(152, 56);
			this.txtNumberOfLoadCelles.MaxLength = 1;
			this.txtNumberOfLoadCelles.Name = "txtNumberOfLoadCelles";
			this.txtNumberOfLoadCelles.TabIndex = 1;
			this.txtNumberOfLoadCelles.Text = "";
			this.txtNumberOfLoadCelles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNumberOfLoadCelles.Validating += new System.ComponentModel.CancelEventHandler(this.txtBalancingFactor_Validating);
			this.txtNumberOfLoadCelles.TextChanged += new System.EventHandler(this.txtBalancingFactor_TextChanged);
			this.txtNumberOfLoadCelles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBalancingFactor_KeyUp);
			this.txtNumberOfLoadCelles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaring_KeyPress);
			// 
			// lblNumberOfLoadCelles
			// 
			this.lblNumberOfLoadCelles.AutoSize = true;
			this.lblNumberOfLoadCelles.Location = new System.Drawing.Point(16, 56);
			this.lblNumberOfLoadCelles.Name = "lblNumberOfLoadCelles";
			this.lblNumberOfLoadCelles.Size = new System.Drawing.Size(114, 16);
			this.lblNumberOfLoadCelles.TabIndex = 13;
			this.lblNumberOfLoadCelles.Text = "Number of load celles";
			// 
			// txtInputOutputResistance
			// 
			this.txtInputOutputResistance.Location = new System.Drawing.Point(152, 88);
			this.txtInputOutputResistance.MaxLength = 9;
			this.txtInputOutputResistance.Name = "txtInputOutputResistance";
			this.txtInputOutputResistance.TabIndex = 3;
			this.txtInputOutputResistance.Text = "";
			this.txtInputOutputResistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInputOutputResistance.Validating += new System.ComponentModel.CancelEventHandler(this.txtBalancingFactor_Validating);
			this.txtInputOutputResistance.TextChanged += new System.EventHandler(this.txtBalancingFactor_TextChanged);
			this.txtInputOutputResistance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBalancingFactor_KeyUp);
			this.txtInputOutputResistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaring_KeyPress);
			// 
			// lblInputOutputResistance
			// 
			this.lblInputOutputResistance.AutoSize = true;
			this.lblInputOutputResistance.Location = new System.Drawing.Point(16, 88);
			this.lblInputOutputResistance.Name = "lblInputOutputResistance";
			this.lblInputOutputResistance.Size = new System.Drawing.Size(119, 16);
			this.lblInputOutputResistance.TabIndex = 11;
			this.lblInputOutputResistance.Text = "Input output resistance";
			// 
			// lblBridgeVoltage
			// 
			this.lblBridgeVoltage.AutoSize = true;
			this.lblBridgeVoltage.Location = new System.Drawing.Point(360, 88);
			this.lblBridgeVoltage.Name = "lblBridgeVoltage";
			this.lblBridgeVoltage.Size = new System.Drawing.Size(77, 16);
			this.lblBridgeVoltage.TabIndex = 9;
			this.lblBridgeVoltage.Text = "Bridge voltage";
			// 
			// lblNominalSensitivity
			// 
			this.lblNominalSensitivity.AutoSize = true;
			this.lblNominalSensitivity.Location = new System.Drawing.Point(360, 24);
			this.lblNominalSensitivity.Name = "lblNominalSensitivity";
			this.lblNominalSensitivity.Size = new System.Drawing.Size(98, 16);
			this.lblNominalSensitivity.TabIndex = 7;
			this.lblNominalSensitivity.Text = "Nominal sensitivity";
			// 
			// lblNotchFilter
			// 
			this.lblNotchFilter.AutoSize = true;
			this.lblNotchFilter.Location = new System.Drawing.Point(360, 56);
			this.lblNotchFilter.Name = "lblNotchFilter";
			this.lblNotchFilter.Size = new System.Drawing.Size(58, 16);
			this.lblNotchFilter.TabIndex = 5;
			this.lblNotchFilter.Text = "Notch filter";
			// 
			// txtTimeConstant
			// 
			this.txtTimeConstant.Location = new System.Drawing.Point(152, 24);
			this.txtTimeConstant.MaxLength = 9;
			this.txtTimeConstant.Name = "txtTimeConstant";
			this.txtTimeConstant.TabIndex = 0;
			this.txtTimeConstant.Text = "";
			this.txtTimeConstant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTimeConstant.Validating += new System.ComponentModel.CancelEventHandler(this.txtBalancingFactor_Validating);
			this.txtTimeConstant.TextChanged += new System.EventHandler(this.txtBalancingFactor_TextChanged);
			this.txtTimeConstant.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBalancingFactor_KeyUp);
			this.txtTimeConstant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaring_KeyPress);
			// 
			// lblTimeConstant
			// 
			this.lblTimeConstant.AutoSize = true;
			this.lblTimeConstant.Location = new System.Drawing.Point(16, 25);
			this.lblTimeConstant.Name = "lblTimeConstant";
			this.lblTimeConstant.Size = new System.Drawing.Size(85, 16);
			this.lblTimeConstant.TabIndex = 3;
			this.lblTimeConstant.Text = "Balancing factor";
			// 
			// txtBalancingMillPower
			// 
			this.txtBalancingMillPower.Location = new System.Drawing.Point(168, 64);
			this.txtBalancingMillPower.Name = "txtBalancingMillPower";
			this.txtBalancingMillPower.TabIndex = 32;
			this.txtBalancingMillPower.Text = "";
			// 
			// TaringOfScaleCC
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.panel1);
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "TaringOfScaleCC";
			this.helpProvider1.SetShowHelp(this, true);
			this.Size = new System.Drawing.Size(840, 552);
			this.Tag = "";
			this.panel1.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Used to set up languages on Labels.
		/// </summary>
		public void setupLanguageOnLabels()
		{
			// Each label text comes from coh.getConstText in the language of the user currently
			// held by ClientObjectHolder, so calling setData again after a change of user gives
			// the new language.
			try
			{
				// The unit labels follow the current user's language. setupPCType sets them again
				// for each plant type.
				lblKg.Text = coh.getConstText(CLIENT_LANGUAGE.KG, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.KG, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.KG, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblKg4.Text = coh.getConstText(CLIENT_LANGUAGE.KG, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);

				// The four Amp labels belong to the mill power group. They get their text here
				// whatever the plant type, and the dry feeding branch of setupPCType leaves them
				// as they are set here.
				lblAmp1.Text = coh.getConstText(CLIENT_LANGUAGE.AMP,Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp2.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp3.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp4.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
			}
			catch (Exception ex)
			{
				// This catch follows the pattern used throughout the class. A
				// DataValidatingException, thrown directly or carried as the inner exception, is
				// shown as a translated validation message and the method returns; any other
				// exception is logged with its stack trace and shown in an error box.
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					// For a wrapped validation error the outer exception is passed on, so
					// showDataValidatingExceptionTranslated receives the wrapper rather than the
					// inner exception.
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used to set up the control and its data
		/// </summary>
		public void setData()
		{
			// setData may run more than once on the same instance. For that reason the mill group
			// is both removed and re-added below, and buildCombo clears its list before refilling
			// it.
			try
			{
				// The dry feeding plant has no mill power section, so its group box is taken
				// out of the form entirely rather than only hidden.
				if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
				{
					// Removal takes the group out of layout while the field still holds it. Its
					// Parent becomes null, which is how a later call recognizes that it has to be
					// added back.
					this.Controls.Remove(groupBox3);
				}
				// A plant logged into after a dry feeding plant has the group back, in its docking place.
				else if (groupBox3.Parent == null)
				{
					this.Controls.Add(groupBox3);
					// Docking follows z-order: WinForms lays out docked children from the highest
					// index down, so the Fill group at index 0 gets the space that is left. The
					// designer's Add order gives groupBox4 index 0, groupBox3 index 1, groupBox2
					// index 2, pnlTop index 3 and panel1 index 4, and index 1 restores groupBox3
					// to its place just above groupBox4.
					this.Controls.SetChildIndex(groupBox3, 1);
				}
				// Help keywords are set again on every call. SetHelpKeyword replaces any earlier
				// keyword for the same control, so repeated calls give the same result.
				setupHelpProvider();
				// Building the combos selects their values from code. The flag keeps those
				// selections from being saved as user edits, and the finally block clears it.
				isEditing = true;
				// The top panel and its group are made visible here because setupPCType hides them
				// for the dry feeding plant. setupPCType runs later in this method and hides them
				// again when the plant needs it.
				pnlTop.Visible = true;
				groupBox1.Visible = true;
				// The invokers are created once and reused for every BeginInvoke from the update
				// events.
				methodInvoker = new MethodInvoker(buildGridInvoker);
				methodInvokerScaleSettings = new MethodInvoker(internalSafeGuiUpdaterScaleSettings);
				doInheritedWork();
				// Labels get their generic unit texts here, and setupPCType, which runs last, may
				// overwrite them for the plant type.
				setupLanguageOnLabels();
				// buildCombo must run before setFields and the three combo builders, because it
				// loads M_Scale and M_ScaleSettings into entityHolder and those methods only read
				// from there.
				buildCombo();
				// The first scale may have the key the selector showed on the plant before, which raises no
				// TextChanged, so its values are shown here.
				setFields();
				// The option combos are built while isEditing is still true, so selecting the
				// stored notch filter, bridge voltage and sensitivity does not send them back to
				// the server.
				buildNotchComboBox();
				buildBridgeVoltage();
				buildNominalSensitivityComboBox();

				//Located last, because of "consistency" problem with other controls
				setupPCType();
				// setData adds handlers on each call, and OnVisibleChanged removes one of each
				// when the control is hidden. Calling setData twice without hiding in between
				// would therefore refresh the screen twice per event.
				guiDelegate.scaleUpdateEvent += new GuiDelegates.ScaleUpdateDelegate(guiDelegate_scaleUpdateEvent);
				guiDelegate.scaleSettingsEvent += new GuiDelegates.ScaleSettingsDelegate(guiDelegate_scaleSettingsEvent);
				GuiDelegates.Instance.commitAnyActiveControlEvent += new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Because isEditing is cleared in finally, a failure partway through setData still
				// lets the combos save the user's later choices.
				isEditing = false;
			}
		}

		/// <summary>
		/// Used to set up help provider
		/// </summary>
		private void setupHelpProvider()
		{
			// Each help keyword names a topic file in the help file attached to helpProvider1.
			helpProvider1.SetHelpKeyword(this, "Tareringafvægt.htm");

			// Each control gets three settings: ShowHelp turns on F1 help for it, the keyword
			// names its topic, and HelpNavigator.Topic opens that keyword as a topic.
			helpProvider1.SetShowHelp(cbScaleNo, true);
			helpProvider1.SetHelpKeyword(cbScaleNo, "TVVægtnr.htm");
			helpProvider1.SetHelpNavigator(cbScaleNo, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtName, true);
			helpProvider1.SetHelpKeyword(txtName, "Vægtnavn2.htm");
			helpProvider1.SetHelpNavigator(txtName, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtADSignal, true);
			helpProvider1.SetHelpKeyword(txtADSignal, "TVADsignal.htm");
			helpProvider1.SetHelpNavigator(txtADSignal, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtActualWeight, true);
			helpProvider1.SetHelpKeyword(txtActualWeight, "TVAktuelvægt.htm");
			helpProvider1.SetHelpNavigator(txtActualWeight, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(btnZeroBalancing, true);
			helpProvider1.SetHelpKeyword(btnZeroBalancing, "TVNulbalancering.htm");
			helpProvider1.SetHelpNavigator(btnZeroBalancing, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(btnMaxTaring, true);
			helpProvider1.SetHelpKeyword(btnMaxTaring, "TVMaxtarering.htm");
			helpProvider1.SetHelpNavigator(btnMaxTaring, HelpNavigator.Topic);

			// The max-taring input box shares its topic with the max-taring button.
			helpProvider1.SetShowHelp(txtMaxTaring, true);
			helpProvider1.SetHelpKeyword(txtMaxTaring, "TVMaxtarering.htm");
			helpProvider1.SetHelpNavigator(txtMaxTaring, HelpNavigator.Topic);

			// Only the middle AD boxes get help topics. The kilogram boxes beside them and the
			// mill power controls have no entries set here.
			helpProvider1.SetShowHelp(txtZeroTaringAD2, true);
			helpProvider1.SetHelpKeyword(txtZeroTaringAD2, "NultareringAD.htm");
			helpProvider1.SetHelpNavigator(txtZeroTaringAD2, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtMaxTaringAD2, true);
			helpProvider1.SetHelpKeyword(txtMaxTaringAD2, "MaxtareringAD.htm");
			helpProvider1.SetHelpNavigator(txtMaxTaringAD2, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtTimeConstant, true);
			helpProvider1.SetHelpKeyword(txtTimeConstant, "TVDæmpningsfaktor.htm");
			helpProvider1.SetHelpNavigator(txtTimeConstant, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtNumberOfLoadCelles, true);
			helpProvider1.SetHelpKeyword(txtNumberOfLoadCelles, "Antalvejeceller.htm");
			helpProvider1.SetHelpNavigator(txtNumberOfLoadCelles, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(txtInputOutputResistance, true);
			helpProvider1.SetHelpKeyword(txtInputOutputResistance, "Impedans.htm");
			helpProvider1.SetHelpNavigator(txtInputOutputResistance, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(cbNominalSensitivity, true);
			helpProvider1.SetHelpKeyword(cbNominalSensitivity, "Følsomhed.htm");
			helpProvider1.SetHelpNavigator(cbNominalSensitivity, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(cbNotchFilter, true);
			helpProvider1.SetHelpKeyword(cbNotchFilter, "Netfrekvens.htm");
			helpProvider1.SetHelpNavigator(cbNotchFilter, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(cbBridgeVoltage, true);
			helpProvider1.SetHelpKeyword(cbBridgeVoltage, "Påtryktspænding.htm");
			helpProvider1.SetHelpNavigator(cbBridgeVoltage, HelpNavigator.Topic);

			helpProvider1.SetShowHelp(btnClose, true);
			helpProvider1.SetHelpKeyword(btnClose, "Luk12.htm");
			helpProvider1.SetHelpNavigator(btnClose, HelpNavigator.Topic);
		}



		/// <summary>
		/// Used to set up logic corresponding plant type
		/// </summary>
		private void setupPCType()
		{
			// The mill group starts visible and is hidden again for the mineral plant. For the dry feeding plant
			// it has already been removed from the form.
			groupBox3.Visible = true;

			// The four checks are separate ifs rather than a switch. Plant_type holds one value,
			// so at most one branch runs, and a plant type outside these four keeps the texts from
			// setupLanguageOnLabels and a visible mill group.
			if (coh.Plant_type == PLANT_TYPE.LIQUID_MINERALS)
			{
				// A hidden group still belongs to Controls but takes no space in docking layout,
				// so the settings group below moves up to fill the gap.
				groupBox3.Visible = false;

				pnlTop.Visible = true;
				groupBox1.Visible = true;

				lblKg.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg4.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);

				lblAmp1.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp2.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp3.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp4.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
			}

			if (coh.Plant_type == PLANT_TYPE.SINGLEPATH)
			{
				pnlTop.Visible = true;
				groupBox1.Visible = true;
				lblKg.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg4.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);

				lblAmp1.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp2.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp3.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp4.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
			}

			if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
			{
				// Hiding the top panel also hides the scale selector and the scale name, since
				// this plant works on scale 1 only.
				pnlTop.Visible = false;
				groupBox1.Visible = false;
				// The dry feeding plant uses the KILO_GRAM text rather than KG, and calls
				// setFields here because it has no selector to trigger a load.
				lblKg.Text = coh.getConstText(CLIENT_LANGUAGE.KILO_GRAM, coh.getUser().Language);
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.KILO_GRAM, coh.getUser().Language);
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.KILO_GRAM, coh.getUser().Language);
				lblKg4.Text = coh.getConstText(CLIENT_LANGUAGE.KILO_GRAM, coh.getUser().Language);

				// This is the second setFields call during setData for this plant type. buildCombo
				// has already loaded scale 1, so the same values are written again, now beside the
				// KILO_GRAM labels.
				setFields();
			}

			// The mill plant keeps the mill group visible, as set at the top of the method, and
			// uses the same KG and AMP texts as the single path plant.
			if (coh.Plant_type == PLANT_TYPE.MILL)
			{
				pnlTop.Visible = true;
				groupBox1.Visible = true;
				lblKg.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg2.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg3.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);
				lblKg4.Text = coh.getConstText(CLIENT_LANGUAGE.KG, coh.getUser().Language);

				lblAmp1.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp2.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp3.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
				lblAmp4.Text = coh.getConstText(CLIENT_LANGUAGE.AMP, Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.getUser().Language);
			}
		}

		/// <summary>
		/// Used to set up scale "id combobox"
		/// </summary>
		private void buildCombo()
		{
			try
			{
				// Each plant type with a selector binds the list, selects the first scale and
				// loads its entities. The three selector branches differ only in the names of
				// their local variables.
				switch (coh.Plant_type)
				{
					case PLANT_TYPE.LIQUID_MINERALS:
						//Antal aktive vægte, hentes her, så kunden kun kan ændre i disse.
						int NoOfActiveScales = -1;
						// The list is cleared first, because buildCombo may run more than once and
						// would otherwise duplicate entries.
						scaleNoList.Clear();

						NoOfActiveScales = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
						// A count of -1 means it was not known, and the selector is left unbound.
						// A count outside 1 to 5 binds an empty list, and no scale is selected.
						if (NoOfActiveScales != -1)
						{
							switch (NoOfActiveScales)
							{
								// The cases are cumulative: a count of 3 adds "1", "2" and "3",
								// each as a DictionaryEntry whose Key and Value are the same
								// string.
								case 1:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									break;
								case 2:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									break;
								case 3:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									break;
								case 4:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									scaleNoList.Add(new DictionaryEntry("4", "4"));
									break;
								case 5:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									scaleNoList.Add(new DictionaryEntry("4", "4"));
									scaleNoList.Add(new DictionaryEntry("5", "5"));
									break;
							}

							// The list is bound to the drop-down grid. DisplayMember and
							// ValueMember both name Key, so the combo both shows and returns the
							// scale number string.
							cbScaleNo.DropDownList.DataSource = scaleNoList;
							cbScaleNo.DropDownList.DisplayMember = "Key";
							cbScaleNo.DropDownList.ValueMember = "Key";
							// RetrieveStructure builds the grid columns from the DictionaryEntry
							// properties. The code takes column 0 as Key and column 1 as Value,
							// and gives column 0 the combo's designer width of 104.
							cbScaleNo.DropDownList.RetrieveStructure();
							cbScaleNo.DropDownList.Columns[0].Width = 104;
							// Key and Value are the same scale number, so the second column is
							// hidden.
							cbScaleNo.DropDownList.Columns[1].Visible = false;
							// A count of 0 or above 5 leaves the list empty. The bound combo then
							// has no rows, nothing is loaded, and entityHolder keeps whatever it
							// held before.
							if (scaleNoList.Count > 0)
							{
								// The first scale is selected by default, and its entity and name
								// are loaded to match.
								cbScaleNo.Value = ((DictionaryEntry)(((ArrayList)this.cbScaleNo.DataSource))[0]).Key;
								entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
								entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
								txtName.Text = entityHolder.M_Scale.Name;
							}
						}

						break;

					// The single path plant builds its selector the same way as the mineral plant.
					case PLANT_TYPE.SINGLEPATH:
							//Antal aktive vægte, hentes her, så kunden kun kan ændre i disse.
							int NoOfActiveScales2 = -1;
							scaleNoList.Clear();

							NoOfActiveScales2 = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
							if (NoOfActiveScales2 != -1)
							{
								switch (NoOfActiveScales2)
								{
									case 1:
										scaleNoList.Add(new DictionaryEntry("1", "1"));
										break;
									case 2:
										scaleNoList.Add(new DictionaryEntry("1", "1"));
										scaleNoList.Add(new DictionaryEntry("2", "2"));
										break;
									case 3:
										scaleNoList.Add(new DictionaryEntry("1", "1"));
										scaleNoList.Add(new DictionaryEntry("2", "2"));
										scaleNoList.Add(new DictionaryEntry("3", "3"));
										break;
									case 4:
										scaleNoList.Add(new DictionaryEntry("1", "1"));
										scaleNoList.Add(new DictionaryEntry("2", "2"));
										scaleNoList.Add(new DictionaryEntry("3", "3"));
										scaleNoList.Add(new DictionaryEntry("4", "4"));
										break;
									case 5:
										scaleNoList.Add(new DictionaryEntry("1", "1"));
										scaleNoList.Add(new DictionaryEntry("2", "2"));
										scaleNoList.Add(new DictionaryEntry("3", "3"));
										scaleNoList.Add(new DictionaryEntry("4", "4"));
										scaleNoList.Add(new DictionaryEntry("5", "5"));
										break;
								}

								cbScaleNo.DropDownList.DataSource = scaleNoList;
								cbScaleNo.DropDownList.DisplayMember = "Key";
								cbScaleNo.DropDownList.ValueMember = "Key";
								cbScaleNo.DropDownList.RetrieveStructure();
								cbScaleNo.DropDownList.Columns[0].Width = 104;
								cbScaleNo.DropDownList.Columns[1].Visible = false;
								if (scaleNoList.Count > 0)
								{
									cbScaleNo.Value = ((DictionaryEntry)(((ArrayList)this.cbScaleNo.DataSource))[0]).Key;
									entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
									entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
									txtName.Text = entityHolder.M_Scale.Name;
								}
							}

						break;

					// No list is bound for the dry feeding plant, so cbScaleNo.Value is left as it
					// was. The dry feeding branches elsewhere use 1 and do not read the selector.
					case PLANT_TYPE.DRY_FEEDING:
						// The dry feeding plant always works on scale 1.
						entityHolder.setScale(1);
						entityHolder.setScaleSettings(1);
						break;

					// The mill plant builds its selector the same way as the mineral plant.
					case PLANT_TYPE.MILL:
						//Antal aktive vægte, hentes her, så kunden kun kan ændre i disse.
						int NoOfActiveScales3 = -1;
						scaleNoList.Clear();

						NoOfActiveScales3 = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
						if (NoOfActiveScales3 != -1)
						{
							switch (NoOfActiveScales3)
							{
								case 1:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									break;
								case 2:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									break;
								case 3:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									break;
								case 4:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									scaleNoList.Add(new DictionaryEntry("4", "4"));
									break;
								case 5:
									scaleNoList.Add(new DictionaryEntry("1", "1"));
									scaleNoList.Add(new DictionaryEntry("2", "2"));
									scaleNoList.Add(new DictionaryEntry("3", "3"));
									scaleNoList.Add(new DictionaryEntry("4", "4"));
									scaleNoList.Add(new DictionaryEntry("5", "5"));
									break;
							}

							cbScaleNo.DropDownList.DataSource = scaleNoList;
							cbScaleNo.DropDownList.DisplayMember = "Key";
							cbScaleNo.DropDownList.ValueMember = "Key";
							cbScaleNo.DropDownList.RetrieveStructure();
							cbScaleNo.DropDownList.Columns[0].Width = 104;
							cbScaleNo.DropDownList.Columns[1].Visible = false;
							if (scaleNoList.Count > 0)
							{
								cbScaleNo.Value = ((DictionaryEntry)(((ArrayList)this.cbScaleNo.DataSource))[0]).Key;
								entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
								entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
								txtName.Text = entityHolder.M_Scale.Name;
							}
						}
						break;

					// Any other plant type leaves the selector and entityHolder unchanged.
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used to set up Nominal sensitivity combobox
		/// </summary>
		private void buildNominalSensitivityComboBox()
		{
			try
			{
				// Each combo builder creates a fresh list on every call. Rebuilding therefore
				// replaces the data source and picks up the texts in the user's current language.
				cbNominalSensitivity.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
				System.Collections.ArrayList nominalSensitivityCBList = new ArrayList();
				// Rows are listed in the order Type8, Type2, Type1, Type0. Each Key is the enum
				// value and each Value is the translated text for it.
				nominalSensitivityCBList.Add(new DictionaryEntry(NOMINAL_SENSITIVITY.Type8, coh.getConstText(CLIENT_LANGUAGE.NOMINAL_SENSITIVITY_8, ClientObjectHolder.Instance.getUser().Language)));
				nominalSensitivityCBList.Add(new DictionaryEntry(NOMINAL_SENSITIVITY.Type2, coh.getConstText(CLIENT_LANGUAGE.NOMINAL_SENSITIVITY_2, ClientObjectHolder.Instance.getUser().Language)));
				nominalSensitivityCBList.Add(new DictionaryEntry(NOMINAL_SENSITIVITY.Type1, coh.getConstText(CLIENT_LANGUAGE.NOMINAL_SENSITIVITY_1, ClientObjectHolder.Instance.getUser().Language)));
				nominalSensitivityCBList.Add(new DictionaryEntry(NOMINAL_SENSITIVITY.Type0, coh.getConstText(CLIENT_LANGUAGE.NOMINAL_SENSITIVITY_0, ClientObjectHolder.Instance.getUser().Language)));
				cbNominalSensitivity.DropDownList.DataSource = nominalSensitivityCBList;
				// With DisplayMember and ValueMember both set to Value, the combo's Value is the
				// translated text itself. The TextChanged handler later finds the row by that text
				// to get the enum back.
				cbNominalSensitivity.DropDownList.DisplayMember = "Value";
				cbNominalSensitivity.DropDownList.ValueMember = "Value";
				cbNominalSensitivity.DropDownList.RetrieveStructure();
				// Column 1 holds the translated text and column 0 the enum key. The key is hidden,
				// and the text column is widened 50 pixels beyond the combo.
				cbNominalSensitivity.DropDownList.Columns[1].Width = cbNominalSensitivity.Width + 50;
				cbNominalSensitivity.DropDownList.Columns[0].Visible = false;

				//Select
				if (entityHolder.M_ScaleSettings != null)
				{
					ArrayList ca = (ArrayList)this.cbNominalSensitivity.DropDownList.DataSource;
					// For example, if the stored NominalSensitivity is Type1, its ToString is
					// "Type1". That matches the third row, at index 2, and the combo is set to
					// that row's translated text.
					for (int i = 0; i < ca.Count; i++)
					{
						DictionaryEntry element = (DictionaryEntry)ca[i];
						// The stored setting is matched to an entry through the enum's ToString,
						// so the keys must be the same enum type as the stored field. If nothing
						// matches, the combo keeps its current value.
						if ((entityHolder.M_ScaleSettings.NominalSensitivity).ToString() == element.Key.ToString())
						{
							this.cbNominalSensitivity.Value = ((DictionaryEntry)(((ArrayList)this.cbNominalSensitivity.DataSource))[i]).Value;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used to set up Bridge voltage combobox
		/// </summary>
		private void buildBridgeVoltage()
		{

			try
			{
				cbBridgeVoltage.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
				System.Collections.ArrayList bridgeVoltageCBList = new ArrayList();
				// The bridge voltage rows are V5 and then V10, labelled with the BRIDGE_VOLTAGE_1
				// and BRIDGE_VOLTAGE_2 texts.
				bridgeVoltageCBList.Add(new DictionaryEntry(BRIDGE_VOLTAGE.V5, coh.getConstText(CLIENT_LANGUAGE.BRIDGE_VOLTAGE_1, ClientObjectHolder.Instance.getUser().Language)));
				bridgeVoltageCBList.Add(new DictionaryEntry(BRIDGE_VOLTAGE.V10, coh.getConstText(CLIENT_LANGUAGE.BRIDGE_VOLTAGE_2, ClientObjectHolder.Instance.getUser().Language)));
				cbBridgeVoltage.DropDownList.DataSource = bridgeVoltageCBList;
				cbBridgeVoltage.DropDownList.DisplayMember = "Value";
				cbBridgeVoltage.DropDownList.ValueMember = "Value";
				cbBridgeVoltage.DropDownList.RetrieveStructure();
				cbBridgeVoltage.DropDownList.Columns[1].Width = cbBridgeVoltage.Width + 50;
				cbBridgeVoltage.DropDownList.Columns[0].Visible = false;

				//Select
				if (entityHolder.M_ScaleSettings != null)
				{
					ArrayList ca = (ArrayList)this.cbBridgeVoltage.DropDownList.DataSource;
					// Matching works as for nominal sensitivity: a stored V10 has the ToString
					// "V10", which matches the row at index 1.
					for (int i = 0; i < ca.Count; i++)
					{
						DictionaryEntry element = (DictionaryEntry)ca[i];
						if ((entityHolder.M_ScaleSettings.BridgeVoltage).ToString() == element.Key.ToString())
						{
							this.cbBridgeVoltage.Value = ((DictionaryEntry)(((ArrayList)this.cbBridgeVoltage.DataSource))[i]).Value;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		///  Used to set up Notch  combobox
		/// </summary>
		private void buildNotchComboBox()
		{
			try
			{
				cbNotchFilter.DropDownList.ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
				System.Collections.ArrayList notchTypeCBList = new ArrayList();
				// The notch rows are HZ_50 and then HZ_60, labelled with the NOTCH_1 and NOTCH_2
				// texts.
				notchTypeCBList.Add(new DictionaryEntry(NOTCH_FILTER.HZ_50, coh.getConstText(CLIENT_LANGUAGE.NOTCH_1, ClientObjectHolder.Instance.getUser().Language)));
				notchTypeCBList.Add(new DictionaryEntry(NOTCH_FILTER.HZ_60, coh.getConstText(CLIENT_LANGUAGE.NOTCH_2, ClientObjectHolder.Instance.getUser().Language)));
				cbNotchFilter.DropDownList.DataSource = notchTypeCBList;
				cbNotchFilter.DropDownList.DisplayMember = "Value";
				cbNotchFilter.DropDownList.ValueMember = "Value";
				cbNotchFilter.DropDownList.RetrieveStructure();
				cbNotchFilter.DropDownList.Columns[1].Width = cbNotchFilter.Width + 50;
				cbNotchFilter.DropDownList.Columns[0].Visible = false;

				//Select
				if (entityHolder.M_ScaleSettings != null)
				{
					ArrayList ca = (ArrayList)this.cbNotchFilter.DropDownList.DataSource;
					// A stored HZ_50 matches index 0 and HZ_60 matches index 1. With no settings
					// loaded, the combo is bound but this method selects nothing.
					for (int i = 0; i < ca.Count; i++)
					{
						DictionaryEntry element = (DictionaryEntry)ca[i];
						if ((entityHolder.M_ScaleSettings.NotchFilter).ToString() == element.Key.ToString())
						{
							this.cbNotchFilter.Value = ((DictionaryEntry)(((ArrayList)this.cbNotchFilter.DataSource))[i]).Value;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used to set the data for scale
		/// </summary>
		public void setFields()
		{
			try
			{
				// setFields only copies values from entityHolder into the boxes and loads nothing
				// itself. Callers load the entities first, as the taring handlers do with the
				// Result they get back.
				if (entityHolder.M_Scale != null)
				{
					// The raw AD value is shown with its default ToString, without rounding.
					txtADSignal.Text = entityHolder.M_Scale.ADSignal.ToString();
					
					if (!Double.IsNaN(entityHolder.M_Scale.ActualContentKg))
					{
						if (coh.Plant_type != PLANT_TYPE.DRY_FEEDING)
						{
							// Weights are shown with one decimal, for example 1234.56 kg shows as
							// 1234.6. The dry feeding plant rounds to whole kilograms, so it
							// shows 1235. A NaN weight leaves the box unchanged.
							txtActualWeight.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualContentKg, 1)).ToString();
						}
						else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
						{
							// Math.Round here uses banker's rounding, so a midpoint goes to the
							// even neighbour: 1234.5 kg shows as 1234 and 1235.5 as 1236. The NaN
							// check above is needed as well, because casting NaN to decimal
							// throws.
							txtActualWeight.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualContentKg, 0)).ToString();
						}
					}
					// The middle column gets the AD counts of the zero and max points, and the
					// right column gets the max point in kilograms.
					txtZeroTaringAD2.Text = entityHolder.M_Scale.ActualNullAd.ToString();
					txtMaxTaringAD2.Text = entityHolder.M_Scale.ActualMaxAd.ToString();
					txtMaxTaringAD.Text = entityHolder.M_Scale.ActualMaxKg.ToString();
					
					txtADSignalMill.Text = entityHolder.M_Scale.AdSignalMill.ToString();
					// Non-finite mill power values are skipped, so the box keeps its last shown
					// value.
					if (!Double.IsNaN(entityHolder.M_Scale.ActualMillPowerConsumption) && !Double.IsInfinity(entityHolder.M_Scale.ActualMillPowerConsumption))
					{ 
						// The cast to decimal gives a plain number string. For example, 12.34 A
						// rounds to 12.3 and is shown with the current culture's decimal
						// separator.
						txtActualPowerMill.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
					}
					// As in the weight rows, the mill zero and max AD counts go to the middle
					// column and the max ampere value goes to the right.
					txtZeroTaringAD2Mill.Text = entityHolder.M_Scale.MillPowerConsumptionZeroAdSignal.ToString();
					txtMaxTaringAD2Mill.Text = entityHolder.M_Scale.MillPowerConsumptionMaxAdSignal.ToString();
					txtMaxTaringADMill.Text = entityHolder.M_Scale.MillPowerConsumptionMaxValue.ToString();
				}

				// The settings boxes are only filled when settings are loaded. Setting their text
				// raises TextChanged and marks them as pending for the next validation.
				if (entityHolder.M_ScaleSettings != null)
				{
					txtTimeConstant.Text = entityHolder.M_ScaleSettings.TimeConstant.ToString();
					txtInputOutputResistance.Text = entityHolder.M_ScaleSettings.InputOutputResistance.ToString();
					txtNumberOfLoadCelles.Text = entityHolder.M_ScaleSettings.NumberOfLoadCelles.ToString();
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Private methods

		/// <summary>
		/// Click on close button
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">EventArgs</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// Unsubscribing from the entity before hiding keeps the hidden screen from receiving
			// entity updates.
			unsubscribeFromEntity();
			// Hide raises VisibleChanged, and OnVisibleChanged then detaches the three event
			// handlers that setData attached.
			this.Hide();
		}

		/// <summary>
		/// Used for making max-taring
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void btnMaxTaring_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty input does nothing. Text that is not a whole number makes int.Parse
				// throw, and the catch undoes the box.
				if (txtMaxTaring.Text.Trim().Length > 0)
				{
					int scaleNo = -1;
					int inputedMaxVal = -1;
					// The branches differ only in where the scale number comes from: the selector
					// for the mineral, single path and mill plants, and 1 for the dry feeding
					// plant.
					switch (coh.Plant_type)
					{
						case PLANT_TYPE.LIQUID_MINERALS:
							// For a plant type with a selector, a null selection makes int.Parse
							// throw, and the catch reports the error.
							scaleNo = int.Parse((string)cbScaleNo.Value);
							// MaxLength 5 keeps a typed value to five characters, so an entry of
							// digits is at most 99999 and fits in an int. For example, "250" is
							// sent as 250.
							inputedMaxVal = int.Parse(txtMaxTaring.Text);
							if (scaleNo != -1)
							{
								// On success the Result carries the updated Scale as EntityObject.
								// It replaces M_Scale, and setFields shows the new taring points
								// at once, without waiting for the next update event.
								Result res = coh.maxTaring(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									// On failure the Result's error code is translated for the
									// message box, and M_Scale keeps its previous object.
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							// The entered value is cleared after every attempt, whether it
							// succeeded or not.
							txtMaxTaring.Text = "";
							break;

						case PLANT_TYPE.SINGLEPATH:
							scaleNo = int.Parse((string)cbScaleNo.Value);
							inputedMaxVal = int.Parse(txtMaxTaring.Text);
							if (scaleNo != -1)
							{
								Result res = coh.maxTaring(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							txtMaxTaring.Text = "";
							break;

						// The dry feeding branch does not read cbScaleNo, so an unbound selector
						// causes no error here.
						case PLANT_TYPE.DRY_FEEDING:
							inputedMaxVal = int.Parse(txtMaxTaring.Text);
							// The dry feeding plant tares scale 1, since it has no selector.
							Result res2 = coh.maxTaring(1, inputedMaxVal);

							if (res2.Succeed)
							{
								entityHolder.M_Scale = (Scale)res2.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res2), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							txtMaxTaring.Text = "";
							break;

						case PLANT_TYPE.MILL:
							scaleNo = int.Parse((string)cbScaleNo.Value);
							inputedMaxVal = int.Parse(txtMaxTaring.Text);
							if (scaleNo != -1)
							{
								Result res = coh.maxTaring(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							txtMaxTaring.Text = "";
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Undo restores the text from before the last edit, and ClearUndo stops a second
				// Undo from reapplying it.
				txtMaxTaring.Undo();
				txtMaxTaring.ClearUndo();
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used for Zero balancing
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void btnZeroBalancing_Click(object sender, EventArgs e)
		{
			try
			{
				// Zero balancing takes no input value. It only needs a scale number, which is
				// fixed at 1 for the dry feeding plant.
				switch (coh.Plant_type)
				{
					case PLANT_TYPE.LIQUID_MINERALS:
						int scaleNo = -1;
						scaleNo = int.Parse((string)cbScaleNo.Value);
						if (scaleNo != -1)
						{
							// zeroBalancing takes only the scale number. As with max-taring, a
							// successful Result replaces M_Scale and setFields redraws the boxes.
							Result res = coh.zeroBalancing(scaleNo);
							if (res.Succeed)
							{
								entityHolder.M_Scale = (Scale)res.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						break;

					case PLANT_TYPE.SINGLEPATH:
						int scaleNo2 = -1;
						scaleNo2 = int.Parse((string)cbScaleNo.Value);
						if (scaleNo2 != -1)
						{
							Result res = coh.zeroBalancing(scaleNo2);
							if (res.Succeed)
							{
								entityHolder.M_Scale = (Scale)res.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						break;

					case PLANT_TYPE.DRY_FEEDING:
						Result res2 = coh.zeroBalancing(1);
						if (res2.Succeed)
						{
							entityHolder.M_Scale = (Scale)res2.EntityObject;
							setFields();
						}
						else
						{
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res2), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						break;

					case PLANT_TYPE.MILL:
						int scaleNo3 = -1;
						scaleNo3 = int.Parse((string)cbScaleNo.Value);
						if (scaleNo3 != -1)
						{
							Result res = coh.zeroBalancing(scaleNo3);
							if (res.Succeed)
							{
								entityHolder.M_Scale = (Scale)res.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// For a click, sender is the button, so this branch runs only if the handler is
				// called with a text box as sender.
				if (sender is AdvTextBox)
				{
					((AdvTextBox)sender).Undo();
					((AdvTextBox)sender).ClearUndo();
				}
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used when changing ScaleNo
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void cbScaleNo_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Setting isEditing here stops the three combo rebuilds below from saving their
				// programmatic selections back to the server.
				isEditing = true;

				// The sender is cbScaleNo, and its DataSource is the scaleNoList that buildCombo
				// bound, so the cast to ArrayList matches that list.
				ArrayList sourceList = (ArrayList)((MultiColumnCombo)sender).DataSource;
				// Locking SyncRoot holds the list's own lock object while the list is enumerated.
				// Code that changes the list under the same lock waits until the search ends.
				lock (sourceList.SyncRoot)
				{
					foreach (System.Collections.DictionaryEntry entry in sourceList)
					{
						// Value is compared as a string, because Convert.ToString turns a null
						// Value into an empty string rather than throwing.
						if (entry.Key.ToString() == Convert.ToString(((MultiColumnCombo)sender).Value))
						{
							// Scale and settings are loaded before the fields and combos are
							// filled, since both read from entityHolder.
							entityHolder.setScale(int.Parse((String)entry.Key));
							entityHolder.setScaleSettings(int.Parse((String)entry.Key));
							// For example, choosing "2" loads scale 2 and its settings and fills
							// the boxes. It then rebuilds the three option combos so they show
							// scale 2's stored choices, and shows the scale's name.
							setFields();
							buildNotchComboBox();
							buildNominalSensitivityComboBox();
							buildBridgeVoltage();

							txtName.Text = entityHolder.M_Scale.Name;
							// Keys are unique scale numbers, so the search stops at the first
							// match.
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// isEditing is cleared even when loading failed, so the user's next combo change
				// is saved.
				isEditing = false;
			}
		}

		/// <summary>
		/// Used to make validation of number array
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">EventArgs</param>
		private void txtBalancingFactor_Validating(object sender, CancelEventArgs e)
		{
			// Validation happens on focus loss, and the save is skipped unless the text changed.
			valdateText(sender, e, null);
		}

		/// <summary>
		/// Used to make validation of number array
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">EventArgs</param>
		private void txtBalancingFactor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter saves without leaving the box.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				// valdateText reads neither event argument, so Enter and leaving the box run the
				// same save. Cancel is never set, so focus moves on even when the save fails.
				valdateText(sender, null, e);
			}
		}

		/// <summary>
		/// Used to validate and save the scale settings text fields
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="cancelEventArgs">CancelEventArgs</param>
		/// <param name="keyEventArgs">KeyEventArgs</param>
		private void valdateText(object sender, CancelEventArgs cancelEventArgs, KeyEventArgs keyEventArgs)
		{
			// Only an edit typed since the last save is written. TextChanged sets the flag and the
			// finally block below clears it. This matters because Enter fires KeyUp and leaving
			// the box then fires Validating, both for the same text; without the flag the same
			// value would go to the server twice.
			if (globalTextChanged)
			{
				try
				{
					// The box is identified by control name, so all three settings boxes can share
					// this one method. A box handled by none of the branches is ignored, but its
					// pending flag is still cleared.
					if (((AdvTextBox)sender).Name == this.txtTimeConstant.Name)
					{
						//Make global Lock on Scalesettings
						lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
						{
							lock((ScaleSettings)entityHolder.M_ScaleSettings)
							{
								// An empty box is never saved, so clearing a field leaves the
								// stored value unchanged.
								if (entityHolder.M_ScaleSettings != null && txtTimeConstant.Text.Trim().Length > 0)
								{
									// int.Parse throws on text such as "1e3" or values above
									// Int32.MaxValue. The catch below then undoes the box to its
									// previous text.
									entityHolder.M_ScaleSettings.TimeConstant = int.Parse(txtTimeConstant.Text);
									// The changed entity is wrapped in a Result for
									// coh.updateScaleSettings, which answers with another Result
									// carrying the stored settings.
									Result res = new Result(entityHolder.M_ScaleSettings);
									Result returnRes = coh.updateScaleSettings(res);
									if (returnRes.Succeed)
									{
										// The server's returned object replaces the local one, so
										// any value the server adjusted is shown by setFields.
										entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
										// setFields raises TextChanged events as it rewrites the
										// boxes, and they set globalTextChanged. The finally block
										// below runs afterwards and clears it, so no further save
										// is left pending.
										setFields();
									}
									else
									{
										((AdvTextBox)sender).Undo();
										((AdvTextBox)sender).ClearUndo();
										// The translated error code is shown after the box has
										// been undone to its text from before the edit.
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
						}
					}
					else if (((AdvTextBox)sender).Name == this.txtInputOutputResistance.Name)
					{
						lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
						{
							lock((ScaleSettings)entityHolder.M_ScaleSettings)
							{
								if (entityHolder.M_ScaleSettings != null && txtInputOutputResistance.Text.Trim().Length > 0)
								{
									// MaxLength 9 limits a digits-only entry to 999999999, below
									// Int32.MaxValue of 2147483647, so int.Parse of digits cannot
									// overflow here. The time constant box has the same limit.
									entityHolder.M_ScaleSettings.InputOutputResistance = int.Parse(txtInputOutputResistance.Text);
									Result res = new Result(entityHolder.M_ScaleSettings);
									Result returnRes = coh.updateScaleSettings(res);
									if (returnRes.Succeed)
									{
										entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
										setFields();
									}
									else
									{
										((AdvTextBox)sender).Undo();
										((AdvTextBox)sender).ClearUndo();
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
						}
					}
					else if (((AdvTextBox)sender).Name == this.txtNumberOfLoadCelles.Name)
					{
						lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
						{
							lock((ScaleSettings)entityHolder.M_ScaleSettings)
							{
								if (entityHolder.M_ScaleSettings != null && txtNumberOfLoadCelles.Text.Trim().Length > 0)
								{
									// MaxLength 1 allows a single character, so a digits-only
									// entry gives a load cell count from 0 to 9.
									entityHolder.M_ScaleSettings.NumberOfLoadCelles = int.Parse(txtNumberOfLoadCelles.Text);
									Result res = new Result(entityHolder.M_ScaleSettings);
									Result returnRes = coh.updateScaleSettings(res);
									if (returnRes.Succeed)
									{
										entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
										setFields();
									}
									else
									{
										((AdvTextBox)sender).Undo();
										((AdvTextBox)sender).ClearUndo();
										MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					((AdvTextBox)sender).Undo();
					((AdvTextBox)sender).ClearUndo();
					// Undo has already run at this point, so the box shows its earlier text while
					// the error is displayed.
					if (ex != null && ex is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						return;
					}
					if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
					{
						GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
						return;
					}
					GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// The flag is cleared even when the save fails or the box is empty. After a
					// failed save the next Validating therefore does nothing until the user types
					// again.
					this.globalTextChanged = false;
				}
			}
		}

		/// <summary>
		/// Used to check KeyPress
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">KeyPressEventArgs</param>
		private void txtMaxTaring_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Any character not in allowedKeyPress is swallowed. The settings boxes share this
				// filter.
				if (!this.allowedKeyPress.Contains(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Method is invoked when the scale update event is raised.
		/// </summary>
		private void guiDelegate_scaleUpdateEvent()
		{
			//Connecting back to the main thread.
			if (this.IsHandleCreated)
			{
				// The scale update event can be raised from a non-UI thread, so the refresh is
				// queued onto the UI thread. BeginInvoke throws if the window handle does not
				// exist yet, hence the IsHandleCreated check.
				this.BeginInvoke(this.methodInvoker);
			}
		}

		/// <summary>
		/// Method is invoked on the gui thread to update the scale values.
		/// </summary>
		void buildGridInvoker()
		{
			// buildGridInvoker only forwards to internalSafeGuiUpdater, and methodInvoker was
			// created for it. Each queued BeginInvoke runs it once, so several quick updates each
			// redraw the boxes.
			internalSafeGuiUpdater();
		}

		/// <summary>
		/// Used to update the scale values on the gui
		/// </summary>
		private void internalSafeGuiUpdater()
		{
			try
			{
				switch (coh.Plant_type)
				{
					case PLANT_TYPE.LIQUID_MINERALS:
						// The scale is re-read on every update, because the selection may have
						// changed since the event was raised. The dry feeding plant always
						// reads scale 1, since it has no scale selector.
						entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
						entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
						break;
					case PLANT_TYPE.SINGLEPATH:
						entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
						entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
						break;
					case PLANT_TYPE.DRY_FEEDING:
						entityHolder.setScale(1);
						entityHolder.setScaleSettings(1);
						break;
					case PLANT_TYPE.MILL:
						entityHolder.setScale(int.Parse((String)cbScaleNo.Value));
						entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
						break;
				}

				// The settings boxes are not touched here. They change only through the scale
				// settings event or the user, so an update does not overwrite text being typed.
				if (entityHolder.M_Scale != null)
				{
					// A NaN weight leaves the previous text in place rather than showing "NaN".
					if (!Double.IsNaN(entityHolder.M_Scale.ActualContentKg))
					{
						if (coh.Plant_type != PLANT_TYPE.DRY_FEEDING)
						{
							// Weights are shown with one decimal, for example 1234.56 kg shows as
							// 1234.6. The dry feeding plant rounds to whole kilograms, so the
							// same weight shows as 1235.
							txtActualWeight.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualContentKg, 1)).ToString();
						}
						else if (coh.Plant_type == PLANT_TYPE.DRY_FEEDING)
						{
							txtActualWeight.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualContentKg, 0)).ToString();
						}
					}
					txtADSignal.Text = entityHolder.M_Scale.ADSignal.ToString();
					txtZeroTaringAD2.Text = entityHolder.M_Scale.ActualNullAd.ToString();
					txtMaxTaringAD2.Text = entityHolder.M_Scale.ActualMaxAd.ToString();
					txtMaxTaringAD.Text = entityHolder.M_Scale.ActualMaxKg.ToString("");

					txtADSignalMill.Text = entityHolder.M_Scale.AdSignalMill.ToString();
					// Mill power is only shown when it is finite. NaN or Infinity, such as from a
					// zero span, would otherwise be written into the box.
					if (!Double.IsNaN(entityHolder.M_Scale.ActualMillPowerConsumption) && !Double.IsInfinity(entityHolder.M_Scale.ActualMillPowerConsumption))
					{
						txtActualPowerMill.Text = ((decimal)(double)Math.Round(entityHolder.M_Scale.ActualMillPowerConsumption, 1)).ToString();
					}
					txtZeroTaringAD2Mill.Text = entityHolder.M_Scale.MillPowerConsumptionZeroAdSignal.ToString();
					txtMaxTaringAD2Mill.Text = entityHolder.M_Scale.MillPowerConsumptionMaxAdSignal.ToString();
					txtMaxTaringADMill.Text = entityHolder.M_Scale.MillPowerConsumptionMaxValue.ToString();
				}
			}
			catch (Exception ex)
			{
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// When changes i scaleSettings, so reset the gui!
		/// </summary>
		/// <param name="scaleID">ScaleID from event</param>
		private void guiDelegate_scaleSettingsEvent(int scaleID)
		{
			// Settings changes for other scales are ignored, so only a change to the settings
			// currently displayed triggers a reload. The reload is marshalled to the UI thread
			// with BeginInvoke.
			if (entityHolder.M_ScaleSettings.ScaleId == scaleID)
			{
				// BeginInvoke returns at once. The reload runs later on the UI thread, where it
				// reads the selector's value at that moment.
				this.BeginInvoke(this.methodInvokerScaleSettings);
			}
		}

		/// <summary>
		/// Used to set up new ScaleSettings on gui
		/// </summary>
		private void internalSafeGuiUpdaterScaleSettings()
		{
			// Plant types with a scale selector reload the settings of the selected scale. The
			// dry feeding plant reloads scale 1.
			switch (coh.Plant_type)
			{
				case PLANT_TYPE.LIQUID_MINERALS:
					entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
					break;
				case PLANT_TYPE.SINGLEPATH:
					entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
					break;
				case PLANT_TYPE.DRY_FEEDING:
					entityHolder.setScaleSettings(1);
					break;
				case PLANT_TYPE.MILL:
					entityHolder.setScaleSettings(int.Parse((String)cbScaleNo.Value));
					break;
			}

			// Only the settings are reloaded here. M_Scale and the weight boxes are left as they
			// were.
			if (entityHolder.M_ScaleSettings != null)
			{
				txtTimeConstant.Text = entityHolder.M_ScaleSettings.TimeConstant.ToString();
				txtInputOutputResistance.Text = entityHolder.M_ScaleSettings.InputOutputResistance.ToString();
				txtNumberOfLoadCelles.Text = entityHolder.M_ScaleSettings.NumberOfLoadCelles.ToString();
				// The combos are rebuilt so that they show the new stored selection.
				buildNotchComboBox();
				buildNominalSensitivityComboBox();
				buildBridgeVoltage();
			}
		}

		/// <summary>
		/// GlobalTextChanged
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void txtBalancingFactor_TextChanged(object sender, System.EventArgs e)
		{
			// This marks a settings box as edited, so the next Enter key or Validating saves it.
			globalTextChanged = true;
		}

		/// <summary>
		/// ComboBoxChanged for Notch filter
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void cbNotchFilter_TextChanged(object sender, System.EventArgs e)
		{
			// isEditing is true while the combos are rebuilt or selected from code, in setData and
			// cbScaleNo_TextChanged. Without this check, each programmatic selection would be sent
			// to the server as a user change.
			if (!isEditing)
			{
				// The handler takes the list lock and then the settings lock before it reads the
				// old value, the same order used everywhere in this class.
				lock((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
				{
					lock((ScaleSettings)entityHolder.M_ScaleSettings)
					{
						try
						{
							// The old value is captured before the entity is changed. If the
							// server rejects the new value, the combo can be put back to match the
							// stored setting.
							NOTCH_FILTER oldscaleSettingsType = (NOTCH_FILTER)entityHolder.M_ScaleSettings.NotchFilter;
							// ca is the combo's own data source, the list built by
							// buildNotchComboBox.
							System.Collections.ArrayList ca = (ArrayList)((MultiColumnCombo)sender).DataSource;
							lock (ca.SyncRoot)
							{
								foreach (System.Collections.DictionaryEntry entry in ca)
								{
									// Entries are matched on their translated display text, and
									// the enum key is read back from the match. Two options
									// translated to the same text would therefore resolve to the
									// first one.
									if (((MultiColumnCombo)sender).Text == entry.Value.ToString())
									{
										// For example, if the text shown equals the translated
										// NOTCH_2 text, the row's Key is HZ_60, and that value is
										// stored and sent.
										NOTCH_FILTER scaleSettingsType = (NOTCH_FILTER)entry.Key;
										// This re-locks the same objects already held above.
										// Monitor locks are reentrant on the same thread, so this
										// does not block.
										lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
										{
											lock ((ScaleSettings)entityHolder.M_ScaleSettings)
											{
												entityHolder.M_ScaleSettings.NotchFilter = scaleSettingsType;
												Result res = new Result(entityHolder.M_ScaleSettings);
												// The save is made straight away on each user
												// change; the combos have no separate confirm step.
												Result returnRes = coh.updateScaleSettings(res);
												if (returnRes.Succeed)
												{
													// A successful save replaces M_ScaleSettings with
													// the server's object. setFields is not called, so
													// the combo keeps the chosen text and the text boxes
													// are left as they were.
													entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
												}
												else
												{
													MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
													// On a rejected save, only the combo is reset to the
													// old value. The entity field set above keeps the
													// new value until the settings are reloaded.
													setOldComboValue((MultiColumnCombo)sender, (object)oldscaleSettingsType);
												}
											}
										}
										// The break ends the search after the first row whose text
										// matches.
										break;
									}
								}
							}
						}
						catch (Exception ex)
						{
							if (ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// ComboBoxChanged for NominalSensitivity
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void cbNominalSensitivity_TextChanged(object sender, System.EventArgs e)
		{
			// This handler follows the same rules as the notch filter handler: programmatic
			// selections are skipped, entries are matched by translated text, and the old value is
			// restored on rejection.
			if (!isEditing)
			{
				lock((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
				{
					lock((ScaleSettings)entityHolder.M_ScaleSettings)
					{
						try
						{
							// The old NominalSensitivity is read as the enum before the change, so
							// it can be handed to setOldComboValue if the save fails.
							NOMINAL_SENSITIVITY oldscaleSettingsType = (NOMINAL_SENSITIVITY)entityHolder.M_ScaleSettings.NominalSensitivity;
							System.Collections.ArrayList ca = (ArrayList)((MultiColumnCombo)sender).DataSource;
							lock (ca.SyncRoot)
							{
								foreach (System.Collections.DictionaryEntry entry in ca)
								{
									if (((MultiColumnCombo)sender).Text == entry.Value.ToString())
									{
										// For example, text that matches the NOMINAL_SENSITIVITY_1
										// translation gives Type1.
										NOMINAL_SENSITIVITY scaleSettingsType = (NOMINAL_SENSITIVITY)entry.Key;
										lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
										{
											lock ((ScaleSettings)entityHolder.M_ScaleSettings)
											{
												entityHolder.M_ScaleSettings.NominalSensitivity = scaleSettingsType;
												Result res = new Result(entityHolder.M_ScaleSettings);
												Result returnRes = coh.updateScaleSettings(res);
												if (returnRes.Succeed)
												{
													entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
												}
												else
												{
													MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
													setOldComboValue((MultiColumnCombo)sender, (object)oldscaleSettingsType);
												}
											}
										}
										break;
									}
								}
							}
						}
						catch (Exception ex)
						{
							if (ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// ComboBoxChanged for BridgeVoltage
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void cbBridgeVoltage_TextChanged(object sender, System.EventArgs e)
		{
			// This handler follows the same rules as the notch filter handler: programmatic
			// selections are skipped, entries are matched by translated text, and the old value is
			// restored on rejection.
			if (!isEditing)
			{
				//Make global Lock on Scalesettings
				lock((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
				{
					lock((ScaleSettings)entityHolder.M_ScaleSettings)
					{
						try
						{
							// The old BridgeVoltage is captured first, as in the other two combo
							// handlers.
							BRIDGE_VOLTAGE oldScaleSettingsType = (BRIDGE_VOLTAGE)entityHolder.M_ScaleSettings.BridgeVoltage;
							System.Collections.ArrayList ca = (ArrayList)((MultiColumnCombo)sender).DataSource;
							lock (ca.SyncRoot)
							{
								foreach (System.Collections.DictionaryEntry entry in ca)
								{
									if (((MultiColumnCombo)sender).Text == entry.Value.ToString())
									{
										// Text that matches the BRIDGE_VOLTAGE_1 translation gives
										// V5, and the BRIDGE_VOLTAGE_2 text gives V10.
										BRIDGE_VOLTAGE scaleSettingsType = (BRIDGE_VOLTAGE)entry.Key;
										lock ((ScaleSettingsList)entityHolder.M_ScaleSettingsList)
										{
											lock ((ScaleSettings)entityHolder.M_ScaleSettings)
											{
												entityHolder.M_ScaleSettings.BridgeVoltage = scaleSettingsType;
												Result res = new Result(entityHolder.M_ScaleSettings);
												Result returnRes = coh.updateScaleSettings(res);
												if (returnRes.Succeed)
												{
													entityHolder.M_ScaleSettings = (ScaleSettings)returnRes.EntityObject;
												}
												else
												{
													MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(returnRes), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
													setOldComboValue((MultiColumnCombo)sender, (object)oldScaleSettingsType);
												}
											}
										}
										break;
									}
								}
							}
						}
						catch (Exception ex)
						{
							if (ex != null && ex is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
							{
								GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
								return;
							}
							GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Invoked if event is activated from guidelegate, used to validate any activ control.
		/// </summary>
		/// <param name="type">clicked type</param>
		private void Instance_commitAnyActiveControlEvent(Lanrarex.Ixvario.UI.Util.COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
		{
			// Only requests aimed at this screen are handled. An edit still in the focused
			// settings box is saved before the caller goes on.
			if (type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.TARING_OF_SCALE)
			{
				// ActiveControl is the focused child, so nothing is saved when focus is on a combo
				// or a button. When nothing has been typed since the last save, globalTextChanged
				// is false and the call does nothing.
				if (this.ActiveControl != null && this.ActiveControl is AdvTextBox)
				{
					// Passing null event arguments is fine, because valdateText only reads the
					// sender.
					valdateText(this.ActiveControl, null, null);
				}
			}
		}


		/// <summary>
		/// Sends a mill power max-taring value for the selected scale. It works like
		/// btnMaxTaring_Click, except that the value is a double and the dry feeding plant does
		/// nothing.
		/// </summary>
		private void btnMaxTaringMill_Click(object sender, EventArgs e)
		{
			try
			{
				// The mill maximum is parsed as a double, following the current culture's decimal
				// separator. An empty box does nothing.
				if (txtMaxTaringMill.Text.Trim().Length > 0)
				{
					int scaleNo = -1;
					double inputedMaxVal = -1;
					switch (coh.Plant_type)
					{
						case PLANT_TYPE.LIQUID_MINERALS:
							scaleNo = int.Parse((string)cbScaleNo.Value);
							// txtMaxTaringMill has no KeyPress filter, so any text can be typed.
							// double.Parse accepts group separators: where the decimal separator
							// is a period, "12,5" parses as 125, and where it is a comma, as 12.5.
							// Text that is not a number throws, and the catch undoes the box.
							inputedMaxVal = double.Parse(txtMaxTaringMill.Text);
							if (scaleNo != -1)
							{
								// maxTaringMill receives the double as entered. A successful
								// Result replaces M_Scale, and setFields redraws the mill rows.
								Result res = coh.maxTaringMill(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							// The input is cleared after every attempt, whatever the outcome.
							txtMaxTaringMill.Text = "";
							break;

						case PLANT_TYPE.SINGLEPATH:
							scaleNo = int.Parse((string)cbScaleNo.Value);
							inputedMaxVal = double.Parse(txtMaxTaringMill.Text);
							if (scaleNo != -1)
							{
								Result res = coh.maxTaringMill(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							txtMaxTaringMill.Text = "";
							break;

						// The dry feeding plant has no mill section on this screen, so nothing
						// happens here.
						case PLANT_TYPE.DRY_FEEDING:
							break;

						case PLANT_TYPE.MILL:
							scaleNo = int.Parse((string)cbScaleNo.Value);
							inputedMaxVal = double.Parse(txtMaxTaringMill.Text);
							if (scaleNo != -1)
							{
								Result res = coh.maxTaringMill(scaleNo, inputedMaxVal);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							txtMaxTaringMill.Text = "";
							break;
					}
				}
			}
			catch (Exception ex)
			{
				txtMaxTaringMill.Undo();
				txtMaxTaringMill.ClearUndo();
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Zero-balances the mill power signal of the selected scale, or of scale 1 for the dry
		/// feeding plant. Which coh overload is called depends on whether txtBalancingMillPower
		/// holds any text.
		/// </summary>
		private void btnZeroBalancingMill_Click(object sender, EventArgs e)
		{
			try
			{
				switch (coh.Plant_type)
				{
					case PLANT_TYPE.LIQUID_MINERALS:
						int scaleNo = -1;
						scaleNo = int.Parse((string)cbScaleNo.Value);
						// This handler never clears txtBalancingMillPower, unlike the max-taring
						// inputs. An entered value is therefore used again on each later click
						// until the user empties the box.
						if (scaleNo != -1)
						{
							//A manually entered value is used for zero-balancing when given
							if (txtBalancingMillPower.Text.Trim().Length == 0)
							{
								Result res = coh.zeroBalancingMill(scaleNo);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							else
							{
								// Convert.ToInt32 throws on decimals or other non-integer text,
								// and the catch reports the error.
								Int32 value = Convert.ToInt32(txtBalancingMillPower.Text.Trim());
								// For example, "40" is sent as zeroBalancingMill(scaleNo, 40). A
								// value beyond Int32.MaxValue, such as "3000000000", makes
								// Convert.ToInt32 throw an OverflowException, which the catch
								// shows.
								Result res = coh.zeroBalancingMill(scaleNo, value);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
						break;

					case PLANT_TYPE.SINGLEPATH:
						int scaleNo2 = -1;
						scaleNo2 = int.Parse((string)cbScaleNo.Value);
						if (scaleNo2 != -1)
						{
							//A manually entered value is used for zero-balancing when given
							if (txtBalancingMillPower.Text.Trim().Length == 0)
							{
								Result res = coh.zeroBalancingMill(scaleNo2);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							else
							{
								Int32 value = Convert.ToInt32(txtBalancingMillPower.Text.Trim());
								Result res = coh.zeroBalancingMill(scaleNo2, value);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
						break;

					case PLANT_TYPE.DRY_FEEDING:
						//A manually entered value is used for zero-balancing when given
						if (txtBalancingMillPower.Text.Trim().Length == 0)
						{
							// The dry feeding plant always balances scale 1.
							Result res = coh.zeroBalancingMill(1);
							if (res.Succeed)
							{
								entityHolder.M_Scale = (Scale)res.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							// The dry feeding branch reads no selector and uses scale 1 in both
							// calls.
							Int32 value = Convert.ToInt32(txtBalancingMillPower.Text.Trim());
							Result res = coh.zeroBalancingMill(1, value);
							if (res.Succeed)
							{
								entityHolder.M_Scale = (Scale)res.EntityObject;
								setFields();
							}
							else
							{
								MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						
						break;

					case PLANT_TYPE.MILL:
						int scaleNo3 = -1;
						scaleNo3 = int.Parse((string)cbScaleNo.Value);
						if (scaleNo3 != -1)
						{
							//A manually entered value is used for zero-balancing when given
							if (txtBalancingMillPower.Text.Trim().Length == 0)
							{
								Result res = coh.zeroBalancingMill(scaleNo3);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							else
							{
								Int32 value = Convert.ToInt32(txtBalancingMillPower.Text.Trim());
								Result res = coh.zeroBalancingMill(scaleNo3, value);
								if (res.Succeed)
								{
									entityHolder.M_Scale = (Scale)res.EntityObject;
									setFields();
								}
								else
								{
									MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(res), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
						break;
				}
			}
			catch (Exception ex)
			{
				// As in btnZeroBalancing_Click, the sender is the button, and
				// txtBalancingMillPower keeps its text after an error.
				if (sender is AdvTextBox)
				{
					((AdvTextBox)sender).Undo();
					((AdvTextBox)sender).ClearUndo();
				}
				if (ex != null && ex is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
				{
					GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
					return;
				}
				GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Asks coh to poll the mill analog input for the selected scale. Nothing on the screen is
		/// written here; the boxes change only when setFields or an update event writes them again.
		/// </summary>
		private void btnPollMillPower_Click(object sender, EventArgs e)
		{
			try
			{
				int scaleNo = -1;
				scaleNo = int.Parse((string)cbScaleNo.Value);
				// A poll failure, including having no scale selected, is ignored without a
				// message.
				coh.pollMillAnalogIn(scaleNo);
			}
			catch (Exception)
			{
			}
		}

	}

	#endregion
}
