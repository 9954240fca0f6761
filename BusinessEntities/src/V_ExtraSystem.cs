/*
 * Holds a From/To date range and two short values, On and Off, as a serializable entity. Each
 * setter stores the value and then sets Changed to true, so any assignment marks the object as
 * modified, even one with the same value. Serialization goes through SerializationHelper in both
 * directions. An owning list stored in m_list can be told of changes through InvokeListChanged.
 */
using System;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[System.Serializable]
	public class V_ExtraSystem : V_Changed, System.Runtime.Serialization.ISerializable
	{
		public V_ExtraSystem()
		{
		}
		public V_ExtraSystem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The helper call sits between storeCurrentValue, which runs first, and
			// restoreCurrentValue, which runs last; keep that order when adding steps.
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		private DateTime from;
		public DateTime From
		{
			get { return from; }
			set 
			{ 
				from = value;
				Changed = true;
			}
		}

		private DateTime to;
		public DateTime To
		{
			get { return to; }
			set 
			{ 
				to = value;
				Changed = true;
			}
		}

		private short on = 0;
		public short On
		{
			get { return on; }
			set 
			{ 
				on = value;
				Changed = true;
			}
		}

		private short off = 0;
		public short Off
		{
			get { return off; }
			set 
			{ 
				off = value;
				Changed = true;
			}
		}
		#region ISerializable Members

		[NonSerialized]
		public System.Collections.IList m_list = null;

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			// With no list attached this does nothing; an attached list must be a
			// V_ExtraSystemList_Adv, or the cast throws.
			if (m_list != null)
				((V_ExtraSystemList_Adv)m_list).InvokeOnListChanged(e);
		}

		#endregion



	}
}
