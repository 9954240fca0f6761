/*
 * Carries a simulated intake request, made up of a scale id and an amount, as a PCParam whose Type
 * is fixed to SIM_INTAKE_ON_SCALE. Serialization in both directions goes through
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    [Serializable]
    public class SimIntakeOnScale : PCParam, ISerializable
    {
        private int scaleId = 0;
        public int ScaleId { get { return scaleId; } set { scaleId = value; } }

        private double amount = 0;
        public double Amount { get { return amount; } set { amount = value; } }

        public SimIntakeOnScale(int scaleId, double amount)
        {
            Type = REMOTE_PARAM.SIM_INTAKE_ON_SCALE;

            ScaleId = scaleId;
            Amount = amount;
        }

        /// <summary>
        /// Unlike the other constructor, this one does not assign Type, so after deserialization
        /// its value comes from SerializationHelper or the PCParam default.
        /// </summary>
        public SimIntakeOnScale(SerializationInfo info, StreamingContext context)
        {

            SerializationHelper.deserializeObject(info, this);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.serializeObject(info, this);

        }

    }
}
