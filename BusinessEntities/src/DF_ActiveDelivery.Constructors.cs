/*
 * Builds a DF_ActiveDelivery in one of three ways: empty, from a flat list of primitive values, or
 * from serialized data. The full constructor turns the ints for receiver type, stop condition and
 * delivery type into enums before storing them. It also turns the four running and open flags into
 * bools. Callers that hold raw stored numbers can therefore pass them unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Constructors of an active dry-feed delivery. Enums and flags arrive as ints.
	/// </summary>
	public partial class DF_ActiveDelivery : ISerializable
	{
		/// <summary>
		/// Leaves every property at its initial value; nothing is validated here.
		/// </summary>
		public DF_ActiveDelivery()
		{
		}

		/// <summary>
		/// Takes the values in the order clone() passes them; each goes through its property.
		/// </summary>
		public DF_ActiveDelivery(int receiverId, int deliveryPlantId, int receiverType,
			long deliveryPlantDiscCounterValueAtFeedhopperStart, long deliveryPlantDiscCounterValueAtFeedhopperStop,
			int discCountFromFeedhopperToOverflowsensor, int overflowSensorLogicId, int feedhopperId,
			int stopCondition, long primaryFeedhopperDiscCounterValueAtFeedhopperStart,
			long primaryFeedhopperDiscCounterValueAtFeedhopperStop, int feedhopperRunning,
			int receiverOutletValveOpen, int mixsiloReturnOutletOpen,
			long secondaryFeedhopperDiscCounterValueAtFeedhopperStart,
			long secondaryFeedhopperDiscCounterValueAtFeedhopperStop, double setpointInKg, int deliveryType,
			int secondaryFeedhopperId, int distanceInDiscsFromFeedhopperToReceiverOutletValve,
			double amountInDeliveryPassageAtDeliveryStartInKg, int feedStartPositionInDiscs, int logOrderId,
			int sectionsiloFeedhopperRunning, int sectionsiloReturnOutletOpen)
		{
			ReceiverId = receiverId;
			DeliveryPlantId = deliveryPlantId;
			// The int cast accepts any number, including one with no named DF_DELIVERY_FOR member;
			// only the property can reject it.
			ReceiverType = (DF_DELIVERY_FOR)receiverType;
			DeliveryPlantDiscCounterValueAtFeedhopperStart = deliveryPlantDiscCounterValueAtFeedhopperStart;
			DeliveryPlantDiscCounterValueAtFeedhopperStop = deliveryPlantDiscCounterValueAtFeedhopperStop;
			DiscCountFromFeedhopperToOverflowsensor = discCountFromFeedhopperToOverflowsensor;
			OverflowSensorLogicId = overflowSensorLogicId;
			FeedhopperId = feedhopperId;
			StopCondition = (DF_STOP_CONDITION)stopCondition;
			PrimaryFeedhopperDiscCounterValueAtFeedhopperStart = primaryFeedhopperDiscCounterValueAtFeedhopperStart;
			PrimaryFeedhopperDiscCounterValueAtFeedhopperStop = primaryFeedhopperDiscCounterValueAtFeedhopperStop;
			// Convert.ToBoolean maps 0 to false and every other int to true, so 1, 2 and -1 all
			// give a running feed hopper.
			FeedhopperRunning = Convert.ToBoolean(feedhopperRunning);
			ReceiverOutletValveOpen = Convert.ToBoolean(receiverOutletValveOpen);
			MixsiloReturnOutletOpen = Convert.ToBoolean(mixsiloReturnOutletOpen);
			SecondaryFeedhopperDiscCounterValueAtFeedhopperStart = secondaryFeedhopperDiscCounterValueAtFeedhopperStart;
			SecondaryFeedhopperDiscCounterValueAtFeedhopperStop = secondaryFeedhopperDiscCounterValueAtFeedhopperStop;
			SetpointInKg = setpointInKg;
			DeliveryType = (DF_MIXTYPE)deliveryType;
			SecondaryFeedhopperId = secondaryFeedhopperId;
			DistanceInDiscsFromFeedhopperToReceiverOutletValve = distanceInDiscsFromFeedhopperToReceiverOutletValve;
			AmountInDeliveryPassageAtDeliveryStartInKg = amountInDeliveryPassageAtDeliveryStartInKg;
			FeedStartPositionInDiscs = feedStartPositionInDiscs;
			LogOrderId = logOrderId;
			SectionsiloFeedhopperRunning = Convert.ToBoolean(sectionsiloFeedhopperRunning);
			SectionsiloReturnOutletOpen = Convert.ToBoolean(sectionsiloReturnOutletOpen);
		}

		/// <summary>
		/// Used by the runtime when deserializing: SerializationHelper.deserializeObject reads the
		/// stored values from info and writes them into this new instance, and no other constructor
		/// of this class runs first.
		/// </summary>
		public DF_ActiveDelivery(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
	}
}
