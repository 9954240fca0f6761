/*
 * Holds the running state of one delivery as a serializable record. It names the receiver,
 * delivery plant and primary and secondary feedhoppers taking part, and keeps counter readings
 * taken at feedhopper start and stop. It also holds the running and open flags of hoppers, valves
 * and return outlets, and the setpoint, pulled, delivered and return amounts in kilograms. Every
 * value sits in a private field behind a plain get/set property with no checks, so callers keep
 * the fields consistent with each other. clone builds a copy through the class's long positional
 * constructor and then sets the values that constructor does not take. Field data goes through
 * SerializationHelper, and change events go to the owning list held in m_list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_ActiveDelivery.
	/// </summary>
	[Serializable]
	public partial class DF_ActiveDelivery
	{
		/// <summary>
		/// Fields without an initializer start at zero, false or the enum value 0 until a
		/// constructor or setter fills them.
		/// </summary>
		private int receiverId;
		private int deliveryPlantId;
		private int feedhopperId;
		private DF_DELIVERY_FOR receiverType;
		/// <summary>
		/// Counter readings are held as long, unlike the int distances and positions in discs
		/// below, so a stored reading is never narrowed to int.
		/// </summary>
		private long deliveryPlantDiscCounterValueAtFeedhopperStart;
		private long deliveryPlantDiscCounterValueAtFeedhopperStop;
		private int discCountFromFeedhopperToOverflowsensor;
		private int overflowSensorLogicId;
		private DF_STOP_CONDITION stopCondition;
		private long primaryFeedhopperDiscCounterValueAtFeedhopperStart;
		private long primaryFeedhopperDiscCounterValueAtFeedhopperStop;
		private bool feedhopperRunning;
		private bool receiverOutletValveOpen;
		private bool mixsiloReturnOutletOpen;
		private long secondaryFeedhopperDiscCounterValueAtFeedhopperStart;
		private long secondaryFeedhopperDiscCounterValueAtFeedhopperStop;

		/// <summary>
		/// Amounts are doubles in kilograms; nothing in this class compares the setpoint with the
		/// pulled, delivered or return amounts.
		/// </summary>
		private double setpointInKg;
		private DF_MIXTYPE deliveryType;
		private int secondaryFeedhopperId;
		private int distanceInDiscsFromFeedhopperToReceiverOutletValve;
		private double amountInDeliveryPassageAtDeliveryStartInKg;
		private int feedStartPositionInDiscs;
		private int logOrderId;
		/// <summary>
		/// These explicit initializers give the same values C# would give by default; only the
		/// start time below differs from its default.
		/// </summary>
		private bool sectionsiloFeedhopperRunning = false;
		private bool sectionsiloReturnOutletOpen = false;
		private double amountPulledFromPrimaryMixsiloInKg;
		private double amountPulledFromSecondaryMixsiloInKg;
		private double amountDeliveredToReceiverInKg;
		private double returnAmountSetpoint = 0.0;
		private double returnAmountActual = 0.0;
		/// <summary>
		/// Local clock time read when the instance is constructed, so it follows the machine's time
		/// zone and clock, and each new object carries its own creation time until the setter
		/// replaces it.
		/// </summary>
		private DateTime sectionsiloFeedhopperStartTime = DateTime.Now;
		private int emptySectionsiloSetpointTimeInSec=0;
		private int emptySectionsiloActualTimeInSec=0;

		/// <summary>
		/// Not serialized, so it is null after deserialization, and InvokeListChanged then does
		/// nothing until something assigns it.
		/// </summary>
		[NonSerialized] public IList m_list;
		
		/// <summary>
		/// Setters only store the value; none of them calls InvokeListChanged, so changing a
		/// property sends no list-change event by itself.
		/// </summary>
		public int DeliveryPlantId { get { return deliveryPlantId; } set { deliveryPlantId = value; } }
		public int ReceiverId { get { return receiverId; } set { receiverId = value; } }
		public int FeedhopperId { get { return feedhopperId; } set { feedhopperId = value; } }
		public DF_DELIVERY_FOR ReceiverType { get { return receiverType; } set { receiverType = value; } }
		public long DeliveryPlantDiscCounterValueAtFeedhopperStart { get { return deliveryPlantDiscCounterValueAtFeedhopperStart; } set { deliveryPlantDiscCounterValueAtFeedhopperStart = value; } }
		public long DeliveryPlantDiscCounterValueAtFeedhopperStop { get { return deliveryPlantDiscCounterValueAtFeedhopperStop; } set { deliveryPlantDiscCounterValueAtFeedhopperStop = value; } }
		public int DiscCountFromFeedhopperToOverflowsensor { get { return discCountFromFeedhopperToOverflowsensor; } set { discCountFromFeedhopperToOverflowsensor = value; } }
		public int OverflowSensorLogicId { get { return overflowSensorLogicId; } set { overflowSensorLogicId = value; } }
		public DF_STOP_CONDITION StopCondition { get { return stopCondition; } set { stopCondition = value; } }
		public long PrimaryFeedhopperDiscCounterValueAtFeedhopperStart { get { return primaryFeedhopperDiscCounterValueAtFeedhopperStart; } set { primaryFeedhopperDiscCounterValueAtFeedhopperStart = value; } }
		public long PrimaryFeedhopperDiscCounterValueAtFeedhopperStop { get { return primaryFeedhopperDiscCounterValueAtFeedhopperStop; } set { primaryFeedhopperDiscCounterValueAtFeedhopperStop = value; } }
		public bool FeedhopperRunning { get { return feedhopperRunning; } set { feedhopperRunning = value; } }
		public bool ReceiverOutletValveOpen { get { return receiverOutletValveOpen; } set { receiverOutletValveOpen = value; } }
		public bool MixsiloReturnOutletOpen { get { return mixsiloReturnOutletOpen; } set { mixsiloReturnOutletOpen = value; } }
		public long SecondaryFeedhopperDiscCounterValueAtFeedhopperStart { get { return secondaryFeedhopperDiscCounterValueAtFeedhopperStart; } set { secondaryFeedhopperDiscCounterValueAtFeedhopperStart = value; } }
		public long SecondaryFeedhopperDiscCounterValueAtFeedhopperStop { get { return secondaryFeedhopperDiscCounterValueAtFeedhopperStop; } set { secondaryFeedhopperDiscCounterValueAtFeedhopperStop = value; } }
		public double SetpointInKg { get { return setpointInKg; } set { setpointInKg = value; } }
		public DF_MIXTYPE DeliveryType { get { return deliveryType; } set { deliveryType = value; } }
		public int SecondaryFeedhopperId { get { return secondaryFeedhopperId; } set { secondaryFeedhopperId = value; } }
		public int DistanceInDiscsFromFeedhopperToReceiverOutletValve { get { return distanceInDiscsFromFeedhopperToReceiverOutletValve; } set { distanceInDiscsFromFeedhopperToReceiverOutletValve = value; } }
		
		public int LogOrderId { get { return logOrderId; } set { logOrderId = value; } }

		public double AmountPulledFromPrimaryMixsiloInKg { get { return amountPulledFromPrimaryMixsiloInKg; } set { amountPulledFromPrimaryMixsiloInKg = value; } }
		public double AmountPulledFromSecondaryMixsiloInKg { get { return amountPulledFromSecondaryMixsiloInKg; } set { amountPulledFromSecondaryMixsiloInKg = value; } }
		public double AmountDeliveredToReceiverInKg { get { return amountDeliveredToReceiverInKg; } set { amountDeliveredToReceiverInKg = value; } }

		public double AmountInDeliveryPassageAtDeliveryStartInKg { get { return amountInDeliveryPassageAtDeliveryStartInKg; } set { amountInDeliveryPassageAtDeliveryStartInKg = value; } }

		public int FeedStartPositionInDiscs { get { return feedStartPositionInDiscs; } set { feedStartPositionInDiscs = value; } }

        public double ReturnAmountSetpoint { get { return returnAmountSetpoint; } set { returnAmountSetpoint = value; } }
        public double ReturnAmountActual { get { return returnAmountActual; } set { returnAmountActual = value; } }

		public bool SectionsiloFeedhopperRunning { get { return sectionsiloFeedhopperRunning; } set { sectionsiloFeedhopperRunning = value; } }
		public bool SectionsiloReturnOutletOpen { get { return sectionsiloReturnOutletOpen; } set { sectionsiloReturnOutletOpen = value; } }
		public DateTime SectionsiloFeedhopperStartTime { get { return sectionsiloFeedhopperStartTime; } set { sectionsiloFeedhopperStartTime = value; } }
        public int EmptySectionsiloSetpointTimeInSec { get { return emptySectionsiloSetpointTimeInSec; } set { emptySectionsiloSetpointTimeInSec = value; } }
		public int EmptySectionsiloActualTimeInSec { get { return emptySectionsiloActualTimeInSec; } set { emptySectionsiloActualTimeInSec = value; } }

		#region ISerializable Members

		/// <summary>
		/// Writes the object through the shared helper; the matching deserializing constructor is in
		/// DF_ActiveDelivery.Constructors.cs.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{SerializationHelper.serializeObject(info, this);}

		#endregion ISerializable Members

		/// <summary>
		/// Copies field by field; the passage amount at start is passed, and the pulled, delivered
		/// and return amounts are copied after construction.
		/// </summary>
		public DF_ActiveDelivery clone()
		{
			// Arguments are positional and must follow the constructor's parameter order, which is
			// not the field order: FeedhopperId is passed after OverflowSensorLogicId, and
			// logOrderId is read from the field directly. Enums go in as their int values and
			// bools through Convert.ToInt32, which gives 1 for true and 0 for false, because the
			// constructor takes ints for these.
			DF_ActiveDelivery ret = new DF_ActiveDelivery(
				ReceiverId
				,DeliveryPlantId
				,(int)ReceiverType
				,DeliveryPlantDiscCounterValueAtFeedhopperStart
				,DeliveryPlantDiscCounterValueAtFeedhopperStop
				,DiscCountFromFeedhopperToOverflowsensor
				,OverflowSensorLogicId
				,FeedhopperId
				,(int)StopCondition
				,PrimaryFeedhopperDiscCounterValueAtFeedhopperStart
				,PrimaryFeedhopperDiscCounterValueAtFeedhopperStop
				,Convert.ToInt32(FeedhopperRunning)
				,Convert.ToInt32(ReceiverOutletValveOpen)
				,Convert.ToInt32(MixsiloReturnOutletOpen)
				,SecondaryFeedhopperDiscCounterValueAtFeedhopperStart
				,SecondaryFeedhopperDiscCounterValueAtFeedhopperStop
				,SetpointInKg
				,(int)DeliveryType
				,SecondaryFeedhopperId
				,DistanceInDiscsFromFeedhopperToReceiverOutletValve
				,AmountInDeliveryPassageAtDeliveryStartInKg
				,FeedStartPositionInDiscs
				,this.logOrderId
				,Convert.ToInt32(this.sectionsiloFeedhopperRunning)
				,Convert.ToInt32(this.sectionsiloReturnOutletOpen));
			// These are not constructor arguments and must be copied after construction, or
			// the copy falls back to zero times and amounts and a start time of the moment it was built.
			ret.AmountPulledFromPrimaryMixsiloInKg=this.AmountPulledFromPrimaryMixsiloInKg;
			ret.AmountPulledFromSecondaryMixsiloInKg=this.AmountPulledFromSecondaryMixsiloInKg;
			ret.AmountDeliveredToReceiverInKg=this.AmountDeliveredToReceiverInKg;
			ret.ReturnAmountSetpoint=this.ReturnAmountSetpoint;
			ret.ReturnAmountActual=this.ReturnAmountActual;
			ret.EmptySectionsiloActualTimeInSec=this.EmptySectionsiloActualTimeInSec;
			ret.EmptySectionsiloSetpointTimeInSec=this.EmptySectionsiloSetpointTimeInSec;
			ret.SectionsiloFeedhopperStartTime=this.SectionsiloFeedhopperStartTime;

			return ret;
		}
		/// <summary>
		/// Forwards the event only when m_list is set, and m_list must then be a
		/// DF_ActiveDelivery_Adv, since any other IList makes the cast throw InvalidCastException.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e) 
		{if(m_list != null) ((DF_ActiveDelivery_Adv)m_list).InvokeOnListChanged(e);}
	}
}
