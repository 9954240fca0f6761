// Stand-in for NineRays.Reporting.RegisterKeyAttribute (NineRays.Reporting.dll): the licence key a form carries; the
// string is kept and nothing is checked.
using System;

namespace NineRays.Reporting
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class RegisterKeyAttribute : Attribute
    {
        private readonly string key;

        public RegisterKeyAttribute(string key)
        {
            this.key = key;
        }

        internal string Key
        {
            get { return this.key; }
        }
    }
}
