/*
 * Serializable result object that returns a single success flag from a remote call, tagged as
 * REMOTE_RESULT and serialized through SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable()]
    public class RemoteResult : PCComObj, ISerializable
    {
        private bool ok = false;

        public bool Ok
        {
            get { return ok; }
            set { ok = value; }
        }

        public RemoteResult(bool ok)
        {
            this.Ok = ok;
            this.Type = REMOTE_RETURN_TYPE.REMOTE_RESULT;
        }

        /// <summary>
        /// Type is not set here; after deserialization it holds only what the helper restores from
        /// info.
        /// </summary>
        public RemoteResult(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
