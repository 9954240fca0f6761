/*
 * Creates a DF_Feedhopper empty, from a flat list of values, or from serialized data. The full
 * constructor stores most values as given. Only runningAs arrives as an int and is cast to
 * FEEDHOPPER_RUNNING_AS, while isRunning is already a bool.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Constructors of the dry-feed feed hopper. RunningAs arrives as an int.
	/// </summary>
	public partial class DF_Feedhopper : ISerializable
	{
		public DF_Feedhopper()
		{
		}

		/// <summary>
		/// Takes the values in the order clone() passes them; each goes through its property.
		/// </summary>
		public DF_Feedhopper(int id, int deliveryPlantId, int discCountToZeroPoint, bool isRunning,
			DateTime lastStopped, double amountInKgPrRound, long startPulseValue, long stopPulseValue,
			long totalPulseCount, int taringLowAnalogPercent, double taringLowAnalogAmountPrRound,
			int taringHighAnalogPercent, double taringHighAnalogAmountPrRound, double amountInKgPrMin,
			int analogFeedhopperSpeedInPercent, double taringLowAnalogAmountPrMin, double taringHighAnalogAmountPrMin,
			int runningAs)
		{
			// Assignments follow the parameter order, each through its property, so a property
			// that rejects its value stops construction at that point with the later ones unset.
			Id = id;
			DeliveryPlantId = deliveryPlantId;
			DiscCountToZeroPoint = discCountToZeroPoint;
			IsRunning = isRunning;
			LastStopped = lastStopped;
			AmountInKgPrRound = amountInKgPrRound;
			StartPulseValue = startPulseValue;
			StopPulseValue = stopPulseValue;
			TotalPulseCount = totalPulseCount;
			TaringLowAnalogPercent = taringLowAnalogPercent;
			TaringLowAnalogAmountPrRound = taringLowAnalogAmountPrRound;
			TaringHighAnalogPercent = taringHighAnalogPercent;
			TaringHighAnalogAmountPrRound = taringHighAnalogAmountPrRound;
			AmountInKgPrMin = amountInKgPrMin;
			AnalogFeedhopperSpeedInPercent = analogFeedhopperSpeedInPercent;
			TaringLowAnalogAmountPrMin = taringLowAnalogAmountPrMin;
			TaringHighAnalogAmountPrMin = taringHighAnalogAmountPrMin;
			// The cast does not check the int; a number with no named member is stored as is
			// unless the RunningAs property refuses it.
			RunningAs = (FEEDHOPPER_RUNNING_AS)runningAs;
		}

		/// <summary>
		/// Fills this instance from info through SerializationHelper.deserializeObject.
		/// </summary>
		public DF_Feedhopper(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
	}
}
