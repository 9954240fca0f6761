/*
 * Holds one feedhopper's setup and running state: its plant, running flag, last stop time, pulse
 * counter values, and two taring points. The taring points relate analog speed in percent to
 * kilograms per round and per minute. getCalculatedAmountPrRound and getCalculatedAmountPrMin draw
 * a straight line through the low and high points and read the amount at a given speed, throwing
 * SetupErrorException when the high point is not set. clone copies through the positional
 * constructor, UniqueKey joins id and plant id, and serialization goes through
 * SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_Feedhopper.
	/// </summary>
	[Serializable]
	public partial class DF_Feedhopper
	{
		/// <summary>
		/// No initializers, so before a constructor fills them the fields are zero, false,
		/// DateTime.MinValue or the enum value 0.
		/// </summary>
		int id;
		int deliveryPlantId;
		int discCountToZeroPoint;
		bool isRunning;
		DateTime lastStopped;
		double amountInKgPrRound;
		long startPulseValue ;
		long stopPulseValue ;
		long totalPulseCount ;
		/// <summary>
		/// Taring points: a low and a high analog percent, each with kilograms per round and per
		/// minute; both calculations below build their line from these pairs.
		/// </summary>
		int taringLowAnalogPercent;
		double taringLowAnalogAmountPrRound;
		double taringLowAnalogAmountPrMin;
		int taringHighAnalogPercent;
		double taringHighAnalogAmountPrRound;
		double taringHighAnalogAmountPrMin;
		double amountInKgPrMin;
		int analogFeedhopperSpeedInPercent ;
		FEEDHOPPER_RUNNING_AS runningAs;
		
		[NonSerialized] public IList m_list;


		public int Id{get{return id;} set{id = value;}}
		public int DeliveryPlantId{get{return deliveryPlantId;} set{deliveryPlantId = value;}}
		public int DiscCountToZeroPoint{get{return discCountToZeroPoint;} set{discCountToZeroPoint = value;}}
		public bool IsRunning{get{return isRunning;} set{isRunning = value;}}
		public DateTime LastStopped{get{return lastStopped;} set{lastStopped = value;}}
		public double AmountInKgPrRound{get{return amountInKgPrRound;} set{amountInKgPrRound = value;}}
		public long StartPulseValue{get{return startPulseValue;} set{startPulseValue=value;}}
		public long StopPulseValue{get{return stopPulseValue;} set{stopPulseValue=value;}}
		public long TotalPulseCount{get{return totalPulseCount;} set{totalPulseCount=value;}}
		public int TaringLowAnalogPercent{get{return taringLowAnalogPercent;} set{taringLowAnalogPercent = value;}}
		public double TaringLowAnalogAmountPrRound{get{return taringLowAnalogAmountPrRound;} set{taringLowAnalogAmountPrRound = value;}}
		public int TaringHighAnalogPercent{get{return taringHighAnalogPercent;} set{taringHighAnalogPercent = value;}}
		public double TaringHighAnalogAmountPrRound{get{return taringHighAnalogAmountPrRound;} set{taringHighAnalogAmountPrRound = value;}}
		public double AmountInKgPrMin{get{return amountInKgPrMin;} set{amountInKgPrMin = value;}}
		public int AnalogFeedhopperSpeedInPercent{get{return analogFeedhopperSpeedInPercent;} set{analogFeedhopperSpeedInPercent = value;}}
		public double TaringLowAnalogAmountPrMin { get { return taringLowAnalogAmountPrMin; } set { taringLowAnalogAmountPrMin = value; } }
		public double TaringHighAnalogAmountPrMin { get { return taringHighAnalogAmountPrMin; } set { taringHighAnalogAmountPrMin = value; } }
		public FEEDHOPPER_RUNNING_AS RunningAs { get { return runningAs; } set { runningAs = value; } }


		public DF_Feedhopper clone()
		{
			// Arguments are positional: the per-minute taring amounts come after
			// AnalogFeedhopperSpeedInPercent, not next to their per-round partners, and RunningAs
			// goes in as an int.
			return new DF_Feedhopper(
				Id
				,DeliveryPlantId
				,DiscCountToZeroPoint
				,IsRunning
				,LastStopped
				,AmountInKgPrRound
				,StartPulseValue
				,StopPulseValue
				,TotalPulseCount
				,TaringLowAnalogPercent
				,TaringLowAnalogAmountPrRound
				,TaringHighAnalogPercent
				,TaringHighAnalogAmountPrRound
				,AmountInKgPrMin
				,AnalogFeedhopperSpeedInPercent
				,TaringLowAnalogAmountPrMin
				,TaringHighAnalogAmountPrMin
				,(int)RunningAs
				);
		}
		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{SerializationHelper.serializeObject(info, this);}

		#endregion

		/// <summary>
		/// Always rebuilt from id and DeliveryPlantId, so id 2 on plant 1 gives "2-1"; the setter
		/// does nothing, so assigning the key has no effect.
		/// </summary>
		public string UniqueKey
		{
			get {return id+"-"+DeliveryPlantId;}
			set {}
		}

		public double getCalculatedAmountPrRound(int feedhopperSpeedInPercent)
		{
			try
			{
				// Tared here means a high percent and a high per-round amount above zero; the low
				// point is not checked, so a low point left at 0 % and 0 kg gives a line through
				// the origin.
				if(taringHighAnalogPercent > 0 && taringHighAnalogAmountPrRound > 0)
				{
					// Example: low 20 % at 1.0 kg and high 80 % at 4.0 kg give factor 3.0 / 60 =
					// 0.05 and offset 4.0 − 0.05 × 80 = 0, so 50 % gives 2.5 kg. Equal low and
					// high percents make the int divisor 0, which in double division gives
					// infinity or NaN, not an exception.
					double factor = (TaringHighAnalogAmountPrRound - TaringLowAnalogAmountPrRound)/
						(TaringHighAnalogPercent - TaringLowAnalogPercent);
					double offset = TaringHighAnalogAmountPrRound - (factor * TaringHighAnalogPercent);
					// Speeds outside the taring range follow the same line, so a negative offset
					// can give a negative amount at low speeds.
					double result = factor * feedhopperSpeedInPercent + offset;
					return result;
				}
				else
					throw new SetupErrorException("Feedhopper with id "+Id+". Taring not done.",
						HARD_ALARM_DESCRIPTION_ENUM.FEEDHOPPER);
			}
			catch(Exception e)
			{
				// Logs the message and stack trace to the console, then rethrows with throw; so
				// the caller gets the original exception and stack trace.
				Console.WriteLine(e.Message + "\n" + e.StackTrace);
				throw;
			}
		}

		public double getCalculatedAmountPrMin(int feedhopperSpeedInPercent)
		{
			try
			{
				// Tared status is judged by the per-round high point here as well; the per-minute
				// taring values themselves are not checked.
				if(taringHighAnalogPercent > 0 && taringHighAnalogAmountPrRound > 0)
				{
					// Example: low 20 % at 30 kg/min and high 80 % at 90 kg/min give factor 60 /
					// 60 = 1.0 and offset 90 − 80 = 10, so 50 % gives 60 kg/min.
					double factor = (TaringHighAnalogAmountPrMin - TaringLowAnalogAmountPrMin)/
						(TaringHighAnalogPercent - TaringLowAnalogPercent);
					double offset = TaringHighAnalogAmountPrMin - (factor * TaringHighAnalogPercent);
					double result = factor * feedhopperSpeedInPercent + offset;
					return result;
				}
				else
					throw new SetupErrorException(
						"Feedhopper with id " + Id + ". Taring not done.",
						HARD_ALARM_DESCRIPTION_ENUM.FEEDHOPPER);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message + "\n" + e.StackTrace);
				throw;
			}
		}

		/// <summary>
		/// When set, m_list must be a DF_FeedhopperList_Adv, or the cast throws
		/// InvalidCastException; after deserialization it is null and nothing is sent.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e) 
			{if(m_list != null) ((DF_FeedhopperList_Adv)m_list).InvokeOnListChanged(e);}
	}
}
