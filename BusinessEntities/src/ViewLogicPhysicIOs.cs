/*
 * Holds one logic-to-physical I/O mapping record as a serializable object that reports its own
 * edits to the list that contains it. Most property setters store a value only when it differs
 * from the current one. If the internal m_list reference has been set, they then raise a
 * ListChangedType.ItemChanged event through InvokeListChanged, passing this object's position in
 * that list. The delivery-plant properties near the end only store values and raise nothing.
 * ToString builds a text dump by reflection, clone copies every field except m_list into a fresh,
 * unattached instance, and SerializationHelper does the work of both serialization directions.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Implements ISerializable, so a formatter calls GetObjectData to write an instance and the
    /// (SerializationInfo, StreamingContext) constructor to rebuild it, instead of walking the
    /// fields itself.
    /// </summary>
    [Serializable]
	public class ViewLogicPhysicIOs : ISerializable
    {
        #region private variables

        /// <summary>
        /// These seven fields have no initializer, so a new instance holds the default value of
        /// each field's type until a setter or deserialization assigns one; clone copies them like
        /// every other field.
        /// </summary>
        private SCALE_DESCRIPTION scaleDescription;
        private FEEDING_VALVE_DESCRIPTION feedingValveDescription;
        private SCALE_COMPONENT_TYPE scaleComponentType;
        private PIPE_INPUT_OUTPUT pipeInputOutput;
        private OUTLET_INPUT_TYPE outletInputType;
        private DELIVERYPLANT_OUTLET_DESCRIPTION deliveryPlantOutletDescription;

        /// <summary>
        /// Exposed by DF_DeliveryPlantLevelId in the delivery-plant region, so assigning it raises
        /// no change event.
        /// </summary>
        private DF_DELIVERYPLANT_LEVEL_ID deliveryPlantLevelId;


        private int id = 0;
        private string name = "";
        private int lastValveNo = 0;
        private int logicIOId = 0;
        private int logicState = 0;
        private int physicIOId = 0;
        /// <summary>
        /// Defaults to -1 while physicIOId defaults to 0, so the two differ on a new instance;
        /// oldIoModuleNo is set up the same way against ioModuleNo.
        /// </summary>
        private int oldPhysicIOId = -1;
        private int physicState = 0;
        private int ioModuleNo = 0;
        private int oldIoModuleNo = -1;
        /// <summary>
        /// Every field typed PHYSICIO_EXIT_TYPE starts at NONE_OF_THE_ABOVE, here and in the three
        /// allocation groups below.
        /// </summary>
        private PHYSICIO_EXIT_TYPE exitType = PHYSICIO_EXIT_TYPE.NONE_OF_THE_ABOVE;
        private bool isAllocated = false;
        private int isAllocatedByPCId = 0;
        private MIXSILO_INPUT_TYPE mixsiloInputType = MIXSILO_INPUT_TYPE.BOTTOM;
        private VIEW_LOGIC_PHYSIC_IO_TYPE view_logic_physic_io_type = VIEW_LOGIC_PHYSIC_IO_TYPE.NONE;
        private int scaleID = 0;
        /// <summary>
        /// These six delivery-plant fields start at a named enum member and are reached only
        /// through the plain properties in the delivery-plant region, which never notify the owning
        /// list.
        /// </summary>
        private DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE df_deliveryOutletType = DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE.DELIVERY_OUTLET_OPEN;
        private DF_SECTIONSILO_INPUT_TYPE df_sectionSiloType = DF_SECTIONSILO_INPUT_TYPE.SECTIONSILO_FULL_SENSOR;
        private DF_SECTION_INPUT_OUTPUT_TYPE df_sectionType = DF_SECTION_INPUT_OUTPUT_TYPE.SECTION_FEEDHOPPER;
        private DF_MIXSILO_INPUT_OUTPUT_TYPE df_mixsiloType = DF_MIXSILO_INPUT_OUTPUT_TYPE.MIXSILO_DELIVERY_PLANT_ONE_RETURN_OUTLET;
        private DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE df_deliveryPlantTwoType = DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE.DELIVERY_PLANT_TWO_OUTLET;
        private DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE df_deliveryPlantOneType = DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE.DELIVERY_PLANT_ONE_OUTLET;

        /// <summary>
        /// Three allocation groups follow (isAllocated*, myAllocated* and allocated*), each with a
        /// node id, a physical id and an exit type. They are independent fields: no setter updates
        /// one group from another, and IsAllocated is not derived from any of them.
        /// </summary>
        private bool isHardwired = false;
        private int isAllocatedNodeId = 0;
        private int isAllocatedPhysicId = 0;
        private PHYSICIO_EXIT_TYPE isAllocatedExitType = PHYSICIO_EXIT_TYPE.NONE_OF_THE_ABOVE;
        private int myAllocatedNodeId = 0;
        private int myAllocatedPhysicId = 0;
        private PHYSICIO_EXIT_TYPE myAllocatedExitType = PHYSICIO_EXIT_TYPE.NONE_OF_THE_ABOVE;
        private int allocatedNodeId = 0;
        private int allocatedPhysicId = 0;
        private PHYSICIO_EXIT_TYPE allocatedExitType = PHYSICIO_EXIT_TYPE.NONE_OF_THE_ABOVE;
        private bool isInverted = false;
        private ANALOGINMODE analogInMode = ANALOGINMODE.VOLTAGE;
        private DIGITALINMODE digitalInMode = DIGITALINMODE.ONOFF;
        /// <summary>
        /// Starts at 2, while the other int fields start at 0 or -1; a clone receives whatever
        /// value the source currently holds.
        /// </summary>
        private int reset = 2;
        private string scaleComponentTypeStr = "";
        private string feedingValveDescriptionStr = "";

        #endregion

        /// <summary>
        /// Nothing in this class assigns this after construction, and it is null in both
        /// constructors; while it stays null every setter skips its notification. The NonSerialized
        /// attribute keeps it out of default field serialization.
        /// </summary>
        [NonSerialized]
        internal IList m_list = null;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ViewLogicPhysicIOs class.
        /// </summary>
        public ViewLogicPhysicIOs(){}

        #endregion

        #region Public Properties

        /// <summary>
        /// Pattern shared by most setters here: the value is written and ItemChanged raised only
        /// when it differs, so assigning the current value again is silent. The index sent is
        /// m_list.IndexOf(this), which is -1 if the list no longer contains this object.
        /// </summary>
        public int Id
        {
            get { return id; }
            set 
			{
                if (id != value)
				{
                    id = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        /// <summary>
        /// Same change-checked pattern as Id; the field defaults to VOLTAGE, and DigitalInMode
        /// below defaults to ONOFF.
        /// </summary>
        public ANALOGINMODE AnalogInMode 
        {
            get { return analogInMode; }
            set 
            {
                if (analogInMode != value)
                {
                    analogInMode = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public DIGITALINMODE DigitalInMode 
        {
            get { return digitalInMode; }
            set 
            {
                if (digitalInMode != value)
                {
                    digitalInMode = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A value equal to the current one, for example assigning 2 to a new instance, raises no
        /// event.
        /// </summary>
        public int Reset
        {
            get { return reset; }
            set 
            {
                if (reset != value)
                {
                    reset = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public int ScaleID
        {
            get { return scaleID; }
            set 
			{
                if (scaleID != value)
				{
                    scaleID = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        /// <summary>
        /// The comparison runs before quotes are stripped. With name "ab", assigning "a'b" passes
        /// the check, is reduced to "ab" and stored unchanged, yet ItemChanged still fires. A null
        /// value throws NullReferenceException at the Replace call.
        /// </summary>
        public string Name
        {
            get { return name; }
            set 
			{
                if (name != value)
				{
                    //Replace single quotes
                    value = value.Replace("'", "");
                    name = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int LastValveNo
        {
            get { return lastValveNo; }
            set 
			{
                if (lastValveNo != value)
				{
                    lastValveNo = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public SCALE_DESCRIPTION ScaleDescription
        {
            get { return scaleDescription; }
            set 
            { 
                if (scaleDescription != value) 
                {
                    scaleDescription = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public FEEDING_VALVE_DESCRIPTION FeedingValveDescription
        {
            get { return feedingValveDescription; }
            set 
            { 
                if (feedingValveDescription != value) 
                {
                    feedingValveDescription = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Kept apart from FeedingValveDescription: neither setter touches the other field, so the
        /// enum and its string can differ unless callers assign both.
        /// </summary>
        public string FeedingValveDescriptionStr
        {
            get { return feedingValveDescriptionStr; }
            set
            {
              if (feedingValveDescriptionStr != value)
              {
                feedingValveDescriptionStr = value;
                if (m_list != null)
                  InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
              }
            }
        }

        public int LogicIOId
        {
            get { return logicIOId; }
            set 
			{
                if (logicIOId != value)
				{
                    logicIOId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int LogicState
        {
            get { return logicState; }
            set 
			{
                if (logicState != value)
				{
                    logicState = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int PhysicIOId
        {
            get { return physicIOId; }
            set 
			{
                if (physicIOId != value)
				{
                    physicIOId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        /// <summary>
        /// Changes only when assigned directly; no setter in this class copies physicIOId into it
        /// when PhysicIOId changes.
        /// </summary>
        public int OldPhysicIOId
        {
            get { return oldPhysicIOId; }
            set 
			{
                if (oldPhysicIOId != value)
				{
                    oldPhysicIOId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int PhysicState
        {
            get { return physicState; }
            set 
			{
                if (physicState != value)
				{
                    physicState = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int IoModuleNo
        {
            get { return ioModuleNo; }
            set 
			{
                if (ioModuleNo != value)
				{
                    ioModuleNo = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        /// <summary>
        /// Like OldPhysicIOId, this is never updated from ioModuleNo by this class.
        /// </summary>
        public int OldIoModuleNo
        {
            get { return oldIoModuleNo; }
            set 
			{
                if (oldIoModuleNo != value)
				{
                    oldIoModuleNo = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public SCALE_COMPONENT_TYPE ScaleComponentType
        {
            get { return scaleComponentType; }
            set 
            { 
                if (scaleComponentType != value) 
                {
                    scaleComponentType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Independent of ScaleComponentType; setting either leaves the other as it was.
        /// </summary>
        public string ScaleComponentTypeStr
        {
            get { return scaleComponentTypeStr; }
            set
            {
              if (scaleComponentTypeStr != value)
              {
                scaleComponentTypeStr = value;
                if (m_list != null)
                  InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
              }
            }
        }

        public PHYSICIO_EXIT_TYPE ExitType
        {
            get { return exitType; }
            set 
            { 
                if (exitType != value) 
                {
                    exitType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Booleans are compared with Equals instead of !=, which gives the same result; an event
        /// fires only on a real change from true to false or back.
        /// </summary>
        public bool IsAllocated
        {
            get { return isAllocated; }
            set 
			{
                if (!isAllocated.Equals(value))
				{
                    isAllocated = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        public int IsAllocatedByPCId
        {
            get { return isAllocatedByPCId; }
            set
            {
                if (isAllocatedByPCId != value)
                {
                    isAllocatedByPCId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public PIPE_INPUT_OUTPUT PipeInputOutput 
        { 
            get { return pipeInputOutput; }
            set
            {
                if (pipeInputOutput != value)
                {
                    pipeInputOutput = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public OUTLET_INPUT_TYPE OutletInputType 
        { 
            get { return outletInputType; }
            set
            {
                if (outletInputType != value)
                {
                    outletInputType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public MIXSILO_INPUT_TYPE MixsiloInputType 
        { 
            get { return mixsiloInputType; }
            set
            {
                if (mixsiloInputType != value)
                {
                    mixsiloInputType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public VIEW_LOGIC_PHYSIC_IO_TYPE View_logic_physic_io_type
        { 
            get { return view_logic_physic_io_type; }
            set
            {
                if (view_logic_physic_io_type != value)
                {
                    view_logic_physic_io_type = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Same Equals-based check as IsAllocated; the value defaults to false.
        /// </summary>
        public bool IsHardwired
        {
            get { return isHardwired; }
            set 
			{
                if (!isHardwired.Equals(value))
				{
                    isHardwired = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
        }

        /// <summary>
        /// Setting this does not change IsAllocated or any field in the myAllocated or allocated
        /// groups.
        /// </summary>
        public int IsAllocatedNodeId
        {
            get { return isAllocatedNodeId; }
            set
            {
                if (isAllocatedNodeId != value)
                {
                    isAllocatedNodeId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public int IsAllocatedPhysicId
        {
            get { return isAllocatedPhysicId; }
            set
            {
                if (isAllocatedPhysicId != value)
                {
                    isAllocatedPhysicId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public PHYSICIO_EXIT_TYPE IsAllocatedExitType
        {
            get { return isAllocatedExitType; }
            set 
            { 
                if (isAllocatedExitType != value) 
                {
                    isAllocatedExitType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Part of the second allocation group; it holds its own value separately from
        /// IsAllocatedNodeId and AllocatedNodeId.
        /// </summary>
        public int MyAllocatedNodeId
        {
            get { return myAllocatedNodeId; }
            set
            {
                if (myAllocatedNodeId != value)
                {
                    myAllocatedNodeId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public int MyAllocatedPhysicId
        {
            get { return myAllocatedPhysicId; }
            set
            {
                if (myAllocatedPhysicId != value)
                {
                    myAllocatedPhysicId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public PHYSICIO_EXIT_TYPE MyAllocatedExitType
        {
            get { return myAllocatedExitType; }
            set 
            { 
                if (myAllocatedExitType != value) 
                {
                    myAllocatedExitType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Third allocation group; clone copies all nine allocation fields one by one.
        /// </summary>
        public int AllocatedNodeId
        {
            get { return allocatedNodeId; }
            set
            {
                if (allocatedNodeId != value)
                {
                    allocatedNodeId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public int AllocatedPhysicId
        {
            get { return allocatedPhysicId; }
            set
            {
                if (allocatedPhysicId != value)
                {
                    allocatedPhysicId = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        public PHYSICIO_EXIT_TYPE AllocatedExitType
        {
            get { return allocatedExitType; }
            set 
            { 
                if (allocatedExitType != value) 
                {
                    allocatedExitType = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Defaults to false and follows the Equals-based change check used for the other booleans.
        /// </summary>
        public bool IsInverted 
        {
            get { return isInverted; }
            set 
            {
                if (!isInverted.Equals(value))
                {
                    isInverted = value;
                    if(m_list != null)
                        InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
                }
            }
        }

        #region Different enumeration in Deliveryplant

        /// <summary>
        /// Unlike the properties above, these eight setters store the value with no comparison and
        /// never call InvokeListChanged, so a bound list is not told when a delivery-plant value
        /// changes.
        /// </summary>
        public DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE DF_DeliveryOutletType
        {
            get { return df_deliveryOutletType; }
            set { df_deliveryOutletType = value; }
        }

        public DF_SECTIONSILO_INPUT_TYPE DF_SectionSiloType
        {
            get { return df_sectionSiloType; }
            set { df_sectionSiloType = value; }
        }

        public DF_SECTION_INPUT_OUTPUT_TYPE DF_SectionType
        {
            get { return df_sectionType; }
            set { df_sectionType = value; }
        }

        public DF_MIXSILO_INPUT_OUTPUT_TYPE DF_MixsiloType
        {
            get { return df_mixsiloType; }
            set { df_mixsiloType = value; }
        }

        public DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE DF_DeliveryPlantTwoType
        {
            get { return df_deliveryPlantTwoType; }
            set { df_deliveryPlantTwoType = value; }
        }

        public DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE DF_DeliveryPlantOneType
        {
            get { return df_deliveryPlantOneType; }
            set { df_deliveryPlantOneType = value; }
        }

         /// <summary>
         /// No change event here either, although clone still carries this value and
         /// DF_DeliveryPlantLevelId across.
         /// </summary>
         public DELIVERYPLANT_OUTLET_DESCRIPTION DeliveryPlantOutletDescription
         {
             get { return deliveryPlantOutletDescription; }
             set { deliveryPlantOutletDescription = value; }
         }


         public DF_DELIVERYPLANT_LEVEL_ID DF_DeliveryPlantLevelId
         {
             get { return deliveryPlantLevelId; }
             set { deliveryPlantLevelId = value; }
         }

        #endregion

        #endregion

        #region Overrided Object Methods
		/// <summary>
		/// Get all the values of the business entity in string format.
		/// </summary>
		/// <returns>String representation of the business entity.</returns>
		public override string ToString() 
		{ 
			// 50 is only the starting capacity; the builder grows as each property is appended.
			StringBuilder sbString = new StringBuilder(50); 
            object val = new object();            
            try 
            { 
                // Get all the properties 
                System.Reflection.PropertyInfo[] propArr = this.GetType().GetProperties();

                // Loop thru the business entity and append the values to the string.
                foreach (System.Reflection.PropertyInfo prop in propArr) 
                { 
                    // Each entry is written as the property name, " : ", the value and ". ". For
                    // example, a fresh instance contributes "Reset : 2. " and "OldPhysicIOId : -1.
                    // ".
                    sbString.Append(prop.Name + " : "); 
                    val = prop.GetValue(this, null); 
                
                    // Reference-typed properties that are null print as the word null instead of
                    // throwing.
                    if(val == null) 
                        sbString.Append("null"); 
                    else 
                        sbString.Append(val.ToString()); 
                    sbString.Append(". ");                 
                } 
            } 
            catch (Exception ex) 
            { 
                // An exception from any getter stops the loop. Its message goes to the console and
                // the text built so far is still returned, so the result may be cut short without
                // any error reaching the caller.
                Console.WriteLine(ex.Message); 
            }            
            return sbString.ToString(); 
		}

        /// <summary>
        ///  This method is used to duplicate existing business entities.
        /// </summary>
        public ViewLogicPhysicIOs clone()
        {
            // The copy is filled through the public setters while its m_list is still null. No
            // events fire, and the copy belongs to no list.
            ViewLogicPhysicIOs tmpObj = new ViewLogicPhysicIOs();
            // Every field except m_list is copied. A field added to the class must also be copied
            // here, or clones will carry that field's default instead of its value.
            tmpObj.Id = this.Id;
            // Going through the Name setter strips single quotes again, which leaves an already
            // stripped name unchanged.
            tmpObj.Name = this.Name;
            tmpObj.LastValveNo = this.LastValveNo;
            tmpObj.ScaleDescription = this.ScaleDescription;
            tmpObj.LogicIOId = this.LogicIOId;
            tmpObj.LogicState = this.LogicState;
            tmpObj.PhysicIOId = this.PhysicIOId;
            tmpObj.OldPhysicIOId = this.OldPhysicIOId;
            tmpObj.PhysicState = this.PhysicState;
            tmpObj.IoModuleNo = this.IoModuleNo;
            tmpObj.OldIoModuleNo = this.OldIoModuleNo;
            tmpObj.ScaleComponentType = this.ScaleComponentType;
            tmpObj.ExitType = this.ExitType;
            tmpObj.IsAllocated = this.IsAllocated;
            tmpObj.IsAllocatedByPCId = this.IsAllocatedByPCId;
            tmpObj.PipeInputOutput = this.PipeInputOutput;
            tmpObj.View_logic_physic_io_type = this.View_logic_physic_io_type;
            tmpObj.ScaleID = this.ScaleID;
            tmpObj.IsHardwired = this.IsHardwired;
            tmpObj.IsAllocatedNodeId = this.IsAllocatedNodeId;
            tmpObj.IsAllocatedPhysicId = this.IsAllocatedPhysicId;
            tmpObj.IsAllocatedExitType = this.IsAllocatedExitType;
            tmpObj.MyAllocatedNodeId = this.MyAllocatedNodeId;
            tmpObj.MyAllocatedPhysicId = this.MyAllocatedPhysicId;
            tmpObj.MyAllocatedExitType = this.MyAllocatedExitType;
            tmpObj.AllocatedNodeId = this.AllocatedNodeId;
            tmpObj.AllocatedPhysicId = this.AllocatedPhysicId;
            tmpObj.AllocatedExitType = this.AllocatedExitType;
            tmpObj.Reset = this.Reset;
            tmpObj.ScaleComponentTypeStr = this.ScaleComponentTypeStr;
            tmpObj.IsInverted = this.IsInverted;
            tmpObj.AnalogInMode = this.AnalogInMode;
            tmpObj.DigitalInMode = this.DigitalInMode;
            tmpObj.MixsiloInputType = this.MixsiloInputType;
            tmpObj.OutletInputType = this.OutletInputType;
            tmpObj.FeedingValveDescription = this.FeedingValveDescription;
            tmpObj.FeedingValveDescriptionStr = this.FeedingValveDescriptionStr;

            // No setter reads another property, so the order of these assignments does not affect
            // the copy.
            tmpObj.DF_DeliveryOutletType = this.DF_DeliveryOutletType;
            tmpObj.DF_DeliveryPlantOneType = this.DF_DeliveryPlantOneType;
            tmpObj.DF_DeliveryPlantTwoType = this.DF_DeliveryPlantTwoType;
            tmpObj.DF_MixsiloType = this.DF_MixsiloType;
            tmpObj.DF_SectionType = this.DF_SectionType;
            tmpObj.DF_SectionSiloType = this.DF_SectionSiloType;
            tmpObj.DeliveryPlantOutletDescription = this.DeliveryPlantOutletDescription;
            tmpObj.DF_DeliveryPlantLevelId = this.DF_DeliveryPlantLevelId;

            // Because m_list is null, the copy sends no notifications until a list assigns m_list
            // to it.
            return tmpObj;
        }
        #endregion

        /// <summary>
        /// Casts m_list to ViewLogicPhysicIOsList_Adv before forwarding, so m_list must hold that
        /// type, or the cast throws InvalidCastException. A null m_list makes the call do nothing.
        /// Being virtual, a subclass can send notifications elsewhere.
        /// </summary>
        protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e) 
		{
            if(m_list != null)
                ((ViewLogicPhysicIOsList_Adv)m_list).InvokeOnListChanged(e);
        }

        #region Serialization/Deserialization

        /// <summary>
        /// A formatter calls this constructor during deserialization. Chaining to this() runs the
        /// default constructor first, then SerializationHelper fills the object from info, so any
        /// field the helper does not set keeps its initializer value.
        /// </summary>
        public ViewLogicPhysicIOs(SerializationInfo info, StreamingContext context)
            : this()
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// SerializationHelper.serializeObject decides which values are written into info; this
        /// method adds nothing of its own.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
