/*
 * Holds the data of a transfer-mix program line: the base ProgramLine fields plus a receiver tank,
 * its pcid, an outlet id, a receiver tank agitator speed and a buffer-silo flag. The constructor
 * fills these from integer arguments and casts the enum ones. clone copies everything, including
 * fields the constructor does not take. Serialization is handed to SerializationHelper.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {

// ********************** ProgramLine.TransferMix : ProgramLine

// ***********************************************************************************************
[Serializable]
public class MP_TransferMix : ProgramLine, System.Runtime.Serialization.ISerializable {
    
  public MP_TransferMix() {}

  public MP_TransferMix(int dbId, int dbType, int dbStepNumber, int dbScaleId, int dbDigitalAgitatorSpeed, 
                        int dbAnalogAgitatorSpeed, int dbFK_ProgramProcess_Number, int dbIsActive,
                        int dbReceiverTank, int dbReceiverTankPcid, int dbOutletId, int dbReceiverTankDigitalAgitatorSpeed) {

    this.Id = dbId;
    // The integers are cast to ProgramLineType and AgitatorSpeed without range checks, so
    // undefined values pass through unchanged.
    this.Type = (ProgramLineType)dbType;
    this.StepNumber = dbStepNumber;
    this.ScaleId = dbScaleId;
    this.FK_ProgramProcess_Number = dbFK_ProgramProcess_Number;
    this.IsActive = dbIsActive;
    this.DigitalAgitatorSpeed = (AgitatorSpeed) dbDigitalAgitatorSpeed;
    this.AnalogAgitatorSpeed = dbAnalogAgitatorSpeed;
    this.ReceiverTank = dbReceiverTank;
    this.ReceiverTankPcid = dbReceiverTankPcid;
    this.OutletId = dbOutletId;
    this.ReceiverTankDigitalAgitatorSpeed = (AgitatorSpeed) dbReceiverTankDigitalAgitatorSpeed;
  }

  /// <summary>
  /// Defaults to 1 rather than 0 for objects built without the full constructor.
  /// </summary>
  private int receiverTank = 1;
  public int ReceiverTank {
    get { return receiverTank; }
    set { receiverTank = value; }
  }

  private int receiverTankPcid = 0;
  public int ReceiverTankPcid {
    get { return receiverTankPcid; }
    set { receiverTankPcid = value; }
  }

  private int outletId = 0;
  public int OutletId {
    get { return outletId; }
    set { outletId = value; }
  }

  private AgitatorSpeed receiverTankDigitalAgitatorSpeed = AgitatorSpeed.STOP;
  public AgitatorSpeed ReceiverTankDigitalAgitatorSpeed {
    get { return receiverTankDigitalAgitatorSpeed; }
    set { receiverTankDigitalAgitatorSpeed = value; }
  }


  /// <summary>
  /// Not a constructor argument. It is set only through this property, which is why clone copies it
  /// afterwards.
  /// </summary>
  private bool transferToBuffersilo = false;
  public bool TransferToBuffersilo {
    get { return transferToBuffersilo; }
    set { transferToBuffersilo = value; }
  }

  /// <summary>
  /// Rebuilds the line through the constructor, then copies TransferToBuffersilo, Activity and
  /// TypeStr, which the constructor does not set. A field added later must be copied here too, or
  /// the clone loses it.
  /// </summary>
  public override ProgramLine clone() {
    MP_TransferMix newProgramLine = new MP_TransferMix(this.Id, (int)this.Type, this.StepNumber,
                                                      this.ScaleId, (int)this.DigitalAgitatorSpeed, this.AnalogAgitatorSpeed,
                                                      this.FK_ProgramProcess_Number, this.IsActive, this.ReceiverTank,
                                                      this.ReceiverTankPcid, this.OutletId, (int)this.ReceiverTankDigitalAgitatorSpeed);
    newProgramLine.TransferToBuffersilo = this.TransferToBuffersilo;
    newProgramLine.Activity = this.Activity;
    newProgramLine.TypeStr = this.TypeStr;
    return newProgramLine;
  }

  #region Some serialization stuff
  /// <summary>
  /// Deserialization constructor: SerializationHelper fills the object from info instead of the
  /// argument mapping above.
  /// </summary>
  public MP_TransferMix(System.Runtime.Serialization.SerializationInfo info,
                        System.Runtime.Serialization.StreamingContext context) {
    SerializationHelper.deserializeObject(info,this);
  }
  
  public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
    System.Runtime.Serialization.StreamingContext context) {
    SerializationHelper.serializeObject(info,this);
  }
  #endregion // Some serialization stuff
}

} // end of namespace
