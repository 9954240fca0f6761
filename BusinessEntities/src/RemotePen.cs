using System;
using System.Runtime.Serialization;



namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemotePen Class

	/// <summary>
	/// This class is used to transfer pen objects across machines.
	/// </summary>
	[Serializable]
	public class RemotePen : PCComObj, ISerializable
	{

        /// <summary>
        /// This stays null unless a pen is passed in. A null pen is serialised as null.
        /// </summary>
        Pen remotePenObj = null;

       

        /// <summary>
		/// Default constructor
		/// </summary>
        public RemotePen(Pen pen): base()
		{
 
            // The payload is set before the type tag. Both are plain assignments, so their order
            // has no effect.
            this.RemotePenObj = pen;
            this.Type = REMOTE_RETURN_TYPE.REMOTE_PEN;
        }




        #region Serialization Implementation


            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            /// This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemotePen(SerializationInfo info, StreamingContext context)
            {
                // This class has no parameterless constructor, so this one and the pen constructor
                // are the only ways to create it.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // Serialisation goes through the shared helper like every other remote message, so
                // the wire format stays uniform.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion


        // Get/Set

        public Pen RemotePenObj
        {
            get
            {
                return this.remotePenObj;
            }

            set
            {
                this.remotePenObj = value;
            }
        }

	}

	#endregion

}
