using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;

// Skal modellere Sow tabelen i Databasen!

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {

	/// <summary>
	/// Summary description for Sow.
	/// </summary>
	[Serializable]
	public class Sow : ISerializable
	{
		/// <summary>
		/// The sow id string is used as the key; two sows with the same id give the same key.
		/// </summary>
		public string getHashKeyForImportExportServer()
		{
			return this.SowId;
		}

		// Der er Properties i denne klasse (og ikke kun fields) af den årsag,
		// at der skal valideres inputs til disse felter.
		int					tid = 0;
		public int Tid
		{
			get
			{
				if (tid < 0)
					throw new DataValidatingException(
						"\nTid property less than 0.",
						"Sow_Tid");
				return tid;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nTid set value less than 0. Value was "
						+ value
						+ ".",
						"Sow_Tid");
				// The field is set before the list is told, so listeners already see the new
				// value.
				tid = value;

				// if there is a back reference to a list, invoke
				// a changed event on tid property change only
				if ( m_list != null ) {
					// IndexOf walks the list on every change, so each set costs a linear search;
					// it returns -1 if the sow was removed but m_list was not cleared.
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					recStatus = 0;
		public int RecStatus
		{
			get
			{
				if    (0 > recStatus
					|| recStatus > 2)
					throw new DataValidatingException
						("\nRecStatus property not between 0 and 2.",
						"Sow_RecStatus");
				return recStatus;
			}
			set
			{
				// RecStatus is limited to the three values 0, 1 and 2.
				if    (0 > value
					|| value > 2)
					throw new DataValidatingException
						("\nRecStatus set value not between 0 and 2. Value was "
						+ value
						+ ".",
						"Sow_RecStatus");
				recStatus = value;

				// if there is a back reference to a list, invoke
				// a changed event on recStatus property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					prevtID = 0;
		public int PrevtID
		{
			get
			{
				if (prevtID < 0)
					throw new DataValidatingException(
						"\nPrevtID property less than 0.",
						"Sow_PrevtID");
				return prevtID;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nPrevtID set value less than 0. Value was "
						+ value
						+ ".",
						"Sow_PrevtID");
				prevtID = value;

				// if there is a back reference to a list, invoke
				// a changed event on prevtID property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					nexttID = 0;
		public int NexttID
		{
			get
			{
				if (nexttID < 0)
					throw new DataValidatingException(
						"\nNexttID property less than 0.",
						"Sow_NexttID");
				return nexttID;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nNexttID set value less than 0. Value was "
						+ value
						+ ".",
						"Sow_NexttID");
				nexttID = value;

				// if there is a back reference to a list, invoke
				// a changed event on nexttID property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					oprAf = 0;
		public int OprAf
		{
			get
			{
				if (oprAf < 0)
					throw new DataValidatingException(
						"\nOprAf property less than 0.",
						"Sow_OprAf");
				return oprAf;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nOprAf set value less than 0. Value was "
						+ value
						+ ".",
						"Sow_OprAf");
				oprAf = value;

				// if there is a back reference to a list, invoke
				// a changed event on oprAf property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		DateTime			oprDatoTid;
		public DateTime OprDatoTid
		{
			get
			{
				// DateTime.Hour is always 0..23 and Minute always 0..59, so this check can never
				// fail.
				if (0 > oprDatoTid.Hour
					|| oprDatoTid.Hour > 23
					|| 0 > oprDatoTid.Minute
					|| oprDatoTid.Minute > 59)
					throw new DataValidatingException
						("\nOprDatoTid property not a valid DateTime objekt.",
						"Sow_OprDatoTid");
				return oprDatoTid;
			}
			set
			{
				if    (0 > value.Hour
					|| value.Hour > 23
					|| 0 > value.Minute
					|| value.Minute > 59)
					throw new DataValidatingException
						("\nOprDatoTid set value not a valid DateTime objekt.",
						"Sow_OprDatoTid");
				oprDatoTid = value;

				// if there is a back reference to a list, invoke
				// a changed event on oprDatoTid property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					retAf = 0;
		public int RetAf
		{
			get
			{
				if (retAf < 0)
					throw new DataValidatingException(
						"\nRetAf property less than 0.",
						"Sow_RetAf");
				return retAf;
			}
			set
			{
				if (value < 0)
					throw new DataValidatingException(
						"\nRetAf set value less than 0. Value was "
						+ value
						+ ".",
						"Sow_RetAf");
				retAf = value;

				// if there is a back reference to a list, invoke
				// a changed event on retAf property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		DateTime			retDatoTid;
		public DateTime RetDatoTid
		{
			get
			{
				if (0 > retDatoTid.Hour
					|| retDatoTid.Hour > 23
					|| 0 > retDatoTid.Minute
					|| retDatoTid.Minute > 59)
					throw new DataValidatingException
						("\nRetDatoTid property not a valid DateTime objekt.",
						"Sow_RetDatoTid");
				return retDatoTid;
			}
			set
			{
				if    (0 > value.Hour
					|| value.Hour > 23
					|| 0 > value.Minute
					|| value.Minute > 59)
					throw new DataValidatingException
						("\nRetDatoTid set value not a valid DateTime objekt.",
						"Sow_RetDatoTid");
				retDatoTid = value;

				// if there is a back reference to a list, invoke
				// a changed event on retDatoTid property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		string				sowId = "";
		public string SowId
		{
			get
			{
				if (sowId.Length > 6)
					throw new DataValidatingException(
						"Id longer than 6 characters. Value was "
						+ sowId
						+ ".",
						"Sow_SowId");
				// Trim removes only characters at the ends, so an illegal character in the middle,
				// as in "A#B", passes; one at either end makes the trimmed string shorter and
				// throws.
				string trimmedId = sowId.Trim(GlobalSettings.illegalSowIdCharacters);
				if (trimmedId.Length < sowId.Length)
					throw new DataValidatingException(
						"Illegal characters in name. Value was "
						+ sowId
						+ ".",
						"Sow_SowId");
				return sowId;
			}
			set
			{
				// A null value throws NullReferenceException here rather than
				// DataValidatingException.
				if (value.Length > 6)
					throw new DataValidatingException(
						"Id longer than 6 characters. Value was "
						+ value
						+ ".",
						"Sow_SowId");
				string trimmedId = value.Trim(GlobalSettings.illegalSowIdCharacters);
				if (trimmedId.Length < value.Length
					|| value.IndexOfAny(GlobalSettings.illegalSowIdCharacters) >= 0)
					throw new DataValidatingException(
						"Illegal characters in name. Value was "
						+ value
						+ ".",
						"Sow_SowId");
				// Unlike the other setters, changing SowId raises no list-changed event.
				sowId = value;
			}
		}

		int					penId = 0;
		public int PenId
		{
			get
			{
				if    (0 > penId
					|| penId > 999)
					throw new DataValidatingException
						("\nPenId property not between 0 and 999.",
						"Sow_PenId");
				return penId;
			}
			set
			{
				if    (0 > value
					|| value > 999)
					throw new DataValidatingException
						("\nPenId set value not between 0 and 999. Value was "
						+ value
						+ ".",
						"Sow_PenId");
				penId = value;

				// if there is a back reference to a list, invoke
				// a changed event on penId property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		int					pcid = 0;
		public int PcId
		{
			get
			{
				if    (0 > pcid
					|| pcid > 199)
					throw new DataValidatingException
						("\nPcId property not between 0 and 199.",
						"Sow_PcId");
				return pcid;
			}
			set
			{
				if    (0 > value
					|| value > 199)
					throw new DataValidatingException
						("\nPcId set value not between 0 and 199. Value was "
						+ value
						+ ".",
						"Sow_PcId");
				// PcId is limited to 0..199, a narrower range than the pen numbers.
				pcid = value;
				// if there is a back reference to a list, invoke
				// a changed event on pcid property change only
				if ( m_list != null ) {
					this.InvokeListChanged(
						new ListChangedEventArgs(
						ListChangedType.ItemChanged,
						m_list.IndexOf( this )
						)
						);
				}
			}
		}

		// Back reference to the list object that maintains
		// a collection of Sow objects.
		[NonSerialized] internal System.Collections.IList m_list = null;

		// Constructors
		public Sow()
		{}

		public Sow(
			int tid,
			int recStatus,
			int prevtID,
			int nexttID,
			int oprAf,
			DateTime oprDatoTid,
			int retAf,
			DateTime retDatoTid,
			int dbPenId,
			string dbSowId,
			int pcid
			)
		{
			this.Tid = tid;
			this.RecStatus = recStatus;
			this.PrevtID = prevtID;
			this.NexttID = nexttID;
			this.OprAf = oprAf;
			// Setting an empty DateTime first fires an extra list-changed event if m_list is set;
			// in a constructor m_list is still null, so nothing is raised.
			this.OprDatoTid = new DateTime();
			this.OprDatoTid = oprDatoTid;
			this.RetAf = retAf;
			this.RetDatoTid = new DateTime();
			this.RetDatoTid = retDatoTid;
			// SowId is set before PenId, so a bad id throws before the pen is checked.
			this.SowId = dbSowId;
			this.PenId = dbPenId;
			this.PcId = pcid;
		}

		// Special constructor to convert the long representation of a datetime
		// to an actual DateTime
		public Sow(
			int tid,
			int recStatus,
			int prevtID,
			int nexttID,
			int oprAf,
			long dbOprDatoTid,
			int retAf,
			long dbRetDatoTid,
			int dbPenId,
			string dbSowId,
			int pcid
			)
		{
			this.Tid = tid;
			this.RecStatus = recStatus;
			this.PrevtID = prevtID;
			this.NexttID = nexttID;
			this.OprAf = oprAf;
			this.OprDatoTid = new DateTime();
			// The long is taken as a tick count added to DateTime's zero value, so 0 gives 1
			// January 0001 and 864000000000 ticks gives one day later.
			this.OprDatoTid = oprDatoTid.AddTicks(dbOprDatoTid);
			this.RetAf = retAf;
			this.RetDatoTid = new DateTime();
			this.RetDatoTid = retDatoTid.AddTicks(dbRetDatoTid);
			this.SowId = dbSowId;
			this.PenId = dbPenId;
			this.PcId = pcid;
		}

		// Cloning.
		public Sow clone()
		{
			// OprDatoTid and RetDatoTid are passed as DateTime, so this picks the DateTime
			// overload and no ticks are added again.
			Sow clone = new Sow(
				this.Tid,
				this.RecStatus,
				this.PrevtID,
				this.NexttID,
				this.OprAf,
				this.OprDatoTid,
				this.RetAf,
				this.RetDatoTid,
				this.PenId,
				this.SowId,
				this.PcId
				);
			return clone;
		}

		// Overrides 
		public override string ToString()
		{
			string msg =
				"Sows values are: "
				+ "SowId = "
				+ this.SowId
				+ ", "
				+ "PenId = "
				+ this.PenId
				+ "";
			return msg;
		}

		protected virtual void InvokeListChanged(
			ListChangedEventArgs e
			)
		{
			// m_list is cast to PenList_Adv, so any other IList stored in m_list throws
			// InvalidCastException on the first change.
			if (m_list != null)  {
				((PenList_Adv)m_list).InvokeOnListChanged(e);
			}
		}

		// Serialization
		public Sow(
			SerializationInfo info,
			StreamingContext context
			)
		{
			SerializationHelper.deserializeObject(
				info,
				this
				);
		}
		/// <summary>
		/// m_list is NonSerialized, so a deserialized sow has no back reference and raises no
		/// events until a list sets it again.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(
				info,
				this
				);
		}
	}
}
