/*
 * A data-binding list of V_ViewControlMode items built on CollectionBase, whose hooks run for
 * every add, set, remove and clear. Those hooks keep each item's m_list pointing at the list that
 * holds it and report each change as a ListChanged event. While a BeginInit/EndInit batch is open
 * the events are held back, and the last EndInit raises one Reset.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Represents a collection of <see cref="V_ViewControlMode"/> objects.
	/// </summary>	
	[Serializable]
	public class V_ViewControlModeList_Adv :	CollectionBase , IBindingList,  ISupportInitialize
	{
		private int m_initCounter = 0;
		private bool[] showLevels = null;
		/// <summary>
		/// Marked NonSerialized, so a deserialized list has no listeners until ListChanged is
		/// subscribed to again.
		/// </summary>
		[NonSerialized()] private ListChangedEventHandler m_listChangedHandler = null;

		public bool[] ShowLevels
		{
			get { return showLevels; }
			set { showLevels = value; }
		}

		public V_ViewControlModeList_Adv():base()
		{
		}

		/// <summary>
		/// CollectionBase calls OnValidate first, which rejects null and other types, then
		/// OnInsertComplete, which links the item and raises ItemAdded.
		/// </summary>
		public void Add(V_ViewControlMode v_ViewControlMode)
		{ 
			List.Add(v_ViewControlMode);
		}

		public V_ViewControlMode this [int index]
		{
			get { return (V_ViewControlMode) List[index]; }
			set { List[index] = value; }
		}

		#region Overrides
		protected override void OnValidate(Object value) 
		{ 
			base.OnValidate (value);
			if (!(value is V_ViewControlMode))
				throw new ArgumentException ("Only V_ViewControlMode objects can be added to the collection!"); 
		}
		#endregion

		#region IBindingList implementation
			/// <summary>
			/// Built with the parameterless constructor and added through Add, so it is validated,
			/// linked and announced before it is returned.
			/// </summary>
			public object AddNew() 
			{ 
				V_ViewControlMode v_ViewControlMode = new V_ViewControlMode();
				Add ( v_ViewControlMode);
				return v_ViewControlMode;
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

			/// <summary>
			/// This returns false, so binders should not call the sort, find and index members
			/// below, which all throw.
			/// </summary>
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
				// removing a handler detaches only that one.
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
		
			protected override void OnRemoveComplete(int index, object value)
			{
				((V_ViewControlMode) value).m_list = null;
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
			}

			protected override void OnInsertComplete(int index, object value)
			{
				((V_ViewControlMode) value).m_list = this;
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
			}
		
			protected override void OnClearComplete()
			{
				InvokeOnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1, -1));
			}

			/// <summary>
			/// Runs before CollectionBase empties the list, so the items can still be walked to
			/// clear their back-references; OnClearComplete then raises a single Reset.
			/// </summary>
			protected override void OnClear()
			{
				foreach(V_ViewControlMode v_ViewControlMode in this)
				{
					v_ViewControlMode.m_list = null;
				}
			}

			/// <summary>
			/// Storing the same reference again changes nothing, so neither back-references nor
			/// listeners are touched.
			/// </summary>
			protected override void OnSetComplete(int index, object oldValue, object newValue)
			{
				if (oldValue == newValue)
					return;

				((V_ViewControlMode) oldValue).m_list = null;
				((V_ViewControlMode) newValue).m_list = this;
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
			/// A call without a matching BeginInit does nothing, so the counter never drops below
			/// 0. For example, after two BeginInit calls the first EndInit only lowers it to 1, and
			/// the second reaches 0 and raises one Reset.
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
			/// Every change hook goes through here; events raised during a batch are dropped rather
			/// than queued, which is why EndInit follows with a Reset.
			/// </summary>
			internal void InvokeOnListChanged(ListChangedEventArgs e)
			{
				if (!InBatchInitialization)
					OnListChanged(e);
			}
		#endregion 
	}
}
