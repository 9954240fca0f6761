/*
 * Holds a set of small numeric control settings as a serializable object whose property setters
 * each flag the instance as changed through the inherited Changed member. Serialization in both
 * directions is handed to SerializationHelper. When the instance sits in a bound list, list-change
 * notifications are forwarded to that list.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  using System;
  using System.ComponentModel;
  using System.Collections;
  using System.Runtime.Serialization;
  
  [Serializable]
  public class V_SystemParameters : V_Changed, ISerializable
  {
    #region Attributes
    
    public byte Xp 
    {
      get { return xp; }
      // Changed is set on every assignment, even when the new value equals the old one; the other
      // setters follow the same pattern.
      set { xp = value; Changed = true; }
    }
    
    public byte I 
    {
      get { return i; }
      set { i = value; Changed = true; }
    }
    
    public byte D 
    {
      get { return d; }
      set { d = value; Changed = true; }
    }
    
    public ushort Time 
    {
      get { return time; }
      set { time = value; Changed = true; }
    }
    
    public byte HumidityMaxHeat 
    {
      get { return humidityMaxHeat; }
      set { humidityMaxHeat = value; Changed = true; }
    }
    
    public byte HumidityMaxVent 
    {
      get { return humidityMaxVent; }
      set { humidityMaxVent = value; Changed = true; }
    }
    
    public byte FanAlarm 
    {
      get { return fanAlarm; }
      set { fanAlarm = value; Changed = true; }
    }
    
    public short CoolDay 
    {
      get { return coolDay; }
      set { coolDay = value; Changed = true; }
    }
    
    public ushort HeatMinOperation 
    {
      get { return heatMinOperation; }
      set { heatMinOperation = value; Changed = true; }
    }
    
    public ushort HeatCycle 
    {
      get { return heatCycle; }
      set { heatCycle = value; Changed = true; }
    }
    
    public byte HeatOffset 
    {
      get { return heatOffset; }
      set { heatOffset = value; Changed = true; }
    }
    
    public byte OutTempXp 
    {
      get { return outTempXP; }
      set { outTempXP = value; Changed = true; }
    }
    
    public byte OutTempLimitSetpoint 
    {
      get { return outTempLimitSetpoint; }
      set { outTempLimitSetpoint = value; Changed = true; }
    }
    
    public byte OutTempLimitMaxVent 
    {
      get { return outTempLimitMaxVent; }
      set { outTempLimitMaxVent = value; Changed = true; }
    }
    
    /// <summary>
    /// Every field starts at zero, and these initializers do not touch Changed, so only later
    /// assignments through the properties flag the instance.
    /// </summary>
    private byte xp = 0; 
    private byte i = 0; 
    private byte d = 0; 
    private ushort time = 0; 
    private byte humidityMaxHeat = 0; 
    private byte humidityMaxVent = 0; 
    private byte fanAlarm = 0; 
    /// <summary>
    /// CoolDay is the only signed setting, with a range of -32768 to 32767; the other settings are
    /// unsigned bytes or ushorts.
    /// </summary>
    private short coolDay = 0; 
    private ushort heatMinOperation = 0; 
    private ushort heatCycle = 0; 
    private byte heatOffset = 0; 
    private byte outTempXP = 0; 
    private byte outTempLimitSetpoint = 0; 
    private byte outTempLimitMaxVent = 0; 
    
    // Bound list (if the instance is a member of a bound list)
    [NonSerialized]
    public IList m_list = null;

    #endregion
    #region Constructors

    // (constructor suitable for serialization)
    public V_SystemParameters()
    {
    }

    // (custom deserialization constructor)
    public V_SystemParameters (SerializationInfo info, StreamingContext context)
    {
      // The helper's deserialization runs between storeCurrentValue and restoreCurrentValue, so
      // the call order must stay as written.
      storeCurrentValue (info, context);
      SerializationHelper.deserializeObject (info, this);
      restoreCurrentValue ();
    }

    #endregion
      
    #region Methods

    // (custom serialization)
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The whole object is passed to the helper, so the properties themselves decide what gets
      // written.
      SerializationHelper.serializeObject (info, this);
    }

    protected virtual void InvokeListChanged (ListChangedEventArgs e)
    {
      // Nothing happens when the object is not in a list; otherwise m_list must be a
      // V_SystemParametersList_Adv, or the cast throws InvalidCastException.
      if (m_list != null) 
        ((V_SystemParametersList_Adv)m_list).InvokeOnListChanged(e);      
    }
    
    #endregion
  }
}
