/*
 * Serializable return object carrying one intaken amount as a double, tagged REMOTE_INTAKEN_AMOUNT
 * by its main constructor and passed through SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable()]
    public class ReturnIntakeAmount : PCComObj, ISerializable
    {
        private double intakenAmount = 0.0;

        public double IntakenAmount
        {
            get { return intakenAmount; }
            set { intakenAmount = value; }
        }

        /// <summary>
        /// The amount is stored as given, with no check for negative, zero or NaN values.
        /// </summary>
        public ReturnIntakeAmount(double intakenAmount)
        {
            this.Type = REMOTE_RETURN_TYPE.REMOTE_INTAKEN_AMOUNT;
            this.IntakenAmount = intakenAmount;
        }

        public ReturnIntakeAmount(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
