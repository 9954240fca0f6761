using System;
using System.Collections;
using System.ComponentModel;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class BatchConsistOfList_Adv : CollectionBase, IBindingList, ISupportInitialize 
	{
		private int m_initCounter = 0;
		/// <summary>
		/// The handler is not serialized, so a deserialized list has no listener until one
		/// subscribes again.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
        /// <summary>
        /// default constructor
        /// </summary>
		public BatchConsistOfList_Adv(){}

        /// <summary>
        /// Add...
        /// </summary>
		public void Add( BatchConsistOf batchConsistOf )
		{
			// This goes through CollectionBase.List, so OnValidate and OnInsertComplete run, and
			// the item gets its back-reference and raises ItemAdded.
			List.Add( batchConsistOf );
		}

        /// <summary>
        /// batch consist index search
        /// </summary>
		public BatchConsistOf this[ int index ]
		{
			get 
			{
				return (BatchConsistOf)List[ index ];
			}
			set 
			{ 
				List[ index ] = value; 
			}
		}

		protected override void OnValidate(object value )
		{
			base.OnValidate ( value );
			// The type check keeps every item a BatchConsistOf. The casts in the On*Complete
			// overrides depend on it.
			if ( !( value is BatchConsistOf ) )
				throw new ArgumentException( "Only BatchConsistOf objects can be added to the collection!" );
		}
		
		public object AddNew()
		{
			BatchConsistOf bco = new BatchConsistOf();
			Add(bco);
			return bco;
		}
		public bool AllowNew
		{
			get { return true; }
		}
		public bool AllowRemove
		{
			get { return true; }
		}
		public bool AllowEdit
		{
			get { return true; }
		}
		public bool SupportsSorting
		{
			get { return false; }
		}
		public bool SupportsSearching
		{
			get { return false; }
		}
		public bool SupportsChangeNotification
		{
			get { return true; }
		}
		public void AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// The list does not support sorting, searching or indexing, matching SupportsSorting and
		/// SupportsSearching returning false. Every one of these members throws.
		/// </summary>
		public void ApplySort(PropertyDescriptor property,
			ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		public int Find(PropertyDescriptor property,
			object key)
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
			get { 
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
			get {
				throw new NotSupportedException(); 
			}
		}
		// IBindingList Events
		public event ListChangedEventHandler ListChanged {
			// Every listener is kept: add appends the delegate given, and remove takes off only that one.
			add {
				m_listChangedHandler += value;
			}

			remove {
				m_listChangedHandler -= value;
			}
		}

		// CollectionBase Events
		// we don't call the base implementation since it also calls OnListChanged for every event and we don't want this
		
		protected virtual void OnListChanged( ListChangedEventArgs e )
		{
			// This calls the handler directly and not base.OnListChanged, so each change raises
			// exactly one event.
			if(m_listChangedHandler != null)
				m_listChangedHandler(this, e);
		}
		// get rid of references
		// raise event

		protected override void OnRemoveComplete( int index, object value ) 
		{
			((BatchConsistOf)value).m_list = null;
			// The back-reference is cleared before the event is raised, so a listener already sees
			// the removed item detached.
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemDeleted, index ) );
		}


		// set references
		// raise event
		protected override void OnInsertComplete( int index, object value )
		{
			((BatchConsistOf)value).m_list = this;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemAdded, index ) );
		}


		// nothing fancy here, just notify our ListChanged listeners
		protected override void OnClearComplete()
		{
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1, -1 ) );
		}


		// remove reference from business entities
		protected override void OnClear()
		{
			// OnClear runs before the items are removed, while enumeration still yields them to
			// detach.
			foreach ( BatchConsistOf bco in this )
				bco.m_list = null;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// Equal references mean the same item was reassigned, so it keeps its back-reference
			// and no event is raised.
			if(oldValue == newValue) // no changes - no event
				return;

			((BatchConsistOf)oldValue).m_list = null;
			((BatchConsistOf)newValue).m_list = this;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, index ) );
		}
		public bool InBatchInitialization
		{ // we could also use the public API here, but we can save some method calls (and readability isn't that bad)
			get { return m_initCounter > 0; }
		}
		public void BeginInit()
		{
			// The counter lets BeginInit and EndInit nest. Events stay suppressed until the
			// outermost EndInit.
			m_initCounter ++;
		}
		public void EndInit()
		{
			// An unmatched EndInit is ignored, so the counter never drops below zero.
			if ( m_initCounter > 0 ) 
			{
				m_initCounter --;
				// A single Reset replaces all the per-item events that were suppressed during
				// initialization.
				if ( m_initCounter == 0 )
					OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1, -1 ) );
			}
		}
		internal void InvokeOnListChanged( ListChangedEventArgs e )
		{
			if ( !InBatchInitialization ) // base.OnListChanged doesn't get called during batch init, so we don't have to either
				OnListChanged( e );
		}
	}
}
