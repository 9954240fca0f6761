/*
 * Gives the multiphase strategy program line an empty constructor, a full constructor and a
 * serialization constructor. The full constructor follows the same order as Strategy's but has no
 * IntakeDistNo, Mix or IntakeMix parameter. StrategyFromPenNo is therefore followed directly by
 * StrategyToPenNo.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Constructors of the multiphase strategy step.
	/// </summary>
	public partial class StrategyMultiphase
	{
		public StrategyMultiphase()
		{
		}

		/// <summary>
		/// Takes the values in the order clone() passes them; each goes through its property.
		/// </summary>
		public StrategyMultiphase(int id, ProgramLineType type, int stepNumber, int scaleId,
			AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive,
			int maxDistInPercentOfDailyQuan, int portionQuanInPercentOfDailyQuan, int strategyFromPenNo,
			int strategyToPenNo, DateTime timeOfLastIntake, int smallestDistQuanInKgForStartUp,
			int maxWaitTimeInMinBeforeDist, int strategyPeriodEnd, int intakeNecessary, int directDistribution,
			int pausePeriod)
		{
			// Values are assigned in parameter order through the properties, so a property that
			// throws leaves the later ones unset.
			Id = id;
			Type = type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			DigitalAgitatorSpeed = digitalAgitatorSpeed;
			AnalogAgitatorSpeed = analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			MaxDistInPercentOfDailyQuan = maxDistInPercentOfDailyQuan;
			PortionQuanInPercentOfDailyQuan = portionQuanInPercentOfDailyQuan;
			StrategyFromPenNo = strategyFromPenNo;
			StrategyToPenNo = strategyToPenNo;
			TimeOfLastIntake = timeOfLastIntake;
			SmallestDistQuanInKgForStartUp = smallestDistQuanInKgForStartUp;
			MaxWaitTimeInMinBeforeDist = maxWaitTimeInMinBeforeDist;
			StrategyPeriodEnd = strategyPeriodEnd;
			IntakeNecessary = intakeNecessary;
			DirectDistribution = directDistribution;
			PausePeriod = pausePeriod;
		}

		/// <summary>
		/// Restores the object from info with SerializationHelper.deserializeObject.
		/// </summary>
		public StrategyMultiphase(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
	}
}
