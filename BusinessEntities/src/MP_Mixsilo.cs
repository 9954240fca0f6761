/*
 * Holds one mix silo as a Silo with its outlet, mixture, three level sensors and their order
 * amounts, and gives each sensor a digital-input logic id by adding a fixed offset to the mix silo
 * id. The full constructor also sets the inherited silo fields and shifts Id by 100, while the
 * short one starts with empty batch lists and leaves those inherited fields unassigned. Most
 * setters raise an ItemChanged event at this object's position in m_list once a list has been
 * attached. Cloning deep-copies both batch lists and rebuilds the object through the full
 * constructor, and serialization is handed to SerializationHelper.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
// ********************** Mixsilo

// ***********************************************************************************************
[Serializable]
public class MP_Mixsilo : Silo, System.Runtime.Serialization.ISerializable {

    /// <summary>
    /// Offsets added to MixsiloId to form the top, middle and bottom sensor logic ids. They are 100
    /// apart, so the three sensors' ids cannot collide for mix silo ids from 0 to 99.
    /// </summary>
    private const int sensorTopDigitalInLogicIdOffset = 24300;
    private const int sensorMiddleDigitalInLogicIdOffset = 24400;
    private const int sensorBottomDigitalInLogicIdOffset = 24500;

    /// <summary>
    /// Leaves every field at its initializer, so the sensor logic ids stay 0 instead of being
    /// derived from an offset.
    /// </summary>
    public MP_Mixsilo() {}

    /// <summary>
    /// Full constructor, used by both clone methods: fills the mix silo's own fields, the inherited
    /// silo fields and both batch lists from the arguments.
    /// </summary>
    public MP_Mixsilo(int dbMixsiloId, int dbOutletId, double dbPercentOfDailyQuantity, int dbMixtureId, 
      String dbMultiphaseMixtureId, int dbNumberOfOrdersWaiting, 
      int dbMixsiloTopSensorPriority, int dbMixsiloMiddleSensorPriority, int dbMixsiloBottomSensorPriority, 
      double dbMixsiloTopSensorContentKg, double dbMixsiloMiddleSensorContentKg, double dbMixsiloBottomSensorContentKg, 
      double dbOrderAmountKgTopSensor, double dbOrderAmountKgMiddleSensor, double dbOrderAmountKgBottomSensor, 
      string dbName, double dbAlarmLimit, double dbMaxLimit, double dbActualContentKg,
      double dbTotalConsumption, int dbPcid, int dbScaleId, ArrayList dbBatchAL, ArrayList dbAllBatchAL, double dbDailyUseOfComponent,
      double dbUseSinceLastMidnightCalculation, int dbSectionId, int dbPenPcid) {
      
      // m_list is still null while a constructor runs, so none of these setters raises a change
      // event here.
      this.MixsiloId = dbMixsiloId;
      this.OutletId = dbOutletId;
      this.MixtureId = dbMixtureId;
      this.PercentOfDailyQuantity = dbPercentOfDailyQuantity;
      this.MixsiloTopSensorContentKg = dbMixsiloTopSensorContentKg;
      this.MixsiloMiddleSensorContentKg = dbMixsiloMiddleSensorContentKg;
      this.MixsiloBottomSensorContentKg = dbMixsiloBottomSensorContentKg;
      this.OrderAmountKgTopSensor = dbOrderAmountKgTopSensor;
      this.OrderAmountKgMiddleSensor = dbOrderAmountKgMiddleSensor;
      this.OrderAmountKgBottomSensor = dbOrderAmountKgBottomSensor;
      this.MultiphaseMixtureId = dbMultiphaseMixtureId;
      this.MixsiloTopSensorPriority = dbMixsiloTopSensorPriority;
      this.MixsiloMiddleSensorPriority = dbMixsiloMiddleSensorPriority;
      this.MixsiloBottomSensorPriority = dbMixsiloBottomSensorPriority;
      this.NumberOfOrdersWaiting = dbNumberOfOrdersWaiting;

      this.SectionId = dbSectionId;
      this.PenPcid = dbPenPcid;

      // Calculate pseudo-indices for the digital inputs
      this.SensorTopDigitalInLogicId = dbMixsiloId + sensorTopDigitalInLogicIdOffset;
      // With MixsiloId 3 these give 24303 above this line, 24403 here and 24503 below, and Id
      // further down becomes 103.
      this.SensorMiddleDigitalInLogicId = dbMixsiloId + sensorMiddleDigitalInLogicIdOffset;
      this.SensorBottomDigitalInLogicId = dbMixsiloId + sensorBottomDigitalInLogicIdOffset;

      // Since this silo physically is a Mixsilo we add an index offset of 100 to its Id
      this.Id = (100 + dbMixsiloId);
      // The rest are members declared outside this class, in Silo or above it.
      this.Name = dbName;
      this.AlarmLimit = dbAlarmLimit;
      this.MaxLimit = dbMaxLimit;
      this.ActualContentKg = dbActualContentKg;
      this.TotalConsumption = dbTotalConsumption;
      this.PcId = dbPcid;
      this.ScaleId = dbScaleId;
      this.BatchAL = dbBatchAL;
      this.AllBatchesAL = dbAllBatchAL;
      this.DailyUseOfComponent = dbDailyUseOfComponent;
      this.UseSinceLastMidnightCalculation = dbUseSinceLastMidnightCalculation;
    }

    /// <summary>
    /// Short constructor: creates two empty batch lists and sets only the mix silo's own fields and
    /// sensor logic ids. Unlike the full constructor, it does not assign Id, Name, limits, content
    /// or consumption, so those keep whatever values they had before this body ran.
    /// </summary>
    public MP_Mixsilo(int dbMixsiloId, int dbOutletId, double dbPercentOfDailyQuantity, int dbMixtureId, 
      String dbMultiphaseMixtureId, int dbNumberOfOrdersWaiting, 
      int dbMixsiloTopSensorPriority, int dbMixsiloMiddleSensorPriority, int dbMixsiloBottomSensorPriority, 
      double dbMixsiloTopSensorContentKg, double dbMixsiloMiddleSensorContentKg, double dbMixsiloBottomSensorContentKg, 
      double dbOrderAmountKgTopSensor, double dbOrderAmountKgMiddleSensor, double dbOrderAmountKgBottomSensor, 
      int dbSectionId, int dbPenPcid) {
      
      // Because the lists are created first, an object built here never has null batch lists when
      // the clone loops iterate them.
      this.BatchAL = new ArrayList();
      this.AllBatchesAL = new ArrayList();
      this.MixsiloId = dbMixsiloId;
      this.OutletId = dbOutletId;
      this.MixtureId = dbMixtureId;
      this.PercentOfDailyQuantity = dbPercentOfDailyQuantity;
      this.MixsiloTopSensorContentKg = dbMixsiloTopSensorContentKg;
      this.MixsiloMiddleSensorContentKg = dbMixsiloMiddleSensorContentKg;
      this.MixsiloBottomSensorContentKg = dbMixsiloBottomSensorContentKg;
      this.OrderAmountKgTopSensor = dbOrderAmountKgTopSensor;
      this.OrderAmountKgMiddleSensor = dbOrderAmountKgMiddleSensor;
      this.OrderAmountKgBottomSensor = dbOrderAmountKgBottomSensor;
      this.MultiphaseMixtureId = dbMultiphaseMixtureId;
      this.MixsiloTopSensorPriority = dbMixsiloTopSensorPriority;
      this.MixsiloMiddleSensorPriority = dbMixsiloMiddleSensorPriority;
      this.MixsiloBottomSensorPriority = dbMixsiloBottomSensorPriority;
      this.NumberOfOrdersWaiting = dbNumberOfOrdersWaiting;

      // Section and pen ids are only stored; nothing in this class derives a value from them.
      this.SectionId = dbSectionId;
      this.PenPcid = dbPenPcid;

      // Calculate pseudo-indices for the digital inputs
      this.SensorTopDigitalInLogicId = dbMixsiloId + sensorTopDigitalInLogicIdOffset;
      this.SensorMiddleDigitalInLogicId = dbMixsiloId + sensorMiddleDigitalInLogicIdOffset;
      this.SensorBottomDigitalInLogicId = dbMixsiloId + sensorBottomDigitalInLogicIdOffset;
    }

    #region fields

    /// <summary>
    /// The owning list, used only for change notification and marked NonSerialized. It is null
    /// until a list sets it, and while it is null the setters raise nothing.
    /// </summary>
    [NonSerialized]
    public IList m_list = null;

    private int mixsiloId = 0;
    /// <summary>
    /// Setter pattern used by most properties below: store the value, then, if a list is attached,
    /// raise ItemChanged at this object's position. IndexOf gives -1 when the object is not in
    /// m_list, and that -1 is passed on unchanged. Changing MixsiloId later does not recompute Id
    /// or the sensor logic ids, which are derived from it only in the constructors.
    /// </summary>
    public int MixsiloId { 
      get {return mixsiloId;} 
      set {mixsiloId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int mixtureId = 0;
    public int MixtureId { 
      get {return mixtureId;} 
      set {mixtureId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int outletId = 0;
    public int OutletId { 
      get {return outletId;} 
      set {outletId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double mixsiloTopSensorContentKg = 0.0;
    public double MixsiloTopSensorContentKg { 
      get {return mixsiloTopSensorContentKg;} 
      set {mixsiloTopSensorContentKg = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double mixsiloMiddleSensorContentKg = 0.0;
    public double MixsiloMiddleSensorContentKg { 
      get {return mixsiloMiddleSensorContentKg;} 
      set {mixsiloMiddleSensorContentKg = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double mixsiloBottomSensorContentKg = 0.0;
    public double MixsiloBottomSensorContentKg { 
      get {return mixsiloBottomSensorContentKg;} 
      set {mixsiloBottomSensorContentKg = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }
    
    private double orderAmountKgTopSensor = 0.0;
    public double OrderAmountKgTopSensor { 
      get {return orderAmountKgTopSensor;} 
      set {orderAmountKgTopSensor = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double orderAmountKgMiddleSensor = 0.0;
    public double OrderAmountKgMiddleSensor { 
      get {return orderAmountKgMiddleSensor;} 
      set {orderAmountKgMiddleSensor = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double orderAmountKgBottomSensor = 0.0;
    public double OrderAmountKgBottomSensor { 
      get {return orderAmountKgBottomSensor;} 
      set {orderAmountKgBottomSensor = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private double percentOfDailyQuantity = 0.0;
    public double PercentOfDailyQuantity { 
      get {return percentOfDailyQuantity;} 
      set {percentOfDailyQuantity = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private String multiphaseMixtureId = "";
    public String MultiphaseMixtureId { 
      get {return multiphaseMixtureId;} 
      set {multiphaseMixtureId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    /// <summary>
    /// The constructors derive this from MixsiloId plus the top offset. clone recomputes it from
    /// MixsiloId, so a value written through this setter is not carried into the copy.
    /// </summary>
    private int sensorTopDigitalInLogicId = 0;
    public int SensorTopDigitalInLogicId { 
      get {return sensorTopDigitalInLogicId;} 
      set {sensorTopDigitalInLogicId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int sensorMiddleDigitalInLogicId = 0;
    public int SensorMiddleDigitalInLogicId { 
      get {return sensorMiddleDigitalInLogicId;} 
      set {sensorMiddleDigitalInLogicId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int sensorBottomDigitalInLogicId = 0;
    public int SensorBottomDigitalInLogicId { 
      get {return sensorBottomDigitalInLogicId;} 
      set {sensorBottomDigitalInLogicId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int mixsiloTopSensorPriority = 0;
    /// <summary>
    /// Unlike its neighbours, this setter raises no ItemChanged event.
    /// DF_DistanceToReturnOutletDeliveryPlantOne reads and writes the same field.
    /// </summary>
    public int MixsiloTopSensorPriority { 
      get {return mixsiloTopSensorPriority;} 
      set {mixsiloTopSensorPriority = value;}
    }

    private int mixsiloMiddleSensorPriority = 0;
    public int MixsiloMiddleSensorPriority { 
      get {return mixsiloMiddleSensorPriority;} 
      // Shares its backing field with DF_DistanceToReturnOutletDeliveryPlantTwo.
      set {mixsiloMiddleSensorPriority = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int mixsiloBottomSensorPriority = 0;
    public int MixsiloBottomSensorPriority { 
      get {return mixsiloBottomSensorPriority;} 
      // Shares its backing field with AlternativeMixsiloId.
      set {mixsiloBottomSensorPriority = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int numberOfOrdersWaiting = 0;
    public int NumberOfOrdersWaiting { 
      get {return numberOfOrdersWaiting;} 
      set {numberOfOrdersWaiting = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }

    private int sectionId = 0;
    public int SectionId { 
      get {return sectionId;} 
      set {sectionId = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }
    
    private int penPcid = 0;
    public int PenPcid { 
      get {return penPcid;} 
      set {penPcid = value; if (m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));}
    }
    #endregion

    #region Ixvario 3.0
    /// <summary>
    /// These three aliases read and write the sensor priority fields directly, so writes through
    /// them never raise ItemChanged. clone carries their values over through the priority
    /// arguments.
    /// </summary>
    public int DF_DistanceToReturnOutletDeliveryPlantOne {
      get {return this.mixsiloTopSensorPriority;} 
      set {this.mixsiloTopSensorPriority = value;}
    }

    public int DF_DistanceToReturnOutletDeliveryPlantTwo {
      get {return this.mixsiloMiddleSensorPriority;} 
      set {this.mixsiloMiddleSensorPriority = value;}
    }

    public int AlternativeMixsiloId  {
      get {return this.mixsiloBottomSensorPriority;} 
      set {this.mixsiloBottomSensorPriority = value;}
    }

    #endregion




    /// <summary>
    /// Each Batch is cloned into new lists, and then everything goes through the full constructor.
    /// As a result, Id and the sensor logic ids are recomputed from MixsiloId rather than copied.
    /// m_list is not carried over, so the copy raises no change events until a list is attached.
    /// </summary>
    public MP_Mixsilo clone() {
      Console.WriteLine("MP_Mixsilo.clone() MixsiloId : " + this.MixsiloId + "");

      ArrayList ListBatchesAL = new ArrayList();
      // foreach casts each element to Batch, so a list holding any other type throws
      // InvalidCastException, and a null BatchAL throws before anything is copied.
      foreach ( BusinessEntities.Batch batch in this.BatchAL )
        ListBatchesAL.Add(batch.clone());

      ArrayList ListAllBatchesAL = new ArrayList();
      foreach ( BusinessEntities.Batch batch in this.AllBatchesAL )
        ListAllBatchesAL.Add(batch.clone());

      MP_Mixsilo newMixsilo = new MP_Mixsilo(
                                        this.MixsiloId,
                                        this.OutletId,
                                        this.PercentOfDailyQuantity,
                                        this.MixtureId,
                                        this.MultiphaseMixtureId,
                                        this.NumberOfOrdersWaiting,
                                        this.MixsiloTopSensorPriority,
                                        this.MixsiloMiddleSensorPriority,
                                        this.MixsiloBottomSensorPriority,
                                        this.MixsiloTopSensorContentKg,
                                        this.MixsiloMiddleSensorContentKg,
                                        this.MixsiloBottomSensorContentKg,
                                        this.OrderAmountKgTopSensor,
                                        this.OrderAmountKgMiddleSensor,
                                        this.OrderAmountKgBottomSensor,
                                        this.Name,
                                        this.AlarmLimit,
                                        this.MaxLimit,
                                        this.ActualContentKg,
                                        this.TotalConsumption,
                                        this.PcId,
                                        this.ScaleId, 
                                        ListBatchesAL,
                                        ListAllBatchesAL,
                                        this.DailyUseOfComponent,
                                        this.UseSinceLastMidnightCalculation,
                                        this.SectionId,
                                        this.PenPcid);
      // The copy shares no batch list with this object; each entry is whatever Batch.clone
      // returns.
      return newMixsilo;
    }

    /// <summary>
    /// Same steps and result as clone, down to the identical log line.
    /// </summary>
    public MP_Mixsilo cloneMixSilo() {
        Console.WriteLine("MP_Mixsilo.clone() MixsiloId : " + this.MixsiloId + "");

        ArrayList ListBatchesAL = new ArrayList();
        foreach (BusinessEntities.Batch batch in this.BatchAL)
            ListBatchesAL.Add(batch.clone());

        ArrayList ListAllBatchesAL = new ArrayList();
        foreach (BusinessEntities.Batch batch in this.AllBatchesAL)
            ListAllBatchesAL.Add(batch.clone());

        MP_Mixsilo newMixsilo = new MP_Mixsilo(
                                        this.MixsiloId,
                                        this.OutletId,
                                        this.PercentOfDailyQuantity,
                                        this.MixtureId,
                                        this.MultiphaseMixtureId,
                                        this.NumberOfOrdersWaiting,
                                        this.MixsiloTopSensorPriority,
                                        this.MixsiloMiddleSensorPriority,
                                        this.MixsiloBottomSensorPriority,
                                        this.MixsiloTopSensorContentKg,
                                        this.MixsiloMiddleSensorContentKg,
                                        this.MixsiloBottomSensorContentKg,
                                        this.OrderAmountKgTopSensor,
                                        this.OrderAmountKgMiddleSensor,
                                        this.OrderAmountKgBottomSensor,
                                        this.Name,
                                        this.AlarmLimit,
                                        this.MaxLimit,
                                        this.ActualContentKg,
                                        this.TotalConsumption,
                                        this.PcId,
                                        this.ScaleId,
                                        ListBatchesAL,
                                        ListAllBatchesAL,
                                        this.DailyUseOfComponent,
                                        this.UseSinceLastMidnightCalculation,
                                        this.SectionId,
                                        this.PenPcid);
        return newMixsilo;
    }

    #region Some serialization stuff
    /// <summary>
    /// Deserialization constructor for ISerializable. SerializationHelper fills the object from
    /// info, and none of the offset or Id arithmetic of the other constructors runs here.
    /// </summary>
    public MP_Mixsilo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      SerializationHelper.deserializeObject(info, this);
    }

    /// <summary>
    /// Called when the object is serialized. SerializationHelper writes it into info, as the
    /// counterpart of the deserialization constructor above.
    /// </summary>
    public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
      SerializationHelper.serializeObject(info, this);
    }
    #endregion // Some serialization stuff

}

} // end of namespace
