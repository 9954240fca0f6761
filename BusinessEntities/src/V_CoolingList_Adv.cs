/*
 * Maintains a typed, bindable list of V_Cooling items. CollectionBase holds the data, while the
 * overridden completion hooks record the owning list in each item's m_list and publish
 * ListChanged. A counter driven by BeginInit and EndInit turns a run of changes into one Reset
 * sent when the outermost EndInit completes. Sorting, indexing and searching are unsupported and
 * throw.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]
	public class V_CoolingList_Adv : CollectionBase, IBindingList, ISupportInitialize
	{

		/// <summary>
		/// Number of BeginInit calls not yet closed by EndInit. While it is positive, the item
		/// hooks raise nothing.
		/// </summary>
		private int m_initCounter = 0;
		/// <summary>
		/// Left out of serialization; the null check in OnListChanged covers the empty handler
		/// after a round trip.
		/// </summary>
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;
		public V_CoolingList_Adv()
		{
		}

		public void Add(V_Cooling v_Cooling) {
			this.List.Add(v_Cooling);
		}
		public V_Cooling this[int index] {
			get {
				return ((V_Cooling)(this.List[index]));
			}
			// Assigning through List runs OnValidate and then OnSetComplete, which moves the
			// back-reference from the old item to the new.
			set {
				this.List[index] = value;
			}
		}
		protected override void OnValidate(object value) {
			base.OnValidate(value);
			if (!(value is V_Cooling)) { throw new System.ArgumentException("Only V_Cooling objects can be added to the collection!"); }
		}
		/// <summary>
		/// Creates a default V_Cooling and appends it through Add, so binders get ItemAdded at the
		/// new last index and receive the item.
		/// </summary>
		public  object AddNew() {
			V_Cooling item = new V_Cooling();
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
		/// <summary>
		/// Reported as false so binders avoid the sort members, which throw NotSupportedException.
		/// </summary>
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
			((V_Cooling)(value)).m_list = null;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}
		protected override void OnInsertComplete(int index, object value) {
			((V_Cooling)(value)).m_list = this;
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		protected override void OnClearComplete() {
			InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}
		/// <summary>
		/// Walks the items before CollectionBase empties the store and sets each m_list to null.
		/// OnClearComplete then raises Reset once.
		/// </summary>
		protected override void OnClear() {
			foreach (V_Cooling item in this) {
				item.m_list = null;
			}
		}
		/// <summary>
		/// Reassigning the same reference returns early with no event. A different object detaches
		/// the old one, attaches the new one, then reports ItemChanged.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			if (oldValue == newValue) { return; }
			((V_Cooling)(oldValue)).m_list = null;
			((V_Cooling)(newValue)).m_list = this;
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
		/// Example: BeginInit, BeginInit, then EndInit leaves the counter at 1 and raises nothing;
		/// one more EndInit reaches 0 and raises Reset. At zero, EndInit is ignored.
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
		/// Suppresses item events during a batch; the closing Reset from EndInit stands in for
		/// them.
		/// </summary>
		internal void InvokeOnListChanged(ListChangedEventArgs e) {
			if ((!InBatchInitialization)) {
				OnListChanged(e);
			}
		}
	}
}
