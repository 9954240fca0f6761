/*
 * Represents one component line of a mix: its amount, agitator settings, last intake weights,
 * links to a mix id and a component id, and display text. Numeric and enum properties are checked
 * on both read and write and throw DataValidatingException when out of range. When m_list refers
 * to the owning list, every property setter except IsActive raises an ItemChanged event through
 * that list after storing its value, carrying the object's current index. clone() builds a copy
 * that is not attached to any list, and serialization is handed to SerializationHelper.
 */
using System;
using System.ComponentModel;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class MixesConsistOf : System.Runtime.Serialization.ISerializable
	{
		private System.DateTime datoTid;
		private int id = 0;
		private double componentAmount = 0;
		private int alternativeComponentId = 0;
		/// <summary>
		/// Starts at STOP, so an object built with the empty constructor passes the getter's
		/// defined-value check.
		/// </summary>
		private AgitatorSpeed digitalAgitatorSpeed = AgitatorSpeed.STOP;
		private int analogAgitatorSpeed = 0;
		private double lastIntakeCalculatedKg = 0;
		private double lastIntakeActualKg = 0;
		private int fK_Mixes_ID = 0;
		private int fK_Component_ID = 0;
		/// <summary>
		/// Starts as the text "-1" rather than an empty string. clone() copies whatever value is
		/// stored.
		/// </summary>
		private string colorComponent = "-1";
		private string componentName = "";
		private bool updateMixtureAtComponentEmpty = false;
		
		/// <summary>
		/// The list this object belongs to, used only to raise change events. It is initialised to
		/// null, so new and cloned objects raise no events until the code that owns the list
		/// assigns it.
		/// </summary>
		[NonSerialized()]
		internal System.Collections.IList m_list = null;

		#region Constructors
		/// <summary>
		/// Standard constructor for MixesConsistOf Class.
		/// </summary>
		public MixesConsistOf(int dbId, double dbComponentAmount, int dbAlternativeComponentId, int dbDigitalAgitatorSpeed, int dbAnalogAgitatorSpeed, double dbLastIntakeCalculatedKg, double dbLastIntakeActualKg, int dbFK_Mixes_ID, int dbFK_Component_ID, long dbDatoTid)
		{
			// The setters run while m_list is still null, so construction applies every range
			// check but raises no list events.
			Id = dbId;
			ComponentAmount = dbComponentAmount;
			AlternativeComponentId = dbAlternativeComponentId;
			// The int is cast without any check. The DigitalAgitatorSpeed setter then rejects,
			// with DataValidatingException, any number that is not a named AgitatorSpeed member.
			DigitalAgitatorSpeed = (AgitatorSpeed)dbDigitalAgitatorSpeed;
			AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
			LastIntakeCalculatedKg = dbLastIntakeCalculatedKg;
			LastIntakeActualKg = dbLastIntakeActualKg;
			FK_Mixes_ID = dbFK_Mixes_ID;
			FK_Component_ID = dbFK_Component_ID;
			DatoTid = default (System.DateTime);
			// Uses the same tick scheme as Mixes: the count is added to default(DateTime). A count
			// of 0 gives DateTime.MinValue, and a negative count makes AddTicks throw
			// ArgumentOutOfRangeException.
			DatoTid = datoTid.AddTicks(dbDatoTid);
		}

        /// <summary>
		/// Standard constructor for MixesConsistOf Class.
		/// </summary>
		public MixesConsistOf(int dbId, double dbComponentAmount, int dbAlternativeComponentId, AgitatorSpeed dbDigitalAgitatorSpeed, int dbAnalogAgitatorSpeed, double dbLastIntakeCalculatedKg, double dbLastIntakeActualKg, int dbFK_Mixes_ID, int dbFK_Component_ID, System.DateTime dbDatoTid)
		{
			Id = dbId;
			ComponentAmount = dbComponentAmount;
			AlternativeComponentId = dbAlternativeComponentId;
			DigitalAgitatorSpeed = dbDigitalAgitatorSpeed;
			AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
			LastIntakeCalculatedKg = dbLastIntakeCalculatedKg;
			LastIntakeActualKg = dbLastIntakeActualKg;
			FK_Mixes_ID = dbFK_Mixes_ID;
			FK_Component_ID = dbFK_Component_ID;
			// Typed overload used by clone(), so no values need converting.
			DatoTid = dbDatoTid;
		}
		
		/// <summary>
		/// Standard empty constructor for MixesConsistOf Class.
		/// </summary>
		public MixesConsistOf()
		{
		}
		#endregion
		#region Properties
		/// <summary>
		/// Accepts 0 to 10000 inclusive.
		/// </summary>
		public int Id
		{
			get
			{
				if (0 > this.id || this.id > 10000)
                    throw new DataValidatingException("\nId property not between 0 and 10.000.", "MixesConsistOf_Id");
				
				return this.id;
			}

			set
			{				
				if (0 > value || value > 10000)
					throw new DataValidatingException("\nId set value not between 0 and 10.000. Value was " +value +".", "MixesConsistOf_Id");

				this.id = value;
				// The new value is stored before the event, so a listener reading the object sees
				// it. IndexOf returns -1 when this object is not among m_list's items, and that -1
				// is then the index sent in the event.
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// ComponentAmount and both LastIntake weights share the range 0 to 99999.999.
		/// </summary>
		public double ComponentAmount
		{
			get
			{
				if (0 > this.componentAmount || this.componentAmount > 99999.999)
                    throw new DataValidatingException("\nComponentAmount property not between 0 and 99.999,999.", "MixesConsistOf_ComponentAmount");
				
				return this.componentAmount;
			}

			set
			{				
				if (0 > value || value > 99999.999)
					throw new DataValidatingException("\nComponentAmount set value not between 0 and 99.999,999. Value was " +value +".", "MixesConsistOf_ComponentAmount");

				this.componentAmount = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Uses the same 0 to 99 range as FK_Component_ID.
		/// </summary>
		public int AlternativeComponentId
		{
			get
			{
				if (0 > this.alternativeComponentId || this.alternativeComponentId > 99)
                    throw new DataValidatingException("\nAlternativeComponentId property not between 0 and 99.", "MixesConsistOf_AlternativeComponentId");
				
				return this.alternativeComponentId;
			}

			set
			{				
				if (0 > value || value > 99)
					throw new DataValidatingException("\nAlternativeComponentId set value not between 0 and 99. Value was " +value +".", "MixesConsistOf_AlternativeComponentId");

				this.alternativeComponentId = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		public AgitatorSpeed DigitalAgitatorSpeed
		{
			get
			{
				// Enum.IsDefined accepts only values that match a named member, so a number cast
				// from an int with no matching member fails here.
				if (!Enum.IsDefined(typeof (AgitatorSpeed), this.digitalAgitatorSpeed))
                    throw new DataValidatingException("\nDigitalAgitatorSpeed property not a valid enum.", "MixesConsistOf_DigitalAgitatorSpeed");
				
				return this.digitalAgitatorSpeed;
			}

			set
			{				
				if (!Enum.IsDefined(typeof (AgitatorSpeed), value))
					throw new DataValidatingException("\nDigitalAgitatorSpeed set value not a valid enum. Value was " + value +".", "MixesConsistOf_DigitalAgitatorSpeed");

				this.digitalAgitatorSpeed = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Accepts a speed from 0 to 100 inclusive.
		/// </summary>
		public int AnalogAgitatorSpeed
		{
			get
			{
				if (0 > this.analogAgitatorSpeed || this.analogAgitatorSpeed > 100)
                    throw new DataValidatingException("\nAnalogAgitatorSpeed property not between 0 and 100.", "MixesConsistOf_AnalogAgitatorSpeed");
				
				return this.analogAgitatorSpeed;
			}

			set
			{				
				if (0 > value || value > 100)
					throw new DataValidatingException("\nAnalogAgitatorSpeed set value not between 0 and 100. Value was " +value +".", "MixesConsistOf_AnalogAgitatorSpeed");

				this.analogAgitatorSpeed = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}
		
		/// <summary>
		/// Accepts 0 to 50 inclusive, the same range as Mixes.MixId.
		/// </summary>
		public int FK_Mixes_ID
		{
			get
			{
				if (0 > this.fK_Mixes_ID || this.fK_Mixes_ID > 50)
                    throw new DataValidatingException("\nFK_Mixes_ID property not between 0 and 50.", "MixesConsistOf_FK_Mixes_ID");
				
				return this.fK_Mixes_ID;
			}

			set
			{				
				if (0 > value || value > 50)
					throw new DataValidatingException("\nFK_Mixes_ID set value not between 0 and 50. Value was " +value +".", "MixesConsistOf_FK_Mixes_ID");

				this.fK_Mixes_ID = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Mixes.clone() uses this value as the Hashtable key, so if two components in one table
		/// share an id, that clone fails on Add.
		/// </summary>
		public int FK_Component_ID
		{
			get
			{
				if (0 > this.fK_Component_ID || this.fK_Component_ID > 99)
                    throw new DataValidatingException("\nFK_Component_ID property not between 0 and 99.", "MixesConsistOf_FK_Component_ID");
				
				return this.fK_Component_ID;
			}

			set
			{				
				if (0 > value || value > 99)
					throw new DataValidatingException("\nFK_Component_ID set value not between 0 and 99. Value was " +value +".", "MixesConsistOf_FK_Component_ID");

				this.fK_Component_ID = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		public double LastIntakeCalculatedKg
		{
			get
			{
				if (0 > this.lastIntakeCalculatedKg || this.lastIntakeCalculatedKg > 99999.999)
                    throw new DataValidatingException("\nLastIntakeCalculatedKg property not between 0 and 99.999,999.", "MixesConsistOf_LastIntakeCalculatedKg");
				
				return this.lastIntakeCalculatedKg;
			}

			set
			{				
				if (0 > value || value > 99999.999)
					throw new DataValidatingException("\nLastIntakeCalculatedKg set value not between 0 and 99.999,999. Value was " +value +".", "MixesConsistOf_LastIntakeCalculatedKg");

				this.lastIntakeCalculatedKg = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		public double LastIntakeActualKg
		{
			get
			{
				if (0 > this.lastIntakeActualKg || this.lastIntakeActualKg > 99999.999)
                    throw new DataValidatingException("\nLastIntakeActualKg property not between 0 and 99.999,999.", "MixesConsistOf_LastIntakeActualKg");
				
				return this.lastIntakeActualKg;
			}

			set
			{				
				if (0 > value || value > 99999.999)
					throw new DataValidatingException("\nLastIntakeActualKg set value not between 0 and 99.999,999. Value was " +value +".", "MixesConsistOf_LastIntakeActualKg");

				this.lastIntakeActualKg = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// DatoTid contains Date and Time (Year-Month-Day-Hour-Minut) at last change at the MixesConsistOf.
		/// </summary>
		public System.DateTime DatoTid
		{
			get
			{
				if (0 > this.datoTid.Hour || this.datoTid.Hour > 23 || 0 > this.datoTid.Minute || this.datoTid.Minute > 59)
                    throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "MixesConsistOf_DatoTid");
				
				return this.datoTid;
			}

			set
			{				
				if (0 > value.Hour || value.Hour > 23 || 0 > value.Minute || value.Minute > 59)
					throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "MixesConsistOf_DatoTid");

				this.datoTid = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		public string ColorComponent
		{
			get
			{
				return this.colorComponent;
			}

			set
			{
				// Apostrophes are removed before storing. A null value throws
				// NullReferenceException from Replace before either the field or the list is
				// touched.
				value = value.Replace("'", "");
				this.colorComponent = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		public string ComponentName
		{
			get
			{
				return this.componentName;
			}

			set
			{
				// Strips apostrophes and fails on null in the same way as ColorComponent.
				value = value.Replace("'", "");
				this.componentName = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Whether the mixture is updated when this component runs empty (MixesCC shows it as Yes/No).
		/// </summary>
		public bool UpdateMixtureAtComponentEmpty
		{
			get
			{
				return this.updateMixtureAtComponentEmpty;
			}

			set
			{
				// Any bool is accepted; the setter only stores it and then raises the event.
				this.updateMixtureAtComponentEmpty = value;
				if (null != this.m_list)
				{
					this.InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Always reports true, and the setter discards the value it is given, so no change event
		/// is raised and clone() has nothing to copy.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return true;
			}

			set
			{
			}
		}
		
		#endregion
		#region Public Method
		/// <summary>
		/// Method that makes a deep copy of properties in MixesConsistOf class.
		/// </summary>
		public MixesConsistOf clone()
		{
			MixesConsistOf clonedMixesConsistOf;
			// Every value is read through its checking getter, so an invalid stored value makes
			// clone() throw before a copy is returned.
			clonedMixesConsistOf = new MixesConsistOf(this.Id, 
				this.ComponentAmount, 
				this.AlternativeComponentId, 
				this.DigitalAgitatorSpeed, 
				this.AnalogAgitatorSpeed, 
				this.LastIntakeCalculatedKg, 
				this.LastIntakeActualKg, 
				this.FK_Mixes_ID, 
				this.FK_Component_ID, 
				this.DatoTid);
			// Set after construction because no constructor takes these three values.
			clonedMixesConsistOf.ColorComponent = this.ColorComponent;
			clonedMixesConsistOf.ComponentName = this.ComponentName;	
			// The copy's m_list stays null, so these assignments raise no events and the copy is
			// not attached to any list.
			clonedMixesConsistOf.UpdateMixtureAtComponentEmpty = this.UpdateMixtureAtComponentEmpty;
			return clonedMixesConsistOf;
		}
		#endregion
		#region Protected Method
		/// <summary>
		/// This method is called when a value for this object changes to update the list.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			// Within this class it is called only from setters after their own null check. The
			// cast assumes m_list is a MixesConsistOfList_Adv and throws InvalidCastException for
			// any other IList.
			if (null != this.m_list)
			{
				((MixesConsistOfList_Adv)this.m_list).InvokeOnListChanged(e);
			}
		}
		#endregion

		#region Serialization Overrides
		/// <summary> 
		/// Constructor used to deserialize if this class gets transmitted with the .NET Remoting.
		/// </summary>
		public MixesConsistOf(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// m_list has already been set to null by its initializer when this body runs.
			SerializationHelper.deserializeObject(info, this);
		}
		
		/// <summary>
		/// Serialize an instance of this class used when transferring it with .NET remoting.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Serialization context.</param>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			// Writing is handed to SerializationHelper, the counterpart of the deserialization
			// constructor above.
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
