/*
 * Copies an object's public properties into a SerializationInfo and back by reflection, so an
 * ISerializable type can hand its GetObjectData and deserialization constructor to the two static
 * methods here. Both methods find the Type in a shared table keyed by the serialized full type
 * name, and they match entries to properties by name. Two static counters track objects and
 * non-null values written.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Reflection;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	public class SerializationHelper  
	{
		private static SerializationHelper instance = null;
		private static int serializeObjectCount = 0;
		public static int SerializeObjectCount()
		{
			return SerializationHelper.serializeObjectCount;
		}
		
		private static int serializePropertyCount = 0;
		public static int SerializePropertyCount()
		{
			return SerializationHelper.serializePropertyCount;
		}
		
		/// <summary>
		/// Maps SerializationInfo.FullTypeName to the Type of the first object seen with that name;
		/// filled by both methods.
		/// </summary>
		private static Hashtable typeList = new Hashtable();

		private SerializationHelper()
		{
		}
		
		public static SerializationHelper Instance
		{
			get
			{
				if(instance == null)
					return instance = new SerializationHelper();
				else
					return instance;
			}
		}
		
		public static void deserializeObject(SerializationInfo info, object curObject)
		{
			try
			{
				Type objType = (Type)typeList[info.FullTypeName];
				if(objType == null)
				{
					objType = curObject.GetType();
					typeList[info.FullTypeName] = objType;
				}
				
				SerializationInfoEnumerator e = info.GetEnumerator();
				
				while(e.MoveNext())
				{
					SerializationEntry curEntry = e.Current;
					// Entries whose name matches no public property are skipped.
					PropertyInfo curProperty = objType.GetProperty(curEntry.Name);
					
					if(curProperty != null)
						curProperty.SetValue(curObject, curEntry.Value,null);				
				}
			}
			catch(Exception ex)
			{
				// Not rethrown: entries after the one that failed stay unapplied, and the caller
				// keeps a partly filled object.
				Console.WriteLine(curObject.GetType() + " : " + ex.Message + "\n" + ex.StackTrace);
			}
		}
		
		public static void serializeObject(SerializationInfo info, object curObject)
		{
			try
			{
				serializeObjectCount++;
				Type objType = (Type)typeList[info.FullTypeName];
				if(objType == null)
				{
					objType = curObject.GetType();
					typeList[info.FullTypeName] = objType;
				}
				
				PropertyInfo[] properties = objType.GetProperties();
				object val=null;
				
				foreach(PropertyInfo curProperty in properties)
				{
					
					val = curProperty.GetValue(curObject, null);
					// Null values are not written, so on reading back those properties keep the
					// value the constructor gave them.
					if(val != null)
					{
						serializePropertyCount++;
						info.AddValue(curProperty.Name, val, curProperty.PropertyType);
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(curObject.GetType() + " : " + ex.Message + "\n" + ex.StackTrace);
				throw;
			}
		}
	}
}
