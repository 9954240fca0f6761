/*
 * Carries one status report about a program step on a scale between nodes as a serializable
 * object. It holds step and scale identifiers, weights and set points, pipe, mix, silo and
 * satellite-tank details, and a large set of independent equipment-active flags. Many numeric
 * fields start at -1, and some at 0, so that a receiver can tell a field the sender never filled
 * from a real reading. Each field is exposed through a plain get/set property. The two double
 * properties round on read. Serialization passes both directions to SerializationHelper, so the
 * deserialization constructor and GetObjectData must stay paired.
 */
using System;
using System.Collections;
using System.Text;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// This class is a possible object from ScaleEventDispatcher (DispatcherEntity c#DLL)  
	/// dispatchEventReply (T4)method.
	/// This class is delivered from any PCnodes that have developed an such class
	/// when a dispatchEventReply method is called after an operation on an selected scale.
	/// </summary>
	[Serializable]
	public class OperationMessage : ISerializable
	{
		#region private_members
		/// <summary>
		/// The value -1 means not set. A message built with the parameterless constructor keeps -1
		/// here until the sender assigns a value.
		/// </summary>
		int programProcessNo = -1;
		int stepNo = -1;
		int scaleId = -1;
		int setPoint = -1;
		int actual = -1;
		int startValue = -1;
		int pipeId = -1;
		int mixId = -1;
		int recirculationState = -1;
		int recirculationLoss = -1;
		int activationMethod = -1;
		int componentId = -1;
		int alternativeComponentId = -1;
		/// <summary>
		/// The full value is stored, but ComponentStock rounds it to 4 decimals when read. The -1
		/// default reads back unchanged as -1.
		/// </summary>
		double componentStock = -1;
		bool usingAlternative = false;
		/// <summary>
		/// Kept at full precision. Only the AfterFlowAmount getter rounds it.
		/// </summary>
		double afterFlowAmount = -1; //Valve in percent                                                   
		/// <summary>
		/// Until it is assigned, this holds DateTime.MinValue, the default for a struct field.
		/// </summary>
		DateTime programLineStartTime;
		/// <summary>
		/// Without assignment, this and the next field hold their enum's zero value. That may or
		/// may not be a meaningful status.
		/// </summary>
		ProgramLineType theProgramLineType;
		PROGRAMLINE_STATUS_MESSAGE programLineStatusMessage;

		/// <summary>
		/// Null until set. ToString prints the word null for it instead of failing.
		/// </summary>
		string componentText;
		string alternativeComponentText;
		int remotePcId = -1; //-1 if error
		int buffertankId = -1; //-1 if error
		AgitatorSpeed digitalAgitatorSpeed;

		int fromPen = -1; //-1 if error
		int toPen = -1; //-1 if error
		int referenceNo = -1; //-1 if error

		double maxInSilo = -1;//-1 if error

		int satelliteTankId = -1; //-1 if error
		int maxInSatelliteTank = -1; //-1 if error
		double satelliteTankActualContentKg = -1;
		int penId = -1; //-1 if error

		int expectedAfterflow = -1; //-1 if error

		int changeInPercent = 0; //0 if error = no reduce!

		int sectionId = 0; //0 if error 

		/// <summary>
		/// Only a stored flag. No code in this class sets it when any of the equipment-active flags
		/// below change; the sender must keep it in step.
		/// </summary>
		bool activeEquipmentChanged = false;

		int mixId1 = -1; //-1 if error
		int mixId2 = -1; //-1 if error

		int transferLoss = -1; //-1 if error

		int secondaryPipeId = -1; //-1 if error

		int secondaryRecirculationLoss = -1; //-1 if error

		//Backward compability
		int secondarySetPoint = -1; //-1 if error
		int secondaryActual = -1; //-1 if error
		int secondaryExpectedAfterflow = -1; //-1 if error
		/// <summary>
		/// Both enum fields default to the enum's zero value because they have no initializer.
		/// </summary>
		FEEDINGVALVE_STATUS feedingValveStatus;
		FEED_DISTRIBUTION_STATE feedDistributionEquipmentStatus;
		int siloId = 0; //0 if error
		int procentMix1 = 0; //0 if error
		int procentMix2 = 0; //0 if error

		#region Active equipment
		/// <summary>
		/// Every flag in this region starts false and is set independently. Nothing here keeps them
		/// consistent with each other, such as primary versus secondary equipment.
		/// </summary>
		bool agitatorScale1Active = false;
		bool agitatorScale2Active = false;
		bool agitatorScale3Active = false;
		bool agitatorScale4Active = false;
		bool agitatorScale5Active = false;

		bool shutOffValveActive = false;
		bool feedPumpActive = false;
		bool secondaryFeedPumpActive = false;
		bool bypassValveActive = false;
		bool feedPumpBypassValveActive = false;
		bool secondaryFeedPumpBypassValveActive = false;
		bool safetyValveActive = false;
		bool mixingtankValveActive = false;
		bool secondaryMixingtankValveActive = false;
		bool recirculationValveOverMixingtankActive = false;
		bool throttleValveActive = false;
		bool secondaryThrottleValveActive = false;
		bool recirculationValveOverSecondaryMixingtankActive = false;
		bool centralFlowValveMix1Active = false;
		bool decentralFlowValveMix1Active = false;
		bool centralRecirculationValveMix1Active = false;
		bool decentralRecirculationValveMix1Active = false;
		bool secondaryCentralFlowValveMix1Active = false;
		bool secondaryDecentralFlowValveMix1Active = false;
		bool secondaryCentralRecirculationValveMix1Active = false;
		bool secondaryDecentralRecirculationValveMix1Active = false;
		bool centralFlowValveMix2Active = false;
		bool decentralFlowValveMix2Active = false;
		bool centralRecirculationValveMix2Active = false;
		bool decentralRecirculationValveMix2Active = false;
		bool feedingValveActive = false;
		bool secondaryFeedingValveActive = false;
		bool millActive = false;
		bool lightOnPipeActive = false;
		bool lmScaleRinseValveActive = false;
		bool lmTankRinseValveActive = false;
		bool lmScaleDrainValveActive = false;
		bool lmTankPumpActive = false;
		bool lmValveOverRemoteScale = false;
		bool primaryComponentSiloActive = false;
		bool secondaryComponentSiloActive = false;
		bool primaryComponentIntakeValveActive = false;
		bool secondaryComponentIntakeValveActive = false;
		bool intakeTankActive = false;
		bool intakeTankPumpActive = false;
		bool intakeTankFlowActive = false;
		bool intakeTankRecirculationActive = false;
		bool satelliteTankActive = false;
		bool satelliteTankFlowActive = false;
		bool satelliteTankRecirculationActive = false;

		#endregion

		#region Silo Fields
		/// <summary>
		/// This silo group uses 0 as its starting value rather than the -1 used above. For these
		/// fields, 0 is the value a receiver sees when the sender left them untouched.
		/// </summary>
		double actualContentKg = 0;
		int maxLimit = 0;
		int minLimit = 0;
		int alarmLimit = 0;
		/// <summary>
		/// Set to NONE explicitly, so an unfilled message reports no container type rather than the
		/// enum's zero value.
		/// </summary>
		CONTAINERTYPE containerType = CONTAINERTYPE.NONE;
		int pcid = 0;
		int containerNumber = 0;
		int siloActual = 0;
		int siloSetpoint = 0;
		#endregion

		/// <summary>
		/// Created with each instance, so MPViewDeliveryAL is not null unless a caller assigns
		/// null. The ArrayList is untyped, so readers must cast each element.
		/// </summary>
		ArrayList viewDeliveryAL = new ArrayList();

		#endregion

		#region public_attributes
		/// <summary>
		/// These silo properties store and return their values as given, with no range check
		/// against MinLimit, MaxLimit or AlarmLimit.
		/// </summary>
		public int SiloSetpoint { get => siloSetpoint; set => siloSetpoint = value; }
		public int SiloActual { get => siloActual; set => siloActual = value; }
		public double ActualContentKg { get => actualContentKg; set => actualContentKg = value; }
		public int MaxLimit { get => maxLimit; set => maxLimit = value; }
		public int MinLimit { get => minLimit; set => minLimit = value; }
		public int AlarmLimit { get => alarmLimit; set => alarmLimit = value; }
		public CONTAINERTYPE ContainerType { get => containerType; set => containerType = value; }
		public int Pcid { get => pcid; set => pcid = value; }
		public int ContainerNumber { get => containerNumber; set => containerNumber = value; }

		public bool IntakeTankActive { get => intakeTankActive; set => intakeTankActive = value; }
		public bool IntakeTankPumpActive { get => intakeTankPumpActive; set => intakeTankPumpActive = value; }
		public bool IntakeTankFlowActive { get => intakeTankFlowActive; set => intakeTankFlowActive = value; }
		public bool IntakeTankRecirculationActive { get => intakeTankRecirculationActive; set => intakeTankRecirculationActive = value; }
		public bool SatelliteTankActive { get => satelliteTankActive; set => satelliteTankActive = value; }
		public bool SatelliteTankFlowActive { get => satelliteTankFlowActive; set => satelliteTankFlowActive = value; }
		public bool SatelliteTankRecirculationActive { get => satelliteTankRecirculationActive; set => satelliteTankRecirculationActive = value; }
		public int FromPen { get => fromPen; set => fromPen = value; }
		public int ToPen { get => toPen; set => toPen = value; }
		public double MaxInSilo { get => maxInSilo; set => maxInSilo = value; }
		public FEEDINGVALVE_STATUS FeedingValveStatus { get => feedingValveStatus; set => feedingValveStatus = value; }
		/// <summary>
		/// Math.Round with 4 digits is applied on every read. For example, a stored 12.3456789
		/// reads back as 12.3457. The setter stores the raw value, so repeated reads never
		/// accumulate rounding.
		/// </summary>
		public double AfterFlowAmount { get => Math.Round(afterFlowAmount, 4); set => afterFlowAmount = value; }
		public bool UsingAlternative { get => usingAlternative; set => usingAlternative = value; }
		public int AlternativeComponentId { get => alternativeComponentId; set => alternativeComponentId = value; }
		public string ComponentText { get => componentText; set => componentText = value; }
		public string AlternativeComponentText { get => alternativeComponentText; set => alternativeComponentText = value; }
		/// <summary>
		/// Rounds to 4 decimals on read in the same way as AfterFlowAmount. For example,
		/// 1500.123456 reads as 1500.1235.
		/// </summary>
		public double  ComponentStock { get => Math.Round(componentStock, 4); set => componentStock = value; }
		public int ComponentId { get => componentId; set => componentId = value; }
		public int MixId { get => mixId; set => mixId = value; }
		public DateTime ProgramLineStartTime { get => programLineStartTime; set => programLineStartTime = value; }
		public ProgramLineType TheProgramLineType { get => theProgramLineType; set => theProgramLineType = value; }
		public PROGRAMLINE_STATUS_MESSAGE ProgramLineStatusMessage { get => programLineStatusMessage; set => programLineStatusMessage = value; }
		public int ProgramProcessNo { get => programProcessNo; set => programProcessNo = value; }
		public int StepNo { get => stepNo; set => stepNo = value; }
		public int ScaleId { get => scaleId; set => scaleId = value; }
		public AgitatorSpeed DigitalAgitatorSpeed { get => digitalAgitatorSpeed; set => digitalAgitatorSpeed = value; }
		public int SetPoint { get => setPoint; set => setPoint = value; }
		public int Actual { get => actual; set => actual = value; }
		public int StartValue { get => startValue; set => startValue = value; }
		public int PipeId { get => pipeId; set => pipeId = value; }
		public int RecirculationState { get => recirculationState; set => recirculationState = value; }
		public int RecirculationLoss { get => recirculationLoss; set => recirculationLoss = value; }
		public int ActivationMethod { get => activationMethod; set => activationMethod = value; }
		public FEED_DISTRIBUTION_STATE FeedDistributionEquipmentStatus { get => feedDistributionEquipmentStatus; set => feedDistributionEquipmentStatus = value; }
		public int PenId { get => penId; set => penId = value; }
		public int ExpectedAfterflow { get => expectedAfterflow; set => expectedAfterflow = value; }
		public int ChangeInPercent { get => changeInPercent; set => changeInPercent = value; }

		/// <summary>
		/// A plain flag; reading it does not inspect the equipment flags below.
		/// </summary>
		public bool ActiveEquipmentChanged { get => activeEquipmentChanged; set => activeEquipmentChanged = value; }

		public int MixId1 { get => mixId1; set => mixId1 = value; }
		public int MixId2 { get => mixId2; set => mixId2 = value; }

		public int RemotePcId { get => remotePcId; set => remotePcId = value; }
		public int BuffertankId { get => buffertankId; set => buffertankId = value; }

		public int SectionId { get => sectionId; set => sectionId = value; }
		public int ReferenceNo { get => referenceNo; set => referenceNo = value; }
		public int SatelliteTankId { get => satelliteTankId; set => satelliteTankId = value; }
		public int MaxInSatelliteTank { get => maxInSatelliteTank; set => maxInSatelliteTank = value; }
		public double SatelliteTankActualContentKg { get => satelliteTankActualContentKg; set => satelliteTankActualContentKg = value; }

		/// <summary>
		/// These secondary values default to -1 like their primary counterparts, so -1 still means
		/// not set.
		/// </summary>
		public int SecondarySetPoint { get => secondarySetPoint; set => secondarySetPoint = value; }
		public int SecondaryActual { get => secondaryActual; set => secondaryActual = value; }
		public int SecondaryExpectedAfterflow { get => secondaryExpectedAfterflow; set => secondaryExpectedAfterflow = value; }

		public int TransferLoss { get => transferLoss; set => transferLoss = value; }

		public int SecondaryPipeId { get => secondaryPipeId; set => secondaryPipeId = value; }

		public int SecondaryRecirculationLoss { get => secondaryRecirculationLoss; set => secondaryRecirculationLoss = value; }


		public int SiloId { get => siloId; set => siloId = value; }
		/// <summary>
		/// Defaults to 0, as does ProcentMix2. The class does not check that the two percentages
		/// add up to any total.
		/// </summary>
		public int ProcentMix1 { get => procentMix1; set => procentMix1 = value; }
		public int ProcentMix2 { get => procentMix2; set => procentMix2 = value; }

		#region Active equipment
		public bool AgitatorScale1Active { get => agitatorScale1Active; set => agitatorScale1Active = value; }
		public bool AgitatorScale2Active { get => agitatorScale2Active; set => agitatorScale2Active = value; }
		public bool AgitatorScale3Active { get => agitatorScale3Active; set => agitatorScale3Active = value; }
		public bool AgitatorScale4Active { get => agitatorScale4Active; set => agitatorScale4Active = value; }
		public bool AgitatorScale5Active { get => agitatorScale5Active; set => agitatorScale5Active = value; }

		public bool ShutOffValveActive { get => shutOffValveActive; set => shutOffValveActive = value; }
		public bool FeedPumpActive { get => feedPumpActive; set => feedPumpActive = value; }
		public bool SecondaryFeedPumpActive { get => secondaryFeedPumpActive; set => secondaryFeedPumpActive = value; }
		public bool BypassValveActive { get => bypassValveActive; set => bypassValveActive = value; }
		public bool FeedPumpBypassValveActive { get => feedPumpBypassValveActive; set => feedPumpBypassValveActive = value; }
		public bool SecondaryFeedPumpBypassValveActive { get => secondaryFeedPumpBypassValveActive; set => secondaryFeedPumpBypassValveActive = value; }
		public bool SafetyValveActive { get => safetyValveActive; set => safetyValveActive = value; }
		public bool MixingtankValveActive { get => mixingtankValveActive; set => mixingtankValveActive = value; }
		public bool SecondaryMixingtankValveActive { get => secondaryMixingtankValveActive; set => secondaryMixingtankValveActive = value; }
		public bool RecirculationValveOverMixingtankActive { get => recirculationValveOverMixingtankActive; set => recirculationValveOverMixingtankActive = value; }
		public bool ThrottleValveActive { get => throttleValveActive; set => throttleValveActive = value; }
		public bool SecondaryThrottleValveActive { get => secondaryThrottleValveActive; set => secondaryThrottleValveActive = value; }
		public bool RecirculationValveOverSecondaryMixingtankActive { get => recirculationValveOverSecondaryMixingtankActive; set => recirculationValveOverSecondaryMixingtankActive = value; }
		public bool CentralFlowValveMix1Active { get => centralFlowValveMix1Active; set => centralFlowValveMix1Active = value; }
		public bool DecentralFlowValveMix1Active { get => decentralFlowValveMix1Active; set => decentralFlowValveMix1Active = value; }
		public bool CentralRecirculationValveMix1Active { get => centralRecirculationValveMix1Active; set => centralRecirculationValveMix1Active = value; }
		public bool DecentralRecirculationValveMix1Active { get => decentralRecirculationValveMix1Active; set => decentralRecirculationValveMix1Active = value; }
		public bool SecondaryCentralFlowValveMix1Active { get => secondaryCentralFlowValveMix1Active; set => secondaryCentralFlowValveMix1Active = value; }
		public bool SecondaryDecentralFlowValveMix1Active { get => secondaryDecentralFlowValveMix1Active; set => secondaryDecentralFlowValveMix1Active = value; }
		public bool SecondaryCentralRecirculationValveMix1Active { get => secondaryCentralRecirculationValveMix1Active; set => secondaryCentralRecirculationValveMix1Active = value; }
		public bool SecondaryDecentralRecirculationValveMix1Active { get => secondaryDecentralRecirculationValveMix1Active; set => secondaryDecentralRecirculationValveMix1Active = value; }
		public bool CentralFlowValveMix2Active { get => centralFlowValveMix2Active; set => centralFlowValveMix2Active = value; }
		public bool DecentralFlowValveMix2Active { get => decentralFlowValveMix2Active; set => decentralFlowValveMix2Active = value; }
		public bool CentralRecirculationValveMix2Active { get => centralRecirculationValveMix2Active; set => centralRecirculationValveMix2Active = value; }
		public bool DecentralRecirculationValveMix2Active { get => decentralRecirculationValveMix2Active; set => decentralRecirculationValveMix2Active = value; }
		public bool FeedingValveActive { get => feedingValveActive; set => feedingValveActive = value; }
		public bool SecondaryFeedingValveActive { get => secondaryFeedingValveActive; set => secondaryFeedingValveActive = value; }
		public bool MillActive { get => millActive; set => millActive = value; }
		public bool LightOnPipeActive { get => lightOnPipeActive; set => lightOnPipeActive = value; }
		public bool LMScaleRinseValveActive { get => lmScaleRinseValveActive; set => lmScaleRinseValveActive = value; }
		public bool LMTankRinseValveActive { get => lmTankRinseValveActive; set => lmTankRinseValveActive = value; }
		public bool LMScaleDrainValveActive { get => lmScaleDrainValveActive; set => lmScaleDrainValveActive = value; }
		public bool LMTankPumpActive { get => lmTankPumpActive; set => lmTankPumpActive = value; }
		public bool LMValveOverRemoteScale { get => lmValveOverRemoteScale; set => lmValveOverRemoteScale = value; }
		public bool PrimaryComponentSiloActive { get => primaryComponentSiloActive; set => primaryComponentSiloActive = value; }
		public bool SecondaryComponentSiloActive { get => secondaryComponentSiloActive; set => secondaryComponentSiloActive = value; }
		public bool PrimaryComponentIntakeValveActive { get => primaryComponentIntakeValveActive; set => primaryComponentIntakeValveActive = value; }
		public bool SecondaryComponentIntakeValveActive { get => secondaryComponentIntakeValveActive; set => secondaryComponentIntakeValveActive = value; }
		#endregion

		#region GetMPView attributes sent down the line
		/// <summary>
		/// The setter replaces the list reference rather than copying elements. The sender and this
		/// message then share the same list object.
		/// </summary>
		public ArrayList MPViewDeliveryAL { get => viewDeliveryAL; set => viewDeliveryAL = value; }

		#endregion

		#endregion

		/// <summary>
		/// Leaves every field at its initializer value: -1 for most identifiers, 0 for the silo
		/// group and false for the flags.
		/// </summary>
		public OperationMessage()
		{
		}
		/// <summary>
		/// Fills only the step, scale and weighing fields, through their properties. All other
		/// fields keep their initializer values. For example, PipeId stays -1 until set separately.
		/// </summary>
		public OperationMessage(DateTime time, ProgramLineType type, PROGRAMLINE_STATUS_MESSAGE programLineStatusMessage, int programProcessNo, int stepNo, int scaleId, AgitatorSpeed agitatorSpeed, int setPoint, int actual, int startValue)
		{
			this.ProgramLineStartTime = time;
			this.TheProgramLineType = type;
			this.ProgramLineStatusMessage = programLineStatusMessage;
			this.ProgramProcessNo = programProcessNo;
			this.StepNo = stepNo;
			this.ScaleId = scaleId;
			this.DigitalAgitatorSpeed = agitatorSpeed;
			this.SetPoint = setPoint;
			this.Actual = actual;
			this.StartValue = startValue;
		}
		/// <summary>
		/// Builds a single line of "Name : value. " pairs for every public property, found by
		/// reflection. The order follows what GetProperties returns, which is not a fixed
		/// declaration order. Values come through the getters, so doubles appear rounded to 4
		/// decimals.
		/// </summary>
		public override string ToString()
		{
			// 50 is only the starting capacity. The builder grows as property text is appended.
			StringBuilder message = new StringBuilder(50);
			Object obj = new Object();
			try
			{
				PropertyInfo[] allProperties = this.GetType().GetProperties();
				foreach (PropertyInfo property in allProperties)
				{
					message.Append(property.Name + " : ");
					obj = property.GetValue(this, null);
					// A null value, such as an unset ComponentText or MPViewDeliveryAL, is written
					// as the word null so that ToString is not called on it.
					if (obj == null)
						message.Append("null");
					else
						message.Append(obj.ToString());
					message.Append(". ");
				}
			}
			catch (Exception te)
			{
				Console.WriteLine(te.Message);
			}
			return message.ToString();
		}
		/// <summary>
		/// Used by the formatter when reading a message. Field initializers run before this body,
		/// so any field the helper does not set keeps its -1, 0 or false start value.
		/// </summary>
		public OperationMessage(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		/// <summary>
		/// Writes this instance through the same helper that the deserialization constructor reads
		/// from, so both sides see the same set of values.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
