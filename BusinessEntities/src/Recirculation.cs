/*
 * Holds one recirculation step of a program as a ProgramLine, adding a pipe circuit, pump
 * direction, run time in minutes, recirculation type, secondary scale and a skip-validation flag.
 * Both full constructors push every value through the property setters, so a value outside a
 * setter's range makes construction throw DataValidatingException. Getters repeat the same checks
 * on the stored field. clone rebuilds a copy through the typed constructor and then copies the two
 * base members that constructor does not take. Serialization in both directions is handed to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable()]
    public class Recirculation : ProgramLine, ISerializable 
    {

        #region Variables
        private int pipeCircuitNo = 0;
        private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
        private int recirculationTimeInMin = 0;
        private bool recirculateWithoutValidate = false;
        private RECIRCULATION_TYPE recirculationType = RECIRCULATION_TYPE.NORMAL;
        private int secondaryScaleId = 0;
  
       #endregion

        #region PUBLIC CONSTRUCTOR
        /// <summary>
        /// Leaves every field at its initializer value, and each of those lies inside the range its
        /// property checks, so the getters do not throw on a fresh instance.
        /// </summary>
        public Recirculation() : base() {}
        #endregion

        /// <summary>
        /// Builds from raw integers: enum-typed arguments are cast without checking, and the
        /// setters then reject any cast result that is not a defined member. For example,
        /// pumpDirection 7, if PUMP_DIRECTION declares no member with value 7, throws
        /// DataValidatingException at the PumpDirection assignment, after Id through PipeCircuitNo
        /// have already been set.
        /// </summary>
        public Recirculation(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed
            , int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int pipeCircuitNo
            , int pumpDirection, int recirculationTimeInMin, int recirculationType, int secondaryScaleId, int recirculateWithoutValidate)
            : base()
        {
            this.Id = id;
            this.Type =  (ProgramLineType) type;
            this.StepNumber=stepNumber;
            this.ScaleId = scaleId;
            this.DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
            this.AnalogAgitatorSpeed = analogAgitatorSpeed;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
            this.PipeCircuitNo = pipeCircuitNo;
            this.PumpDirection = (PUMP_DIRECTION) pumpDirection;
            this.RecirculationTimeInMin = recirculationTimeInMin;
            this.RecirculationType= (RECIRCULATION_TYPE) recirculationType;
            this.SecondaryScaleId = secondaryScaleId;
            // Any positive value means true and 0 or a negative means false, so 1 and 5 both
            // enable the flag while -1 leaves it off.
            if(recirculateWithoutValidate>0) RecirculateWithoutValidate = true;
            else RecirculateWithoutValidate = false;

        }
        /// <summary>
        /// Same assignments as the integer constructor but with typed enum arguments. The flag
        /// stays an int, and clone passes Convert.ToInt32 of the bool, 1 for true and 0 for false,
        /// which the check below maps back unchanged.
        /// </summary>
        public Recirculation(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed
            , int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int pipeCircuitNo
            , PUMP_DIRECTION pumpDirection, int recirculationTimeInMin, RECIRCULATION_TYPE recirculationType, int secondaryScaleId, int recirculateWithoutValidate)
            : base()
        {
            this.Id = id;
            this.Type =  type;
            this.StepNumber=stepNumber;
            this.ScaleId = scaleId;
            this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
            this.AnalogAgitatorSpeed = analogAgitatorSpeed;
            this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            this.IsActive = isActive;
            this.PipeCircuitNo = pipeCircuitNo;
            this.PumpDirection =  pumpDirection;
            this.RecirculationTimeInMin = recirculationTimeInMin;
            this.RecirculationType= recirculationType;
            this.SecondaryScaleId = secondaryScaleId;
            if(recirculateWithoutValidate>0) RecirculateWithoutValidate = true;
            else RecirculateWithoutValidate = false;

        }

        #region PROPERTIES
        public int PipeCircuitNo 
        {
            get 
			{
				// The stored field is checked again on read, so any out-of-range value that
				// reached the field without this setter throws here instead of being returned.
				if(this.pipeCircuitNo < 0 || this.pipeCircuitNo > 99) throw new DataValidatingException("\nPipeCircuitNo property not between 0 and 99.","Recirculation_PipeCircuitNo");
                return this.pipeCircuitNo; 
			}
            set 
			{
				// Accepts 0 through 99 inclusive: 99 is stored, while 100 or -1 throws with the
				// rejected value in the message.
				if(value < 0 || value > 99) throw new DataValidatingException("\nPipeCircuitNo set value not between 0 and 99. Value was "+value+".","Recirculation_PipeCircuitNo");
				this.pipeCircuitNo = value; 
			}
        }


        public PUMP_DIRECTION PumpDirection 
        {
            get 
			{
			    // Enum.IsDefined rejects any value that is not a declared member, including
			    // integers cast to the enum type.
			    if(!Enum.IsDefined(typeof(PUMP_DIRECTION),this.pumpDirection)) throw new DataValidatingException("\nPumpDirection property not a valid enum.","Recirculation_PumpDirection");
                return this.pumpDirection; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(PUMP_DIRECTION),value)) throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was "+value+".","Recirculation_PumpDirection");
				this.pumpDirection = value; 
			}
        }


        public int RecirculationTimeInMin 
        {
            get 
			{
				if(this.recirculationTimeInMin < 0 || this.recirculationTimeInMin > 99) throw new DataValidatingException("\nRecirculationTimeInMin property not between 0 and 99.","Recirculation_RecirculationTimeInMin");
                return this.recirculationTimeInMin; 
			}
            set 
			{
				if(value < 0 || value > 99) throw new DataValidatingException("\nRecirculationTimeInMin set value not between 0 and 99. Value was "+value+".","Recirculation_RecirculationTimeInMin");
				this.recirculationTimeInMin = value; 
			}
        }


        public RECIRCULATION_TYPE RecirculationType 
        {
            get 
			{
			    if(!Enum.IsDefined(typeof(RECIRCULATION_TYPE),this.recirculationType)) throw new DataValidatingException("\nRecirculationType property not a valid enum.","Recirculation_RecirculationType");
                return this.recirculationType; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(RECIRCULATION_TYPE),value)) throw new DataValidatingException("\nRecirculationType set value not a valid enum. Value was "+value+".","Recirculation_RecirculationType");
				this.recirculationType = value; 
			}
        }


        public int SecondaryScaleId 
        {
            get 
			{
				// The secondary scale must be 0 to 5, the same range RemoteScale uses for its
				// ScaleId and LocalScaleId.
				if(this.secondaryScaleId < 0 || this.secondaryScaleId > 5) throw new DataValidatingException("\nSecondaryScaleId property not between 0 and 5.","Recirculation_SecondaryScaleId");
                return this.secondaryScaleId; 
			}
            set 
			{
				if(value < 0 || value > 5) throw new DataValidatingException("\nSecondaryScaleId set value not between 0 and 5. Value was "+value+".","Recirculation_SecondaryScaleId");
				this.secondaryScaleId = value; 
			}
        }

        /// <summary>
        /// Unlike the other properties, this flag has no check, since a bool has no invalid value.
        /// </summary>
        public bool RecirculateWithoutValidate 
        {
            get { return recirculateWithoutValidate; }
            set { recirculateWithoutValidate = value; }
        }
      #endregion

        /// <summary>
        /// Reads every value through the checking getters, so cloning an instance that holds an
        /// invalid field throws instead of copying it.
        /// </summary>
        public override ProgramLine clone()
        {
            Recirculation clone = new Recirculation(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed
                , this.AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive, this.PipeCircuitNo
                , this.PumpDirection, this.RecirculationTimeInMin, this.RecirculationType
                , this.SecondaryScaleId, Convert.ToInt32 (this.RecirculateWithoutValidate));
            // Activity and TypeStr are not constructor parameters, so they are copied here after
            // construction.
            clone.Activity = this.Activity;
            clone.TypeStr = this.TypeStr;
            return clone;
        }

        //Deserialization constructor.
        public Recirculation(SerializationInfo info, StreamingContext context) 
        {
            // Fills this instance from info through SerializationHelper, the counterpart of
            // GetObjectData below.
            SerializationHelper.deserializeObject(info,this);
        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info,this);          
          
        }
	}
}
