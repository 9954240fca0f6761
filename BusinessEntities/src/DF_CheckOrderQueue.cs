/*
 * A program line that checks an order queue and names the program line to jump to when an order is
 * found and when none is. It extends ProgramLine with the receiver type, delivery plant, order
 * status to look for and a from/to range. Two constructors fill the same fields, one taking ints
 * that it casts to the enum types and one taking the enums directly. clone copies through the
 * typed constructor, and serialization in both directions is handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_CheckOrderQueue.
	/// </summary>
	[Serializable]
	public class DF_CheckOrderQueue : ProgramLine, ISerializable
	{
		/// <summary>
		/// Defaults used by the parameterless constructor: PEN, plant 1, INTAKE, and zero for both
		/// jump targets and for the range.
		/// </summary>
		private DF_DELIVERY_FOR checkOrderFor = DF_DELIVERY_FOR.PEN;
		private int deliveryPlantId = 1;
		private DF_ORDER_FOR checkForOrderStatus = DF_ORDER_FOR.INTAKE;
		private int gotoProgramlineForOrder = 0;
		private int gotoProgramlineForNoOrder = 0;
		private int checkFrom = 0;
		private int checkTo = 0;

		/// <summary>
		/// Inherited members keep whatever ProgramLine gives them, and this class's fields keep the
		/// defaults above.
		/// </summary>
		public DF_CheckOrderQueue()
		{
			
		}
		
		/// <summary>
		/// The type, receiver type and order status ints are cast without range checks, so a number
		/// with no named enum member is stored as it is.
		/// </summary>
		public DF_CheckOrderQueue(
			int id,
			int type,
			int stepNumber,
			int scaleId,
			int digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,
			int checkOrderFor,
			int deliveryPlantId,
			int checkForOrderStatus,
			int gotoProgramlineForOrder,
			int gotoProgramlineForNoOrder,
			int checkFrom,
			int checkTo)
		{
			// The agitator is set to STOP and 0 whatever the agitator arguments hold, so a line
			// built by either constructor never carries an agitator speed.
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;

			this.Id = id;
			this.Type = (ProgramLineType)type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.CheckOrderFor = (DF_DELIVERY_FOR)checkOrderFor;
			this.DeliveryPlantId = deliveryPlantId;
			this.CheckForOrderStatus = (DF_ORDER_FOR)checkForOrderStatus;
			this.GotoProgramlineForOrder  = gotoProgramlineForOrder;
			this.GotoProgramlineForNoOrder = gotoProgramlineForNoOrder;
			this.CheckFrom = checkFrom;
			this.CheckTo = checkTo;
		}

		/// <summary>
		/// Same assignments as the int overload but with typed values, so no casts are needed;
		/// clone uses this overload.
		/// </summary>
		public DF_CheckOrderQueue(
			int id,
			ProgramLineType type,
			int stepNumber,
			int scaleId,
			AgitatorSpeed digitalAgitatorSpeed,
			int analogAgitatorSpeed,
			int fK_ProgramProcess_Number,
			int isActive,
			DF_DELIVERY_FOR checkOrderFor,
			int deliveryPlantId,
			DF_ORDER_FOR checkForOrderStatus,
			int gotoProgramlineForOrder,
			int gotoProgramlineForNoOrder,
			int checkFrom,
			int checkTo)
		{
			this.DigitalAgitatorSpeed = AgitatorSpeed.STOP;
			this.AnalogAgitatorSpeed = 0;

			this.Id = id;
			this.Type = type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.CheckOrderFor = checkOrderFor;
			this.DeliveryPlantId = deliveryPlantId;
			this.CheckForOrderStatus = checkForOrderStatus;
			this.GotoProgramlineForOrder  = gotoProgramlineForOrder;
			this.GotoProgramlineForNoOrder = gotoProgramlineForNoOrder;
			this.CheckFrom = checkFrom;
			this.CheckTo = checkTo;
		}

		public override ProgramLine clone()
		{
			// Activity and TypeStr are not constructor parameters, so they are set afterwards, or
			// the copy would keep the values its constructor left.
			DF_CheckOrderQueue clone = new DF_CheckOrderQueue(
				Id
				, Type
				, StepNumber 
				, ScaleId 
				, DigitalAgitatorSpeed
				, AnalogAgitatorSpeed 
				, FK_ProgramProcess_Number 
				, IsActive 
				, CheckOrderFor
				, DeliveryPlantId
				, CheckForOrderStatus
				, GotoProgramlineForOrder
				, GotoProgramlineForNoOrder
				, CheckFrom
				, CheckTo
			);
			clone.Activity = this.Activity;
			clone.TypeStr = this.TypeStr;
			return clone;
		}


		#region Database elements 

		/// <summary>
		/// Each property stores its value without validation; CheckFrom and CheckTo are never
		/// compared here, so CheckFrom may be greater than CheckTo.
		/// </summary>
		public DF_DELIVERY_FOR CheckOrderFor
		{ get{return checkOrderFor;} set{checkOrderFor = value;} }

		public int DeliveryPlantId
		{ get{return deliveryPlantId;} set{deliveryPlantId = value;} }

		public DF_ORDER_FOR CheckForOrderStatus
		{ get{return checkForOrderStatus;} set{checkForOrderStatus = value;} }

		/// <summary>
		/// Jump targets are plain ints; nothing in this class checks that a program line with that
		/// value exists.
		/// </summary>
		public int GotoProgramlineForOrder
		{ get{return gotoProgramlineForOrder;} set{gotoProgramlineForOrder = value;} }

		public int GotoProgramlineForNoOrder
		{ get{return gotoProgramlineForNoOrder;} set{gotoProgramlineForNoOrder = value;} }

		public int CheckFrom
		{ get{return checkFrom;} set{checkFrom = value;} }

		public int CheckTo
		{ get{return checkTo;} set{checkTo = value;} }
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Fills the fields from info through SerializationHelper instead of running either
		/// constructor above, so the agitator reset done there is not repeated here.
		/// </summary>
		public DF_CheckOrderQueue(
			SerializationInfo info, 
			StreamingContext context)
		{ SerializationHelper.deserializeObject(info, this); }

		public void GetObjectData(
			SerializationInfo info, 
			StreamingContext context)
		{SerializationHelper.serializeObject(info, this);}

		#endregion
	}
}
