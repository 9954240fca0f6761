/*
 * Holds one combination entry: an Id, Min and Total bytes, and five YES_NO flags, Vent1 to Vent5.
 * Every setter except Id's raises the inherited Changed flag. Those setters also report this row
 * to the owning V_CombinationList_Adv when m_list is set. Serialization goes through
 * SerializationHelper, and the deserializing constructor calls storeCurrentValue before it and
 * restoreCurrentValue after it.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class V_Combination: V_Changed, ISerializable
	{
		/// <summary>
		/// The Id setter neither raises Changed nor notifies the list, so changing only Id leaves
		/// the row unmarked.
		/// </summary>
		private byte id = 0;
		public byte Id
		{
			get {return id;}
			set 
			{
				id = value;
			}
		}
		/// <summary>
		/// No check relates Min to Total, so Min may exceed Total.
		/// </summary>
		private byte min = 0;
		public byte Min
		{
			get {return min;}
			set 
			{
				min = value;
				Changed = true;
				// IndexOf supplies the row index; under the IList contract it is -1 when this
				// object is not in m_list, and that -1 is passed on in the event.
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private byte total = 0;
		public byte Total
		{
			get {return total;}
			set 
			{
				total = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// The five vent flags start at NO and share one setter pattern. A change to one flag fires
		/// a single ItemChanged for the whole row, not an event per flag.
		/// </summary>
		private YES_NO vent1 = YES_NO.NO;
		public YES_NO Vent1
		{
			get {return vent1;}
			set 
			{
				vent1 = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private YES_NO vent2 = YES_NO.NO;
		public YES_NO Vent2
		{
			get {return vent2;}
			set 
			{
				vent2 = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private YES_NO vent3 = YES_NO.NO;
		public YES_NO Vent3
		{
			get {return vent3;}
			set 
			{
				vent3 = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private YES_NO vent4 = YES_NO.NO;
		public YES_NO Vent4
		{
			get {return vent4;}
			set 
			{
				vent4 = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		private YES_NO vent5 = YES_NO.NO;
		public YES_NO Vent5
		{
			get {return vent5;}
			set 
			{
				vent5 = value;
				Changed = true;
				if (m_list != null)	  InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// When not null it must be a V_CombinationList_Adv, because InvokeListChanged casts to
		/// that type.
		/// </summary>
		[NonSerialized()]
		public IList m_list = null;


		public V_Combination(){ }
	
		public V_Combination(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			storeCurrentValue(info, context);					
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();	
		}
		
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (m_list != null)
				((V_CombinationList_Adv) m_list).InvokeOnListChanged(e);
		}

	}
}
