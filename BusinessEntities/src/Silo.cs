/*
 * Silo holds one silo's stored figures, such as limits, content, consumption and daily use,
 * together with PcId, ScaleId and intake ids and two ArrayLists of Batch objects. Most setters
 * check a numeric range and throw DataValidatingException on failure, and the getters repeat the
 * same check on read. When the public m_list field is set, most setters then raise an ItemChanged
 * event through InvokeListChanged, which forwards it to that list. clone makes a deep copy,
 * cloning each Batch and sorting both lists, and serialization goes through SerializationHelper.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable()]	
	public class Silo : ISerializable
	{

		/// <summary>
		/// Field initializers run before any constructor body. Zero lies inside every checked
		/// range, including LogicIOSiloAlarmIn, where 0 is allowed on its own.
		/// </summary>
		private int id = 0;		
		private String name = "";
		private double alarmLimit = 0 ;
		private double maxLimit = 0;
		private double actualContentKg = 0;
		private double totalConsumption = 0;		
		private int pcId = 0;
		private int scaleId = 0;
		private double dailyUseOfComponent = 0;
		private double useSinceLastMidnightCalculation = 0;
		private int intakeAtPcId = 0;
		private int intakeAtScaleId = 0;
		private int mixSiloId = 0;
		private int logicIOSiloAlarmIn = 0;
		/// <summary>
		/// clone casts each element of these lists to Batch, so any other object stored in them
		/// makes clone throw InvalidCastException.
		/// </summary>
		private ArrayList batchAL = null;
		private ArrayList allBatchesAL = null;
		/// <summary>
		/// When set, this must be a SiloList_Adv, because InvokeListChanged casts it to that type.
		/// A clone starts with it null and raises no change events until it is assigned.
		/// </summary>
		[NonSerialized()]public IList m_list = null;

		/// <summary>
		/// Every value is assigned through its property and so is validated. Both batch lists start
		/// empty. clone calls this overload with positional arguments, so the parameter order must
		/// match that call.
		/// </summary>
		public Silo(int dbId, String dbName, double dbAlarmLimit, double dbMaxLimit, double dbActualContentKg, double dbTotalConsumption, int dbPcId, int dbScaleId, int dbLogicIOSiloAlarmIn, double dailyUseOfComponent, double useSinceLastMidnightCalculation, int intakeAtPcId, int intakeAtScaleId, int mixSiloId)
		{
			this.Id = dbId;
			this.Name = dbName;
			this.AlarmLimit = dbAlarmLimit;
			this.MaxLimit = dbMaxLimit;
			this.ActualContentKg = dbActualContentKg;
			this.TotalConsumption = dbTotalConsumption;
			this.PcId = dbPcId;
			this.ScaleId = dbScaleId;
			this.DailyUseOfComponent = dailyUseOfComponent;
			this.UseSinceLastMidnightCalculation = useSinceLastMidnightCalculation;
			this.LogicIOSiloAlarmIn = dbLogicIOSiloAlarmIn;
			this.BatchAL = new ArrayList();
			this.AllBatchesAL = new ArrayList();
			this.IntakeAtPcId = intakeAtPcId;
			this.IntakeAtScaleId = intakeAtScaleId;
			this.MixSiloId = mixSiloId;
		}

		/// <summary>
		/// This matches the constructor above without the alarm input argument. LogicIOSiloAlarmIn
		/// stays 0, which its property accepts.
		/// </summary>
		public Silo(int dbId, String dbName, double dbAlarmLimit, double dbMaxLimit, double dbActualContentKg, double dbTotalConsumption, int dbPcId, int dbScaleId, double dailyUseOfComponent, double useSinceLastMidnightCalculation, int intakeAtPcId, int intakeAtScaleId, int mixSiloId)
		{
			this.Id = dbId;
			this.Name = dbName;
			this.AlarmLimit = dbAlarmLimit;
			this.MaxLimit = dbMaxLimit;
			this.ActualContentKg = dbActualContentKg;
			this.TotalConsumption = dbTotalConsumption;
			this.PcId = dbPcId;
			this.ScaleId = dbScaleId;
			this.DailyUseOfComponent = dailyUseOfComponent;
			this.UseSinceLastMidnightCalculation = useSinceLastMidnightCalculation;			
			this.BatchAL = new ArrayList();
			this.AllBatchesAL = new ArrayList();
			this.IntakeAtPcId = intakeAtPcId;
			this.IntakeAtScaleId = intakeAtScaleId;
			this.MixSiloId = mixSiloId;
		}

		/// <summary>
		/// Creates the two empty batch lists so that BatchAL and AllBatchesAL are non-null, and
		/// leaves every other field at its default.
		/// </summary>
		public Silo()
		{
			this.BatchAL = new ArrayList();
			this.AllBatchesAL = new ArrayList();
		}
				
		
		/// <summary>
		/// Id must be 0 to 199 inclusive, so 199 passes and 200 throws.
		/// </summary>
		public int Id
		{
			get
			{
				if (0 > id || id > 199)
					throw new DataValidatingException("\nId property not between 0 and 199.", "Silo_Id");
			
				return id;
			}
			set
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nId set value not between 0 and 199. Value was " + value + ".", "Silo_Id");
			
				id = value;
				// The event is raised after the store so listeners read the new value. IndexOf
				// returns -1 if this silo is not in the list.
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		public int MixSiloId
		{
			get
			{
				if (0 > mixSiloId || mixSiloId > 99 )
					throw new DataValidatingException("\nMixSiloId property not between 0 and 99.", "Silo_MixSiloId");
			
				return mixSiloId;
			}
			set
			{
				if (0 > value || value > 99 )
					throw new DataValidatingException("\nMixSiloId set value not between 0 and 99. Value was " + value + ".", "Silo_MixSiloId");
			
				mixSiloId = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		public String Name
		{
			get
			{
				return name;
			}
			set
			{
				// Single quotes are removed before storing, so Silo 'A' becomes Silo A. A null
				// value throws at Replace before anything is stored.
				value = value.Replace("'", "");
				name = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}
		
		/// <summary>
		/// The upper bound 99999.999 is inclusive, so 100000 throws. The messages write bounds with
		/// dots as thousands separators and commas as decimal marks.
		/// </summary>
		public double AlarmLimit
		{
			get
			{
				if (0 > alarmLimit || alarmLimit > 99999.999 )
					throw new DataValidatingException("\nAlarmLimit property not between 0 and 99.999,999.", "Silo_AlarmLimit");
			
				return alarmLimit;
			}
			set
			{
				if (0 > value || value > 99999.999 )
					throw new DataValidatingException("\nAlarmLimit set value not between 0 and 99.999,999. Value was " + value + ".", "Silo_AlarmLimit");
			
				alarmLimit = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}
		
		/// <summary>
		/// MaxLimit may range from 0 to 9999999.9. Nothing here relates it to AlarmLimit or
		/// ActualContentKg.
		/// </summary>
		public double MaxLimit
		{
			get
			{
				if (0 > maxLimit || maxLimit > 9999999.9d )
					throw new DataValidatingException("\nMaxLimit property not between 0 and 9.999.999,9.", "Silo_MaxLimit");
			
				return maxLimit;
			}
			set
			{
				if (0 > value || value > 9999999.9d )
					throw new DataValidatingException("\nMaxLimit set value not between 0 and 9.999.999,9. Value was " + value + ".", "Silo_MaxLimit");
			
				maxLimit = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// This is the only quantity here allowed below zero, down to -9999999.999. For example, -5
		/// is stored and -10000000 throws.
		/// </summary>
		public double ActualContentKg
		{
			get
			{
				if (-9999999.999d > actualContentKg || actualContentKg > 9999999.999d )
					throw new DataValidatingException("\nActualContentKg property not between -9.999.999,999 and 9.999.999,999.", "Silo_ActualContentKg");
			
				return actualContentKg;
			}
			set
			{
				if (-9999999.999d > value || value > 9999999.999d )
					throw new DataValidatingException("\nActualContentKg set value not between -9.999.999,999 and 9.999.999,999. Value was " + value + ".", "Silo_ActualContentKg");
			
				actualContentKg = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}
		
		/// <summary>
		/// TotalConsumption may range from 0 to 99999999.999 inclusive.
		/// </summary>
		public double TotalConsumption
		{
			get
			{
				if (0 > totalConsumption || totalConsumption > 99999999.999d )
					throw new DataValidatingException("\nTotalConsumption property not between 0 and 99.999.999,999.", "Silo_TotalConsumption");
			
				return totalConsumption;
			}
			set
			{
				if (0 > value || value > 99999999.999d )
					throw new DataValidatingException("\nTotalConsumption set value not between 0 and 99.999.999,999. Value was " + value + ".", "Silo_TotalConsumption");
			
				totalConsumption = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}
		
		/// <summary>
		/// PcId, ScaleId and IntakeAtPcId raise no change event when set, and neither do the other
		/// intake and daily-use properties.
		/// </summary>
		public int PcId
		{
			get
			{
				if (0 > pcId || pcId > 199)
					throw new DataValidatingException("\nPcId property not between 0 and 199.", "Silo_PcId");
			
				return pcId;
			}
			set
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nPcId set value not between 0 and 199. Value was " + value + ".", "Silo_PcId");
			
				pcId = value;
			}
		}
		
		public int ScaleId
		{
			get
			{
				if (0 > scaleId || scaleId > 5)
					throw new DataValidatingException("\nScaleId property not between 0 and 5.", "Silo_ScaleId");
			
				return scaleId;
			}
			set
			{
				if (0 > value || value > 5)
					throw new DataValidatingException("\nScaleId set value not between 0 and 5. Value was " + value + ".", "Silo_ScaleId");
			
				scaleId = value;
			}
		}

		public int LogicIOSiloAlarmIn
		{
			get
			{
				// 0 passes because of the separate != 0 test. Otherwise the value must be 10000 to
				// 50000, so 9999 throws, 10000 passes and 50001 throws.
				if ((10000 > logicIOSiloAlarmIn || logicIOSiloAlarmIn > 50000) && logicIOSiloAlarmIn != 0)
					throw new DataValidatingException("\nLogicIOSiloAlarmIn property not 0 or between 10.000 and 50.000.", "Silo_LogicIOSiloAlarmIn");
			
				return logicIOSiloAlarmIn;
			}
			set
			{
				if ((10000 > value || value > 50000) && value != 0)
					throw new DataValidatingException("\nLogicIOSiloAlarmIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Silo_LogicIOSiloAlarmIn");
			
				logicIOSiloAlarmIn = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		public int IntakeAtPcId
		{
			get
			{
				if (0 > intakeAtPcId || intakeAtPcId > 199)
					throw new DataValidatingException("\nIntakeAtPcId property not between 0 and 199.", "Silo_IntakeAtPcId");
			
				return intakeAtPcId;
			}
			set
			{
				if (0 > value || value > 199)
					throw new DataValidatingException("\nIntakeAtPcId set value between 0 and 199. Value was " + value + ".", "Silo_IntakeAtPcId");
			
				intakeAtPcId = value;
			}
		}

		public int IntakeAtScaleId
		{
			get
			{
				if (0 > intakeAtScaleId || intakeAtScaleId > 5)
					throw new DataValidatingException("\nIntakeAtScaleId property not between 0 and 5.", "Silo_IntakeAtScaleId");
			
				return intakeAtScaleId;
			}
			set
			{
				if (0 > value || value > 5)
					throw new DataValidatingException("\nIntakeAtScaleId set value between 0 and 5. Value was " + value + ".", "Silo_IntakeAtScaleId");
			
				intakeAtScaleId = value;
			}
		}

		/// <summary>
		/// Replacing the whole list raises a change event, but adding to or removing from the
		/// current ArrayList does not, since that bypasses this setter.
		/// </summary>
		public ArrayList BatchAL
		{
			get{return batchAL;}
			set
			{
				batchAL = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		public ArrayList AllBatchesAL
		{
			get{return allBatchesAL;}
			set
			{
				allBatchesAL = value;
				if (m_list!=null)
				{
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// DailyUseOfComponent and UseSinceLastMidnightCalculation must be 0 to 999999 inclusive,
		/// and setting them raises no change event.
		/// </summary>
		public double DailyUseOfComponent
		{
			get
			{
				if (dailyUseOfComponent < 0 || dailyUseOfComponent > 999999)
					throw new DataValidatingException("\nDailyUseOfComponent property not between 0 and 999999.", "Mixes_DailyUseOfComponent");
			
				return dailyUseOfComponent;
			}
			set
			{
				if (value < 0 || value > 999999)
					throw new DataValidatingException("\nDailyUseOfComponent set value not between 0 and 999999. Value was " + value + ".", "Mixes_DailyUseOfComponent");
			
				dailyUseOfComponent = value;
			}
		}

		public double UseSinceLastMidnightCalculation
		{
			get
			{
				if (useSinceLastMidnightCalculation < 0 || useSinceLastMidnightCalculation > 999999)
					throw new DataValidatingException("\nUseSinceLastMidnightCalculation property not between 0 and 999999.", "Mixes_UseSinceLastMidnightCalculation");
			
				return useSinceLastMidnightCalculation;
			}
			set
			{
				if (value < 0 || value > 999999)
					throw new DataValidatingException("\nUseSinceLastMidnightCalculation set value not between 0 and 999999. Value was " + value + ".", "Mixes_UseSinceLastMidnightCalculation");
			
				useSinceLastMidnightCalculation = value;
			}
		}
		
		/// <summary>
		/// This checks m_list again, so a direct call with no list attached does nothing. Any other
		/// IList in m_list throws InvalidCastException at the cast.
		/// </summary>
		public virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			if (m_list!=null)
			{
				((SiloList_Adv)m_list).InvokeOnListChanged(e);
			}
		}

		/// <summary>
		/// Scalar values pass through the full constructor and are validated again. Each Batch is
		/// cloned on its own, so the copy shares no Batch objects with the source. m_list is not
		/// copied.
		/// </summary>
		public Silo clone()
		{
			Silo newSilo = new Silo(this.Id, this.Name, this.AlarmLimit, this.MaxLimit, this.ActualContentKg, this.TotalConsumption, this.PcId, this.ScaleId, this.LogicIOSiloAlarmIn, this.DailyUseOfComponent, this.UseSinceLastMidnightCalculation,
				this.IntakeAtPcId, this.IntakeAtScaleId, this.MixSiloId);
			
			try
			{
				// A Batch instance serves as the IComparer for both sorts, so the copied lists
				// follow Batch's ordering, which may differ from the source's insertion order.
				IComparer comparer = new Batch();
				// The loops read the private fields directly rather than the BatchAL and
				// AllBatchesAL properties.
				foreach (Batch batch in this.batchAL)
				{
					Batch newBatch = batch.clone();
					newSilo.BatchAL.Add(newBatch);
				}
				newSilo.BatchAL.Sort(comparer);

				foreach (Batch batch in this.allBatchesAL)
				{
					Batch newBatch = batch.clone();
					newSilo.AllBatchesAL.Add(newBatch);
				}
				newSilo.AllBatchesAL.Sort(comparer);
			
			}
			catch (Exception)
			{
				throw;
			}
			return newSilo;

		}

		/// <summary>
		/// Values are read through the getters, so an out-of-range field makes ToString throw
		/// DataValidatingException. The batch lists appear only as counts.
		/// </summary>
		public override String ToString()
		{
			return "Id: " + Id + ", Name: " + Name + ", AlarmLimit: "
				+ AlarmLimit + ", ActualContentKg: " + ActualContentKg + ", TotalConsumption: "
				+ TotalConsumption + ", PcId: " + PcId + ", ScaleId: "
				+ ScaleId + ", DailyUseOfComponent: " + DailyUseOfComponent + ", UseSinceLastMidnightCalculation: " + UseSinceLastMidnightCalculation + ", IntakeAtPcId: " + IntakeAtPcId + ", IntakeAtScaleId: " + IntakeAtScaleId + ", LogicIOSiloAlarmIn: " + LogicIOSiloAlarmIn + ", BatchAL: count-" + BatchAL.Count + ", MixSiloId: " + MixSiloId + ", AllBatchesAL: count-" + AllBatchesAL.Count ;
		}

		/// <summary>
		/// Deserialization fills this instance through SerializationHelper, and GetObjectData below
		/// mirrors it.
		/// </summary>
		public Silo(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info,this);
		}
		

		/// <summary>
		/// SerializationHelper writes this object's values into info.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info,this);
		}

	}
}
