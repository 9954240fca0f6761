/*
 * Holds one content batch: a batch number, an id, twelve analog values, an actual fermentation
 * percent, a list of the batch's parts and a pipe segment type. Values are stored as given, with
 * no range checks. While m_list points at the list that holds this object, every property setter
 * stores its value and then reports an ItemChanged event for this object's index through
 * InvokeListChanged. Serialization in both directions is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Indhold i en Contentbatch i en Silo.
	/// </summary>
	[Serializable()]
    public class ContentBatch :
		ISerializable
	{
		/// <summary>
		/// Forwards a change event to the owning list; it does nothing while m_list is null. When
		/// set, m_list must be a ContentBatchList_Adv, or the cast throws InvalidCastException. It
		/// is virtual, so a subclass can redirect or suppress notifications.
		/// </summary>
		public virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			if(m_list!=null)
				((ContentBatchList_Adv)m_list).InvokeOnListChanged(e);
		}

		#region Private Properity Fields

		/// <summary>
		/// The batch's parts. Only the full constructor creates this list, so after the
		/// parameterless constructor it stays null until it is assigned.
		/// </summary>
		private ArrayList batchConsistOfAL;
		private PIPE_SEGMENT_TYPE pipeSegmentType;

		#endregion

		#region Properity Fields

		/// <summary>
		/// Backing fields for the public properties; all start at zero and accept any value their
		/// setters receive.
		/// </summary>
		private int batchNo = 0;
		private int id = 0;
		private double ana_v_1 = 0;
		private double ana_v_2 = 0;
		private double ana_v_3 = 0;
		private double ana_v_4 = 0;
		private double ana_v_5 = 0;
		private double ana_v_6 = 0;
		private double ana_v_7 = 0;
		private double ana_v_8 = 0;
		private double ana_v_9 = 0;
		private double ana_v_10 = 0;
		private double ana_v_11 = 0;
		private double ana_v_12 = 0;

		private int actualFermPercent = 0;

		#endregion

		/// <summary>
		/// The list that owns this object and receives its change notifications. It is assigned
		/// from outside the class and is null when the object is not in a list. It is marked
		/// NonSerialized so default field serialization leaves the owner reference out.
		/// </summary>
		[NonSerialized()] public System.Collections.IList m_list = null;

		#region Constructor

		/// <summary>
		/// The constructor to make the object serializeable
		/// </summary>
		public ContentBatch()
		{
			
		}

		/// <summary>
		/// Object that hold all data for a ContentBatch.
		/// </summary>
		/// <param name="dbBatchNo">BatchNo Between 0 and 999.</param>
		/// <param name="dbId">Siloid Between 0 and 99.</param>
		/// <param name="dbAna_v_1">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_2">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_3">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_4">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_5">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_6">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_7">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_8">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_9">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_10">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_11">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="dbAna_v_12">AnalogVaerdi Between 0 and 99999.</param>
		/// <param name="actualFermPercent">ActualFermPercent between 0 and 100.</param>
		public ContentBatch(int dbBatchNo, int dbId, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, double dbAna_v_11, double dbAna_v_12, int actualFermPercent)
		{
			// Assigning through the setters is harmless here: m_list is still null in a new
			// object, so no change events fire during construction.
			BatchNo = dbBatchNo;
			Id = dbId;
			Ana_v_1 = dbAna_v_1;
			Ana_v_2 = dbAna_v_2;
			Ana_v_3 = dbAna_v_3;
			Ana_v_4 = dbAna_v_4;
			Ana_v_5 = dbAna_v_5;
			Ana_v_6 = dbAna_v_6;
			Ana_v_7 = dbAna_v_7;
			Ana_v_8 = dbAna_v_8;
			Ana_v_9 = dbAna_v_9;
			Ana_v_10 = dbAna_v_10;
			Ana_v_11 = dbAna_v_11;
			Ana_v_12 = dbAna_v_12;
			// Starts with an empty parts list so callers can add parts without checking for null.
			BatchConsistOfAL = new ArrayList();
			ActualFermPercent = actualFermPercent;
		}


		#endregion

		#region Public Properities

		/// <summary>
		/// Gets or Sets the actualFermPercent.
		/// </summary>
		public int ActualFermPercent
		{
			get { return actualFermPercent; }
			set
			{ 
				actualFermPercent = value;
				// The field is written before the event is raised, so a listener that reads the
				// item sees the new value. IndexOf(this) gives the item's position; for an object
				// not found in the list, IList.IndexOf returns -1.
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}


		/// <summary>
		/// Gets or Sets the BatchNo.
		/// </summary>
		public int BatchNo
		{
			get
			{
				return batchNo;
			}
			set
			{
				batchNo = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public int Id
		{
			get { return id; }
			set { 
				id = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_1
		{
			get { return ana_v_1; }
			set { 
				ana_v_1 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_2
		{
			get { return ana_v_2; }
			set { 
				ana_v_2 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_3
		{
			get { return ana_v_3; }
			set { 
				ana_v_3 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_4
		{
			get { return ana_v_4; }
			set { 
				ana_v_4 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_5
		{
			get { return ana_v_5; }
			set { 
				ana_v_5 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_6
		{
			get { return ana_v_6; }
			set { 
				ana_v_6 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_7
		{
			get { return ana_v_7; }
			set { 
				ana_v_7 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_8
		{
			get { return ana_v_8; }
			set { 
				ana_v_8 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_9
		{
			get { return ana_v_9; }
			set { 
				ana_v_9 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_10
		{
			get { return ana_v_10; }
			set { 
				ana_v_10 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_11
		{
			get { return ana_v_11; }
			set { 
				ana_v_11 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public double Ana_v_12
		{
			get { return ana_v_12; }
			set { 
				ana_v_12 = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public ArrayList BatchConsistOfAL
		{
			get { return batchConsistOfAL; }
			set
			{
				// Only replacing the list reference raises a change event. Adding or removing
				// parts in the existing ArrayList runs no setter, so no event is raised.
				batchConsistOfAL = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		public PIPE_SEGMENT_TYPE PipeSegmentType
		{
			get { return pipeSegmentType; }
			set
			{
				pipeSegmentType = value;
				if (m_list != null)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Deserialization constructor: neither declared constructor body runs, so the fields hold
		/// only what SerializationHelper.deserializeObject restores, and anything it does not
		/// restore keeps its initializer value or null.
		/// </summary>
		public ContentBatch(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Writes the object through SerializationHelper.serializeObject. It must stay consistent
		/// with the deserialization constructor above so that a written object reads back with the
		/// same data.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            SerializationHelper.serializeObject(info, this);
		}

		#endregion

	}

}
