/*
 * Holds a reference entry: a number from 0 to 299, a name with apostrophes stripped, and a status
 * enum value. Each setter validates its value. When the entry is attached to a list through
 * m_list, each setter also raises an ItemChanged notification carrying the entry's index in that
 * list. clone copies only the three values, so the copy is detached from any list. Serialization
 * goes through SerializationHelper.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities  
{
    /// <summary>
    /// Reference Data Container Class
    /// </summary>
    [Serializable()]
    public class Reference : ISerializable 
    {
        /// <summary>
        /// When non-null, every property setter reports its change through this list. The
        /// constructors and clone never set it, so fresh and cloned entries send no notifications.
        /// </summary>
        [NonSerialized()]
        public IList m_list = null;

        private REFERENCE_STATUS status;
        private int referenceNo = 0;
        private string name = "";

        #region PUBLIC CONSTRUCTOR
      public Reference(int dbReferenceNo, string dbName, int dbStatus )
        {
            this.ReferenceNo = dbReferenceNo;
            this.Name = dbName;
            this.Status = (REFERENCE_STATUS) dbStatus;

        }
     public Reference(int dbReferenceNo, string dbName, REFERENCE_STATUS dbStatus )
        {
            this.ReferenceNo = dbReferenceNo;
            this.Name = dbName;
            this.Status =  dbStatus;

        }
        public Reference() : base() 
        {
			
        }
        #endregion

        #region PROPERTIES
        public int ReferenceNo 
        {
            get 
			{
				// The range is 0 through 299: 299 passes and 300 throws.
				if(this.referenceNo < 0 || this.referenceNo > 299) throw new DataValidatingException("\nReferenceNo property not between 0 and 99.","Reference_ReferenceNo");
                return this.referenceNo; 
			}
            set 
			{
				if(value < 0 || value > 299) throw new DataValidatingException("\nReferenceNo set value not between 0 and 99. Value was "+value+".","Reference_ReferenceNo");
				this.referenceNo = value;
                // Runs only after the new value is stored, so handlers reading the entry see it.
                // IndexOf returns -1 if the entry is not actually in m_list.
                if(m_list!=null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }


        public string Name 
        {
            get 
			{
                return this.name; 
			}
            set 
			{
                // Single quotes are removed, so a'b is stored as ab. A null value throws
                // NullReferenceException from Replace before anything is stored.
                value = value.Replace("'", "");
                this.name = value;
                if(m_list!=null)
                     InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }

        public REFERENCE_STATUS Status 
        {
            get 
			{
			    if(!Enum.IsDefined(typeof(REFERENCE_STATUS),this.status)) throw new DataValidatingException("\nStatus property not a valid enum. ","Reference_Status");
                return this.status; 
			}
            set 
			{
			    if(!Enum.IsDefined(typeof(REFERENCE_STATUS),value)) throw new DataValidatingException("\nStatus set value not a valid enum. Value was "+value+".","Reference_Status");
				this.status = value;
                if(m_list!=null)
                     InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }
     
       #endregion

        public Reference clone()
        {
            Reference clone = new Reference(this.ReferenceNo
                , this.Name
                , this.Status
            );
            return clone;
        }
        /// <summary>
        /// Forwards to the owning list, which must be a ReferenceList_Adv; any other IList type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            if(m_list!=null)
                ((ReferenceList_Adv) m_list).InvokeOnListChanged(e);
        }

        //Deserialization constructor.
        public Reference(SerializationInfo info, StreamingContext context) 
        {
            SerializationHelper.deserializeObject(info,this);

        }

        //Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info,this); 
        }

	}
}
