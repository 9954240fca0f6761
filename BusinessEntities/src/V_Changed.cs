using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Encapsulates an indication as to whether a particular type of object has changed.
	/// </summary>
	[Serializable]
	public class V_Changed
	{
		#region Constructors...

		// Default constructor.
		public V_Changed()
		{
		}

		#endregion

		#region Properties...

		/// <summary>
		/// Gets or sets whether object has changed.
		/// </summary>
		public bool Changed
		{
			get { return changed; }
			set { changed = value; }
		}

		#endregion

		#region Methods...

		/// <summary>
		/// Copies the serialized "Changed" entry into oldValue so it can be put back after
		/// rebuilding. If the entry is missing, oldValue keeps its previous value.
		/// </summary>
		public void storeCurrentValue(SerializationInfo info, StreamingContext context)
		{
			SerializationEntry serializationEntry;
			SerializationInfoEnumerator infoEnumerator;

			infoEnumerator = info.GetEnumerator();
			while (infoEnumerator.MoveNext())
			{
				serializationEntry = infoEnumerator.Current;
				switch (serializationEntry.Name)
				{
					case "Changed":
						// Unboxing throws if the entry holds null or a non-bool value.
						oldValue = (bool)serializationEntry.Value;
						break;
				}
			}
		} // public void storeCurrentValue(SerializationInfo info, StreamingContext context)

		/// <summary>
		/// Without an earlier storeCurrentValue call, this sets Changed to false.
		/// </summary>
		public void restoreCurrentValue()
		{
			Changed = oldValue;
		} // public void restoreCurrentValue()

		#endregion

		#region Data...

		// Indicates whether object has changed.
		protected bool changed = false;
		// Holds temporary old value read from SerializationInfo when deserializing this object;
		[NonSerialized]
		protected bool oldValue = false;

		#endregion
	}
}
