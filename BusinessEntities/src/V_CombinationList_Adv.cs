/*
 * Wraps V_Combination items in a bindable list. It also carries a ShowRelays flag array that no
 * list operation reads. Each insert, removal or replacement through the CollectionBase hooks
 * updates the item's m_list back-reference, then reports the change via InvokeOnListChanged. While
 * BeginInit calls outnumber EndInit calls, those reports are dropped, and the final EndInit sends
 * a single Reset. Sorting and searching throw NotSupportedException.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class V_CombinationList_Adv : CollectionBase, IBindingList, ISupportInitialize
	{

		/// <summary>
		/// Starts as a one-element array, so its single entry is false until set. It is serialized
		/// with the list but is independent of the items.
		/// </summary>
		private bool[] showRelays = new bool[1];
		private int m_initCounter = 0;
		/// <summary>
		/// Excluded from serialization; after deserialization no handler is attached and events go
		/// nowhere.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
		public V_CombinationList_Adv()
		{
		}
		/// <summary>
		/// The getter returns the stored array itself, so writes to its elements change the list's
		/// copy. The setter stores whatever array it is given, null included.
		/// </summary>
		public bool[] ShowRelays {
			get {
				return this.showRelays;
			}
			set {
				this.showRelays = value;
			}
		}
		/// <summary>
		/// Routes through List, so OnValidate checks the type and OnInsertComplete attaches the
		/// item and raises ItemAdded.
		/// </summary>
		public void Add(V_Combination v_Combination) {
			this.List.Add(v_Combination);
		}
		public V_Combination this[int index] {
			get {
				return ((V_Combination)(this.List[index]));
			}
			set {
				this.List[index] = value;
			}
		}
		/// <summary>
		/// Called before any add, insert or set is applied, so a non-V_Combination value, null
		/// included, throws and nothing changes.
		/// </summary>
		protected override void OnValidate(object value) {
			base.OnValidate(value);
			if (!(value is V_Combination)) { throw new System.ArgumentException("Only V_Combination objects can be added to the collection!"); }
		}
		/// <summary>
		/// Adds a default V_Combination as the last item and returns it, raising ItemAdded unless a
		/// batch is open.
		/// </summary>
		public  object AddNew() {
			V_Combination item = new V_Combination();
			Add(item);
			return item;
		}
		public  bool AllowNew {
			get {
				return true;
			}
		}
		public  bool AllowRemove {
			get {
				return true;
			}
		}
		public  bool AllowEdit {
			get {
				return true;
			}
		}
		public  bool SupportsSorting {
			get {
				return false;
			}
		}
		public  bool SupportsSearching {
			get {
				return false;
			}
		}
		public  bool SupportsChangeNotification {
			get {
				return true;
			}
		}
		public  void AddIndex(PropertyDescriptor property) {
			throw new NotSupportedException();
		}
		public  void ApplySort(PropertyDescriptor property, ListSortDirection direction) {
			throw new NotSupportedException();
		}
		public  int Find(PropertyDescriptor property, object key) {
			throw new NotSupportedException();
		}
		public  void RemoveSort() {
			throw new NotSupportedException();
		}
		public  void RemoveIndex(PropertyDescriptor property) {
			throw new NotSupportedException();
		}
		public  PropertyDescriptor SortProperty {
			get {
				throw new NotSupportedException();
			}
		}
		public  bool IsSorted {
			get {
				throw new NotSupportedException();
			}
		}
		public  ListSortDirection SortDirection {
			get {
				throw new NotSupportedException();
			}
		}
		/// <summary>
		/// Every subscriber is kept, and removing a handler drops only that handler.
		/// </summary>
		public event ListChangedEventHandler ListChanged {
			add {
				m_listChangedHandler += value;
			}
			remove {
				m_listChangedHandler -= value;
			}
		}
		protected virtual void OnListChanged(ListChangedEventArgs e) {
			if (m_listChangedHandler != null) {
				m_listChangedHandler(this, e);
			}
		}
		protected override void OnRemoveComplete(int index, object value) {
			((V_Combination)(value)).m_list = null;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}
		protected override void OnInsertComplete(int index, object value) {
			((V_Combination)(value)).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		protected override void OnClearComplete() {
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}
		/// <summary>
		/// Clears each item's back-reference while the items are still in the store. The Reset
		/// event follows from OnClearComplete.
		/// </summary>
		protected override void OnClear() {
			foreach (V_Combination item in this) {
				item.m_list = null;
			}
		}
		/// <summary>
		/// Reference comparison: reassigning the same object is a no-op with no event. A different
		/// object swaps ownership, old first, then raises ItemChanged for the index.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			if (oldValue == newValue) { return; }
			((V_Combination)(oldValue)).m_list = null;
			((V_Combination)(newValue)).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}
		public bool InBatchInitialization {
			get {
				return m_initCounter > 0;
			}
		}
		public void BeginInit() {
			m_initCounter = (m_initCounter + 1);
		}
		/// <summary>
		/// Example: with the counter at 2, one EndInit leaves 1 and stays silent; the next leaves 0
		/// and raises one Reset. Further calls at zero are ignored.
		/// </summary>
		public void EndInit() {
			if ((m_initCounter > 0)) {
				m_initCounter = (m_initCounter - 1);
				if ((m_initCounter == 0)) {
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
				}
			}
		}

		/// <summary>
		/// Drops hook events during a batch; EndInit bypasses this gate because the counter is
		/// already zero when it fires.
		/// </summary>
		internal void InvokeOnListChanged(ListChangedEventArgs e) {
			if ((!InBatchInitialization)) {
				OnListChanged(e);
			}
		}
	}
}
