/*
 * Holds the settings of one dry-feed mix intake step and keeps each one within its allowed range
 * or enum. Every setter rejects a bad value with DataValidatingException before storing it. Every
 * getter checks the stored field again, so a value that reached a field without going through its
 * setter throws when it is read. Serialization runs through SerializationHelper in both
 * directions, and clone makes a member-wise copy.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Dry-feed mix intake step for delivery plant DeliveryPlantId (0 to 2), taking in from IntakeFrom
	/// to IntakeTo (0 to 999) for IntakeFor with the given preparation. The spelling Preperation is the
	/// one the screens use.
	/// </summary>
	[Serializable]
	public class DF_MixIntake : ProgramLine, ISerializable
	{
		/// <summary>
		/// The defaults all fall inside the ranges the getters check, so a newly built line can be
		/// read without throwing.
		/// </summary>
		private int deliveryPlantId = 0;
		private int intakeFrom = 0;
		private int intakeTo = 0;
		private DF_INTAKE_FOR intakeFor = DF_INTAKE_FOR.Stir_top;
		private PREPARATIONTYPE preperation = PREPARATIONTYPE.NONE;

		public DF_MixIntake() : base()
		{
		}

		public int DeliveryPlantId
		{
			get
			{
				// The range includes both ends: 0, 1 and 2 pass, while -1 or 3 throws.
				if (0 > deliveryPlantId || deliveryPlantId > 2)
					throw new DataValidatingException("\nDeliveryPlantId property not between 0 and 2.", "DF_MixIntake_DeliveryPlantId");
				return deliveryPlantId;
			}
			set
			{
				if (0 > value || value > 2)
					throw new DataValidatingException("\nDeliveryPlantId set value not between 0 and 2. Value was " + value + ".", "DF_MixIntake_DeliveryPlantId");
				deliveryPlantId = value;
			}
		}

		public int IntakeFrom
		{
			get
			{
				if (0 > intakeFrom || intakeFrom > 999)
					throw new DataValidatingException("\nIntakeFrom property not between 0 and 999.", "DF_MixIntake_IntakeFrom");
				return intakeFrom;
			}
			set
			{
				// Each bound is checked on its own, so IntakeFrom 500 with IntakeTo 100 is
				// accepted.
				if (0 > value || value > 999)
					throw new DataValidatingException("\nIntakeFrom set value not between 0 and 999. Value was " + value + ".", "DF_MixIntake_IntakeFrom");
				intakeFrom = value;
			}
		}

		public int IntakeTo
		{
			get
			{
				if (0 > intakeTo || intakeTo > 999)
					throw new DataValidatingException("\nIntakeTo property not between 0 and 999.", "DF_MixIntake_IntakeTo");
				return intakeTo;
			}
			set
			{
				// Both ends are included: 0 and 999 are stored, and 1000 throws.
				if (0 > value || value > 999)
					throw new DataValidatingException("\nIntakeTo set value not between 0 and 999. Value was " + value + ".", "DF_MixIntake_IntakeTo");
				intakeTo = value;
			}
		}

		public DF_INTAKE_FOR IntakeFor
		{
			get
			{
				if (!Enum.IsDefined(typeof(DF_INTAKE_FOR), intakeFor))
					throw new DataValidatingException("\nIntakeFor property not a valid enum.", "DF_MixIntake_IntakeFor");
				return intakeFor;
			}
			set
			{
				// IsDefined catches values cast from an int: (DF_INTAKE_FOR)4 is not a member and
				// throws, while 0 to 3 pass.
				if (!Enum.IsDefined(typeof(DF_INTAKE_FOR), value))
					throw new DataValidatingException("\nIntakeFor set value not a valid enum. Value was " + value + ".", "DF_MixIntake_IntakeFor");
				intakeFor = value;
			}
		}

		public PREPARATIONTYPE Preperation
		{
			get
			{
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), preperation))
					throw new DataValidatingException("\nPreperation property not a valid enum.", "DF_MixIntake_Preperation");
				return preperation;
			}
			set
			{
				// The same rule as IntakeFor applies: only named PREPARATIONTYPE members are
				// stored.
				if (!Enum.IsDefined(typeof(PREPARATIONTYPE), value))
					throw new DataValidatingException("\nPreperation set value not a valid enum. Value was " + value + ".", "DF_MixIntake_Preperation");
				preperation = value;
			}
		}

		/// <summary>
		/// All fields are values, so a member-wise copy shares nothing with this line.
		/// </summary>
		public override ProgramLine clone()
		{
			return (DF_MixIntake)this.MemberwiseClone();
		}

		public DF_MixIntake(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
	}
}
