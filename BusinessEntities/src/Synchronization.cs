/*
 * Adds three numbers, SetRefNo, WaitForRefNo and ProcessControllerNo, to the common ProgramLine
 * values of a synchronization step. The three constructors differ only in their input. One takes
 * the type and the digital agitator speed as raw ints and casts them to ProgramLineType and
 * AgitatorSpeed. One takes those enums directly. One leaves out the Id. Each property range-checks
 * its value on both set and get and throws DataValidatingException when the check fails. clone
 * copies through the enum-typed constructor, while the serialization constructor and GetObjectData
 * pass the object to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class Synchronization : ProgramLine, ISerializable
	{
		#region Attributes

        /// <summary>
        /// All three fields start at 0, which is inside every range below, so an object built by
        /// the parameterless constructor can be read without an exception.
        /// </summary>
        private int setRefNo = 0;
        private int waitForRefNo = 0;
        private int processControllerNo = 0;

		#endregion Attributes

		#region Constructors

		public Synchronization() { }

		/// <summary>
		/// The casts to ProgramLineType and AgitatorSpeed accept any int, whether or not it names a
		/// declared member. The SetRefNo, WaitForRefNo and ProcessControllerNo setters throw on
		/// out-of-range input, which stops construction, and no object is returned.
		/// </summary>
		public Synchronization(int DB_Id, int DB_Type, int DB_StepNumber, int DB_ScaleId, int DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_SetRefNo, int DB_WaitForRefNo, int DB_ProcessControllerNo)
		{
			this.Id = DB_Id;
			this.Type = (ProgramLineType)DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = (AgitatorSpeed)DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.SetRefNo = DB_SetRefNo;
			this.WaitForRefNo = DB_WaitForRefNo;
			this.ProcessControllerNo = DB_ProcessControllerNo;
		}

		public Synchronization(int DB_Id, ProgramLineType DB_Type, int DB_StepNumber, int DB_ScaleId, AgitatorSpeed DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_SetRefNo, int DB_WaitForRefNo, int DB_ProcessControllerNo)
		{
			this.Id = DB_Id;
			this.Type = DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.SetRefNo = DB_SetRefNo;
			this.WaitForRefNo = DB_WaitForRefNo;
			this.ProcessControllerNo = DB_ProcessControllerNo;
		}

		/// <summary>
		/// Takes no Id, so Id is left at whatever value ProgramLine's construction gives it.
		/// </summary>
		public Synchronization(ProgramLineType DB_Type, int DB_StepNumber, int DB_ScaleId, AgitatorSpeed DB_DigitalAgitatorSpeed,
			int DB_AnalogAgitatorSpeed, int DB_FK_ProgramProcess_Number, int DB_IsActive, int DB_SetRefNo, int DB_WaitForRefNo, int DB_ProcessControllerNo)
		{
			this.Type = DB_Type;
			this.StepNumber = DB_StepNumber;
			this.ScaleId = DB_ScaleId;
			this.DigitalAgitatorSpeed = DB_DigitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = DB_AnalogAgitatorSpeed;
			this.FK_ProgramProcess_Number = DB_FK_ProgramProcess_Number;
			this.IsActive = DB_IsActive;
			this.SetRefNo = DB_SetRefNo;
			this.WaitForRefNo = DB_WaitForRefNo;
			this.ProcessControllerNo = DB_ProcessControllerNo;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The range is 0 to 99 inclusive, the same as WaitForRefNo; 99 is stored and 100 throws.
		/// </summary>
		public int SetRefNo
		{
			get
			{
				if ((this.setRefNo < 0) || (this.setRefNo > 99))
					throw new DataValidatingException("\nSetRefNo property not between 0 and 99.", "Synchronization_SetRefNo");
				else
					return this.setRefNo;
			}
			set
			{
				if ((value < 0) || (value > 99))
					throw new DataValidatingException("\nSetRefNo set value not between 0 and 99. Value was " + value + ".", "Synchronization_SetRefNo");
				else
					this.setRefNo = value;
			}
		}

		public int WaitForRefNo
		{
			get
			{
				if ((this.waitForRefNo < 0) || (this.waitForRefNo > 99))
					throw new DataValidatingException("\nWaitForRefNo property not between 0 and 99.", "Synchronization_WaitForRefNo");
				else
					return this.waitForRefNo;
			}
			set
			{
				if ((value < 0) || (value > 99))
					throw new DataValidatingException("\nWaitForRefNo set value not between 0 and 99. Value was " + value + ".", "Synchronization_WaitForRefNo");
				else
					this.waitForRefNo = value;
			}
		}

		/// <summary>
		/// Both the getter and the setter accept 0 to 199 inclusive.
		/// </summary>
		public int ProcessControllerNo
		{
			get
			{
				if ((this.processControllerNo < 0) || (this.processControllerNo > 199))
					throw new DataValidatingException("\nProcessControllerNo property not between 0 and 10.", "Synchronization_ProcessControllerNo");
				else
					return this.processControllerNo;
			}
			set
			{
				if ((value < 0) || (value > 199))
					throw new DataValidatingException("\nProcessControllerNo set value not between 0 and 10. Value was " + value + ".", "Synchronization_ProcessControllerNo");
				else
					this.processControllerNo = value;
			}
		}

		#endregion Properties

        #region Methods

        #region public ProgramLine clone ()

        public override ProgramLine clone()
        {
            // Reading every property for the constructor re-validates each value, so clone throws
            // if any field is out of range. Activity and TypeStr are not constructor arguments, so
            // they are copied after construction.
            Synchronization clonedObject = new Synchronization(this.Id, this.Type, this.StepNumber, this.ScaleId, this.DigitalAgitatorSpeed, this.AnalogAgitatorSpeed,
                this.FK_ProgramProcess_Number, this.IsActive, this.SetRefNo, this.WaitForRefNo, this.ProcessControllerNo);

            clonedObject.Activity = this.Activity;
            clonedObject.TypeStr = this.TypeStr;
            return clonedObject;
        }
        #endregion public ProgramLine clone ()

        #region public Synchronization (SerializationInfo info, StreamingContext context)

        /// <summary>
		/// Used when the object is deserialized. Creates a new object and copies all values from
		/// the serialized instance into the new instance.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public Synchronization (SerializationInfo info, StreamingContext context)
        {
            // Field initializers have already set the three fields to 0 before this line runs, so
            // any field the helper does not fill stays at 0.
            SerializationHelper.deserializeObject(info, this);
        }
		#endregion public Synchronization (SerializationInfo info, StreamingContext context)

		#region public void GetObjectData (SerializationInfo info, StreamingContext context)
		/// <summary>
		/// Copies all data values from this instance into the serializable container.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // Only info and this reach the helper; the context argument is passed on to nothing.
            SerializationHelper.serializeObject(info, this);
        }
		#endregion public void GetObjectData (SerializationInfo info, StreamingContext context)

        #endregion Methods
        
    }
}
