using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// haelt Werte fuer die Handbedienung einer DeliveryPlant-Ebene
    /// </summary>
    [Serializable]
    public class ManualOperationDeliveryPlantLevel
    {
        #region Felder
        /// <summary>
        /// Field will be used for deliveryplantId property.
        /// </summary>
        private int deliveryplantId = 0;
        /// <summary>
        /// Field will be used for deliveryplantLevelId property.
        /// </summary>
        private int deliveryplantLevelId = 0;        
        /// <summary>
        /// Field will be used for driveUnitActive property.
        /// </summary>
        private bool driveUnitActive = false;
        /// <summary>
        /// Field will be used for deliveryplantOultetOpen property.
        /// </summary>
        private bool deliveryplantOultetOpen = false;
        /// <summary>
        /// Field will be used for deliveryplantReturnOutletOpen property.
        /// </summary>
        private bool deliveryplantReturnOutletOpen = false;
        /// <summary>
        /// Field will be used for m_list property.
        /// </summary>
        [NonSerialized()]
        public System.Collections.IList m_list = null;
        #endregion

        #region Constructors
        public ManualOperationDeliveryPlantLevel()
        {
        }

        /// <summary>
        /// Only the plant id and switch states go through the property setters. The level id is
        /// written straight to its field, though both paths currently just assign.
        /// </summary>
        public ManualOperationDeliveryPlantLevel(int deliveryplantId, int deliveryplantLevelId, bool driveUnitActive, bool deliveryplantOultetOpen, bool deliveryplantReturnOutletOpen)
        {            
            DeliveryplantId = deliveryplantId;
            this.deliveryplantLevelId = deliveryplantLevelId;           
            DriveUnitActive = driveUnitActive;
            DeliveryplantOultetOpen = deliveryplantOultetOpen;
            DeliveryplantReturnOutletOpen = deliveryplantReturnOutletOpen;
        }
        #endregion


        #region Properties
        /// <summary>
        /// None of these properties checks ranges or notifies m_list, so changes are not reported
        /// to a bound list.
        /// </summary>
        public int DeliveryplantId
        {
            get { return deliveryplantId; }
            set { deliveryplantId = value; }
        }
        public int DeliveryplantLevelId
        {
            get { return deliveryplantLevelId; }
            set { deliveryplantLevelId = value; }
        }
        public bool DriveUnitActive
        {
            get { return driveUnitActive; }
            set { driveUnitActive = value; }
        }
        public bool DeliveryplantOultetOpen
        {
            get { return deliveryplantOultetOpen; }
            set { deliveryplantOultetOpen = value; }
        }
        public bool DeliveryplantReturnOutletOpen
        {
            get { return deliveryplantReturnOutletOpen; }
            set { deliveryplantReturnOutletOpen = value; }
        }

        #endregion

        #region GetxData / SetxData interface
        /// <summary>
        /// This constructor and GetObjectData run only through explicit calls, because the class
        /// does not implement ISerializable.
        /// </summary>
        public ManualOperationDeliveryPlantLevel(SerializationInfo info, StreamingContext context)
        {
            // deserialize all properties and fields
            SerializationHelper.deserializeObject(info, this);
         }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // serialize all properties and fields

            SerializationHelper.serializeObject(info, this);
        }
        #endregion

    }
}
