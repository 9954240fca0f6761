/*
 * Describes one manual change to equipment, as passed to
 * IPdaServiceInterface.changeManualOperation: a status code, the kind of target that changes and
 * the ids that locate it. Every value is stored as given, with no range checks.
 */
using System;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for ManualEquipmentStatus.
	/// </summary>
	[Serializable]
	public class ManualEquipmentStatus
	{
		private int status;
		private PdaManualOperationChanged pdaManualOperationChanged;
		private int levelId;
		private int deliveryPlantId;
		private int scaleId;

		/// <summary>
		/// Leaves every id and the status at 0 and the target at Scale, the first enum member.
		/// </summary>
		public ManualEquipmentStatus()
		{
			
		}
		/// <summary>
		/// Stores all five values, so scaleId is kept even when the target is a delivery plant
		/// level.
		/// </summary>
		public ManualEquipmentStatus(int status,PdaManualOperationChanged pdaManualOperationChanged, int levelId, int deliveryPlantId,int scaleId)
		{
			this.status = status;
			this.pdaManualOperationChanged = pdaManualOperationChanged;
			this.levelId = levelId;
			this.deliveryPlantId = deliveryPlantId;
			this.scaleId = scaleId;
		}

		/// <summary>
		/// Leaves levelId and deliveryPlantId at 0, which looks the same as a real id 0, so readers
		/// have to check PdaManualOperationChanged before trusting them.
		/// </summary>
		public ManualEquipmentStatus(int status,PdaManualOperationChanged pdaManualOperationChanged,int scaleId)
		{
			this.status = status;
			this.pdaManualOperationChanged = pdaManualOperationChanged;
			this.scaleId = scaleId;
		}

		public PdaManualOperationChanged PdaManualOperationChanged
		{
			get
			{
				return pdaManualOperationChanged;
			}
			set
			{
				pdaManualOperationChanged = value;
			}
		}

		public int Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public int LevelId
		{
			get
			{
				return levelId;
			}
			set
			{
				levelId = value;
			}
		}


		public int DeliveryPlantId
		{
			get
			{
				return deliveryPlantId;
			}
			set
			{
				deliveryPlantId = value;
			}
		}
		public int ScaleId
		{
			get{ return scaleId;}
			set{ scaleId = value;}
		}
	}
}
