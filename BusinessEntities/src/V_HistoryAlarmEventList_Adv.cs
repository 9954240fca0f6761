/*
 * Keeps an ordered list that accepts only V_HistoryAlarmEvent items and can be bound through
 * IBindingList. Each insert, set, remove or clear goes through the CollectionBase hooks below,
 * which keep every item's m_list back-reference pointing at the list that holds it and then raise
 * ListChanged. Between BeginInit and EndInit, per-item notifications are held back, and the
 * closing EndInit raises one Reset instead. Sorting, indexing and searching are not supported and
 * throw NotSupportedException.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using MCG = System.Collections.Generic;
	
	[Serializable()]
	public class V_HistoryAlarmEventList_Adv : CollectionBase, IBindingList, ISupportInitialize
	{

		
		public V_HistoryAlarmEventList_Adv()
		{
		}

		public void Add(V_HistoryAlarmEvent v_HistoryAlarmEvent)
		{
			// Goes through OnValidate and OnInsertComplete, so the item gets its back-reference
			// and an ItemAdded event.
			List.Add(v_HistoryAlarmEvent);
		}

		public V_HistoryAlarmEvent this[int index]
		{
			get{ return (V_HistoryAlarmEvent)(List[index]); }
			// A value of the wrong type is rejected by OnValidate before it is stored.
			set {  List[index] = value; }
		}
		
		protected override void OnValidate(object value)
		{
			// The base check throws ArgumentNullException for null, before the type test runs.
			base.OnValidate (value);
					
			if (!(value is V_HistoryAlarmEvent)) throw new ArgumentException("Only V_HistoryAlarmEvent objects can be added to the collection!");
		}

		#region Implementation of IBindingList
	
		public object AddNew()
		{			
			// A default event is appended through Add, so it is validated and reported like any
			// other insert.
			V_HistoryAlarmEvent bo = new V_HistoryAlarmEvent();
			Add(bo);
			return bo;
		}
		
		public bool AllowNew
		{
			get { return true; }
		}
		
		public bool AllowRemove
		{
			get{ return true; }
		}
		
		public bool AllowEdit
		{
			get{ return true; }
		}
		
		public bool SupportsSorting
		{
			get { return false; }
		}
		
	
		public bool SupportsSearching
		{
			get { return false ; }
		}
		
		public bool SupportsChangeNotification
		{
			get { return true; }
		}
		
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
			get { throw new NotSupportedException(); }
		}
		
		public bool IsSorted
		{
			get { throw new NotSupportedException(); }
		}
			
		public ListSortDirection SortDirection
		{
			get { throw new NotSupportedException(); }
		}
		
		/// <summary>
		/// Subscribers are left out of serialization, so a deserialized list starts with no
		/// handlers.
		/// </summary>
		[field:NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
		
		public event ListChangedEventHandler ListChanged
		{
			add { 
				// Each add combines with the existing handlers, so every subscriber is
				// notified; removing a handler detaches only that handler.
				m_listChangedHandler += value; 
			}
			remove { 
				m_listChangedHandler -= value; 
			}
		}
		
		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if(m_listChangedHandler != null) 
				m_listChangedHandler(this, e);
		}
		
		#endregion
		
		#region Overrides
		
		protected override void OnRemoveComplete(int index, object value)
		{
			((V_HistoryAlarmEvent)value).m_list = null;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((V_HistoryAlarmEvent)value).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void OnClearComplete()
		{
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}
		
		/// <summary>
		/// Runs before the items are dropped, while they can still be enumerated to clear their
		/// back-references.
		/// </summary>
		protected override void OnClear()
		{
			foreach (V_HistoryAlarmEvent v_HistoryAlarmEvent in this)
				v_HistoryAlarmEvent.m_list = null;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// Storing the same reference again changes nothing and raises no event.
			if (oldValue == newValue) 
				return; 
			
			((V_HistoryAlarmEvent)oldValue).m_list = null;
			((V_HistoryAlarmEvent)newValue).m_list = this;
			
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}
		#endregion
		
		#region ISupportInitialize

		private int m_initCounter = 0;

		public bool InBatchInitialization
		{
			get { return m_initCounter > 0; }
		}
		
		public void BeginInit()
		{
			// Calls may nest; events stay suppressed until the outermost EndInit.
			++m_initCounter;
		}
		
		public void EndInit()
		{
			// An EndInit without a matching BeginInit is ignored, so the counter never goes below
			// zero.
			if (m_initCounter > 0)
			{
				--m_initCounter;

				if (m_initCounter == 0)
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
			}
		}
		
		internal void InvokeOnListChanged(ListChangedEventArgs e)
		{
			if (!InBatchInitialization)
				OnListChanged(e);
		}
		#endregion
	}
}
