/*
 * Describes a ProgramLine step that checks feed distribution over a range of pens against a
 * minimum percentage of the daily quantity, together with how an error is reported. Each of its
 * four properties validates on set and get and throws DataValidatingException when out of range or
 * not a defined enum member. One constructor takes raw database integers, and two take typed
 * values, one of them without an id. clone uses the typed constructor with an id, then copies
 * Activity and TypeStr. Serialization is delegated to SerializationHelper.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// CheckDistribution xml Annotation class with properties and methods.
	/// CheckDistribution Business Entity
	/// </summary>
	[Serializable()]
	public class CheckDistribution : ProgramLine,ISerializable
	{	
		#region constructors
		///<summary>
		///Default Constructor.
		///</summary>
		public CheckDistribution() { }

		/// <summary>
		/// CheckDistribution constructor with all parameters.
		/// CheckDistribution Business Entity
		/// </summary>
		public CheckDistribution( 
			int		 id,
			int		 type,
			int		 stepNumber,
			int		 scaleId,
			int		 fK_ProgramProcess_Number,
			int	isActive,
			int		 minimumPercentOfDailyQuantity,
			int		 fromPen,
			int		 toPen,
			int		 errorReportType)
		{

			// The digital and analog agitator speeds are not set by any constructor here, so they
			// keep their ProgramLine defaults.
			Id 						= id;
			Type 					= (ProgramLineType) type;
			StepNumber 				= stepNumber;
			ScaleId 				= scaleId;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive 				= isActive;

			MinimumPercentOfDailyQuantity = minimumPercentOfDailyQuantity;
			FromPen = fromPen;
			ToPen = toPen;
			// An integer that names no CHECK_DISTRIBUTION_ERROR_SHOWN_AT member passes the cast
			// but is rejected by the ErrorReportType setter.
			ErrorReportType  = (CHECK_DISTRIBUTION_ERROR_SHOWN_AT )errorReportType ;
		}

		/// <summary>
		/// CheckDistribution constructor with should ONLY BE USED BY HAND!!!
		/// CheckDistribution Business Entity
		/// </summary>
		public CheckDistribution( 
			int		 id,
			ProgramLineType type,
			int		 stepNumber,
			int		 scaleId,
			int		 fK_ProgramProcess_Number,
			int	isActive,
			int		 minimumPercentOfDailyQuantity,
			int		 fromPen,
			int		 toPen,
			CHECK_DISTRIBUTION_ERROR_SHOWN_AT errorReportType)
		{

			// This overload takes typed values and is the one clone relies on.
			Id 						= id;
			Type 					= type;
			StepNumber 				= stepNumber;
			ScaleId 				= scaleId;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive 				= isActive;

			MinimumPercentOfDailyQuantity = minimumPercentOfDailyQuantity;
			FromPen = fromPen;
			ToPen = toPen;
			ErrorReportType = errorReportType;
		}


		/// <summary>
		/// CheckDistribution constructor with should ONLY BE USED BY HAND!!!
		/// CheckDistribution Business Entity
		/// </summary>
		public CheckDistribution( 
			ProgramLineType type,
			int		 stepNumber,
			int		 scaleId,
			int		 fK_ProgramProcess_Number,
			int	isActive,
			int		 minimumPercentOfDailyQuantity,
			int		 fromPen,
			int		 toPen,
			CHECK_DISTRIBUTION_ERROR_SHOWN_AT errorReportType)
		{
			// No id is passed, so Id keeps whatever default the ProgramLine base supplies.
			Type 					= type;
			StepNumber 				= stepNumber;
			ScaleId 				= scaleId;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive 				= isActive;

			MinimumPercentOfDailyQuantity = minimumPercentOfDailyQuantity;
			FromPen = fromPen;
			ToPen = toPen;
			ErrorReportType = errorReportType;
		}
		#endregion

		#region properties
		///<summary>
		///
		///CheckDistribution property.
		///</summary>
		public int MinimumPercentOfDailyQuantity 
		{
			get 
			{
				// The percentage may be 0 to 100 inclusive, so 100 is accepted and 101 throws.
				if (0 > minimumPercentOfDailyQuantity || minimumPercentOfDailyQuantity > 100)
					throw new DataValidatingException("\nMinimumPercentOfDailyQuantity property not between 0 and 100." , "CheckDistribution_MinimumPercentOfDailyQuantity");
			
				return minimumPercentOfDailyQuantity; 
			}
			set 
			{
				if (0 > value || value > 100)
					throw new DataValidatingException("\nMinimumPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + "." , "CheckDistribution_MinimumPercentOfDailyQuantity");
				minimumPercentOfDailyQuantity = value;
			}
		}
		private int minimumPercentOfDailyQuantity = 0;
		
		///<summary>
		///
		///CheckDistribution property.
		///</summary>
		public int FromPen 
		{
			get 
			{
				// Pens are limited to 0 to 999, and FromPen and ToPen are checked independently.
				// Nothing here requires FromPen to be no greater than ToPen.
				if (0 > fromPen || fromPen > 999)
					throw new DataValidatingException("\nFromPen property not between 0 and 999." , "CheckDistribution_FromPen");
			
				return fromPen; 
			}
			set 
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nFromPen set value not between 0 and 999. Value was " + value + "." , "CheckDistribution_FromPen");
				fromPen = value;
			}
		}
		private int fromPen = 0;
		
		///<summary>
		///
		///CheckDistribution property.
		///</summary>
		public int ToPen 
		{
			get 
			{
				if (0 > toPen || toPen > 999)
					throw new DataValidatingException("\nToPen property not between 0 and 999." , "CheckDistribution_ToPen");
			
				return toPen; 
			}
			set 
			{
				if (0 > value || value > 999)
					throw new DataValidatingException("\nToPen set value not between 0 and 999. Value was " + value + "." , "CheckDistribution_ToPen");
				toPen = value;
			}
		}
		private int toPen = 0;
		
		///<summary>
		///
		///CheckDistribution property.
		///</summary>
		public CHECK_DISTRIBUTION_ERROR_SHOWN_AT ErrorReportType 
		{
			get 
			{
				// A value that is not a named member throws on read as well as on write.
				if (!Enum.IsDefined(typeof(CHECK_DISTRIBUTION_ERROR_SHOWN_AT),errorReportType))
					throw new DataValidatingException("\nErrorReportType property not a valid enum." , "CheckDistribution_ErrorReportType");
			
				return errorReportType; 
			}
			set 
			{
				if (!Enum.IsDefined(typeof(CHECK_DISTRIBUTION_ERROR_SHOWN_AT),value))
					throw new DataValidatingException("\nErrorReportType set value not a valid enum. Value was " + value + "." , "CheckDistribution_ErrorReportType");
				errorReportType = value;
			}
		}
		/// <summary>
		/// The field defaults to EVENT, so a default-constructed instance reads back without error.
		/// </summary>
		private CHECK_DISTRIBUTION_ERROR_SHOWN_AT errorReportType = CHECK_DISTRIBUTION_ERROR_SHOWN_AT.EVENT;
		
		#endregion

		#region methods
		/// <summary>
		/// Returns a deep copy CheckDistribution instance.
		/// </summary>
		/// <returns></returns>
		public override ProgramLine clone()
		{
			// The values are read through the validating getters, so an invalid field makes clone
			// throw.
			CheckDistribution checkDistribution = new CheckDistribution(
				this.Id						,
				this.Type					,
				this.StepNumber				,
				this.ScaleId				,
				this.FK_ProgramProcess_Number,
				this.IsActive	,
				this.MinimumPercentOfDailyQuantity,
				this.FromPen				, 
				this.ToPen					,
				this.ErrorReportType		);
			// Activity and TypeStr live on ProgramLine and are not constructor arguments, so they
			// are copied separately.
			checkDistribution.Activity = this.Activity;
			checkDistribution.TypeStr = this.TypeStr;
			return(checkDistribution);
		}
		#endregion

		#region serialization
		public CheckDistribution (SerializationInfo info, StreamingContext context)
		{
			// State is restored by SerializationHelper rather than by the validating setters.
			SerializationHelper.deserializeObject (info, this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			SerializationHelper.serializeObject (info, this);
		}
		#endregion
	}
}
