/*
 * Describes a ProgramLine step that acts on a pipe: pipe and buffer tank ids, pump direction, the
 * batch-change condition, recirculation time, and the component numbers and additive amount used
 * for shoving. Each property validates its value on both set and get, checking integer ranges or
 * enum membership, and throws DataValidatingException on failure. One constructor takes raw
 * database integers and casts them to the enums and flags, and the other takes typed values. clone
 * uses the typed constructor and then copies Activity and TypeStr, which neither constructor
 * accepts. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// ChangeBatchOnPipe xml Annotation class with properties and methods.
	/// ChangeBatchOnPipe Business Entity
	/// </summary>
	[Serializable()]
	public class ChangeBatchOnPipe : ProgramLine,ISerializable
	{	
		#region constructors
		///<summary>
		///Default Constructor.
		///</summary>
		public ChangeBatchOnPipe() { }

		/// <summary>
		/// ChangeBatchOnPipe constructor with all parameters.
		/// ChangeBatchOnPipe Business Entity
		/// </summary>
		public ChangeBatchOnPipe( 
			int		 id,
			int		 type,
			int		 stepNumber,
			int		 scaleId,
			int		 digitalAgitatorSpeed,
			int		 analogAgitatorSpeed,
			int		 fK_ProgramProcess_Number,
			int	isActive,
			int		 pipeId,
			int		 pumpDirection,
			int		 buffertankId,
			int		 buffertankRemotePcId,
			int		 changeBatchOn, 
			int		dbCheckMixInPipe,
			int		 dbRecirculationTime,
			int		 dbShoveComponentNo,
			int		 dbMixId,
			int		 dbAdditiveShoveComponentNo,
			double	 dbAdditiveShoveComponentAmount,
			int		 alternativeShoveComponentNo
			)
		{

			// The assignments go through the validating setters in this order, so the first
			// out-of-range value throws and leaves later properties at their defaults.
			Id 						= id;
			// Casting an int to an enum never fails by itself. An undefined value is caught only
			// where a setter checks Enum.IsDefined, as PumpDirection and ChangeBatchOn do.
			Type 					= (ProgramLineType) type;
			StepNumber 				= stepNumber;
			ScaleId 				= scaleId;
			DigitalAgitatorSpeed 	= (AgitatorSpeed)digitalAgitatorSpeed;
			AnalogAgitatorSpeed 	= analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive 				= isActive;

			PipeId = pipeId;
			// An undefined pump direction number passes this cast but is rejected by the
			// PumpDirection setter.
			PumpDirection = (PUMP_DIRECTION)pumpDirection;
			BuffertankId = buffertankId;
			BuffertankRemotePcId = buffertankRemotePcId;
			ChangeBatchOn = (CHANGE_BATCH_ON)changeBatchOn;
			// Any non-zero database value means true, so -1 and 1 both enable the mix check.
			if ( dbCheckMixInPipe == 0 )
				CheckMixInPipe = false;
			else
				CheckMixInPipe = true;
			RecirculationTime		= dbRecirculationTime	;
			ShoveComponentNo		= dbShoveComponentNo	;
			// This is assigned before MixId although it comes last in the argument list. The
			// result is the same unless one of them throws.
			AlternativeShoveComponentNo		= alternativeShoveComponentNo	;
			MixId					= dbMixId	;
			AdditiveShoveComponentNo = dbAdditiveShoveComponentNo;
			AdditiveShoveComponentAmount = dbAdditiveShoveComponentAmount;
		}

		/// <summary>
		/// ChangeBatchOnPipe constructor with all parameters.
		/// ChangeBatchOnPipe Business Entity
		/// </summary>
		public ChangeBatchOnPipe( 
			int		 id,
			ProgramLineType type,
			int		 stepNumber,
			int		 scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			int		 analogAgitatorSpeed,
			int		 fK_ProgramProcess_Number,
			int	isActive,
			int		 pipeId,
			PUMP_DIRECTION pumpDirection,
			int		 buffertankId,
			int		 buffertankRemotePcId,
			CHANGE_BATCH_ON changeBatchOn, 
			bool dbCheckMixInPipe,
			int		 dbRecirculationTime,
			int		 dbShoveComponentNo,
			int		 dbMixId,
			int		 dbAdditiveShoveComponentNo,
			double	 dbAdditiveShoveComponentAmount,
			int		alternativeShoveComponentNo
			)
		{

			// This overload is the one clone calls, so its argument order must match the one used
			// there.
			Id 						= id;
			Type 					= type;
			StepNumber 				= stepNumber;
			ScaleId 				= scaleId;
			DigitalAgitatorSpeed 	= digitalAgitatorSpeed;
			AnalogAgitatorSpeed 	= analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive 				= isActive;

			PipeId = pipeId;
			PumpDirection = pumpDirection;
			BuffertankId = buffertankId;
			BuffertankRemotePcId = buffertankRemotePcId;
			ChangeBatchOn = changeBatchOn;
			CheckMixInPipe = dbCheckMixInPipe;
			RecirculationTime		= dbRecirculationTime	;
			ShoveComponentNo		= dbShoveComponentNo	;
			AlternativeShoveComponentNo		= alternativeShoveComponentNo	;
			MixId					= dbMixId	;
			AdditiveShoveComponentNo = dbAdditiveShoveComponentNo;
			AdditiveShoveComponentAmount = dbAdditiveShoveComponentAmount;
		}

		#endregion

		#region properties
		///<summary>
		///
		///ChangeBatchOnPipe property. Geraetenummer
		///</summary>
		public int PipeId 
		{
			get 
			{
				// The range is 0 to 99 inclusive on both read and write.
				if (0 > pipeId || pipeId > 99)
					throw new DataValidatingException("\nPipeId property not between 0 and 99." , "ChangeBatchOnPipe_PipeId");
			
				return pipeId; 
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nPipeId set value not between 0 and 99. Value was " + value + "." , "ChangeBatchOnPipe_PipeId");
				pipeId = value;
			}
		}
		private int pipeId = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public PUMP_DIRECTION PumpDirection 
		{
			get 
			{
				// Enum.IsDefined accepts only named members, so a cast value such as
				// (PUMP_DIRECTION)42 throws here, unless 42 happens to be a named member.
				if (!Enum.IsDefined(typeof(PUMP_DIRECTION),pumpDirection))
					throw new DataValidatingException("\nPumpDirection property not a valid enum." , "ChangeBatchOnPipe_PumpDirection");
			
				return pumpDirection; 
			}
			set 
			{
				if (!Enum.IsDefined(typeof(PUMP_DIRECTION),value))
					throw new DataValidatingException("\nPumpDirection set value not a valid enum. Value was " + value + "." , "ChangeBatchOnPipe_PumpDirection");
				pumpDirection = value;
			}
		}
		/// <summary>
		/// The field starts at FORWARD, which keeps the getter valid on an instance built by the
		/// default constructor.
		/// </summary>
		private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int BuffertankId 
		{
			get 
			{
				// Only buffer tanks 0 to 5 are accepted, so 6 throws.
				if (0 > buffertankId || buffertankId > 5)
					throw new DataValidatingException("\nBuffertankId property not between 0 and 5." , "ChangeBatchOnPipe_BuffertankId");
			
				return buffertankId; 
			}
			set 
			{
				if (0 > value || value > 5)
					throw new DataValidatingException("\nBuffertankId set value not between 0 and 5. Value was " + value + "." , "ChangeBatchOnPipe_BuffertankId");
				buffertankId = value;
			}
		}
		private int buffertankId = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int BuffertankRemotePcId 
		{
			get 
			{
				// The same 0 to 199 range is used for remote PC ids in BatchConsistOf.
				if (0 > buffertankRemotePcId || buffertankRemotePcId > 199)
					throw new DataValidatingException("\nBuffertankRemotePcId property not between 0 and 199." , "ChangeBatchOnPipe_BuffertankRemotePcId");
			
				return buffertankRemotePcId; 
			}
			set 
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nBuffertankRemotePcId set value not between 0 and 199. Value was " + value + "." , "ChangeBatchOnPipe_BuffertankRemotePcId");
				buffertankRemotePcId = value;
			}
		}
		private int buffertankRemotePcId = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public CHANGE_BATCH_ON ChangeBatchOn 
		{
			get 
			{
				// The getter checks enum membership, the same as the setter does.
				if (!Enum.IsDefined(typeof(CHANGE_BATCH_ON),changeBatchOn))
					throw new DataValidatingException("\nChangeBatchOn property not a valid enum." , "ChangeBatchOnPipe_ChangeBatchOn");
			
				return changeBatchOn; 
			}
			set 
			{
				if (!Enum.IsDefined(typeof(CHANGE_BATCH_ON),value))
					throw new DataValidatingException("\nChangeBatchOn set value not a valid enum. Value was " + value + "." , "ChangeBatchOnPipe_ChangeBatchOn");
				changeBatchOn = value;
			}
		}
		/// <summary>
		/// This default is a named member, so reading ChangeBatchOn on a default-constructed
		/// instance does not throw.
		/// </summary>
		private CHANGE_BATCH_ON changeBatchOn = CHANGE_BATCH_ON.FLOW_AND_PIPE_AND_RECIRCULATION;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public bool CheckMixInPipe 
		{
			get 
			{
				return checkMixInPipe; 
			}
			set 
			{
				// There is no validation, and the integer constructor has already reduced the
				// database value to true or false.
				checkMixInPipe = value;
			}
		}
		private bool checkMixInPipe = false;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int RecirculationTime 
		{
			get 
			{
				// The range is 0 to 99 inclusive.
				if (0 > recirculationTime || recirculationTime > 99)
					throw new DataValidatingException("\nRecirculationTime property not between 0 and 99." , "ChangeBatchOnPipe_RecirculationTime");
			
				return recirculationTime; 
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nRecirculationTime set value not between 0 and 99. Value was " + value + "." , "ChangeBatchOnPipe_RecirculationTime");
				recirculationTime = value;
			}
		}
		private int recirculationTime = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int ShoveComponentNo 
		{
			get 
			{
				// Shove component numbers use the same 0 to 99 range as component ids in
				// BatchConsistOf.
				if (0 > shoveComponentNo || shoveComponentNo > 99)
					throw new DataValidatingException("\nShoveComponentNo property not between 0 and 99." , "ChangeBatchOnPipe_ShoveComponentNo");
			
				return shoveComponentNo; 
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nShoveComponentNo set value not between 0 and 99. Value was " + value + "." , "ChangeBatchOnPipe_ShoveComponentNo");
				shoveComponentNo = value;
			}
		}
		private int shoveComponentNo = 0;
	
		/// <summary>
		/// GetAlternativeShoveComponentNo
		/// </summary>
		public int AlternativeShoveComponentNo 
		{
			get 
			{
				// The range matches ShoveComponentNo, but the exception key uses the
				// FeedDistribution_ prefix, so handlers that match on the key see that name.
				if (0 > alternativeShoveComponentNo || alternativeShoveComponentNo > 99)
					throw new DataValidatingException("\nAlternativeShoveComponentNo property not between 0 and 99." , "FeedDistribution_AlternativeShoveComponentNo");
			
				return alternativeShoveComponentNo; 
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nAlternativeShoveComponentNo set value not between 0 and 99. Value was " + value + "." , "FeedDistribution_AlternativeShoveComponentNo");
				alternativeShoveComponentNo = value;
			}
		}
		private int alternativeShoveComponentNo = 0;

		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int MixId 
		{
			get 
			{
				// Mix ids are limited to 0 to 50, which is narrower than the other id ranges here.
				if (0 > mixId || mixId > 50)
					throw new DataValidatingException("\nMixId property not between 0 and 50." , "ChangeBatchOnPipe_MixId");
			
				return mixId; 
			}
			set 
			{
				if (0 > value || value > 50)
					throw new DataValidatingException("\nMixId set value not between 0 and 50. Value was " + value + "." , "ChangeBatchOnPipe_MixId");
				mixId = value;
			}
		}
		private int mixId = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public int AdditiveShoveComponentNo 
		{
			get 
			{
				if (0 > additiveShoveComponentNo || additiveShoveComponentNo > 99)
					throw new DataValidatingException("\nAdditiveShoveComponentNo property not between 0 and 99." , "ChangeBatchOnPipe_AdditiveShoveComponentNo");
			
				return additiveShoveComponentNo; 
			}
			set 
			{
				if (0 > value || value > 99)
					throw new DataValidatingException("\nAdditiveShoveComponentNo set value not between 0 and 99. Value was " + value + "." , "ChangeBatchOnPipe_AdditiveShoveComponentNo");
				additiveShoveComponentNo = value;
			}
		}
		private int additiveShoveComponentNo = 0;
		
		///<summary>
		///
		///ChangeBatchOnPipe property.
		///</summary>
		public double AdditiveShoveComponentAmount 
		{
			get 
			{
				// The amount is a double checked against the inclusive range 0 to 99, so 99.0 is
				// accepted and 99.5 throws.
				if (0 > additiveShoveComponentAmount || additiveShoveComponentAmount > 99)
					throw new DataValidatingException("\nAdditiveShoveComponentAmount property not between 0 and 99." , "ChangeBatchOnPipe_AdditiveShoveComponentAmount");
			
				return additiveShoveComponentAmount; 
			}
			set 
			{
				// Negative amounts are rejected outright, with no clamping.
				if (0 > value || value > 99)
					throw new DataValidatingException("\nAdditiveShoveComponentAmount set value not between 0 and 99. Value was " + value + "." , "ChangeBatchOnPipe_AdditiveShoveComponentAmount");
				additiveShoveComponentAmount = value;
			}
		}
		private double additiveShoveComponentAmount = 0;

		#endregion

		#region methods
		/// <summary>
		/// Returns a deep copy ChangeBatchOnPipe instance.
		/// </summary>
		/// <returns></returns>
		public override ProgramLine clone()
		{
			// Every value is read through the validating getters, so an invalid stored field makes
			// clone throw before any copy is returned.
			ChangeBatchOnPipe changeBatchOnPipe = new ChangeBatchOnPipe(
				this.Id						,
				this.Type					,
				this.StepNumber				,
				this.ScaleId				,
				this.DigitalAgitatorSpeed	,
				this.AnalogAgitatorSpeed	,
				this.FK_ProgramProcess_Number,
				this.IsActive				, 
				this.PipeId					,
				this.PumpDirection			,
				this.BuffertankId			,
				this.BuffertankRemotePcId	,
				this.ChangeBatchOn			,
				this.CheckMixInPipe			,
				this.RecirculationTime		,
				this.ShoveComponentNo		,
				this.MixId					,
				this.AdditiveShoveComponentNo,
				this.AdditiveShoveComponentAmount, 
				this.AlternativeShoveComponentNo);
			// Activity and TypeStr are not constructor parameters, so they are copied from the
			// ProgramLine base after construction.
			changeBatchOnPipe.Activity = this.Activity;
			changeBatchOnPipe.TypeStr = this.TypeStr;
			return(changeBatchOnPipe);
		}
		#endregion 

		#region serialization
		public ChangeBatchOnPipe (SerializationInfo info, StreamingContext context)
		{
			// Field values are restored through SerializationHelper rather than through the
			// validating setters used by the other constructors.
			SerializationHelper.deserializeObject (info, this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.serializeObject (info, this);
		}
		#endregion

	}
}
