/*
 * Adds the SimpleCheck flag and three constructors to the strategy program line. The full
 * constructor takes its values in one flat list, with DigitalAgitatorSpeed and IntakeMix already
 * as enums and the rest as ints or a DateTime. It stores each value through its property.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Constructors and the SimpleCheck flag of the strategy step.
	/// </summary>
	public partial class Strategy
	{
		/// <summary>
		/// SimpleCheck is not among the full constructor's parameters, so any instance built
		/// through it has SimpleCheck false until it is assigned afterwards.
		/// </summary>
		private bool simpleCheck = false;
		public bool SimpleCheck { get { return simpleCheck; } set { simpleCheck = value; } }

		public Strategy()
		{
		}

		/// <summary>
		/// Takes the values in the order clone() passes them; each goes through its property.
		/// </summary>
		public Strategy(int id, ProgramLineType type, int stepNumber, int scaleId,
			AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive,
			int maxDistInPercentOfDailyQuan, int portionQuanInPercentOfDailyQuan, int intakeDistNo,
			int strategyFromPenNo, int mix, int strategyToPenNo, DateTime timeOfLastIntake,
			int smallestDistQuanInKgForStartUp, int maxWaitTimeInMinBeforeDist, int strategyPeriodEnd,
			int intakeNecessary, int directDistribution, int pausePeriod, INTAKE_MIX intakeMix)
		{
			Id = id;
			Type = type;
			StepNumber = stepNumber;
			ScaleId = scaleId;
			// Both agitator speeds are stored; this constructor does not choose between the
			// digital one and the analog one.
			DigitalAgitatorSpeed = digitalAgitatorSpeed;
			AnalogAgitatorSpeed = analogAgitatorSpeed;
			FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			IsActive = isActive;
			MaxDistInPercentOfDailyQuan = maxDistInPercentOfDailyQuan;
			PortionQuanInPercentOfDailyQuan = portionQuanInPercentOfDailyQuan;
			IntakeDistNo = intakeDistNo;
			StrategyFromPenNo = strategyFromPenNo;
			Mix = mix;
			StrategyToPenNo = strategyToPenNo;
			TimeOfLastIntake = timeOfLastIntake;
			SmallestDistQuanInKgForStartUp = smallestDistQuanInKgForStartUp;
			MaxWaitTimeInMinBeforeDist = maxWaitTimeInMinBeforeDist;
			StrategyPeriodEnd = strategyPeriodEnd;
			IntakeNecessary = intakeNecessary;
			DirectDistribution = directDistribution;
			PausePeriod = pausePeriod;
			IntakeMix = intakeMix;
		}

		/// <summary>
		/// Restores the object through SerializationHelper.deserializeObject; simpleCheck already
		/// holds its initializer value before that call runs.
		/// </summary>
		public Strategy(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
	}
}
