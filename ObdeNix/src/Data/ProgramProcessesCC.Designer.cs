using System;
using System.Collections;
using System.Windows.Forms;

using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// Program processes: the process is chosen in multiColumnCombo1, its name and start time are
    /// edited at the top, its steps are listed in grid1 and the editor of the current step is
    /// shown in pnlControls.
    /// </summary>
    public partial class ProgramProcessesCC : SuperCC
    {
        #region UI-Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblProgramProcess;
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo multiColumnCombo1;
        private System.Windows.Forms.Label lblName;
        private AdvTextBox txtName;
        private System.Windows.Forms.Label lblStartTime;
        private AdvMaskEdit maskEditProgramProcessStartTime;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnInsertLine;
        private System.Windows.Forms.Button btnDeleteLine;
        private System.Windows.Forms.Button btnInsertProgramProcess;
        private System.Windows.Forms.Button btnDeleteProcess;
        private System.Windows.Forms.CheckBox chbScrollTilLeftWhenLostFocus;
        // The step editors sit in pnlControls, inside gbProgramLine inside pnlRight: four parent
        // levels below this screen, where they send their edits (SuperProgramLine).
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.GroupBox gbProgramLine;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Splitter splitter1;
        public Lanrarex.Ixvario.UI.Grid.Grid grid1;

        // One editor per step type; only the editor of the current step is visible.
        private Lanrarex.Ixvario.UI.ProgramLines.CheckDistribution checkDistribution1;
        private Lanrarex.Ixvario.UI.ProgramLines.Synchronization synchronization1;
        private Lanrarex.Ixvario.UI.ProgramLines.TransferMix transferMix1;
        private Lanrarex.Ixvario.UI.ProgramLines.SetValveStatus setValveStatus1;
        private Lanrarex.Ixvario.UI.ProgramLines.ActivationStartStop activationStartStop1;
        private Lanrarex.Ixvario.UI.ProgramLines.Return return1;
        private Lanrarex.Ixvario.UI.ProgramLines.Pause pause1;
        private Lanrarex.Ixvario.UI.ProgramLines.GoToAndDo goToAndDo1;
        private Lanrarex.Ixvario.UI.ProgramLines.MixIntake mixIntake1;
        private Lanrarex.Ixvario.UI.ProgramLines.ComponentIntake componentIntake1;
        private Lanrarex.Ixvario.UI.ProgramLines.FeedDistribution feedDistribution1;
        private Lanrarex.Ixvario.UI.ProgramLines.Mixing mixing1;
        private Lanrarex.Ixvario.UI.ProgramLines.ResetStarttime resetStarttime1;
        private Lanrarex.Ixvario.UI.ProgramLines.DatabaseBackupRestore databaseBackupRestore1;
        private Lanrarex.Ixvario.UI.ProgramLines.ClearOrderQueue clearOrderQueue1;
        private Lanrarex.Ixvario.UI.ProgramLines.Recirculation recirculation1;
        private Lanrarex.Ixvario.UI.ProgramLines.Strategy strategy1;
        private Lanrarex.Ixvario.UI.ProgramLines.TankEmptying tankEmptying1;
        private Lanrarex.Ixvario.UI.ProgramLines.WaterDosage waterDosage1;
        private Lanrarex.Ixvario.UI.ProgramLines.Default default1;
        private Lanrarex.Ixvario.UI.ProgramLines.MidnightCalculation midnightCalculation1;
        private Lanrarex.Ixvario.UI.ProgramLines.DatabaseCleaner databaseCleaner1;
        private Lanrarex.Ixvario.UI.ProgramLines.LiquidMineralIntake liquidMineralIntake;
        private Lanrarex.Ixvario.UI.ProgramLines.ChangeBatchOnPipe changeBatchOnPipe;
        private Lanrarex.Ixvario.UI.ProgramLines.OrderMixture orderMixture;
        private Lanrarex.Ixvario.UI.ProgramLines.IntakeFromBuffertank intakeFromBuffertank;
        private Lanrarex.Ixvario.UI.ProgramLines.WaitForIn waitForIn;
        private Lanrarex.Ixvario.UI.ProgramLines.CheckIn checkIn;
        private Lanrarex.Ixvario.UI.ProgramLines.MP_CheckMixSiloSensors mp_CheckMixSiloSensors;
        private Lanrarex.Ixvario.UI.ProgramLines.MP_MixDeliveryToMixsilo mp_MixDeliveryToMixsilo;
        private Lanrarex.Ixvario.UI.ProgramLines.MP_MixIntake mp_MixIntake;
        private Lanrarex.Ixvario.UI.ProgramLines.MP_TransferMix mp_TransferMix;
        private Lanrarex.Ixvario.UI.ProgramLines.CheckOrderQueue checkOrderQueue;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_OrderMixture df_OrderMixture;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_CheckOrderQueue df_CheckOrderQueue;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_MixIntake df_MixIntake;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_MixDelivery df_MixDelivery;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_MoveMixture df_MoveMixture;
        private Lanrarex.Ixvario.UI.ProgramLines.DF_RunEmpty df_RunEmpty;
        private Lanrarex.Ixvario.UI.ProgramLines.ResidueFreeFeeding residueFreeFeeding;
        private Lanrarex.Ixvario.UI.ProgramLines.ResidueFreeIntake residueFreeIntake;
        #endregion

        #region Declarations
        /// <summary>
        /// True while the screen fills itself, so the change handlers do not treat it as user
        /// edits and the grid layout is not saved half built.
        /// </summary>
        private bool isEditing;

        /// <summary>
        /// Set by TextChanged of the name and start-time boxes; a validation only sends text that
        /// changed since the last one.
        /// </summary>
        private bool globalTextChanged;

        /// <summary>
        /// True while grid1 is rebuilt, so its row events do not show editors meanwhile.
        /// </summary>
        private bool buildingGrid;

        private string gridSettings = "";

        /// <summary>
        /// The steps of the current process sorted by step number; grid1 is bound to it.
        /// </summary>
        private ArrayList sortedProgramLineList = new ArrayList();

        /// <summary>
        /// The step whose editor is shown; 0 lets any step through.
        /// </summary>
        private int selectedProgramStepNo;

        /// <summary>
        /// The line of the step whose editor was last prepared.
        /// </summary>
        private ProgramLine oldProgramline;
        #endregion

        public ProgramProcessesCC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            addCustomControlsToUserControl();
            this.Tag = "P_programprocessescc";

            this.grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(this.grid1_cellValidationErrorEvent);
            this.grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(this.grid1_rowValidationErrorEvent);
            this.grid1.currentRowChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CurrentRowChangedDelegate(this.grid1_currentRowChangedEvent);
            this.grid1.editCanceledEvent += new Lanrarex.Ixvario.UI.Grid.Grid.EditCanceledDelegate(this.grid1_editCanceledEvent);
            this.grid1.firstVisibleColumnChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.FirstVisibleColumnChangedDelegate(this.grid1_firstVisibleColumnChangedEvent);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout multiColumnCombo1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblProgramProcess = new System.Windows.Forms.Label();
            this.multiColumnCombo1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new Lanrarex.Ixvario.UI.Data.AdvTextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.maskEditProgramProcessStartTime = new Lanrarex.Ixvario.UI.Data.AdvMaskEdit();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnInsertLine = new System.Windows.Forms.Button();
            this.btnDeleteLine = new System.Windows.Forms.Button();
            this.btnInsertProgramProcess = new System.Windows.Forms.Button();
            this.btnDeleteProcess = new System.Windows.Forms.Button();
            this.chbScrollTilLeftWhenLostFocus = new System.Windows.Forms.CheckBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.gbProgramLine = new System.Windows.Forms.GroupBox();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grid1 = new Lanrarex.Ixvario.UI.Grid.Grid();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiColumnCombo1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTop.Controls.Add(this.lblProgramProcess);
            this.panelTop.Controls.Add(this.multiColumnCombo1);
            this.panelTop.Controls.Add(this.lblName);
            this.panelTop.Controls.Add(this.txtName);
            this.panelTop.Controls.Add(this.lblStartTime);
            this.panelTop.Controls.Add(this.maskEditProgramProcessStartTime);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(936, 40);
            this.panelTop.TabIndex = 0;
            // 
            // lblProgramProcess
            // 
            this.lblProgramProcess.Location = new System.Drawing.Point(8, 12);
            this.lblProgramProcess.Name = "lblProgramProcess";
            this.lblProgramProcess.Size = new System.Drawing.Size(104, 16);
            this.lblProgramProcess.TabIndex = 0;
            this.lblProgramProcess.Text = "Program process";
            // 
            // multiColumnCombo1
            // 
            this.multiColumnCombo1.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.multiColumnCombo1.DesignTimeLayout = multiColumnCombo1_DesignTimeLayout;
            this.multiColumnCombo1.Location = new System.Drawing.Point(112, 10);
            this.multiColumnCombo1.Name = "multiColumnCombo1";
            this.multiColumnCombo1.SelectedIndex = -1;
            this.multiColumnCombo1.SelectedItem = null;
            this.multiColumnCombo1.Size = new System.Drawing.Size(200, 20);
            this.multiColumnCombo1.TabIndex = 1;
            this.multiColumnCombo1.TextChanged += new System.EventHandler(this.multiColumnCombo1_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(328, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(384, 10);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(600, 12);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(72, 16);
            this.lblStartTime.TabIndex = 4;
            this.lblStartTime.Text = "Start time";
            // 
            // maskEditProgramProcessStartTime
            // 
            this.maskEditProgramProcessStartTime.Location = new System.Drawing.Point(672, 10);
            this.maskEditProgramProcessStartTime.Mask = "00:00";
            this.maskEditProgramProcessStartTime.MaxLength = 4;
            this.maskEditProgramProcessStartTime.Name = "maskEditProgramProcessStartTime";
            this.maskEditProgramProcessStartTime.Numeric = true;
            this.maskEditProgramProcessStartTime.Size = new System.Drawing.Size(56, 20);
            this.maskEditProgramProcessStartTime.TabIndex = 5;
            this.maskEditProgramProcessStartTime.Text = "  :  ";
            this.maskEditProgramProcessStartTime.TextChanged += new System.EventHandler(this.maskEditProgramProcessStartTime_TextChanged);
            this.maskEditProgramProcessStartTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.maskEditProgramProcessStartTime_KeyUp);
            this.maskEditProgramProcessStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.maskEditProgramProcessStartTime_Validating);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Controls.Add(this.btnInsertLine);
            this.panelBottom.Controls.Add(this.btnDeleteLine);
            this.panelBottom.Controls.Add(this.btnInsertProgramProcess);
            this.panelBottom.Controls.Add(this.btnDeleteProcess);
            this.panelBottom.Controls.Add(this.chbScrollTilLeftWhenLostFocus);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 568);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(936, 48);
            this.panelBottom.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(16, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInsertLine
            // 
            this.btnInsertLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnInsertLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnInsertLine.Location = new System.Drawing.Point(112, 13);
            this.btnInsertLine.Name = "btnInsertLine";
            this.btnInsertLine.Size = new System.Drawing.Size(96, 23);
            this.btnInsertLine.TabIndex = 1;
            this.btnInsertLine.Text = "Insert line";
            this.btnInsertLine.Click += new System.EventHandler(this.btnInsertLine_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteLine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteLine.Location = new System.Drawing.Point(216, 13);
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(96, 23);
            this.btnDeleteLine.TabIndex = 2;
            this.btnDeleteLine.Text = "Delete line";
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // btnInsertProgramProcess
            // 
            this.btnInsertProgramProcess.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnInsertProgramProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnInsertProgramProcess.Location = new System.Drawing.Point(320, 13);
            this.btnInsertProgramProcess.Name = "btnInsertProgramProcess";
            this.btnInsertProgramProcess.Size = new System.Drawing.Size(136, 23);
            this.btnInsertProgramProcess.TabIndex = 3;
            this.btnInsertProgramProcess.Text = "Insert program process";
            this.btnInsertProgramProcess.Click += new System.EventHandler(this.btnInsertProgramProcess_Click);
            // 
            // btnDeleteProcess
            // 
            this.btnDeleteProcess.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteProcess.Location = new System.Drawing.Point(464, 13);
            this.btnDeleteProcess.Name = "btnDeleteProcess";
            this.btnDeleteProcess.Size = new System.Drawing.Size(136, 23);
            this.btnDeleteProcess.TabIndex = 4;
            this.btnDeleteProcess.Text = "Delete program process";
            this.btnDeleteProcess.Click += new System.EventHandler(this.btnDeleteProcess_Click);
            // 
            // chbScrollTilLeftWhenLostFocus
            // 
            this.chbScrollTilLeftWhenLostFocus.Location = new System.Drawing.Point(616, 14);
            this.chbScrollTilLeftWhenLostFocus.Name = "chbScrollTilLeftWhenLostFocus";
            this.chbScrollTilLeftWhenLostFocus.Size = new System.Drawing.Size(304, 20);
            this.chbScrollTilLeftWhenLostFocus.TabIndex = 5;
            this.chbScrollTilLeftWhenLostFocus.Text = "Scroll to the left when the grid loses focus";
            this.chbScrollTilLeftWhenLostFocus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chbScrollTilLeftWhenLostFocus_KeyUp);
            this.chbScrollTilLeftWhenLostFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chbScrollTilLeftWhenLostFocus_MouseUp);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRight.Controls.Add(this.gbProgramLine);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(544, 40);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(392, 528);
            this.pnlRight.TabIndex = 2;
            // 
            // gbProgramLine
            // 
            this.gbProgramLine.Controls.Add(this.pnlControls);
            this.gbProgramLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProgramLine.Name = "gbProgramLine";
            // 
            // pnlControls
            // 
            this.pnlControls.AutoScroll = true;
            this.pnlControls.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Name = "pnlControls";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(536, 40);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(8, 528);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // grid1
            // 
            this.grid1._AllowColumnnOrder = true;
            this.grid1._AllowColumnnSort = false;
            this.grid1._AllowColumnResize = true;
            this.grid1._InsertRowVisible = false;
            this.grid1._MayDeleteRow = false;
            this.grid1._RowHeight = 16;
            this.grid1._SetGridBackColor = System.Drawing.SystemColors.Window;
            this.grid1._SetGridFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grid1._SetGridForeColor = System.Drawing.SystemColors.WindowText;
            this.grid1._SetGridHeight = 528;
            this.grid1._SetGridLeft = 0;
            this.grid1._SetGridReadOnly = false;
            this.grid1._SetGridTop = 0;
            this.grid1._SetGridVisible = true;
            this.grid1._SetGridWidth = 536;
            this.grid1._SetGridWordWrap = true;
            this.grid1._SetRowMaxHeight = -1;
            this.grid1._SetRowMinHeight = 0;
            this.grid1._ShowColumnRowGroupBox = false;
            this.grid1._ShowContextmenu = true;
            this.grid1._ShowLogControls = false;
            this.grid1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(0, 40);
            this.grid1.Name = "grid1";
            this.grid1.ScroolGridToLeftWhenLostFocus = false;
            this.grid1.Size = new System.Drawing.Size(536, 528);
            this.grid1.TabIndex = 1;
            this.grid1.Tag = "";
            // 
            // ProgramProcessesCC
            // 
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "ProgramProcessesCC";
            this.Size = new System.Drawing.Size(936, 616);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiColumnCombo1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
