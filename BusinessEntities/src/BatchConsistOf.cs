/*
 * Holds one row linking a batch to a component with its set and calculated amounts, range-checking
 * each numeric field on both set and get and throwing DataValidatingException when a value is out
 * of range. While the entity is attached to a BatchConsistOfList_Adv through m_list, the validated
 * setters and ComponentType report an ItemChanged event carrying the entity's index in that list.
 * A detached entity raises nothing. The constructors send every value through these setters, clone
 * rebuilds a detached copy the same way, and serialization is handed to SerializationHelper in
 * both directions.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// BatchConsistOf data base table entity class with properties and methods.
	/// BatchConsistOf Business Entity
	/// </summary>
	[Serializable()]
	public class BatchConsistOf:ISerializable
	{	
		#region constructors
		/// <summary>
		/// BatchConsistOf constructor with all parameters.
		/// BatchConsistOf Business Entity
		/// </summary>
		/// <param name="dbId"></param>
		/// <param name="dbComponentAmount"></param>
		/// <param name="dbFK_Component_ID"></param>
		/// <param name="dbFK_Batch_ID"></param>
		/// <param name="dbFK_ComponentBatch_ID"></param>
		/// <param name="dbCalculatedAmount"></param>
		/// <param name="dbRemotePcId"></param>
		/// <param name="dbShowOnGUI"></param>
		public BatchConsistOf( 
			long 		 dbId,
			double 		 dbComponentAmount,
			int 		 dbFK_Component_ID,
			int 		 dbFK_Batch_ID,
			int 		 dbFK_ComponentBatch_ID,
			double 		 dbCalculatedAmount,
			int 		 dbRemotePcId,
			int 		 dbShowOnGUI)
		{

			// Each assignment runs through a validating setter, so a bad argument throws here and
			// leaves the fields assigned before it already set. m_list is still null at this
			// point, so no change events fire during construction.
			Id				= dbId;
			ComponentAmount = dbComponentAmount;
			FK_Component_ID = dbFK_Component_ID;
			FK_Batch_ID		= dbFK_Batch_ID;
			FK_ComponentBatch_ID		= dbFK_ComponentBatch_ID;
			CalculatedAmount = dbCalculatedAmount;
			RemotePcId = dbRemotePcId;
			// The database flag maps 0 to false and any other value to true, so 2 gives true. This
			// overload never sets ComponentType, which keeps its default.
			if ( dbShowOnGUI == 0 )
				ShowOnGUI = false;
			else 
				ShowOnGUI = true;

		}

		/// <summary>
		/// BatchConsistOf constructor with all parameters.
		/// BatchConsistOf Business Entity
		/// </summary>
		/// <param name="dbId"></param>
		/// <param name="dbComponentAmount"></param>
		/// <param name="dbFK_Component_ID"></param>
		/// <param name="dbFK_Batch_ID"></param>
		/// <param name="dbFK_ComponentBatch_ID"></param>
		/// <param name="dbCalculatedAmount"></param>
		/// <param name="dbRemotePcId"></param>
		/// <param name="dbShowOnGUI"></param>
		/// <param name="dbComponentType"></param>
		public BatchConsistOf( 
			long		 dbId,
			double		 dbComponentAmount,
			int			 dbFK_Component_ID,
			int			 dbFK_Batch_ID,
			int			 dbFK_ComponentBatch_ID,
			double		 dbCalculatedAmount,
			int			 dbRemotePcId,
			bool		 dbShowOnGUI, 
			COMPONENT_TYPE dbComponentType)
		{

			Id				= dbId;
			ComponentAmount = dbComponentAmount;
			FK_Component_ID = dbFK_Component_ID;
			FK_Batch_ID		= dbFK_Batch_ID;
			FK_ComponentBatch_ID		= dbFK_ComponentBatch_ID;
			CalculatedAmount = dbCalculatedAmount;
			RemotePcId = dbRemotePcId;
			ShowOnGUI = dbShowOnGUI;
			// Only this overload sets ComponentType, which is why clone uses it to carry that
			// value into the copy.
			ComponentType = dbComponentType;

		}

		public BatchConsistOf(double dbCalculatedAmount, double dbComponentAmount, int dbFK_Component_ID)
		{

			// Only these three fields are set. Id, the two batch keys and RemotePcId stay 0, and
			// ShowOnGUI stays true from the field initialisers. Either amount can still throw if
			// it is out of range.
			CalculatedAmount = dbCalculatedAmount;
			ComponentAmount = dbComponentAmount;
			FK_Component_ID = dbFK_Component_ID;

		}

		/// <summary>BatchConsistOf default constructor.
		/// BatchConsistOf Business Entity
		/// </summary>
		public BatchConsistOf() { }
		#endregion

		#region properties

		///<summary>
		///
		///DataBase table property.
		///</summary>
		public long Id 
		{
			get 
			{
				// The getter repeats the setter's check, so a value stored without going through
				// the setter still cannot be read while out of range.
				if (id < 0)
					throw new DataValidatingException("\nId property less than 0." , "BatchConsistOf_Id");
			
				return id; 
			}
			set 
			{
				if (value < 0)
					throw new DataValidatingException("\nId set value less than 0. Value was " + value + "." , "BatchConsistOf_Id");

				id = value;

				// The list is notified only while the entity is attached. IList.IndexOf returns -1
				// if the entity is not actually in that list.
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private long id = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public double ComponentAmount 
		{
			get 
			{
				if (0 > componentAmount || componentAmount > 9999999.999)
					throw new DataValidatingException("\nComponentAmount property not between 0 and 9.999.999,999." , "BatchConsistOf_ComponentAmount");
			
				return componentAmount; 
			}
			set 
			{
				// Negative values greater than -1 are clamped to 0 before the range check. So -0.5
				// is stored as 0, while -1 or -2.5 still throw. The upper limit 9999999.999 is
				// inclusive.
				if (value < 0 && value > -1)	// value for comp0 = -0.0099999997764826
					value = 0;
				if (0 > value || value > 9999999.999)
					throw new DataValidatingException("\nComponentAmount set value not between 0 and 9.999.999,999. Value was " + value + "." , "BatchConsistOf_ComponentAmount");
				componentAmount = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private double componentAmount = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public int FK_Component_ID 
		{
			get 
			{
				if (0 > fK_Component_ID || fK_Component_ID > 99)
					throw new DataValidatingException("\nFK_Component_ID property not between 0 and 99." , "BatchConsistOf_FK_Component_ID");
			
				return fK_Component_ID; 
			}
			set 
			{
				// The bound is 0 to 99 inclusive, so 99 is accepted and 100 throws.
				if (0 > value || value > 99)
					throw new DataValidatingException("\nFK_Component_ID set value not between 0 and 99. Value was " + value + "." , "BatchConsistOf_FK_Component_ID");
				fK_Component_ID = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private int fK_Component_ID = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public int FK_Batch_ID 
		{
			get 
			{
				if (fK_Batch_ID < 0)
					throw new DataValidatingException("\nFK_Batch_ID property less than 0." , "BatchConsistOf_FK_Batch_ID");
			
				return fK_Batch_ID; 
			}
			set 
			{
				// Only a lower bound is enforced here, so any non-negative batch key is accepted.
				if (value < 0)
					throw new DataValidatingException("\nFK_Batch_ID set value less than 0. Value was " + value + "." , "BatchConsistOf_FK_Batch_ID");

				fK_Batch_ID = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private int fK_Batch_ID = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public int FK_ComponentBatch_ID 
		{
			get 
			{
				if (fK_ComponentBatch_ID < 0)
					throw new DataValidatingException("\nFK_ComponentBatch_ID property less than 0." , "BatchConsistOf_FK_ComponentBatch_ID");
			
				return fK_ComponentBatch_ID; 
			}
			set 
			{
				if (value < 0)
					throw new DataValidatingException("\nFK_ComponentBatch_ID set value less than 0. Value was " + value + "." , "BatchConsistOf_FK_ComponentBatch_ID");

				fK_ComponentBatch_ID = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		
		private int fK_ComponentBatch_ID = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public double CalculatedAmount 
		{
			get 
			{
				if (0 > calculatedAmount || calculatedAmount > 9999999.999)
					throw new DataValidatingException("\nCalculatedAmount property not between 0 and 9.999.999,999." , "BatchConsistOf_CalculatedAmount");
			
				return calculatedAmount; 
			}
			set 
			{
				// There is no small-negative clamp here as there is for ComponentAmount, so -0.5
				// throws.
				if (0 > value || value > 9999999.999)
					throw new DataValidatingException("\nCalculatedAmount set value not between 0 and 9.999.999,999. Value was " + value + "." , "BatchConsistOf_CalculatedAmount");

				calculatedAmount = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private double calculatedAmount = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public int RemotePcId 
		{
			get 
			{
				if (0 > remotePcId || remotePcId > 199)
					throw new DataValidatingException("\nRemotePcId property not between 0 and 199." , "BatchConsistOf_RemotePcId");
			
				return remotePcId; 
			}
			set 
			{
				// The range is 0 to 199 inclusive. The same limit applies to remote PC ids in
				// ChangeBatchOnPipe.
				if (0 > value || value > 199)
					throw new DataValidatingException("\nRemotePcId set value not between 0 and 199. Value was " + value + "." , "BatchConsistOf_RemotePcId");
				remotePcId = value;

				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		private int remotePcId = 0;
		
		///<summary>
		///
		///DataBase table property.
		///</summary>
		public bool ShowOnGUI 
		{
			get 
			{
				return showOnGUI; 
			}
			set 
			{
				// This setter has neither a range check nor a list notification, so toggling
				// ShowOnGUI does not report ItemChanged to an attached list.
				showOnGUI = value;
			}
		}
		/// <summary>
		/// The field defaults to true, so entities built with the three-argument or default
		/// constructor start as shown.
		/// </summary>
		private bool showOnGUI = true;

		private COMPONENT_TYPE componentType;

		public COMPONENT_TYPE ComponentType 
		{
			// The getter does no validation, unlike the numeric properties.
			get { return componentType; }
			set 
			{ 
				componentType = value;
				
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		#endregion

		#region methods
		/// <summary>
		/// Returns a deep copy enumeration instance..
		/// BatchConsistOf Business Entity
		/// </summary>
		/// <returns>Returns a deep copy enumeration instance.</returns>
		public BatchConsistOf clone()
		{
			// Every value is read through the validating getters, so an out-of-range field makes
			// clone throw. m_list is not copied, so the copy starts detached and raises no list
			// events until it is added to a list.
			BatchConsistOf batchConsistOf = new BatchConsistOf(
				this.Id				, 
				this.ComponentAmount,
				this.FK_Component_ID,
				this.FK_Batch_ID	,
				this.FK_ComponentBatch_ID		,
				this.CalculatedAmount,
				this.RemotePcId		, 
				this.ShowOnGUI, 
				this.ComponentType
			);
			return(batchConsistOf);
		}
		#endregion

		public override string ToString()
		{
			// The string is built through the getters, so it can throw for an invalid field. It
			// lists the eight database fields but not ComponentType.
			string retval = "BatchConsistOfs values are: " +
				"Id = "					+ this.Id				+ ", " + 
				"ComponentAmount = "	+ this.ComponentAmount	+ ", " + 
				"FK_Component_ID = "	+ this.FK_Component_ID	+ ", " + 
				"FK_Batch_ID = "		+ this.FK_Batch_ID		+ ", " + 
				"FK_ComponentBatch_ID = "+ this.FK_ComponentBatch_ID	+ ", " + 
				"CalculatedAmount = "	+ this.CalculatedAmount	+ ", " + 
				"RemotePcId = "			+ this.RemotePcId		+ ", " + 
				"ShowOnGUI = "			+ this.ShowOnGUI		+ "";
			return(retval);
		}

		/// <summary>
		/// The list is cast to BatchConsistOfList_Adv, so m_list must hold that type whenever it is
		/// non-null, or an InvalidCastException follows. Derived classes may override this to route
		/// the event differently.
		/// </summary>
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			if (m_list != null)
				((BatchConsistOfList_Adv) m_list).InvokeOnListChanged(e);
		}

		/// <summary>
		/// This is a back-reference to the containing list, set from within this assembly. While it
		/// is null, every setter skips notification.
		/// </summary>
		[NonSerialized()] internal System.Collections.IList m_list = null;

		#region Serialization

		public BatchConsistOf (SerializationInfo info, StreamingContext context)
		{
			// Field values are restored by SerializationHelper instead of the property setters
			// called in the other constructors.
			SerializationHelper.deserializeObject (info, this);
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Writing mirrors the deserializing constructor, so the two must stay paired through
			// SerializationHelper.
			SerializationHelper.serializeObject (info, this);
		}

		#endregion
	}
}
