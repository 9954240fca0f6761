/*
 * Describes one transfer step of a program, extending ProgramLine with scale, process controller,
 * feed pump, pipe and quantity settings. Each property checks its range or enum membership both
 * when set and when read, throwing DataValidatingException with the property's key. As a result, a
 * constructor, clone or read fails at the first bad value. The three constructors differ only in
 * taking raw ints cast to enums, taking typed enums, or omitting the id, and clone goes through
 * the typed one. Serialization hands the object to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  [Serializable]
	public class TransferMix : ProgramLine, ISerializable
	{

		/// <summary>
		/// Every field default lies inside its property's range or is a named enum member, so an
		/// object from the parameterless constructor reads back without throwing.
		/// </summary>
		private int otherScale = 0;
		private int processControllerNo = 0;
		private FEED_PUMP_SPEED digitalFeedPumpSpeed =  FEED_PUMP_SPEED.MIDDLE;
    private int analogFeedPumpSpeed = 0;
    private PUMP_DIRECTION pumpDirection = PUMP_DIRECTION.FORWARD;
		private TRANSFER whatToTransfer = TRANSFER.QUANTITY;
    private double wantedQuantityInKg = 0.0;
    private double acceptableQuantityInKg = 0.0;
    private int pipeId = 0;

    // Constructors
    public TransferMix()
		{
		}

    /// <summary>
    /// Each assignment goes through a validating property, so the first failing setter aborts
    /// construction.
    /// </summary>
    public TransferMix(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, 
      int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, 
      int otherScale, int processControllerNo, 
      int digitalFeedPumpSpeed, int analogFeedPumpSpeed, 
      int pumpDirection, int whatToTransfer, double wantedQuantityInKg , double acceptableQuantityInKg,
      int pipeId)
    {
      this.Id = id;
      this.Type = (ProgramLineType)type;
      this.StepNumber = stepNumber;
      this.ScaleId = scaleId;
      this.DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
      this.AnalogAgitatorSpeed = analogAgitatorSpeed;
      this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
 
      this.IsActive = isActive;

      this.OtherScale = otherScale;
      this.ProcessControllerNo = processControllerNo;
      // The casts accept any int, so an undefined code such as 99 is only caught when the setter
      // runs Enum.IsDefined and throws.
      this.DigitalFeedPumpSpeed = (FEED_PUMP_SPEED)digitalFeedPumpSpeed;
      this.AnalogFeedPumpSpeed = analogFeedPumpSpeed;
      this.PumpDirection = (PUMP_DIRECTION)pumpDirection;
      this.WhatToTransfer = (TRANSFER)whatToTransfer; 
      this.WantedQuantityInKg = wantedQuantityInKg;
      this.AcceptableQuantityInKg = acceptableQuantityInKg;
      this.PipeId = pipeId;
    }


    public TransferMix(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, 
      int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, 
      int otherScale, int processControllerNo, 
      FEED_PUMP_SPEED digitalFeedPumpSpeed, int analogFeedPumpSpeed, 
      PUMP_DIRECTION pumpDirection, TRANSFER whatToTransfer, double wantedQuantityInKg , double acceptableQuantityInKg,
      int pipeId)
    {
      this.Id = id;
      this.Type = type;
      this.StepNumber = stepNumber;
      this.ScaleId = scaleId;
      this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
      this.AnalogAgitatorSpeed = analogAgitatorSpeed;
      this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
        
      this.IsActive = isActive;

      this.OtherScale = otherScale;
      this.ProcessControllerNo = processControllerNo;
      this.DigitalFeedPumpSpeed = digitalFeedPumpSpeed;
      this.AnalogFeedPumpSpeed = analogFeedPumpSpeed;
      this.PumpDirection = pumpDirection;
      this.WhatToTransfer = whatToTransfer; 
      this.WantedQuantityInKg = wantedQuantityInKg;
      this.AcceptableQuantityInKg = acceptableQuantityInKg;
      this.PipeId = pipeId;
    }

    public TransferMix(ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, 
      int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive, 
      int otherScale, int processControllerNo, 
      FEED_PUMP_SPEED digitalFeedPumpSpeed, int analogFeedPumpSpeed, 
      PUMP_DIRECTION pumpDirection, TRANSFER whatToTransfer, double wantedQuantityInKg , double acceptableQuantityInKg,
      int pipeId)
    {
      // No Id is assigned here, so Id stays at whatever ProgramLine gives a new object.
      this.Type = type;
      this.StepNumber = stepNumber;
      this.ScaleId = scaleId;
      this.DigitalAgitatorSpeed = digitalAgitatorSpeed;
      this.AnalogAgitatorSpeed = analogAgitatorSpeed;
      this.FK_ProgramProcess_Number = fK_ProgramProcess_Number;
        
      this.IsActive = isActive;
      this.OtherScale = otherScale;
      this.ProcessControllerNo = processControllerNo;
      this.DigitalFeedPumpSpeed = digitalFeedPumpSpeed;
      this.AnalogFeedPumpSpeed = analogFeedPumpSpeed;
      this.PumpDirection = pumpDirection;
      this.WhatToTransfer = whatToTransfer; 
      this.WantedQuantityInKg = wantedQuantityInKg;
      this.AcceptableQuantityInKg = acceptableQuantityInKg;
      this.PipeId = pipeId;
    }

    public int OtherScale
		{
			get 
			{
				// The getter repeats the setter's check, so a value that reached the field without
				// the setter fails on read. The values 0 through 5 inclusive pass.
				if ( 0 > otherScale || otherScale > 5)
					throw new DataValidatingException( "\nOtherScale property not between 0 and 5.", "TransferMix_OtherScale"); 
				return otherScale; 
			}
			set 
			{
				if ( 0 > value || value > 5) 
					throw new DataValidatingException( "\nOtherScale set value not between 0 and 5. Value was " + value + ".", "TransferMix_OtherScale"); 
				otherScale = value; 
			}
		}

		public int ProcessControllerNo 
		{
			get 
			{ 
				// The enforced range is 0 to 199 inclusive; for example, 199 passes and 200
				// throws.
				if( 0 > processControllerNo || processControllerNo > 199)
					throw new DataValidatingException( "\nProcessControllerNo property not between 0 and 10.", "TransferMix_ProcessControllerNo"); 
				return processControllerNo; 
			}
			set 
			{
				if( 0 > value || value > 199) 
					throw new DataValidatingException( "\nProcessControllerNo set value not between 0 and 10. Value was " + value + ".", "TransferMix_ProcessControllerNo"); 
				processControllerNo = value; 
			}
		}

		public FEED_PUMP_SPEED DigitalFeedPumpSpeed 
		{
			get 
			{ 
				// Enum.IsDefined tests the exact numeric value, so a combined or unlisted value
				// cast into the field is rejected.
				if( !Enum.IsDefined( typeof( FEED_PUMP_SPEED), digitalFeedPumpSpeed) )
					throw new DataValidatingException( "\nDigitalFeedPumpSpeed property not a valid enum. ", "TransferMix_DigitalFeedPumpSpeed"); 
				return digitalFeedPumpSpeed; 
			}
			set 
			{
				if( !Enum.IsDefined( typeof( FEED_PUMP_SPEED), value)) 
					throw new DataValidatingException( "\nDigitalFeedPumpSpeed set value not a valid enum. Value was " + value + ".", "TransferMix_DigitalFeedPumpSpeed"); 
				digitalFeedPumpSpeed = value; 
			}
		}

		public int AnalogFeedPumpSpeed 
		{
			get 
			{ 
				// The range is 0 to 100 inclusive on both read and write.
				if ( 0 > analogFeedPumpSpeed || analogFeedPumpSpeed > 100)
					throw new DataValidatingException( "\nAnalogFeedPumpSpeed property not between 0 and 100.", "TransferMix_AnalogFeedPumpSpeed"); 
				return analogFeedPumpSpeed; 
			}
			set 
			{
				if ( 0 > value || value > 100) 
					throw new DataValidatingException( "\nAnalogFeedPumpSpeed set value not between 0 and 100. Value was " + value + ".", "TransferMix_AnalogFeedPumpSpeed"); 
				analogFeedPumpSpeed = value; 
			}
		}

		public PUMP_DIRECTION PumpDirection 
		{
			get 
			{ 
				if( !Enum.IsDefined( typeof( PUMP_DIRECTION), pumpDirection) )
					throw new DataValidatingException( "\nPumpDirection property not a valid enum. ", "TransferMix_PumpDirection"); 
				return pumpDirection; 
			}
			set 
			{
				if( !Enum.IsDefined( typeof( PUMP_DIRECTION), value)) 
					throw new DataValidatingException( "\nPumpDirection set value not a valid enum. Value was " + value + ".", "TransferMix_PumpDirection"); 
				pumpDirection = value; 
			}
		}

		public TRANSFER WhatToTransfer 
		{
			get 
			{ 
				if( !Enum.IsDefined( typeof( TRANSFER), whatToTransfer) )
					throw new DataValidatingException( "\nWhatToTransfer property not a valid enum. ", "TransferMix_WhatToTransfer"); 
				return whatToTransfer; 
			}
			set 
			{
				if( !Enum.IsDefined( typeof( TRANSFER), value)) 
					throw new DataValidatingException( "\nWhatToTransfer set value not a valid enum. Value was " + value + ".", "TransferMix_WhatToTransfer"); 
				whatToTransfer = value; 
			}
		}
		
    public double WantedQuantityInKg 
		{
			get 
			{ 
				// The upper bound is inclusive: 99999.999 passes and 100000.0 throws. NaN passes,
				// because both comparisons with NaN are false.
				if ( 0 > wantedQuantityInKg || wantedQuantityInKg > 99999.999)
					throw new DataValidatingException( "\nWantedQuantityInKg property not between 0 and 99.999,999.", "TransferMix_WantedQuantityInKg"); 
				return wantedQuantityInKg; 
			}
			set 
			{
				if ( 0 > value || value > 99999.999) 
					throw new DataValidatingException( "\nWantedQuantityInKg set value not between 0 and 99.999,999. Value was " + value + ".", "TransferMix_WantedQuantityInKg"); 
				wantedQuantityInKg = value; 
			}
		}

		public double AcceptableQuantityInKg 
		{
			get 
			{ 
				// This value is checked on its own, and nothing here ties it to
				// WantedQuantityInKg, so it may be larger or smaller than the wanted amount.
				if ( 0 > acceptableQuantityInKg || acceptableQuantityInKg > 99999.999)
					throw new DataValidatingException( "\nAcceptableQuantityInKg property not between 0 and 99.999,999.", "TransferMix_AcceptableQuantityInKg"); 
				return acceptableQuantityInKg; 
			}
			set 
			{
				if ( 0 > value || value > 99999.999) 
					throw new DataValidatingException( "\nAcceptableQuantityInKg set value not between 0 and 99.999,999. Value was " + value + ".", "TransferMix_AcceptableQuantityInKg"); 
				acceptableQuantityInKg = value; 
			}
		}

    public int PipeId
    {
      get 
      { 
        // Pipe numbers from 0 to 99 inclusive pass.
        if( 0 > pipeId || pipeId > 99)
          throw new DataValidatingException( "\nPipeId property not between 0 and 99.", "TransferMix_PipeId"); 
        return pipeId; 
      }
      set 
      {
        if( 0 > value || value > 99) 
          throw new DataValidatingException( "\nPipeId set value not between 0 and 99. Value was " + value + ".", "TransferMix_PipeId"); 
        pipeId = value; 
      }
    }
		#region CloneObjekt

		/// <summary>
		/// Clone and return a deep copy of the TransferMix.
		/// </summary>
		public override ProgramLine clone()
		{
			// Values pass through the getters and then the typed constructor's setters, so each is
			// validated twice, and a field holding an out-of-range value makes clone throw.
			TransferMix transferMix = new TransferMix( Id, Type, StepNumber, ScaleId, 
        DigitalAgitatorSpeed, AnalogAgitatorSpeed, 
        FK_ProgramProcess_Number, IsActive, 
        OtherScale, ProcessControllerNo, DigitalFeedPumpSpeed, AnalogFeedPumpSpeed, PumpDirection, 
        WhatToTransfer, WantedQuantityInKg, AcceptableQuantityInKg, PipeId);
			// Activity and TypeStr are not constructor parameters, so they are copied separately.
			// Without these lines the clone would carry ProgramLine's defaults for them.
			transferMix.Activity = this.Activity;
			transferMix.TypeStr = this.TypeStr;
			return transferMix;
		}
		#endregion CloneObjekt

    #region Serialization
    // Used to deserialize the objekt.
    public TransferMix(SerializationInfo info, StreamingContext context)
    {
      // Field initializers and the implicit ProgramLine() call run before this body, so any field
      // the helper does not restore keeps its declared default.
      SerializationHelper.deserializeObject(info, this);
    }

    // Used to serialize the objekt.
    public new void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Because the class lists ISerializable itself, interface calls map to this method. With the
      // new modifier, a direct call through a ProgramLine-typed reference binds to any base member
      // of this name instead.
      SerializationHelper.serializeObject(info, this);
    }
    #endregion

	}
}
