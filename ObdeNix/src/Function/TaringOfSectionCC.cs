/*
 * Lets a user calibrate one section's temperature and water readings and one scale's pH reading,
 * and edit their balancing and pulse factors. setData binds the scale and section combos, which
 * pass their chosen entries to entityHolder, and then setFields copies entityHolder.M_Section and
 * M_Scale into the boxes. Zero-balancing and max-taring clicks send a value through coh. On
 * success they store the returned entity in entityHolder and refresh the boxes, and box saves
 * store it without refreshing. Poll buttons ask coh to poll and then reload by the combo's key.
 * isEditing keeps the section combo from reloading while the panel fills itself, and
 * globalTextChanged marks a pending edit until Enter or leaving the box saves it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// Settings panel for one section's temperature and water calibration and one scale's pH
    /// calibration. Each change is sent to the server through coh, and the entity returned in the
    /// Result replaces the copy in entityHolder.
    /// </summary>
    public class TaringOfSectionCC : SuperCC
    {
        /// <summary>
        /// Bottom strip docked under the group boxes; it holds only the Close button.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Its DialogResult is Cancel, and its Click handler hides the panel rather than closing
        /// anything.
        /// </summary>
        private Button btnClose;
        private Label lblKg3;
        private Label lblKg2;

        /// <summary>
        /// Typed max-taring temperature value, limited to five characters and filtered by
        /// txtMaxTaringSection_KeyPress. btnMaxTaringSection_Click parses it as a double and
        /// empties it after the server answers.
        /// </summary>
        private AdvTextBox txtMaxTaringSection;
        private Button btnZeroBalancingSection;
        private Button btnMaxTaringSection;
        private Label lblMaxTaringADSection;
        private Label lblZeroTaringADSection;
        /// <summary>
        /// pH counterpart of txtMaxTaringSection, with the same key filter and length limit, read
        /// by btnMaxTaringPH_Click.
        /// </summary>
        private AdvTextBox txtMaxTaringPH;
        private Button btnZeroBalancingPH;
        private Button btnMaxTaringPH;
        private Label lblKg6;
        private Label lblKg5;
        private Label lblMaxTaringADPH;
        private Label lblZeroTaringADPH;
        /// <summary>
        /// Read-only, shows the scale's ActualPhMax as written by setFields.
        /// </summary>
        private AdvTextBox txtMaxTaringADPH;
        private AdvTextBox txtZeroTaringADPH;
        /// <summary>
        /// Read-only, shows the scale's ActualPhMaxAd.
        /// </summary>
        private AdvTextBox txtMaxTaringAD2PH;
        /// <summary>
        /// Read-only, shows the scale's ActualPhNullAd.
        /// </summary>
        private AdvTextBox txtZeroTaringAD2PH;

        /// <summary>
        /// Read-only, shows the section's ActualTempMax as written by setFields.
        /// </summary>
        private AdvTextBox txtMaxTaringADSection;
        private AdvTextBox txtZeroTaringADSection;
        /// <summary>
        /// Read-only, shows the section's ActualTempMaxAd.
        /// </summary>
        private AdvTextBox txtMaxTaringAD2Section;
        /// <summary>
        /// Read-only, shows the section's ActualTempNullAd.
        /// </summary>
        private AdvTextBox txtZeroTaringAD2Section;
        /// <summary>
        /// Read-only, shows the section's TempAdSignal.
        /// </summary>
        private AdvTextBox txtADSignalSection;
        private Label lblADSignalSection;
        /// <summary>
        /// Read-only, shows the scale's PHAdSignal.
        /// </summary>
        private AdvTextBox txtADSignalPH;
        private Label lblADSignalPH;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds scale keys "1" upward as built by buildScaleCombo. Its TextChanged handler loads
        /// the matching scale.
        /// </summary>
        public MultiColumnCombo cbScaleNo;
        private GroupBox gbTaringOfSection;
        /// <summary>
        /// Editable pH balancing factor, at most three characters. Saved through validateTextBox as
        /// a changed SCALE entity.
        /// </summary>
        private AdvTextBox txtBalancingPH;
        private Label lblBalancingPH;
        /// <summary>
        /// Editable temperature balancing factor, at most three characters. Saved through
        /// validateTextBox with coh.updateSection.
        /// </summary>
        private AdvTextBox txtBalancingSection;
        private Label lblBalancingSection;
        /// <summary>
        /// Bound to the section definitions from entityHolder. Its Key is parsed as the section
        /// number each time a section is loaded.
        /// </summary>
        public MultiColumnCombo cbSection;
        /// <summary>
        /// Editable water balancing factor, at most three characters. Saved through validateTextBox
        /// with coh.updateSection.
        /// </summary>
        private AdvTextBox txtBalancingWater;
        private Label lblBalancingWater;
        /// <summary>
        /// Editable pulses per litre, at most three characters. Saved through validateTextBox with
        /// coh.waterPulsePerLiter.
        /// </summary>
        private AdvTextBox txtWaterPulsePerLiter;
        private Label lblWaterPulsePerLiter;
        private GroupBox gbTaringOfSectionWater;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by TextChanged on the balancing and pulse boxes, and cleared after each save
        /// attempt. It is also cleared whenever the panel refills the boxes itself, so text written
        /// by setFields is never sent back as a user edit.
        /// </summary>
        private bool globalTextChanged = false;
        private GroupBox gbTaringOfScalePH;
        private Label lblSectionNo;
        private Label lblScaleNo;
        private GroupBox gbScaleNo;
        private Button btnPollScale;
        private Button btnPollWater;
        private Button btnPollTemp;
        private Label lblWaterAdCounter;
        /// <summary>
        /// Read-only, shows the section's WaterAdCounter. Poll water refreshes it.
        /// </summary>
        private AdvTextBox txtWaterAdCounter;
        /// <summary>
        /// Typed temperature AD value for zero-balancing. Its key filter allows whole numbers only,
        /// up to five characters.
        /// </summary>
        private AdvTextBox txtTempADSignal;
        private AdvTextBox txtScaleADSignal;
        /// <summary>
        /// Typed pH AD value for zero-balancing, with the same whole-number filter as the
        /// temperature AD box.
        /// </summary>
        private AdvTextBox txtPHADSignal;

        /// <summary>
        /// True while the panel fills the combos and fields. cbSection_TextChanged ignores changes
        /// made while it is set, so building the section list does not reload the section and
        /// refill the fields part way through.
        /// </summary>
        private bool isEditing = false;

        public TaringOfSectionCC()
        {
            Tag = "P_taringofsectioncc";

            // Only creates the controls, lays them out and wires their events. No section or scale
            // data is loaded until setData runs.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose. The base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // Runs after this class's own cleanup, so the base class still exists while components
            // is disposed.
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
            Janus.Windows.GridEX.GridEXLayout cbScaleNo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtMaxTaringSection = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.btnZeroBalancingSection = new System.Windows.Forms.Button();
            this.btnMaxTaringSection = new System.Windows.Forms.Button();
            this.lblKg3 = new System.Windows.Forms.Label();
            this.lblKg2 = new System.Windows.Forms.Label();
            this.txtMaxTaringADSection = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMaxTaringADSection = new System.Windows.Forms.Label();
            this.txtZeroTaringADSection = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtMaxTaringAD2Section = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblZeroTaringADSection = new System.Windows.Forms.Label();
            this.txtZeroTaringAD2Section = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtMaxTaringPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.btnZeroBalancingPH = new System.Windows.Forms.Button();
            this.btnMaxTaringPH = new System.Windows.Forms.Button();
            this.lblKg6 = new System.Windows.Forms.Label();
            this.lblKg5 = new System.Windows.Forms.Label();
            this.txtMaxTaringADPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblMaxTaringADPH = new System.Windows.Forms.Label();
            this.txtZeroTaringADPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtMaxTaringAD2PH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblZeroTaringADPH = new System.Windows.Forms.Label();
            this.txtZeroTaringAD2PH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtADSignalSection = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblADSignalSection = new System.Windows.Forms.Label();
            this.txtADSignalPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblADSignalPH = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPollTemp = new System.Windows.Forms.Button();
            this.btnPollWater = new System.Windows.Forms.Button();
            this.lblSectionNo = new System.Windows.Forms.Label();
            this.cbSection = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cbScaleNo = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.gbTaringOfSection = new System.Windows.Forms.GroupBox();
            this.txtTempADSignal = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtBalancingSection = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblBalancingSection = new System.Windows.Forms.Label();
            this.gbTaringOfSectionWater = new System.Windows.Forms.GroupBox();
            this.txtWaterAdCounter = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblWaterAdCounter = new System.Windows.Forms.Label();
            this.txtWaterPulsePerLiter = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblWaterPulsePerLiter = new System.Windows.Forms.Label();
            this.txtBalancingWater = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblBalancingWater = new System.Windows.Forms.Label();
            this.lblScaleNo = new System.Windows.Forms.Label();
            this.gbScaleNo = new System.Windows.Forms.GroupBox();
            this.btnPollScale = new System.Windows.Forms.Button();
            this.txtBalancingPH = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblBalancingPH = new System.Windows.Forms.Label();
            this.gbTaringOfScalePH = new System.Windows.Forms.GroupBox();
            this.txtScaleADSignal = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.txtPHADSignal = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbTaringOfSection.SuspendLayout();
            this.gbTaringOfSectionWater.SuspendLayout();
            this.gbScaleNo.SuspendLayout();
            this.gbTaringOfScalePH.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 472);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 48);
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
            // txtMaxTaringSection
            // 
            this.txtMaxTaringSection.Location = new System.Drawing.Point(183, 60);
            this.txtMaxTaringSection.MaxLength = 5;
            this.txtMaxTaringSection.Name = "txtMaxTaringSection";
            this.txtMaxTaringSection.TabIndex = 2;
            this.txtMaxTaringSection.Text = "";
            this.txtMaxTaringSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxTaringSection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            // 
            // btnZeroBalancingSection
            // 
            this.btnZeroBalancingSection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZeroBalancingSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnZeroBalancingSection.Location = new System.Drawing.Point(16, 24);
            this.btnZeroBalancingSection.Name = "btnZeroBalancingSection";
            this.btnZeroBalancingSection.Size = new System.Drawing.Size(104, 23);
            this.btnZeroBalancingSection.TabIndex = 0;
            this.btnZeroBalancingSection.Text = "Zero-balancing";
            this.btnZeroBalancingSection.Click += new System.EventHandler(this.btnZeroBalancingSection_Click);
            // 
            // btnMaxTaringSection
            // 
            this.btnMaxTaringSection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMaxTaringSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMaxTaringSection.Location = new System.Drawing.Point(16, 56);
            this.btnMaxTaringSection.Name = "btnMaxTaringSection";
            this.btnMaxTaringSection.Size = new System.Drawing.Size(104, 23);
            this.btnMaxTaringSection.TabIndex = 1;
            this.btnMaxTaringSection.Text = "Max-taring";
            this.btnMaxTaringSection.Click += new System.EventHandler(this.btnMaxTaringSection_Click);
            // 
            // lblKg3
            // 
            this.lblKg3.AutoSize = true;
            this.lblKg3.Location = new System.Drawing.Point(728, 105);
            this.lblKg3.Name = "lblKg3";
            this.lblKg3.Size = new System.Drawing.Size(18, 16);
            this.lblKg3.TabIndex = 10;
            this.lblKg3.Text = "Kg";
            // 
            // lblKg2
            // 
            this.lblKg2.AutoSize = true;
            this.lblKg2.Location = new System.Drawing.Point(728, 68);
            this.lblKg2.Name = "lblKg2";
            this.lblKg2.Size = new System.Drawing.Size(18, 16);
            this.lblKg2.TabIndex = 9;
            this.lblKg2.Text = "Kg";
            // 
            // txtMaxTaringADSection
            // 
            this.txtMaxTaringADSection.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMaxTaringADSection.Location = new System.Drawing.Point(624, 104);
            this.txtMaxTaringADSection.Name = "txtMaxTaringADSection";
            this.txtMaxTaringADSection.ReadOnly = true;
            this.txtMaxTaringADSection.TabIndex = 8;
            this.txtMaxTaringADSection.TabStop = false;
            this.txtMaxTaringADSection.Text = "";
            this.txtMaxTaringADSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxTaringADSection
            // 
            this.lblMaxTaringADSection.AutoSize = true;
            this.lblMaxTaringADSection.Location = new System.Drawing.Point(360, 104);
            this.lblMaxTaringADSection.Name = "lblMaxTaringADSection";
            this.lblMaxTaringADSection.Size = new System.Drawing.Size(76, 16);
            this.lblMaxTaringADSection.TabIndex = 7;
            this.lblMaxTaringADSection.Text = "Max-taring AD";
            // 
            // txtZeroTaringADSection
            // 
            this.txtZeroTaringADSection.Cursor = System.Windows.Forms.Cursors.No;
            this.txtZeroTaringADSection.Location = new System.Drawing.Point(624, 66);
            this.txtZeroTaringADSection.Name = "txtZeroTaringADSection";
            this.txtZeroTaringADSection.ReadOnly = true;
            this.txtZeroTaringADSection.TabIndex = 6;
            this.txtZeroTaringADSection.TabStop = false;
            this.txtZeroTaringADSection.Text = "0";
            this.txtZeroTaringADSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxTaringAD2Section
            // 
            this.txtMaxTaringAD2Section.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMaxTaringAD2Section.Location = new System.Drawing.Point(504, 104);
            this.txtMaxTaringAD2Section.Name = "txtMaxTaringAD2Section";
            this.txtMaxTaringAD2Section.ReadOnly = true;
            this.txtMaxTaringAD2Section.TabIndex = 12;
            this.txtMaxTaringAD2Section.TabStop = false;
            this.txtMaxTaringAD2Section.Text = "";
            this.txtMaxTaringAD2Section.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZeroTaringADSection
            // 
            this.lblZeroTaringADSection.AutoSize = true;
            this.lblZeroTaringADSection.Location = new System.Drawing.Point(360, 68);
            this.lblZeroTaringADSection.Name = "lblZeroTaringADSection";
            this.lblZeroTaringADSection.Size = new System.Drawing.Size(78, 16);
            this.lblZeroTaringADSection.TabIndex = 5;
            this.lblZeroTaringADSection.Text = "Zero-taring AD";
            // 
            // txtZeroTaringAD2Section
            // 
            this.txtZeroTaringAD2Section.Cursor = System.Windows.Forms.Cursors.No;
            this.txtZeroTaringAD2Section.Location = new System.Drawing.Point(504, 66);
            this.txtZeroTaringAD2Section.Name = "txtZeroTaringAD2Section";
            this.txtZeroTaringAD2Section.ReadOnly = true;
            this.txtZeroTaringAD2Section.TabIndex = 11;
            this.txtZeroTaringAD2Section.TabStop = false;
            this.txtZeroTaringAD2Section.Text = "";
            this.txtZeroTaringAD2Section.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxTaringPH
            // 
            this.txtMaxTaringPH.Location = new System.Drawing.Point(184, 56);
            this.txtMaxTaringPH.MaxLength = 5;
            this.txtMaxTaringPH.Name = "txtMaxTaringPH";
            this.txtMaxTaringPH.TabIndex = 2;
            this.txtMaxTaringPH.Text = "";
            this.txtMaxTaringPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxTaringPH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            // 
            // btnZeroBalancingPH
            // 
            this.btnZeroBalancingPH.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZeroBalancingPH.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnZeroBalancingPH.Location = new System.Drawing.Point(16, 24);
            this.btnZeroBalancingPH.Name = "btnZeroBalancingPH";
            this.btnZeroBalancingPH.Size = new System.Drawing.Size(104, 23);
            this.btnZeroBalancingPH.TabIndex = 0;
            this.btnZeroBalancingPH.Text = "Zero-balancing";
            this.btnZeroBalancingPH.Click += new System.EventHandler(this.btnZeroBalancingPH_Click);
            // 
            // btnMaxTaringPH
            // 
            this.btnMaxTaringPH.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMaxTaringPH.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMaxTaringPH.Location = new System.Drawing.Point(16, 56);
            this.btnMaxTaringPH.Name = "btnMaxTaringPH";
            this.btnMaxTaringPH.Size = new System.Drawing.Size(104, 23);
            this.btnMaxTaringPH.TabIndex = 1;
            this.btnMaxTaringPH.Text = "Max-taring";
            this.btnMaxTaringPH.Click += new System.EventHandler(this.btnMaxTaringPH_Click);
            // 
            // lblKg6
            // 
            this.lblKg6.AutoSize = true;
            this.lblKg6.Location = new System.Drawing.Point(728, 105);
            this.lblKg6.Name = "lblKg6";
            this.lblKg6.Size = new System.Drawing.Size(18, 16);
            this.lblKg6.TabIndex = 10;
            this.lblKg6.Text = "Kg";
            // 
            // lblKg5
            // 
            this.lblKg5.AutoSize = true;
            this.lblKg5.Location = new System.Drawing.Point(728, 68);
            this.lblKg5.Name = "lblKg5";
            this.lblKg5.Size = new System.Drawing.Size(18, 16);
            this.lblKg5.TabIndex = 9;
            this.lblKg5.Text = "Kg";
            // 
            // txtMaxTaringADPH
            // 
            this.txtMaxTaringADPH.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMaxTaringADPH.Location = new System.Drawing.Point(624, 104);
            this.txtMaxTaringADPH.Name = "txtMaxTaringADPH";
            this.txtMaxTaringADPH.ReadOnly = true;
            this.txtMaxTaringADPH.TabIndex = 8;
            this.txtMaxTaringADPH.TabStop = false;
            this.txtMaxTaringADPH.Text = "";
            this.txtMaxTaringADPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaxTaringADPH
            // 
            this.lblMaxTaringADPH.AutoSize = true;
            this.lblMaxTaringADPH.Location = new System.Drawing.Point(360, 104);
            this.lblMaxTaringADPH.Name = "lblMaxTaringADPH";
            this.lblMaxTaringADPH.Size = new System.Drawing.Size(76, 16);
            this.lblMaxTaringADPH.TabIndex = 7;
            this.lblMaxTaringADPH.Text = "Max-taring AD";
            // 
            // txtZeroTaringADPH
            // 
            this.txtZeroTaringADPH.Cursor = System.Windows.Forms.Cursors.No;
            this.txtZeroTaringADPH.Location = new System.Drawing.Point(624, 66);
            this.txtZeroTaringADPH.Name = "txtZeroTaringADPH";
            this.txtZeroTaringADPH.ReadOnly = true;
            this.txtZeroTaringADPH.TabIndex = 6;
            this.txtZeroTaringADPH.TabStop = false;
            this.txtZeroTaringADPH.Text = "0";
            this.txtZeroTaringADPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMaxTaringAD2PH
            // 
            this.txtMaxTaringAD2PH.Cursor = System.Windows.Forms.Cursors.No;
            this.txtMaxTaringAD2PH.Location = new System.Drawing.Point(504, 104);
            this.txtMaxTaringAD2PH.Name = "txtMaxTaringAD2PH";
            this.txtMaxTaringAD2PH.ReadOnly = true;
            this.txtMaxTaringAD2PH.TabIndex = 12;
            this.txtMaxTaringAD2PH.TabStop = false;
            this.txtMaxTaringAD2PH.Text = "";
            this.txtMaxTaringAD2PH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblZeroTaringADPH
            // 
            this.lblZeroTaringADPH.AutoSize = true;
            this.lblZeroTaringADPH.Location = new System.Drawing.Point(360, 68);
            this.lblZeroTaringADPH.Name = "lblZeroTaringADPH";
            this.lblZeroTaringADPH.Size = new System.Drawing.Size(78, 16);
            this.lblZeroTaringADPH.TabIndex = 5;
            this.lblZeroTaringADPH.Text = "Zero-taring AD";
            // 
            // txtZeroTaringAD2PH
            // 
            this.txtZeroTaringAD2PH.Cursor = System.Windows.Forms.Cursors.No;
            this.txtZeroTaringAD2PH.Location = new System.Drawing.Point(504, 66);
            this.txtZeroTaringAD2PH.Name = "txtZeroTaringAD2PH";
            this.txtZeroTaringAD2PH.ReadOnly = true;
            this.txtZeroTaringAD2PH.TabIndex = 11;
            this.txtZeroTaringAD2PH.TabStop = false;
            this.txtZeroTaringAD2PH.Text = "";
            this.txtZeroTaringAD2PH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtADSignalSection
            // 
            this.txtADSignalSection.Cursor = System.Windows.Forms.Cursors.No;
            this.txtADSignalSection.Location = new System.Drawing.Point(504, 32);
            this.txtADSignalSection.Name = "txtADSignalSection";
            this.txtADSignalSection.ReadOnly = true;
            this.txtADSignalSection.TabIndex = 12;
            this.txtADSignalSection.TabStop = false;
            this.txtADSignalSection.Text = "";
            this.txtADSignalSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblADSignalSection
            // 
            this.lblADSignalSection.AutoSize = true;
            this.lblADSignalSection.Location = new System.Drawing.Point(360, 35);
            this.lblADSignalSection.Name = "lblADSignalSection";
            this.lblADSignalSection.Size = new System.Drawing.Size(53, 16);
            this.lblADSignalSection.TabIndex = 11;
            this.lblADSignalSection.Text = "AD signal";
            // 
            // txtADSignalPH
            // 
            this.txtADSignalPH.Cursor = System.Windows.Forms.Cursors.No;
            this.txtADSignalPH.Location = new System.Drawing.Point(504, 32);
            this.txtADSignalPH.Name = "txtADSignalPH";
            this.txtADSignalPH.ReadOnly = true;
            this.txtADSignalPH.TabIndex = 14;
            this.txtADSignalPH.TabStop = false;
            this.txtADSignalPH.Text = "";
            this.txtADSignalPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblADSignalPH
            // 
            this.lblADSignalPH.AutoSize = true;
            this.lblADSignalPH.Location = new System.Drawing.Point(360, 35);
            this.lblADSignalPH.Name = "lblADSignalPH";
            this.lblADSignalPH.Size = new System.Drawing.Size(53, 16);
            this.lblADSignalPH.TabIndex = 13;
            this.lblADSignalPH.Text = "AD signal";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.btnPollTemp);
            this.groupBox1.Controls.Add(this.btnPollWater);
            this.groupBox1.Controls.Add(this.lblSectionNo);
            this.groupBox1.Controls.Add(this.cbSection);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(800, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnPollTemp
            // 
            this.btnPollTemp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPollTemp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPollTemp.Location = new System.Drawing.Point(444, 15);
            this.btnPollTemp.Name = "btnPollTemp";
            this.btnPollTemp.Size = new System.Drawing.Size(104, 23);
            this.btnPollTemp.TabIndex = 99;
            this.btnPollTemp.Text = "Poll temperature";
            this.btnPollTemp.Click += new System.EventHandler(this.btnPollTemp_Click);
            // 
            // btnPollWater
            // 
            this.btnPollWater.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPollWater.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPollWater.Location = new System.Drawing.Point(320, 15);
            this.btnPollWater.Name = "btnPollWater";
            this.btnPollWater.Size = new System.Drawing.Size(104, 23);
            this.btnPollWater.TabIndex = 98;
            this.btnPollWater.Text = "Poll water";
            this.btnPollWater.Click += new System.EventHandler(this.btnPollWater_Click);
            // 
            // lblSectionNo
            // 
            this.lblSectionNo.AutoSize = true;
            this.lblSectionNo.Location = new System.Drawing.Point(8, 18);
            this.lblSectionNo.Name = "lblSectionNo";
            this.lblSectionNo.Size = new System.Drawing.Size(42, 16);
            this.lblSectionNo.TabIndex = 3;
            this.lblSectionNo.Text = "Section";
            // 
            // cbSection
            // 
            this.cbSection.BackColor = System.Drawing.SystemColors.Window;
            this.cbSection.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbSection.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbSection_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHea" +
                "ders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbSection.DesignTimeLayout = cbSection_DesignTimeLayout;
            this.cbSection.DisplayMember = "";
            this.cbSection.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSection.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbSection.Location = new System.Drawing.Point(183, 16);
            this.cbSection.Name = "cbSection";
            this.cbSection.Size = new System.Drawing.Size(104, 20);
            this.cbSection.TabIndex = 97;
            this.cbSection.ValueMember = "";
            this.cbSection.TextChanged += new System.EventHandler(this.cbSection_TextChanged);
            // 
            // cbScaleNo
            // 
            this.cbScaleNo.BackColor = System.Drawing.SystemColors.Window;
            this.cbScaleNo.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.cbScaleNo.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            cbScaleNo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
                " /><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle>" +
                "<Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHea" +
                "ders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridE" +
                "XLayoutData>";
            this.cbScaleNo.DesignTimeLayout = cbScaleNo_DesignTimeLayout;
            this.cbScaleNo.DisplayMember = "";
            this.cbScaleNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbScaleNo.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Middle;
            this.cbScaleNo.Location = new System.Drawing.Point(183, 16);
            this.cbScaleNo.Name = "cbScaleNo";
            this.cbScaleNo.Size = new System.Drawing.Size(104, 20);
            this.cbScaleNo.TabIndex = 97;
            this.cbScaleNo.ValueMember = "";
            this.cbScaleNo.TextChanged += new System.EventHandler(this.cbScaleNo_TextChanged);
            // 
            // gbTaringOfSection
            // 
            this.gbTaringOfSection.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbTaringOfSection.Controls.Add(this.txtTempADSignal);
            this.gbTaringOfSection.Controls.Add(this.txtBalancingSection);
            this.gbTaringOfSection.Controls.Add(this.lblBalancingSection);
            this.gbTaringOfSection.Controls.Add(this.btnMaxTaringSection);
            this.gbTaringOfSection.Controls.Add(this.btnZeroBalancingSection);
            this.gbTaringOfSection.Controls.Add(this.lblADSignalSection);
            this.gbTaringOfSection.Controls.Add(this.txtMaxTaringSection);
            this.gbTaringOfSection.Controls.Add(this.txtZeroTaringAD2Section);
            this.gbTaringOfSection.Controls.Add(this.lblZeroTaringADSection);
            this.gbTaringOfSection.Controls.Add(this.txtMaxTaringAD2Section);
            this.gbTaringOfSection.Controls.Add(this.txtADSignalSection);
            this.gbTaringOfSection.Controls.Add(this.txtZeroTaringADSection);
            this.gbTaringOfSection.Controls.Add(this.lblMaxTaringADSection);
            this.gbTaringOfSection.Controls.Add(this.txtMaxTaringADSection);
            this.gbTaringOfSection.Controls.Add(this.lblKg2);
            this.gbTaringOfSection.Controls.Add(this.lblKg3);
            this.gbTaringOfSection.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTaringOfSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbTaringOfSection.Location = new System.Drawing.Point(0, 48);
            this.gbTaringOfSection.Name = "gbTaringOfSection";
            this.gbTaringOfSection.Size = new System.Drawing.Size(800, 136);
            this.gbTaringOfSection.TabIndex = 1;
            this.gbTaringOfSection.TabStop = false;
            this.gbTaringOfSection.Text = "Taring of section - temperature";
            // 
            // txtTempADSignal
            // 
            this.txtTempADSignal.Location = new System.Drawing.Point(184, 24);
            this.txtTempADSignal.MaxLength = 5;
            this.txtTempADSignal.Name = "txtTempADSignal";
            this.txtTempADSignal.TabIndex = 15;
            this.txtTempADSignal.Text = "";
            this.txtTempADSignal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempADSignal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempADSignal_KeyPress);
            // 
            // txtBalancingSection
            // 
            this.txtBalancingSection.Location = new System.Drawing.Point(183, 96);
            this.txtBalancingSection.MaxLength = 3;
            this.txtBalancingSection.Name = "txtBalancingSection";
            this.txtBalancingSection.TabIndex = 3;
            this.txtBalancingSection.Text = "";
            this.txtBalancingSection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBalancingSection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            this.txtBalancingSection.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxTaringSection_Validating);
            this.txtBalancingSection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaxTaringSection_KeyUp);
            this.txtBalancingSection.TextChanged += new System.EventHandler(this.txtMaxTaringSection_TextChanged);
            // 
            // lblBalancingSection
            // 
            this.lblBalancingSection.AutoSize = true;
            this.lblBalancingSection.Location = new System.Drawing.Point(16, 97);
            this.lblBalancingSection.Name = "lblBalancingSection";
            this.lblBalancingSection.Size = new System.Drawing.Size(143, 16);
            this.lblBalancingSection.TabIndex = 14;
            this.lblBalancingSection.Text = "Balancing factor temperatur";
            // 
            // gbTaringOfSectionWater
            // 
            this.gbTaringOfSectionWater.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbTaringOfSectionWater.Controls.Add(this.txtWaterAdCounter);
            this.gbTaringOfSectionWater.Controls.Add(this.lblWaterAdCounter);
            this.gbTaringOfSectionWater.Controls.Add(this.txtWaterPulsePerLiter);
            this.gbTaringOfSectionWater.Controls.Add(this.lblWaterPulsePerLiter);
            this.gbTaringOfSectionWater.Controls.Add(this.txtBalancingWater);
            this.gbTaringOfSectionWater.Controls.Add(this.lblBalancingWater);
            this.gbTaringOfSectionWater.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTaringOfSectionWater.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbTaringOfSectionWater.Location = new System.Drawing.Point(0, 184);
            this.gbTaringOfSectionWater.Name = "gbTaringOfSectionWater";
            this.gbTaringOfSectionWater.Size = new System.Drawing.Size(800, 88);
            this.gbTaringOfSectionWater.TabIndex = 2;
            this.gbTaringOfSectionWater.TabStop = false;
            this.gbTaringOfSectionWater.Text = "Taring of section - water";
            // 
            // txtWaterAdCounter
            // 
            this.txtWaterAdCounter.Cursor = System.Windows.Forms.Cursors.No;
            this.txtWaterAdCounter.Location = new System.Drawing.Point(504, 27);
            this.txtWaterAdCounter.MaxLength = 5;
            this.txtWaterAdCounter.Name = "txtWaterAdCounter";
            this.txtWaterAdCounter.ReadOnly = true;
            this.txtWaterAdCounter.TabIndex = 19;
            this.txtWaterAdCounter.Text = "";
            this.txtWaterAdCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWaterAdCounter
            // 
            this.lblWaterAdCounter.AutoSize = true;
            this.lblWaterAdCounter.Location = new System.Drawing.Point(360, 27);
            this.lblWaterAdCounter.Name = "lblWaterAdCounter";
            this.lblWaterAdCounter.Size = new System.Drawing.Size(92, 16);
            this.lblWaterAdCounter.TabIndex = 20;
            this.lblWaterAdCounter.Text = "Water Ad counter";
            // 
            // txtWaterPulsePerLiter
            // 
            this.txtWaterPulsePerLiter.Location = new System.Drawing.Point(183, 59);
            this.txtWaterPulsePerLiter.MaxLength = 3;
            this.txtWaterPulsePerLiter.Name = "txtWaterPulsePerLiter";
            this.txtWaterPulsePerLiter.TabIndex = 1;
            this.txtWaterPulsePerLiter.Text = "";
            this.txtWaterPulsePerLiter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWaterPulsePerLiter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            this.txtWaterPulsePerLiter.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxTaringSection_Validating);
            this.txtWaterPulsePerLiter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaxTaringSection_KeyUp);
            this.txtWaterPulsePerLiter.TextChanged += new System.EventHandler(this.txtMaxTaringSection_TextChanged);
            // 
            // lblWaterPulsePerLiter
            // 
            this.lblWaterPulsePerLiter.AutoSize = true;
            this.lblWaterPulsePerLiter.Location = new System.Drawing.Point(16, 59);
            this.lblWaterPulsePerLiter.Name = "lblWaterPulsePerLiter";
            this.lblWaterPulsePerLiter.Size = new System.Drawing.Size(105, 16);
            this.lblWaterPulsePerLiter.TabIndex = 18;
            this.lblWaterPulsePerLiter.Text = "Water pulse per litre";
            // 
            // txtBalancingWater
            // 
            this.txtBalancingWater.Location = new System.Drawing.Point(183, 27);
            this.txtBalancingWater.MaxLength = 3;
            this.txtBalancingWater.Name = "txtBalancingWater";
            this.txtBalancingWater.TabIndex = 0;
            this.txtBalancingWater.Text = "";
            this.txtBalancingWater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBalancingWater.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            this.txtBalancingWater.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxTaringSection_Validating);
            this.txtBalancingWater.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaxTaringSection_KeyUp);
            this.txtBalancingWater.TextChanged += new System.EventHandler(this.txtMaxTaringSection_TextChanged);
            // 
            // lblBalancingWater
            // 
            this.lblBalancingWater.AutoSize = true;
            this.lblBalancingWater.Location = new System.Drawing.Point(16, 27);
            this.lblBalancingWater.Name = "lblBalancingWater";
            this.lblBalancingWater.Size = new System.Drawing.Size(116, 16);
            this.lblBalancingWater.TabIndex = 16;
            this.lblBalancingWater.Text = "Balancing factor water";
            // 
            // lblScaleNo
            // 
            this.lblScaleNo.AutoSize = true;
            this.lblScaleNo.Location = new System.Drawing.Point(8, 19);
            this.lblScaleNo.Name = "lblScaleNo";
            this.lblScaleNo.Size = new System.Drawing.Size(33, 16);
            this.lblScaleNo.TabIndex = 3;
            this.lblScaleNo.Text = "Scale";
            // 
            // gbScaleNo
            // 
            this.gbScaleNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbScaleNo.Controls.Add(this.btnPollScale);
            this.gbScaleNo.Controls.Add(this.lblScaleNo);
            this.gbScaleNo.Controls.Add(this.cbScaleNo);
            this.gbScaleNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbScaleNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbScaleNo.Location = new System.Drawing.Point(0, 272);
            this.gbScaleNo.Name = "gbScaleNo";
            this.gbScaleNo.Size = new System.Drawing.Size(800, 48);
            this.gbScaleNo.TabIndex = 3;
            this.gbScaleNo.TabStop = false;
            // 
            // btnPollScale
            // 
            this.btnPollScale.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPollScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPollScale.Location = new System.Drawing.Point(320, 16);
            this.btnPollScale.Name = "btnPollScale";
            this.btnPollScale.Size = new System.Drawing.Size(104, 23);
            this.btnPollScale.TabIndex = 98;
            this.btnPollScale.Text = "Poll scale";
            this.btnPollScale.Click += new System.EventHandler(this.btnPollScale_Click);
            // 
            // txtBalancingPH
            // 
            this.txtBalancingPH.Location = new System.Drawing.Point(184, 96);
            this.txtBalancingPH.MaxLength = 3;
            this.txtBalancingPH.Name = "txtBalancingPH";
            this.txtBalancingPH.TabIndex = 3;
            this.txtBalancingPH.Text = "";
            this.txtBalancingPH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBalancingPH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxTaringSection_KeyPress);
            this.txtBalancingPH.Validating += new System.ComponentModel.CancelEventHandler(this.txtMaxTaringSection_Validating);
            this.txtBalancingPH.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMaxTaringSection_KeyUp);
            this.txtBalancingPH.TextChanged += new System.EventHandler(this.txtMaxTaringSection_TextChanged);
            // 
            // lblBalancingPH
            // 
            this.lblBalancingPH.AutoSize = true;
            this.lblBalancingPH.Location = new System.Drawing.Point(16, 97);
            this.lblBalancingPH.Name = "lblBalancingPH";
            this.lblBalancingPH.Size = new System.Drawing.Size(104, 16);
            this.lblBalancingPH.TabIndex = 16;
            this.lblBalancingPH.Text = "Balancing factor PH";
            // 
            // gbTaringOfScalePH
            // 
            this.gbTaringOfScalePH.Controls.Add(this.txtPHADSignal);
            this.gbTaringOfScalePH.Controls.Add(this.txtZeroTaringADPH);
            this.gbTaringOfScalePH.Controls.Add(this.txtBalancingPH);
            this.gbTaringOfScalePH.Controls.Add(this.lblBalancingPH);
            this.gbTaringOfScalePH.Controls.Add(this.txtMaxTaringAD2PH);
            this.gbTaringOfScalePH.Controls.Add(this.lblZeroTaringADPH);
            this.gbTaringOfScalePH.Controls.Add(this.txtZeroTaringAD2PH);
            this.gbTaringOfScalePH.Controls.Add(this.txtADSignalPH);
            this.gbTaringOfScalePH.Controls.Add(this.lblADSignalPH);
            this.gbTaringOfScalePH.Controls.Add(this.lblKg5);
            this.gbTaringOfScalePH.Controls.Add(this.lblKg6);
            this.gbTaringOfScalePH.Controls.Add(this.btnMaxTaringPH);
            this.gbTaringOfScalePH.Controls.Add(this.btnZeroBalancingPH);
            this.gbTaringOfScalePH.Controls.Add(this.txtMaxTaringPH);
            this.gbTaringOfScalePH.Controls.Add(this.txtMaxTaringADPH);
            this.gbTaringOfScalePH.Controls.Add(this.lblMaxTaringADPH);
            this.gbTaringOfScalePH.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTaringOfScalePH.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbTaringOfScalePH.Location = new System.Drawing.Point(0, 320);
            this.gbTaringOfScalePH.Name = "gbTaringOfScalePH";
            this.gbTaringOfScalePH.Size = new System.Drawing.Size(800, 136);
            this.gbTaringOfScalePH.TabIndex = 4;
            this.gbTaringOfScalePH.TabStop = false;
            this.gbTaringOfScalePH.Text = "Taring of PH";
            this.gbTaringOfScalePH.Enter += new System.EventHandler(this.gbTaringOfScalePH_Enter);
            // 
            // txtScaleADSignal
            // 
            this.txtScaleADSignal.Location = new System.Drawing.Point(50, 100);
            this.txtScaleADSignal.Name = "txtScaleADSignal";
            this.txtScaleADSignal.TabIndex = 0;
            this.txtScaleADSignal.Text = "";
            this.txtScaleADSignal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempADSignal_KeyPress);
            // 
            // txtPHADSignal
            // 
            this.txtPHADSignal.Location = new System.Drawing.Point(184, 24);
            this.txtPHADSignal.MaxLength = 5;
            this.txtPHADSignal.Name = "txtPHADSignal";
            this.txtPHADSignal.TabIndex = 17;
            this.txtPHADSignal.Text = "";
            this.txtPHADSignal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPHADSignal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempADSignal_KeyPress);
            // 
            // TaringOfSectionCC
            // 
            this.Controls.Add(this.gbTaringOfScalePH);
            this.Controls.Add(this.gbScaleNo);
            this.Controls.Add(this.gbTaringOfSectionWater);
            this.Controls.Add(this.gbTaringOfSection);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "TaringOfSectionCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(800, 520);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbTaringOfSection.ResumeLayout(false);
            this.gbTaringOfSectionWater.ResumeLayout(false);
            this.gbScaleNo.ResumeLayout(false);
            this.gbTaringOfScalePH.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set fields on this tabPage.
        /// </summary>
        public void setData()
        {
            // Order matters here. The help keywords and inherited setup come first, then both
            // combos pick their starting entries, and setFields runs last so the boxes show the
            // entities that were just selected.
            try
            {
                // Raised before the combos are bound, so selection changes made while loading are
                // not handled as user picks by the section handler.
                isEditing = true;

                // Registering the help keywords again on each setData call replaces the earlier
                // keyword for the same control, so repeated calls do not pile up.
                setupHelpProvider();

                // The base class setup runs before this panel binds any combo.
                doInheritedWork();

                // Both builders hand their selected key to entityHolder (setScale or setSection),
                // so setFields below reads the entities just chosen.
                buildScaleCombo();

                buildSectionCombo();

                // setFields also sets the visibility of the pH groups for the plant type, so it
                // has to run on every setData call.
                setFields();
            }
            catch (Exception ex)
            {
                // The exception is shown as a translated validation message when it is a
                // DataValidatingException itself or wraps one. Every other exception is logged
                // with its stack trace and shown raw.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    // The wrapper exception is what gets passed on, not its InnerException.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // The log text joins the message and the stack trace with a newline. The
                    // message box shows only the message.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Clearing both flags here is what stops the values setFields just wrote from
                // counting as pending edits, even if loading threw part way.
                isEditing = false;
                globalTextChanged = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so anything attached to VisibleChanged sees the change
            // before focus moves.
            base.OnVisibleChanged(e);

            // Focus is only moved once the start form has loaded, so a visibility change during
            // startup does not take focus.
            if ( coh.StartFormIsLoaded && Visible )
            {
                // Putting focus on the section combo lets keyboard users pick a section at once
                // after the panel is shown.
                cbSection.Focus();
            }

        }

        /// <summary>
        /// Forwards a scale id to coh. btnPollScale_Click passes the held scale's Id.
        /// </summary>
        private void pollScaleHelper( int scaleID )
        {
            coh.pollScalesPh( scaleID );
        }

        /// <summary>
        /// Forwards a section id to coh for a temperature poll. Only btnPollTemp_Click calls it.
        /// </summary>
        private void pollSectionHelperTemp( int sectionId )
        {
            coh.pollSectionsTemp( sectionId );
        }


        /// <summary>
        /// Only btnPollWater_Click calls this, with the held section's Id.
        /// </summary>
        private void pollSectionHelperWater( int sectionId )
        {
            // The true argument is passed unchanged to pollSectionsWaterUsage. Only a single
            // section is polled.
            coh.pollSectionsWaterUsage( true, sectionId );
        }

        /// <summary>
        /// Each control gets ShowHelp on, a help page keyword and Topic navigation, so pressing F1
        /// on it opens that page. The panel itself got ShowHelp and Topic navigation in
        /// InitializeComponent, so only its keyword is set here.
        /// </summary>
        private void setupHelpProvider( )
        {
            this.helpProvider1.SetHelpKeyword( this, "TaringOfSection.htm" );

            // The section combo, both poll buttons and the section calibration controls each get
            // their own page.
            this.helpProvider1.SetShowHelp( this.cbSection, true );
            this.helpProvider1.SetHelpKeyword( this.cbSection, "Sektionsnr.htm" );
            this.helpProvider1.SetHelpNavigator( this.cbSection, System.Windows.Forms.HelpNavigator.Topic );
            
            this.helpProvider1.SetShowHelp( this.btnPollWater, true );
            this.helpProvider1.SetHelpKeyword( this.btnPollWater, "Pollvand.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnPollWater, System.Windows.Forms.HelpNavigator.Topic );
            
            this.helpProvider1.SetShowHelp( this.btnPollTemp, true );
            this.helpProvider1.SetHelpKeyword( this.btnPollTemp, "Polltemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnPollTemp, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.btnZeroBalancingSection, true );
            this.helpProvider1.SetHelpKeyword( this.btnZeroBalancingSection, "Nulbalanceringtemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnZeroBalancingSection, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.btnMaxTaringSection, true );
            this.helpProvider1.SetHelpKeyword( this.btnMaxTaringSection, "Maxtareringtemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnMaxTaringSection, System.Windows.Forms.HelpNavigator.Topic );

            // The max-taring box uses the same help page as the max-taring button next to it.
            this.helpProvider1.SetShowHelp( this.txtMaxTaringSection, true );
            this.helpProvider1.SetHelpKeyword( this.txtMaxTaringSection, "Maxtareringtemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtMaxTaringSection, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtBalancingSection, true );
            this.helpProvider1.SetHelpKeyword( this.txtBalancingSection, "Balanceringsfaktortemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtBalancingSection, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtADSignalSection, true );
            this.helpProvider1.SetHelpKeyword( this.txtADSignalSection, "ADsignaltemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtADSignalSection, System.Windows.Forms.HelpNavigator.Topic );

            // The help pages for the zero and max AD readings are attached to the AD2 boxes, the
            // ones setFields fills with AD values.
            this.helpProvider1.SetShowHelp( this.txtZeroTaringAD2Section, true );
            this.helpProvider1.SetHelpKeyword( this.txtZeroTaringAD2Section, "NultareringADtemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtZeroTaringAD2Section, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtMaxTaringAD2Section, true );
            this.helpProvider1.SetHelpKeyword( this.txtMaxTaringAD2Section, "MaxtareringADtemperatur.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtMaxTaringAD2Section, System.Windows.Forms.HelpNavigator.Topic );

            // The water group's three boxes follow, each with its own page.
            this.helpProvider1.SetShowHelp( this.txtBalancingWater, true );
            this.helpProvider1.SetHelpKeyword( this.txtBalancingWater, "Balanceringsfaktorvand.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtBalancingWater, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtWaterPulsePerLiter, true );
            this.helpProvider1.SetHelpKeyword( this.txtWaterPulsePerLiter, "Vandpulsperliter.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtWaterPulsePerLiter, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtWaterAdCounter, true );
            this.helpProvider1.SetHelpKeyword( this.txtWaterAdCounter, "VandtællerAD.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtWaterAdCounter, System.Windows.Forms.HelpNavigator.Topic );

            // The scale selector and pH controls are registered even on plants without pH. On
            // those plants setFields hides the groups holding them.
            this.helpProvider1.SetShowHelp( this.cbScaleNo, true );
            this.helpProvider1.SetHelpKeyword( this.cbScaleNo, "TVVægtnr2.htm" );
            this.helpProvider1.SetHelpNavigator( this.cbScaleNo, System.Windows.Forms.HelpNavigator.Topic );
            
            this.helpProvider1.SetShowHelp( this.btnPollScale, true );
            this.helpProvider1.SetHelpKeyword( this.btnPollScale, "Pollvægt.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnPollScale, System.Windows.Forms.HelpNavigator.Topic );
            
            this.helpProvider1.SetShowHelp( this.btnZeroBalancingPH, true );
            this.helpProvider1.SetHelpKeyword( this.btnZeroBalancingPH, "NulbalanceringPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnZeroBalancingPH, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.btnMaxTaringPH, true );
            this.helpProvider1.SetHelpKeyword( this.btnMaxTaringPH, "MaxtareringPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnMaxTaringPH, System.Windows.Forms.HelpNavigator.Topic );

            // Like the temperature pair, the pH max-taring box and button share one help page.
            this.helpProvider1.SetShowHelp( this.txtMaxTaringPH, true );
            this.helpProvider1.SetHelpKeyword( this.txtMaxTaringPH, "MaxtareringPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtMaxTaringPH, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtBalancingPH, true );
            this.helpProvider1.SetHelpKeyword( this.txtBalancingPH, "BalanceringsfaktorPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtBalancingPH, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtADSignalPH, true );
            this.helpProvider1.SetHelpKeyword( this.txtADSignalPH, "ADsignalPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtADSignalPH, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtZeroTaringAD2PH, true );
            this.helpProvider1.SetHelpKeyword( this.txtZeroTaringAD2PH, "NultareringADPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtZeroTaringAD2PH, System.Windows.Forms.HelpNavigator.Topic );

            this.helpProvider1.SetShowHelp( this.txtMaxTaringAD2PH, true );
            this.helpProvider1.SetHelpKeyword( this.txtMaxTaringAD2PH, "MaxtareringADPH.htm" );
            this.helpProvider1.SetHelpNavigator( this.txtMaxTaringAD2PH, System.Windows.Forms.HelpNavigator.Topic );
        	
            // The Close button also has a help page of its own.
            this.helpProvider1.SetShowHelp( this.btnClose, true );
            this.helpProvider1.SetHelpKeyword( this.btnClose, "Luk23.htm" );
            this.helpProvider1.SetHelpNavigator( this.btnClose, System.Windows.Forms.HelpNavigator.Topic );
        }


        /// <summary>
        /// The panel is only hidden, not disposed, so setData refills it the next time it is shown.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // The entities in entityHolder and the box contents stay as they are while the panel
            // is hidden.
            Hide();
        }

        /// <summary>
        /// Fills the section combo from entityHolder's section definitions and selects the first
        /// entry. A null holder, a null list or an empty list leaves the combo unchanged.
        /// </summary>
        public void buildSectionCombo()
        {
            try
            {
                // With no holder nothing is bound, and the combo keeps any earlier list.
                if (entityHolder != null)
                {
                    // Each item is later cast to DictionaryEntry, so the list must hold
                    // DictionaryEntry items. Any other item type throws into the catch.
                    ArrayList sectionDef = entityHolder.getSectionDef();
                    if (sectionDef != null && sectionDef.Count > 0)
                    {
                        // DisplayMember and ValueMember are both Key, so the combo shows the key
                        // and returns it as its Value.
                        cbSection.DropDownList.DataSource = sectionDef;
                        cbSection.DropDownList.DisplayMember = "Key";
                        cbSection.DropDownList.ValueMember = "Key";
                        // RetrieveStructure creates the drop-down columns whose widths are set
                        // next.
                        cbSection.DropDownList.RetrieveStructure();
                        // Column widths are only set when RetrieveStructure produced at least two
                        // columns, so indexing Columns[1] cannot fail.
                        if (cbSection.DropDownList.Columns.Count > 1)
                        {
                            // The key column is fixed at 35 pixels, and the second column sizes
                            // itself to its content.
                            cbSection.DropDownList.Columns[0].Width = 35;
                            cbSection.DropDownList.Columns[1].AutoSize();
                        }
                        if (sectionDef.Count > 0)
                        {
                            // Selecting the first key here may raise cbSection_TextChanged. During
                            // setData that handler returns at once because isEditing is set, so the
                            // section is loaded here.
                            cbSection.Value = ((DictionaryEntry)((ArrayList)cbSection.DataSource)[0]).Key;
                            // The key goes through ToString and Int32.Parse, so it must print as a
                            // whole number. A key of 3 becomes "3" and then 3. A key that does not
                            // parse shows a FormatException through the catch.
                            entityHolder.setSection(System.Int32.Parse(((object)cbSection.Value).ToString()));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors while binding are reported here and not passed on, so setData goes on to
                // setFields.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Offers scale numbers 1 to N, where N is the plant's number of active scales. Keys and
        /// values are the same digit strings.
        /// </summary>
        public void buildScaleCombo()
        {
            // Declared outside the try, although only code inside the try uses it.
            ArrayList scalesList = null;
            try
            {
                // -1 stands for no count. It is replaced at once by the plant's value and tested
                // below.
                int activeScales = -1;
                scalesList = new ArrayList();
                scalesList.Clear();
                // The count comes from the ClientObjectHolder singleton, not from the coh field
                // used elsewhere in this panel.
                activeScales = ClientObjectHolder.Instance.NoOfActiveScalesOnPlant;
                // A count of -1 skips building the list, and the combo stays as it was.
                if (activeScales != -1)
                {
                    // Only 1 to 5 scales are handled. Any other count, including 0, leaves the
                    // list empty, and the combo keeps whatever it had before.
                    switch (activeScales)
                    {
                        // Each case adds keys "1" to N in order, so list index i always holds key
                        // i + 1. The tab lookup below depends on that order.
                        case 1:
                            scalesList.Add(new DictionaryEntry("1", "1"));
                            break;
                        case 2:
                            scalesList.Add(new DictionaryEntry("1", "1"));
                            scalesList.Add(new DictionaryEntry("2", "2"));
                            break;
                        case 3:
                            scalesList.Add(new DictionaryEntry("1", "1"));
                            scalesList.Add(new DictionaryEntry("2", "2"));
                            scalesList.Add(new DictionaryEntry("3", "3"));
                            break;
                        case 4:
                            scalesList.Add(new DictionaryEntry("1", "1"));
                            scalesList.Add(new DictionaryEntry("2", "2"));
                            scalesList.Add(new DictionaryEntry("3", "3"));
                            scalesList.Add(new DictionaryEntry("4", "4"));
                            break;
                        case 5:
                            scalesList.Add(new DictionaryEntry("1", "1"));
                            scalesList.Add(new DictionaryEntry("2", "2"));
                            scalesList.Add(new DictionaryEntry("3", "3"));
                            scalesList.Add(new DictionaryEntry("4", "4"));
                            scalesList.Add(new DictionaryEntry("5", "5"));
                            break;
                    }

                    // An empty list is never bound, so a count outside 1 to 5 cannot clear a combo
                    // that was filled before.
                    if (scalesList.Count > 0)
                    {
                        // Key is both shown and returned, so cbScaleNo.Value is the digit string
                        // itself.
                        cbScaleNo.DropDownList.DataSource = scalesList;
                        cbScaleNo.DropDownList.DisplayMember = "Key";
                        cbScaleNo.DropDownList.ValueMember = "Key";
                        // Builds the drop-down columns that the next two lines adjust.
                        cbScaleNo.DropDownList.RetrieveStructure();
                        // Column 1 repeats the key, so only column 0 is shown.
                        cbScaleNo.DropDownList.Columns[0].Width = 84;
                        cbScaleNo.DropDownList.Columns[1].Visible = false;

                        // Preselects the scale that matches the tab active on the start form. With
                        // 3 scales and tab 2, list index 1 holds key "2", and that key is
                        // selected. A tab number above the list size, or outside 1 to 5, leaves
                        // the selection as it was. The scale is loaded here too: a key the selector
                        // already showed, on the plant logged into before, raises no TextChanged.
                        if (scalesList.Count >= coh.ActiveTabOnStartForm)
                        {
                            int tabNumber = coh.ActiveTabOnStartForm;
                            // tabNumber from 1 to 5 matches the five cases above. Together with
                            // the Count test, it keeps tabNumber - 1 inside the list.
                            if (   tabNumber > 0
                                && tabNumber < 6
                                && (((ArrayList)cbScaleNo.DataSource))[tabNumber - 1] != null
                                && ((DictionaryEntry)(((ArrayList)cbScaleNo.DataSource))[tabNumber - 1]).Key != null)
                            {
                                // Value becomes the key string, for example "2" for tab 2.
                                cbScaleNo.Value = ((DictionaryEntry)(((ArrayList)cbScaleNo.DataSource))[tabNumber - 1]).Key;
                                // With Value "2" this calls setScale(2). Loading it here does not
                                // depend on TextChanged being raised.
                                entityHolder.setScale(Int32.Parse(((object)cbScaleNo.Value).ToString()));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is reported but not passed on, so setData still goes on to
                // buildSectionCombo.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
        }

        /// <summary>
        /// Copies the current section and scale values into the boxes, then shows or hides the pH
        /// groups by plant type. A null section or scale leaves its boxes as they were. Writing the
        /// balancing and pulse boxes sets globalTextChanged, so every caller clears that flag
        /// afterwards.
        /// </summary>
        public void setFields()
        {
            try
            {
                // Only the section is tested for null. A null entityHolder throws, and the catch
                // shows the error.
                if (entityHolder.M_Section != null)
                {
                    // The AD2 box gets the zero AD reading, and the plain max box below gets the
                    // max value, not an AD count.
                    txtZeroTaringAD2Section.Text = entityHolder.M_Section.ActualTempNullAd.ToString();
                    txtMaxTaringAD2Section.Text = entityHolder.M_Section.ActualTempMaxAd.ToString();
                    txtMaxTaringADSection.Text = entityHolder.M_Section.ActualTempMax.ToString();
                    txtADSignalSection.Text = entityHolder.M_Section.TempAdSignal.ToString();
                    txtBalancingSection.Text = entityHolder.M_Section.TempBalancing.ToString();
                    // The water group's boxes come from the same section, so one section load
                    // fills both the temperature and water groups.
                    txtBalancingWater.Text = entityHolder.M_Section.WaterBalancing.ToString();
                    txtWaterPulsePerLiter.Text = entityHolder.M_Section.WaterPulsePerLiter.ToString();
                    // The counter box is read-only. Its writes do not reach the TextChanged
                    // handler, because no handler is attached to it.
                    txtWaterAdCounter.Text = entityHolder.M_Section.WaterAdCounter.ToString();
               }
               
                 // Checked on its own, so a missing scale leaves the pH boxes as they were while
                 // the section boxes still refresh.
                 if (entityHolder.M_Scale != null)
                {
                    // Follows the same pattern as the section: the AD2 boxes take the zero and max
                    // AD readings, and the plain max box takes the max value.
                    txtZeroTaringAD2PH.Text = entityHolder.M_Scale.ActualPhNullAd.ToString();
                    txtMaxTaringAD2PH.Text = entityHolder.M_Scale.ActualPhMaxAd.ToString();
                    txtMaxTaringADPH.Text = entityHolder.M_Scale.ActualPhMax.ToString();
                    txtADSignalPH.Text = entityHolder.M_Scale.PHAdSignal.ToString();
                  
                    // This box has the shared TextChanged handler, so this write marks an edit as
                    // pending.
                    txtBalancingPH.Text = entityHolder.M_Scale.PHBalancing.ToString();
                }
                //If the plant is without pH turn off the pH group boxes.
                if (coh.Plant_type != PLANT_TYPE.WITHOUT_PH)
                {
                    // Plants without pH hide both the scale selector and the pH taring group.
                    // Every other plant type shows them.
                    gbScaleNo.Visible = true;
                    // Visibility is set on every call, so switching plants between setData calls
                    // shows or hides the groups to match.
                    gbTaringOfScalePH.Visible = true;
                }
                else if (coh.Plant_type == PLANT_TYPE.WITHOUT_PH)
                {
                    // Hiding the groups hides their controls too. Their values are still written
                    // above.
                    gbScaleNo.Visible = false;
                    gbTaringOfScalePH.Visible = false;
                }
            }

            catch (Exception ex)
            {
                // Reported here and not passed on, so setData's finally still clears both flags.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the typed temperature AD signal for zero-balancing. An empty box sends 0. The
        /// typed text is kept after the call, unlike the max-taring value.
        /// </summary>
        private void btnZeroBalancingSection_Click(object sender, System.EventArgs e)
        {
            // Each zero-balancing click makes one server call. Nothing is queued or retried.
            try
            {
                int sectionId = -1;
                // M_Section is not tested for null. With no section loaded, the exception goes to
                // the catch.
                sectionId = entityHolder.M_Section.Id;
                // -1 is taken as no section, and in that case the click does nothing.
                if (sectionId != -1)
                {
                    // int.Parse can only fail here on an over-long or out-of-range value, because
                    // txtTempADSignal_KeyPress already rejects commas and dots. A parse error
                    // falls through to the catch below.
                    Result r = coh.ZeroBalancingSectionTemperature(sectionId, txtTempADSignal.Text != "" ? int.Parse(txtTempADSignal.Text) : 0);
                    // The Result's EntityObject is expected to be a Section. The cast below throws
                    // into the catch if it is not.
                    if (r.Succeed)
                    {
                        // The server returns the updated Section. Storing it and calling setFields
                        // shows the new zero and max AD readings.
                        entityHolder.M_Section = (Section)r.EntityObject;
                        
                        // setFields also rewrites the balancing boxes, which sets
                        // globalTextChanged again.
                        setFields();
                    }
                    else
                    {
                        // On rejection the held section and the boxes stay unchanged, and the
                        // translated error code from the Result is shown.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // The typed AD value is left in its box, so the user can fix it and click again.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Max-taring only runs when a value has been typed. An empty or blank box does nothing,
        /// and no message is shown.
        /// </summary>
        private void btnMaxTaringSection_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Trim makes a box holding only spaces count as empty, so "  " sends nothing.
                if (txtMaxTaringSection.Text.Trim().Length > 0)
                {
                    int sectionId = -1;
                    // -1 is only a starting value. A successful parse always replaces it before
                    // use.
                    double dblMaxTaringSection = -1;
                    // The Id is read before the text is parsed, so a missing section fails before
                    // any number is checked.
                    sectionId = entityHolder.M_Section.Id;
                    // double.Parse uses the current culture, so the decimal separator allowed by
                    // allowedKeyPress has to match it. A malformed number goes to the catch, which
                    // undoes the text.
                    dblMaxTaringSection = double.Parse(txtMaxTaringSection.Text);
                    // With a section Id of -1 nothing is sent, but the box is still emptied below.
                    if (sectionId != -1)
                    {
                        // Sends the parsed double, for example 12.5 for the text "12.5" under a
                        // culture whose decimal separator is a dot.
                        Result r = coh.maxTaringSectionTemperature(sectionId, dblMaxTaringSection);
                        if (r.Succeed)
                        {
                            // The returned section replaces the held one, and setFields then shows
                            // its new max value and AD readings.
                            entityHolder.M_Section = (Section)r.EntityObject;
                            setFields();
                        }
                        else
                        {
                            // The typed value is not kept after a rejection, because the line
                            // below empties the box anyway.
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Cleared after every server answer, whether it succeeded or not, so the next
                    // max-taring needs a fresh value. When an exception is thrown this line is
                    // skipped, and the catch restores the previous text instead.
                    txtMaxTaringSection.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Undo reverts the last edit and ClearUndo drops it, so a later Undo cannot bring
                // the rejected text back.
                txtMaxTaringSection.Undo();
                txtMaxTaringSection.ClearUndo();
                // The handling that follows is the same as in the other handlers, with the undo
                // added first.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same flow as the section zero-balancing, but for the selected scale's pH sensor. An
        /// empty pH AD box sends 0.
        /// </summary>
        private void btnZeroBalancingPH_Click(object sender, System.EventArgs e)
        {
            // Mirrors btnZeroBalancingSection_Click, using M_Scale and coh.ZeroBalancingScalePh.
            try
            {
                int scaleId = -1;
                // M_Scale is read without a null test. With no scale loaded, the catch shows the
                // error.
                scaleId = entityHolder.M_Scale.Id;
                if (scaleId != -1)
                {
                    // For example, the text "512" sends 512 and an empty box sends 0. Text with
                    // spaces fails int.Parse and goes to the catch.
                    Result r = coh.ZeroBalancingScalePh(scaleId, txtPHADSignal.Text != "" ? int.Parse(txtPHADSignal.Text) : 0);
                    if (r.Succeed)
                    {
                        // The EntityObject is cast to Scale. If the server returns another type,
                        // the cast throws into the catch.
                        entityHolder.M_Scale = (Scale)r.EntityObject;
                        setFields();
                    }
                    else
                    {
                        // The scale and the pH boxes stay unchanged after a rejection.
                        MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // The pH AD box keeps its text after an error, just as it does after success.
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same flow as the section max-taring, but for the pH sensor. The box is emptied after the
        /// server answers, and a blank box sends nothing.
        /// </summary>
        private void btnMaxTaringPH_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only a value with at least one non-blank character goes on to parsing and the
                // server call.
                if (txtMaxTaringPH.Text.Trim().Length > 0)
                {
                    int scaleId = -1;
                    double dblMaxTaringPH = -1;
                    scaleId = entityHolder.M_Scale.Id;
                    // Parsed with the current culture, like the temperature max value. Text that
                    // does not parse skips the call and goes to the catch.
                    dblMaxTaringPH = double.Parse(txtMaxTaringPH.Text);
                    if (scaleId != -1)
                    {
                        // A scale Id of -1 skips this call, but the box is still emptied below.
                        Result r = coh.maxTaringScalePh(scaleId, dblMaxTaringPH);
                        if (r.Succeed)
                        {
                            // The returned scale replaces the held one before setFields reads it.
                            entityHolder.M_Scale = (Scale)r.EntityObject;
                            setFields();
                        }
                        else
                        {
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Reached after both success and rejection, so every answer empties the box.
                    txtMaxTaringPH.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Undo and ClearUndo bring back the text from before the last edit and stop a
                // later Undo from restoring it.
                txtMaxTaringPH.Undo();
                txtMaxTaringPH.ClearUndo();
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
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Switches the section shown when the user picks another entry. Changes made while
        /// isEditing is set are ignored. The flag is set for the duration, so setFields writing the
        /// boxes cannot start another reload.
        /// </summary>
        private void cbSection_TextChanged(object sender, System.EventArgs e)
        {
            // While the panel is filling itself, the change is dropped at once and the flags are
            // left as they are.
            if (!isEditing)
            {
                try
                {
                    // Set before any work, so the writes in setFields cannot come back into this
                    // handler.
                    isEditing = true;
                    // The sender is the combo that raised the event. Its DataSource must be an
                    // ArrayList of DictionaryEntry items, or the cast throws into the catch.
                    ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;
                    // The lock only keeps out other code that locks the same SyncRoot. It does not
                    // stop the combo from rebinding.
                    lock (list.SyncRoot)
                    {
                        // A linear scan by key. With few sections this only costs a pass over the
                        // list per change.
                        foreach (DictionaryEntry de in list)
                        {
                            // Only values that are present in the list trigger a reload. Text that
                            // matches no key leaves the current section unchanged.
                            if (de.Key.ToString() == ((object)((MultiColumnCombo)sender).Value).ToString())
                            {
                                // A null Value skips reloading the section, but the fields are
                                // still refreshed from the section already held.
                                if (cbSection.Value != null)
                                {
                                    // The key is parsed as an int, for example key 4 gives
                                    // setSection(4).
                                    entityHolder.setSection(System.Int32.Parse(((object)cbSection.Value).ToString()));
                                }
                                setFields();
                                // The scan stops at the first matching key, so duplicate keys load
                                // only once.
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from loading or parsing are shown here, and the finally still clears
                    // both flags.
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
                        MessageBox.Show(ex.Message, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Resetting the flag here drops the TextChanged events raised by setFields, so
                    // switching sections never saves the refilled values.
                    globalTextChanged = false;
                    // Cleared last, after globalTextChanged, so the panel is ready for the next
                    // user pick.
                    isEditing = false;
                }
            }
        }

        /// <summary>
        /// Loads the scale whose key matches the selected value and refreshes the boxes. Unlike the
        /// section handler, this runs even when isEditing is already set, and it sets the flag
        /// itself for the duration.
        /// </summary>
        private void cbScaleNo_TextChanged(object sender, System.EventArgs e)
        {
            // This handler has no isEditing guard, so it also runs when buildScaleCombo sets the
            // Value during setData.
            try
            {
                // Raised so the section handler ignores any combo change made while the scale is
                // loading.
                isEditing = true;
                // The DataSource is the scale list, so it holds DictionaryEntry items with string
                // keys.
                ArrayList list = (ArrayList)((MultiColumnCombo)sender).DataSource;
                // The lock only keeps out code that locks the same list.
                lock (list.SyncRoot)
                {
                    // The scan stops at the first key that matches the selected value.
                    foreach (DictionaryEntry de in list)
                    {
                        // Joining the Value to "" turns a null Value into "" instead of throwing,
                        // so an empty selection matches no key and loads nothing.
                        if (de.Key.ToString() == "" + ((MultiColumnCombo)sender).Value)
                        {
                            // Keys are the digit strings built in buildScaleCombo, so the cast to
                            // string and the parse always receive "1" to "5".
                            entityHolder.setScale( Int32.Parse( (string)de.Key ) );
                            // Refreshes both groups, not just the pH boxes, because setFields
                            // writes every box.
                            setFields();
                            // Keys are unique ("1" to "5"), so the first match is the only one.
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
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // isEditing is set to false on every exit, including after an exception.
                isEditing = false;
            }
        }

        /// <summary>
        /// Shared filter for every numeric box that does not take an AD signal. Any character not
        /// in allowedKeyPress is swallowed before it reaches the box.
        /// </summary>
        private void txtMaxTaringSection_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress runs on the UI thread. The lock only keeps out other code that locks this
            // control.
            lock (this)
            {
                // Every character is tested against the allowed set, with no special case for
                // control keys.
                if (!allowedKeyPress.Contains(e.KeyChar))
                {
                    // Handled = true drops the character. Backspace and other control characters
                    // are dropped too unless allowedKeyPress contains them.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Saves the box that was edited, if any edit is pending. It is reached from both Enter
        /// (KeyUp) and Validating. Because globalTextChanged is cleared after each attempt,
        /// pressing Enter and then leaving the box sends only one update.
        /// </summary>
        private void validateTextBox(object sender, System.Windows.Forms.KeyEventArgs e, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // With no pending edit, both Enter and leaving the box do nothing, so just moving
            // through the boxes sends no update.
            if (globalTextChanged)
            {
                try
                {
                    // The box is matched by Name, so each of the four editable boxes must keep a
                    // distinct Name. A box that matches none is not saved, and the flag is still
                    // cleared.
                    if (((AdvTextBox)sender).Name == txtBalancingSection.Name)
                    {
                        // The edit is applied to a clone, so entityHolder keeps the last
                        // server-confirmed section if the update fails or throws.
                        Section section = (Section)entityHolder.M_Section.clone();
                        // An empty box makes Int32.Parse throw. The catch then undoes the text and
                        // shows the error.
                        section.TempBalancing = Int32.Parse(((AdvTextBox)sender).Text.Trim());
                        // The true argument is passed as is to updateSection.
                        Result r = coh.updateSection(section, true);
                        if (r.Succeed)
                        {
                            // On success only the held section changes. The box keeps the typed
                            // text, and the other boxes are not refreshed.
                            entityHolder.M_Section = (Section)r.EntityObject;
                        }
                        else
                        {
                            // On rejection the box's last edit is undone, so it shows the value it
                            // had before.
                            txtBalancingSection.Undo();
                            txtBalancingSection.ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtBalancingWater.Name)
                    {
                        Section section = (Section)entityHolder.M_Section.clone();
                        // Same steps as the temperature factor: parse into a clone, send it with
                        // updateSection, and keep the returned section.
                        section.WaterBalancing = Int32.Parse(((AdvTextBox)sender).Text.Trim());
                        Result r = coh.updateSection(section, true);
                        if (r.Succeed)
                        {
                            entityHolder.M_Section = (Section)r.EntityObject;
                        }
                        else
                        {
                            txtBalancingWater.Undo();
                            txtBalancingWater.ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    else if (((AdvTextBox)sender).Name == txtWaterPulsePerLiter.Name)
                    {
                        // The clone is used only to carry the Id and the parsed value to the call
                        // below.
                        Section section = (Section)entityHolder.M_Section.clone();
                        section.WaterPulsePerLiter = Int32.Parse(((AdvTextBox)sender).Text.Trim());
                        // Pulses per litre go through their own server call with the id and value,
                        // not through updateSection with the whole section.
                        Result r = coh.waterPulsePerLiter(section.Id, section.WaterPulsePerLiter);
                        // On success the returned section replaces the held one, as with the two
                        // factors above.
                        if (r.Succeed)
                        {
                            entityHolder.M_Section = (Section)r.EntityObject;
                        }
                        else
                        {
                            txtWaterPulsePerLiter.Undo();
                            txtWaterPulsePerLiter.ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (((AdvTextBox)sender).Name == txtBalancingPH.Name)
                    {
                        // The scale is cloned for the same reason as the section: the held scale
                        // changes only when the server accepts.
                        Scale scale = (Scale)entityHolder.M_Scale.clone();
                        // An empty or non-numeric pH factor makes Int32.Parse throw, and the catch
                        // undoes the box.
                        scale.PHBalancing = Int32.Parse(((AdvTextBox)sender).Text.Trim());
                        // pH balancing is sent as a changed SCALE entity through the generic
                        // sendChangedEntity call.
                        Result r = coh.sendChangedEntity(EntityType.SCALE, scale, Status.CHANGED);
                        // On success the returned scale replaces the held one, and the box keeps
                        // the typed value.
                        if (r.Succeed)
                        {
                            entityHolder.M_Scale = (Scale)r.EntityObject;
                        }
                        else
                        {
                            txtBalancingPH.Undo();
                            txtBalancingPH.ClearUndo();
                            MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(r), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ((AdvTextBox)sender).Undo();
                    ((AdvTextBox)sender).ClearUndo();
                    // Undo on the sender reverts whichever of the four boxes failed, before the
                    // message is shown.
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
                        MessageBox.Show(ex.Message, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // Cleared even after a failed or rejected save, so the same text is not sent
                    // again when focus leaves the box.
                    globalTextChanged = false;
                }
            }
        }

        private void txtMaxTaringSection_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Return key saves. The key test is written twice with the same value.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                validateTextBox(sender, e, null);
            }
        }

        /// <summary>
        /// Any change marks an edit as pending, whether typed or written by setFields. The flag
        /// does not record which box changed, so validateTextBox works out the box from the sender.
        /// </summary>
        private void txtMaxTaringSection_TextChanged(object sender, System.EventArgs e)
        {
            globalTextChanged = true;
        }

        /// <summary>
        /// Runs when focus leaves the box. The cancel argument is passed on but never set, so focus
        /// always moves on even when the save fails.
        /// </summary>
        private void txtMaxTaringSection_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating fires when focus leaves the box, so changing a value and tabbing away
            // saves it without pressing Enter.
            validateTextBox(sender, null, e);
        }

        /// <summary>
        /// Polls the section's water counter on the plant, then reloads the section chosen in the
        /// combo so the new counter is shown. An exception is not caught here, but the finally
        /// block still restores the cursor.
        /// </summary>
        private void btnPollWater_Click(object sender, System.EventArgs e)
        {
            // The try has no catch. An exception from the poll, the reload or the parse reaches
            // the caller of this click handler.
            try
            {
                // The wait cursor stays on for the whole poll and reload, because both calls run
                // on the UI thread.
                Cursor = Cursors.WaitCursor;
                // The poll uses the held section's Id. A missing section throws before anything is
                // sent.
                pollSectionHelperWater(entityHolder.M_Section.Id);
                // The reload uses the combo's value, not M_Section.Id, so the combo and the shown
                // section stay in step after the poll.
                entityHolder.setSection(Int32.Parse(((object)cbSection.Value).ToString()));
                // Writing the boxes sets globalTextChanged, and this handler does not clear it.
                setFields();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as Poll water, but it polls the temperature AD signal.
        /// </summary>
        private void btnPollTemp_Click(object sender, System.EventArgs e)
        {
            // Same structure as the water poll: no catch, and the cursor is reset in the finally.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Polls by the held section's Id and then reloads by the combo key, as Poll water
                // does.
                pollSectionHelperTemp(entityHolder.M_Section.Id);
                entityHolder.setSection(Int32.Parse(((object)cbSection.Value).ToString()));
                // Shows the new temperature AD signal along with the rest of the section's values.
                setFields();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Polls the selected scale's pH and reloads that scale by the combo value. When cbScaleNo
        /// has no value, ToString throws and the cursor is still restored.
        /// </summary>
        private void btnPollScale_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Polls by the held scale's Id. A missing scale throws before anything is sent.
                pollScaleHelper(entityHolder.M_Scale.Id);
                // The key is parsed from the combo, for example "3" gives setScale(3). The poll
                // above uses the held Id.
                entityHolder.setScale(Int32.Parse(((object)cbScaleNo.Value).ToString()));
                setFields();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// AD signal boxes take whole numbers only. Comma and dot are rejected even when
        /// allowedKeyPress contains them, because the zero-balancing handlers parse these boxes
        /// with int.Parse.
        /// </summary>
        private void txtTempADSignal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The lock only keeps out other code that locks this control.
            lock (this)
            {
                // A character passes only when allowedKeyPress contains it and it is neither comma
                // nor dot.
                if (!allowedKeyPress.Contains(e.KeyChar) || e.KeyChar == ASCII_COMMA || e.KeyChar == ASCII_DOT)
                {
                    // The rejected character never reaches the box, so the text never holds a
                    // decimal separator.
                    e.Handled = true;
                }
            }
        }

        private void gbTaringOfScalePH_Enter(object sender, System.EventArgs e)
        {
        
        }
    }
}
