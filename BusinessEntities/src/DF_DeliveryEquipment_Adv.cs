using System;
using System.Collections;
using System.ComponentModel;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Bindable list that accepts only DF_DeliveryEquipment items and keeps each member's m_list pointing at
	/// this list. Changes are reported through ListChanged unless a BeginInit batch is open.
	/// </summary>
	[Serializable()]
	public class DF_DeliveryEquipment_Adv : System.Collections.CollectionBase, System.ComponentModel.IBindingList, IList, ICollection, IEnumerable, ISupportInitialize
	{
		private int m_initCounter = 0;
		[NonSerialized]
		private ListChangedEventHandler m_listChangedHandler = null;

		public DF_DeliveryEquipment_Adv() 
		{
		}

		public void Add(DF_DeliveryEquipment dF_DeliveryEquipment) 
		{
			List.Add(dF_DeliveryEquipment);
		}

		public DF_DeliveryEquipment this[int index] 
		{
			get { return (DF_DeliveryEquipment) List[index]; }
			set { List[index] = value; }
		}
		    
		/// <summary>
		/// The base check rejects null, so every stored item can be cast to DF_DeliveryEquipment without a null
		/// check.
		/// </summary>
		protected override void OnValidate(Object value) 
		{
			base.OnValidate(value);
			if (!(value is DF_DeliveryEquipment))
				throw new ArgumentException("Only DF_DeliveryEquipment objects can be added to the collection!");				
		}

		#region System.ComponentModel.IBindingList Implementation
		/// <summary>
		/// The new DF_DeliveryEquipment goes through Add, so it is validated, linked and reported like any other
		/// insert.
		/// </summary>
		public object AddNew() 
		{
			DF_DeliveryEquipment dF_DeliveryEquipment = new DF_DeliveryEquipment();
			Add(dF_DeliveryEquipment);
			return dF_DeliveryEquipment;
		}

		public bool AllowNew 
		{
			get {return true;}
		}

		public bool AllowRemove 
		{
			get {return true;}
		}

		public bool AllowEdit 
		{
			get {return true;}
		}

		public bool SupportsSorting 
		{
			get {return false;}
		}

		public bool SupportsSearching 
		{
			get {return false;}
		}

		public bool SupportsChangeNotification
		{
			get {return true;}
		}

		public void AddIndex(PropertyDescriptor property) 
		{
			throw new NotSupportedException();
		}

		public void ApplySort (PropertyDescriptor property, ListSortDirection direction) 
		{
			throw new NotSupportedException();
		}

		public int Find (PropertyDescriptor property, object key) 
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
			get {throw new NotSupportedException();}
		}

		public bool IsSorted 
		{ 
			get {throw new NotSupportedException();}
		}

		public ListSortDirection SortDirection 
		{ 
			get {throw new NotSupportedException();}
		}

		/// <summary>
		/// Handlers are combined: each subscription is added, and a removal takes off only that
		/// handler. The field is not serialized, so a deserialized list starts with no
		/// subscriber.
		/// </summary>
		public event ListChangedEventHandler ListChanged
		{
			add { this.m_listChangedHandler += value; }
			remove { this.m_listChangedHandler -= value; }
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (m_listChangedHandler != null) 
				m_listChangedHandler(this, e);
		}
		#endregion

		protected override void OnRemoveComplete(int index, object value) 
		{
			((DF_DeliveryEquipment)value).m_list = null;
			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		protected override void OnInsertComplete(int index, Object value) 
		{
			((DF_DeliveryEquipment)value).m_list = this;
			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		protected override void OnClearComplete()
		{
			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
		}

		/// <summary>
		/// This runs before the items are removed, while they can still be enumerated to unlink
		/// them.
		/// </summary>
		protected override void OnClear() 
		{
			foreach (DF_DeliveryEquipment b in this) 
			{
				b.m_list = null;
			}
		}

		protected override void OnSetComplete(Int32 index, Object oldValue, Object newValue) 
		{
			// This compares references. Assigning the same DF_DeliveryEquipment back to its slot changes
			// nothing and raises no event.
			if (oldValue == newValue)
				return;
			((DF_DeliveryEquipment)oldValue).m_list = null;
			((DF_DeliveryEquipment)newValue).m_list = this;
			this.InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		#region ISupportInitialize Members
		public bool InBatchInitialization
		{
			get { return m_initCounter > 0; }
		}

		public void BeginInit()
		{
			m_initCounter ++;
		}

		/// <summary>
		/// Calls nest: after two BeginInit calls, only the second EndInit raises the single Reset.
		/// An EndInit with no open batch is ignored.
		/// </summary>
		public void EndInit()
		{
			if (m_initCounter > 0)
			{
				m_initCounter --;
				
				if (m_initCounter == 0)
					OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
			}
		}
		#endregion

		/// <summary>
		/// Events raised during a batch are dropped, not queued. The Reset at the end of the batch
		/// tells views to reread the whole list.
		/// </summary>
		internal void InvokeOnListChanged(ListChangedEventArgs e)
		{
			if (!InBatchInitialization)
				OnListChanged(e);
		}
	}
}
