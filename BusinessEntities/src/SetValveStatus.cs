/*
 * Represents one program line that sets a feeding valve status for a range of pens, adding pen
 * bounds and a valve state to the fields it inherits from ProgramLine. Each constructor writes
 * through validating setters, so a pen number outside 0 to 999 or an undeclared enum value throws
 * DataValidatingException. Every parameterized constructor forces DigitalAgitatorSpeed to STOP.
 * The clone override builds a new instance through the full constructor, then copies the two
 * inherited values that constructor does not take. Serialization goes through SerializationHelper
 * in both directions.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

// Skal modellere SetValveStatus tabelen i Databasen!

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
	/// <summary>
	/// Summary description for SetValveStatus.
	/// </summary>
	[Serializable]
	public class SetValveStatus : ProgramLine, ISerializable
	{
		int					fromPenNo = 0;
		public int FromPenNo
		{
			get
			{
				if    (0 > fromPenNo
					|| fromPenNo > 999)
					throw new DataValidatingException
						("\nFromPenNo property not between 0 and 999.",
						 "SetValveStatus_FromPenNo");
				return fromPenNo;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nFromPenNo set value not between 0 and 999. Value was "
						 + value
						 + ".",
						 "SetValveStatus_FromPenNo");
				fromPenNo = value;
			}
		}

		int					toPenNo = 0;
		public int ToPenNo
		{
			get
			{
				if    (0 > toPenNo
					|| toPenNo > 999)
					throw new DataValidatingException
						("\nToPenNo property not between 0 and 999.",
						 "SetValveStatus_ToPenNo");
				return toPenNo;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nToPenNo set value not between 0 and 999. Value was "
						 + value
						 + ".",
						 "SetValveStatus_ToPenNo");
				toPenNo = value;
			}
		}

		/// <summary>
		/// Defaults to V0_FEED_VALVE_FREE_FOR_INTAKE, so an instance made by the parameterless
		/// constructor reads back a declared state.
		/// </summary>
		FEEDINGVALVE_STATUS	valveStatus = FEEDINGVALVE_STATUS.V0_FEED_VALVE_FREE_FOR_INTAKE;
		public FEEDINGVALVE_STATUS ValveStatus
		{
			get
			{
				if (!Enum.IsDefined(typeof(FEEDINGVALVE_STATUS), valveStatus))
					throw new DataValidatingException
						("\nValveStatus property not a valid enum.",
						 "SetValveStatus_ValveStatus");
				return valveStatus;
			}
			set
			{
				// Enum.IsDefined accepts only declared members, so an integer cast from the int
				// constructor that matches no member is rejected here rather than stored.
				if (!Enum.IsDefined(typeof(FEEDINGVALVE_STATUS), value))
					throw new DataValidatingException
						("\nValveStatus set value not a valid enum. Value was "
						 + value
						 + ".",
						 "SetValveStatus_ValveStatus");
				valveStatus = value;
			}
		}

		// Constructors
		public SetValveStatus()
			: base()
		{}

		/// <summary>
		/// Overload for raw integer columns. Here type is cast to ProgramLineType with no check,
		/// while valveStatus is checked by the ValveStatus setter.
		/// </summary>
		public SetValveStatus(
			int					id,
			int					type,
			int					stepNumber,
			int					scaleId,
			int					fK_ProgramProcess_Number,
			int					isActive,
			int					fromPenNo,
			int					toPenNo,
			int					valveStatus
			)
		{
			Id = id;
			Type = (ProgramLineType)type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			FromPenNo = fromPenNo;
			ToPenNo = toPenNo;
			ValveStatus = (FEEDINGVALVE_STATUS)valveStatus;
			DigitalAgitatorSpeed = AgitatorSpeed.STOP;
		}

		public SetValveStatus(
			int					id,
			ProgramLineType		type,
			int					stepNumber,
			int					scaleId,
			int					fK_ProgramProcess_Number,
			int					isActive,
			int					fromPenNo,
			int					toPenNo,
			FEEDINGVALVE_STATUS	valveStatus
			)
		{
			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.FromPenNo = fromPenNo;
			this.ToPenNo = toPenNo;
			this.ValveStatus = valveStatus;
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
		}

		/// <summary>
		/// Takes no id, so Id keeps whatever value ProgramLine gives it.
		/// </summary>
		public SetValveStatus(
			ProgramLineType		type,
			int					stepNumber,
			int					scaleId,
			int					fK_ProgramProcess_Number,
			int					isActive,
			int					fromPenNo,
			int					toPenNo,
			FEEDINGVALVE_STATUS	valveStatus
			)
		{
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.FromPenNo = fromPenNo;
			this.ToPenNo = toPenNo;
			this.ValveStatus = valveStatus;
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
		}


		// Cloning.
		public override ProgramLine clone()
		{
			SetValveStatus clone = new SetValveStatus(
				this.Id,
				this.Type,
				this.StepNumber,
				this.ScaleId,
				this.FK_ProgramProcess_Number,
				this.IsActive,
				this.FromPenNo,
				this.ToPenNo,
				this.ValveStatus
				);
			// Activity and TypeStr are not constructor parameters, so they are copied after
			// construction. DigitalAgitatorSpeed is not copied, and the clone holds STOP from the
			// constructor.
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}

		// Serialization
		public SetValveStatus(
			SerializationInfo info,
			StreamingContext context
			)
		{
			SerializationHelper.deserializeObject(
				info,
				this
				);
		}
		/// <summary>
		/// Callers must hold the serialization formatter permission for this demand to pass.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(
				info,
				this
				);
		}
	}
}
