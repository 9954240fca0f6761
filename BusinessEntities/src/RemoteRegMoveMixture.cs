/*
 * Carries the data for a remote mixture move as one serializable parameter object: the source
 * scale and pipe, the receiving scale's id, PC id and start weight, two batch lists, a shove
 * amount, a transfer id and the transferred batch. The main constructor fills every field and tags
 * the object with its REMOTE_PARAM type. The two serialization members hand all field work to
 * SerializationHelper. Properties are plain accessors with no checks, so any value, including
 * null, is stored as given.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// With ISerializable, the formatter calls GetObjectData to write the object and the
    /// info/context constructor to rebuild it, so those two members must stay matched.
    /// </summary>
    [Serializable()]
    public class RemoteRegMoveMixture : PCParam, ISerializable
    {
        private Scale transferFromScale = null;
        private Pipe pipe = null;
        private int receiverScaleId = 0;
        private int receiverScalePcId = 0;
        private double receiverScaleStartWeight = 0.0;
        /// <summary>
        /// Both lists are untyped ArrayLists held by reference, so later changes a caller makes to
        /// a passed list show through these properties.
        /// </summary>
        private System.Collections.ArrayList batchConsistOfAL = null;
        private System.Collections.ArrayList batchConsistOfBatchesAL = null;
        private double shoveAmount = 0.0;
        private long transferId = 0;
        private Batch transferredBatch = null;

        public Scale TransferFromScale
        {
            get { return transferFromScale; }
            set { transferFromScale = value; }
        }
        public Pipe Pipe
        {
            get { return pipe; }
            set { pipe = value; }
        }
        public int ReceiverScaleId
        {
            get { return receiverScaleId; }
            set { receiverScaleId = value; }
        }
        public int ReceiverScalePcId
        {
            get { return receiverScalePcId; }
            set { receiverScalePcId = value; }
        }
        public double ReceiverScaleStartWeight
        {
            get { return receiverScaleStartWeight; }
            set { receiverScaleStartWeight = value; }
        }
        public System.Collections.ArrayList BatchConsistOfAL
        {
            get { return batchConsistOfAL; }
            set { batchConsistOfAL = value; }
        }
        public System.Collections.ArrayList BatchConsistOfBatchesAL
        {
            get { return batchConsistOfBatchesAL; }
            set { batchConsistOfBatchesAL = value; }
        }
        public double ShoveAmount
        {
            get { return shoveAmount; }
            set { shoveAmount = value; }
        }
        public long TransferId
        {
            get { return transferId; }
            set { transferId = value; }
        }
        public Batch TransferredBatch
        {
            get { return transferredBatch; }
            set { transferredBatch = value; }
        }

        public RemoteRegMoveMixture(Scale transferFromScale, Pipe pipe, int receiverScaleId,
            int receiverScalePcId, double receiverScaleStartWeight, System.Collections.ArrayList batchConsistOfAL,
            System.Collections.ArrayList batchConsistOfBatchesAL, double shoveAmount, long transferId,
            Batch transferredBatch) :
            base()
        {
            // Tags the object as REMOTE_REG_MOVE_MIXTURE; the other values pass through the
            // property setters unchanged, with no null or range checks.
            this.Type = REMOTE_PARAM.REMOTE_REG_MOVE_MIXTURE;
            this.TransferFromScale = transferFromScale;
            this.Pipe = pipe;
            this.ReceiverScaleId = receiverScaleId;
            this.ReceiverScalePcId = receiverScalePcId;
            this.ReceiverScaleStartWeight = receiverScaleStartWeight;
            this.BatchConsistOfAL = batchConsistOfAL;
            this.BatchConsistOfBatchesAL = batchConsistOfBatchesAL;
            this.ShoveAmount = shoveAmount;
            this.TransferId = transferId;
            this.TransferredBatch = transferredBatch;
        }

        /// <summary>
        /// Runs during deserialization instead of the main constructor, so Type is not assigned
        /// here and every value comes from what SerializationHelper reads out of info.
        /// </summary>
        public RemoteRegMoveMixture(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
