using System.Windows.Forms;
 
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Data;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace Lanrarex.Ixvario.UI.Function
{
    /// <summary>inputs and outputs configuration control class</summary>
    public partial class InputOutputCC : SuperCC
    {
        private Panel panelButtom;
        private Button btnCancel;
        private Panel panelLeft;

        /// <summary>
        /// Task pane that lists the plant areas; each Task below is one entry in it.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskIntakeOfComp;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPrepOfComp;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskComponentEquip;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskScales;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPipeCircuits;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskLight;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSilo;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskAllInputOutput;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSectionWater;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSectionTemperature;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskOutlet;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskAuger;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskMixSilo;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDF_Section;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSectionSilo;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDeliveryOutlet;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDeliveryPlantOne;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDF_MixSilo;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDeliveryPlantTwo;
        private System.ComponentModel.IContainer components;
        private Panel panelTop;
        private Label lblSettingsType;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private GroupBox groupBox1;
        /// <summary>
        /// Kept public, unlike the other controls, so it can be reached from outside this control.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo multiColumnCombo1;
        private Label lblText;
        /// <summary>
        /// The four radio buttons pick analog or digital, input or output, for the selected module.
        /// </summary>
        private RadioButton rbtnAnalogIn;
        private RadioButton rbtnAnalogOut;
        private RadioButton rbtnDigitalIn;
        private RadioButton rbtnDigitalOut;
        private Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFeedingvalve;
        /// <summary>
        /// Also public; it offers the choice of input type.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbInputType;

        /// <summary>
        /// Module number picked in the scales grid for a row that has no channel yet; the scale
        /// update handler fills it into the entity of the row at indexOfRowInEditMode.
        /// </summary>
        private int valueOfModuleNo;
        /// <summary>
        /// Set while a task click is being handled; cmbInputType_TextChanged then leaves building
        /// the grid to the click handler. Left true, input type changes no longer rebuild the grid.
        /// </summary>
        bool handlingTaskClick = false;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskLiquidMinerals;

        /// <summary>
        /// Starts at the intake of components. setData resets it and opens the plant type's default
        /// view, and each task click sets it to that task's view.
        /// </summary>
        IO_SETTINGS_TYPE currentViewType = IO_SETTINGS_TYPE.Intake_of_Component;

        /// <summary>
        /// Each current_* field holds the sub-type picked for one plant area; all of them start at
        /// None, which means no sub-type has been chosen yet for that area.
        /// </summary>
        DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE current_DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE = DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE.None;
        DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE current_DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE = DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE.None;
        DF_SECTION_INPUT_OUTPUT_TYPE current_DF_SECTION_INPUT_OUTPUT_TYPE = DF_SECTION_INPUT_OUTPUT_TYPE.None;
        DF_SECTIONSILO_INPUT_TYPE current_DF_SECTIONSILO_INPUT_TYPE = DF_SECTIONSILO_INPUT_TYPE.None;
        private DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE current_DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE = DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE.None;
    }
}
