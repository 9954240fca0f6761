/*
 * Carries three version strings, software, communication and U8, as a plain value object. It has
 * no change flag or list link, and serialization is handed to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class V_CenterVersion:ISerializable
	{
		private string software = "";
		public string Software
		{
			get {return software;}
			set {software = value;}
		}
		private string communication = "";
		public string Communication
		{
			get {return communication;}
			set {communication = value;}
		}
		private string u8 = "";
		public string U8
		{
			get {return u8;}
			set {u8 = value;}
		}


		public V_CenterVersion(){}

		/// <summary>
		/// Stores the arguments as given, so a null argument replaces the empty-string default.
		/// </summary>
		public V_CenterVersion(string software, string communication, string u8)
		{
			this.software = software;
			this.communication = communication;
			this.u8 = u8;
		}

		/// <summary>
		/// Nothing is stored or restored around deserializeObject, unlike the V_Changed types.
		/// </summary>
		public V_CenterVersion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);

		}

	}
}
