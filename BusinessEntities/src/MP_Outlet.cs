/*
 * Describes one outlet by id, name, emptying time and type, and derives three digital logic ids
 * for it by adding fixed offsets to the outlet id. Each constructor computes those ids, while the
 * setters only store values and notify nothing. InvokeListChanged forwards events to an attached
 * outlet list, clone rebuilds the outlet through the four-argument constructor, and serialization
 * is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {

// ********************** Outlet

// ***********************************************************************************************
[Serializable]
public class MP_Outlet : System.Runtime.Serialization.ISerializable {

  /// <summary>
  /// With outlet id 0 the logic ids equal the offsets themselves: 14100, 24200 and 24100.
  /// </summary>
  public MP_Outlet() {
    OutletId = 0;
    OutletDigitalOutLogicId = outletDigitalOutOffset;
    OutletOpenDigitalInLogicId = outletOpenDigitalInOffset;
    OutletClosedDigitalInLogicId = outletClosedDigitalInOffset;
  }

  /// <summary>
  /// Example: outletId 5 gives out 14105, open 24205 and closed 24105. Name, emptying time and type
  /// keep their defaults.
  /// </summary>
  public MP_Outlet(int outletId) {
    this.OutletId = outletId;
    this.OutletDigitalOutLogicId = outletId + outletDigitalOutOffset; 
    this.OutletOpenDigitalInLogicId = outletId + outletOpenDigitalInOffset;
    this.OutletClosedDigitalInLogicId = outletId + outletClosedDigitalInOffset;
  }

  public MP_Outlet(int dbOutletId, string dbOutletName, int dbEmptyingTime, int dbOutletType) {
    this.OutletId = dbOutletId;
    this.OutletName = dbOutletName;
    // The cast accepts any int without checking that it is a defined OUTLET_TYPE value.
    this.OutletType = (OUTLET_TYPE)dbOutletType;
    this.EmptyingTime = dbEmptyingTime;
    // Reads the backing field just set through OutletId, so it equals dbOutletId.
    this.OutletDigitalOutLogicId = outletId + outletDigitalOutOffset; 
    this.OutletOpenDigitalInLogicId = outletId + outletOpenDigitalInOffset;
    this.OutletClosedDigitalInLogicId = outletId + outletClosedDigitalInOffset;
  }

  
  private int outletId = 0;
  public int OutletId { 
    get {return outletId;} 
    set {outletId = value;}
  }

  private string outletName = "";
  public string OutletName { 
    get {return outletName;} 
    set {outletName = value;}
  }

  private int emptyingTime = 0;
  public int EmptyingTime { 
    get {return emptyingTime;} 
    set {emptyingTime = value;}
  }

  private OUTLET_TYPE outletType = OUTLET_TYPE.OUTLET;
  public OUTLET_TYPE OutletType { 
    get {return outletType;} 
    set {outletType = value;}
  }

  // The following three are pseudo-indices, that is they are calculated from outletId.
  private int outletDigitalOutOffset = 14100;   
  private int outletDigitalOutLogicId = 0;
  public int OutletDigitalOutLogicId { 
    get {return outletDigitalOutLogicId;} 
    set {outletDigitalOutLogicId = value;}
  }

  /// <summary>
  /// The offsets are instance fields with initializers, which run before any constructor body, so
  /// every constructor can use them.
  /// </summary>
  private int outletOpenDigitalInOffset = 24200;
  private int outletOpenDigitalInLogicId = 0;
  public int OutletOpenDigitalInLogicId { 
    get {return outletOpenDigitalInLogicId;} 
    set {outletOpenDigitalInLogicId = value;}
  }

  private int outletClosedDigitalInOffset = 24100;
  private int outletClosedDigitalInLogicId = 0;
  public int OutletClosedDigitalInLogicId { 
    get {return outletClosedDigitalInLogicId;} 
    set {outletClosedDigitalInLogicId = value;}
  }

  #region Ixvario 3.0
  /// <summary>
  /// Alias over emptyingTime: reading or writing it is the same as using EmptyingTime.
  /// </summary>
  public int DF_DiscPosition {
    get {return this.emptyingTime;} 
    set {this.emptyingTime = value;}
  }
  #endregion

  [NonSerialized]
  public IList  m_list = null;
  /// <summary>
  /// Assumes m_list is a MP_OutletList_Adv; any other IList throws InvalidCastException.
  /// </summary>
  public virtual void InvokeListChanged(ListChangedEventArgs e) {
    // With no list attached the call does nothing.
    if(m_list != null)
      ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_OutletList_Adv)m_list).InvokeOnListChanged(e); 
  }



  /// <summary>
  /// Only id, name, emptying time and type are passed on. The logic ids are recomputed from
  /// OutletId, so values set directly through their setters are lost, and m_list stays null.
  /// </summary>
  public MP_Outlet clone()
  {
    MP_Outlet newOutlet = new MP_Outlet(this.OutletId, this.OutletName, this.EmptyingTime, (int)this.OutletType);
    return newOutlet;
  }

  #region Some serialization stuff
  public MP_Outlet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
    SerializationHelper.deserializeObject(info, this);
  }

  public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
    SerializationHelper.serializeObject(info, this);
  }
  #endregion // Some serialization stuff

}

} // end of namespace
