/*
 * Holds one row of scale contents (an id, a name, and actual and calculated kilograms) that can
 * sit in a bound list. Each property setter stores its value. When the item has a list
 * back-reference, the setter then raises an ItemChanged event at the item's index through that
 * list. Serialization is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;
/// <summary>
/// Summary description for ViewScaleContens when used with ADO.NET.
/// </summary>
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities{	
	[Serializable]
	public class ViewScaleContens : System.Runtime.Serialization.ISerializable 
	{
		private int id = 0;
		private string name = "";
		private double actualKg = 0d;
		private double calculatedKg = 0d;
		/// <summary>
		/// Back-reference to the containing list. It is not serialized, so it is null after
		/// deserialization and setters then raise no change events.
		/// </summary>
		[NonSerialized]
		internal IList m_list = null;
		#region Default (empty) constructor
		public ViewScaleContens()
		{
		}
		#endregion

		#region Properties
		public int Id 
		{	
			get {return id;}
			set 
			{				
				id = value;
				// IndexOf(this) supplies the item's position for the ItemChanged event. It is -1
				// if the item is not in the list.
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		public string Name 
		{	
			get {return name;}
			set 
			{				
				// Single quotes are stripped before storing, so "a'b" becomes "ab". A null value
				// throws NullReferenceException here before the field changes.
				value = value.Replace("'","");
				name = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double ActualKg 
		{	
			get {return actualKg;}
			set 
			{				
				actualKg = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double CalculatedKg 
		{	
			get {return calculatedKg;}
			set 
			{				
				calculatedKg = value;
				if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		#endregion

		#region InvokeListChanged: for internal use
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			// The cast needs m_list to be a ViewScaleContensList_Adv. Any other IList throws
			// InvalidCastException here.
			if (m_list != null) ((ViewScaleContensList_Adv)m_list).InvokeOnListChanged(e);
		}
		#endregion

		#region Serialization functions
		public ViewScaleContens(System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization constructor for ISerializable; SerializationHelper restores the
			// fields from info.
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
			System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		#endregion
	}//ViewScaleContens
}//namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
