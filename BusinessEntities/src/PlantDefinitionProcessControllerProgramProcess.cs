/*
 * Holds plant configuration and feed-program data in four serializable classes: PlantDefinition,
 * PlantDefinitionSetting, ProcessController and ProgramProcess. Most numeric and enum properties
 * check their range in both getter and setter and throw DataValidatingException with a message and
 * a field key, so a field that never received a valid value fails when read. The value
 * constructors assign through those checked properties, and clone() reads through them, so bad
 * data is rejected at either end. Every class serializes by passing its SerializationInfo and
 * itself to SerializationHelper. ProgramProcess owns a Hashtable of program lines keyed by step
 * number and deep-copies it by dispatching on each line's ProgramLineType.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Summary description for PlantDefinition.
    /// </summary>
    [Serializable()]
    public class PlantDefinition : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// plantType and compType have no range check at all and are written straight from the
        /// constructor arguments, so any value is accepted and returned as is.
        /// </summary>
        private PLANT_TYPE plantType;
        private int compType;

        /// <summary>
        /// Starts at -1, outside the accepted range, so reading Id on an instance from the
        /// parameterless constructor throws until a value from 1 to 200 has been set.
        /// </summary>
        private int id = -1;
        public int Id
        {
            get
            {
                // The getter checks the stored value again, so an invalid default cannot be read
                // out; the accepted range is 1 to 200 inclusive, e.g. 200 passes and 201 throws.
                if (1 > id || id > 200) throw new DataValidatingException("\nId property not between 1 and 80.", "PlantDefinition_Id");
                return this.id;
            }
            set
            {
                if (1 > value || value > 200) throw new DataValidatingException("\nId set value not between 1 and 80. Value was " + value + ".", "PlantDefinition_Id");
                this.id = value;
            }
        }

        /// <summary>
        /// Starts at -1 like id, so ScaleNo must be set to a value from 1 to 5 before it can be
        /// read; e.g. 5 passes and 0 or 6 throws.
        /// </summary>
        private int scaleNo = -1;
        public int ScaleNo
        {
            get
            {
                if (1 > this.scaleNo || this.scaleNo > 5) throw new DataValidatingException("\nScaleNo property not between 1 and 5.", "PlantDefinition_ScaleNo");
                return this.scaleNo;
            }
            set
            {
                if (1 > value || value > 5) throw new DataValidatingException("\nScaleNo set value not between 1 and 5. Value was " + value + ".", "PlantDefinition_ScaleNo");
                this.scaleNo = value;
            }
        }

        private string componentName = "";
        public string ComponentName
        {
            get
            {
                return this.componentName;
            }
            set
            {
                // Single quotes are removed before storing, e.g. "Mix'A" is stored as "MixA"; a
                // null value throws NullReferenceException here because Replace is called on it.
                value = value.Replace("'", "");
                this.componentName = value;
            }
        }

        /// <summary>
        /// Holds a 0/1 flag as an int; the default 0 is inside the range, so Visible can be read on
        /// a fresh instance without setting it first.
        /// </summary>
        private int visible = 0;
        public int Visible
        {
            get
            {
                if (0 > this.visible || this.visible > 1) throw new DataValidatingException("\nVisible property not between 0 and 1.", "PlantDefinition_Visible");
                return this.visible;
            }
            set
            {
                if (0 > value || value > 1) throw new DataValidatingException("\nVisible set value not between 0 and 1. Value was " + value + ".", "PlantDefinition_Visible");
                this.visible = value;
            }
        }

        public PLANT_TYPE PlantType
        {
            get { return plantType; }
            set { plantType = value; }
        }

        public int CompType
        {
            get { return compType; }
            set { compType = value; }
        }

        /// <summary>
        /// Leaves id and scaleNo at -1, so the caller must set Id and ScaleNo before reading them
        /// or calling clone().
        /// </summary>
        public PlantDefinition()
        {
        }

        /// <summary>
        /// Id, ScaleNo, ComponentName and Visible go through their checked setters, so an
        /// out-of-range value such as a ScaleNo of 6 throws DataValidatingException before the
        /// object exists; plant type and component type are stored unchecked.
        /// </summary>
        public PlantDefinition(int dbId, int dbScaleNo, string dbComponentName, int dbVisible, PLANT_TYPE plantType, int compType)
        {
            this.Id = dbId;
            this.ScaleNo = dbScaleNo;
            this.ComponentName = dbComponentName;
            this.Visible = dbVisible;
            this.plantType = plantType;
            this.compType = compType;
        }

        /// <summary>
        /// Reads through the checking getters, so cloning an instance whose Id or ScaleNo was never
        /// set throws; the copy is then rebuilt through the validating constructor, so it passes
        /// the same checks as any new instance.
        /// </summary>
        public PlantDefinition clone() { return new PlantDefinition(this.Id, this.ScaleNo, this.ComponentName, this.Visible, this.plantType, this.compType); }

        /// <summary>
        /// The formatter calls this constructor when it rebuilds a serialized PlantDefinition; it
        /// hands the info and the new instance to SerializationHelper.deserializeObject, the
        /// reading side of GetObjectData below.
        /// </summary>
        public PlantDefinition(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// Writes this instance's state into info through SerializationHelper.serializeObject; the
        /// constructor above has to read back what this writes.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    } // PlantDefinition   



    /// <summary>
    /// Summary description for PlantDefinitionSetting.
    /// </summary>
    [Serializable()]
    public class PlantDefinitionSetting : System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Unlike ScaleNo, 0 is a valid count here, so a default-constructed setting can be read
        /// without setting it first; values above 5 throw.
        /// </summary>
        private int numberOfScales = 0;
        public int NumberOfScales
        {
            get
            {
                if (0 > this.numberOfScales || this.numberOfScales > 5) throw new DataValidatingException("\nNumberOfScales property not between 0 and 5.", "PlantDefinitionSetting_NumberOfScales");
                return this.numberOfScales;
            }
            set
            {
                if (0 > value || value > 5) throw new DataValidatingException("\nNumberOfScales set value not between 0 and 5. Value was " + value + ".", "PlantDefinitionSetting_NumberOfScales");
                this.numberOfScales = value;
            }
        }

        /// <summary>
        /// Background colour of the plant overview as a packed ARGB int.
        /// </summary>
        private int backgroundcolor = 0;
        public int Backgroundcolor
        {
            get { return this.backgroundcolor; }
            set { this.backgroundcolor = value; }
        }

        public PlantDefinitionSetting()
        {
        }

        /// <summary>
        /// Only the scale count is taken and it goes through the checked setter, so e.g. 6 throws;
        /// Backgroundcolor keeps its default of 0.
        /// </summary>
        public PlantDefinitionSetting(int dbNumberOfScales)
        {
            this.NumberOfScales = dbNumberOfScales;
        }
        /// <summary>
        /// Builds the copy from NumberOfScales alone through the checked constructor.
        /// </summary>
        public PlantDefinitionSetting clone()
        {
            return new PlantDefinitionSetting(this.NumberOfScales);
        }

        /// <summary>
        /// Called by the formatter when rebuilding a serialized setting; the info and the new
        /// instance are handed to SerializationHelper.deserializeObject.
        /// </summary>
        public PlantDefinitionSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// Writing side of the constructor above, through SerializationHelper.serializeObject.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    } // PlantDefinitionSetting   



    /// <summary>
    /// Summary description for ProcessController.
    /// </summary>
    [Serializable()]
    public class ProcessController : System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The default 0 lies inside 0..199, so Id is readable on a new ProcessController, whereas
        /// PlantDefinition.Id starts invalid.
        /// </summary>
        private int id = 0;
        public int Id
        {
            get
            {
                if (0 > this.id || this.id > 199) throw new DataValidatingException("\nId property not between 0 and 199.", "ProcessController_Id");
                return this.id;
            }
            set
            {
                if (0 > value || value > 199) throw new DataValidatingException("\nId set value not between 0 and 199. Value was " + value + ".", "ProcessController_Id");
                this.id = value;
            }
        }

        private string name = "";
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Single quotes are removed before storing, as in the other name setters; a null
                // value throws NullReferenceException on the Replace call.
                value = value.Replace("'", "");
                this.name = value;
            }
        }

        /// <summary>
        /// An enum field defaults to the value 0, so the PlantType getter throws on a fresh
        /// instance unless PLANT_TYPE declares a member with that value.
        /// </summary>
        private PLANT_TYPE plantType;
        public PLANT_TYPE PlantType
        {
            get
            {
                // Enum.IsDefined accepts only values that match a declared member, so a number
                // cast into PLANT_TYPE with no matching member is rejected here and in the setter.
                if (!Enum.IsDefined(typeof(PLANT_TYPE), this.plantType)) throw new DataValidatingException("\nPlantType property not a valid enum.", "ProcessController_PlantType");
                return this.plantType;
            }
            set
            {
                if (!Enum.IsDefined(typeof(PLANT_TYPE), value)) throw new DataValidatingException("\nPlantType set value not a valid enum. Value was " + value + ".", "ProcessController_PlantType");
                this.plantType = value;
            }
        }

        /// <summary>
        /// Range 0 to 999 inclusive; the default 0 passes, so FK_Farm_ID can be read before it is
        /// set.
        /// </summary>
        private int fK_Farm_ID = 0;
        public int FK_Farm_ID
        {
            get
            {
                if (0 > this.fK_Farm_ID || this.fK_Farm_ID > 999) throw new DataValidatingException("\nFK_Farm_ID property not between 0 and 999.", "ProcessController_FK_Farm_ID");
                return this.fK_Farm_ID;
            }
            set
            {
                if (0 > value || value > 999) throw new DataValidatingException("\nFK_Farm_ID set value not between 0 and 999. Value was " + value + ".", "ProcessController_FK_Farm_ID");
                this.fK_Farm_ID = value;
            }
        }

        /// <summary>
        /// FarmName is neither range-checked nor stripped of quotes, and none of the constructors
        /// set it.
        /// </summary>
        private string farmName = "";

        public string FarmName
        {
            get { return farmName; }
            set { farmName = value; }
        }

        /// <summary>
        /// Takes the plant type as a raw int; casting an int to an enum never fails by itself, so
        /// an undefined number is caught only by the PlantType setter, which throws
        /// DataValidatingException.
        /// </summary>
        public ProcessController(int dbId, string dbName, int dbPlantType, int dbFK_Farm_ID)
        {
            this.Id = dbId;
            this.Name = dbName;
            this.PlantType = (PLANT_TYPE)dbPlantType;
            this.FK_Farm_ID = dbFK_Farm_ID;
        }

        /// <summary>
        /// Same as the int overload but takes the enum directly; the setter still runs
        /// Enum.IsDefined on it.
        /// </summary>
        public ProcessController(int dbId, string dbName, PLANT_TYPE dbPlantType, int dbFK_Farm_ID)
        {
            this.Id = dbId;
            this.Name = dbName;
            this.PlantType = dbPlantType;
            this.FK_Farm_ID = dbFK_Farm_ID;
        }

        public ProcessController()
        {
        }

        /// <summary>
        /// Copies Id, Name, PlantType and FK_Farm_ID through the checked getters and the typed
        /// constructor, so an invalid stored value throws here.
        /// </summary>
        public ProcessController clone()
        {
            ProcessController aProcessController = new ProcessController(this.Id, this.Name, this.PlantType, this.FK_Farm_ID);
            return aProcessController;
        }

        /// <summary>
        /// Called by the formatter when rebuilding a serialized controller; the info and the new
        /// instance are handed to SerializationHelper.deserializeObject.
        /// </summary>
        public ProcessController(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// Writing side of the constructor above, through SerializationHelper.serializeObject.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    } // ProcessController   



    /// <summary>
    /// Summary description for ProgramProcess.
    /// </summary>
    [Serializable()]
    public class ProgramProcess : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Number of DefaultProgramLine entries, for steps 1 to 25, that each value constructor
        /// puts in the line table.
        /// </summary>
        private const int numberOfProgramLines = 25;

        /// <summary>
        /// Range 0 to 99; the same number is also passed to every placeholder line the value
        /// constructors create.
        /// </summary>
        private int programProcessNumber = 0;
        public int ProgramProcessNumber
        {
            get
            {
                if (0 > this.programProcessNumber || this.programProcessNumber > 99) throw new DataValidatingException("\nProgramProcessNumber property not between 0 and 99.", "ProgramProcess_ProgramProcessNumber");
                return this.programProcessNumber;
            }
            set
            {
                if (0 > value || value > 99) throw new DataValidatingException("\nProgramProcessNumber set value not between 0 and 99. Value was " + value + ".", "ProgramProcess_ProgramProcessNumber");
                this.programProcessNumber = value;
            }
        }

        private string name = "";
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                value = value.Replace("'", "");
                this.name = value;
            }
        }

        private System.DateTime startTime;
        public System.DateTime StartTime
        {
            get
            {
                // Checks the hour against 0..23 and the minute against 0..59; only the time of day
                // is checked, and the date part is not looked at.
                if (0 > this.startTime.Hour || this.startTime.Hour > 23 || 0 > this.startTime.Minute || this.startTime.Minute > 59) throw new DataValidatingException("\nStartTime property not a valid DateTime objekt.", "ProgramProcess_StartTime");
                return this.startTime;
            }
            set
            {
                if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59) throw new DataValidatingException("\nStartTime set value not a valid DateTime objekt. Value was " + value + ".", "ProgramProcess_StartTime");
                this.startTime = value;
            }
        }

        /// <summary>
        /// The getter throws outside 0..1439, but the setter clamps into that range instead of
        /// throwing, so a value that came in through the setter always passes the getter.
        /// </summary>
        private int duration = 0;
        public int Duration
        {
            get
            {
                if (0 > this.duration || this.duration > 1439) throw new DataValidatingException("\nDuration property not between 0 and 1439.", "ProgramProcess_Duration");
                return this.duration;
            }
            set
            {
                // Clamping examples: -5 is stored as 0, 2000 is stored as 1439, and 600 is stored
                // unchanged.
                if (0 > value || value > 1439)
                {
                    if (0 > value) { this.duration = 0; }
                    else if (value > 1439) { this.duration = 1439; }
                }
                else
                    this.duration = value;
            }
        }

        /// <summary>
        /// Kept separately from StartTime and checked in the same way, by hour and minute only.
        /// </summary>
        private System.DateTime actualStartTime;
        public System.DateTime ActualStartTime
        {
            get
            {
                if (0 > this.actualStartTime.Hour || this.actualStartTime.Hour > 23 || 0 > this.actualStartTime.Minute || this.actualStartTime.Minute > 59) throw new DataValidatingException("\nActualStartTime property not a valid DateTime objekt.", "ProgramProcess_ActualStartTime");
                return this.actualStartTime;
            }
            set
            {
                if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59) throw new DataValidatingException("\nActualStartTime set value not a valid DateTime objekt.", "ProgramProcess_ActualStartTime");
                this.actualStartTime = value;
            }
        }

        /// <summary>
        /// Keys are step numbers and values are ProgramLine objects; the getter hands out the live
        /// table, so a caller's changes alter this process, and the setter replaces the whole table
        /// without any check.
        /// </summary>
        private System.Collections.Hashtable programLineHT;
        public System.Collections.Hashtable ProgramLineHT
        {
            get
            {
                return this.programLineHT;
            }
            set
            {
                this.programLineHT = value;
            }
        }

        /// <summary>
        /// An empty process with no lines, as the client holds before one is loaded.
        /// </summary>
        public ProgramProcess()
        {
            programLineHT = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Sets the header fields through their checked setters, then fills steps 1 to 25 with
        /// DefaultProgramLine entries, each given its step number and this process number.
        /// </summary>
        public ProgramProcess(int dbProgramProcessNumber, string dbName, System.DateTime dbStartTime, int dbDuration, System.DateTime dbActualStartTime)
        {
            this.ProgramProcessNumber = dbProgramProcessNumber;
            this.Name = dbName;
            this.StartTime = new DateTime();
            this.StartTime = dbStartTime;
            this.Duration = dbDuration;
            this.ActualStartTime = new DateTime();
            this.ActualStartTime = dbActualStartTime;

            programLineHT = new System.Collections.Hashtable();

            DefaultProgramLine aDefaultProgramLine;
            // Keys come from each line's StepNumber; Hashtable.Add throws ArgumentException on a
            // repeated key, so each placeholder must report a distinct step.
            for (int i = 1; i <= numberOfProgramLines; i++)
            {
                aDefaultProgramLine = new DefaultProgramLine(i, dbProgramProcessNumber);
                this.ProgramLineHT.Add(aDefaultProgramLine.StepNumber, aDefaultProgramLine);
            }
        }

        /// <summary>
        /// Takes both start times as tick counts, the form a DateTime has when stored as a long,
        /// and otherwise builds the same 25 placeholder lines as the DateTime overload.
        /// </summary>
        public ProgramProcess(int dbProgramProcessNumber, string dbName, long dbStartTime, int dbDuration, long dbActualStartTime)
        {
            this.ProgramProcessNumber = dbProgramProcessNumber;
            this.Name = dbName;
            this.StartTime = new DateTime();
            // new DateTime() is 0 ticks, so AddTicks yields a DateTime whose Ticks equal the
            // argument; e.g. 36,000,000,000 ticks, one hour, gives 01:00 on 1 January of year 1. A
            // negative count throws ArgumentOutOfRangeException from DateTime.
            this.StartTime = this.StartTime.AddTicks(dbStartTime);
            this.Duration = dbDuration;
            this.ActualStartTime = new DateTime();
            // Same tick conversion for the actual start time.
            this.ActualStartTime = this.ActualStartTime.AddTicks(dbActualStartTime);

            programLineHT = new System.Collections.Hashtable();

            DefaultProgramLine aDefaultProgramLine;
            for (int i = 1; i <= numberOfProgramLines; i++)
            {
                aDefaultProgramLine = new DefaultProgramLine(i, dbProgramProcessNumber);
                this.ProgramLineHT.Add(aDefaultProgramLine.StepNumber, aDefaultProgramLine);
            }
        }

        /// <summary>
        /// Returns a clone of itself
        /// </summary>
        /// <returns>a clone of itself</returns>
        public ProgramProcess clone()
        {
            // The DateTime constructor already fills 25 default lines; the new table assigned
            // below discards them, so the copy ends up with copies of this process's real lines.
            ProgramProcess aProgramProcess = new ProgramProcess(this.ProgramProcessNumber, this.Name, this.StartTime, this.Duration, this.ActualStartTime);

            // A Hashtable has no defined enumeration order, which does not matter here because
            // each copy is stored under its own StepNumber key; a null ProgramLineHT throws at
            // this call.
            System.Collections.IDictionaryEnumerator iDEnum = this.ProgramLineHT.GetEnumerator();
            aProgramProcess.ProgramLineHT = new System.Collections.Hashtable();

            while (iDEnum.MoveNext())
            {
                // Every value must be a ProgramLine; any other object in the table makes this cast
                // throw InvalidCastException.
                ProgramLine programLine = (ProgramLine)iDEnum.Value;
                // Each case casts to the concrete class for the line's Type and stores that
                // class's clone() under the same StepNumber. If Type and the runtime class
                // disagree, the cast throws InvalidCastException, and each new ProgramLineType
                // needs its own case here to be copied.
                switch (programLine.Type)
                {
                    case ProgramLineType.MIX_INTAKE:
                        programLine = (MixIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MixIntake)programLine.clone());
                        break;
                    case ProgramLineType.MIXING:
                        programLine = (Mixing)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Mixing)programLine.clone());
                        break;
                    case ProgramLineType.PAUSE:
                        programLine = (Pause)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Pause)programLine.clone());
                        break;
                    case ProgramLineType.RECIRCULATION:
                        programLine = (Recirculation)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Recirculation)programLine.clone());
                        break;
                    case ProgramLineType.FEED_DISTRIBUTION:
                        programLine = (FeedDistribution)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (FeedDistribution)programLine.clone());
                        break;
                    case ProgramLineType.COMPONENT_INTAKE:
                        programLine = (ComponentIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (ComponentIntake)programLine.clone());
                        break;
                    case ProgramLineType.WATER_DOSAGE:
                        programLine = (WaterDosage)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (WaterDosage)programLine.clone());
                        break;
                    case ProgramLineType.TANK_EMPTYING:
                        programLine = (TankEmptying)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (TankEmptying)programLine.clone());
                        break;
                    case ProgramLineType.STRATEGY:
                        programLine = (Strategy)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Strategy)programLine.clone());
                        break;
                    case ProgramLineType.GOTOANDDO:
                        programLine = (GoToAndDo)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (GoToAndDo)programLine.clone());
                        break;
                    case ProgramLineType.RETURN:
                        programLine = (Return)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Return)programLine.clone());
                        break;
                    case ProgramLineType.ACTIVATIONSTARTSTOP:
                        programLine = (ActivationStartStop)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (ActivationStartStop)programLine.clone());
                        break;
                    case ProgramLineType.CHECK_DISTRIBUTION:
                        programLine = (CheckDistribution)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (CheckDistribution)programLine.clone());
                        break;
                    case ProgramLineType.SYNCHRONIZATION:
                        programLine = (Synchronization)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (Synchronization)programLine.clone());
                        break;
                    case ProgramLineType.SETVALVESTATUS:
                        programLine = (SetValveStatus)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (SetValveStatus)programLine.clone());
                        break;
                    case ProgramLineType.TRANSFER_MIX:
                        programLine = (TransferMix)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (TransferMix)programLine.clone());
                        break;
                    case ProgramLineType.MIDNIGHT_CALCULATION:
                        programLine = (MidnightCalculation)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MidnightCalculation)programLine.clone());
                        break;
                    case ProgramLineType.DATABASE_CLEANER:
                        programLine = (DatabaseCleaner)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DatabaseCleaner)programLine.clone());
                        break;
                    case ProgramLineType.LIQUID_MINERAL_INTAKE:
                        programLine = (LiquidMineralIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (LiquidMineralIntake)programLine.clone());
                        break;
                    case ProgramLineType.CHANGE_BATCH_ON_PIPE:
                        programLine = (ChangeBatchOnPipe)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (ChangeBatchOnPipe)programLine.clone());
                        break;
                    case ProgramLineType.ORDER_MIXTURE:
                        programLine = (OrderMixture)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (OrderMixture)programLine.clone());
                        break;
                    case ProgramLineType.INTAKE_FROM_BUFFERTANK:
                        programLine = (IntakeFromBuffertank)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (IntakeFromBuffertank)programLine.clone());
                        break;
                    case ProgramLineType.CHECK_MIXSILO_SENSORS:
                        programLine = (MP_CheckMixSiloSensors)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MP_CheckMixSiloSensors)programLine.clone());
                        break;
                    case ProgramLineType.MIX_DELIVERY_TO_MIXSILO:
                        programLine = (MP_MixDeliveryToMixsilo)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MP_MixDeliveryToMixsilo)programLine.clone());
                        break;
                    case ProgramLineType.MP_MIX_INTAKE:
                        programLine = (MP_MixIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MP_MixIntake)programLine.clone());
                        break;
                    case ProgramLineType.CHECK_LOGORDER_QUEUE:
                        programLine = (CheckOrderQueue)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (CheckOrderQueue)programLine.clone());
                        break;
                    case ProgramLineType.MP_TRANSFERMIX:
                        programLine = (MP_TransferMix)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (MP_TransferMix)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_ORDERMIXTURE:
                        programLine = (DF_OrderMixture)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_OrderMixture)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_CHECK_ORDER_QUEUE:
                        programLine = (DF_CheckOrderQueue)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_CheckOrderQueue)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_MIX_INTAKE:
                        programLine = (DF_MixIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_MixIntake)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_MOVE_MIXTURE:
                        programLine = (DF_MoveMixture)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_MoveMixture)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_MIX_DELIVERY:
                        programLine = (DF_MixDelivery)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_MixDelivery)programLine.clone());
                        break;
                    case ProgramLineType.DRYFEED_RUN_EMPTY:
                        programLine = (DF_RunEmpty)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DF_RunEmpty)programLine.clone());
                        break;
                    case ProgramLineType.WAIT_FOR_IN:
                        programLine = (WaitForIn)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (WaitForIn)programLine.clone());
                        break;
                    case ProgramLineType.CHECK_IN:
                        programLine = (CheckIn)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (CheckIn)programLine.clone());
                        break;
                    case ProgramLineType.RESIDUE_FREE_INTAKE:
                        programLine = (ResidueFreeIntake)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (ResidueFreeIntake)programLine.clone());
                        break;
                    case ProgramLineType.RESIDUE_FREE_FEEDING:
                        programLine = (ResidueFreeFeeding)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (ResidueFreeFeeding)programLine.clone());
                        break;
                    // DEFAULT covers the placeholder lines the value constructors create, so steps
                    // that were never filled in are copied as well.
                    case ProgramLineType.DEFAULT:
                        programLine = (DefaultProgramLine)programLine;
                        aProgramProcess.programLineHT.Add(programLine.StepNumber, (DefaultProgramLine)programLine.clone());
                        break;
                    // A Type with no matching case adds no entry to the copy; a console message is
                    // written and cloning goes on with the next line.
                    default:
                        Console.Out.WriteLine("******************* \n ERROR!!! DEFAULT CASE CALLED IN CLONE() IN THE PROGRAMPROCESS ENTITY CLASS \n ***********************");
                        break;
                }
            }
            // The copy holds its own Hashtable, so adding or removing lines in it leaves this
            // process unchanged.
            return aProgramProcess;
        }

        /// <summary>
        /// Called by the formatter when rebuilding a serialized process; the info and the new
        /// instance are handed to SerializationHelper.deserializeObject, and programLineHT is not
        /// created here as the other constructors do.
        /// </summary>
        public ProgramProcess(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }
        /// <summary>
        /// Writing side of the constructor above, through SerializationHelper.serializeObject.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    } // ProgramProcess
}
