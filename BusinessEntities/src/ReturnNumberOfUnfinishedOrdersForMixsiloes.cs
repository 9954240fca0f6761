/*
 * A serializable reply that carries a count of unfinished orders as a PCComObj, with both
 * directions of serialization going through SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class ReturnNumberOfUnfinishedOrdersForMixsiloes : PCComObj, ISerializable
    {
        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }


        private int count = 0;

        /// <summary>
        /// The only building constructor, since no parameterless one is declared; it tags the reply
        /// and stores the count.
        /// </summary>
        public ReturnNumberOfUnfinishedOrdersForMixsiloes(int count)
            : base()
        {
            this.Type = REMOTE_RETURN_TYPE.REMOTE_INTAKEN_AMOUNT;
            this.Count = count;
        }



        /// <summary>
        /// Fills this object through SerializationHelper and sets no Type of its own.
        /// </summary>
        public ReturnNumberOfUnfinishedOrdersForMixsiloes(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }

    }
}
