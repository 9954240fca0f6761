/*
 * Keeps a typed, bindable list of GridHorizontalViewObject items and reports every change to
 * subscribers of ListChanged. CollectionBase calls the hooks below around each insert, replace,
 * remove and clear. The hooks set or clear each item's m_list back-reference to this list and
 * raise the matching ListChangedType. Between BeginInit and the matching EndInit, change events
 * are held back and one Reset is sent at the end. Sorting, searching and indexing are not
 * supported and throw NotSupportedException.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Lanrarex.Ixvario.UI.Grid
{
    [Serializable]
	public class GridHorizontalViewObjectList_Adv : CollectionBase, IBindingList, ISupportInitialize
	{
		/// <summary>
		/// Nesting depth of BeginInit calls; any value above zero holds back notifications sent
		/// through InvokeOnListChanged.
		/// </summary>
		private int m_initCounter = 0;
	
		public GridHorizontalViewObjectList_Adv ()
		{
		}

		/// <summary>
		/// Sends ItemChanged for every item so bound controls re-read them; nothing is sent during
		/// batch initialization.
		/// </summary>
		public void refreshList()
		{
			foreach ( GridHorizontalViewObject tempObj in this.List )
				this.InvokeOnListChanged (new System.ComponentModel.ListChangedEventArgs (ListChangedType.ItemChanged, List.IndexOf (tempObj)));
		}

		public void Add (GridHorizontalViewObject gridHorizontalViewObject)
		{
			this.List.Add (gridHorizontalViewObject);
		}


		/// <summary>
		/// Each item goes through List.Add, so it is validated and raises its own ItemAdded; wrap
		/// the call in BeginInit/EndInit to get a single Reset instead.
		/// </summary>
		public void AddRange (GridHorizontalViewObjectList_Adv listToAdd)
		{
			foreach (GridHorizontalViewObject gridHorizontalViewObject in listToAdd)
				this.List.Add (gridHorizontalViewObject);
		}

		public GridHorizontalViewObject getItemAtIndex (int index)
		{
			return (GridHorizontalViewObject) this.List[index];		
		}

		/// <summary>
		/// Replaces the item at an existing index through the indexer and runs OnSetComplete; the
		/// index must be within 0 to Count - 1.
		/// </summary>
		public void AddAt (int index, GridHorizontalViewObject gridHorizontalViewObject)
		{
			this.List[index] = gridHorizontalViewObject;
		}

		/// <summary>
		/// CollectionBase runs this before every insert, set and remove; the base call rejects null
		/// before the type check runs.
		/// </summary>
		protected override void OnValidate(object value)
		{
			base.OnValidate (value);
			if (!(value is GridHorizontalViewObject))
				throw new ArgumentException("Only GridHorizontalViewObject objects can be added to the collection!");
		}
		
		#region "IBindingList"

		/// <summary>
		/// The new default item is appended through Add, so it gets its back-reference and raises
		/// ItemAdded like any other item.
		/// </summary>
		public object AddNew()
		{
			GridHorizontalViewObject newGridViewObject  = new GridHorizontalViewObject();
			this.Add(newGridViewObject);
			return newGridViewObject;
		}

		public bool AllowNew
		{
			get
			{
				return true;
			}
		}
 
		public bool AllowRemove
		{
			get
			{
				return true;
			}
		}

		public bool AllowEdit
		{
			get
			{
				return true;
			}
		}

		public bool SupportsSorting
		{
			get
			{
				return false;
			}
		}

		public bool SupportsSearching
		{
			get
			{
				return false;
			}
		}
 
		public bool SupportsChangeNotification
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Callers must check SupportsSorting and SupportsSearching first, because every sorting,
		/// searching and index member throws.
		/// </summary>
		public void AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();		
		}

		public int Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}
		
		public void RemoveSort()
		{
			throw new NotSupportedException();
		}

		public void RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		public PropertyDescriptor SortProperty
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public bool IsSorted
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public ListSortDirection SortDirection
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Not serialized, so a deserialized list has no subscribers until handlers are attached
		/// again.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;

		/// <summary>
		/// Holds every subscribed handler. Adding appends a subscriber, and removing detaches only
		/// the handler that is passed.
		/// </summary>
		public event ListChangedEventHandler ListChanged
		{
		add
		{
		m_listChangedHandler += value;
		}
		remove
		{
		m_listChangedHandler -= value;
		}
		}

		/// <summary>
		/// Raises the event without checking batch initialization; EndInit relies on this to send
		/// its final Reset.
		/// </summary>
		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if ( m_listChangedHandler != null)
				m_listChangedHandler(this, e);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((GridHorizontalViewObject) value).m_list = null;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((GridHorizontalViewObject) value).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));	
		}

		protected override void OnClearComplete()
		{
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}

		/// <summary>
		/// Runs before the items are removed, so each back-reference can still be cleared;
		/// OnClearComplete then sends one Reset instead of one delete per item.
		/// </summary>
		protected override void OnClear()
		{
			foreach (GridHorizontalViewObject gridHorizontalViewObject in this)
				gridHorizontalViewObject.m_list = null;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if(oldValue==newValue)
				//Nothing to be done if we are just reseting the same object.
				return;
			((GridHorizontalViewObject)oldValue).m_list = null;
			((GridHorizontalViewObject)newValue).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		public bool InBatchInitialization
		{
			get { return m_initCounter > 0; }
		}

		public void BeginInit()
		{
			m_initCounter++;
		}

		/// <summary>
		/// Extra EndInit calls are ignored. BeginInit, BeginInit, EndInit leaves the counter at 1
		/// and sends nothing; the next EndInit brings it to 0 and sends Reset.
		/// </summary>
		public void EndInit()
		{
			if (m_initCounter > 0)
			{
				m_initCounter--;
			
				if (m_initCounter == 0)
				{
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
				}
			}
		}

		internal void InvokeOnListChanged (ListChangedEventArgs e)
		{
			if (!this.InBatchInitialization)
			{
				this.OnListChanged(e);
			}
		}

        #endregion "IBindingList"

    }
}
