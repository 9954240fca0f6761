/*
 * A data-binding list that accepts only ViewObjectCollection items and relies on CollectionBase
 * hooks for every add, set, remove and clear. The hooks set or clear each item's m_list
 * back-reference and turn each change into a ListChanged event. Events are suppressed while
 * BeginInit calls outnumber EndInit calls, and a Reset follows once the count returns to zero.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Represents a collection of <see cref="ViewObjectCollection"/> objects.
	/// </summary>	
	[Serializable]
	public class ViewObjectCollectionList_Adv :	CollectionBase , IBindingList,  ISupportInitialize
	{
		private int m_initCounter = 0;
		/// <summary>
		/// Not serialized, so after deserialization no listener is attached until someone
		/// subscribes again.
		/// </summary>
		[NonSerialized()] private ListChangedEventHandler m_listChangedHandler = null;

		public ViewObjectCollectionList_Adv():base()
		{
		}

		/// <summary>
		/// Validation happens in OnValidate, which rejects null and any other type; after storing,
		/// OnInsertComplete links the item and raises ItemAdded.
		/// </summary>
		public void Add(ViewObjectCollection viewObjectCollection)
		{ 
			List.Add(viewObjectCollection);
		}

		public ViewObjectCollection this [int index]
		{
			get { return (ViewObjectCollection) List[index]; }
			set { List[index] = value; }
		}

		#region Overrides
		protected override void OnValidate(Object value) 
		{ 
			base.OnValidate (value);
			if (!(value is ViewObjectCollection))
				throw new ArgumentException ("Only ViewObjectCollection objects can be added to the collection!"); 
		}
		#endregion

		#region IBindingList implementation
			/// <summary>
			/// Uses the parameterless constructor and Add, so the new item is validated, linked and
			/// reported before it is handed back for editing.
			/// </summary>
			public object AddNew() 
			{ 
				ViewObjectCollection viewObjectCollection = new ViewObjectCollection();
				Add (viewObjectCollection);
				return viewObjectCollection;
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

			public event ListChangedEventHandler ListChanged
			{
				// Every listener is kept: adding a handler combines it with the others, and
				// removing a handler drops only that one.
				add { m_listChangedHandler += value; }
				remove { m_listChangedHandler -= value; }
			}
	
			protected virtual void OnListChanged(ListChangedEventArgs e)
			{
				if (m_listChangedHandler != null) 
				{
					m_listChangedHandler(this, e);
				}
			}
		
			/// <summary>
			/// Detaches the removed item from this list before announcing ItemDeleted at the index
			/// it occupied.
			/// </summary>
			protected override void OnRemoveComplete(int index, object value)
			{
				((ViewObjectCollection) value).m_list = null;
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
			}

			protected override void OnInsertComplete(int index, object value)
			{
				((ViewObjectCollection) value).m_list = this;
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
			}
		
			protected override void OnClearComplete()
			{
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
			}

			/// <summary>
			/// Called before the items are removed, so they can still be enumerated to clear their
			/// back-references; OnClearComplete then reports one Reset instead of one event per
			/// item.
			/// </summary>
			protected override void OnClear()
			{
				foreach(ViewObjectCollection viewObjectCollection in this)
				{
					viewObjectCollection.m_list = null;
				}
			}

			/// <summary>
			/// Putting the same reference back into its slot is treated as no change: no
			/// back-reference update and no event.
			/// </summary>
			protected override void OnSetComplete(int index, object oldValue, object newValue)
			{
				if (oldValue == newValue)
					return;

				((ViewObjectCollection) oldValue).m_list = null;
				((ViewObjectCollection) newValue).m_list = this;
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
			}

			public bool InBatchInitialization 
			{
				get { return m_initCounter > 0; }
			}

			// ISupportInitialize implementation:
			public void BeginInit()
			{
				m_initCounter ++;
			}

			/// <summary>
			/// Ignores calls when no batch is open, so the counter stays at 0 or above. For
			/// example, BeginInit twice gives 2; one EndInit gives 1 with no event, and the next
			/// gives 0 and raises one Reset.
			/// </summary>
			public void EndInit()
			{
				if(m_initCounter > 0)
				{
					m_initCounter --;
					if(m_initCounter == 0)
						OnListChanged(new ListChangedEventArgs (ListChangedType.Reset, -1, -1));
				}
			}

			/// <summary>
			/// All change hooks route here; while a batch is open the event is discarded, not
			/// stored, so listeners learn of batched changes only through the closing Reset.
			/// </summary>
			internal void InvokeOnListChanged(ListChangedEventArgs e)
			{
				if (!InBatchInitialization)
					OnListChanged(e);
			}
		#endregion 
	}
}
