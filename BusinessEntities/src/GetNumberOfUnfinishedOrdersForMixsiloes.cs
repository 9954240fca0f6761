/*
 * A serializable request that carries a range of mix silo ids, FromMixsiloId and ToMixsiloId,
 * tagged with REMOTE_PARAM.GET_UNFINISHED_LOG_ORDER_COUNT. Both building constructors set that
 * type, while the deserializing constructor fills the object through SerializationHelper and
 * GetObjectData writes it through the same helper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class GetNumberOfUnfinishedOrdersForMixsiloes : PCParam, ISerializable
    {
        public int FromMixsiloId
        {
            get
            {
                return this.fromMixsiloId;
            }
            set
            {
                this.fromMixsiloId = value;
            }
        }

        public int ToMixsiloId
        {
            get
            {
                return this.toMixsiloId;
            }
            set
            {
                this.toMixsiloId = value;
            }
        }

        /// <summary>
        /// Both ids stay 0 when the parameterless constructor is used.
        /// </summary>
        private int fromMixsiloId = 0;
        private int toMixsiloId = 0;


        /// <summary>
        /// Sets the ids through the properties; base initialization comes from the implicit
        /// parameterless base call.
        /// </summary>
        public GetNumberOfUnfinishedOrdersForMixsiloes(int fromMixsiloId, int toMixsiloId)
        {
            this.FromMixsiloId = fromMixsiloId;
            this.ToMixsiloId = toMixsiloId;
            this.Type = REMOTE_PARAM.GET_UNFINISHED_LOG_ORDER_COUNT;
        }


        public GetNumberOfUnfinishedOrdersForMixsiloes()
            : base()
        {
            this.Type = REMOTE_PARAM.GET_UNFINISHED_LOG_ORDER_COUNT;
        }


        /// <summary>
        /// Called by the runtime when deserializing; it sets no Type itself and relies on
        /// SerializationHelper to restore the fields.
        /// </summary>
        public GetNumberOfUnfinishedOrdersForMixsiloes(SerializationInfo info,
                                                StreamingContext context)
        {
            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info,
                                   StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);
        }
    }
}
