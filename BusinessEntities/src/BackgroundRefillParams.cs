/*
 * Holds one background-refill setting: an id, a time, a section range, a maximum time and a refill
 * type. It is saved and restored through runtime serialization, with SerializationHelper doing the
 * field work. While m_list is set, each property setter reports its change to that owning list as
 * an ItemChanged event at this object's index, so bound views can refresh. The constructors and
 * clone also go through the setters, but m_list is still null at that point, so building an object
 * fires no events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class BackgroundRefillParams : ISerializable
    {
        #region Serialization methods
        /// <summary>
        /// Runtime serialization calls this to rebuild the object. SerializationHelper fills the
        /// fields from info, and m_list stays null because it is marked NonSerialized.
        /// </summary>
        public BackgroundRefillParams(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Counterpart of the deserializing constructor: SerializationHelper writes the fields into
        /// info, so both sides work over the same field set.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion Serialization methods

        #region Atributes

        private int id = 0;

        private DateTime time;
        private int sectionFrom = 0;
        private int sectionTo = 0;
        private int maxTime = 0;
        private BACKGROUND_REFILL_TYPE backgroundRefillType = BACKGROUND_REFILL_TYPE.SECTION_FEEDING;

        /// <summary>
        /// Owning list, used only for change notifications. When set, it must be a
        /// BackgroundRefillParamsList_Adv, because InvokeListChanged casts to that type and any
        /// other IList makes every setter throw InvalidCastException.
        /// </summary>
        [NonSerialized] public IList m_list = null;
        #endregion Atributes

        #region Properties
        public DateTime Time
        {
            get { return time; }
            set
            {
                // The value is stored before the event is raised, so listeners read the new value.
                // If this object is not in m_list, IndexOf gives -1 and the event carries that
                // index.
                time = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        public int SectionFrom
        {
            get { return sectionFrom; }
            set
            {
                sectionFrom = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        public int SectionTo
        {
            get { return sectionTo; }
            set
            {
                sectionTo = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        public int MaxTime
        {
            get { return maxTime; }
            set
            {
                maxTime = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        public int Id
        {
            get 
            { 
                return id; 
            }
            set
            {
                id = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }
        public BACKGROUND_REFILL_TYPE BackgroundRefillType
        {
            get { return backgroundRefillType; }
            set
            {
                backgroundRefillType = value;
                //notificamos el cambio
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        /// <summary>
        /// The key is built from id alone, so id 42 gives "42". The setter discards its value, so
        /// the key only changes through Id.
        /// </summary>
        public string PrimaryKey
        {
            get { return "" + id; }
            set
            {
            }
        }
        
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Builds the object from stored values. dbTime is read as DateTime ticks, so 0 gives
        /// DateTime.MinValue, and dbBackgroundRefillType is cast to the enum without checking that
        /// it names a defined member.
        /// </summary>
        public BackgroundRefillParams(int id, long dbTime, int sectionFrom, int sectionTo, int maxTime, int dbBackgroundRefillType)
        {
            this.Id = id;
            this.Time = new DateTime(dbTime);
            this.SectionFrom = sectionFrom;
            this.SectionTo = sectionTo;
            this.MaxTime = maxTime;
            this.BackgroundRefillType = (BACKGROUND_REFILL_TYPE)dbBackgroundRefillType;

        }
        public BackgroundRefillParams(int id, DateTime time, int sectionFrom, int sectionTo, int maxTime, BACKGROUND_REFILL_TYPE backgroundRefillType)
        {
            this.Id = id;
            this.Time = time;
            this.SectionFrom = sectionFrom;
            this.SectionTo = sectionTo;
            this.MaxTime = maxTime;
            this.BackgroundRefillType = backgroundRefillType;

        }
        public BackgroundRefillParams()
        {

        }
        #endregion Constructors

        /// <summary>
        /// Copies the six data fields into a new object. m_list is not copied, so the copy is
        /// detached from any list and its setters raise no events.
        /// </summary>
        public BackgroundRefillParams clone() 
        { 
            return new BackgroundRefillParams(id, time, sectionFrom, sectionTo, maxTime, backgroundRefillType); 
        }
        
        protected virtual void InvokeListChanged(ListChangedEventArgs e)
        {
            if (m_list != null)
                ((BackgroundRefillParamsList_Adv)m_list).InvokeOnListChanged(e);
        }



    }
}
