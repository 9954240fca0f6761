using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteScaleFromPcId Class

	/// <summary>
	/// This class is used to transfer scale objects across machines.
	/// </summary>
	[Serializable]
	public class RemoteScaleFromPcId : PCComObj, ISerializable
	{

        /// <summary>
        /// The scale is held as a single object and starts as null when none is passed.
        /// </summary>
        Scale scaleFromRemotePcId = null;



        /// <summary>
		/// Default constructor
		/// </summary>
        public RemoteScaleFromPcId(Scale scale): base()
		{
            // This uses the same REMOTE_SCALE tag that receivers check to read
            // ScaleFromRemotePcId.
            Type = REMOTE_RETURN_TYPE.REMOTE_SCALE;
                 
            this.ScaleFromRemotePcId = scale;

        }




        #region Serialization Implementation


            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteScaleFromPcId(SerializationInfo info, StreamingContext context)
            {
                // This class has no parameterless constructor apart from this deserialisation one.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // The scale is serialised through the shared helper.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion


        // Get/Set

        public Scale ScaleFromRemotePcId
        {
            get
            {
                return this.scaleFromRemotePcId ;
            }

            set
            {
                this.scaleFromRemotePcId = value;
            }
        }



    }

	#endregion

}
