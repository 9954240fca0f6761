/*
 * Models a mixing step of a program as a ProgramLine that adds a mixing type, a mixing time and a
 * secondary scale id. The three added properties are checked on read and write and throw
 * DataValidatingException when out of range. The inherited values are assigned through the base
 * class properties. clone() rebuilds the step with the typed constructor and then copies the two
 * inherited values that the constructor does not take. Serialization in both directions goes
 * through SerializationHelper.
 */
using System;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class Mixing : ProgramLine, System.Runtime.Serialization.ISerializable
	{
		#region Variables

		/// <summary>
		/// Starts at NORMAL, so a default-constructed step passes the MixingType getter's
		/// defined-value check.
		/// </summary>
		private MIXING_TYPE mixingType = MIXING_TYPE.NORMAL;
		private Int32 mixingTime = 0;
		private Int32 secondaryScaleId = 0;

		#endregion Variables

		/// <summary>
		/// Default constructor
		/// </summary>
		public Mixing() :  base()
		{}

		#region Constructors
		/// <summary>
		/// Constructor with mixerType and all properties as argument
		/// </summary>
		public Mixing(Int32 id,
			Int32 type,
			Int32 stepNumber,
			Int32 scaleId,
			Int32 digitalAgitatorSpeed,
			Int32 analogAgitatorSpeed,
			Int32 fK_ProgramProcess_Number, 
			Int32 isActive,
			Int32 mixingTime,
			Int32 mixingType,
			Int32 secondaryScaleId)
		{
			this.Id = id;
			// The ints are cast to their enums without any check in this constructor.
			this.Type = (ProgramLineType)type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.MixingTime = mixingTime;
			// The MixingType setter throws DataValidatingException for a number that has no named
			// MIXING_TYPE member.
			this.MixingType = (MIXING_TYPE)mixingType;
			this.SecondaryScaleId = secondaryScaleId;
		}

		/// <summary>
		/// Constructor with mixerType and all properties as argument
		/// </summary>
		public Mixing(Int32 id,
			ProgramLineType type,
			Int32 stepNumber,
			Int32 scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			Int32 analogAgitatorSpeed,
			Int32 fK_ProgramProcess_Number, 
			Int32 isActive,
			Int32 mixingTime,
			MIXING_TYPE mixingType,
			Int32 secondaryScaleId)
		{
			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.MixingTime = mixingTime;
			this.MixingType = mixingType;
			this.SecondaryScaleId = secondaryScaleId;
		}

		/// <summary>
		/// Constructor with mixerType and all properties except the id as argument
		/// </summary>
		public Mixing(ProgramLineType type,
			Int32 stepNumber,
			Int32 scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			Int32 analogAgitatorSpeed,
			Int32 fK_ProgramProcess_Number, 
			Int32 isActive,
			Int32 mixingTime,
			MIXING_TYPE mixingType,
			Int32 secondaryScaleId)
		{
			// No id is assigned here, so Id keeps whatever value the base constructor leaves.
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.MixingTime = mixingTime;
			this.MixingType = mixingType;
			this.SecondaryScaleId = secondaryScaleId;
		}
		#endregion


		#region Class Properties

		public Int32 MixingTime
		{
			get
			{
				// Accepts 0 to 99 inclusive. The else branches return or store the value only
				// after the check passes.
				if (0 > this.mixingTime || this.mixingTime > 99)
					throw new DataValidatingException("\nMixingTime property not between 0 and 99.", "Mixing_MixingTime");
				
				else
					return this.mixingTime;
			}

			set
			{				
				if (0 > value || value > 99)
					throw new DataValidatingException("\nMixingTime set value not between 0 and 99. Value was " + value + ".", "Mixing_MixingTime");
				else
					this.mixingTime = value;
			}
		}

		public MIXING_TYPE MixingType
		{
			get
			{
				if (!Enum.IsDefined(typeof(MIXING_TYPE), this.mixingType))
					throw new DataValidatingException("\nMixingType property not a valid enum.", "Mixing_MixingType");
				
				else
					return this.mixingType;
			}

			set
			{				
				if (!Enum.IsDefined(typeof(MIXING_TYPE), value))
					throw new DataValidatingException("\nMixingType set value not a valid enum. Value was " + value + ".", "Mixing_MixingType");
				else
					this.mixingType = value;
			}
		}

		public Int32 SecondaryScaleId
		{
			get
			{
				// Accepts 0 to 5 inclusive, so 6 is rejected.
				if (0 > this.secondaryScaleId || this.secondaryScaleId > 5)
					throw new DataValidatingException("\nSecondaryScaleId property not between 0 and 5.", "Mixing_SecondaryScaleId");
				
				else
					return this.secondaryScaleId;
			}

			set
			{				
				if (0 > value || value > 5)
					throw new DataValidatingException("\nSecondaryScaleId set value not between 0 and 5. Value was " + value + ".", "Mixing_SecondaryScaleId");
				else
					this.secondaryScaleId = value;
			}
		}
		#endregion

		#region Public Method

		public override ProgramLine clone()
		{
			// Uses the typed constructor so the enum values need no cast, and every argument
			// passes its getter's check again.
			Mixing clone = new Mixing(this.Id,
				this.Type,
				this.StepNumber,
				this.ScaleId,
				this.DigitalAgitatorSpeed,
				this.AnalogAgitatorSpeed,
				this.FK_ProgramProcess_Number,
				this.IsActive,
				this.MixingTime,
				this.MixingType,
				this.SecondaryScaleId);
			// Activity and TypeStr are not constructor parameters, so they are copied after
			// construction.
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}

		#endregion

		#region Serialization Overrides
		/// <summary> 
		/// The special constructor is used to deserialize values. 
		/// Constructor used when deserializing (.NET Remoting and invoking Web Services).
		/// </summary>
		public Mixing(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// With no explicit initializer, the parameterless ProgramLine constructor runs before
			// this body.
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Serialize an instance of this class used when transferring it with .NET remoting.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			// Counterpart of the deserialization constructor above, using the same helper.
			SerializationHelper.serializeObject(info, this);
		}

		#endregion
	}
}
