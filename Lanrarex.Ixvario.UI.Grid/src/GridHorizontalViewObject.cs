/*
 * Presents a list of source objects as the cells of one row: a single named property is read from
 * and written to each list element by its position. createAssembly emits a subclass named
 * GridHorizontalAssemblySpecialized whose numbered properties each forward to
 * getValueOnSourceObject or setValueOnSourceObject with a fixed index.
 * makeDynamicGridHorizontalObject instantiates that type from the returned assembly and hands it
 * the list and property name through init. So createAssembly must run before any make call, and
 * the emitted properties reach data only once init or a constructor has set sourceList and
 * sourcePropertyName.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Reflection.Emit;

namespace Lanrarex.Ixvario.UI.Grid
{
    public class GridHorizontalViewObject
    {
        public int SourceListCount
        {
            get
            {
                return sourceList.Count;
            }
        }

        public System.Collections.IList SourceList
        {
            get
            {
                return sourceList;
            }
            set
            {
                sourceList = value;
            }
        }

        public string SourcePropertyName
        {
            get
            {
                return sourcePropertyName;
            }
            set
            {
                sourcePropertyName = value;
                // The display name follows the property name only while it is still empty, so the
                // first name assigned becomes the display name and later renames leave it
                // unchanged; an explicitly set display name is never overwritten here.
                if (SourcePropertyDisplayName == "")
                    SourcePropertyDisplayName = value;
            }
        }

        public string SourcePropertyDisplayName
        {
            get
            {
                return sourcePropertyDisplayName;
            }
            set
            {
                sourcePropertyDisplayName = value;
            }
        }

        public object FixedProperty
        {
            get
            {
                return fixedProperty;
            }
            set
            {
                fixedProperty = value;
            }
        }

        /// <summary>
        /// Starts as an empty ArrayList so SourceListCount and the index checks work before any
        /// list is supplied; constructors and init replace it with the caller's list by reference.
        /// </summary>
        protected System.Collections.IList sourceList = new System.Collections.ArrayList();
        protected string sourcePropertyName = "";
        protected object fixedProperty = null;
        protected string sourcePropertyDisplayName = "";
        /// <summary>
        /// Set from outside; when not null it must be a GridHorizontalViewObjectList_Adv, because
        /// InvokeListChanged casts it to that type.
        /// </summary>
        public System.Collections.IList m_list = null;
        public GridHorizontalViewObject()
        {
        }
        /// <summary>
        /// Constructors will be for initializing the source array/list.
        /// </summary>
        /// <param name="listWithSourceObjects"></param>
        public GridHorizontalViewObject(System.Collections.IList listWithSourceObjects, string propertyName)
        {
            sourceList = listWithSourceObjects;
            // Goes through the SourcePropertyName setter rather than the field so that the default
            // display name gets filled in.
            SourcePropertyName = propertyName;
        }

        public GridHorizontalViewObject(System.Collections.IList listWithSourceObjects, string propertyName, object fixedPropertyValue)
        {
            sourceList = listWithSourceObjects;
            SourcePropertyName = propertyName;
            fixedProperty = fixedPropertyValue;
        }

        /// <summary>
        /// Used by makeDynamicGridHorizontalObject, which creates the emitted subclass through its
        /// parameterless constructor and supplies the data afterwards through this method.
        /// </summary>
        public void init(System.Collections.IList listWithSourceObjects, string propertyName)
        {
            sourceList = listWithSourceObjects;
            SourcePropertyName = propertyName;
        }

        public void init(System.Collections.IList listWithSourceObjects, string propertyName, object fixedPropertyValue)
        {
            sourceList = listWithSourceObjects;
            SourcePropertyName = propertyName;
            fixedProperty = fixedPropertyValue;
        }

        /// <summary>
        /// *********************************************
        /// STATIC METHODS.
        /// *********************************************
        /// </summary>
        /// <returns></returns>
        /// 
        public static Object makeDynamicGridHorizontalObject(Assembly assembly)
        {
            // The type is found by the fixed name that createAssembly gives it; for an assembly
            // without that type GetType returns null and CreateInstance throws. The false argument
            // restricts creation to a public parameterless constructor.
            Type myType = assembly.GetType("GridHorizontalAssemblySpecialized");
            return Activator.CreateInstance(myType, false);
        }

        public static GridHorizontalViewObject makeDynamicGridHorizontalObject(Assembly assembly, System.Collections.IList listWithSourceObjects, string propertyName)
        {
            Type myType = assembly.GetType("GridHorizontalAssemblySpecialized");
            // The cast holds because the emitted type derives from this class.
            GridHorizontalViewObject fini = (GridHorizontalViewObject)Activator.CreateInstance(myType, false);
            fini.init(listWithSourceObjects, propertyName);
            return fini;
        }

        public static GridHorizontalViewObject makeDynamicGridHorizontalObject(Assembly assembly, System.Collections.IList listWithSourceObjects, string propertyName, object fixedPropertyValue)
        {
            Type myType = assembly.GetType("GridHorizontalAssemblySpecialized");
            GridHorizontalViewObject fini = (GridHorizontalViewObject)Activator.CreateInstance(myType, false);
            fini.init(listWithSourceObjects, propertyName, fixedPropertyValue);
            return fini;
        }

        /// <summary>
        /// Defines a new in-memory assembly on each call, and propertyCount decides how many
        /// columns the emitted type exposes. For propertyName "Value" and propertyCount 3 it yields
        /// properties Value1, Value2 and Value3, backed by list indices 0, 1 and 2.
        /// </summary>
        public static Assembly createAssembly(int propertyCount, string propertyName)
        {
            AssemblyName aName = new AssemblyName();
            aName.Name = "GridHorizontalAssembly";

            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(aName, AssemblyBuilderAccess.RunAndSave);
            ModuleBuilder mb = ab.DefineDynamicModule("GridHorizontalModule");
            TypeBuilder typeBuilder = mb.DefineType("GridHorizontalAssemblySpecialized", TypeAttributes.Public, typeof(GridHorizontalViewObject));

            for (int i = 0; i < propertyCount; i++)
            {
                MethodBuilder helperMethodBuilder = typeBuilder.DefineMethod("helperMethodGet" + i, MethodAttributes.Public, typeof(Object), new Type[] { });
                ILGenerator helperMethodIL = helperMethodBuilder.GetILGenerator();
                // Getter body: push this, push the constant index i, call the base class reader
                // and return its object result. The reader is looked up by its string name, so
                // renaming getValueOnSourceObject breaks the emitted code.
                helperMethodIL.Emit(OpCodes.Ldarg_0);
                helperMethodIL.Emit(OpCodes.Ldc_I4, i);
                helperMethodIL.Emit(OpCodes.Call, typeof(GridHorizontalViewObject).GetMethod("getValueOnSourceObject"));
                helperMethodIL.Emit(OpCodes.Ret);

                // Property names are one-based while the captured index is zero-based.
                PropertyBuilder pb = typeBuilder.DefineProperty(propertyName + (i + 1), System.Reflection.PropertyAttributes.HasDefault, typeof(Object), new Type[] { typeof(Object) });
                pb.SetGetMethod(helperMethodBuilder);

                helperMethodBuilder = typeBuilder.DefineMethod("helperMethodSet" + i, MethodAttributes.Public, null, new Type[] { typeof(Object) });
                helperMethodIL = helperMethodBuilder.GetILGenerator();
                // Setter body: this, the index i, then the incoming value as the second argument,
                // matching the setValueOnSourceObject(int, Object) signature.
                helperMethodIL.Emit(OpCodes.Ldarg_0);
                helperMethodIL.Emit(OpCodes.Ldc_I4, i);
                helperMethodIL.Emit(OpCodes.Ldarg_1);
                helperMethodIL.Emit(OpCodes.Call, typeof(GridHorizontalViewObject).GetMethod("setValueOnSourceObject"));
                helperMethodIL.Emit(OpCodes.Ret);

                pb.SetSetMethod(helperMethodBuilder);
            }
            // The type must be created here before Activator can instantiate it; the assembly
            // builder is returned so callers can look the type up by name.
            typeBuilder.CreateType();
            return ab;
        }

        /// <summary>
        /// Converts newValue to the element property's type by parsing its string form, then stores
        /// it. For an Int32 property "42" becomes 42; for an int? property "7" goes through
        /// Convert.ChangeType to 7, while an empty string throws a format error rather than storing
        /// null. A null newValue throws at ToString, and numbers and dates are parsed with the
        /// current culture.
        /// </summary>
        public void setValueOnSourceObject(int sourceIndex, Object newValue)
        {
            // Only the upper bound is checked; a negative index reaches the list indexer and fails
            // there.
            if (sourceIndex < sourceList.Count)
            {
                // The property is resolved on each element's runtime type, so the list may mix
                // types as long as each has a property with this name; if an element lacks it,
                // sourceProperty is null and the following lines throw.
                Type sourceType = sourceList[sourceIndex].GetType();
                PropertyInfo sourceProperty = sourceType.GetProperty(sourcePropertyName);
                System.Console.Out.WriteLine(sourceProperty.PropertyType);
                // The property type and its base type are written to the console on every set.
                System.Console.Out.WriteLine("BaseType " + sourceProperty.PropertyType.BaseType);
                // The comparisons are exact, so property types not listed here match no branch and
                // the value is dropped without error. Nullable forms such as Int32? are converted
                // to their underlying type.
                if (sourceProperty.PropertyType== typeof(Byte))
                    sourceProperty.SetValue(sourceList[sourceIndex], Byte.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Int16))
                    sourceProperty.SetValue(sourceList[sourceIndex], Int16.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(UInt16))
                    sourceProperty.SetValue(sourceList[sourceIndex], UInt16.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Int32))
                    sourceProperty.SetValue(sourceList[sourceIndex], Int32.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(UInt32))
                    sourceProperty.SetValue(sourceList[sourceIndex], UInt32.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Int64))
                    sourceProperty.SetValue(sourceList[sourceIndex], Int64.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(UInt64))
                    sourceProperty.SetValue(sourceList[sourceIndex], UInt64.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(float))
                    sourceProperty.SetValue(sourceList[sourceIndex], float.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Double))
                    sourceProperty.SetValue(sourceList[sourceIndex], Double.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Boolean))
                    sourceProperty.SetValue(sourceList[sourceIndex], Boolean.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(Decimal))
                    sourceProperty.SetValue(sourceList[sourceIndex], Decimal.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(DateTime))
                    sourceProperty.SetValue(sourceList[sourceIndex], DateTime.Parse(newValue.ToString()), null);
                else if (sourceProperty.PropertyType== typeof(String))
                    sourceProperty.SetValue(sourceList[sourceIndex], newValue.ToString(), null);
                else if (sourceProperty.PropertyType.BaseType== typeof(Enum))
                    sourceProperty.SetValue(sourceList[sourceIndex], Enum.Parse(sourceProperty.PropertyType, newValue.ToString()), null);
                else if (Nullable.GetUnderlyingType(sourceProperty.PropertyType) != null)
                    sourceProperty.SetValue(sourceList[sourceIndex], Nullable.GetUnderlyingType(sourceProperty.PropertyType).IsEnum ? Enum.Parse(Nullable.GetUnderlyingType(sourceProperty.PropertyType), newValue.ToString()) : Convert.ChangeType(newValue.ToString(), Nullable.GetUnderlyingType(sourceProperty.PropertyType)), null);
            }
            else
                throw new System.ArgumentException("Index out of bounds");
        }

        /// <summary>
        /// Unlike the setter, an index past the end yields null instead of throwing, so emitted
        /// properties numbered beyond the list's count read as empty.
        /// </summary>
        public Object getValueOnSourceObject(int sourceIndex)
        {
            if (sourceIndex < SourceListCount)
            {
                Type sourceType = sourceList[sourceIndex].GetType();
                PropertyInfo sourceProperty = sourceType.GetProperty(sourcePropertyName);
                // Returns the raw property value as an object; no conversion happens on read.
                return sourceProperty.GetValue(sourceList[sourceIndex], null);
            }
            else return null;
        }

        /// <summary>
        /// Forwards the change notification to the owning list held in m_list; with no owner set,
        /// the notification is dropped.
        /// </summary>
        public virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            if (m_list != null) ((GridHorizontalViewObjectList_Adv)m_list).InvokeOnListChanged(e);
        }
    }
}
