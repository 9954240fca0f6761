// Stand-in for Xceed.SmartUI.SmartItemCollection (Xceed.SmartUI.dll): the ordered child items of a control or of an item,
// found by position or by Key.
using System;
using System.Collections;

namespace Xceed.SmartUI
{
    public class SmartItemCollection : IList
    {
        private readonly ArrayList list = new ArrayList();
        private bool sorted;

        /// <summary>The item that owns this collection, or null for the top-level collection of a control.</summary>
        internal readonly SmartItem OwnerItem;

        /// <summary>The control that owns this top-level collection, or null.</summary>
        internal readonly ISmartItemHost Host;

        internal SmartItemCollection(SmartItem owner)
        {
            this.OwnerItem = owner;
        }

        internal SmartItemCollection(ISmartItemHost host)
        {
            this.Host = host;
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public SmartItem this[int index]
        {
            get { return (SmartItem)this.list[index]; }
        }

        /// <summary>The item whose Key is <paramref name="key"/>, or null.</summary>
        public SmartItem this[string key]
        {
            get
            {
                foreach (SmartItem item in this.list)
                    if (item.Key == key)
                        return item;
                return null;
            }
        }

        /// <summary>When set, items are kept in the order of their Text.</summary>
        public bool Sorted
        {
            get { return this.sorted; }
            set
            {
                this.sorted = value;
                if (value)
                    this.Sort();
                this.Changed();
            }
        }

        /// <summary>The first item whose Visible is true, or null.</summary>
        public SmartItem FirstVisibleItem
        {
            get
            {
                foreach (SmartItem item in this.list)
                    if (item.Visible)
                        return item;
                return null;
            }
        }

        /// <summary>Adds a SmartItem (given as object, as the program's item lists hold them).</summary>
        public int Add(object value)
        {
            SmartItem item = (SmartItem)value;
            this.Attach(item);
            int index = this.list.Add(item);
            if (this.sorted)
                this.Sort();
            this.Changed();
            return this.sorted ? this.list.IndexOf(item) : index;
        }

        /// <summary>Adds an item of the kind the owner holds (a tree node to a tree, ...) with the given text.</summary>
        public SmartItem Add(string text)
        {
            ISmartItemHost host = this.TopHost;
            SmartItem item = host != null ? host.CreateItem(text) : new SmartItem(text);
            this.Add(item);
            return item;
        }

        public void AddRange(params object[] items)
        {
            foreach (SmartItem item in items)
            {
                if (item == null)
                    continue;
                this.Attach(item);
                this.list.Add(item);
            }
            if (this.sorted)
                this.Sort();
            this.Changed();
        }

        public void Insert(int index, SmartItem item)
        {
            this.Attach(item);
            this.list.Insert(index, item);
            if (this.sorted)
                this.Sort();
            this.Changed();
        }

        public void Remove(SmartItem item)
        {
            if (item == null || !this.list.Contains(item))
                return;
            this.list.Remove(item);
            this.Detach(item);
            this.Changed();
        }

        public void RemoveAt(int index)
        {
            SmartItem item = this[index];
            this.list.RemoveAt(index);
            this.Detach(item);
            this.Changed();
        }

        public void Clear()
        {
            foreach (SmartItem item in this.list)
                this.Detach(item);
            this.list.Clear();
            this.Changed();
        }

        public int IndexOf(SmartItem item)
        {
            return this.list.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            // A copy, so handlers may change the collection while callers walk it.
            return ((ArrayList)this.list.Clone()).GetEnumerator();
        }

        private void Attach(SmartItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");
            if (item.Collection != null && item.Collection != this)
                item.Collection.Remove(item);
            item.Collection = this;
        }

        private void Detach(SmartItem item)
        {
            if (item.Collection == this)
            {
                ISmartItemHost host = this.TopHost;
                if (host != null && IsSameOrBelow(host.SelectedItem, item))
                    host.SelectedItem = null;
                item.Collection = null;
            }
        }

        private static bool IsSameOrBelow(SmartItem candidate, SmartItem item)
        {
            for (SmartItem i = candidate; i != null; i = i.ParentItem)
                if (i == item)
                    return true;
            return false;
        }

        private void Sort()
        {
            this.list.Sort(new TextComparer());
        }

        private ISmartItemHost TopHost
        {
            get { return this.OwnerItem != null ? this.OwnerItem.Host : this.Host; }
        }

        private void Changed()
        {
            ISmartItemHost host = this.TopHost;
            if (host != null)
                host.ItemsChanged();
        }

        private sealed class TextComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return string.Compare(((SmartItem)x).Text, ((SmartItem)y).Text, StringComparison.CurrentCulture);
            }
        }

        object IList.this[int index]
        {
            get { return this.list[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsFixedSize { get { return false; } }

        bool IList.IsReadOnly { get { return false; } }

        bool IList.Contains(object value) { return this.list.Contains(value); }

        int IList.IndexOf(object value) { return this.list.IndexOf(value); }

        void IList.Insert(int index, object value) { this.Insert(index, (SmartItem)value); }

        void IList.Remove(object value) { this.Remove(value as SmartItem); }

        bool ICollection.IsSynchronized { get { return false; } }

        object ICollection.SyncRoot { get { return this.list.SyncRoot; } }

        void ICollection.CopyTo(Array array, int index) { this.list.CopyTo(array, index); }
    }
}
