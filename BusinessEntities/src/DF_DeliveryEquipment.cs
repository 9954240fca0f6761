/*
 * A serializable record tying a logic id and its value to a receiver id. clone copies the three
 * values, serialization goes through SerializationHelper, and m_list, when set, is the owning list
 * that receives change events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_DeliveryEquipment.
	/// </summary>
	[Serializable]
	public class DF_DeliveryEquipment
	{
		/// <summary>
		/// All three ids stay 0 when the parameterless constructor is used.
		/// </summary>
		private int logicId = 0;
		private int logicValue = 0;
		private int receiverId = 0;
		/// <summary>
		/// Not serialized, so it is null after deserialization and change events are dropped until
		/// it is assigned.
		/// </summary>
		[NonSerialized] public IList m_list = null;
		
		public DF_DeliveryEquipment() {}

		public DF_DeliveryEquipment(
			int logicId
			, int logicValue
			, int receiverId)
		{
			LogicId = logicId;
			LogicValue = logicValue;
			ReceiverId = receiverId;
		}

		public int LogicId
		{ get{return logicId;} set{logicId = value;} }

		public int LogicValue
		{ get{return logicValue;} set{logicValue = value;} }

		public int ReceiverId
		{ get{return receiverId;} set{receiverId = value;} }


		/// <summary>
		/// The copy gets the three values, but m_list stays null because this constructor does not
		/// set it.
		/// </summary>
		public DF_DeliveryEquipment clone()
			{return new DF_DeliveryEquipment(LogicId, LogicValue, ReceiverId);}
		
		#region ISerializable Members

		public DF_DeliveryEquipment(
			SerializationInfo info, 
			StreamingContext context)
			{ SerializationHelper.deserializeObject(info, this); }

		public void GetObjectData(
			SerializationInfo info, 
			StreamingContext context)
			{SerializationHelper.serializeObject(info, this);}

		#endregion

		/// <summary>
		/// When set, m_list must be a DF_DeliveryEquipment_Adv, or the cast throws
		/// InvalidCastException.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e) 
		{if(m_list != null) ((DF_DeliveryEquipment_Adv)m_list).InvokeOnListChanged(e);}
	}
}
