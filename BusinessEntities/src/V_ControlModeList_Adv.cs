/*
 * A typed, bindable collection of V_ControlMode items built on CollectionBase. Inserts, removals,
 * replacements and clears set or clear each item's m_list back-reference and raise ListChanged
 * events for data binding. Sorting, searching and indexing throw NotSupportedException. BeginInit
 * and EndInit nest through a counter: while any init is open, change events are suppressed, and
 * closing the outermost one raises a single Reset.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	using System;
	using System.Collections;
	using System.ComponentModel;

	[Serializable()]
	public class V_ControlModeList_Adv : CollectionBase, IBindingList, IList, ICollection, IEnumerable, ISupportInitialize
	{
		#region Member Variables

		/// <summary>
		/// Depth of open BeginInit calls; above zero, InvokeOnListChanged drops events.
		/// </summary>
		private int m_initCounter = 0;
		/// <summary>
		/// Holds all ListChanged subscribers; being NonSerialized, it is null after
		/// deserialization, so no subscribers carry over.
		/// </summary>
		[NonSerialized] private ListChangedEventHandler m_listChangedHandler = null;
		#endregion

		#region Constructors

		public V_ControlModeList_Adv()
		{
		}

		#endregion

		#region Public Methods

		public void Add(V_ControlMode v_ControlMode)
		{
			this.List.Add(v_ControlMode);
		}

		public V_ControlMode this[int index]
		{
			get
			{
				return ((V_ControlMode)(this.List[index]));
			}
			set
			{
				this.List[index] = value;
			}
		}

		#endregion

		#region CollectionBase Overrides

		/// <summary>
		/// Runs before every insert or set; the base call rejects null, and the type check rejects
		/// any other type.
		/// </summary>
		protected override void OnValidate(System.Object value)
		{
			base.OnValidate(value);
			if (!(value is V_ControlMode))
			{
				throw new ArgumentException("Only V_ControlMode objects can be added to the collection!");
			}
		}


		#endregion

		#region IBindingList Members

		/// <summary>
		/// Goes through Add, so the new item gets its back-reference and an ItemAdded event like
		/// any other insert.
		/// </summary>
		public object AddNew()
		{
			V_ControlMode newItem = new V_ControlMode();
			this.Add(newItem);
			return newItem;
		}
		public bool AllowNew {
			get {
				return true;
			}
		}

		public bool AllowRemove {
			get {
				return true;
			}
		}

		public bool AllowEdit {
			get {
				return true;
			}
		}


		public bool SupportsSorting {
			get {
				return false;
			}
		}


		public bool SupportsSearching {
			get {
				return false;
			}
		}


		public bool SupportsChangeNotification {
			get {
				return true;
			}
		}

		public void AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		public int Find(PropertyDescriptor property, System.Object key)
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

		public PropertyDescriptor SortProperty {
			get {
				throw new NotSupportedException();
			}
		}

		public bool IsSorted {
			get {
				throw new NotSupportedException();
			}
		}

		public ListSortDirection SortDirection {
			get {
				throw new NotSupportedException();
			}
		}

		public event ListChangedEventHandler ListChanged
		{
			add
			{
				m_listChangedHandler = (ListChangedEventHandler)ListChangedEventHandler.Combine(m_listChangedHandler, value);
			}
			remove
			{
				m_listChangedHandler = (ListChangedEventHandler)ListChangedEventHandler.Remove(m_listChangedHandler, value);
			}
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if ((m_listChangedHandler != null))
			{
				m_listChangedHandler(this, e);
			}
		}

		#endregion

		#region OnXXXComplete
		/// <summary>
		/// Index is the position the item had before removal.
		/// </summary>
		protected override void OnRemoveComplete(int index, System.Object value)
		{
			((V_ControlMode)(value)).m_list = null;

			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnInsertComplete(int index, System.Object value)
		{
			((V_ControlMode)(value)).m_list = this;

			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void OnClearComplete()
		{
			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}

		#endregion

		#region OnXXX

		/// <summary>
		/// Runs before the list is emptied, while the items can still be enumerated, so every
		/// back-reference is cleared; OnClearComplete then raises one Reset instead of one event
		/// per item.
		/// </summary>
		protected override void OnClear()
		{
			foreach (V_ControlMode item in List)
			{
				item.m_list = null;
			}
		}

		/// <summary>
		/// Setting a slot to the same reference raises nothing and keeps its back-reference.
		/// </summary>
		protected override void OnSetComplete(int index, System.Object oldValue, System.Object newValue)
		{
			if ((oldValue == newValue))
			{
				return;
			}

			((V_ControlMode)(oldValue)).m_list = null;
			((V_ControlMode)(newValue)).m_list = this;

			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		#endregion


		#region ISupportInitialize Members

		public bool InBatchInitialization {
			get {
				return this.m_initCounter > 0;
			}
		}

		public void BeginInit()
		{
			this.m_initCounter += 1;
		}

		/// <summary>
		/// Extra EndInit calls at zero do nothing. Example: Begin, Begin, End leaves the counter at
		/// 1 with no event; the next End reaches 0 and raises Reset.
		/// </summary>
		public void EndInit()
		{
			if ((this.m_initCounter > 0))
			{
				this.m_initCounter -= 1;

				if ((this.m_initCounter == 0))
				{
					// Calls OnListChanged directly; a Reset tells binders to reread the whole
					// list, covering every change whose event was suppressed.
					this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
				}
			}
		}

		/// <summary>
		/// Every change notification passes through here, so all of them are held back during batch
		/// initialization.
		/// </summary>
		internal void InvokeOnListChanged(ListChangedEventArgs e)
		{
			if ((this.InBatchInitialization == false))
			{
				this.OnListChanged(e);
			}
		}

		#endregion

	}
}
