/*
 * Declares the fields of a Windows Forms control, derived from SuperCC, that holds many buttons,
 * check boxes, text boxes, labels, group boxes, panels, Janus MultiColumnCombo boxes and one Grid,
 * and sets it up when it is built. The constructor runs InitializeComponent first, then sets Tag,
 * then attaches five handlers to events of grid1, so the grid must already exist by the time the
 * handlers are attached. Dispose releases the components container and then hands over to the base
 * class. Beside the controls, two ArrayList fields, an editing flag and a ManualOperation
 * reference hold the state of the control.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI;
using FarmAgentInterface;
using Lanrarex.Ixvario.UI.Grid;


namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ManuelCC : SuperCC
	{
		private System.Windows.Forms.Panel pnlFunctions;
		private System.Windows.Forms.Button btnResetOperation;
		/// <summary>
		/// btnClose is public while the other buttons here are private, so code outside this class
		/// can reach it directly; the private ones can only be used from inside the class.
		/// </summary>
		public System.Windows.Forms.Button btnClose;
		private AdvTextBox txtOperationmode;
		private System.Windows.Forms.Label lblOperationmode;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnManual;
		private System.Windows.Forms.Button btnAuto;
		private System.Windows.Forms.Label lblScaleNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		public System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Panel panel3;
		public Panel panel4;
		private System.Windows.Forms.CheckBox chbMilIsRunning;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbMillDirection;
		private System.Windows.Forms.Label lblMillDirection;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbThrottleValves;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbShutOffValve;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbAgitationSpeed;
		private AdvTextBox txtAgitationSpeedAnalog;
		private System.Windows.Forms.Label lblAgitationSpeedAnalog;
		private System.Windows.Forms.Label lblThrottleValves;
		private System.Windows.Forms.Label lblShutOffValve;
		private System.Windows.Forms.Label lblAgitationSpeedDigital;
		private System.Windows.Forms.CheckBox chbIntakeInOperation;
		private System.Windows.Forms.CheckBox chbPreparation;
		private System.Windows.Forms.CheckBox chbCoFunc;
		private System.Windows.Forms.Label lblComponentNo;
		private System.Windows.Forms.Label lblFeedPumpSpeedAnalog;
		private AdvTextBox txtFeedPumpSpeed;
		private System.Windows.Forms.Label lblFeedPumpSpeed;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbFeedPumpSpeed;
		private System.Windows.Forms.Label lblPenNo;
		private AdvTextBox txtDistributedQuantity;
		private System.Windows.Forms.Label lblDistributedQuantity;
		private System.Windows.Forms.Label lblValveSensorAct;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbValveSensorAct;
		private System.Windows.Forms.CheckBox chbDecentralRecirculationValveMix1;
		private System.Windows.Forms.CheckBox chbCentralRecirculationValveMix1;
		private System.Windows.Forms.CheckBox chbDecentralFlowValveMix1;
		private System.Windows.Forms.CheckBox chbCentralFlowValveMix1;
		private System.Windows.Forms.CheckBox CHBrecirculationValveAboveMixingTankMix1Opened;
		private System.Windows.Forms.Label lblPipeCircuitNo;
		private System.Windows.Forms.CheckBox chbLightIsOn;
		private System.Windows.Forms.CheckBox chbRelaySoftAlarmNO;
		/// <summary>
		/// chbRelayHardAlarmNO is public while the three relay alarm boxes around it are private,
		/// so only this one can be read or set from outside the class.
		/// </summary>
		public System.Windows.Forms.CheckBox chbRelayHardAlarmNO;
		private System.Windows.Forms.CheckBox chbRelayHardAlarmNC;
		private System.Windows.Forms.CheckBox chbRelaySoftAlarmNC;
		private System.Windows.Forms.CheckBox chbPumpDirectionBackward;
		private System.Windows.Forms.CheckBox chbPumpDirectionForward;
		private System.Windows.Forms.CheckBox chbValveUnderMixing;
		private System.Windows.Forms.CheckBox chbFeedPumpByPass;
		private System.Windows.Forms.CheckBox chbByPassValveOpened;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pictureBoxToolTip;
		/// <summary>
		/// Holds the components that are not child controls; Dispose releases it by hand, since
		/// those components are not part of the Controls collection that the base class disposes.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chbLm_scaleDrainValveOpened;
		private System.Windows.Forms.CheckBox chbLm_scaleRinseValveOpened;
		private System.Windows.Forms.CheckBox chbLm_tankRinseValveOpened;
		private System.Windows.Forms.CheckBox chbLm_componentIntakeInOperation;
		private System.Windows.Forms.CheckBox chbLm_valveOverRemoteTankOpened;
		private System.Windows.Forms.CheckBox chbLm_transferPumpRunning;
		private System.Windows.Forms.Label lbllm_remoteScaleID;
		private System.Windows.Forms.GroupBox gbScaleNo;
		private System.Windows.Forms.GroupBox gbLM;
		private System.Windows.Forms.GroupBox gbPipe;
		private System.Windows.Forms.GroupBox gbAgigatorSpeed;
		private System.Windows.Forms.GroupBox gbComponentAndPen;
		private System.Windows.Forms.Panel pnlScaleNo;
		private System.Windows.Forms.Label lbl_lm_ComponentNo;
		/// <summary>
		/// Starts as false, which is also the default value of a bool, so the initializer only
		/// makes the starting state explicit.
		/// </summary>
		private bool isEditing = false;
		/// <summary>
		/// Starts as an empty, non-null ArrayList, so it can be added to or enumerated without a
		/// null check; because the list is non-generic, its entries are stored as object and need a
		/// cast when read.
		/// </summary>
		private ArrayList scaleNoList = new ArrayList();
		/// <summary>
		/// Not used: buildRemoteScaleComboBox fills cbRemoteScale from a list of its own, apart
		/// from scaleNoList.
		/// </summary>
		private ArrayList remoteScaleNoList = new ArrayList();
		/// <summary>
		/// cbRemoteScale is public, so code outside this class can fill or read it directly.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbRemoteScale;
		private System.Windows.Forms.CheckBox chbStartWhenFeedValveOpens;
		private System.Windows.Forms.CheckBox chbRecirculationActiveValveOpened;
		private System.Windows.Forms.CheckBox chbIntakeValveOverMixingTankOpened;
		private System.Windows.Forms.GroupBox gbMill;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private Panel panel9;
		private Panel panel10;
		private Label lblOutletId;
		private AdvTextBox txtOutletId;
		private Label lblAugerId;
		private AdvTextBox txtAugerId;
		private Label lblMixsiloId;
		private AdvTextBox txtMixsiloId;
		private CheckBox chbOutletOpenIn;
		private CheckBox chbOutletOpen;
		public CheckBox chbOutletClosedIn;
		public CheckBox chbAugerActive;
		private CheckBox chbStartingDeliveryPassage;
		public CheckBox chbDeliveryPassageActive;
		private CheckBox chbIntakeValveOverMixingTankOpenedMill;
		private CheckBox chbRelaySoftAlarmNOMill;
		private CheckBox chbRelayHardAlarmNCMill;
		private CheckBox chbRelaySoftAlarmNCMill;
		public CheckBox chbRelayHardAlarmNOMill;
		public System.Windows.Forms.CheckBox chbScalePutletOpen;
		private CheckBox chbScaleOutletOpenIn;
		private CheckBox chbScaleOutletClosedIn;
		private CheckBox chbScaleOutletOpen;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbComponentNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPenNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbPipeCircuitNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cb_lm_ComponentNo;
		private System.Windows.Forms.GroupBox gbDriveUnit;
		private Grid.Grid grid1;
		private Panel pnlMixSilo;
		private Label lblMixSiloStartId;
		private Label lblDeliveryPlantId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbMixSiloId;
		public CheckBox chbForward;
		public CheckBox chbFullBackwards;
		public CheckBox chbFeedhopperRunning;
		private Label lblSectionSiloId;
		/// <summary>
		/// The ManualOperation entity has no initializer, so it is null until something in the
		/// class assigns it, and any code that reads it must allow for that.
		/// </summary>
		private Lanrarex.Ixvario.PDBServer.BusinessEntities.ManualOperation manualOperation;
		private GroupBox gbFeedHopper;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbDeliveryPlantId;
		private Label lblSectionId;
		private Label lblDirection;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbSectionId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbDirection;
		private Label lblFeedhopperId;
		private Label lblFeedHopperDeliveryPlantId;
		private Label lblPrimarySecondary;
		public CheckBox chbFeedHopperActivate;
		private Label lblAnalogFeedhopperSpeed;
		private AdvTextBox txtAnalogFeedhopperSpeed;
		private GroupBox gbDryfeedWeight;
		private Label lblTwoWayDistributorPosition;
		public CheckBox chbActivateBottomBamper;
		public CheckBox chbPosition1;
		public CheckBox chbPosition2;
		public CheckBox chbBufferContainer1Empty;
		public CheckBox chbBufferContainer2Empty;
		public CheckBox chbRetunOutletClosed;
		public CheckBox chbRetunOutletOpen;
		public CheckBox chbOpenReturnOutlet;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbPrimarySecondary;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbFeedhopperDeliveryplantId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbFeedHopperId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbSectionSiloId;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbTwoWayDistributor;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cmbScaleAgitatorSpeed;
		private Label lblScaleAgitatorSpeed;
		private Panel pnlDeliveryplantGrid;
		private Panel pnlFeedHopper;
		private Panel pnlTwoWayDistr;
		private Panel pnlTwoWaySensor;
		private Panel pnlSection;
		private Panel pnlSectionSilo;
		private CheckBox chbDFIntakeActiv;
		private CheckBox chbDFPrepEquipActiv;
		private CheckBox chbDFCoFunctionEquipActivate;
		private Label lblDFComponentNo;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDFComponentNo;
		private Panel pnlDFOutlet;
		private Label lblDFOutletId;
		private CheckBox chbDFOuteletOpen;
		public CheckBox chbDFOutletClosed;
		private CheckBox chbOpenOutlet;
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDFOutletId;
		private Panel pnlDFComponentNo;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ManuelCC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This runs after InitializeComponent, so it replaces any Tag value that the designer
			// code may have set on this control.
			Tag = "P_manuelcc";
			// grid1 has no field initializer, so these subscriptions rely on InitializeComponent
			// having assigned it; moving them above that call would make the += throw a
			// NullReferenceException on a null grid1.
			grid1.cellValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValidationErrorDelegate(grid1_cellValidationErrorEvent);
            grid1.rowValidationErrorEvent += new Lanrarex.Ixvario.UI.Grid.Grid.RowValidationErrorDelegate(grid1_rowValidationErrorEvent);
            grid1.cellValueChangedEvent += new Lanrarex.Ixvario.UI.Grid.Grid.CellValueChangedDelegate(grid1_cellValueChangedEvent);
            grid1.initializingDetailGridEvent += new Lanrarex.Ixvario.UI.Grid.Grid.InitializingDetailGridDelegate(grid1_initializingDetailGridEvent);
            // The constructor runs once per instance, so each of the five handlers is attached
            // exactly once; attaching one again would make it run twice for each event. The
            // delegates capture this control, so grid1 keeps a reference to it for as long as the
            // grid lives.
            grid1.dataCellClickEvent += new Lanrarex.Ixvario.UI.Grid.Grid.DataCellClickDelegate(grid1_dataCellClickEvent);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent creates the components container first, for toolTip1; it is
			// null only if construction stopped before that, so it is checked first.
			if (disposing && components != null)
			{
				// Disposing the container also disposes each component that was added to it, such
				// as the tooltip, which the base class would not reach through the child controls.
				components.Dispose();
			}
			// This runs on both paths, including a call with disposing false, so the base class
			// always gets to release what it owns.
			base.Dispose(disposing);
		}

        /// <summary>
        /// These fields sit below Dispose, but the order of field declarations has no effect here
        /// because none of them has an initializer; like every control field above, each is null
        /// until InitializeComponent assigns it.
        /// </summary>
        private Label lblTroughSensor;
        private Label lblDFPenNo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDFFeedingValve;
        private AdvTextBox txtValveTroughSensor;
        private Label lblDFFeedingValve;
        /// <summary>
        /// cbDFPenNo is public while the trough sensor and feeding valve controls next to it are
        /// private, so only the pen combo can be reached from outside this class.
        /// </summary>
        public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbDFPenNo;
        private Panel pnlDFPen;
	}
}
