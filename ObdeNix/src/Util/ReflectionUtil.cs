using System;
using System.Reflection;

namespace Lanrarex.Ixvario.UI.Util
{
    /// <summary>
    /// Copies entity values by reflection, so a cached entity can take the values of a newer copy
    /// while every list holding the cached object keeps its reference.
    /// </summary>
    public class ReflectionUtil
    {
        private static ReflectionUtil instance = null;
        private static object lockObject = new object();

        private ReflectionUtil()
        {
        }

        public static ReflectionUtil Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new ReflectionUtil();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Copies every public property that can be read and written from source to target.
        /// The properties named skipProperty1 and skipProperty2 are left unchanged ("" skips none).
        /// </summary>
        public void copyPropertiesOnEntityObject(object source, object target, string skipProperty1, string skipProperty2)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0 &&
                    property.Name != skipProperty1 && property.Name != skipProperty2)
                {
                    property.SetValue(target, property.GetValue(source, null), null);
                }
            }
        }
    }
}
