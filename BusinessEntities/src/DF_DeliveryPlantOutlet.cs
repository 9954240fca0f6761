/*
 * Describes an outlet on a delivery plant: its id, the plant and level it belongs to, its distance
 * in discs and its outlet type. getUniqueKey joins the id and plant id into one string key. clone
 * copies through the int-typed constructor, serialization goes through SerializationHelper, and
 * m_list, when set, is the owning list that receives change events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Summary description for DF_DeliveryPlantOutlet.
	/// </summary>
	[Serializable]
	public class DF_DeliveryPlantOutlet
	{
		private int id = 0;
		private int deliveryPlantId = 0;
		private int deliveryPlantLevelId = 0;
		private int distanceInDiscsToOutlet = 0;
		/// <summary>
		/// NORMAL_OUTLET is the type when the parameterless constructor is used.
		/// </summary>
		private DF_DELIVERYPLANTOUTLET_TYPE outletType = DF_DELIVERYPLANTOUTLET_TYPE.NORMAL_OUTLET;

		[NonSerialized] public IList m_list = null;
		
		public DF_DeliveryPlantOutlet() { }
		/// <summary>
		/// outletType arrives as an int and is cast without a range check, so an unnamed value is
		/// stored as it is.
		/// </summary>
		public DF_DeliveryPlantOutlet(
			int id
			, int deliveryPlantId
			, int deliveryPlantLevelId
			, int distanceInDiscsToOutlet
			, int outletType)
		{
			Id = id;
			DeliveryPlantId = deliveryPlantId;
			DeliveryPlantLevelId = deliveryPlantLevelId;
			DistanceInDiscsToOutlet = distanceInDiscsToOutlet;
			OutletType = (DF_DELIVERYPLANTOUTLET_TYPE)outletType;
		}

		public int Id { get{return id;} set{id = value;} }
		public int DeliveryPlantId { get{return deliveryPlantId;} set{deliveryPlantId = value;} }
		public int DeliveryPlantLevelId { get{return deliveryPlantLevelId;} set{deliveryPlantLevelId = value;} }
		public int DistanceInDiscsToOutlet { get{return distanceInDiscsToOutlet;} set{distanceInDiscsToOutlet = value;} }
		public DF_DELIVERYPLANTOUTLET_TYPE OutletType { get{return outletType;} set{outletType = value;} }

		/// <summary>
		/// The copy's m_list stays null because this constructor does not set it.
		/// </summary>
		public DF_DeliveryPlantOutlet clone()
			{return new DF_DeliveryPlantOutlet(Id, DeliveryPlantId, DeliveryPlantLevelId, DistanceInDiscsToOutlet, (int)OutletType);}

		/// <summary>
		/// Example: id 3 on plant 12 gives "3-12"; the dash keeps it apart from id 31 on plant 2,
		/// which gives "31-2".
		/// </summary>
		public string getUniqueKey()
			{return Id + "-" + DeliveryPlantId;}

		#region ISerializable Members

		public DF_DeliveryPlantOutlet(SerializationInfo info, StreamingContext context)
			{SerializationHelper.deserializeObject(info, this);}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{SerializationHelper.serializeObject(info, this);}

		#endregion ISerializable Members

		/// <summary>
		/// When set, m_list must be a DF_DeliveryPlantOutletList_Adv, or the cast throws
		/// InvalidCastException.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e) 
			{if(m_list != null) ((DF_DeliveryPlantOutletList_Adv)m_list).InvokeOnListChanged(e);}
	}
}
