/*
 * Returns the outcome of a request as a success flag, a payload object, an error code, the
 * requesting login and an extra message. setResult enforces one rule: success cannot be set
 * without a payload. The constructors that take a payload store it with succeed left false, so a
 * caller must mark success separately. The Succeed and EntityObject setters assign directly
 * without that check. Serialization is handled by SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{

    /// <summary>
	/// Questions can e.g. be requests of data orders
	/// </summary>
    [Serializable]
    public class Result : ISerializable
    {
        /// <summary>
        /// Without an initializer, this holds ERROR_CODE's zero value until it is assigned.
        /// </summary>
        private ERROR_CODE errorCode;
        /// <summary>
        /// FROM an operator like productions manager I request data for a 
        /// lanrarex production datamart
        /// </summary>
        private ClientLogin login;
        /// <summary>
        /// Starts false, so a new Result reports failure until success is set.
        /// </summary>
        private bool succeed = false;
        private object entityObject = null;

        /// <summary>
        /// Should be used when None
        /// </summary>
        private RESULT_EXTRA_MESSAGE extraMessage = RESULT_EXTRA_MESSAGE.NO_MESSAGE;

        public Result()
        {

        }
        public Result(ClientLogin login)
        {
            this.Login = login;
        }
        public Result(ClientLogin login, object entityObject)
        {
            this.Login = login;
            // Stores the payload but keeps succeed false. For example, new Result(login,
            // data).Succeed is false until setResult(true, data) is called.
            setResult(false, entityObject);
        }
        public Result(object entityObject)
        {
            setResult(false, entityObject);
        }
        public bool Succeed { get => succeed; set => succeed = value; }
        /// <summary>
        /// Handles three cases. With (true, non-null), both values are stored. With (false, any
        /// payload, including null), both are stored, which clears success. With (true, null), it
        /// throws before assigning, so the previous succeed and payload stay as they were.
        /// </summary>
        public void setResult(bool succeed, object entityObject)
        {
            if (succeed == true && entityObject != null)
            {
                this.succeed = succeed;
                this.entityObject = entityObject;
            }
            else if (succeed == false)
            {
                this.succeed = succeed;
                this.entityObject = entityObject;
            }
            else if (succeed == true && entityObject == null)
            {
                throw new Exception("Cannot set succeed = true when entityObject is null.");
            }//end if
        }

        public ERROR_CODE ErrorCode { get => errorCode; set => errorCode = value; }
        public object EntityObject { get => entityObject; set => entityObject = value; }
        public ClientLogin Login { get => login; set => login = value; }
        public RESULT_EXTRA_MESSAGE ExtraMessage { get => extraMessage; set => extraMessage = value; }

        #region public ISerializable Members

        /// <summary>
        /// Field initializers run first, so ExtraMessage starts as NO_MESSAGE and succeed starts
        /// false before the helper restores values.
        /// </summary>
        public Result(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

        #endregion
    }
}
