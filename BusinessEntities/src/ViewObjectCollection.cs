/*
 * Holds an id, a name, a Hashtable of objects and a ViewScaleContensList_Adv, and notifies the
 * list that owns it through m_list. Every setter raises ItemChanged whenever m_list is set,
 * without checking whether the value changed, and SerializationHelper performs serialization in
 * both directions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class ViewObjectCollection : ISerializable
    {
        #region private variables

        private int id = 0;
        private string name = "";
        private Hashtable objectHT = null;
        private ViewScaleContensList_Adv viewScaleContensList = null;

        #endregion

        [NonSerialized]
        internal IList m_list = null;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ViewObjectCollection class.
        /// </summary>
        public ViewObjectCollection()
        {
            // Assigned through the property while m_list is still null, so no event is raised
            // during construction.
            ObjectHT = new Hashtable();
            viewScaleContensList = new ViewScaleContensList_Adv();            
        }

        #endregion

        #region Public Properties

        public int Id
        {
            get { return id; }
            // There is no comparison here, unlike in ViewLogicPhysicIOs: assigning the current
            // value again still raises ItemChanged.
            set 
			{
                id = value;
                if(m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }

        public string Name
        {
            get { return name; }
            set 
			{
                //Replace single quotes
                value = value.Replace("'", "");
                name = value;
                if(m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }

        public Hashtable ObjectHT
        {
            get { return objectHT; }
            set 
			{
                objectHT = value;
                if(m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
        }

        public ViewScaleContensList_Adv ViewScaleContensList
        {
            get { return viewScaleContensList; }
            set
            {
                viewScaleContensList = value;
                if (m_list != null)
                    InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
            }
        }

        #endregion

        protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e) 
		{
            if(m_list != null)
                ((ViewObjectCollectionList_Adv)m_list).InvokeOnListChanged(e);
        }

        #region Serialization/Deserialization

        /// <summary>
        /// This does not chain to this(), so objectHT and viewScaleContensList stay null unless
        /// SerializationHelper assigns them.
        /// </summary>
        public ViewObjectCollection(SerializationInfo info, StreamingContext context)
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
