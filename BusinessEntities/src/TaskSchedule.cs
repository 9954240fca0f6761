/*
 * Holds scheduling values: three update intervals, a mixing interval, a mixing time, a tank count
 * and an agitator speed. Each value is checked on every read and write. The integers must lie in 0
 * to 59, the tank count in 0 to 31, and the speed must be a declared AgitatorSpeed member.
 * Anything else raises DataValidatingException with a per-property key. Serialization goes through
 * SerializationHelper, which writes each public property by name and later assigns each entry
 * through these same validating setters.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class TaskSchedule : ISerializable
	{
		private int updateIntervalPh = 0;
		private int updateIntervalTemperature = 0;
		private int updateIntervalWaterUsage = 0;
		private int mixingInterval = 0;
		private int mixingTime = 0;
		private int mixingTanks = 0;
		private AgitatorSpeed mixingSpeed = AgitatorSpeed.STOP;

		/// <summary>
		/// Assigns through the properties rather than the fields so each argument is range-checked;
		/// the first invalid argument throws and no object is returned.
		/// </summary>
		public TaskSchedule(
			int updateIntervalPh,
			int updateIntervalTemperature,
			int updateIntervalWaterUsage,
			int mixingInterval,
			int mixingTime,
			int mixingTanks,
			AgitatorSpeed mixingSpeed)
		{
			this.UpdateIntervalPh = updateIntervalPh;
			this.UpdateIntervalTemperature = updateIntervalTemperature;
			this.UpdateIntervalWaterUsage = updateIntervalWaterUsage;
			this.MixingInterval = mixingInterval;
			this.MixingTime = mixingTime;
			this.MixingTanks = mixingTanks;
			this.MixingSpeed = mixingSpeed;
		}

		public TaskSchedule(){}

		public int UpdateIntervalPh
		{
			get
			{
				// Both bounds are inclusive: 0 and 59 pass, while -1 or 60 throw.
				if((0 > updateIntervalPh) || (updateIntervalPh > 59))
					throw new DataValidatingException("\nUpdateIntervalPh property not between 0 and 59.",
					"TaskSchedule_UpdateIntervalPh");
				return updateIntervalPh; 
			}
			set 
			{
				if((0 > value) || (value > 59))
					throw new DataValidatingException("\nUpdateIntervalPh property not between 0 and 59. Value was " + value + ".",
					"TaskSchedule_UpdateIntervalPh");
				updateIntervalPh = value; 
			}
		}
	
		public int UpdateIntervalTemperature
		{
			get
			{
				if((0 > updateIntervalTemperature) || (updateIntervalTemperature > 59))
					throw new DataValidatingException("\nUpdateIntervalTemperature property not between 0 and 59.",
					"TaskSchedule_UpdateIntervalTemperature");
				return updateIntervalTemperature; 
			}
			set 
			{
				if((0 > value) || (value > 59))
					throw new DataValidatingException("\nUpdateIntervalTemperature property not between 0 and 59. Value was " + value + ".",
					"TaskSchedule_UpdateIntervalTemperature");
				updateIntervalTemperature = value; 
			}
		}
	
		public int UpdateIntervalWaterUsage
		{
			get
			{
				if((0 > updateIntervalWaterUsage) || (updateIntervalWaterUsage > 59))
					throw new DataValidatingException("\nUpdateIntervalWaterUsage property not between 0 and 59.",
					"TaskSchedule_UpdateIntervalWaterUsage");
				return updateIntervalWaterUsage; 
			}
			set 
			{
				if((0 > value) || (value > 59))
					throw new DataValidatingException("\nUpdateIntervalWaterUsage property not between 0 and 59. Value was " + value + ".",
					"TaskSchedule_UpdateIntervalWaterUsage");
				updateIntervalWaterUsage = value; 
			}
		}
	
		public int MixingInterval
		{
			get
			{
				if((0 > mixingInterval) || (mixingInterval > 59))
					throw new DataValidatingException("\nMixingInterval property not between 0 and 59.",
					"TaskSchedule_MixingInterval");
				return mixingInterval; 
			}
			set 
			{
				if((0 > value) || (value > 59))
					throw new DataValidatingException("\nMixingInterval property not between 0 and 59. Value was " + value + ".",
					"TaskSchedule_MixingInterval");
				mixingInterval = value; 
			}
		}
	
		public int MixingTime
		{
			get
			{
				if((0 > mixingTime) || (mixingTime > 59))
					throw new DataValidatingException("\nMixingTime property not between 0 and 59.",
					"TaskSchedule_MixingTime");
				return mixingTime; 
			}
			set 
			{
				if((0 > value) || (value > 59))
					throw new DataValidatingException("\nMixingTime property not between 0 and 59. Value was " + value + ".",
					"TaskSchedule_MixingTime");
				mixingTime = value; 
			}
		}
	
		public int MixingTanks
		{
			get
			{
				// Narrower than the interval range: 31 is accepted, 32 throws.
				if((0 > mixingTanks) || (mixingTanks > 31))
					throw new DataValidatingException("\nMixingTanks property not between 0 and 31.",
					"TaskSchedule_MixingTanks");
				return mixingTanks; 
			}
			set 
			{
				if((0 > value) || (value > 31))
					throw new DataValidatingException("\nMixingTanks property not between 0 and 31. Value was " + value + ".",
					"TaskSchedule_MixingTanks");
				mixingTanks = value; 
			}
		}
	
		public AgitatorSpeed MixingSpeed
		{
			get
			{
				// Enum.IsDefined accepts only values equal to a declared member, so a cast number
				// such as (AgitatorSpeed)99 fails unless such a member exists.
				if(!Enum.IsDefined(typeof(AgitatorSpeed), mixingSpeed))
					throw new DataValidatingException("\nMixingSpeed property not a valid enum.",
					"TaskSchedule_MixingSpeed");
				return mixingSpeed; 
			}
			set 
			{
				if(!Enum.IsDefined(typeof(AgitatorSpeed), value))
					throw new DataValidatingException("\nMixingSpeed set value not a valid enum. Value was " + value + ".",
					"TaskSchedule_MixingSpeed");
				mixingSpeed = value; 
			}
		}

		/// <summary>
		/// Reads each value through its getter and passes it to the validating constructor, so
		/// every value is checked twice. All fields are value types, so the copy shares nothing
		/// with this object.
		/// </summary>
		public TaskSchedule clone()
		{
			return new TaskSchedule(
				UpdateIntervalPh,
				UpdateIntervalTemperature,
				UpdateIntervalWaterUsage,
				MixingInterval,
				MixingTime,
				MixingTanks,
				MixingSpeed );
		}

		#region ISerializable Members

		/// <summary>
		/// SerializationHelper assigns each stored entry to the property of the same name. An
		/// out-of-range entry is only logged, which leaves it and any later entries at their field
		/// defaults.
		/// </summary>
		public TaskSchedule(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		
		/// <summary>
		/// All seven properties are written, because boxed ints and enums are never null; a getter
		/// that throws is logged and rethrown.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		#endregion
	}
}
