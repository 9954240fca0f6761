using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.ExplorerTaskPane;


namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>
    /// Summary description for InputOutputCC.
    /// </summary>
    public partial class InputOutputCC : UI.Data.SuperCC
    {
        #region Dispose
        
        /// <summary>
        /// Releases the designer's component container only on an explicit Dispose; when called
        /// from a finalizer, other managed objects may already be collected and must not be
        /// touched.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            // Must still run on every path so the base control frees its own resources.
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.smartExplorerTaskPane1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.group1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Input / output settings");
            this.taskIntakeOfComp = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Intake of components");
            this.taskPrepOfComp = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Preparation of components");
            this.taskComponentEquip = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Component equipments");
            this.taskScales = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Scales");
            this.taskPipeCircuits = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Pipe circuits valves");
            this.taskLight = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Light in piggery");
            this.taskSilo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Silo");
            this.taskFeedingvalve = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Feedingvalves");
            this.taskSectionWater = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Section water");
            this.taskSectionTemperature = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Section temperature");
            this.taskAllInputOutput = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("All input/outputs");
            this.taskLiquidMinerals = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Components");
            this.taskOutlet = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Outlet");
            this.taskAuger = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Auger");
            this.taskMixSilo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("MixSilo");
            this.taskDeliveryPlantOne = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("DeliveryPlant 1");
            this.taskDeliveryPlantTwo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("DeliveryPlant 2");
            this.taskDF_MixSilo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Dryfeed Mixsilo");
            this.taskDF_Section = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Dryfeed Section");
            this.taskSectionSilo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("SectionSilo");
            this.taskDeliveryOutlet = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Delivery Plant Outlet");
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblSettingsType = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.multiColumnCombo1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lblText = new System.Windows.Forms.Label();
            this.rbtnAnalogIn = new System.Windows.Forms.RadioButton();
            this.rbtnAnalogOut = new System.Windows.Forms.RadioButton();
            this.rbtnDigitalIn = new System.Windows.Forms.RadioButton();
            this.rbtnDigitalOut = new System.Windows.Forms.RadioButton();
            this.panelButtom.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtom
            // 
            this.panelButtom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButtom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtom.Controls.Add(this.btnCancel);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 560);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(960, 48);
            this.panelButtom.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(16, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelLeft.Controls.Add(this.smartExplorerTaskPane1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(264, 560);
            this.panelLeft.TabIndex = 6;
            // 
            // smartExplorerTaskPane1
            // 
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).BackColor = System.Drawing.Color.MediumSeaGreen;
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Cursor = System.Windows.Forms.Cursors.Default;
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartExplorerTaskPane1.Items.AddRange(new object[] {
            this.group1});
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Name = "smartExplorerTaskPane1";
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Size = new System.Drawing.Size(264, 560);
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).TabIndex = 0;
            ((System.Windows.Forms.Control)(this.smartExplorerTaskPane1)).Text = "smartExplorerTaskPane1";
            // 
            // group1
            // 
            ((Xceed.SmartUI.SmartItem)(this.group1)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.group1)).Items.AddRange(new object[] {
            this.taskIntakeOfComp,
            this.taskPrepOfComp,
            this.taskComponentEquip,
            this.taskScales,
            this.taskPipeCircuits,
            this.taskLight,
            this.taskSilo,
            this.taskDF_MixSilo,
            this.taskFeedingvalve,
            this.taskDeliveryOutlet,
            this.taskDF_Section,
            this.taskSectionWater,
            this.taskSectionTemperature,
            this.taskSectionSilo,
            this.taskLiquidMinerals,
            this.taskOutlet,
            this.taskAuger,
            this.taskMixSilo,
            this.taskDeliveryPlantOne,
            this.taskDeliveryPlantTwo,
            this.taskAllInputOutput});
            ((Xceed.SmartUI.SmartItem)(this.group1)).Key = "group1";
            ((Xceed.SmartUI.SmartItem)(this.group1)).Text = "Input / output settings";
            // 
            // taskIntakeOfComp
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskIntakeOfComp)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskIntakeOfComp)).Key = "taskIntakeOfComp";
            ((Xceed.SmartUI.SmartItem)(this.taskIntakeOfComp)).Text = "Intake of components";
            ((Xceed.SmartUI.SmartItem)(this.taskIntakeOfComp)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskIntakeOfComp_Click);
            // 
            // taskPrepOfComp
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskPrepOfComp)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskPrepOfComp)).Key = "taskPrepOfComp";
            ((Xceed.SmartUI.SmartItem)(this.taskPrepOfComp)).Text = "Preparation of components";
            ((Xceed.SmartUI.SmartItem)(this.taskPrepOfComp)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskPrepOfComp_Click);
            // 
            // taskComponentEquip
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskComponentEquip)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskComponentEquip)).Key = "taskComponentEquip";
            ((Xceed.SmartUI.SmartItem)(this.taskComponentEquip)).Text = "Component equipments";
            ((Xceed.SmartUI.SmartItem)(this.taskComponentEquip)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskComponentEquip_Click);
            // 
            // taskScales
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskScales)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskScales)).Key = "taskScales";
            ((Xceed.SmartUI.SmartItem)(this.taskScales)).Text = "Scales";
            ((Xceed.SmartUI.SmartItem)(this.taskScales)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskScales_Click);
            // 
            // taskPipeCircuits
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskPipeCircuits)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskPipeCircuits)).Key = "taskPipeCircuits";
            ((Xceed.SmartUI.SmartItem)(this.taskPipeCircuits)).Text = "Pipe circuits valves";
            ((Xceed.SmartUI.SmartItem)(this.taskPipeCircuits)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskPipeCircuits_Click);
            // 
            // taskLight
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskLight)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskLight)).Key = "taskLight";
            ((Xceed.SmartUI.SmartItem)(this.taskLight)).Text = "Light in piggery";
            ((Xceed.SmartUI.SmartItem)(this.taskLight)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskLight_Click);
            // 
            // taskSilo
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskSilo)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskSilo)).Key = "taskSilo";
            ((Xceed.SmartUI.SmartItem)(this.taskSilo)).Text = "Silo";
            ((Xceed.SmartUI.SmartItem)(this.taskSilo)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSilo_Click);
            // 
            // taskFeedingvalve
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskFeedingvalve)).Key = "taskFeedingvalve";
            ((Xceed.SmartUI.SmartItem)(this.taskFeedingvalve)).Text = "Feedingvalves";
            this.taskFeedingvalve.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskFeedingvalve_Click);
            // 
            // taskSectionWater
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskSectionWater)).Key = "taskSectionWater";
            ((Xceed.SmartUI.SmartItem)(this.taskSectionWater)).Text = "Section water";
            this.taskSectionWater.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSection_Click);
            // 
            // taskSectionTemperature
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskSectionTemperature)).Key = "taskSectionTemperature";
            ((Xceed.SmartUI.SmartItem)(this.taskSectionTemperature)).Text = "Section temperature";
            this.taskSectionTemperature.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSectionTemperature_Click);
            // 
            // taskAllInputOutput
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskAllInputOutput)).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            ((Xceed.SmartUI.SmartItem)(this.taskAllInputOutput)).Key = "taskAllInputOutput";
            ((Xceed.SmartUI.SmartItem)(this.taskAllInputOutput)).Text = "All input/outputs";
            ((Xceed.SmartUI.SmartItem)(this.taskAllInputOutput)).Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAllInputOutput_Click);
            // 
            // taskLiquidMinerals
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskLiquidMinerals)).Key = "taskLiquidMinerals";
            ((Xceed.SmartUI.SmartItem)(this.taskLiquidMinerals)).Text = "Components";
            this.taskLiquidMinerals.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskLiquidMinerals_Click);
            // 
            // taskOutlet
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskOutlet)).Key = "taskOutlet";
            ((Xceed.SmartUI.SmartItem)(this.taskOutlet)).Text = "Outlet";
            this.taskOutlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskOutlet_Click);
            // 
            // taskAuger
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskAuger)).Key = "taskAuger";
            ((Xceed.SmartUI.SmartItem)(this.taskAuger)).Text = "Auger";
            this.taskAuger.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAuger_Click);
            // 
            // taskMixSilo
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskMixSilo)).Key = "taskMixSilo";
            ((Xceed.SmartUI.SmartItem)(this.taskMixSilo)).Text = "MixSilo";
            this.taskMixSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskMixSilo_Click);
            // 
            // taskDeliveryPlantOne
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryPlantOne)).Key = "taskDeliveryPlantOne";
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryPlantOne)).Text = "DeliveryPlant 1";
            this.taskDeliveryPlantOne.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDeliveryPlantOne_Click);
            // 
            // taskDeliveryPlantTwo
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryPlantTwo)).Key = "taskDeliveryPlantTwo";
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryPlantTwo)).Text = "DeliveryPlant 2";
            this.taskDeliveryPlantTwo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDeliveryPlantTwo_Click);
            // 
            // taskDF_MixSilo
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskDF_MixSilo)).Key = "taskDF_MixSilo";
            ((Xceed.SmartUI.SmartItem)(this.taskDF_MixSilo)).Text = "Dryfeed Mixsilo";
            this.taskDF_MixSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDF_Mixsilo_Click);
            // 
            // taskDF_Section
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskDF_Section)).Key = "taskDF_Section";
            ((Xceed.SmartUI.SmartItem)(this.taskDF_Section)).Text = "Dryfeed Section";
            this.taskDF_Section.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDF_Section_Click);
            // 
            // taskSectionSilo
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskSectionSilo)).Key = "taskSectionSilo";
            ((Xceed.SmartUI.SmartItem)(this.taskSectionSilo)).Text = "SectionSilo";
            this.taskSectionSilo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSectionSilo_Click);
            // 
            // taskDeliveryOutlet
            // 
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryOutlet)).Key = "taskDeliveryOutlet";
            ((Xceed.SmartUI.SmartItem)(this.taskDeliveryOutlet)).Text = "Delivery Plant Outlet";
            this.taskDeliveryOutlet.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDeliveryOutlet_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblSettingsType);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(696, 24);
            this.panelTop.TabIndex = 0;
            // 
            // lblSettingsType
            // 
            this.lblSettingsType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSettingsType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSettingsType.Location = new System.Drawing.Point(0, 0);
            this.lblSettingsType.Name = "lblSettingsType";
            this.lblSettingsType.Size = new System.Drawing.Size(696, 24);
            this.lblSettingsType.TabIndex = 1;
            this.lblSettingsType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(696, 464);
            this.panel3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(696, 464);
            this.panel4.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panelTop);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(264, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(696, 560);
            this.panel5.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 96);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 464);
            this.panel2.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel7.Controls.Add(this.panel4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(696, 464);
            this.panel7.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 24);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(696, 72);
            this.panel6.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.multiColumnCombo1);
            this.groupBox1.Controls.Add(this.lblText);
            this.groupBox1.Controls.Add(this.rbtnAnalogIn);
            this.groupBox1.Controls.Add(this.rbtnAnalogOut);
            this.groupBox1.Controls.Add(this.rbtnDigitalIn);
            this.groupBox1.Controls.Add(this.rbtnDigitalOut);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(696, 72);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // multiColumnCombo1
            // 
            ((Janus.Windows.GridEX.EditControls.EditBase)(this.multiColumnCombo1)).BackColor = System.Drawing.SystemColors.Window;
            ((Janus.Windows.GridEX.EditControls.ComboBase)(this.multiColumnCombo1)).ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            ((Janus.Windows.GridEX.EditControls.EditBase)(this.multiColumnCombo1)).ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            Janus.Windows.GridEX.GridEXLayout GridEXLayoutData = new Janus.Windows.GridEX.GridEXLayout();
            GridEXLayoutData.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
            "><GridLineColor>ControlText</GridLineColor><GridLineStyle>Solid</GridLineStyle><" +
            "Font>Microsoft Sans Serif, 8.25pt</Font><AllowEdit>False</AllowEdit><ColumnHeade" +
            "rs>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVis" +
            "ible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLa" +
            "youtData>";
            this.multiColumnCombo1.DesignTimeLayout = GridEXLayoutData;
            this.multiColumnCombo1.DisplayMember = "";
            ((Janus.Windows.GridEX.EditControls.EditBase)(this.multiColumnCombo1)).ForeColor = System.Drawing.SystemColors.WindowText;
            ((Janus.Windows.GridEX.EditControls.EditBase)(this.multiColumnCombo1)).ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.multiColumnCombo1.Location = new System.Drawing.Point(64, 18);
            this.multiColumnCombo1.Name = "multiColumnCombo1";
            this.multiColumnCombo1.Size = new System.Drawing.Size(64, 20);
            this.multiColumnCombo1.TabIndex = 0;
            this.multiColumnCombo1.ValueMember = "";
            this.multiColumnCombo1.Visible = false;
            this.multiColumnCombo1.TextChanged += new System.EventHandler(this.multiColumnCombo1_TextChanged);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(8, 21);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(33, 16);
            this.lblText.TabIndex = 100;
            this.lblText.Text = "Scale";
            this.lblText.Visible = false;
            // 
            // rbtnAnalogIn
            // 
            this.rbtnAnalogIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbtnAnalogIn.Location = new System.Drawing.Point(560, 16);
            this.rbtnAnalogIn.Name = "rbtnAnalogIn";
            this.rbtnAnalogIn.TabIndex = 4;
            this.rbtnAnalogIn.TabStop = true;
            this.rbtnAnalogIn.Text = "Analog input";
            this.rbtnAnalogIn.Visible = false;
            this.rbtnAnalogIn.CheckedChanged += new System.EventHandler(this.rbtnAnalogIn_CheckedChanged);
            // 
            // rbtnAnalogOut
            // 
            this.rbtnAnalogOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbtnAnalogOut.Location = new System.Drawing.Point(424, 16);
            this.rbtnAnalogOut.Name = "rbtnAnalogOut";
            this.rbtnAnalogOut.TabIndex = 3;
            this.rbtnAnalogOut.TabStop = true;
            this.rbtnAnalogOut.Text = "Analog output";
            this.rbtnAnalogOut.Visible = false;
            this.rbtnAnalogOut.CheckedChanged += new System.EventHandler(this.rbtnAnalogOut_CheckedChanged);
            // 
            // rbtnDigitalIn
            // 
            this.rbtnDigitalIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbtnDigitalIn.Location = new System.Drawing.Point(296, 16);
            this.rbtnDigitalIn.Name = "rbtnDigitalIn";
            this.rbtnDigitalIn.TabIndex = 2;
            this.rbtnDigitalIn.TabStop = true;
            this.rbtnDigitalIn.Text = "Digital input";
            this.rbtnDigitalIn.Visible = false;
            this.rbtnDigitalIn.CheckedChanged += new System.EventHandler(this.rbtnDigitalIn_CheckedChanged);
            // 
            // rbtnDigitalOut
            // 
            this.rbtnDigitalOut.Checked = true;
            this.rbtnDigitalOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbtnDigitalOut.Location = new System.Drawing.Point(160, 16);
            this.rbtnDigitalOut.Name = "rbtnDigitalOut";
            this.rbtnDigitalOut.TabIndex = 1;
            this.rbtnDigitalOut.TabStop = true;
            this.rbtnDigitalOut.Text = "Digital output";
            this.rbtnDigitalOut.Visible = false;
            this.rbtnDigitalOut.CheckedChanged += new System.EventHandler(this.rbtnDigitalOut_CheckedChanged);
            // 
            // InputOutputCC
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelButtom);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "InputOutputCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(960, 608);
            this.Tag = "";
            this.panelButtom.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
       
    }
}
