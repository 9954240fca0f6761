/*
 * Serializable return object holding one flag for whether the mixture move registration succeeded,
 * tagged RETURN_REG_MOVE_MIXTURE by its main constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable()]
    public class ReturnRemoteRegMoveMixture : PCComObj, ISerializable
    {
        /// <summary>
        /// Field initializers also run in the deserialization constructor, so this reads false
        /// unless SerializationHelper writes a value.
        /// </summary>
        private bool regMovMixtureSucceeded = false;

        public bool RegMovMixtureSucceeded
        {
            get { return regMovMixtureSucceeded; }
            set { regMovMixtureSucceeded = value; }
        }

        public ReturnRemoteRegMoveMixture(bool regMovMixtureSucceeded)
        {
            this.Type = REMOTE_RETURN_TYPE.RETURN_REG_MOVE_MIXTURE;
            this.RegMovMixtureSucceeded = regMovMixtureSucceeded;
        }

        /// <summary>
        /// Does not set Type; it comes only from the helper's restore.
        /// </summary>
        public ReturnRemoteRegMoveMixture(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
