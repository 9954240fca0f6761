/*
 * Holds one intake program line, adding a preparation start type and a from/to pair of mix silo
 * ids to the ProgramLine members. The three constructors differ in whether type and agitator speed
 * come in as ints or as enums, and in whether Id is set. clone rebuilds a copy through the
 * enum-typed constructor. Only PreparationStart is validated; the silo ids are stored as given.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]	
	public class MP_MixIntake : ProgramLine, System.Runtime.Serialization.ISerializable 
	{
		/// <summary>
		/// NONE is a defined member, so a default-built object passes the PreparationStart check.
		/// </summary>
		private PREPARATIONTYPE preparationStart = PREPARATIONTYPE.NONE;
		private int mixSiloFrom = 0;
		private int mixSiloTo = 0;

		public MP_MixIntake(){
		}

		/// <summary>
		/// This overload takes type and agitator speed as ints and casts them, for callers holding
		/// raw numbers. The casts themselves do not check ranges.
		/// </summary>
		public MP_MixIntake(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, PREPARATIONTYPE preparationStart, int mixSiloFrom, int mixSiloTo)
		{
			this.Id = id;
			this.Type = (ProgramLineType) type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;		
			this.DigitalAgitatorSpeed = (AgitatorSpeed) digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			
			// PreparationStart goes through its setter, so an undefined PREPARATIONTYPE value
			// throws here and no object is returned.
			this.PreparationStart = preparationStart;
			this.MixSiloFrom = mixSiloFrom;
			this.MixSiloTo = mixSiloTo;
		}

		/// <summary>
		/// clone uses this enum-typed overload, so its values need no casts. Its parameter order
		/// must match that call.
		/// </summary>
		public MP_MixIntake(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, PREPARATIONTYPE preparationStart, int mixSiloFrom, int mixSiloTo)
		{
			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;		
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;			
			
			this.PreparationStart = preparationStart;
			this.MixSiloFrom = mixSiloFrom;
			this.MixSiloTo = mixSiloTo;
		}

		/// <summary>
		/// Unlike the other two constructors, this one never assigns Id.
		/// </summary>
		public MP_MixIntake(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, PREPARATIONTYPE preparationStart, int mixSiloFrom, int mixSiloTo)
		{
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;		
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;			
			
			this.PreparationStart = preparationStart;
			this.MixSiloFrom = mixSiloFrom;
			this.MixSiloTo = mixSiloTo;
		}

		/// <summary>
		/// The check uses Enum.IsDefined, so a cast number that matches no PREPARATIONTYPE member
		/// throws. The setter's message includes the rejected value.
		/// </summary>
		public PREPARATIONTYPE PreparationStart
		{
			get
			{
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), preparationStart))
					throw new DataValidatingException("\nPreparationStart property not a valid enum.", "MP_MixIntake_PreparationStart");
			
				return preparationStart;
			}
			set
			{
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), value))
					throw new DataValidatingException("\nPreparationStart set value not a valid enum. Value was " + value + ".", "MP_MixIntake_PreparationStart");
			
				preparationStart = value;
			}
		}

		/// <summary>
		/// No range check is made here, so any int, including a negative one, is stored for
		/// MixSiloFrom and MixSiloTo.
		/// </summary>
		public int MixSiloFrom
		{
			get { return mixSiloFrom; }
			set { mixSiloFrom = value; }
		}

		public int MixSiloTo
		{
			get { return mixSiloTo; }
			set { mixSiloTo = value; }
		}

		/// <summary>
		/// The copy is built from current property values, so PreparationStart is validated again.
		/// Activity and TypeStr are then copied separately because no constructor takes them.
		/// </summary>
		public override ProgramLine clone()
		{						
			MP_MixIntake newMP_MixIntake = new MP_MixIntake(Id, Type, StepNumber, ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive, PreparationStart, MixSiloFrom, MixSiloTo);		
			newMP_MixIntake.Activity = this.Activity;
			newMP_MixIntake.TypeStr = this.TypeStr;
			return newMP_MixIntake;
		}

		/// <summary>
		/// Deserialization fills this instance through SerializationHelper, and GetObjectData below
		/// mirrors it.
		/// </summary>
		public MP_MixIntake(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info,this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info,this);
		}

	}
}
