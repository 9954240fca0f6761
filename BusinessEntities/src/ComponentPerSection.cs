using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Class that hold all data for a v_ComponentPerSection.<br />
	/// <br />
	/// With automatic control of bounderies.
	/// </summary>
	[Serializable()]
    public class ComponentPerSection :
		ISerializable
	{
		#region Private Properity Fields

		/// <summary>
		/// Left unset, this is DateTime's default value, whose hour and minute are zero, so the
		/// DatoTid getter accepts it.
		/// </summary>
		private DateTime datoTid;

		private int id = 0;
		private double amount = 0;
		private int fK_Component_ID = 0;
		private int fK_Section_ID = 0;
		private string componentName = "";

		#endregion

		/// <summary>
		/// When set, this is the list that holds this item. It must be a
		/// ComponentPerSectionList_Adv, because InvokeListChanged casts it to that type. It is not
		/// serialized, so a deserialized object raises no change events until it is set again.
		/// </summary>
		[NonSerialized()] public System.Collections.IList m_list = null;

		#region Constructors

		/// <summary>
		/// Object that hold all data for a v_ComponentPerSection.<br />
		/// <br />
		/// With automatic control of bounderies.
		/// </summary>
		/// <param name="dbId">Id (10000) number.</param>
		/// <param name="dbAmount">Amount between 0 and 99.999.999,999.</param>
		/// <param name="dbFK_Component_ID">FK_Comp.</param>
		/// <param name="dbFK_Section_ID">FK_Section.</param>
		/// <param name="dbDatoTid">DatoTid as a Long Int.</param>
		public ComponentPerSection(int dbId, double dbAmount, int dbFK_Component_ID, int dbFK_Section_ID, long dbDatoTid)
		{
			Id = dbId;
			Amount = dbAmount;
			FK_Component_ID = dbFK_Component_ID;
			FK_Section_ID = dbFK_Section_ID;
			// The long is read as a count of ticks from 0001-01-01. For example, 864000000000
			// ticks make one day, which gives 0001-01-02 00:00.
			DatoTid = new DateTime().AddTicks(dbDatoTid);
		}

		/// <summary>
		/// Object that hold all data for a v_ComponentPerSection.<br />
		/// <br />
		/// With automatic control of bounderies.
		/// </summary>
		/// <param name="dbId">Id (10000) number.</param>
		/// <param name="dbAmount">Amount between 0 and 99.999.999,999.</param>
		/// <param name="dbFK_Component_ID">FK_Comp.</param>
		/// <param name="dbFK_Section_ID">FK_Section.</param>
		/// <param name="dbDatoTid">DatoTid as a DateTime object.</param>
		public ComponentPerSection(int dbId, double dbAmount, int dbFK_Component_ID, int dbFK_Section_ID, DateTime dbDatoTid)
		{
			Id = dbId;
			Amount = dbAmount;
			FK_Component_ID = dbFK_Component_ID;
			FK_Section_ID = dbFK_Section_ID;
			DatoTid = dbDatoTid;
		}


		/// <summary>
		/// The constructor to make the object serializeable
		/// </summary>
		public ComponentPerSection()
		{

		}
            
		#endregion

		#region Public Properities

		/// <summary>
		/// This controlles the bounderies for Id.<br />
		/// <br />
		/// Id must be between 0 and 10.000.
		/// </summary>
		public int Id
		{
			get
			{
                // Both ends are inclusive: 0 and 10000 are accepted, 10001 throws.
                if (0 > id || id > 10000) throw new DataValidatingException("\nId property not between 0 and 10.000.", "ComponentPerSection_Id");
				return id;
			}
			set
			{
                if (0 > value || value > 10000) throw new DataValidatingException("\nId set value not between 0 and 10.000. Value was " + value + ".", "ComponentPerSection_Id");
				// The event is raised only after the field has been stored, so a listener reading
				// the item sees the new value. IndexOf returns -1 if the item is not in m_list.
				id = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// This controlles the bounderies for Amount.<br />
		/// <br />
		/// Amount must be between 0 and 99.999.999,999.
		/// </summary>
		public double Amount
		{
			get
			{
                // The upper limit is 99999999.999, written in the message with comma decimals as
                // 99.999.999,999.
                if (0 > amount || amount > 99999999.999) throw new DataValidatingException("\nAmount property not between 0 and 99.999.999,999.", "ComponentPerSection_Amount");
				return amount;
			}
			set
			{
                if (0 > value || value > 99999999.999) throw new DataValidatingException("\nAmount set value not between 0 and 99.999.999,999. Value was " + value + ".", "ComponentPerSection_Amount");
				amount = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// This controlles the bounderies for FK_Component_ID.<br />
		/// <br />
		/// FK_Component_ID must be between 0 and 99.
		/// </summary>
		public int FK_Component_ID
		{
			get
			{
                if (0 > fK_Component_ID || fK_Component_ID > 99) throw new DataValidatingException("\nFK_Component_ID property not between 0 and 99.", "ComponentPerSection_FK_Component_ID");
				return fK_Component_ID;
			}
			set
			{
                if (0 > value || value > 99) throw new DataValidatingException("\nFK_Component_ID set value not between 0 and 99. Value was " + value + ".", "ComponentPerSection_FK_Component_ID");
				fK_Component_ID = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Gets or sets the name of the component.
		/// </summary>
		public string ComponentName
		{
			get { return componentName; }
			// This has no range check and raises no list-changed event, so a bound list is not
			// told about a new name.
			set { componentName = value; }
		}

		/// <summary>
		/// This controlles the bounderies for FK_Section_ID.<br />
		/// <br />
		/// FK_Section_ID must be between 0 and 99.
		/// </summary>
		public int FK_Section_ID
		{
			get
			{
                if (0 > fK_Section_ID || fK_Section_ID > 99) throw new DataValidatingException("\nFK_Section_ID property not between 0 and 99.", "ComponentPerSection_FK_Section_ID");
				return fK_Section_ID;
			}
			set
			{
                if (0 > value || value > 99) throw new DataValidatingException("\nFK_Section_ID set value not between 0 and 99. Value was " + value + ".", "ComponentPerSection_FK_Section_ID");
				fK_Section_ID = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// This controlles the bounderies for DatoTid.<br />
		/// <br />
		/// DatoTid must be between 0 and 23:59.
		/// </summary>
		public DateTime DatoTid
		{
			get
			{
                // Hour and Minute always lie in 0..23 and 0..59 for any DateTime, so this check
                // never throws.
                if (0 > datoTid.Hour || datoTid.Hour > 23 || 0 > datoTid.Minute || datoTid.Minute > 59) throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "ComponentPerSection_DatoTid");
				return datoTid;
			}
			set
			{
                if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59) throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "ComponentPerSection_DatoTid");
				datoTid = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// IsActive is worked out from Amount: an Amount of 0 gives false. The setter ignores its
		/// value, presumably so that binding can treat the property as writable.
		/// </summary>
		public Boolean IsActive
		{
			get { return (this.Amount > 0 ? true : false); }
			set { }
		}

		#endregion

		public ComponentPerSection clone()
		{
			// ComponentName is copied separately because no constructor takes it. m_list is not
			// copied, so the clone raises no list events.
			ComponentPerSection cps = new ComponentPerSection(Id, Amount, FK_Component_ID, FK_Section_ID, DatoTid);
			cps.ComponentName = ComponentName;
			return cps;
		}

		#region ISerializable Members

		/// <summary>
		/// The cast throws InvalidCastException if m_list holds any other IList type.
		/// </summary>
		public virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			if (m_list != null)
				((ComponentPerSectionList_Adv)m_list).InvokeOnListChanged(e);
		}

		public ComponentPerSection(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.deserializeObject(info, this);
		}


		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.serializeObject(info, this);
		}


		#endregion
	}
}
