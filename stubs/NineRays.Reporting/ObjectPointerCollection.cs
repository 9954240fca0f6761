// Stand-in for NineRays.Reporting.Components.ObjectPointerCollection (NineRays.Reporting.dll): the named objects a report
// takes its data from, in the order they were given.
using System;
using System.Collections.Generic;

namespace NineRays.Reporting.Components
{
    public class ObjectPointerCollection
    {
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ObjectPointerCollection(string[] names, object[] values)
        {
            if (names.Length != values.Length)
                throw new ArgumentException("names and values differ in length");
            for (int i = 0; i < names.Length; i++)
                this[names[i]] = values[i];
        }

        /// <summary>The object named <paramref name="name"/>, or null; setting adds or replaces it.</summary>
        public object this[string name]
        {
            get
            {
                object value;
                return this.values.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                if (!this.values.ContainsKey(name))
                    this.names.Add(name);
                this.values[name] = value;
            }
        }

        internal int Count
        {
            get { return this.names.Count; }
        }

        /// <summary>The names, in the order they were first given.</summary>
        internal IList<string> Names
        {
            get { return this.names.AsReadOnly(); }
        }
    }
}
