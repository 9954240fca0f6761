/*
 * Holds one program line that adds a mixing time before delivery to the members inherited from
 * ProgramLine. It supports clone and ISerializable in the same way as the other program line
 * classes.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]	
	public class MP_MixDeliveryToMixsilo : ProgramLine,ISerializable 
	{
		/// <summary>
		/// This value is stored with no range check, so negative numbers are kept as given. It is 0
		/// unless a constructor sets it.
		/// </summary>
		private int mixingTimeBeforeDelivery =0;
				
		public MP_MixDeliveryToMixsilo(){
		}

		/// <summary>
		/// Base members are assigned before the mixing time. clone calls this constructor with
		/// positional arguments, so the parameter order must stay in step with that call.
		/// </summary>
		public MP_MixDeliveryToMixsilo(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, int mixingTimeBeforeDelivery)
		{
			this.Id = id;
			this.Type = (ProgramLineType) type;
			this.StepNumber = stepNumber;
			this.ScaleId = scaleId;		
			this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
			this.IsActive = isActive;
			this.DigitalAgitatorSpeed = (AgitatorSpeed) digitalAgitatorSpeed;
			this.AnalogAgitatorSpeed = analogAgitatorSpeed;
			this.MixingTimeBeforeDelivery = mixingTimeBeforeDelivery;
		}

		public int MixingTimeBeforeDelivery
		{
			get { return mixingTimeBeforeDelivery;}
			set {mixingTimeBeforeDelivery = value;}
		}

		/// <summary>
		/// Copies through the constructor, then sets Activity and TypeStr, which the constructor
		/// does not take.
		/// </summary>
		public override ProgramLine clone()
		{						
			MP_MixDeliveryToMixsilo newMP_MixDeliveryToMixsilo = new MP_MixDeliveryToMixsilo(Id, (int) this.Type, StepNumber, ScaleId, (int) DigitalAgitatorSpeed, AnalogAgitatorSpeed, FK_ProgramProcess_Number, IsActive, MixingTimeBeforeDelivery);		
			newMP_MixDeliveryToMixsilo.Activity = this.Activity;
			newMP_MixDeliveryToMixsilo.TypeStr = this.TypeStr;
			return newMP_MixDeliveryToMixsilo;
		}

		/// <summary>
		/// Deserialization fills this instance through SerializationHelper, which GetObjectData
		/// mirrors when writing.
		/// </summary>
		public MP_MixDeliveryToMixsilo(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info,this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info,this);
		}
	}
}
