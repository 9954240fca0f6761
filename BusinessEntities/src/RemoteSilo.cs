using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	#region RemoteSilo Class

	/// <summary>
	/// This class is used to transfer silo objects across machines.
	/// </summary>
	[Serializable]
	public class RemoteSilo : PCComObj, ISerializable
	{

        /// <summary>
        /// The silo is null when none is passed. It is sent as given, with no copy.
        /// </summary>
        Silo remoteSiloObj = null;

       

        /// <summary>
		/// Default constructor
		/// </summary>
        public RemoteSilo(Silo silo): base()
		{
 
            // The payload and tag are independent plain assignments.
            this.RemoteSiloObj = silo;
            this.Type = REMOTE_RETURN_TYPE.REMOTE_SILO;
        }




        #region Serialization Implementation


            /// <summary>
            /// Default Constructor for deserialization
            /// We must use this to enable marshalling by reference to remote objects.
            ///This constructor is called when an object is deserialized at client side.
            /// </summary>
            public RemoteSilo(SerializationInfo info, StreamingContext context)
            {
                // The silo is restored by the shared helper.
                SerializationHelper.deserializeObject(info, this);
            }

            /// <summary>
            /// This method is called to serialize the given object
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {

                // The silo's own type must be serialisable for this to succeed.
                SerializationHelper.serializeObject(info, this);
            }

        #endregion


        // Get/Set

        public Silo RemoteSiloObj
        {
            get
            {
                return this.remoteSiloObj;
            }

            set
            {
                this.remoteSiloObj = value;
            }
        }

	}

	#endregion

}
