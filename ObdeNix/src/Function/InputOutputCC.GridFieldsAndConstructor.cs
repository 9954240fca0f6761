/*
 * Builds a WinForms user control, derived from SuperCC, that shows input/output settings in
 * twenty-one grids of type Grid.Grid. All the grids are created in field initializers, so they
 * already exist when the constructor body runs. The constructor calls InitializeComponent, styles
 * the task pane and the settings label, gives the grids their Tag and Name, and subscribes their
 * event handlers. Every grid shares one pair of cell and row validation error handlers, while each
 * grid other than gridTaskAllInputOutput gets its own handlers for value changes, cell clicks and
 * key-ups. The other fields hold state kept between calls, such as the row under edit, the current
 * input/output type of each grid family and two ArrayLists.
 */
using System;

using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Data;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace Lanrarex.Ixvario.UI.Function
{
	public partial class InputOutputCC : SuperCC
	{
		#region Class Members
		/// <summary>
		/// Text box for entering data on the grid
		/// </summary>
		GridTextBox txtBox = new GridTextBox();

		/// <summary>
		/// Index of the row in edit mode
		/// </summary>
		private int indexOfRowInEditMode = -1;

		/// <summary>
		/// Each grid is created by its field initializer, which runs before the constructor body,
		/// so the subscriptions made there never meet a null grid. The constructor gives each grid
		/// a Name and a set of handlers, and gives most of them an IO_SETTINGS_TYPE Tag.
		/// </summary>
		private Grid.Grid gridTaskAllInputOutput = new Grid.Grid();

		private Grid.Grid gridTaskComponentEquip = new Grid.Grid();

		private Grid.Grid gridTaskPrepOfComp = new Grid.Grid();

		private Grid.Grid gridTaskIntakeOfComp = new Grid.Grid();

		private Grid.Grid gridTaskFeedingvalve = new Grid.Grid();

		private Grid.Grid gridTaskLight = new Grid.Grid();

		/// <summary>
		/// Unlike the other grids, this one and gridTaskScales below are public, so code outside
		/// the class can reach them and their events directly, not only through the handlers wired
		/// up in the constructor.
		/// </summary>
		public Grid.Grid gridTaskPipeCircuits = new Grid.Grid();

		public Grid.Grid gridTaskScales = new Grid.Grid();

		private Grid.Grid gridTaskSilo = new Grid.Grid();

		private Grid.Grid gridTaskLiquidMinerals = new Grid.Grid();

		private Grid.Grid gridTaskSectionWater = new Grid.Grid();

		private Grid.Grid gridTaskSectionTemperature = new Grid.Grid();

		private Grid.Grid gridTaskOutlet = new Grid.Grid();

		private Grid.Grid gridTaskAuger = new Grid.Grid();

		private Grid.Grid gridTaskMixSilo = new Grid.Grid();

		//For Development Farms
		private Grid.Grid gridTaskDF_MixSilo = new Grid.Grid();
		/// <summary>
		/// Each development-farm grid gets its own DF_-prefixed IO_SETTINGS_TYPE tag and its own
		/// value-changed, click and key-up handlers, following the same pattern as the grids above.
		/// </summary>
		private Grid.Grid gridTaskDF_DeliveryPlantOne = new Grid.Grid();
		private Grid.Grid gridTaskDF_DeliveryPlantTwo = new Grid.Grid();
		private Grid.Grid gridTaskDF_Section = new Grid.Grid();
		private Grid.Grid gridTaskDF_SectionSilo = new Grid.Grid();
		private Grid.Grid gridTaskDF_DeliveryOutlet = new Grid.Grid();
		
		private string gridSettings = "";

		/// <summary>
		/// Collection of the data rows of the grid
		/// </summary>
		System.Collections.ArrayList dataRowList = new System.Collections.ArrayList();

		/// <summary>
		/// One ViewLogicPhysicIOsList_Adv instance is created along with each control, so it
		/// already exists when the constructor finishes and before any grid handler can run.
		/// </summary>
		ViewLogicPhysicIOsList_Adv list = new ViewLogicPhysicIOsList_Adv();

		/// <summary>
		/// The starting exit type is Utilization. Like the other current_ fields below, it keeps a
		/// selected type between calls, and code that reads it before anything assigns a new value
		/// sees this value.
		/// </summary>
		PHYSICIO_EXIT_TYPE currentPhysicio_exit_type = PHYSICIO_EXIT_TYPE.Utilization;

		/// <summary>
		/// Like dataRowList above, this non-generic ArrayList stores its items as object, so
		/// anything read back from it has to be cast to its real type. It starts empty for each
		/// control.
		/// </summary>
		System.Collections.ArrayList comboArrayList = new System.Collections.ArrayList();

		/// <summary>
		/// Public, like the two public grids, so code outside the class can read or change the
		/// scale component type. It starts at Feed.
		/// </summary>
		public SCALE_COMPONENT_TYPE currentScaleComponentType = SCALE_COMPONENT_TYPE.Feed;

		/// <summary>
		/// Starts at undefined. The auger field below uses the same PIPE_INPUT_OUTPUT enum but
		/// starts at counter, and because the two are separate fields, setting the pipe type never
		/// changes the auger type, or the other way round.
		/// </summary>
		PIPE_INPUT_OUTPUT current_PIPE_INPUT_OUTPUT = PIPE_INPUT_OUTPUT.undefined;

		/// <summary>
		/// The outlet input type and the mix-silo input type below both start at level, but each
		/// has its own enum type and its own field, so they change independently.
		/// </summary>
		OUTLET_INPUT_TYPE current_OUTLET_INPUT_TYPE = OUTLET_INPUT_TYPE.level;

		MIXSILO_INPUT_TYPE current_MIXSILO_INPUT_TYPE = MIXSILO_INPUT_TYPE.level;

		/// <summary>
		/// Reuses the PIPE_INPUT_OUTPUT enum rather than having its own type, so the auger and pipe
		/// fields can hold the same set of values.
		/// </summary>
		PIPE_INPUT_OUTPUT current_AUGER_INPUT_OUTPUT = PIPE_INPUT_OUTPUT.counter;

		/// <summary>
		/// The development-farm mix silo keeps its own type, starting at undefined. It is separate
		/// from current_MIXSILO_INPUT_TYPE above, which starts at level.
		/// </summary>
		DF_MIXSILO_INPUT_OUTPUT_TYPE current_DF_MIXSILO_INPUT_OUTPUT_TYPE = DF_MIXSILO_INPUT_OUTPUT_TYPE.undefined;
		#endregion

		#region Constructors

		/// <summary>
		/// Works in a fixed order: designer setup first, then styling, then grid tags and names,
		/// then event subscriptions. Handlers are added with +=, so each constructed control
		/// attaches exactly one handler of each kind to each grid it subscribes.
		/// </summary>
		public InputOutputCC()
		{
			// Must come first. In the WinForms designer pattern this call creates the designer's
			// controls, such as smartExplorerTaskPane1 and lblSettingsType, which the next lines
			// use.
			InitializeComponent();

			// Sets the Xceed explorer task pane to the System UI style after the designer has
			// created it.
			smartExplorerTaskPane1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.System;
			// The control's own Tag is the string "P_inputoutputcc". It is separate from the
			// IO_SETTINGS_TYPE enum values that are given to the grids below.
			this.Tag = "P_inputoutputcc";
			// Runs after InitializeComponent and before the grids receive their tags, names and
			// handlers.
			addCustomControlsToUserControl();
			// Arial at 12.75 in regular style. GraphicsUnit.Point makes that size a point size,
			// and the last argument is the GDI character set byte, here 0.
			lblSettingsType.Font = new System.Drawing.Font("Arial",12.75f,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			// Each Tag stores an IO_SETTINGS_TYPE value on the grid object itself, so a grid
			// passed to shared code carries the settings group it belongs to.
			// gridTaskAllInputOutput gets ALL.
			gridTaskAllInputOutput.Tag = IO_SETTINGS_TYPE.ALL;
			gridTaskComponentEquip.Tag =  IO_SETTINGS_TYPE.COMPONENT_EQUIPMENT;
			gridTaskPrepOfComp.Tag =  IO_SETTINGS_TYPE.PREPARATION_OF_COMPONENTS;
			gridTaskIntakeOfComp.Tag=IO_SETTINGS_TYPE.INTAKE_OF_COMPONENTS;
			gridTaskFeedingvalve.Tag = IO_SETTINGS_TYPE.FEED_VALVE_GROUPS;
			gridTaskLight.Tag = IO_SETTINGS_TYPE.LIGHT_IN_PIGGERY;
			gridTaskPipeCircuits.Tag = IO_SETTINGS_TYPE.PIPE_CIRCUITS_VALVES;
			gridTaskScales.Tag = IO_SETTINGS_TYPE.SCALE;
			gridTaskSilo.Tag = IO_SETTINGS_TYPE.SILO;
			gridTaskOutlet.Tag = IO_SETTINGS_TYPE.OUTLET;
			gridTaskAuger.Tag = IO_SETTINGS_TYPE.AUGER;
			gridTaskMixSilo.Tag = IO_SETTINGS_TYPE.MIXSILO;
			// The DF_ grids get DF_-prefixed values, so gridTaskDF_MixSilo and gridTaskMixSilo
			// carry different tags even though both are mix-silo grids.
			gridTaskDF_MixSilo.Tag = IO_SETTINGS_TYPE.DF_MIXSILO;
			gridTaskDF_DeliveryPlantOne.Tag = IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_ONE;
			gridTaskDF_DeliveryPlantTwo.Tag = IO_SETTINGS_TYPE.DF_DELIVERY_PLANT_TWO;
			gridTaskDF_Section.Tag = IO_SETTINGS_TYPE.DF_SECTION;
			gridTaskDF_SectionSilo.Tag = IO_SETTINGS_TYPE.DF_SECTIONSILO;
			gridTaskDF_DeliveryOutlet.Tag = IO_SETTINGS_TYPE.DF_DELIVERY_OUTLET;
			// Each Name is exactly the text of its field identifier, and all twenty-one grids get
			// one, so a grid found by its Name can be matched to its field.
			gridTaskAllInputOutput.Name = "gridTaskAllInputOutput";
			gridTaskComponentEquip.Name = "gridTaskComponentEquip";
			gridTaskPrepOfComp.Name = "gridTaskPrepOfComp";
			gridTaskIntakeOfComp.Name = "gridTaskIntakeOfComp";
			gridTaskFeedingvalve.Name = "gridTaskFeedingvalve";
			gridTaskLight.Name = "gridTaskLight";
			gridTaskPipeCircuits.Name = "gridTaskPipeCircuits";
			gridTaskScales.Name = "gridTaskScales";
			gridTaskSilo.Name = "gridTaskSilo";
			gridTaskLiquidMinerals.Name = "gridTaskLiquidMinerals";
			gridTaskSectionWater.Name = "gridTaskSectionWater";
			gridTaskSectionTemperature.Name = "gridTaskSectionTemperature";
			gridTaskOutlet.Name = "gridTaskOutlet";
			gridTaskAuger.Name = "gridTaskAuger";
			gridTaskMixSilo.Name = "gridTaskMixSilo";
			gridTaskDF_MixSilo.Name = "gridTaskDF_MixSilo";
			gridTaskDF_DeliveryPlantOne.Name = "gridTaskDF_DeliveryPlantOne";
			gridTaskDF_DeliveryPlantTwo.Name = "gridTaskDF_DeliveryPlantTwo";
			gridTaskDF_Section.Name = "gridTaskDF_Section";
			gridTaskDF_SectionSilo.Name = "gridTaskDF_SectionSilo";
			gridTaskDF_DeliveryOutlet.Name = "gridTaskDF_DeliveryOutlet";

			// Adding handlers for setting error color for the cell being edited
			gridTaskAllInputOutput.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			// This row handler and the cell handler above are shared. The same two methods, named
			// after gridTaskAllInputOutput, are attached to all twenty-one grids, so a change to
			// either method affects every grid at once.
			gridTaskAllInputOutput.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskComponentEquip.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskComponentEquip.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskPrepOfComp.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskPrepOfComp.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskIntakeOfComp.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskIntakeOfComp.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskFeedingvalve.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskFeedingvalve.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskLight.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskLight.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskPipeCircuits.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskPipeCircuits.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskScales.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskScales.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskSilo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskSilo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			// The liquid minerals, section water and section temperature grids get the same two
			// shared validation handlers as every other grid.
			gridTaskLiquidMinerals.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskLiquidMinerals.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskSectionWater.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskSectionWater.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskSectionTemperature.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskSectionTemperature.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			// Only the pipe circuits grid subscribes to dataRowChangedEvent. It also has the
			// shared validation handlers and its own value-changed, click and key-up handlers.
			gridTaskPipeCircuits.dataRowChangedEvent+=new Grid.Grid.DataRowChangedDelegate(gridTaskPipeCircuits_dataRowChangedEvent);
			gridTaskOutlet.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskOutlet.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskAuger.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskAuger.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskMixSilo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskMixSilo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_MixSilo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_MixSilo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_DeliveryPlantOne.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_DeliveryPlantOne.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_DeliveryPlantTwo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_DeliveryPlantTwo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_Section.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_Section.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_SectionSilo.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_SectionSilo.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);
			gridTaskDF_DeliveryOutlet.cellValidationErrorEvent += new Grid.Grid.CellValidationErrorDelegate(gridTaskAllInputOutput_cellValidationErrorEvent);
			gridTaskDF_DeliveryOutlet.rowValidationErrorEvent += new Grid.Grid.RowValidationErrorDelegate(gridTaskAllInputOutput_rowValidationErrorEvent);

			// adding handlers for cell value changed event
			gridTaskComponentEquip.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskComponentEquip_cellValueChangedEvent);
			// Unlike validation, each grid gets its own value-changed method, and
			// gridTaskAllInputOutput gets none, so this constructor attaches no value-changed
			// handler to that grid.
			gridTaskPrepOfComp.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskPrepOfComp_cellValueChangedEvent);
			gridTaskIntakeOfComp.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskIntakeOfComp_cellValueChangedEvent);
			gridTaskFeedingvalve.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskFeedingvalve_cellValueChangedEvent);
			gridTaskLight.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskLight_cellValueChangedEvent);
			gridTaskPipeCircuits.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskPipeCircuits_cellValueChangedEvent);
			gridTaskScales.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskScales_cellValueChangedEvent);
			gridTaskSilo.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskSilo_cellValueChangedEvent);
			gridTaskLiquidMinerals.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskLiquidMinerals_cellValueChangedEvent);
			gridTaskSectionWater.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskSectionWater_cellValueChangedEvent);
			gridTaskSectionTemperature.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskSectionTemperature_cellValueChangedEvent);
			gridTaskOutlet.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskOutlet_cellValueChangedEvent);
			gridTaskAuger.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskAuger_cellValueChangedEvent);
			gridTaskMixSilo.cellValueChangedEvent +=new Grid.Grid.CellValueChangedDelegate(gridTaskMixSilo_cellValueChangedEvent);
			gridTaskDF_MixSilo.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_MixSilo_cellValueChangedEvent);
			gridTaskDF_DeliveryPlantOne.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_DeliveryPlantOne_cellValueChangedEvent);
			gridTaskDF_DeliveryPlantTwo.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_DeliveryPlantTwo_cellValueChangedEvent);
			gridTaskDF_Section.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_Section_cellValueChangedEvent);
			gridTaskDF_SectionSilo.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_SectionSilo_cellValueChangedEvent);
			gridTaskDF_DeliveryOutlet.cellValueChangedEvent += new Grid.Grid.CellValueChangedDelegate(gridTaskDF_DeliveryOutlet_cellValueChangedEvent);

			// adding handlers for data cell click event
			gridTaskComponentEquip.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskComponentEquip_dataCellClickEvent);
			// Click handlers follow the same pattern as the value-changed handlers: one method per
			// grid for twenty grids, and none for gridTaskAllInputOutput.
			gridTaskPrepOfComp.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskPrepOfComp_dataCellClickEvent);
			gridTaskIntakeOfComp.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskIntakeOfComp_dataCellClickEvent);
			gridTaskFeedingvalve.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskFeedingvalve_dataCellClickEvent);
			gridTaskLight.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskLight_dataCellClickEvent);
			gridTaskPipeCircuits.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskPipeCircuits_dataCellClickEvent);
			gridTaskScales.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskScales_dataCellClickEvent);
			gridTaskSilo.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskSilo_dataCellClickEvent);
			gridTaskLiquidMinerals.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskLiquidMinerals_dataCellClickEvent);
			gridTaskSectionWater.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskSectionWater_dataCellClickEvent);
			gridTaskSectionTemperature.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskSectionTemperature_dataCellClickEvent);
			gridTaskOutlet.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskOutlet_dataCellClickEvent);
			gridTaskAuger.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskAuger_dataCellClickEvent);
			gridTaskMixSilo.dataCellClickEvent +=new Grid.Grid.DataCellClickDelegate(gridTaskMixSilo_dataCellClickEvent);
			gridTaskDF_MixSilo.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_MixSilo_dataCellClickEvent);
			gridTaskDF_DeliveryPlantOne.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_DeliveryPlantOne_dataCellClickEvent);
			gridTaskDF_DeliveryPlantTwo.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_DeliveryPlantTwo_dataCellClickEvent);
			gridTaskDF_Section.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_Section_dataCellClickEvent);
			gridTaskDF_SectionSilo.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_SectionSilo_dataCellClickEvent);
			gridTaskDF_DeliveryOutlet.dataCellClickEvent += new Grid.Grid.DataCellClickDelegate(gridTaskDF_DeliveryOutlet_dataCellClickEvent);

			// adding handlers for cell key up event
			gridTaskComponentEquip.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskComponentEquip_cellKeyUpEvent);
			// Key-up handlers follow the same pattern: twenty grids, each with its own method.
			// After this block, gridTaskAllInputOutput has only the two shared validation handlers
			// attached.
			gridTaskPrepOfComp.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskPrepOfComp_cellKeyUpEvent);
			gridTaskIntakeOfComp.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskIntakeOfComp_cellKeyUpEvent);
			gridTaskFeedingvalve.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskFeedingvalve_cellKeyUpEvent);
			gridTaskLight.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskLight_cellKeyUpEvent);
			gridTaskPipeCircuits.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskPipeCircuits_cellKeyUpEvent);
			gridTaskScales.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskScales_cellKeyUpEvent);
			gridTaskSilo.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskSilo_cellKeyUpEvent);
			gridTaskLiquidMinerals.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskLiquidMinerals_cellKeyUpEvent);
			gridTaskSectionWater.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskSectionWater_cellKeyUpEvent);
			gridTaskSectionTemperature.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskSectionTemperature_cellKeyUpEvent);
			gridTaskOutlet.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskOutlet_cellKeyUpEvent);
			gridTaskAuger.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskAuger_cellKeyUpEvent);
			gridTaskMixSilo.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskMixSilo_cellKeyUpEvent);
			gridTaskDF_MixSilo.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_MixSilo_cellKeyUpEvent);
			gridTaskDF_DeliveryPlantOne.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_DeliveryPlantOne_cellKeyUpEvent);
			gridTaskDF_DeliveryPlantTwo.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_DeliveryPlantTwo_cellKeyUpEvent);
			gridTaskDF_Section.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_Section_cellKeyUpEvent);
			gridTaskDF_SectionSilo.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_SectionSilo_cellKeyUpEvent);
			gridTaskDF_DeliveryOutlet.cellKeyUpEvent += new Grid.Grid.CellKeyUpDelegate(gridTaskDF_DeliveryOutlet_cellKeyUpEvent);
		}
		#endregion
	}
}
