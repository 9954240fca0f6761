using System;
using System.Collections;
using System.ComponentModel;
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class ComponentList_Adv : CollectionBase, IBindingList, ISupportInitialize 
	{
		private int m_initCounter = 0;
		/// <summary>
		/// The handler is not serialized, so after deserialization no listener is attached until
		/// one subscribes again.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
        /// <summary>
        /// default constructor
        /// </summary>
		public ComponentList_Adv(){}

        /// <summary>
        /// component add to array list
        /// </summary>
		public void Add( Component component )
		{
			// This goes through CollectionBase.List, so validation and OnInsertComplete run and
			// set the item's back-reference.
			List.Add( component );
		}

        /// <summary>
        /// array list indexin search
        /// </summary>
		public Component this[ int index ]
		{
			get 
			{
				return (Component)List[ index ];
			}
			set 
			{ 
				List[ index ] = value; 
			}
		}

		protected override void OnValidate(object value )
		{
			base.OnValidate ( value );
			// The type check keeps every item a Component. The casts in the On*Complete overrides
			// rely on it.
			if ( !( value is Component ) )
				throw new ArgumentException( "Only Component objects can be added to the collection!" );
		}
		
		public object AddNew()
		{
			Component c = new Component();
			Add(c);
			return c;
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
		/// Sorting, searching and indexing are not supported and these members throw. This matches
		/// the Supports* properties returning false.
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
			// The handler is invoked directly so that base.OnListChanged never adds a second event
			// for the same change.
			if(m_listChangedHandler != null)
				m_listChangedHandler(this, e);
		}
		// get rid of references
		// raise event

		protected override void OnRemoveComplete( int index, object value ) 
		{
			((Component)value).m_list = null;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemDeleted, index ) );
		}


		// set references
		// raise event
		protected override void OnInsertComplete( int index, object value )
		{
			((Component)value).m_list = this;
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
			// This runs before the items are removed, so they can still be enumerated and
			// detached.
			foreach ( Component component in this )
				component.m_list = null;
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			// Reassigning the same reference changes nothing, so the back-reference stays and no
			// event is raised.
			if(oldValue == newValue) // no changes - no event
				return;

			((Component)oldValue).m_list = null;
			((Component)newValue).m_list = this;
			InvokeOnListChanged( new ListChangedEventArgs( ListChangedType.ItemChanged, index ) );
		}
		public bool InBatchInitialization
		{ // we could also use the public API here, but we can save some method calls (and readability isn't that bad)
			get { return m_initCounter > 0; }
		}
		public void BeginInit()
		{
			// The counter supports nested BeginInit calls. Events are suppressed until the count
			// returns to zero.
			m_initCounter ++;
		}
		public void EndInit()
		{
			// Extra EndInit calls are ignored, so the counter cannot go negative.
			if ( m_initCounter > 0 ) 
			{
				m_initCounter --;
				// One Reset stands in for all the item events that were suppressed during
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
