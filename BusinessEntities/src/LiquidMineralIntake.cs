/*
 * A ProgramLine step for liquid mineral intake that adds a scale and agitator settings to the
 * inherited step fields. One constructor takes the raw int codes, one takes the typed values, and
 * a short one starts with the agitator stopped. clone copies through the typed constructor and
 * then copies the two inherited values that no constructor sets. Serialization is handed to
 * SerializationHelper.
 */
using System;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  [Serializable]
  public class LiquidMineralIntake : ProgramLine, ISerializable
  {
    public LiquidMineralIntake() { }

    /// <summary>
    /// In C#, casting an int to an enum accepts any value, so type and digitalAgitatorSpeed are not
    /// range-checked here.
    /// </summary>
    public LiquidMineralIntake(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
    {
      Id = id;                          
      Type = (ProgramLineType)type;                      
      StepNumber = stepNumber;               
      ScaleId = scaleId;                     
      DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;   
      AnalogAgitatorSpeed = analogAgitatorSpeed;    
      FK_ProgramProcess_Number = fK_ProgramProcess_Number;
      IsActive = isActive;                    
    }

    public LiquidMineralIntake(int id, ProgramLineType type, int stepNumber, int scaleId, AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive)
    {
      Id = id;                          
      Type = type;                         
      StepNumber = stepNumber;               
      ScaleId = scaleId;                     
      DigitalAgitatorSpeed = digitalAgitatorSpeed;    
      AnalogAgitatorSpeed = analogAgitatorSpeed;    
      FK_ProgramProcess_Number = fK_ProgramProcess_Number;
      IsActive = isActive;                        
    }

    /// <summary>
    /// Id is not assigned and keeps whatever the base class gives it; the agitator starts at STOP
    /// with an analog speed of 0.
    /// </summary>
    public LiquidMineralIntake(ProgramLineType type, int stepNumber, int scaleId, int fK_ProgramProcess_Number, int isActive)
    {
      Type = type;  
      StepNumber = stepNumber;
      ScaleId = scaleId;
      DigitalAgitatorSpeed = AgitatorSpeed.STOP;   
      AnalogAgitatorSpeed = 0;    
      FK_ProgramProcess_Number = fK_ProgramProcess_Number;
      IsActive = isActive;        
    }

    public override ProgramLine clone()
    {
      LiquidMineralIntake liquidMineralIntake = new LiquidMineralIntake(this.Id, this.Type, this.StepNumber, this.ScaleId, DigitalAgitatorSpeed, AnalogAgitatorSpeed, this.FK_ProgramProcess_Number, this.IsActive);

      // Activity and TypeStr are not constructor parameters, so they must be copied after
      // construction or the clone would lose them.
      liquidMineralIntake.Activity = this.Activity;
      liquidMineralIntake.TypeStr = this.TypeStr;
      return (liquidMineralIntake);
    }


    #region ISerializable Members
    /// <summary>
    /// The deserialization constructor leaves filling the fields, inherited ones included, to
    /// SerializationHelper.
    /// </summary>
    public LiquidMineralIntake(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.deserializeObject(info, this);
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.serializeObject(info, this);
    }
    #endregion
  }
}
