/*
 * Declares the child controls and drawing objects of ScalesCC, a SuperCC subclass, together with
 * its constructor and disposal. By name, the fields form several sections: a scale section, a
 * liquid minerals section, a mill section marked by Mill or _Mill, and a set of fields with a DF
 * prefix. Each section has its own run mode buttons and operation mode box. The constructor builds
 * the designer controls first and only then sets the fixed tag and the cursor. Disposal releases
 * the components container and then passes control to the base class.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ComInterfaces;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI;
using System.Drawing.Imaging;
using Xceed.SmartUI;

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ScalesCC : Lanrarex.Ixvario.UI.Data.SuperCC
	{
		/// <summary>
		/// Every reference field below starts null. The constructor calls InitializeComponent
		/// before anything else, so none of these controls should be used before that call has
		/// returned.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbInfoText;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// This combo is public rather than private like the other designer fields, so code
		/// outside the control could reach it directly; none does at present, and the control
		/// itself fills and reads it.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo;
		private AdvTextBox txtName;
		/// <summary>
		/// By name, the scale section's inputs sit in four group boxes: control quantity here, then
		/// function codes, flow control and run mode further down. Most text boxes have a label
		/// with a matching base name, and some also have a separate unit label such as an lblSec or
		/// lblKg field.
		/// </summary>
		private System.Windows.Forms.GroupBox gbControlQuantity;
		private System.Windows.Forms.Label lblMaximumTank;
		private System.Windows.Forms.Label lblMinTank;
		/// <summary>
		/// Unit labels are numbered per unit rather than per field. The lblSec numbers run 1 to 4
		/// here and 6 to 12, 14 and 15 further down; lblKg runs 1 to 3 and 5 to 11. The number in a
		/// unit label's name therefore does not tell which text box it belongs to.
		/// </summary>
		private System.Windows.Forms.Label lblSec1;
		private AdvTextBox txtActualWeigth;
		private System.Windows.Forms.Label lblActualWeigth;
		private AdvTextBox txtMaximumTank;
		private AdvTextBox txtMinTank;
		private AdvTextBox txtAlarmMin;
		private System.Windows.Forms.Label lblAlarmMin;
		private AdvTextBox txtStopAgitator;
		private System.Windows.Forms.Label lblStopAgitator;
		private System.Windows.Forms.GroupBox gbFunctionCodes;
		private System.Windows.Forms.Label lblSec2;
		private System.Windows.Forms.Label lblSec3;
		/// <summary>
		/// cbCloseValve, cbLogLine and cbAlarmOverflow follow gbFunctionCodes in the list.
		/// cbAlarmOverflowMill further down has the same base name but is a separate control that
		/// must be set and read on its own.
		/// </summary>
		private System.Windows.Forms.CheckBox cbCloseValve;
		private System.Windows.Forms.CheckBox cbLogLine;
		private System.Windows.Forms.CheckBox cbAlarmOverflow;
		private AdvTextBox txtPumpDelayStop;
		private AdvTextBox txtPumpDelayStart;
		private System.Windows.Forms.Label lblPumpDelayStop;
		private System.Windows.Forms.Label lblPumpDelayStart;
		/// <summary>
		/// The text boxes declared after gbFlowControl are setpoint, actual feed, balancing factor,
		/// maximum deviation, pulse length and the two-part minimum weighing rate. Each has a
		/// matching label.
		/// </summary>
		private System.Windows.Forms.GroupBox gbFlowControl;
		private System.Windows.Forms.Label lblKg6;
		private System.Windows.Forms.Label lblKg5;
		private System.Windows.Forms.Label lblKg3;
		private System.Windows.Forms.Label lblKg2;
		private System.Windows.Forms.Label lblKg1;
		/// <summary>
		/// The minimum weighing rate is split over two text boxes, one ending in Kg and one ending
		/// in Sek, with a label named as the delimiter between them. Both boxes have to be read to
		/// get the full rate.
		/// </summary>
		private System.Windows.Forms.Label lblMinWeighingRateDelimiter;
		private AdvTextBox txtMinWeighingRateSek;
		private AdvTextBox txtMinWeighingRateKg;
		private System.Windows.Forms.Label lblMinWeighingRate;
		private AdvTextBox txtPulseLength;
		private AdvTextBox txtMaxDeviation;
		private AdvTextBox txtBalancingFactor;
		private AdvTextBox txtActualFeed;
		private AdvTextBox txtSetpoint;
		private System.Windows.Forms.Label lblPulse;
		private System.Windows.Forms.Label lblMaximumDeviation;
		private System.Windows.Forms.Label lblBalacingFactor;
		private System.Windows.Forms.Label lblActualFeedRate;
		private System.Windows.Forms.Label lblSetpoint;
		private System.Windows.Forms.Label lblKgPrSec2;
		private System.Windows.Forms.Label lblKgPrSec1;
		private System.Windows.Forms.Label lblKgPrSec3;
		private System.Windows.Forms.Label lblSec4;
		/// <summary>
		/// Each section repeats the same run mode set of Auto, Manual or Manuel, and Stop buttons
		/// plus an operation mode text box. This set is btnAuto, btnManual, btnStop and
		/// txtOperationMode; the liquid minerals, Mill and DF sets follow below. A change to one
		/// set's behaviour does not carry over to the others.
		/// </summary>
		private System.Windows.Forms.GroupBox gbRunmode;
		private System.Windows.Forms.Button btnAuto;
		private System.Windows.Forms.Button btnManual;
		private System.Windows.Forms.Button btnStop;
		private AdvTextBox txtOperationMode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts null. A Graphics from CreateGraphics must be disposed by the code that created
		/// it, while one taken from a Paint event must not be kept after that event. Whatever
		/// stores a Graphics here decides which rule applies.
		/// </summary>
		private System.Drawing.Graphics graphicsObj;
		/// <summary>
		/// This is a shared system pen that follows the current Windows colour scheme. System pens
		/// cannot be disposed, so this control must never call Dispose on it.
		/// </summary>
		private System.Drawing.Pen penBlackWidth1 = System.Drawing.SystemPens.WindowText;
		/// <summary>
		/// SystemBrushes returns Brush, so the cast only succeeds while the system brush is a
		/// SolidBrush. Like the pen above, it is a shared system object and must not be disposed.
		/// </summary>
		private System.Drawing.SolidBrush lightGrayBrush = (System.Drawing.SolidBrush)SystemBrushes.ControlLight;
		/// <summary>
		/// Point is a value type, so point1 to point4 each start at (0, 0) rather than null. The
		/// curvePoints array, by contrast, starts null until an array is assigned.
		/// </summary>
		private System.Drawing.Point[] curvePoints;
		private System.Drawing.Point point1;
		private System.Drawing.Point point2;
		private System.Drawing.Point point3;
		private System.Drawing.Point point4;
		/// <summary>
		/// The flag starts false for every new instance of the control.
		/// </summary>
		private bool globalTextChanged = false;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnResetOperation;
		/// <summary>
		/// Afterflow balancing and the actual batch content each pair a label with a text box. The
		/// mill section has its own txtActualContentBatchMill and txtBatchNoMill and does not share
		/// these.
		/// </summary>
		private System.Windows.Forms.Label lblAfterflowBalancing;
		private AdvTextBox txtAfterflowBalancing;
		private System.Windows.Forms.Label lblActualContentBatch;
		private AdvTextBox txtActualContentBatch;
		/// <summary>
		/// Field initializers run before the constructor body, so the shared holder instance is
		/// captured before InitializeComponent. Every ScalesCC refers to the same holder.
		/// </summary>
		private Lanrarex.Ixvario.UI.Util.ClientObjectHolder holder = ClientObjectHolder.Instance;
		/// <summary>
		/// The named panels split the liquid feeding and liquid minerals areas into top and bottom
		/// regions. Panels with numeric names, such as panel4 to panel13, give no hint of their
		/// place in the layout.
		/// </summary>
		private System.Windows.Forms.Panel pnlLiquidFeedingTopLeft;
		private System.Windows.Forms.Panel pnlLiquidFeedingTopRight;
		private System.Windows.Forms.Panel pnlLiquidFeedingButtomLeft;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		/// <summary>
		/// These eleven labels are followed by eleven txtLM text boxes with the same base names,
		/// one for one, such as lblMaxInScale and txtLMMaxInScale. The labels leave out the LM
		/// part, and txtLMMaxInTank with lblMaxInTank follows the same pattern further down.
		/// </summary>
		private System.Windows.Forms.Label lblMaxInScale;
		private System.Windows.Forms.Label lblMaxIntake;
		private System.Windows.Forms.Label lblMaxIndicationTime;
		private System.Windows.Forms.Label lblScalePreRinseTime;
		private System.Windows.Forms.Label lblScalePostRinseTime;
		private System.Windows.Forms.Label lblTankRinseFlowRateGPerSec;
		private System.Windows.Forms.Label lblScaleRinseFlowRateGPerSec;
		private System.Windows.Forms.Label lblTankPostTransferPauseTime;
		private System.Windows.Forms.Label lblScalePostTransferPauseTime;
		private System.Windows.Forms.Label lblTankPostRinseTime;
		private System.Windows.Forms.Label lblTankPreRinseTime;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel pnlLiquidMineralsTop1;
		private System.Windows.Forms.Panel pnlLiquidFeedingTop2;
		private System.Windows.Forms.Panel pnlLiquidFeedingTop1;
		/// <summary>
		/// The liquid minerals run mode set follows the same pattern as the scale set. The manual
		/// button here is spelled btnLiquidMineralsManuel, so a search for Manual will not find it.
		/// </summary>
		private System.Windows.Forms.Button btnLiquidMineralsAuto;
		private System.Windows.Forms.Button btnLiquidMineralsManuel;
		private System.Windows.Forms.Button btnLiquidMineralsStop;
		private AdvTextBox txtLiquidMineralsOperationMode;
		private AdvTextBox txtLMMaxIndicationTime;
		private AdvTextBox txtLMMaxIntake;
		private AdvTextBox txtLMMaxInScale;
		/// <summary>
		/// Both rinse flow rate names end in GPerSec. Elsewhere, lblGram1 to lblGram3 are unit
		/// labels named in grams, and lblKiloGramSec1 and lblKiloGramSec2 are named for kilograms
		/// per second.
		/// </summary>
		private AdvTextBox txtLMTankRinseFlowRateGPerSec;
		private AdvTextBox txtLMScaleRinseFlowRateGPerSec;
		private AdvTextBox txtLMTankPostTransferPauseTime;
		private AdvTextBox txtLMScalePostTransferPauseTime;
		private AdvTextBox txtLMTankPostRinseTime;
		private AdvTextBox txtLMTankPreRinseTime;
		private AdvTextBox txtLMScalePostRinseTime;
		private AdvTextBox txtLMScalePreRinseTime;
		private System.Windows.Forms.GroupBox gbLMControlQuantity;
		private System.Windows.Forms.GroupBox gbLMRunmode;
		private System.Windows.Forms.Label lblSec6;
		private System.Windows.Forms.Label lblSec7;
		private System.Windows.Forms.Label lblSec8;
		private System.Windows.Forms.Label lblSec9;
		private System.Windows.Forms.Label lblSec10;
		private System.Windows.Forms.Label lblSec11;
		private System.Windows.Forms.Label lblSec12;
		private System.Windows.Forms.Label lblKiloGramSec1;
		private System.Windows.Forms.Label lblKiloGramSec2;
		private AdvTextBox txtLMMaxInTank;
		private System.Windows.Forms.Label lblMaxInTank;
		private AdvTextBox txtBatchNo;
		/// <summary>
		/// This check box uses a ch prefix and an upper-case name, unlike the cb check boxes. Its
		/// mill counterpart is chSCALE_WITH_LOADCELLMill, and cbDFWithLoadCell is a third, separate
		/// load cell check box for the DF fields.
		/// </summary>
		private System.Windows.Forms.CheckBox chSCALE_WITH_LOADCELL;
		/// <summary>
		/// The analog change factor has its own unit label, lblAnalogChangeFactorPercent, in
		/// addition to its name label.
		/// </summary>
		private System.Windows.Forms.Label lblAnalogChangeFactor;
		private AdvTextBox txtAnalogChangeFactor;
		private System.Windows.Forms.Label lblGram2;
		private System.Windows.Forms.Label lblGram3;
		private System.Windows.Forms.Label lblGram1;
		private System.Windows.Forms.Label lblAnalogChangeFactorPercent;
		private System.Windows.Forms.Label lblBatchNo;
		private System.Windows.Forms.Label lblCurrentPH;
		private AdvTextBox txtCurrentPH;
		/// <summary>
		/// pnlMill and panel6, panel10, groupBox1 and groupBox2 after it are layout containers; the
		/// fields from btnMillAuto down carry Mill or _Mill in their names. The mill section
		/// selects its scale through cbScaleNo_Mill, separately from cbScaleNo.
		/// </summary>
		private System.Windows.Forms.Panel pnlMill;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnMillAuto;
		private System.Windows.Forms.Button btnMillManuel;
		private System.Windows.Forms.Button btnMillStop;
		private AdvTextBox txtMillOperationMode;
		private System.Windows.Forms.Label lblBatchNoMill;
		private System.Windows.Forms.Label lblActualContentBatchMill;
		private AdvTextBox txtBatchNoMill;
		private AdvTextBox txtActualContentBatchMill;
		/// <summary>
		/// This mill alarm check box is independent of cbAlarmOverflow in the scale section, even
		/// though the two share a base name.
		/// </summary>
		private System.Windows.Forms.CheckBox cbAlarmOverflowMill;
		private System.Windows.Forms.Label lblOutletId;
		private System.Windows.Forms.Label lblMillTankEmptyAtKg;
		private System.Windows.Forms.CheckBox chSCALE_WITH_LOADCELLMill;
		private System.Windows.Forms.Label lblSec14;
		private System.Windows.Forms.Label lblTankPostTransferPauseTimeMill;
		private AdvTextBox txtTankPostTransferPauseTimeMill;
		private AdvTextBox txtOutletIdMill;
		private AdvTextBox txtMillTankEmptyAtKgMill;
		private System.Windows.Forms.Label lblKg8;
		private System.Windows.Forms.Label lblKg7;
		private AdvTextBox txtMinTankMill;
		private AdvTextBox txtMaximumTankMill;
		private System.Windows.Forms.Label lblMinTankMill;
		private System.Windows.Forms.Label lblMaximumTankMill;
		/// <summary>
		/// This combo is public for the same reason as cbScaleNo, unlike the private fields around
		/// it.
		/// </summary>
		public Janus.Windows.GridEX.EditControls.MultiColumnCombo cbScaleNo_Mill;
		/// <summary>
		/// groupBox3, label6 to label20, advTextBox4 to advTextBox13, checkBox1 and checkBox2 keep
		/// default numbered names, so their names alone do not show which section they belong to.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private AdvTextBox advTextBox4;
		private AdvTextBox advTextBox5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private AdvTextBox advTextBox6;
		private System.Windows.Forms.CheckBox checkBox1;
		private AdvTextBox advTextBox7;
		private System.Windows.Forms.Label label12;
		private AdvTextBox advTextBox8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox checkBox2;
		private AdvTextBox advTextBox9;
		private System.Windows.Forms.Label label14;
		private AdvTextBox advTextBox10;
		private System.Windows.Forms.Label label15;
		private AdvTextBox advTextBox11;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private AdvTextBox advTextBox12;
		private AdvTextBox advTextBox13;
		private System.Windows.Forms.Label lblKg9;
		/// <summary>
		/// This is the only field here named for minutes, and lblMin sits beside it as a unit
		/// label. txtMaxIntakeMill and lblMaxIntakeMill are the mill's own maximum intake, separate
		/// from txtLMMaxIntake.
		/// </summary>
		private System.Windows.Forms.Label lblMaxTimeForEmptyingTankMin;
		private AdvTextBox txtMaxTimeForEmptyingTankMin;
		private AdvTextBox txtMaxIntakeMill;
		private System.Windows.Forms.Label lblMaxIntakeMill;
		private System.Windows.Forms.Label lblMin;
		/// <summary>
		/// The mill's minimum weighing pair is named with Sec and Kg, while the scale's pair uses
		/// txtMinWeighingRateSek. A search for one spelling therefore misses the other.
		/// </summary>
		private System.Windows.Forms.Label lblMinWeighingSec;
		private System.Windows.Forms.Label lblKg10;
		private AdvTextBox txtMinWeighingSec;
		private AdvTextBox txtMinWeighingKg;
		private System.Windows.Forms.Label lblMinWeighingKg;
		private System.Windows.Forms.Label lblSec15;
		private System.Windows.Forms.Label lblKg11;
		/// <summary>
		/// Mill setpoint, actual mill power, maximum deviation, boost limit and the component
		/// analog intake speed and change factor form one block. lblAmp1 to lblAmp4 are four unit
		/// labels that sit beside it.
		/// </summary>
		private System.Windows.Forms.Label lblMillSetpoint;
		private System.Windows.Forms.Label lblActualMillPower;
		private AdvTextBox txtActualMillPower;
		private System.Windows.Forms.Label lblMaximumDeviationMill;
		private AdvTextBox txtMaxDeviationMill;
		private AdvTextBox txtMillBoostLimit;
		private System.Windows.Forms.Label lblComponentIntakeSpeed;
		private System.Windows.Forms.Label lblComponentAnalogChangeFactor;
		private AdvTextBox txtComponentAnalogChangeFactor;
		private AdvTextBox txtComponentAnalogIntakeSpeed;
		private AdvTextBox txtMillSetpoint;
		private System.Windows.Forms.Label lblMillBoostLimit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblAmp4;
		private System.Windows.Forms.Label lblAmp3;
		private System.Windows.Forms.Label lblAmp2;
		private System.Windows.Forms.Label lblAmp1;
		/// <summary>
		/// The _Mill fields from here to lblMillSetpoint_Mill repeat the block above one for one,
		/// with their own text boxes, labels and lblAmp unit labels. The two blocks are independent
		/// controls and must be filled and read separately.
		/// </summary>
		private System.Windows.Forms.Label lblAmp1_Mill;
		private System.Windows.Forms.Label lblAmp2_Mill;
		private System.Windows.Forms.Label lblAmp3_Mill;
		private System.Windows.Forms.Label lblAmp4_Mill;
		private System.Windows.Forms.Label label22;
		private AdvTextBox txtMillSetpoint_Mill;
		private AdvTextBox txtComponentAnalogIntakeSpeed_Mill;
		private AdvTextBox txtComponentAnalogChangeFactor_Mill;
		private System.Windows.Forms.Label lblComponentAnalogChangeFactor_Mill;
		private System.Windows.Forms.Label lblComponentIntakeSpeed_Mill;
		private AdvTextBox txtMillBoostLimit_Mill;
		private System.Windows.Forms.Label lblMillBoostLimit_Mill;
		private AdvTextBox txtMaxDeviationMill_Mill;
		private System.Windows.Forms.Label lblMaximumDeviationMill_Mill;
		private AdvTextBox txtActualMillPower_Mill;
		private System.Windows.Forms.Label lblActualMillPower_Mill;
		private System.Windows.Forms.Label lblMillSetpoint_Mill;
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// txtName_Mill is the mill's own name box, with label29 beside it, and is separate from
		/// txtName in the scale section.
		/// </summary>
		private AdvTextBox txtName_Mill;
		/// <summary>
		/// The DF fields use nine group boxes: running mode, control quantities, flow control, two
		/// subcontainers, two delivery plants, and gbDFFunctionCodes with gbDFFunctionCodes2.
		/// Anything added to one numbered group has to be added to its partner as well.
		/// </summary>
		private System.Windows.Forms.GroupBox gbDFRunningMode;
		private System.Windows.Forms.GroupBox gbDFControlQuantities;
		private System.Windows.Forms.GroupBox gbDFFlowControl;
		private System.Windows.Forms.GroupBox gbDFSubcontainer1;
		private System.Windows.Forms.GroupBox gbDFSubcontainer2;
		private System.Windows.Forms.GroupBox gbDFDeliveryPlant1;
		private System.Windows.Forms.GroupBox gbDFDeliveryPlant2;
		private System.Windows.Forms.GroupBox gbDFFunctionCodes;
		/// <summary>
		/// The first DF function codes group holds the load cell, log per pen and after-flow alarm
		/// check boxes by name. cbDFLogPerPen2 in gbDFFunctionCodes2 is a separate copy of the log
		/// option.
		/// </summary>
		private System.Windows.Forms.CheckBox cbDFWithLoadCell;
		private System.Windows.Forms.CheckBox cbDFLogPerPen;
		private System.Windows.Forms.Label lblDFPostIntakePauseTime;
		private System.Windows.Forms.Label lblDFSec1;
		private AdvTextBox txtDFPostIntakePauseTime;
		private System.Windows.Forms.Label lblDFSec2;
		private AdvTextBox txtDFMaxIndicationTime;
		private System.Windows.Forms.Label lblDFMaxIndicationTime;
		private System.Windows.Forms.Label lblDFKg1;
		private System.Windows.Forms.Label lblDFMaxInTank;
		private System.Windows.Forms.Label lblDFKg2;
		private AdvTextBox txtDFTankEmptyAtKg;
		private System.Windows.Forms.Label lblDFTankEmptyAtKg;
		private AdvTextBox txtDFBatchNo;
		private System.Windows.Forms.Label lblDFBatchNo;
		private AdvTextBox txtDFMixNo;
		private System.Windows.Forms.Label lblDFMixNo;
		/// <summary>
		/// Subcontainer 1 has a batch, an actual amount with a kilogram unit label, and an order
		/// id. Subcontainer 2 below repeats the same three fields with the suffix 2.
		/// </summary>
		private AdvTextBox txtDFSubcontainerBatch1;
		private System.Windows.Forms.Label lblDFSubcontainerBatch1;
		private System.Windows.Forms.Label lblDFKg3;
		private AdvTextBox txtDFSubcontainerActualAmount1;
		private System.Windows.Forms.Label lblDFSubcontainerActualAmount1;
		private AdvTextBox txtDFSubcontainerOrderId1;
		private System.Windows.Forms.Label lblDFSubcontainerOrderId1;
		private System.Windows.Forms.Label lblDFSubcontainerBatch2;
		private System.Windows.Forms.Label lblDFKg4;
		private System.Windows.Forms.Label lblDFSubcontainerActualAmount2;
		private System.Windows.Forms.Label lblDFSubcontainerOrderId2;
		private AdvTextBox txtDFSubcontainerBatch2;
		private AdvTextBox txtDFSubcontainerActualAmount2;
		private AdvTextBox txtDFSubcontainerOrderId2;
		/// <summary>
		/// pnlDF is the outer DF panel; pnlDFLeft, pnlDFMain, pnlDFMainLeft and pnlDFMainRight
		/// divide it into left and main areas by name.
		/// </summary>
		private System.Windows.Forms.Panel pnlDF;
		private System.Windows.Forms.Panel pnlDFLeft;
		private System.Windows.Forms.Panel pnlDFMain;
		private System.Windows.Forms.Panel pnlDFMainLeft;
		private System.Windows.Forms.Panel pnlDFMainRight;
		private System.Windows.Forms.Button btnDFAuto;
		private System.Windows.Forms.Button btnDFManual;
		private System.Windows.Forms.Button btnDFStop;
		private AdvTextBox txtDFOperationMode;
		private AdvTextBox txtDFMaxInTank;
		private System.Windows.Forms.CheckBox cbDFAlarmAfterflow;
		/// <summary>
		/// Each delivery plant has four fields: a name, a speed named in discs per minute, and a
		/// minimum speed given both in seconds and in discs. Fields ending in 1 belong to plant 1,
		/// and those ending in 2 to plant 2.
		/// </summary>
		private System.Windows.Forms.Label lblDFDeliveryPlantSpeedInDiscPrMin1;
		private AdvTextBox txtDFDeliveryPlantSpeedInDiscPrMin1;
		private System.Windows.Forms.Label lblDFDeliveryPlantName1;
		private AdvTextBox txtDFDeliveryPlantName1;
		private System.Windows.Forms.Label lblDFDeliveryPlantSpeedInDiscPrMin2;
		private AdvTextBox txtDFDeliveryPlantSpeedInDiscPrMin2;
		private System.Windows.Forms.Label lblDFDeliveryPlantName2;
		private AdvTextBox txtDFDeliveryPlantName2;
		private System.Windows.Forms.Label lblDFDeliveryPlantMinimumSpeedInSec1;
		private AdvTextBox txtDFDeliveryPlantMinimumSpeedInSec1;
		private System.Windows.Forms.Label lblDFDeliveryPlantMinimumSpeedInSec2;
		private AdvTextBox txtDFDeliveryPlantMinimumSpeedInSec2;
		private System.Windows.Forms.Label lblDFDeliveryPlantMinimumSpeedInDiscs1;
		private AdvTextBox txtDFDeliveryPlantMinimumSpeedInDiscs1;
		private System.Windows.Forms.Label lblDFDeliveryPlantMinimumSpeedInDiscs2;
		private AdvTextBox txtDFDeliveryPlantMinimumSpeedInDiscs2;
		private System.Windows.Forms.Label lblDFSec3;
		private System.Windows.Forms.Label lblDFSec4;
		private System.Windows.Forms.GroupBox gbDFFunctionCodes2;
		private System.Windows.Forms.CheckBox cbDFLogPerPen2;
		/// <summary>
		/// The subcontainer emptying time has no DF prefix on its text box, but its unit label is
		/// lblDFSec.
		/// </summary>
		private System.Windows.Forms.Label lblSubcontainerEmptyingTime;
		private System.Windows.Forms.Label lblDFSec;
		private AdvTextBox txtSubcontainerEmptyingTime;
		/// <summary>
		/// These are two separate agitator check boxes, one with an MP prefix. Each keeps its own
		/// Checked state.
		/// </summary>
		private System.Windows.Forms.CheckBox cbStopAgitatorAtHaralarm;
		private System.Windows.Forms.CheckBox cbMPStopAgitatorAtHaralarm;
		/// <summary>
		/// MethodInvoker is a delegate with no parameters and no return value. The field stays null
		/// until a method is assigned, and invoking it while null throws a NullReferenceException.
		/// </summary>
		private System.Windows.Forms.MethodInvoker methodInvoker;

		/// <summary>
		/// Designer-built controls are created first. The Tag and Cursor values set after it
		/// therefore replace whatever the designer assigned.
		/// </summary>
		public ScalesCC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The tag is a fixed string key for this control. Anything that looks the control up
			// by it depends on this exact spelling.
			this.Tag="P_scalescc";
			// Child controls that have no cursor of their own take this control's Cursor, so
			// setting Default here also resets them.
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when called through Dispose(), not from a finalizer. Managed
			// components may only be released on that path.
			if( disposing )
			{
				// The designer leaves components null when no component on the form needs
				// container disposal, so this check is required.
				if(components != null)
					components.Dispose();
			}
			// The base class runs on both paths so the window handle and base resources are always
			// released.
			base.Dispose( disposing );
		}

		/// <summary>
		/// The list starts empty rather than null, so it can be read before anything is added.
		/// Being an untyped ArrayList, each element comes back as object and must be cast by the
		/// reader.
		/// </summary>
		private System.Collections.ArrayList scaleNoList=new ArrayList();

	    /// <summary>
	    /// Unlike the system pen and brush above, this brush is a new GDI+ object created for each
	    /// instance and owned by the control itself.
	    /// </summary>
	    private SolidBrush blackBrush = new SolidBrush(Color.Black);
	}
}
