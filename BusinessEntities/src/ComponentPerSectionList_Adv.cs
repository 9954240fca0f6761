using System;
using System.Collections;
using System.ComponentModel;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class ComponentPerSectionList_Adv : CollectionBase, IBindingList, ISupportInitialize 
	{
		private int m_initCounter = 0;
		/// <summary>
		/// The handler is not serialized, so a deserialized list starts with no listener.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
        /// <summary>
        /// default constructor
        /// </summary>
		public ComponentPerSectionList_Adv(){}

        /// <summary>
        /// Add to array list
        /// </summary>
		public void Add( ComponentPerSection componentPerSection )
		{
			// This goes through CollectionBase.List, so OnValidate and OnInsertComplete run and
			// the item is linked back to this list.
			List.Add( componentPerSection );
		}

        /// <summary>
        /// component per section index search
        /// </summary>
		public ComponentPerSection this[ int index ]
		{
			get 
			{
				return (ComponentPerSection)List[ index ];
			}
			set 
			{ 
				List[ index ] = value; 
			}
		}

		protected override void OnValidate(object value )
		{
			base.OnValidate ( value );
			// Only ComponentPerSection items are accepted. The unchecked casts in the On*Complete
			// overrides depend on this.
			if ( !( value is ComponentPerSection ) )
				throw new ArgumentException( "Only ComponentPerSection objects can be added to the collection!" );
		}
		
		public object AddNew()
		{
			ComponentPerSection cps = new ComponentPerSection();
			Add(cps);
			return cps;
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
		/// Sorting, searching and indexing are unsupported and throw NotSupportedException,
		/// consistent with SupportsSorting and SupportsSearching returning false.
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
			// The handler is called directly and not through base.OnListChanged, so each change
			// produces exactly one notification.
			if(m_listChangedHandler != null)
				m_listChangedHandler(this, e);
		}
		// get rid of references
		// raise event

		protected override void OnRemoveComplete( int index, object value ) 
		{
			((ComponentPerSection)value).m_list = null;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemDeleted, index ) );
		}


		// set references
		// raise event
		protected override void OnInsertComplete( int index, object value )
		{
			((ComponentPerSection)value).m_list = this;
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
			// OnClear runs before the items are removed, so they can still be enumerated here and
			// detached.
			foreach ( ComponentPerSection component in this )
				component.m_list = null;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// The same reference set again is not a change, so the back-reference is left alone
			// and no ItemChanged is raised.
			if(oldValue == newValue) // no changes - no event
				return;

			((ComponentPerSection)oldValue).m_list = null;
			((ComponentPerSection)newValue).m_list = this;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, index ) );
		}
		public bool InBatchInitialization
		{ // we could also use the public API here, but we can save some method calls (and readability isn't that bad)
			get { return m_initCounter > 0; }
		}
		public void BeginInit()
		{
			// Nested BeginInit calls are counted, and events stay suppressed until the matching
			// outermost EndInit.
			m_initCounter ++;
		}
		public void EndInit()
		{
			// An EndInit without a matching BeginInit does nothing, so the count stays at zero or
			// above.
			if ( m_initCounter > 0 ) 
			{
				m_initCounter --;
				// A single Reset lets listeners reload the whole list after the events suppressed
				// during initialization.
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
