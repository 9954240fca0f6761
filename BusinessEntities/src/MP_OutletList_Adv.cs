/*
 * Holds MP_Outlet items for data binding. Every change through the base List is checked for type,
 * keeps each item's m_list pointing at the list that holds it, and is reported by ListChanged. A
 * BeginInit/EndInit bracket, which may nest, silences those reports, and closing the outermost
 * bracket sends one Reset.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class MP_OutletList_Adv : CollectionBase, IBindingList, IList, ICollection, IEnumerable, ISupportInitialize
	{

		/// <summary>
		/// Count of unclosed BeginInit calls; while above zero, per-change events are skipped.
		/// </summary>
		private int m_initCounter = 0;
		
		/// <summary>
		/// NonSerialized: handlers are not stored with the list, so after deserialization there are
		/// none.
		/// </summary>
		[NonSerialized()]
		private ListChangedEventHandler m_listChangedHandler = null;

		public MP_OutletList_Adv()
		{}

		public void Add(MP_Outlet mp_outlet)				
		{
			List.Add(mp_outlet);
		}

		public MP_Outlet this[int index]
		{
			get { return (MP_Outlet)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Base validation refuses null first; any non-MP_Outlet value then throws
		/// ArgumentException.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			base.OnValidate(value);
			if (!(value is MP_Outlet))
				throw new ArgumentException("Only MP_Outlet objects can be added to the collection!");
		}

		/// <summary>
		/// Adding through Add means the new item is type-checked, linked to this list and reported
		/// as ItemAdded.
		/// </summary>
		public Object AddNew()
		{
			MP_Outlet o = new MP_Outlet();
			Add(o);
			return o;
		}

		public bool AllowNew { get { return true; } }

		public bool AllowRemove { get { return true; } }

		public bool AllowEdit { get { return true; } }

		public bool SupportsSorting { get { return false; } }

		public bool SupportsSearching { get { return false; } }

		public bool SupportsChangeNotification { get { return true; } }

		// none of these properties or methods are really supported, or don't really make
		// sense in this context, so let's just toss exceptions
		public void AddIndex(PropertyDescriptor property) { throw new NotSupportedException(); }

		public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }

		public int Find(PropertyDescriptor property, Object key) { throw new NotSupportedException(); }

		public void RemoveSort() { throw new NotSupportedException(); }

		public void RemoveIndex(PropertyDescriptor property) { throw new NotSupportedException(); }

		public PropertyDescriptor SortProperty { get { throw new NotSupportedException(); } }

		public bool IsSorted { get { throw new NotSupportedException(); } }

		public ListSortDirection SortDirection { get { throw new NotSupportedException(); } }

		/// <summary>
		/// Several subscribers are kept: adding appends a handler, and removing takes out only the
		/// handler passed.
		/// </summary>
		public event ListChangedEventHandler ListChanged
		{
			add { m_listChangedHandler += value; }
			remove { m_listChangedHandler -= value; }
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (m_listChangedHandler != null)
				m_listChangedHandler(this, e);
		}

		/// <summary>
		/// After the item is gone, its link is cleared and ItemDeleted carries its former index.
		/// </summary>
		protected override void OnRemoveComplete(int index, Object value)
		{
			((MP_Outlet)value).m_list = null;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnInsertComplete(int index, Object value)
		{
			((MP_Outlet)value).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		/// <summary>
		/// Clearing raises one Reset with indexes -1 instead of one event per item.
		/// </summary>
		protected override void OnClearComplete()
		{
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}

		/// <summary>
		/// Called before the items are dropped, so each can still be reached and unlinked.
		/// </summary>
		protected override void OnClear()
		{
			foreach (MP_Outlet mp_outlet in this)
				mp_outlet.m_list = null;
		}

		protected override void OnSetComplete(int index, Object oldValue, Object newValue)
		{
			// Putting the same instance back at its index changes nothing and raises no event.
			if (oldValue == newValue)
				return;

			((MP_Outlet)oldValue).m_list = null;
			((MP_Outlet)newValue).m_list = this;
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
		/// Extra EndInit calls are ignored and the counter stays at zero or above. Example:
		/// BeginInit, BeginInit, EndInit gives 1 and no event; another EndInit gives 0 and a Reset.
		/// </summary>
		public void EndInit()
		{
			if (m_initCounter > 0)
			{
				m_initCounter--;
				if (m_initCounter == 0)
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
			}
		}

		/// <summary>
		/// During a batch the events are thrown away rather than kept; the final Reset covers them.
		/// </summary>
		internal void InvokeOnListChanged(ListChangedEventArgs e)
		{
			if (!InBatchInitialization)
				OnListChanged(e);
		}
	
	}
}
