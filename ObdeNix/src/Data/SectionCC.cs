/*
 * Shows one feeding section at a time and sends each edited value to the server as soon as the
 * user commits it. setData adapts the layout to the plant type, attaches handlers to the shared
 * section-update and commit events, and calls initControl. initControl fills the section combo,
 * loads the chosen section into entityHolder and copies its values into the boxes. Text boxes
 * commit through validateTextBox on Enter or focus loss, working on a clone; the two status combos
 * save the shared section directly in their TextChanged handlers, and every save path holds the
 * section list and section locks. The isEditing flag blocks saves while code fills the controls,
 * globalTextChanged records whether a text edit is pending, and remote updates are posted back
 * with BeginInvoke.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Summary description for SectionCC.
    /// </summary>
    public class SectionCC : SuperCC
    {
        #region "Fields"
        /// <summary>
        /// Bottom strip docked to the bottom edge with a height of 48 px. It holds the Close button
        /// and the red info label.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its Click handler hides this control instead of disposing it, so the same instance can
        /// be shown again and set up with setData.
        /// </summary>
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Auto-sized red label with no initial text, placed in the bottom strip next to the Close
        /// button.
        /// </summary>
        private System.Windows.Forms.Label lbInfoText;
        /// <summary>
        /// Backing list for the summation unit drop-down. buildSummationUnit clears and refills
        /// this same instance on every call and binds it as the DataSource, so the combo is always
        /// bound to one list object whose entries are replaced.
        /// </summary>
        private ArrayList cbSummationUnitAL = new ArrayList();
        #endregion
        
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.GroupBox groupBox1;
        private AdvTextBox txtName;
        private System.Windows.Forms.Label lblSectionNo;
        /// <summary>
        /// Public so the hosting container can read or set the selected section. Setting its Value
        /// runs cbSection_TextChanged in the same way as a pick by the user, which loads that
        /// section unless isEditing is set.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSection;
        /// <summary>
        /// Public summation unit combo. Its text is the translated unit name, which
        /// cbSummationUnit_TextChanged maps back to a SECTION_SUMMATION_UNIT value before saving.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbSummationUnit;
        private AdvTextBox txtDailyWater;
        private System.Windows.Forms.Label lblDailyWater;
        private AdvTextBox txtMaxKg;
        private System.Windows.Forms.Label lblSummationUnit;
        private AdvTextBox txtSumWater;
        private AdvTextBox txtMinKg;
        private AdvTextBox txtPauseTimeBetweenPens;
        private System.Windows.Forms.Label lblSumAmount;
        private AdvTextBox txtSumAmount;
        private System.Windows.Forms.Label lblSumDryMatter;
        private System.Windows.Forms.Label lblSumEnergi1;
        private System.Windows.Forms.Label lblSumEnergi2;
        private System.Windows.Forms.Label lblSumCost;
        private AdvTextBox txtSumDryMatter;
        private AdvTextBox txtSumEnergi1;
        private AdvTextBox txtSumEnergi2;
        private AdvTextBox txtSumCost;
        private System.Windows.Forms.Label lblPauseTimeBetweenPens;
        private System.Windows.Forms.Label lblSumWater;
        private System.Windows.Forms.Label lblMinKg;
        private System.Windows.Forms.Label lblMaxKg;
        private AdvTextBox txtDeviationDays;
        private AdvTextBox txtDeviationSign;
        private System.Windows.Forms.Label lblDeviationDays;
        private AdvTextBox txtpenDays;
        private AdvTextBox txtCurveId;
        private AdvTextBox txtDeviationPct;
        private System.Windows.Forms.Label lblDay;
        private AdvTextBox txtDay;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblBig;
        private System.Windows.Forms.Label lblSmall;
        private System.Windows.Forms.Label lblRecipeId;
        private AdvTextBox txtWeight;
        private AdvTextBox txtBig;
        private AdvTextBox txtSmall;
        private AdvTextBox txtRecipeId;
        private System.Windows.Forms.Label lblDeviationPct;
        private System.Windows.Forms.Label lblPenDays;
        private System.Windows.Forms.Label lblCurveId;
        private System.Windows.Forms.Label lblDeviationSign;
        private AdvTextBox txtPctOfMaxDayAmount;
        private System.Windows.Forms.Label lblFixAmout;
        private AdvTextBox txtFixAmout;
        private System.Windows.Forms.Label lblSumWeight;
        private System.Windows.Forms.Label lblSumBig;
        private System.Windows.Forms.Label lblSumSmall;
        private System.Windows.Forms.Label lblFeedingAmount;
        private AdvTextBox txtSumWeight;
        private AdvTextBox txtSumBig;
        private AdvTextBox txtSumSmall;
        private AdvTextBox txtFeedingAmount;
        private System.Windows.Forms.Label lblPctOfMaxDayAmount;
        private System.Windows.Forms.Label lblValveStatus;
        /// <summary>
        /// Container for designer components. InitializeComponent never assigns it, so it stays
        /// null and Dispose has to check for that.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblGroupId;
        private AdvTextBox txtGroupId;
        private System.Windows.Forms.Label lblSumRawProtein;
        private AdvTextBox txtRawProtein;
        private System.Windows.Forms.Label lblSumPhosphorus;
        private AdvTextBox txtSumPhosphorus;
        private System.Windows.Forms.Label lblSumNitrogen;
        private AdvTextBox txtSumNitrogen;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblPenSettings;
        private System.Windows.Forms.Label lblPenData;
        private System.Windows.Forms.Label lblSectionSum;
        /// <summary>
        /// Public valve status combo. buildValveStatus fills it with a list of translated statuses
        /// that depends on the plant type.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbValveStatus;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblCurrentTemp;
        private System.Windows.Forms.Label lblCurrentWaterUsage;
        private AdvTextBox txtCurrentWaterUsage;
        private AdvTextBox txtCurrentTemp;
        private System.Windows.Forms.Label gbWaterTempSettings;
        /// <summary>
        /// True while code, not the user, changes combo values, so the combo TextChanged handlers
        /// return at once and send nothing. initControl, cbSection_TextChanged and buildGridInvoker
        /// set it and clear it in their finally blocks.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// Holds outlet id, light time and overflow sensor distance. setData hides it on every call
        /// and shows it again only in the SILO branch.
        /// </summary>
        private System.Windows.Forms.Panel pnlSectionSettings;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label lblDistanceInDiscsToOverflowSensor;
        private AdvTextBox txtLightTime;
        private System.Windows.Forms.Label lblOutletId;
        private System.Windows.Forms.Label lblLightTime;
        private AdvTextBox txtOutletId;
        private AdvTextBox txtDistanceInDiscsToOverflowSensor;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblSectionSettings;
        /// <summary>
        /// Every TextChanged on a wired box sets it, and each reload and each commit attempt clears
        /// it. validateTextBox therefore sends only when some text has changed since the last
        /// reload or commit.
        /// </summary>
        private bool globalTextChanged;
        /// <summary>
        /// Characters the deviation sign box accepts. The constructor fills it once, and
        /// txtDeviationSign_KeyPress checks each key against it with Contains.
        /// </summary>
        protected ArrayList allowedKeyPressForDeviationSign = new ArrayList();

        /// <summary>
        /// Description for Constructor.
        /// </summary>
        public SectionCC()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Assigned after InitializeComponent, which sets Tag to an empty string. In the
            // reverse order the designer value would overwrite this one.
            Tag = "P_sectioncc";
            // The key list has to be filled before the control can get input, because the
            // deviation sign KeyPress handler reads it on every key.
            buildAllowedKeyPressForDeviationSignAL();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Dispose of the components.
            if (disposing)
            {
                // components is left null by InitializeComponent, so without this check Dispose
                // would throw a NullReferenceException.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base dispose runs whether disposing is true or false, so the base class releases
            // its own resources on both paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout cbSection_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbSummationUnit_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout cbValveStatus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbInfoText = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtCurrentTemp = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtCurrentWaterUsage = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblCurrentTemp = new System.Windows.Forms.Label();
            this.lblCurrentWaterUsage = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.gbWaterTempSettings = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblPenSettings = new System.Windows.Forms.Label();
            this.cbSummationUnit = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblPauseTimeBetweenPens = new System.Windows.Forms.Label();
            this.txtMaxKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSummationUnit = new System.Windows.Forms.Label();
            this.lblMinKg = new System.Windows.Forms.Label();
            this.lblMaxKg = new System.Windows.Forms.Label();
            this.txtMinKg = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtPauseTimeBetweenPens = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.pnlSectionSettings = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lblSectionSettings = new System.Windows.Forms.Label();
            this.lblDistanceInDiscsToOverflowSensor = new System.Windows.Forms.Label();
            this.txtLightTime = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblOutletId = new System.Windows.Forms.Label();
            this.lblLightTime = new System.Windows.Forms.Label();
            this.txtOutletId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtDistanceInDiscsToOverflowSensor = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblPenData = new System.Windows.Forms.Label();
            this.lblRecipeId = new System.Windows.Forms.Label();
            this.txtWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtPctOfMaxDayAmount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtBig = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSmall = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblValveStatus = new System.Windows.Forms.Label();
            this.txtRecipeId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblCurveId = new System.Windows.Forms.Label();
            this.txtCurveId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblPctOfMaxDayAmount = new System.Windows.Forms.Label();
            this.lblPenDays = new System.Windows.Forms.Label();
            this.txtDeviationPct = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtDay = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDeviationDays = new System.Windows.Forms.Label();
            this.txtDeviationSign = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtpenDays = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtDeviationDays = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblGroupId = new System.Windows.Forms.Label();
            this.txtGroupId = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblDeviationSign = new System.Windows.Forms.Label();
            this.txtFixAmout = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblFixAmout = new System.Windows.Forms.Label();
            this.lblDeviationPct = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblBig = new System.Windows.Forms.Label();
            this.lblSmall = new System.Windows.Forms.Label();
            this.cbValveStatus = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblSectionSum = new System.Windows.Forms.Label();
            this.txtDailyWater = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumWeight = new System.Windows.Forms.Label();
            this.lblDailyWater = new System.Windows.Forms.Label();
            this.lblSumSmall = new System.Windows.Forms.Label();
            this.txtSumAmount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumDryMatter = new System.Windows.Forms.Label();
            this.lblSumEnergi1 = new System.Windows.Forms.Label();
            this.lblSumEnergi2 = new System.Windows.Forms.Label();
            this.lblSumCost = new System.Windows.Forms.Label();
            this.lblFeedingAmount = new System.Windows.Forms.Label();
            this.txtSumDryMatter = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtRawProtein = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSumCost = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumRawProtein = new System.Windows.Forms.Label();
            this.txtSumEnergi1 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumBig = new System.Windows.Forms.Label();
            this.txtSumWeight = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSumEnergi2 = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtFeedingAmount = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSumPhosphorus = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumNitrogen = new System.Windows.Forms.Label();
            this.lblSumAmount = new System.Windows.Forms.Label();
            this.txtSumBig = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSumNitrogen = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtSumSmall = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumWater = new System.Windows.Forms.Label();
            this.txtSumWater = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSumPhosphorus = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblSectionNo = new System.Windows.Forms.Label();
            this.cbSection = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlSectionSettings.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lbInfoText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 48);
            this.panel1.TabIndex = 4;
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
            // lbInfoText
            // 
            this.lbInfoText.AutoSize = true;
            this.lbInfoText.ForeColor = System.Drawing.Color.Red;
            this.lbInfoText.Location = new System.Drawing.Point(8, 8);
            this.lbInfoText.Name = "lbInfoText";
            this.lbInfoText.Size = new System.Drawing.Size(0, 16);
            this.lbInfoText.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 464);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.panel11);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel12);
            this.panel3.Controls.Add(this.panel10);
            this.panel3.Controls.Add(this.pnlTop);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(990, 464);
            this.panel3.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel5);
            this.panel11.Controls.Add(this.panel4);
            this.panel11.Controls.Add(this.pnlSectionSettings);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(624, 48);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(366, 416);
            this.panel11.TabIndex = 54;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.txtCurrentTemp);
            this.panel5.Controls.Add(this.txtCurrentWaterUsage);
            this.panel5.Controls.Add(this.lblCurrentTemp);
            this.panel5.Controls.Add(this.lblCurrentWaterUsage);
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 280);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(366, 136);
            this.panel5.TabIndex = 52;
            // 
            // txtCurrentTemp
            // 
            this.txtCurrentTemp.Cursor = System.Windows.Forms.Cursors.No;
            this.txtCurrentTemp.Location = new System.Drawing.Point(224, 56);
            this.txtCurrentTemp.MaxLength = 12;
            this.txtCurrentTemp.Name = "txtCurrentTemp";
            this.txtCurrentTemp.ReadOnly = true;
            this.txtCurrentTemp.Size = new System.Drawing.Size(120, 20);
            this.txtCurrentTemp.TabIndex = 87;
            this.txtCurrentTemp.TabStop = false;
            this.txtCurrentTemp.Text = "";
            this.txtCurrentTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurrentWaterUsage
            // 
            this.txtCurrentWaterUsage.Location = new System.Drawing.Point(224, 32);
            this.txtCurrentWaterUsage.MaxLength = 12;
            this.txtCurrentWaterUsage.Name = "txtCurrentWaterUsage";
            this.txtCurrentWaterUsage.ReadOnly = true;
            this.txtCurrentWaterUsage.Size = new System.Drawing.Size(120, 20);
            this.txtCurrentWaterUsage.TabIndex = 86;
            this.txtCurrentWaterUsage.TabStop = false;
            this.txtCurrentWaterUsage.Text = "";
            this.txtCurrentWaterUsage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentWaterUsage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtCurrentWaterUsage.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtCurrentWaterUsage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtCurrentWaterUsage.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblCurrentTemp
            // 
            this.lblCurrentTemp.AutoSize = true;
            this.lblCurrentTemp.Location = new System.Drawing.Point(8, 56);
            this.lblCurrentTemp.Name = "lblCurrentTemp";
            this.lblCurrentTemp.Size = new System.Drawing.Size(73, 16);
            this.lblCurrentTemp.TabIndex = 84;
            this.lblCurrentTemp.Text = "Current temp.";
            // 
            // lblCurrentWaterUsage
            // 
            this.lblCurrentWaterUsage.AutoSize = true;
            this.lblCurrentWaterUsage.Location = new System.Drawing.Point(8, 32);
            this.lblCurrentWaterUsage.Name = "lblCurrentWaterUsage";
            this.lblCurrentWaterUsage.Size = new System.Drawing.Size(107, 16);
            this.lblCurrentWaterUsage.TabIndex = 85;
            this.lblCurrentWaterUsage.Text = "Current water usage";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.gbWaterTempSettings);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(364, 16);
            this.panel9.TabIndex = 0;
            // 
            // gbWaterTempSettings
            // 
            this.gbWaterTempSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbWaterTempSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWaterTempSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gbWaterTempSettings.Location = new System.Drawing.Point(0, 0);
            this.gbWaterTempSettings.Name = "gbWaterTempSettings";
            this.gbWaterTempSettings.Size = new System.Drawing.Size(364, 16);
            this.gbWaterTempSettings.TabIndex = 1;
            this.gbWaterTempSettings.Text = "Water / Temperature";
            this.gbWaterTempSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Controls.Add(this.cbSummationUnit);
            this.panel4.Controls.Add(this.lblPauseTimeBetweenPens);
            this.panel4.Controls.Add(this.txtMaxKg);
            this.panel4.Controls.Add(this.lblSummationUnit);
            this.panel4.Controls.Add(this.lblMinKg);
            this.panel4.Controls.Add(this.lblMaxKg);
            this.panel4.Controls.Add(this.txtMinKg);
            this.panel4.Controls.Add(this.txtPauseTimeBetweenPens);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 128);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(366, 152);
            this.panel4.TabIndex = 11;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel8.Controls.Add(this.lblPenSettings);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(364, 16);
            this.panel8.TabIndex = 51;
            // 
            // lblPenSettings
            // 
            this.lblPenSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPenSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPenSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPenSettings.Location = new System.Drawing.Point(0, 0);
            this.lblPenSettings.Name = "lblPenSettings";
            this.lblPenSettings.Size = new System.Drawing.Size(364, 16);
            this.lblPenSettings.TabIndex = 0;
            this.lblPenSettings.Text = "Pen settings";
            this.lblPenSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSummationUnit
            // 
            this.cbSummationUnit.BackColor = System.Drawing.SystemColors.Window;
            this.cbSummationUnit.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbSummationUnit.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbSummationUnit_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<BackColor>Info</BackColor><AllowEdit>False</AllowEdit><ColumnHeaders>False</Col" +
                "umnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</Gr" +
                "oupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbSummationUnit.DesignTimeLayout = cbSummationUnit_DesignTimeLayout;
            this.cbSummationUnit.DisplayMember = "";
            this.cbSummationUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSummationUnit.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbSummationUnit.Location = new System.Drawing.Point(224, 80);
            this.cbSummationUnit.Name = "cbSummationUnit";
            this.cbSummationUnit.Size = new System.Drawing.Size(120, 20);
            this.cbSummationUnit.TabIndex = 2;
            this.cbSummationUnit.ValueMember = "";
            this.cbSummationUnit.TextChanged += new System.EventHandler(this.cbSummationUnit_TextChanged);
            // 
            // lblPauseTimeBetweenPens
            // 
            this.lblPauseTimeBetweenPens.AutoSize = true;
            this.lblPauseTimeBetweenPens.Location = new System.Drawing.Point(8, 106);
            this.lblPauseTimeBetweenPens.Name = "lblPauseTimeBetweenPens";
            this.lblPauseTimeBetweenPens.Size = new System.Drawing.Size(134, 16);
            this.lblPauseTimeBetweenPens.TabIndex = 32;
            this.lblPauseTimeBetweenPens.Text = "Pause time between pens";
            // 
            // txtMaxKg
            // 
            this.txtMaxKg.Location = new System.Drawing.Point(224, 56);
            this.txtMaxKg.MaxLength = 8;
            this.txtMaxKg.Name = "txtMaxKg";
            this.txtMaxKg.Size = new System.Drawing.Size(120, 20);
            this.txtMaxKg.TabIndex = 1;
            this.txtMaxKg.Text = "";
            this.txtMaxKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtMaxKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtMaxKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtMaxKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSummationUnit
            // 
            this.lblSummationUnit.AutoSize = true;
            this.lblSummationUnit.Location = new System.Drawing.Point(8, 83);
            this.lblSummationUnit.Name = "lblSummationUnit";
            this.lblSummationUnit.Size = new System.Drawing.Size(83, 16);
            this.lblSummationUnit.TabIndex = 49;
            this.lblSummationUnit.Text = "Summation unit";
            // 
            // lblMinKg
            // 
            this.lblMinKg.AutoSize = true;
            this.lblMinKg.Location = new System.Drawing.Point(8, 34);
            this.lblMinKg.Name = "lblMinKg";
            this.lblMinKg.Size = new System.Drawing.Size(67, 16);
            this.lblMinKg.TabIndex = 42;
            this.lblMinKg.Text = "Minimum Kg";
            // 
            // lblMaxKg
            // 
            this.lblMaxKg.AutoSize = true;
            this.lblMaxKg.Location = new System.Drawing.Point(8, 59);
            this.lblMaxKg.Name = "lblMaxKg";
            this.lblMaxKg.Size = new System.Drawing.Size(70, 16);
            this.lblMaxKg.TabIndex = 37;
            this.lblMaxKg.Text = "Maximum Kg";
            // 
            // txtMinKg
            // 
            this.txtMinKg.Location = new System.Drawing.Point(224, 32);
            this.txtMinKg.MaxLength = 7;
            this.txtMinKg.Name = "txtMinKg";
            this.txtMinKg.Size = new System.Drawing.Size(120, 20);
            this.txtMinKg.TabIndex = 0;
            this.txtMinKg.Text = "";
            this.txtMinKg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinKg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtMinKg.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtMinKg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtMinKg.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtPauseTimeBetweenPens
            // 
            this.txtPauseTimeBetweenPens.Location = new System.Drawing.Point(224, 104);
            this.txtPauseTimeBetweenPens.MaxLength = 2;
            this.txtPauseTimeBetweenPens.Name = "txtPauseTimeBetweenPens";
            this.txtPauseTimeBetweenPens.Size = new System.Drawing.Size(120, 20);
            this.txtPauseTimeBetweenPens.TabIndex = 3;
            this.txtPauseTimeBetweenPens.Text = "";
            this.txtPauseTimeBetweenPens.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPauseTimeBetweenPens.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtPauseTimeBetweenPens.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtPauseTimeBetweenPens.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtPauseTimeBetweenPens.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // pnlSectionSettings
            // 
            this.pnlSectionSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSectionSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSectionSettings.Controls.Add(this.panel14);
            this.pnlSectionSettings.Controls.Add(this.lblDistanceInDiscsToOverflowSensor);
            this.pnlSectionSettings.Controls.Add(this.txtLightTime);
            this.pnlSectionSettings.Controls.Add(this.lblOutletId);
            this.pnlSectionSettings.Controls.Add(this.lblLightTime);
            this.pnlSectionSettings.Controls.Add(this.txtOutletId);
            this.pnlSectionSettings.Controls.Add(this.txtDistanceInDiscsToOverflowSensor);
            this.pnlSectionSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSectionSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlSectionSettings.Name = "pnlSectionSettings";
            this.pnlSectionSettings.Size = new System.Drawing.Size(366, 128);
            this.pnlSectionSettings.TabIndex = 53;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel14.Controls.Add(this.lblSectionSettings);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(364, 16);
            this.panel14.TabIndex = 51;
            // 
            // lblSectionSettings
            // 
            this.lblSectionSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSectionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSectionSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSectionSettings.Location = new System.Drawing.Point(0, 0);
            this.lblSectionSettings.Name = "lblSectionSettings";
            this.lblSectionSettings.Size = new System.Drawing.Size(364, 16);
            this.lblSectionSettings.TabIndex = 0;
            this.lblSectionSettings.Text = "Section settings";
            this.lblSectionSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDistanceInDiscsToOverflowSensor
            // 
            this.lblDistanceInDiscsToOverflowSensor.AutoSize = true;
            this.lblDistanceInDiscsToOverflowSensor.Location = new System.Drawing.Point(8, 80);
            this.lblDistanceInDiscsToOverflowSensor.Name = "lblDistanceInDiscsToOverflowSensor";
            this.lblDistanceInDiscsToOverflowSensor.Size = new System.Drawing.Size(140, 16);
            this.lblDistanceInDiscsToOverflowSensor.TabIndex = 32;
            this.lblDistanceInDiscsToOverflowSensor.Text = "Distance to overflowsensor";
            // 
            // txtLightTime
            // 
            this.txtLightTime.Location = new System.Drawing.Point(224, 56);
            this.txtLightTime.MaxLength = 8;
            this.txtLightTime.Name = "txtLightTime";
            this.txtLightTime.Size = new System.Drawing.Size(120, 20);
            this.txtLightTime.TabIndex = 1;
            this.txtLightTime.Text = "";
            this.txtLightTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLightTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtLightTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtLightTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtLightTime.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblOutletId
            // 
            this.lblOutletId.AutoSize = true;
            this.lblOutletId.Location = new System.Drawing.Point(8, 34);
            this.lblOutletId.Name = "lblOutletId";
            this.lblOutletId.Size = new System.Drawing.Size(46, 16);
            this.lblOutletId.TabIndex = 42;
            this.lblOutletId.Text = "Outlet id";
            // 
            // lblLightTime
            // 
            this.lblLightTime.AutoSize = true;
            this.lblLightTime.Location = new System.Drawing.Point(8, 59);
            this.lblLightTime.Name = "lblLightTime";
            this.lblLightTime.Size = new System.Drawing.Size(53, 16);
            this.lblLightTime.TabIndex = 37;
            this.lblLightTime.Text = "Light time";
            // 
            // txtOutletId
            // 
            this.txtOutletId.Location = new System.Drawing.Point(224, 32);
            this.txtOutletId.MaxLength = 7;
            this.txtOutletId.Name = "txtOutletId";
            this.txtOutletId.Size = new System.Drawing.Size(120, 20);
            this.txtOutletId.TabIndex = 0;
            this.txtOutletId.Text = "";
            this.txtOutletId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutletId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtOutletId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtOutletId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtOutletId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtDistanceInDiscsToOverflowSensor
            // 
            this.txtDistanceInDiscsToOverflowSensor.Location = new System.Drawing.Point(224, 80);
            this.txtDistanceInDiscsToOverflowSensor.MaxLength = 5;
            this.txtDistanceInDiscsToOverflowSensor.Name = "txtDistanceInDiscsToOverflowSensor";
            this.txtDistanceInDiscsToOverflowSensor.Size = new System.Drawing.Size(120, 20);
            this.txtDistanceInDiscsToOverflowSensor.TabIndex = 3;
            this.txtDistanceInDiscsToOverflowSensor.Text = "";
            this.txtDistanceInDiscsToOverflowSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistanceInDiscsToOverflowSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtDistanceInDiscsToOverflowSensor.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDistanceInDiscsToOverflowSensor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDistanceInDiscsToOverflowSensor.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.lblRecipeId);
            this.panel6.Controls.Add(this.txtWeight);
            this.panel6.Controls.Add(this.txtPctOfMaxDayAmount);
            this.panel6.Controls.Add(this.txtBig);
            this.panel6.Controls.Add(this.txtSmall);
            this.panel6.Controls.Add(this.lblValveStatus);
            this.panel6.Controls.Add(this.txtRecipeId);
            this.panel6.Controls.Add(this.lblDay);
            this.panel6.Controls.Add(this.lblCurveId);
            this.panel6.Controls.Add(this.txtCurveId);
            this.panel6.Controls.Add(this.lblPctOfMaxDayAmount);
            this.panel6.Controls.Add(this.lblPenDays);
            this.panel6.Controls.Add(this.txtDeviationPct);
            this.panel6.Controls.Add(this.txtDay);
            this.panel6.Controls.Add(this.lblDeviationDays);
            this.panel6.Controls.Add(this.txtDeviationSign);
            this.panel6.Controls.Add(this.txtpenDays);
            this.panel6.Controls.Add(this.txtDeviationDays);
            this.panel6.Controls.Add(this.lblGroupId);
            this.panel6.Controls.Add(this.txtGroupId);
            this.panel6.Controls.Add(this.lblDeviationSign);
            this.panel6.Controls.Add(this.txtFixAmout);
            this.panel6.Controls.Add(this.lblFixAmout);
            this.panel6.Controls.Add(this.lblDeviationPct);
            this.panel6.Controls.Add(this.lblWeight);
            this.panel6.Controls.Add(this.lblBig);
            this.panel6.Controls.Add(this.lblSmall);
            this.panel6.Controls.Add(this.cbValveStatus);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(312, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(312, 416);
            this.panel6.TabIndex = 10;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel7.Controls.Add(this.lblPenData);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(310, 16);
            this.panel7.TabIndex = 89;
            // 
            // lblPenData
            // 
            this.lblPenData.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPenData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPenData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPenData.Location = new System.Drawing.Point(0, 0);
            this.lblPenData.Name = "lblPenData";
            this.lblPenData.Size = new System.Drawing.Size(310, 16);
            this.lblPenData.TabIndex = 0;
            this.lblPenData.Text = "Pen data";
            this.lblPenData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecipeId
            // 
            this.lblRecipeId.AutoSize = true;
            this.lblRecipeId.Location = new System.Drawing.Point(8, 154);
            this.lblRecipeId.Name = "lblRecipeId";
            this.lblRecipeId.Size = new System.Drawing.Size(51, 16);
            this.lblRecipeId.TabIndex = 67;
            this.lblRecipeId.Text = "Recipe id";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(152, 80);
            this.txtWeight.MaxLength = 4;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(120, 20);
            this.txtWeight.TabIndex = 2;
            this.txtWeight.Text = "";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtWeight.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtPctOfMaxDayAmount
            // 
            this.txtPctOfMaxDayAmount.Location = new System.Drawing.Point(152, 320);
            this.txtPctOfMaxDayAmount.MaxLength = 4;
            this.txtPctOfMaxDayAmount.Name = "txtPctOfMaxDayAmount";
            this.txtPctOfMaxDayAmount.Size = new System.Drawing.Size(120, 20);
            this.txtPctOfMaxDayAmount.TabIndex = 12;
            this.txtPctOfMaxDayAmount.Text = "";
            this.txtPctOfMaxDayAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPctOfMaxDayAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtPctOfMaxDayAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtPctOfMaxDayAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtPctOfMaxDayAmount.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtBig
            // 
            this.txtBig.Location = new System.Drawing.Point(152, 104);
            this.txtBig.MaxLength = 1;
            this.txtBig.Name = "txtBig";
            this.txtBig.Size = new System.Drawing.Size(120, 20);
            this.txtBig.TabIndex = 3;
            this.txtBig.Text = "";
            this.txtBig.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtBig.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtBig.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtBig.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtSmall
            // 
            this.txtSmall.Location = new System.Drawing.Point(152, 128);
            this.txtSmall.MaxLength = 4;
            this.txtSmall.Name = "txtSmall";
            this.txtSmall.Size = new System.Drawing.Size(120, 20);
            this.txtSmall.TabIndex = 4;
            this.txtSmall.Text = "";
            this.txtSmall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSmall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSmall.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSmall.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblValveStatus
            // 
            this.lblValveStatus.AutoSize = true;
            this.lblValveStatus.Location = new System.Drawing.Point(8, 346);
            this.lblValveStatus.Name = "lblValveStatus";
            this.lblValveStatus.Size = new System.Drawing.Size(66, 16);
            this.lblValveStatus.TabIndex = 82;
            this.lblValveStatus.Text = "Valve status";
            // 
            // txtRecipeId
            // 
            this.txtRecipeId.Location = new System.Drawing.Point(152, 152);
            this.txtRecipeId.MaxLength = 2;
            this.txtRecipeId.Name = "txtRecipeId";
            this.txtRecipeId.Size = new System.Drawing.Size(120, 20);
            this.txtRecipeId.TabIndex = 5;
            this.txtRecipeId.Text = "";
            this.txtRecipeId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecipeId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtRecipeId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtRecipeId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtRecipeId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(8, 59);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(24, 16);
            this.lblDay.TabIndex = 57;
            this.lblDay.Text = "Day";
            // 
            // lblCurveId
            // 
            this.lblCurveId.AutoSize = true;
            this.lblCurveId.Location = new System.Drawing.Point(8, 178);
            this.lblCurveId.Name = "lblCurveId";
            this.lblCurveId.Size = new System.Drawing.Size(46, 16);
            this.lblCurveId.TabIndex = 65;
            this.lblCurveId.Text = "Curve id";
            // 
            // txtCurveId
            // 
            this.txtCurveId.Location = new System.Drawing.Point(152, 176);
            this.txtCurveId.MaxLength = 2;
            this.txtCurveId.Name = "txtCurveId";
            this.txtCurveId.Size = new System.Drawing.Size(120, 20);
            this.txtCurveId.TabIndex = 6;
            this.txtCurveId.Text = "";
            this.txtCurveId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurveId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtCurveId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtCurveId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtCurveId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblPctOfMaxDayAmount
            // 
            this.lblPctOfMaxDayAmount.AutoSize = true;
            this.lblPctOfMaxDayAmount.Location = new System.Drawing.Point(8, 322);
            this.lblPctOfMaxDayAmount.Name = "lblPctOfMaxDayAmount";
            this.lblPctOfMaxDayAmount.Size = new System.Drawing.Size(141, 16);
            this.lblPctOfMaxDayAmount.TabIndex = 87;
            this.lblPctOfMaxDayAmount.Text = "% of maximum day amount";
            // 
            // lblPenDays
            // 
            this.lblPenDays.AutoSize = true;
            this.lblPenDays.Location = new System.Drawing.Point(8, 275);
            this.lblPenDays.Name = "lblPenDays";
            this.lblPenDays.Size = new System.Drawing.Size(51, 16);
            this.lblPenDays.TabIndex = 56;
            this.lblPenDays.Text = "Pen days";
            // 
            // txtDeviationPct
            // 
            this.txtDeviationPct.Location = new System.Drawing.Point(152, 248);
            this.txtDeviationPct.MaxLength = 2;
            this.txtDeviationPct.Name = "txtDeviationPct";
            this.txtDeviationPct.Size = new System.Drawing.Size(120, 20);
            this.txtDeviationPct.TabIndex = 9;
            this.txtDeviationPct.Text = "";
            this.txtDeviationPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationPct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtDeviationPct.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDeviationPct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDeviationPct.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtDay
            // 
            this.txtDay.BackColor = System.Drawing.SystemColors.Window;
            this.txtDay.Location = new System.Drawing.Point(152, 56);
            this.txtDay.MaxLength = 3;
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(120, 20);
            this.txtDay.TabIndex = 1;
            this.txtDay.Text = "";
            this.txtDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtDay.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDay.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblDeviationDays
            // 
            this.lblDeviationDays.AutoSize = true;
            this.lblDeviationDays.Location = new System.Drawing.Point(8, 226);
            this.lblDeviationDays.Name = "lblDeviationDays";
            this.lblDeviationDays.Size = new System.Drawing.Size(78, 16);
            this.lblDeviationDays.TabIndex = 72;
            this.lblDeviationDays.Text = "Deviation days";
            // 
            // txtDeviationSign
            // 
            this.txtDeviationSign.Location = new System.Drawing.Point(152, 200);
            this.txtDeviationSign.MaxLength = 1;
            this.txtDeviationSign.Name = "txtDeviationSign";
            this.txtDeviationSign.Size = new System.Drawing.Size(120, 20);
            this.txtDeviationSign.TabIndex = 7;
            this.txtDeviationSign.Text = "";
            this.txtDeviationSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationSign.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviationSign_KeyPress);
            this.txtDeviationSign.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDeviationSign.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDeviationSign.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtpenDays
            // 
            this.txtpenDays.Location = new System.Drawing.Point(152, 272);
            this.txtpenDays.MaxLength = 3;
            this.txtpenDays.Name = "txtpenDays";
            this.txtpenDays.Size = new System.Drawing.Size(120, 20);
            this.txtpenDays.TabIndex = 10;
            this.txtpenDays.Text = "";
            this.txtpenDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtpenDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtpenDays.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtpenDays.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtpenDays.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtDeviationDays
            // 
            this.txtDeviationDays.Location = new System.Drawing.Point(152, 224);
            this.txtDeviationDays.MaxLength = 1;
            this.txtDeviationDays.Name = "txtDeviationDays";
            this.txtDeviationDays.Size = new System.Drawing.Size(120, 20);
            this.txtDeviationDays.TabIndex = 8;
            this.txtDeviationDays.Text = "";
            this.txtDeviationDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeviationDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtDeviationDays.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDeviationDays.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDeviationDays.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblGroupId
            // 
            this.lblGroupId.AutoSize = true;
            this.lblGroupId.Location = new System.Drawing.Point(8, 34);
            this.lblGroupId.Name = "lblGroupId";
            this.lblGroupId.Size = new System.Drawing.Size(54, 16);
            this.lblGroupId.TabIndex = 81;
            this.lblGroupId.Text = "Group no.";
            // 
            // txtGroupId
            // 
            this.txtGroupId.BackColor = System.Drawing.SystemColors.Window;
            this.txtGroupId.Location = new System.Drawing.Point(152, 32);
            this.txtGroupId.MaxLength = 3;
            this.txtGroupId.Name = "txtGroupId";
            this.txtGroupId.Size = new System.Drawing.Size(120, 20);
            this.txtGroupId.TabIndex = 0;
            this.txtGroupId.Text = "";
            this.txtGroupId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGroupId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtGroupId.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtGroupId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtGroupId.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblDeviationSign
            // 
            this.lblDeviationSign.AutoSize = true;
            this.lblDeviationSign.Location = new System.Drawing.Point(8, 202);
            this.lblDeviationSign.Name = "lblDeviationSign";
            this.lblDeviationSign.Size = new System.Drawing.Size(75, 16);
            this.lblDeviationSign.TabIndex = 60;
            this.lblDeviationSign.Text = "Deviation sign";
            // 
            // txtFixAmout
            // 
            this.txtFixAmout.Location = new System.Drawing.Point(152, 296);
            this.txtFixAmout.MaxLength = 6;
            this.txtFixAmout.Name = "txtFixAmout";
            this.txtFixAmout.Size = new System.Drawing.Size(120, 20);
            this.txtFixAmout.TabIndex = 11;
            this.txtFixAmout.Text = "";
            this.txtFixAmout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFixAmout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtFixAmout.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtFixAmout.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtFixAmout.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblFixAmout
            // 
            this.lblFixAmout.AutoSize = true;
            this.lblFixAmout.Location = new System.Drawing.Point(8, 298);
            this.lblFixAmout.Name = "lblFixAmout";
            this.lblFixAmout.Size = new System.Drawing.Size(54, 16);
            this.lblFixAmout.TabIndex = 79;
            this.lblFixAmout.Text = "Fix amout";
            // 
            // lblDeviationPct
            // 
            this.lblDeviationPct.AutoSize = true;
            this.lblDeviationPct.Location = new System.Drawing.Point(8, 251);
            this.lblDeviationPct.Name = "lblDeviationPct";
            this.lblDeviationPct.Size = new System.Drawing.Size(65, 16);
            this.lblDeviationPct.TabIndex = 55;
            this.lblDeviationPct.Text = "Deviation %";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(8, 83);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(39, 16);
            this.lblWeight.TabIndex = 59;
            this.lblWeight.Text = "Weight";
            // 
            // lblBig
            // 
            this.lblBig.AutoSize = true;
            this.lblBig.Location = new System.Drawing.Point(8, 106);
            this.lblBig.Name = "lblBig";
            this.lblBig.Size = new System.Drawing.Size(21, 16);
            this.lblBig.TabIndex = 62;
            this.lblBig.Text = "Big";
            // 
            // lblSmall
            // 
            this.lblSmall.AutoSize = true;
            this.lblSmall.Location = new System.Drawing.Point(8, 130);
            this.lblSmall.Name = "lblSmall";
            this.lblSmall.Size = new System.Drawing.Size(33, 16);
            this.lblSmall.TabIndex = 64;
            this.lblSmall.Text = "Small";
            // 
            // cbValveStatus
            // 
            this.cbValveStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cbValveStatus.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbValveStatus.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbValveStatus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<BackColor>Info</BackColor><AllowEdit>False</AllowEdit><ColumnHeaders>False</Col" +
                "umnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</Gr" +
                "oupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
            this.cbValveStatus.DesignTimeLayout = cbValveStatus_DesignTimeLayout;
            this.cbValveStatus.DisplayMember = "";
            this.cbValveStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbValveStatus.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbValveStatus.Location = new System.Drawing.Point(152, 344);
            this.cbValveStatus.Name = "cbValveStatus";
            this.cbValveStatus.Size = new System.Drawing.Size(120, 20);
            this.cbValveStatus.TabIndex = 13;
            this.cbValveStatus.ValueMember = "";
            this.cbValveStatus.TextChanged += new System.EventHandler(this.cbValveStatus_TextChanged);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Controls.Add(this.txtDailyWater);
            this.panel12.Controls.Add(this.lblSumWeight);
            this.panel12.Controls.Add(this.lblDailyWater);
            this.panel12.Controls.Add(this.lblSumSmall);
            this.panel12.Controls.Add(this.txtSumAmount);
            this.panel12.Controls.Add(this.lblSumDryMatter);
            this.panel12.Controls.Add(this.lblSumEnergi1);
            this.panel12.Controls.Add(this.lblSumEnergi2);
            this.panel12.Controls.Add(this.lblSumCost);
            this.panel12.Controls.Add(this.lblFeedingAmount);
            this.panel12.Controls.Add(this.txtSumDryMatter);
            this.panel12.Controls.Add(this.txtRawProtein);
            this.panel12.Controls.Add(this.txtSumCost);
            this.panel12.Controls.Add(this.lblSumRawProtein);
            this.panel12.Controls.Add(this.txtSumEnergi1);
            this.panel12.Controls.Add(this.lblSumBig);
            this.panel12.Controls.Add(this.txtSumWeight);
            this.panel12.Controls.Add(this.txtSumEnergi2);
            this.panel12.Controls.Add(this.txtFeedingAmount);
            this.panel12.Controls.Add(this.txtSumPhosphorus);
            this.panel12.Controls.Add(this.lblSumNitrogen);
            this.panel12.Controls.Add(this.lblSumAmount);
            this.panel12.Controls.Add(this.txtSumBig);
            this.panel12.Controls.Add(this.txtSumNitrogen);
            this.panel12.Controls.Add(this.txtSumSmall);
            this.panel12.Controls.Add(this.lblSumWater);
            this.panel12.Controls.Add(this.txtSumWater);
            this.panel12.Controls.Add(this.lblSumPhosphorus);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 48);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(312, 416);
            this.panel12.TabIndex = 9;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel13.Controls.Add(this.lblSectionSum);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(310, 16);
            this.panel13.TabIndex = 97;
            // 
            // lblSectionSum
            // 
            this.lblSectionSum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSectionSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSectionSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSectionSum.Location = new System.Drawing.Point(0, 0);
            this.lblSectionSum.Name = "lblSectionSum";
            this.lblSectionSum.Size = new System.Drawing.Size(310, 16);
            this.lblSectionSum.TabIndex = 0;
            this.lblSectionSum.Text = "Section sum";
            this.lblSectionSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDailyWater
            // 
            this.txtDailyWater.Location = new System.Drawing.Point(152, 224);
            this.txtDailyWater.MaxLength = 9;
            this.txtDailyWater.Name = "txtDailyWater";
            this.txtDailyWater.Size = new System.Drawing.Size(120, 20);
            this.txtDailyWater.TabIndex = 8;
            this.txtDailyWater.Text = "";
            this.txtDailyWater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDailyWater.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtDailyWater.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtDailyWater.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtDailyWater.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumWeight
            // 
            this.lblSumWeight.AutoSize = true;
            this.lblSumWeight.Location = new System.Drawing.Point(8, 275);
            this.lblSumWeight.Name = "lblSumWeight";
            this.lblSumWeight.Size = new System.Drawing.Size(63, 16);
            this.lblSumWeight.TabIndex = 81;
            this.lblSumWeight.Text = "Sum weight";
            // 
            // lblDailyWater
            // 
            this.lblDailyWater.AutoSize = true;
            this.lblDailyWater.Location = new System.Drawing.Point(8, 226);
            this.lblDailyWater.Name = "lblDailyWater";
            this.lblDailyWater.Size = new System.Drawing.Size(60, 16);
            this.lblDailyWater.TabIndex = 52;
            this.lblDailyWater.Text = "Daily water";
            // 
            // lblSumSmall
            // 
            this.lblSumSmall.AutoSize = true;
            this.lblSumSmall.Location = new System.Drawing.Point(8, 322);
            this.lblSumSmall.Name = "lblSumSmall";
            this.lblSumSmall.Size = new System.Drawing.Size(54, 16);
            this.lblSumSmall.TabIndex = 86;
            this.lblSumSmall.Text = "Sum smal";
            // 
            // txtSumAmount
            // 
            this.txtSumAmount.Location = new System.Drawing.Point(152, 32);
            this.txtSumAmount.MaxLength = 12;
            this.txtSumAmount.Name = "txtSumAmount";
            this.txtSumAmount.Size = new System.Drawing.Size(120, 20);
            this.txtSumAmount.TabIndex = 0;
            this.txtSumAmount.Text = "";
            this.txtSumAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumAmount.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumDryMatter
            // 
            this.lblSumDryMatter.AutoSize = true;
            this.lblSumDryMatter.Location = new System.Drawing.Point(8, 59);
            this.lblSumDryMatter.Name = "lblSumDryMatter";
            this.lblSumDryMatter.Size = new System.Drawing.Size(78, 16);
            this.lblSumDryMatter.TabIndex = 36;
            this.lblSumDryMatter.Text = "Sum drymatter";
            // 
            // lblSumEnergi1
            // 
            this.lblSumEnergi1.AutoSize = true;
            this.lblSumEnergi1.Location = new System.Drawing.Point(8, 83);
            this.lblSumEnergi1.Name = "lblSumEnergi1";
            this.lblSumEnergi1.Size = new System.Drawing.Size(68, 16);
            this.lblSumEnergi1.TabIndex = 39;
            this.lblSumEnergi1.Text = "Sum energi1";
            // 
            // lblSumEnergi2
            // 
            this.lblSumEnergi2.AutoSize = true;
            this.lblSumEnergi2.Location = new System.Drawing.Point(8, 106);
            this.lblSumEnergi2.Name = "lblSumEnergi2";
            this.lblSumEnergi2.Size = new System.Drawing.Size(68, 16);
            this.lblSumEnergi2.TabIndex = 41;
            this.lblSumEnergi2.Text = "Sum energi2";
            // 
            // lblSumCost
            // 
            this.lblSumCost.AutoSize = true;
            this.lblSumCost.Location = new System.Drawing.Point(8, 130);
            this.lblSumCost.Name = "lblSumCost";
            this.lblSumCost.Size = new System.Drawing.Size(51, 16);
            this.lblSumCost.TabIndex = 44;
            this.lblSumCost.Text = "Sum cost";
            // 
            // lblFeedingAmount
            // 
            this.lblFeedingAmount.AutoSize = true;
            this.lblFeedingAmount.Location = new System.Drawing.Point(8, 346);
            this.lblFeedingAmount.Name = "lblFeedingAmount";
            this.lblFeedingAmount.Size = new System.Drawing.Size(86, 16);
            this.lblFeedingAmount.TabIndex = 89;
            this.lblFeedingAmount.Text = "Feeding amount";
            // 
            // txtSumDryMatter
            // 
            this.txtSumDryMatter.Location = new System.Drawing.Point(152, 56);
            this.txtSumDryMatter.MaxLength = 12;
            this.txtSumDryMatter.Name = "txtSumDryMatter";
            this.txtSumDryMatter.Size = new System.Drawing.Size(120, 20);
            this.txtSumDryMatter.TabIndex = 1;
            this.txtSumDryMatter.Text = "";
            this.txtSumDryMatter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumDryMatter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumDryMatter.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumDryMatter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumDryMatter.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtRawProtein
            // 
            this.txtRawProtein.Location = new System.Drawing.Point(152, 152);
            this.txtRawProtein.MaxLength = 12;
            this.txtRawProtein.Name = "txtRawProtein";
            this.txtRawProtein.Size = new System.Drawing.Size(120, 20);
            this.txtRawProtein.TabIndex = 5;
            this.txtRawProtein.Text = "";
            this.txtRawProtein.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRawProtein.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtRawProtein.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtRawProtein.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtRawProtein.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtSumCost
            // 
            this.txtSumCost.Location = new System.Drawing.Point(152, 128);
            this.txtSumCost.MaxLength = 12;
            this.txtSumCost.Name = "txtSumCost";
            this.txtSumCost.Size = new System.Drawing.Size(120, 20);
            this.txtSumCost.TabIndex = 4;
            this.txtSumCost.Text = "";
            this.txtSumCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumCost.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumCost.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumCost.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumRawProtein
            // 
            this.lblSumRawProtein.AutoSize = true;
            this.lblSumRawProtein.Location = new System.Drawing.Point(8, 154);
            this.lblSumRawProtein.Name = "lblSumRawProtein";
            this.lblSumRawProtein.Size = new System.Drawing.Size(83, 16);
            this.lblSumRawProtein.TabIndex = 91;
            this.lblSumRawProtein.Text = "Sum rawprotein";
            // 
            // txtSumEnergi1
            // 
            this.txtSumEnergi1.Location = new System.Drawing.Point(152, 80);
            this.txtSumEnergi1.MaxLength = 12;
            this.txtSumEnergi1.Name = "txtSumEnergi1";
            this.txtSumEnergi1.Size = new System.Drawing.Size(120, 20);
            this.txtSumEnergi1.TabIndex = 2;
            this.txtSumEnergi1.Text = "";
            this.txtSumEnergi1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumEnergi1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumEnergi1.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumEnergi1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumEnergi1.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumBig
            // 
            this.lblSumBig.AutoSize = true;
            this.lblSumBig.Location = new System.Drawing.Point(8, 298);
            this.lblSumBig.Name = "lblSumBig";
            this.lblSumBig.Size = new System.Drawing.Size(46, 16);
            this.lblSumBig.TabIndex = 84;
            this.lblSumBig.Text = "Sum big";
            // 
            // txtSumWeight
            // 
            this.txtSumWeight.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSumWeight.Location = new System.Drawing.Point(152, 272);
            this.txtSumWeight.MaxLength = 12;
            this.txtSumWeight.Name = "txtSumWeight";
            this.txtSumWeight.ReadOnly = true;
            this.txtSumWeight.Size = new System.Drawing.Size(120, 20);
            this.txtSumWeight.TabIndex = 10;
            this.txtSumWeight.TabStop = false;
            this.txtSumWeight.Text = "";
            this.txtSumWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumWeight.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtSumEnergi2
            // 
            this.txtSumEnergi2.Location = new System.Drawing.Point(152, 104);
            this.txtSumEnergi2.MaxLength = 12;
            this.txtSumEnergi2.Name = "txtSumEnergi2";
            this.txtSumEnergi2.Size = new System.Drawing.Size(120, 20);
            this.txtSumEnergi2.TabIndex = 3;
            this.txtSumEnergi2.Text = "";
            this.txtSumEnergi2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumEnergi2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumEnergi2.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumEnergi2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumEnergi2.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtFeedingAmount
            // 
            this.txtFeedingAmount.Cursor = System.Windows.Forms.Cursors.No;
            this.txtFeedingAmount.Location = new System.Drawing.Point(152, 344);
            this.txtFeedingAmount.MaxLength = 12;
            this.txtFeedingAmount.Name = "txtFeedingAmount";
            this.txtFeedingAmount.ReadOnly = true;
            this.txtFeedingAmount.Size = new System.Drawing.Size(120, 20);
            this.txtFeedingAmount.TabIndex = 13;
            this.txtFeedingAmount.TabStop = false;
            this.txtFeedingAmount.Text = "";
            this.txtFeedingAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeedingAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtFeedingAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtFeedingAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtFeedingAmount.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtSumPhosphorus
            // 
            this.txtSumPhosphorus.Location = new System.Drawing.Point(152, 176);
            this.txtSumPhosphorus.MaxLength = 12;
            this.txtSumPhosphorus.Name = "txtSumPhosphorus";
            this.txtSumPhosphorus.Size = new System.Drawing.Size(120, 20);
            this.txtSumPhosphorus.TabIndex = 6;
            this.txtSumPhosphorus.Text = "";
            this.txtSumPhosphorus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumPhosphorus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumPhosphorus.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumPhosphorus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumPhosphorus.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumNitrogen
            // 
            this.lblSumNitrogen.AutoSize = true;
            this.lblSumNitrogen.Location = new System.Drawing.Point(8, 251);
            this.lblSumNitrogen.Name = "lblSumNitrogen";
            this.lblSumNitrogen.Size = new System.Drawing.Size(74, 16);
            this.lblSumNitrogen.TabIndex = 95;
            this.lblSumNitrogen.Text = "Sum nitrogen ";
            // 
            // lblSumAmount
            // 
            this.lblSumAmount.AutoSize = true;
            this.lblSumAmount.Location = new System.Drawing.Point(8, 34);
            this.lblSumAmount.Name = "lblSumAmount";
            this.lblSumAmount.Size = new System.Drawing.Size(42, 16);
            this.lblSumAmount.TabIndex = 34;
            this.lblSumAmount.Text = "Sum kg";
            // 
            // txtSumBig
            // 
            this.txtSumBig.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSumBig.Location = new System.Drawing.Point(152, 296);
            this.txtSumBig.MaxLength = 12;
            this.txtSumBig.Name = "txtSumBig";
            this.txtSumBig.ReadOnly = true;
            this.txtSumBig.Size = new System.Drawing.Size(120, 20);
            this.txtSumBig.TabIndex = 11;
            this.txtSumBig.TabStop = false;
            this.txtSumBig.Text = "";
            this.txtSumBig.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumBig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumBig.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumBig.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumBig.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtSumNitrogen
            // 
            this.txtSumNitrogen.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSumNitrogen.Location = new System.Drawing.Point(152, 248);
            this.txtSumNitrogen.MaxLength = 12;
            this.txtSumNitrogen.Name = "txtSumNitrogen";
            this.txtSumNitrogen.ReadOnly = true;
            this.txtSumNitrogen.Size = new System.Drawing.Size(120, 20);
            this.txtSumNitrogen.TabIndex = 9;
            this.txtSumNitrogen.TabStop = false;
            this.txtSumNitrogen.Text = "";
            this.txtSumNitrogen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSumSmall
            // 
            this.txtSumSmall.Cursor = System.Windows.Forms.Cursors.No;
            this.txtSumSmall.Location = new System.Drawing.Point(152, 320);
            this.txtSumSmall.MaxLength = 12;
            this.txtSumSmall.Name = "txtSumSmall";
            this.txtSumSmall.ReadOnly = true;
            this.txtSumSmall.Size = new System.Drawing.Size(120, 20);
            this.txtSumSmall.TabIndex = 12;
            this.txtSumSmall.TabStop = false;
            this.txtSumSmall.Text = "";
            this.txtSumSmall.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumSmall.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumSmall.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumSmall.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumWater
            // 
            this.lblSumWater.AutoSize = true;
            this.lblSumWater.Location = new System.Drawing.Point(8, 202);
            this.lblSumWater.Name = "lblSumWater";
            this.lblSumWater.Size = new System.Drawing.Size(58, 16);
            this.lblSumWater.TabIndex = 33;
            this.lblSumWater.Text = "Sum water";
            // 
            // txtSumWater
            // 
            this.txtSumWater.Location = new System.Drawing.Point(152, 200);
            this.txtSumWater.MaxLength = 12;
            this.txtSumWater.Name = "txtSumWater";
            this.txtSumWater.Size = new System.Drawing.Size(120, 20);
            this.txtSumWater.TabIndex = 7;
            this.txtSumWater.Text = "";
            this.txtSumWater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumWater.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSumAmount_KeyPress);
            this.txtSumWater.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtSumWater.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtSumWater.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSumPhosphorus
            // 
            this.lblSumPhosphorus.AutoSize = true;
            this.lblSumPhosphorus.Location = new System.Drawing.Point(8, 178);
            this.lblSumPhosphorus.Name = "lblSumPhosphorus";
            this.lblSumPhosphorus.Size = new System.Drawing.Size(90, 16);
            this.lblSumPhosphorus.TabIndex = 93;
            this.lblSumPhosphorus.Text = "Sum phosphorus";
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Location = new System.Drawing.Point(568, 688);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(8, 0);
            this.panel10.TabIndex = 7;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupBox1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(990, 48);
            this.pnlTop.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblSectionNo);
            this.groupBox1.Controls.Add(this.cbSection);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(990, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(208, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(208, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "";
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblSectionNo
            // 
            this.lblSectionNo.AutoSize = true;
            this.lblSectionNo.Location = new System.Drawing.Point(8, 19);
            this.lblSectionNo.Name = "lblSectionNo";
            this.lblSectionNo.Size = new System.Drawing.Size(61, 16);
            this.lblSectionNo.TabIndex = 0;
            this.lblSectionNo.Text = "Section no.";
            // 
            // cbSection
            // 
            this.cbSection.BackColor = System.Drawing.SystemColors.Window;
            this.cbSection.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbSection.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbSection_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups" +
                ">False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelecti" +
                "on>Highlight</HideSelection></GridEXLayoutData>";
            this.cbSection.DesignTimeLayout = cbSection_DesignTimeLayout;
            this.cbSection.DisplayMember = "";
            this.cbSection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSection.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbSection.Location = new System.Drawing.Point(128, 16);
            this.cbSection.Name = "cbSection";
            this.cbSection.Size = new System.Drawing.Size(64, 20);
            this.cbSection.TabIndex = 0;
            this.cbSection.ValueMember = "";
            this.cbSection.TextChanged += new System.EventHandler(this.cbSection_TextChanged);
            // 
            // SectionCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "SectionCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(990, 512);
            this.Tag = "";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.pnlSectionSettings.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region the two methods that is called from surrounding class - SuperCC instance! This is very important
        /// <summary>
        /// Entry point called by the hosting SuperCC container. It rearranges the layout for the
        /// plant type, subscribes to section events and loads data. Because the handlers are added
        /// with +=, every call adds one more subscription unless OnVisibleChanged has removed the
        /// earlier ones in between.
        /// </summary>
        public void setData(int showSectionID)
        {
            // Layout, subscriptions and data loading share one try block. A failure while laying
            // out the screen therefore skips the subscriptions and the load, and the finally block
            // still clears globalTextChanged.
            try
            {
                // Section settings (outlet id, light time, overflow sensor distance) start hidden,
                // and only the SILO branch shows them again.
                pnlSectionSettings.Visible = false;
                // MIR plants get a read-only pen data column with no pen settings block. The rows
                // below the hidden "Big" row move up by one row height (24 px) to close the gap.
                if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.MIR)
                {
                    // The ControlLight background marks group and day as fixed for MIR. The SILO
                    // and default branches restore SystemColors.Window.
                    txtGroupId.BackColor = SystemColors.ControlLight;
                    txtGroupId.ReadOnly = true;

                    txtDay.BackColor = SystemColors.ControlLight;
                    txtDay.ReadOnly = true;

                    // txtBig is hidden rather than made read-only, and the valve status combo is
                    // hidden as well, so only the boxes still shown need ReadOnly.
                    txtWeight.ReadOnly = true;
                    txtSmall.ReadOnly = true;
                    txtRecipeId.ReadOnly = true;

                    // These boxes become read-only, so the user cannot type in them. Their
                    // TextChanged then fires only from setFields, whose flag the callers clear
                    // afterwards.
                    txtCurveId.ReadOnly = true;
                    txtDeviationSign.ReadOnly = true;
                    txtDeviationPct.ReadOnly = true;
                    txtDeviationDays.ReadOnly = true;
                    txtpenDays.ReadOnly = true;
                    txtFixAmout.ReadOnly = true;
                    txtPctOfMaxDayAmount.ReadOnly = true;

                    // For MIR the whole pen settings block is hidden: min and max kg, pause time,
                    // the summation unit and the valve status row.
                    lblPenSettings.Visible = false;
                    lblMaxKg.Visible = false;
                    lblMinKg.Visible = false;
                    lblPauseTimeBetweenPens.Visible = false;
                    // The hidden boxes keep their text. setFields still writes min kg, max kg and
                    // pause time into them on every reload.
                    txtMaxKg.Visible = false;
                    txtMinKg.Visible = false;
                    txtPauseTimeBetweenPens.Visible = false;
                    lblSummationUnit.Visible = false;
                    cbSummationUnit.Visible = false;
                    lblValveStatus.Visible = false;
                    cbValveStatus.Visible = false;
                    // Removing the pen settings header strip, and later shrinking panel4 to zero
                    // height, lets panel5 (water/temperature) dock to the top of the right column.
                    // The other branches add panel8 back and restore the 152 px height.
                    panel4.Controls.Remove(panel8);
                    // With panel8 removed and panel4 about to collapse, panel5 is moved to the
                    // origin and docked to the top instead of filling the remaining space.
                    panel5.Location = new Point(0, 0);
                    panel5.Dock = DockStyle.Top;

                    // The label is renamed rather than given new text. It is restored to
                    // "lblPenData" in the other branches, so anything that looks the label up by
                    // name sees which layout is active.
                    lblPenData.Name = "lblPenData_MILL";

                    // Hides the Sum big row in the section sum column. The two rows below it are
                    // moved up next.
                    lblSumBig.Visible = false;
                    txtSumBig.Visible = false;

                    // Without the "Sum big" row, "Sum small" and "Feeding amount" each move up one
                    // row: from y=322/346 to y=298/322 for labels, and from 320/344 to 296/320 for
                    // text boxes.
                    lblSumSmall.Location = new System.Drawing.Point(8, 298);
                    lblFeedingAmount.Location = new System.Drawing.Point(8, 322);

                    txtSumSmall.Location = new System.Drawing.Point(152, 296);
                    txtFeedingAmount.Location = new System.Drawing.Point(152, 320);

                    lblBig.Visible = false;
                    txtBig.Visible = false;

                    // Pen data rows shift up one slot of 24 px starting at "Small". For example,
                    // Small moves from label y=130 to y=106 and from box y=128 to y=104, and valve
                    // status ends at 322/320.
                    lblSmall.Location = new Point(8, 106);
                    // The recipe id and curve id labels each move up one slot, from 154 to 130 and
                    // from 178 to 154.
                    lblRecipeId.Location = new Point(8, 130);
                    lblCurveId.Location = new Point(8, 154);
                    lblDeviationSign.Location = new Point(8, 178);
                    lblDeviationDays.Location = new Point(8, 202);
                    lblDeviationPct.Location = new Point(8, 226);
                    lblPenDays.Location = new Point(8, 251);
                    lblFixAmout.Location = new Point(8, 275);
                    lblPctOfMaxDayAmount.Location = new Point(8, 298);
                    lblValveStatus.Location = new Point(8, 322);

                    // Each box sits 2 px above its label, so each box moves by the same 24 px as
                    // its label. For example, recipe id moves from 152 to 128.
                    txtSmall.Location = new Point(152, 104);
                    txtRecipeId.Location = new Point(152, 128);
                    txtCurveId.Location = new Point(152, 152);
                    txtDeviationSign.Location = new Point(152, 176);
                    txtDeviationDays.Location = new Point(152, 200);
                    txtDeviationPct.Location = new Point(152, 224);
                    txtpenDays.Location = new Point(152, 248);
                    txtFixAmout.Location = new Point(152, 272);
                    txtPctOfMaxDayAmount.Location = new Point(152, 296);
                    cbValveStatus.Location = new Point(152, 320);

                    // These are the designer coordinates of the summation unit row. Only this
                    // branch assigns them, and the row is hidden here anyway.
                    lblSummationUnit.Location = new Point(8, 83);
                    cbSummationUnit.Location = new Point(224, 80);

                    // Zero height collapses the pen settings panel so the docked water/temperature
                    // panel takes its place.
                    panel4.Size = new Size(366, 0);
                }
                else if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.SILO)
                {
                    // The section settings panel, hidden at the top of setData, becomes visible
                    // only in this branch.
                    pnlSectionSettings.Visible = true;
                    // Each branch sets every property the other branches change. The screen can
                    // therefore be rebuilt for a different plant type without stale state. Note
                    // that the SILO branch does not reset the deviation controls' Visible to true,
                    // and the default branch does not do it either.
                    txtGroupId.BackColor = SystemColors.Window;
                    // Group id and day are the only boxes whose background changes with the plant
                    // type. The SILO and default branches both reset them to the normal window
                    // colour.
                    txtDay.BackColor = SystemColors.Window;

                    txtGroupId.ReadOnly = false;
                    txtDay.ReadOnly = false;

                    // All pen data boxes become editable again, which undoes a MIR layout applied
                    // by an earlier call.
                    txtWeight.ReadOnly = false;
                    txtSmall.ReadOnly = false;
                    txtRecipeId.ReadOnly = false;
                    
                    txtCurveId.ReadOnly = false;
                    txtDeviationSign.ReadOnly = false;
                    txtDeviationPct.ReadOnly = false;
                    txtDeviationDays.ReadOnly = false;
                    txtpenDays.ReadOnly = false;
                    txtFixAmout.ReadOnly = false;
                    txtPctOfMaxDayAmount.ReadOnly = false;

                    // The pen settings header, min and max kg, the summation unit and valve status
                    // are shown again for SILO.
                    lblPenSettings.Visible = true;
                    lblMaxKg.Visible = true;
                    lblMinKg.Visible = true;
                    // SILO shows the pen settings block without the pause time row. The label and
                    // box stay hidden, and setFields still fills the box.
                    lblPauseTimeBetweenPens.Visible = false;
                    txtMaxKg.Visible = true;
                    txtMinKg.Visible = true;
                    txtPauseTimeBetweenPens.Visible = false;
                    lblSummationUnit.Visible = true;
                    cbSummationUnit.Visible = true;
                    lblValveStatus.Visible = true;
                    cbValveStatus.Visible = true;

                    // Restores the 152 px pen settings height that the MIR branch collapsed to
                    // zero.
                    panel4.Size = new Size(366, 152);
                    // Puts the header strip panel8 back into panel4 after a MIR layout removed it.
                    panel4.Controls.Add(panel8);

                    // Places the water and temperature panel at the same y=150 the default branch
                    // uses, just under the restored 152 px pen settings panel.
                    panel5.Location = new Point(0, 150);
                    // Gives the pen data label its designer name back after a MIR layout renamed
                    // it.
                    lblPenData.Name = "lblPenData";

                    lblSumBig.Visible = true;
                    txtSumBig.Visible = true;

                    // Sum small and Feeding amount go back to their designer rows below the
                    // visible Sum big row.
                    lblSumSmall.Location     = new Point(8, 322);
                    lblFeedingAmount.Location = new Point(8, 346);

                    txtSumSmall.Location     = new Point(152, 320);
                    txtFeedingAmount.Location = new Point(152, 344);

                    // The Big row is shown again, which pushes Small and the rows under it back
                    // down by one slot.
                    lblBig.Visible = true;
                    txtBig.Visible = true;

                    // Small, recipe id and curve id labels return to their designer rows under the
                    // visible Big row.
                    lblSmall.Location = new Point(8, 130);
                    lblRecipeId.Location = new Point(8, 154);
                    lblCurveId.Location = new Point(8, 178);
                    // The deviation sign, days and percent rows are hidden for SILO. setFields
                    // still fills their boxes on every reload.
                    lblDeviationSign.Visible = false;
                    lblDeviationDays.Visible = false;
                    lblDeviationPct.Visible = false;
                    // Pen days moves from y=275 to y=202, three rows of about 24 px up, because
                    // the deviation sign, days and percent rows are hidden.
                    lblPenDays.Location = new Point(8, 202);
                    // Each later row moves up three slots. Fix amount moves from label y=298 to
                    // 226, percent of maximum day amount from 322 to 251, and valve status from
                    // 346 to 275.
                    lblFixAmout.Location = new Point(8, 226);
                    lblPctOfMaxDayAmount.Location = new Point(8, 251);
                    lblValveStatus.Location = new Point(8, 275);

                    // The text boxes for small, recipe id and curve id return to their designer
                    // rows at y=128, 152 and 176.
                    txtSmall.Location = new Point(152, 128);
                    txtRecipeId.Location = new Point(152, 152);
                    txtCurveId.Location = new Point(152, 176);
                    // The matching text boxes are hidden too, so the user cannot focus them and
                    // they never reach validateTextBox through Validating.
                    txtDeviationSign.Visible = false;
                    txtDeviationDays.Visible = false;
                    txtDeviationPct.Visible = false;
                    // The boxes move up by 72 px to match their labels. For example, pen days
                    // moves from y=272 to 200 and the valve status combo from 344 to 272.
                    txtpenDays.Location = new Point(152, 200);
                    txtFixAmout.Location = new Point(152, 224);
                    txtPctOfMaxDayAmount.Location = new Point(152, 248);
                    cbValveStatus.Location = new Point(152, 272);

                }
                else
                {
                    // Default layout for every plant type other than MIR and SILO. It restores the
                    // full designer layout with every row visible and editable.
                    txtGroupId.BackColor = SystemColors.Window;
                    txtDay.BackColor = SystemColors.Window;

                    txtGroupId.ReadOnly = false;
                    txtDay.ReadOnly = false;

                    txtWeight.ReadOnly = false;
                    txtSmall.ReadOnly = false;
                    txtRecipeId.ReadOnly = false;

                    txtCurveId.ReadOnly = false;
                    txtDeviationSign.ReadOnly = false;
                    txtDeviationPct.ReadOnly = false;
                    txtDeviationDays.ReadOnly = false;
                    txtpenDays.ReadOnly = false;
                    txtFixAmout.ReadOnly = false;
                    txtPctOfMaxDayAmount.ReadOnly = false;

                    // Unlike SILO, this layout shows the pause time row along with the rest of the
                    // pen settings.
                    lblPenSettings.Visible = true;
                    lblMaxKg.Visible = true;
                    lblMinKg.Visible = true;
                    lblPauseTimeBetweenPens.Visible = true;
                    txtMaxKg.Visible = true;
                    txtMinKg.Visible = true;
                    txtPauseTimeBetweenPens.Visible = true;
                    lblSummationUnit.Visible = true;
                    cbSummationUnit.Visible = true;
                    lblValveStatus.Visible = true;
                    cbValveStatus.Visible = true;

                    txtGroupId.BackColor = SystemColors.Window;
                    txtDay.BackColor = SystemColors.Window;

                    txtGroupId.ReadOnly = false;
                    txtDay.ReadOnly = false;

                    txtWeight.ReadOnly = false;
                    txtSmall.ReadOnly = false;
                    txtRecipeId.ReadOnly = false;

                    txtCurveId.ReadOnly = false;
                    txtDeviationSign.ReadOnly = false;
                    txtDeviationPct.ReadOnly = false;
                    txtDeviationDays.ReadOnly = false;
                    txtpenDays.ReadOnly = false;
                    txtFixAmout.ReadOnly = false;
                    txtPctOfMaxDayAmount.ReadOnly = false;
                    // Only this branch makes the current water usage box editable. Its designer
                    // default is read-only.
                    txtCurrentWaterUsage.ReadOnly = false;

                    lblPenSettings.Visible = true;
                    lblMaxKg.Visible = true;
                    lblMinKg.Visible = true;
                    lblPauseTimeBetweenPens.Visible = true;
                    txtMaxKg.Visible = true;
                    txtMinKg.Visible = true;
                    txtPauseTimeBetweenPens.Visible = true;
                    lblSummationUnit.Visible = true;
                    cbSummationUnit.Visible = true;
                    lblValveStatus.Visible = true;
                    cbValveStatus.Visible = true;

                    // Restores the header strip that the MIR branch removed. The check is needed
                    // for a repeat call, because adding a control that is already there only moves
                    // it within the collection.
                    panel4.Controls.Add(panel8);
                    // 152 px is panel4's height in the designer, which the MIR branch reduces to
                    // zero.
                    panel4.Size = new System.Drawing.Size(366, 152);

                    // Places the water/temperature panel below the 152 px pen settings panel; the
                    // 2 px overlap covers its border.
                    panel5.Location = new Point(0, 150);
                    // The pen data label gets its designer name back, matching the SILO branch.
                    lblPenData.Name = "lblPenData";

                    // Sum big is shown again in the section sum column, above Sum small and
                    // Feeding amount.
                    lblSumBig.Visible = true;
                    txtSumBig.Visible = true;

                    // The section sum rows return to their designer positions under Sum big: y=322
                    // and 346 for the labels, and 320 and 344 for the boxes.
                    lblSumSmall.Location = new System.Drawing.Point(8, 322);
                    lblFeedingAmount.Location = new System.Drawing.Point(8, 346);

                    txtSumSmall.Location = new System.Drawing.Point(152, 320);
                    txtFeedingAmount.Location = new System.Drawing.Point(152, 344);

                    lblBig.Visible = true;
                    txtBig.Visible = true;

                    // The labels of the pen data column return to their designer coordinates,
                    // about 24 px apart, from Small at y=130 down to valve status at 346.
                    lblSmall.Location = new Point(8, 130);
                    lblRecipeId.Location = new Point(8, 154);
                    lblCurveId.Location = new Point(8, 178);
                    lblDeviationSign.Location = new Point(8, 202);
                    lblDeviationDays.Location = new Point(8, 226);
                    lblDeviationPct.Location = new Point(8, 251);
                    lblPenDays.Location = new Point(8, 275);
                    lblFixAmout.Location = new Point(8, 298);
                    lblPctOfMaxDayAmount.Location = new Point(8, 322);
                    lblValveStatus.Location = new Point(8, 346);

                    // The text boxes return to their designer coordinates, 24 px apart, from Small
                    // at y=128 down to the valve status combo at 344.
                    txtSmall.Location = new Point(152, 128);
                    txtRecipeId.Location = new Point(152, 152);
                    txtCurveId.Location = new Point(152, 176);
                    txtDeviationSign.Location = new Point(152, 200);
                    txtDeviationDays.Location = new Point(152, 224);
                    txtDeviationPct.Location = new Point(152, 248);
                    txtpenDays.Location = new Point(152, 272);
                    txtFixAmout.Location = new Point(152, 296);
                    txtPctOfMaxDayAmount.Location = new Point(152, 320);
                    cbValveStatus.Location = new Point(152, 344);
                }
                // Sets the help keyword on every call. The help navigator and the ShowHelp flag
                // come from InitializeComponent.
                setupHelpProvider();
                
                // These invokers are marshalled with BeginInvoke from Instance_sectionUpdateEvent.
                // They must exist before the subscription on the next lines, or an early event
                // would post a null delegate.
                methodInvoker = new MethodInvoker(this.buildGridInvoker);
                // Both invokers are rebuilt on every setData call, and the new delegates replace
                // the ones stored before.
                methodInvokerOnlyDef = new MethodInvoker(this.buildGridInvokerDef);
                // Base-class work runs after the invokers exist and before the event handlers are
                // attached.
                doInheritedWork();
                // Server-side section changes arrive through this static event. The handler
                // decides whether to fully reload or only refresh the section list.
                GuiDelegates.Instance.sectionUpdateEvent +=new GuiDelegates.SectionUpdateDelegate(Instance_sectionUpdateEvent);
                // Lets other screens ask this control to commit the text box that has focus.
                // Instance_commitAnyActiveControlEvent handles the request.
                GuiDelegates.Instance.commitAnyActiveControlEvent +=new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);


                // Loading comes after the layout is chosen, because buildValveStatus picks its
                // list from the same plant type.
                initControl();

                // A nonzero id preselects that section. Setting the Value raises
                // cbSection_TextChanged, which loads the section because isEditing is false again
                // after initControl. Zero keeps the first section chosen by buildCombo.
                if (showSectionID != 0) {cbSection.Value = showSectionID.ToString();}

            }
            catch (Exception exc)
            {
                // Validation errors, whether direct or wrapped one level deep, get the translated
                // dialog. Everything else is logged and shown raw. The same pattern repeats in
                // every handler below.
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    // Errors other than validation errors are logged with message and stack trace,
                    // then shown as a plain error box.
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Any TextChanged raised while the fields were filled programmatically must not
                // count as a user edit, or the next validation would send unchanged data to the
                // server.
                globalTextChanged = false;
            }

        }
        /// <summary>
        /// Hiding the control removes the static event subscriptions so a closed screen stops
        /// refreshing. The -= works with a new delegate because delegate equality compares target
        /// and method.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base class is notified first, so its own visibility handling runs before the
            // subscriptions change.
            base.OnVisibleChanged(e);
            // Before the start form has loaded, visibility changes come from construction and
            // layout, so they must not unsubscribe or steal focus.
            if (coh.StartFormIsLoaded)
            {
                // Each hide removes one handler from each event, and setData adds one per call.
                // Calling setData after each show and hiding once before the next keeps the count
                // at one.
                if (!this.Visible)
                {
                    // Removing a delegate that is not subscribed leaves the event as it is, so
                    // hiding twice in a row has no further effect.
                    GuiDelegates.Instance.sectionUpdateEvent -= new GuiDelegates.SectionUpdateDelegate(Instance_sectionUpdateEvent);
                    GuiDelegates.Instance.commitAnyActiveControlEvent -= new GuiDelegates.CommitAnyActiveControlDelegate(Instance_commitAnyActiveControlEvent);
                }
                else
                {
                    // When the control is shown again, the cursor goes to the section combo, so
                    // the user can pick a section at once.
                    this.cbSection.Focus();
                }
            }
        }

        private void setupHelpProvider()
        {
            // The keyword names the help topic page opened for this control. The Topic navigator
            // is set in InitializeComponent.
            helpProvider1.SetHelpKeyword(this, "Sektioner.htm");
        }
        #endregion
        #region Init Control
        /// <summary>
        /// Reloads the section list and the current section's fields. isEditing is held true for
        /// the whole reload so the combo TextChanged handlers do not treat the programmatic value
        /// changes as user edits and send them to the server.
        /// </summary>
        public void initControl()
        {
            try
            {
                isEditing = true;
                // Without an entity holder nothing is loaded and the controls keep their previous
                // content. The finally block still resets both flags.
                if (entityHolder != null)
                {
                    // buildCombo selects the first section. The selected key is then loaded into
                    // entityHolder before the summation unit and valve status combos read
                    // entityHolder.M_Section.
                    buildCombo();
                    if (cbSection.Value != null)
                    {
                        // The combo key is parsed as an int, so a non-numeric key throws and is
                        // reported by the catch below. isEditing is still cleared afterwards.
                        entityHolder.setSection(int.Parse(cbSection.Value.ToString()));
                    }

                    // The summation unit combo, the valve status combo and then the text boxes are
                    // all filled from the section that was just set.
                    buildSummationUnit();
                    buildValveStatus();
                    setFields();
                }
            }
            catch (Exception exc)
            {
                if(exc!=null&&exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if(exc!=null&&exc.InnerException!=null&&exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                globalTextChanged = false;
                // Both flags are cleared even if loading failed, so the screen is not left stuck
                // in a state that ignores user input.
                isEditing = false;
            }

        }
        #endregion

        #region the methods that set GUI initialstate
        /// <summary>
        /// Binds the section list (DictionaryEntry items with the section number as Key) to the
        /// combo and selects the first entry. Nothing happens on a null or empty list, so the
        /// previous binding stays.
        /// </summary>
        private void buildCombo()
        {
            try
            {
                // Without an entity holder, the combo keeps whatever binding it had before.
                if (entityHolder != null)
                {
                    ArrayList al = entityHolder.getSectionDef();

                    // A null or empty list leaves the old binding and selection as they were, and
                    // nothing is selected.
                    if (al != null && al.Count > 0)
                    {
                        // DisplayMember and ValueMember both name Key, so the combo both shows and
                        // returns the section number.
                        cbSection.DropDownList.DataSource = al;
                        cbSection.DropDownList.DisplayMember = "Key";
                        cbSection.DropDownList.ValueMember = "Key";

                        // RetrieveStructure builds the drop-down grid's columns from the bound
                        // DictionaryEntry items.
                        this.cbSection.DropDownList.RetrieveStructure();
                        // The column tweaks apply only when RetrieveStructure produced at least
                        // the key and value columns.
                        if (this.cbSection.DropDownList.Columns.Count > 1)
                        {
                            // The key column is narrowed to 35 px, and the second column is sized
                            // to its content.
                            this.cbSection.DropDownList.Columns[0].Width = 35;
                            this.cbSection.DropDownList.Columns[1].AutoSize();
                        }

                        // When initControl calls this method, isEditing is true, so setting the
                        // Value does not reload through cbSection_TextChanged. initControl loads
                        // the section itself right after.
                        if (al.Count > 0)
                        {
                            // The value is read back through cbSection.DataSource, the same list
                            // just assigned to DropDownList.
                            cbSection.Value = ((DictionaryEntry)((ArrayList)cbSection.DataSource)[0]).Key;
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Same binding as buildCombo but keeps the current selection. It is used after saves and
        /// remote updates so the user stays on the section being edited.
        /// </summary>
        private void buildComboWithoutSettingValue()
        {
            try
            {
                if (entityHolder != null)
                {
                    ArrayList al = entityHolder.getSectionDef();

                    // As in buildCombo, a null or empty list changes nothing. Otherwise the list
                    // is rebound while the combo's Value is left alone.
                    if (al != null && al.Count > 0)
                    {
                        // Rebinding replaces the DataSource with the freshly fetched list. That
                        // new list is the one cbSection_TextChanged locks and scans on the next
                        // change.
                        cbSection.DropDownList.DataSource = al;
                        cbSection.DropDownList.DisplayMember = "Key";
                        cbSection.DropDownList.ValueMember = "Key";

                        this.cbSection.DropDownList.RetrieveStructure();
                        if (this.cbSection.DropDownList.Columns.Count > 1)
                        {
                            this.cbSection.DropDownList.Columns[0].Width = 35;
                            this.cbSection.DropDownList.Columns[1].AutoSize();
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// The deviation sign box accepts only '+' and '-' plus editing and control keys. Together
        /// with MaxLength 1, the field holds at most one sign character.
        /// </summary>
        private void buildAllowedKeyPressForDeviationSignAL()
        {
            // Clearing first means a second call rebuilds the list instead of appending
            // duplicates.
            allowedKeyPressForDeviationSign.Clear();
            // Contains compares boxed values with Equals. These inherited constants must therefore
            // be of type char like KeyPressEventArgs.KeyChar; a constant of another numeric type
            // would never match.
            allowedKeyPressForDeviationSign.Add(ASCII_BACKSPACE);
            allowedKeyPressForDeviationSign.Add(ASCII_HORIZONTAL_TAB);
            allowedKeyPressForDeviationSign.Add(ASCII_VERTICAL_TAB);
            allowedKeyPressForDeviationSign.Add(ASCII_CARRIAGE_RETURN);
            allowedKeyPressForDeviationSign.Add(ASCII_LINE_FEED);
            allowedKeyPressForDeviationSign.Add(ASCII_SHIFT_OUT);
            allowedKeyPressForDeviationSign.Add(ASCII_SHIFT_IN);
            allowedKeyPressForDeviationSign.Add(ASCII_ESCAPE);
            allowedKeyPressForDeviationSign.Add(ASCII_DEL);
            // Plus and minus are the only printable characters in the list. Everything else in it
            // is an editing or control key.
            allowedKeyPressForDeviationSign.Add(ASCII_PLUS);
            allowedKeyPressForDeviationSign.Add(ASCII_MINUS);
        }

        /// <summary>
        /// The list is rebuilt on every call so the texts follow the current user's language. The
        /// key is the enum value and the value is the translated text.
        /// </summary>
        private void buildSummationUnit()
        {
            // The same list instance is cleared and refilled, so the combo bound to it picks up
            // the texts for the current user's language when it is rebound below.
            cbSummationUnitAL.Clear();
            // Each entry pairs an enum value with its translated text. The five units are added in
            // a fixed order: none, seconds, minutes, hours, days.
            cbSummationUnitAL.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.NONE, coh.getConstText(CLIENT_LANGUAGE.SUMMATION_UNIT_NONE, ClientObjectHolder.Instance.getUser().Language)));
            cbSummationUnitAL.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.SECONDS, coh.getConstText(CLIENT_LANGUAGE.SUMMATION_UNIT_SECONDS, ClientObjectHolder.Instance.getUser().Language)));
            cbSummationUnitAL.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.MINUTES, coh.getConstText(CLIENT_LANGUAGE.SUMMATION_UNIT_MINUTES, ClientObjectHolder.Instance.getUser().Language)));
            cbSummationUnitAL.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.HOURS, coh.getConstText(CLIENT_LANGUAGE.SUMMATION_UNIT_HOURS, ClientObjectHolder.Instance.getUser().Language)));
            cbSummationUnitAL.Add(new DictionaryEntry(SECTION_SUMMATION_UNIT.DAYS, coh.getConstText(CLIENT_LANGUAGE.SUMMATION_UNIT_DAYS, ClientObjectHolder.Instance.getUser().Language)));

            try
            {
                // Binding happens inside the try, so a binding failure is reported like any other
                // error. The list itself is built before the try.
                cbSummationUnit.DropDownList.DataSource = cbSummationUnitAL;
                // Value is both shown and used as the combo value. cbSummationUnit_TextChanged
                // therefore maps the translated text back to the enum, which requires the
                // translations to be distinct.
                cbSummationUnit.DropDownList.DisplayMember = "Value";
                cbSummationUnit.DropDownList.ValueMember = "Value";
                cbSummationUnit.DropDownList.RetrieveStructure();
                // The column changes apply only when RetrieveStructure produced at least two
                // columns, the key and the text.
                if (cbSummationUnit.DropDownList.Columns.Count > 1)
                {
                    // The enum key column is hidden, and the text column is as wide as the combo,
                    // which is 120 px in the designer.
                    cbSummationUnit.DropDownList.Columns[0].Visible = false;
                    this.cbSummationUnit.DropDownList.Columns[1].Width = cbSummationUnit.Width;
                }

                // Reads back the list that was just bound, which is cbSummationUnitAL itself.
                ArrayList al = (ArrayList)cbSummationUnit.DropDownList.DataSource;

                // Linear scan for the entry whose enum matches the section's unit. For example, a
                // section set to MINUTES matches index 2, and the combo shows that entry's
                // translated text.
                for (int i = 0; i < al.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)al[i];
                    // Enum keys are matched by their string form. If no entry matches, the combo
                    // keeps its previous value.
                    if (entityHolder.M_Section.SummationUnit.ToString() == de.Key.ToString())
                    {
                        // Index i points into the same list through the combo's DataSource. The
                        // callers hold isEditing true, so the TextChanged this raises sends
                        // nothing to the server.
                        cbSummationUnit.Value = ((DictionaryEntry)((ArrayList)cbSummationUnit.DataSource)[i]).Value;
                        break;
                    }
                }

            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// SILO plants offer only three valve states, and other plants offer the full set. Key is
        /// the status code and Value is the translated text shown.
        /// </summary>
        private void buildValveStatus()
        {
            try
            {
                // A new list is built on every call. SILO plants get three entries, and every
                // other plant type gets ten.
                ArrayList al = new ArrayList();
                if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.SILO)
                {
                    // SILO plants get only the empty, in-operation and silo states.
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.EMPTY, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_EMPTY, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.IN_OPERATION, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_IN_OPERATION, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SILO, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_SILO, ClientObjectHolder.Instance.getUser().Language)));
                }
                else
                {
                    // Other plants list all ten states in this fixed order. The order decides
                    // which index the scan below finds.
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.EMPTY, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_EMPTY, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.IN_OPERATION, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_IN_OPERATION, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.GRIP_FEEDER, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_GRIP_FEEDER, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.WAIT_WATER, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_WAIT_WATER, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.WAIT_NEXT, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_WAIT_NEXT, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.SILO, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_SILO, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.BLOCKED, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_BLOCKED, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.EMPTY_TO_SILO, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_EMPTY_TO_SILO, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.MOVE_ORDER_ACTIVE, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_MOVE_ORDER_ACTIVE, ClientObjectHolder.Instance.getUser().Language)));
                    al.Add(new DictionaryEntry(FEEDINGVALVE_STATUS.MOVE_ORDER_ACTIVE_STANDBY, coh.getConstText(CLIENT_LANGUAGE.FEEDINGVALVE_STATUS_MOVE_ORDER_ACTIVE_STANDBY, ClientObjectHolder.Instance.getUser().Language)));
                }

                // The drop-down is bound to the new list on every call, so a change of plant type
                // or language takes effect at the next reload.
                cbValveStatus.DropDownList.DataSource = al;
                // The translated text is both shown and used as the value, so
                // cbValveStatus_TextChanged finds the status by comparing texts.
                cbValveStatus.DropDownList.DisplayMember = "Value";
                cbValveStatus.DropDownList.ValueMember = "Value";
                // The columns are rebuilt for the new list on every call.
                cbValveStatus.DropDownList.RetrieveStructure();
                if (cbValveStatus.DropDownList.Columns.Count > 1)
                {
                    // The status code column is hidden, so only the translated text is shown.
                    cbValveStatus.DropDownList.Columns[0].Visible = false;
                    // Fixed 300 px drop-down width so the longer status texts fit. The combo
                    // itself is only 120 px wide.
                    this.cbValveStatus.DropDownList.Columns[1].Width = 300;
                }

                // al2 is the list just built, read back through the drop-down.
                ArrayList al2 = (ArrayList)cbValveStatus.DropDownList.DataSource;

                // The scan compares the section's numeric status with each key cast to int. With
                // the three-entry SILO list, a status outside those three finds no entry, and the
                // combo keeps whatever value it had.
                for (int i = 0; i < al2.Count; i++)
                {
                    DictionaryEntry de = (DictionaryEntry)al2[i];

                    // -1 marks an unknown valve status. "???" is not in the list, so the combo
                    // shows no matching entry, and the loop keeps setting it for every item
                    // without breaking.
                    if (entityHolder.M_Section.ValveStatus == -1)
                    {
                        cbValveStatus.Value = "???";
                    }
                    else if (entityHolder.M_Section.ValveStatus == (int)de.Key)
                    {
                        // Selecting an entry raises cbValveStatus_TextChanged, which does nothing
                        // while the caller keeps isEditing set.
                        cbValveStatus.Value = ((DictionaryEntry)((ArrayList)cbValveStatus.DataSource)[i]).Value;
                        break;
                    }


                }

            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies the current section into the text boxes. Negative numbers are the convention for
        /// an unreadable value and are shown as a red "?". Because these assignments raise
        /// TextChanged, callers must clear globalTextChanged afterwards.
        /// </summary>
        private void setFields()
        {
            // All values come from entityHolder.M_Section. A null section leaves every box
            // unchanged.
            try
            {
                if (entityHolder.M_Section != null)
                {
                    // Records which section was last shown so the entity holder can return to it
                    // later.
                    entityHolder.lastSeenSection = entityHolder.M_Section.Id;

                    // The name is copied as it is, with no marker for an unreadable value.
                    txtName.Text = entityHolder.M_Section.Name;

                    // Whole-number fields such as Big use plain ToString, so their text parses
                    // back with int.Parse in validateTextBox. For example, 3 is shown as "3".
                    if (entityHolder.M_Section.Big < 0)
                    {
                        txtBig.Text = "?";
                        // Red marks the unreadable value. The else branch sets black explicitly,
                        // so a box that was red turns back when a valid value arrives.
                        txtBig.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtBig.Text = entityHolder.M_Section.Big.ToString();
                        txtBig.ForeColor = Color.Black;
                    }

                    // Day uses the same marker, so a day of -1 shows as a red "?".
                    if (entityHolder.M_Section.Day < 0)
                    {
                        txtDay.Text = "?";
                        txtDay.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDay.Text = entityHolder.M_Section.Day.ToString();
                        txtDay.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.Small < 0)
                    {
                        txtSmall.Text = "?";
                        txtSmall.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtSmall.Text = entityHolder.M_Section.Small.ToString();
                        txtSmall.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.DeviationDays < 0)
                    {
                        txtDeviationDays.Text = "?";
                        txtDeviationDays.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDeviationDays.Text = entityHolder.M_Section.DeviationDays.ToString();
                        txtDeviationDays.ForeColor = Color.Black;
                    }

                    // Deviation percent is shown as an integer and is parsed back with int.Parse
                    // when saved.
                    if (entityHolder.M_Section.DeviationPct < 0)
                    {
                        txtDeviationPct.Text = "?";
                        txtDeviationPct.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtDeviationPct.Text = entityHolder.M_Section.DeviationPct.ToString();
                        txtDeviationPct.ForeColor = Color.Black;
                    }


                    if (entityHolder.M_Section.PenDays < 0)
                    {
                        txtpenDays.Text = "?";
                        txtpenDays.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtpenDays.Text = entityHolder.M_Section.PenDays.ToString();
                        txtpenDays.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.FixAmount < 0)
                    {
                        txtFixAmout.Text = "?";
                        txtFixAmout.ForeColor = Color.Red;
                    }
                    else
                    {
                        // "N" formats with the current culture's group separator and two decimals,
                        // e.g. 1234.5 becomes "1,234.50" in en-US. The validate path later parses
                        // that text back with double.Parse under the same culture.
                        txtFixAmout.Text = entityHolder.M_Section.FixAmount.ToString("N");
                        txtFixAmout.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.PctOfMaxDayAmount < 0)
                    {
                        txtPctOfMaxDayAmount.Text = "?";
                        txtPctOfMaxDayAmount.ForeColor = Color.Red;
                    }
                    else
                    {
                        // The percentage of the maximum day amount is shown with two decimals. For
                        // example, 80 becomes "80.00" in en-US.
                        txtPctOfMaxDayAmount.Text = entityHolder.M_Section.PctOfMaxDayAmount.ToString("N");
                        txtPctOfMaxDayAmount.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.Weight < 0)
                    {
                        txtWeight.Text = "?";
                        txtWeight.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Weight also uses "N", so the user edits it as a decimal value and it is
                        // saved with double.Parse.
                        txtWeight.Text = entityHolder.M_Section.Weight.ToString("N");
                        txtWeight.ForeColor = Color.Black;
                    }

                    // '!' is the sentinel for an unreadable sign, because the field is a char and
                    // cannot hold a negative value.
                    if (entityHolder.M_Section.DeviationSign == '!')//fixed value for "bad"
                    {
                        txtDeviationSign.Text = "?";
                        txtDeviationSign.ForeColor = Color.Red;
                    }
                    else
                    {
                        // A valid sign is shown as its single character. For example, '+' becomes
                        // "+".
                        txtDeviationSign.Text = entityHolder.M_Section.DeviationSign.ToString();
                        txtDeviationSign.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.RecipeId < 0)
                    {
                        txtRecipeId.Text = "?";
                        txtRecipeId.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtRecipeId.Text = entityHolder.M_Section.RecipeId.ToString();
                        txtRecipeId.ForeColor = Color.Black;
                    }

                    if (entityHolder.M_Section.CurveId < 0)
                    {
                        txtCurveId.Text = "?";
                        txtCurveId.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtCurveId.Text = entityHolder.M_Section.CurveId.ToString();
                        txtCurveId.ForeColor = Color.Black;
                    }
                    // Group id follows the same marker rule as the other pen data fields.
                    if (entityHolder.M_Section.GroupId < 0)
                    {
                        txtGroupId.Text = "?";
                        txtGroupId.ForeColor = Color.Red;
                    }
                    else
                    {
                        txtGroupId.Text = entityHolder.M_Section.GroupId.ToString();
                        txtGroupId.ForeColor = Color.Black;
                    }



                    // The totals have no unreadable sentinel and are always shown as numbers.
                    txtDailyWater.Text = entityHolder.M_Section.DailyWater.ToString("N");
                    // Feeding amount is read-only on screen but is still formatted with two
                    // decimals.
                    txtFeedingAmount.Text = entityHolder.M_Section.FeedingAmount.ToString("N");
                    // Min and max kg are shown with two decimals, for example 250 as "250.00", and
                    // are parsed back with double.Parse.
                    txtMaxKg.Text = entityHolder.M_Section.MaxKg.ToString("N");
                    txtMinKg.Text = entityHolder.M_Section.MinKg.ToString("N");
                    // Pause time is an integer and uses plain ToString, matching its int.Parse on
                    // save.
                    txtPauseTimeBetweenPens.Text = entityHolder.M_Section.PauseTimeBetweenPens.ToString();
                    // The sums of amount, cost, dry matter and both energy values all use the
                    // two-decimal "N" format.
                    txtSumAmount.Text = entityHolder.M_Section.SumAmount.ToString("N");
                    // Sum big and sum small are shown without decimals, so the shown text parses
                    // with int.Parse on save.
                    txtSumBig.Text = entityHolder.M_Section.SumBig.ToString();
                    txtSumCost.Text = entityHolder.M_Section.SumCost.ToString("N");
                    txtSumDryMatter.Text = entityHolder.M_Section.SumDrymatter.ToString("N");
                    txtSumEnergi1.Text = entityHolder.M_Section.SumEnergy1.ToString("N");
                    txtSumEnergi2.Text = entityHolder.M_Section.SumEnergy2.ToString("N");
                    txtSumSmall.Text = entityHolder.M_Section.SumSmall.ToString();
                    // Water is rounded to one decimal before "N" adds the second, e.g. 12.46
                    // becomes 12.5 and is shown as "12.50".
                    txtSumWater.Text = Math.Round((double)entityHolder.M_Section.SumWater, 1).ToString("N");
                    txtSumWeight.Text = entityHolder.M_Section.SumWeight.ToString("N");

                    // The nitrogen box is read-only and has no event handlers attached, so it only
                    // displays the value.
                    txtSumNitrogen.Text = entityHolder.M_Section.SumNitrogen.ToString("N");
                    txtSumPhosphorus.Text = entityHolder.M_Section.SumPhosphorus.ToString("N");
                    txtRawProtein.Text = entityHolder.M_Section.SumRawProtein.ToString("N");
                    // Current temperature is rounded to one decimal with no fixed format. For
                    // example, 21.36 becomes "21.4" and 20.0 becomes "20".
                    txtCurrentTemp.Text = Math.Round((double)entityHolder.M_Section.CurrentTemp, 1).ToString();
                    // Water usage uses plain ToString, and validateTextBox parses it back with
                    // double.Parse.
                    txtCurrentWaterUsage.Text = entityHolder.M_Section.CurrentWaterUsage.ToString();

                    // The section settings are filled for every plant type, even when their panel
                    // is hidden.
                    txtOutletId.Text = entityHolder.M_Section.OutletId.ToString();
                    txtLightTime.Text = entityHolder.M_Section.LightTime.ToString();
                    txtDistanceInDiscsToOverflowSensor.Text = entityHolder.M_Section.DistanceInDiscsToOverflowSensor.ToString();
                }

            }
            catch (Exception exc)
            {
                if (exc != null && exc is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Unsubscribes from entity updates before hiding. Hiding then triggers OnVisibleChanged,
        /// which removes the static event handlers.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Runs before Hide, so the entity subscription is already gone when
                // OnVisibleChanged removes the static handlers.
                unsubscribeFromEntity();
                this.Hide();
            }
            catch (Exception exc) {
                // Unlike the other handlers, this one shows the stack trace in the message box
                // instead of the message.
                GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                MessageBox.Show(exc.StackTrace); }
        }


        /// <summary>
        /// Switching sections reloads everything for the chosen key. Programmatic changes are
        /// skipped while isEditing is set, and the handler sets the flag itself so its own reload
        /// does not re-enter.
        /// </summary>
        private void cbSection_TextChanged(object sender, System.EventArgs e)
        {
            // Changes made by code during a reload, including those from buildCombo and
            // buildGridInvoker, are ignored here.
            if (!isEditing)
            {
                try
                {
                    isEditing = true;

                    // The sender's DataSource is the section list bound by buildCombo or
                    // buildComboWithoutSettingValue.
                    ArrayList al = (ArrayList)((MultiColumnCombo)sender).DataSource;

                    // The section list can be replaced from the update event path, so it is locked
                    // while it is scanned.
                    lock (al.SyncRoot)
                    {
                        // Keys are compared by their string form. For example, a combo value of
                        // "4" matches the entry whose Key is 4.
                        foreach (DictionaryEntry de in al)
                        {
                            // Only a value present in the list triggers a reload. Otherwise the
                            // current section stays loaded.
                            if (de.Key.ToString() == ((MultiColumnCombo)sender).Value.ToString())
                            {
                                if (cbSection.Value != null)
                                {
                                    // The builders below read entityHolder.M_Section after
                                    // setSection has been called with the chosen section number.
                                    entityHolder.setSection(int.Parse(cbSection.Value.ToString()));
                                }

                                buildSummationUnit();
                                buildValveStatus();
                                setFields();
                                // Only the first matching key is loaded, and the scan ends there.
                                break;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Filling the fields raised TextChanged, which must not count as a pending
                    // user edit.
                    globalTextChanged = false;
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Sends the new summation unit to the server at once. On failure the combo goes back to
        /// the unit held before the change.
        /// </summary>
        private void cbSummationUnit_TextChanged(object sender, System.EventArgs e)
        {
            // When isEditing is set, the change comes from buildSummationUnit and is not sent.
            if (!isEditing)
            {

                try
                {
                    // The old unit is captured before M_Section is changed below, so it can be
                    // restored if the server rejects the change.
                    SECTION_SUMMATION_UNIT tmpSummationUnit = entityHolder.M_Section.SummationUnit;
                    // The list scanned here is cbSummationUnitAL, the list bound as the
                    // drop-down's source.
                    ArrayList al = (ArrayList)((MultiColumnCombo)sender).DataSource;

                    lock (al.SyncRoot)
                    {
                        foreach (DictionaryEntry de in al)
                        {
                            // The shown text is the translated unit name. If two units had the
                            // same translation, the first one in the list would be chosen.
                            if (((MultiColumnCombo)sender).Text == de.Value.ToString())
                            {
                                // The key is the SECTION_SUMMATION_UNIT value that
                                // buildSummationUnit stored with the text.
                                SECTION_SUMMATION_UNIT ss = (SECTION_SUMMATION_UNIT)de.Key;

                                // The list and then the section are locked in the same order as
                                // validateTextBox, so the two paths cannot deadlock each other.
                                lock (entityHolder.M_SectionList)
                                {
                                    lock (entityHolder.M_Section)
                                    {
                                        // The shared section is changed in place before the server
                                        // answers. On failure the old unit is put back in it and
                                        // in the combo.
                                        entityHolder.M_Section.SummationUnit = ss;
                                        // updateSection receives the shared section itself, not a
                                        // clone as in validateTextBox.
                                        Result result = coh.updateSection(entityHolder.M_Section, false);
                                        // On success only the section object is replaced. The
                                        // combo already shows the new unit, so setFields is not
                                        // called here.
                                        if (result.Succeed)
                                        {
                                            // The server's returned entity replaces the local one,
                                            // so fields the server derived or corrected are picked
                                            // up.
                                            entityHolder.M_Section = (Section) result.EntityObject;
                                        }
                                        else
                                        {
                                            entityHolder.M_Section.SummationUnit = tmpSummationUnit;
                                            // The translated error text is shown before the combo
                                            // is reset.
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            // Puts the combo back on the unit the section held
                                            // before the edit.
                                            setOldComboValue((MultiColumnCombo)sender, tmpSummationUnit);
                                        }
                                    }
                                }
                                // One match is enough, so the scan ends at the first entry whose
                                // text equals the combo text.
                                break;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }

        }

        /// <summary>
        /// Same immediate-save pattern as the summation unit, keyed by valve status code.
        /// </summary>
        private void cbValveStatus_TextChanged(object sender, System.EventArgs e)
        {
            // Ignored while buildValveStatus selects the section's status during a reload.
            if (!isEditing)
            {
                try
                {
                    // The old status code is kept so a rejected update can be rolled back both in
                    // the section and in the combo.
                    int tmpValveStatus = entityHolder.M_Section.ValveStatus;
                    ArrayList al = (ArrayList)((MultiColumnCombo)sender).DataSource;

                    lock (al.SyncRoot)
                    {
                        foreach (DictionaryEntry de in al)
                        {
                            // The combo text is compared with the translated texts in the list
                            // built for the current plant type.
                            if (((MultiColumnCombo)sender).Text == de.Value.ToString())
                            {
                                // The key is unboxed straight to int. That works for a boxed int
                                // or an int-based enum value; a key of any other type throws
                                // InvalidCastException, which the catch below reports.
                                int fvs = (int)de.Key;

                                lock (entityHolder.M_SectionList)
                                {
                                    lock (entityHolder.M_Section)
                                    {
                                        // As with the summation unit, the shared section is
                                        // changed before the server replies.
                                        entityHolder.M_Section.ValveStatus = fvs;
                                        Result result = coh.updateSection(entityHolder.M_Section, false);
                                        if (result.Succeed)
                                        {
                                            // The section returned by the server replaces the
                                            // shared one, so any values the server adjusted are
                                            // kept.
                                            entityHolder.M_Section = (Section) result.EntityObject;
                                        }
                                        else
                                        {
                                            // The section gets its old code back before the combo
                                            // does, so M_Section does not keep a rejected status.
                                            entityHolder.M_Section.ValveStatus = tmpValveStatus;
                                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            setOldComboValue((MultiColumnCombo)sender, tmpValveStatus);
                                        }
                                    }
                                }

                                break;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    if (exc != null && exc is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one edited text box to the server. Dispatch is by control name, and only when a
        /// user edit is pending. On success the fields are refreshed from the server's answer. On
        /// rejection or a parse failure the box goes back to its text before the edit.
        /// </summary>
        private void validateTextBox(Object sender, System.Windows.Forms.KeyEventArgs keyEventArgs, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // Both locks are held for the whole server round trip, so a combo save waits until
            // this commit has finished.
            lock (entityHolder.M_SectionList)
            {
                lock (entityHolder.M_Section)
                {
                    // Enter in KeyUp and the later Validating can both reach this method. The flag
                    // makes sure only the first one sends, because the finally block below clears
                    // it.
                    if (globalTextChanged)
                    {

                        // This placeholder object is replaced by the clone before it is used.
                        Section tempSection = new Section();
                        try
                        {

                            // The edit is applied to a clone, so a rejected update leaves
                            // M_Section unchanged.
                            tempSection = entityHolder.M_Section.clone();

                            // This check comes after clone() has already dereferenced M_Section,
                            // so a null section throws and lands in the catch block.
                            if (entityHolder.M_Section != null)
                            {
                                // Dispatch compares the sender's Name with each box's designer
                                // Name. A sender with no matching branch sends nothing, and the
                                // finally block still clears the flag.
                                if (((AdvTextBox)sender).Name == this.txtName.Name)
                                {
                                    // The name is sent exactly as typed, with no trimming.
                                    tempSection.Name = ((AdvTextBox)sender).Text;
                                    // The server receives the clone with only the name changed.
                                    // M_Section keeps the old name until the reply arrives.
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        // A renamed or changed section may alter the section
                                        // list's display, so the list is rebound without changing
                                        // the selection.
                                        buildComboWithoutSettingValue();
                                        // setFields rewrites every box from the server's section.
                                        // The finally block then clears the pending flag that
                                        // those writes set.
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        // Undo reverts the box to its text before the edit, and
                                        // the ClearUndo above stops a second Undo from bringing
                                        // the rejected text back.
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumAmount.Name)
                                {
                                    // double.Parse uses the current culture. Thousand separators
                                    // and decimals produced by setFields with "N" parse back, but
                                    // an empty box throws FormatException and is undone in the
                                    // catch block.
                                    tempSection.SumAmount = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumDryMatter.Name)
                                {
                                    // Each numeric branch follows the same steps. It parses the
                                    // text into the clone and sends it, then either adopts the
                                    // server's section and refreshes, or undoes the box and shows
                                    // the translated error.
                                    tempSection.SumDrymatter = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumEnergi1.Name)
                                {
                                    // Energy values are parsed with double.Parse and go through
                                    // the same adopt-or-undo steps.
                                    tempSection.SumEnergy1 = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumEnergi2.Name)
                                {
                                    tempSection.SumEnergy2 = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumCost.Name)
                                {
                                    tempSection.SumCost = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtMinKg.Name)
                                {
                                    // Minimum kg accepts decimals. For example, "12.5" parses to
                                    // 12.5 under a culture that uses '.' as the decimal separator.
                                    tempSection.MinKg = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtMaxKg.Name)
                                {
                                    // Maximum kg is parsed the same way. An empty box throws
                                    // FormatException, and the catch below undoes it.
                                    tempSection.MaxKg = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtPauseTimeBetweenPens.Name)
                                {
                                    // Pause time must be a whole number. For example, "1.5" throws
                                    // FormatException and the box is undone.
                                    tempSection.PauseTimeBetweenPens = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumWater.Name)
                                {
                                    // The parsed value is stored only on the clone. Nothing is
                                    // written to M_Section until the server answers.
                                    tempSection.SumWater = double.Parse(((AdvTextBox)sender).Text);
                                    // Water sum is the one field sent with true as the second
                                    // argument. Every other field passes false.
                                    Result result = coh.updateSection(tempSection, true);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDailyWater.Name)
                                {
                                    tempSection.DailyWater = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDay.Name)
                                {
                                    // Day is an integer. A box still showing the red "?" fails
                                    // int.Parse and is undone, so "?" is never sent.
                                    tempSection.Day = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtWeight.Name)
                                {
                                    // Weight is shown with "N" decimals and parsed back with
                                    // double.Parse under the same culture.
                                    tempSection.Weight = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtBig.Name)
                                {
                                    // Big has MaxLength 1 in the designer, so the user can type at
                                    // most one character.
                                    tempSection.Big = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSmall.Name)
                                {
                                    // Small allows four typed characters and is parsed as an int.
                                    tempSection.Small = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtRecipeId.Name)
                                {
                                    // Recipe id and curve id are each limited to two typed
                                    // characters by MaxLength.
                                    tempSection.RecipeId = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtCurveId.Name)
                                {
                                    tempSection.CurveId = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDeviationSign.Name)
                                {
                                    // An emptied sign box is not sent. The previous sign is
                                    // restored instead.
                                    char[] chars = ((AdvTextBox)sender).Text.ToCharArray();

                                    // An emptied box gives a zero-length array and takes the else
                                    // branch, which undoes without sending.
                                    if (chars.Length > 0)
                                    {
                                        if (chars.GetValue(0) != null)
                                        {
                                            // Only the first character is sent. MaxLength 1 and
                                            // the key filter keep a typed value to '+' or '-'.
                                            tempSection.DeviationSign = (char)chars.GetValue(0);
                                            Result result = coh.updateSection(tempSection, false);
                                            if (result.Succeed)
                                            {
                                                entityHolder.M_Section = (Section) result.EntityObject;
                                                buildComboWithoutSettingValue();
                                                setFields();
                                            }
                                            else
                                            {
                                                ((AdvTextBox)sender).Undo();
                                                ((AdvTextBox)sender).ClearUndo();
                                                MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDeviationDays.Name)
                                {
                                    // Deviation days allows a single typed character by MaxLength
                                    // and is parsed as an int.
                                    tempSection.DeviationDays = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDeviationPct.Name)
                                {
                                    // Deviation percent is parsed as an int, matching its plain
                                    // ToString in setFields.
                                    tempSection.DeviationPct = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        // This branch shows the raw error code instead of the
                                        // translated message used everywhere else.
                                        MessageBox.Show(result.ErrorCode.ToString());
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtpenDays.Name)
                                {
                                    // Pen days allows three typed characters and is parsed as an
                                    // int.
                                    tempSection.PenDays = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtFixAmout.Name)
                                {
                                    tempSection.FixAmount = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumWeight.Name)
                                {
                                    // The sum weight box is read-only in the designer, so this
                                    // branch runs only if the box became editable elsewhere.
                                    tempSection.SumWeight = (double)int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumBig.Name)
                                {
                                    // Sum big is read-only in the designer. Its plain integer text
                                    // matches int.Parse.
                                    tempSection.SumBig = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumSmall.Name)
                                {
                                    // Sum small is shown without decimals, so its text parses with
                                    // int.Parse as it stands.
                                    tempSection.SumSmall = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                }
                                else if (((AdvTextBox)sender).Name == this.txtFeedingAmount.Name)
                                {
                                    tempSection.FeedingAmount = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtPctOfMaxDayAmount.Name)
                                {
                                    // The percent box allows four typed characters, for example
                                    // "80.5", and is parsed as a double.
                                    tempSection.PctOfMaxDayAmount = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtRawProtein.Name)
                                {
                                    // The raw protein box maps to SumRawProtein on the section.
                                    tempSection.SumRawProtein = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtSumPhosphorus.Name)
                                {
                                    tempSection.SumPhosphorus = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtGroupId.Name)
                                {
                                    // Group id edits go through the same path, although a MIR
                                    // layout makes the box read-only.
                                    tempSection.GroupId = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtCurrentWaterUsage.Name)
                                {
                                    // This branch is reachable only for plant types that take the
                                    // default layout, the only one that makes this box editable.
                                    tempSection.CurrentWaterUsage = double.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section) result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtOutletId.Name)
                                {
                                    // Outlet id, light time and overflow distance are integers.
                                    // Their panel is shown only for SILO, so on other plants the
                                    // user never edits them.
                                    tempSection.OutletId = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section)result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtLightTime.Name)
                                {
                                    // Light time is an integer, and MaxLength 8 allows up to eight
                                    // typed characters.
                                    tempSection.LightTime = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section)result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (((AdvTextBox)sender).Name == this.txtDistanceInDiscsToOverflowSensor.Name)
                                {
                                    // Distance to the overflow sensor is limited to five typed
                                    // characters.
                                    tempSection.DistanceInDiscsToOverflowSensor = int.Parse(((AdvTextBox)sender).Text);
                                    Result result = coh.updateSection(tempSection, false);
                                    if (result.Succeed)
                                    {
                                        entityHolder.M_Section = (Section)result.EntityObject;
                                        buildComboWithoutSettingValue();
                                        setFields();
                                    }
                                    else
                                    {
                                        ((AdvTextBox)sender).Undo();
                                        ((AdvTextBox)sender).ClearUndo();
                                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                            }
                        }
                        catch (Exception exc)
                        {
                            ((AdvTextBox)sender).Undo();
                            ((AdvTextBox)sender).ClearUndo();


                            // The box has already been undone, so whatever the error, for example
                            // FormatException for an empty box, the user sees the old text while
                            // the message is shown.
                            if (exc != null && exc is DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                            else if (exc != null && exc.InnerException != null && exc.InnerException is DataValidatingException)
                                GUI_Message.Instance.showDataValidatingExceptionTranslated(exc);
                            else
                            {
                                // Unexpected errors are logged with message and stack trace before
                                // the plain error box.
                                GUI_Logger.Instance.logMessage("Message: " + exc.Message + "\nStackTrace: " + exc.StackTrace);
                                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        finally
                        {
                            // Clearing the flag in finally means each edit is sent at most once,
                            // whether it succeeds, is rejected or throws.
                            tempSection = null;
                            // The pending flag is also cleared when no branch matched the sender.
                            globalTextChanged = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared numeric key filter for all number boxes. allowedKeyPress comes from the base
        /// class, and any key not in it is swallowed.
        /// </summary>
        private void txtSumAmount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // allowedKeyPress is inherited. As for the deviation sign list, Contains matches the
            // boxed char by Equals.
            if (!allowedKeyPress.Contains(e.KeyChar))
            {
                // Setting Handled to true stops the character from reaching the box. MaxLength
                // still limits the length on its own.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter commits immediately without leaving the box. The later Validating on focus loss
        /// then finds no pending change.
        /// </summary>
        private void txtName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Keys.Enter and Keys.Return have the same value in WinForms, so both tests match the
            // one Enter key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The cancel args are null here. validateTextBox reads neither event argument.
                validateTextBox(sender, e, null);
            }
        }

        /// <summary>
        /// Leaving a box commits the edit. Blanking the section name needs confirmation first, and
        /// declining restores the old name. The other boxes go straight to validateTextBox.
        /// </summary>
        private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The commit goes ahead unless the user declines to blank the name.
            bool cancelCommit = false;

            if (sender == txtName)
            {
                if (((AdvTextBox)sender).Text.Trim().Length == 0)
                {
                    // Trim makes a name of only spaces count as empty. Any answer other than Yes
                    // cancels the commit.
                    if (new Lanrarex.Ixvario.UI.Dialog.SimpleYesNoDialog(coh.getConstText(CLIENT_LANGUAGE.DO_YOU_WANT_TO_EMPTY_TEXT_VALUE, ClientObjectHolder.Instance.getUser().Language), coh.getConstText(CLIENT_LANGUAGE.EMPTY_TEXTFIELD, ClientObjectHolder.Instance.getUser().Language)).ShowDialog() != DialogResult.Yes)
                    {
                        cancelCommit = true;
                    }
                }
            }

            // e.Cancel is never set, so focus leaves the box whether the commit goes ahead or is
            // undone.
            if (cancelCommit)
            {
                ((AdvTextBox)sender).Undo();
                ((AdvTextBox)sender).ClearUndo();
            }
            else
            {
                // Every other wired box, and a name that is not blank, commits here when focus
                // leaves it.
                validateTextBox(sender, null, e);
            }
        }

        /// <summary>
        /// Any text change, from the user or from setFields, marks an edit as pending. Reload paths
        /// reset the flag afterwards.
        /// </summary>
        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            // One handler serves every wired box, so the flag does not say which box changed.
            // validateTextBox finds that from its sender.
            globalTextChanged = true;
        }

        /// <summary>
        /// Only '+', '-' and control keys reach the deviation sign box.
        /// </summary>
        private void txtDeviationSign_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Uses the sign list built in the constructor, not the shared numeric list.
            if (!allowedKeyPressForDeviationSign.Contains(e.KeyChar))
            {
                // Any other key is swallowed before it reaches the box.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Built by setData and posted by Instance_sectionUpdateEvent when the shown section
        /// changes.
        /// </summary>
        MethodInvoker methodInvoker;
        /// <summary>
        /// Posted for changes to other sections. It refreshes only the section list.
        /// </summary>
        MethodInvoker methodInvokerOnlyDef;
        /// <summary>
        /// Full refresh for an update to the shown section. It runs on the UI thread through
        /// BeginInvoke and keeps the current selection.
        /// </summary>
        private void buildGridInvoker()
        {
            // Nothing is refreshed before an entity holder exists.
            if (entityHolder != null)
            {
                try
                {
                    // isEditing stays set through the reload, so selecting combo entries in code
                    // does not send them back to the server.
                    isEditing = true;
                    // The list is rebound without changing the selection, so the same section
                    // number is loaded again below.
                    buildComboWithoutSettingValue();

                    if (cbSection.Value != null)
                    {
                        // The selected section is loaded again by its number before the combos and
                        // boxes read it.
                        entityHolder.setSection(int.Parse(cbSection.Value.ToString()));
                    }

                    // The combos are rebuilt before setFields, in the same order as initControl.
                    buildSummationUnit();
                    buildValveStatus();
                    setFields();
                }
                finally
                {
                    // Unlike initControl, this path has no catch. The finally block still resets
                    // both flags if the reload throws.
                    globalTextChanged = false;
                    isEditing = false;
                }
            }
        }
        /// <summary>
        /// Another section changed, so only the section list is refreshed and the fields being
        /// edited are left as they are.
        /// </summary>
        private void buildGridInvokerDef()
        {
            // Runs without setting isEditing and without touching the text boxes, so the fields
            // and any pending edit stay as they are.
            buildComboWithoutSettingValue();
        }
        /// <summary>
        /// Raised from outside the UI thread's control flow, so work is posted with BeginInvoke.
        /// That call needs a window handle, so before one exists the event is dropped.
        /// </summary>
        private void Instance_sectionUpdateEvent(int sectionId)
        {
            // BeginInvoke needs a window handle. Without one the event is dropped, not queued.
            if (this.IsHandleCreated)
            {
                // int.Parse on the combo value assumes section keys are numeric, as they are
                // everywhere else in this control.
                if (cbSection.Value != null && int.Parse(cbSection.Value.ToString()) == sectionId)
                    this.BeginInvoke(methodInvoker);
                else
                    this.BeginInvoke(methodInvokerOnlyDef);
            }
        }

        /// <summary>
        /// Lets other screens force a pending text edit to be saved, for example before an action
        /// that reads the section. validateTextBox still sends only when globalTextChanged is set.
        /// </summary>
        private void Instance_commitAnyActiveControlEvent(COMMIT_ANY_ACTIVE_CONTROL_TYPE type)
        {
            // Only the SECTION commit type applies here, and only when the focused child control
            // is one of the text boxes.
            if (type == COMMIT_ANY_ACTIVE_CONTROL_TYPE.SECTION && this.ActiveControl != null && this.ActiveControl is AdvTextBox)
            {
                // The textbox is left - force commit
                validateTextBox(this.ActiveControl, null, null);
            }
        }
    }
}
