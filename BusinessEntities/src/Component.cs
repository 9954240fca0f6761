/*
 * Keeps the settings of one component as validated properties: almost every numeric and enum
 * setter rejects a value outside a fixed range with a DataValidatingException, and the matching
 * getter checks the stored field again before returning it. After storing a value, most setters
 * raise an ItemChanged notification through InvokeListChanged when m_list is set, so the owning
 * ComponentList_Adv learns of the edit. The object can be built from fully typed values, from raw
 * integers plus a tick count, or from defaults alone. clone rebuilds a copy through the fully
 * typed constructor, and both directions of serialization are handed to SerializationHelper.
 */
namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	/// <summary>
	/// The class is marked Serializable and implements ISerializable. A formatter therefore writes
	/// the object through GetObjectData and rebuilds it through the (SerializationInfo,
	/// StreamingContext) constructor at the end of the class, rather than copying the fields
	/// itself.
	/// </summary>
	[Serializable()]
	public class Component : ISerializable
	{
		#region Members
		/// <summary>
		/// Starts at DateTime.MinValue, which is zero ticks and midnight. That value passes the
		/// hour and minute check in DatoTid.
		/// </summary>
		private DateTime datoTid = new DateTime();
		/// <summary>
		/// Has no initializer. Each of the three ordinary constructors assigns a new empty
		/// Hashtable, while the deserialization constructor leaves this field to
		/// SerializationHelper.
		/// </summary>
		private Hashtable equipmentListHT;
		/// <summary>
		/// Every default in this block lies inside the range its property enforces. Zero is allowed
		/// by every ranged property, and GRAIN and GROUP_1 are declared enum members, so an object
		/// from the parameterless constructor can be read through all getters without an exception.
		/// </summary>
		private int id = 0;
		private string name = "";
		private int preparationTime = 0;
		private int pauseTime = 0;
		private double triviaBoundary = 0;
		private int color = 0;
		private int minRateKg = 0;
		private int minRateSec = 0;
		private double intakeRate = 0;
		/// <summary>
		/// GRAIN is the type that an object from the parameterless constructor reports until
		/// ComponentType is set.
		/// </summary>
		private COMPONENT_TYPE componentType = COMPONENT_TYPE.GRAIN;
		private int extractSpeed = 0;
		private int replacementComponent = 0;
		private double replacementFactor = 0;
		private int fK_Scale_ID = 0;
		private int fK_Silo_ID = 0;
		private COMPONENT_GROUP componentGroup = COMPONENT_GROUP.GROUP_1;
		private double dailyUseOfComponent = 0.0;
		private double expectedDailyUseOfComponent = 0.0;
		/// <summary>
		/// Back-reference to the list that holds this object; while it is null, no change
		/// notifications are raised. It is marked NonSerialized. When it is not null it must be a
		/// ComponentList_Adv, because InvokeListChanged casts it to that type.
		/// </summary>
		[NonSerialized]
		internal IList m_list = null;
		#endregion Members

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dbId"></param>
		/// <param name="dbName"></param>
		/// <param name="dbPreparationTime"></param>
		/// <param name="dbPauseTime"></param>
		/// <param name="dbTriviaBoundary"></param>
		/// <param name="dbColor"></param>
		/// <param name="dbMinRateKg"></param>
		/// <param name="dbMinRateSec"></param>
		/// <param name="dbIntakeRate"></param>
		/// <param name="dbComponentType"></param>
		/// <param name="dbExtractSpeed"></param>
		/// <param name="dbReplacementComponent"></param>
		/// <param name="dbReplacementFactor"></param>
		/// <param name="dbFK_Scale_ID"></param>
		/// <param name="dbFK_Silo_ID"></param>		
		/// <param name="dbDatoTid"></param>
		/// <param name="dbLogicIOIntakeComponentOut"></param>
		/// <param name="dbLogicIOPrepComponentOut"></param>
		/// <param name="dbLogicIOIntakeSpeedOut"></param>
		/// <param name="dbLogicIOIntakeFailIn"></param>
		/// <param name="dbLogicIOPrepFailIn"></param>
		/// <param name="dbLM_logicIO_IntakePump_DOut"></param>
		/// <param name="dbLM_logicIO_IntakeValve_DOut"></param>
		/// <param name="dbLM_logicIO_IntakeFail_DIn"></param>
		/// <param name="dbLM_logicIO_AlarmLimit_DIn"></param>
		/// <param name="dbLM_logicIO_PumpLimit_DIn"></param>
		/// <param name="dbLM_logicIO_FlowCounter_DIn"></param>
		/// <param name="dbLM_logicIO_PumpSpeed_AOut"></param>
		/// <param name="componentGroup"></param>
        /// <param name="dailyUseOfComponent"></param>
        /// <param name="expectedDailyUseOfComponent"></param>
		public Component(int dbId, string dbName, int dbPreparationTime, int dbPauseTime, double dbTriviaBoundary, int dbColor, int dbMinRateKg, int dbMinRateSec, double dbIntakeRate, COMPONENT_TYPE dbComponentType, int dbExtractSpeed, int dbReplacementComponent, double dbReplacementFactor, int dbFK_Scale_ID, int dbFK_Silo_ID, DateTime dbDatoTid, int dbLogicIOIntakeComponentOut, int dbLogicIOPrepComponentOut, int dbLogicIOIntakeSpeedOut, int dbLogicIOIntakeFailIn, int dbLogicIOPrepFailIn, int dbLM_logicIO_IntakePump_DOut, int dbLM_logicIO_IntakeValve_DOut, int dbLM_logicIO_IntakeFail_DIn, int dbLM_logicIO_AlarmLimit_DIn, int dbLM_logicIO_PumpLimit_DIn, int dbLM_logicIO_FlowCounter_DIn, int dbLM_logicIO_PumpSpeed_AOut, COMPONENT_GROUP componentGroup, 
            double dailyUseOfComponent, double expectedDailyUseOfComponent)
		{
			// Each argument goes through its property setter, so the range and enum checks apply
			// here too: the first invalid argument throws DataValidatingException and no object is
			// returned. m_list is still null at this point, so none of these assignments raises a
			// list notification.
			Id = dbId;
			Name = dbName;
			PreparationTime = dbPreparationTime;
			PauseTime = dbPauseTime;
			TriviaBoundary = dbTriviaBoundary;
			Color = dbColor;
			MinRateKg = dbMinRateKg;
			MinRateSec = dbMinRateSec;
			IntakeRate = dbIntakeRate;
			ComponentType = dbComponentType;
			ExtractSpeed = dbExtractSpeed;
			ReplacementComponent = dbReplacementComponent;
			ReplacementFactor = dbReplacementFactor;
			FK_Scale_ID = dbFK_Scale_ID;
			FK_Silo_ID = dbFK_Silo_ID;
			DatoTid = dbDatoTid;			 
			LogicIOIntakeComponentOut = dbLogicIOIntakeComponentOut;
			LogicIOPrepComponentOut = dbLogicIOPrepComponentOut;
			LogicIOIntakeSpeedOut = dbLogicIOIntakeSpeedOut;
			LogicIOIntakeFailIn = dbLogicIOIntakeFailIn;
			LogicIOPrepFailIn = dbLogicIOPrepFailIn;
			LM_logicIO_IntakePump_DOut = dbLM_logicIO_IntakePump_DOut;
			LM_logicIO_IntakeValve_DOut = dbLM_logicIO_IntakeValve_DOut;
			LM_logicIO_IntakeFail_DIn = dbLM_logicIO_IntakeFail_DIn;
			LM_logicIO_AlarmLimit_DIn = dbLM_logicIO_AlarmLimit_DIn;
			LM_logicIO_PumpLimit_DIn = dbLM_logicIO_PumpLimit_DIn;
			LM_logicIO_FlowCounter_DIn = dbLM_logicIO_FlowCounter_DIn;
			LM_logicIO_PumpSpeed_AOut = dbLM_logicIO_PumpSpeed_AOut;			
			// The table starts empty; clone overwrites it with the source object's table right
			// after construction.
			EquipmentListHT = new Hashtable();
			ComponentGroup = componentGroup;
            DailyUseOfComponent = dailyUseOfComponent;
            ExpectedDailyUseOfComponent = expectedDailyUseOfComponent;
		}

		/// <summary>
		/// Variant for raw stored values: the type and group arrive as ints and the timestamp as a
		/// tick count. There are no I/O-address or MinRateKgSec parameters, so those keep their
		/// field defaults of 0 and the empty string.
		/// </summary>
		public Component(int dbId, string dbName, int dbPreparationTime, int dbPauseTime, double dbTriviaBoundary, int dbColor, int dbMinRateKg, int dbMinRateSec, double dbIntakeRate, int dbComponentType, int dbExtractSpeed, int dbReplacementComponent, double dbReplacementFactor, int dbFK_Scale_ID, int dbFK_Silo_ID, long dbDatoTid, int componentGroup,		
			double dailyUseOfComponent, double expectedDailyUseOfComponent)
		{
			Id = dbId;
			Name = dbName;
			PreparationTime = dbPreparationTime;
			PauseTime = dbPauseTime;
			TriviaBoundary = dbTriviaBoundary;
			Color = dbColor;
			MinRateKg = dbMinRateKg;
			MinRateSec = dbMinRateSec;
			IntakeRate = dbIntakeRate;
			// The cast itself accepts any int. The ComponentType setter then applies
			// Enum.IsDefined, so an integer that matches no COMPONENT_TYPE member throws
			// DataValidatingException here.
			ComponentType = (COMPONENT_TYPE) dbComponentType;
			ExtractSpeed = dbExtractSpeed;
			ReplacementComponent = dbReplacementComponent;
			ReplacementFactor = dbReplacementFactor;
			FK_Scale_ID = dbFK_Scale_ID;
			FK_Silo_ID = dbFK_Silo_ID;
			DatoTid = new DateTime();
			// The field holds zero ticks at this point, so the result's Ticks equal dbDatoTid. For
			// example, 864000000000 ticks (one day) gives midnight of 2 January of year 1.
			// AddTicks throws ArgumentOutOfRangeException for a negative count or for one that
			// passes DateTime.MaxValue.
			DatoTid = datoTid.AddTicks(dbDatoTid);
			EquipmentListHT = new Hashtable();
			// Written straight to the field rather than through ComponentGroup. An int that names
			// no COMPONENT_GROUP member is therefore stored without complaint, and only a later
			// read throws, for instance when clone calls the getter.
			this.componentGroup = (COMPONENT_GROUP) componentGroup;
			DailyUseOfComponent = dailyUseOfComponent;
			ExpectedDailyUseOfComponent = expectedDailyUseOfComponent;
		}
		/// <summary>
		/// Leaves every field at its declared default and only creates the equipment table.
		/// </summary>
		public Component()
		{		
			EquipmentListHT = new Hashtable();
		}
		#endregion // Constructors

		#region Properties
		/// <summary>
		/// Property Id
		/// </summary>
		public int Id
		{
			get
			{
				// Getters repeat the setter's check on the stored field. A value that reached the
				// field by any path other than this setter throws on read instead of being
				// returned.
				if ( 0 > id || 99 < id ) throw new DataValidatingException("\nId property not between 0 and 99.", "Component_Id"); // ERR-1229
				return id;
			}
			set
			{
				// Bounds are inclusive: 0 and 99 are accepted, while -1 or 100 throws with a
				// message that includes the rejected value.
				if ( 0 > value || 99 < value ) throw new DataValidatingException("\nId set value not between 0 and 99. Value was " + value + ".", "Component_Id"); // ERR-1230
				id = value;
				// The event carries the position that m_list.IndexOf reports for this instance.
				// IList returns -1 when the item is absent.
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property Name
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}    
			set
			{
				// Apostrophes are removed before storing, so "a'b" becomes "ab". A null value
				// makes Replace throw NullReferenceException and nothing is stored. No other check
				// applies, so the empty string is accepted.
				value = value.Replace("'", "");
				name = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property componentGroup
		/// </summary>
		public COMPONENT_GROUP ComponentGroup
		{
			get
			{
				// Enum.IsDefined accepts only values equal to a declared member, so an integer
				// cast into COMPONENT_GROUP without a matching member fails here.
				if ( !Enum.IsDefined(typeof(COMPONENT_GROUP), componentGroup) ) throw new DataValidatingException("\nComponentGroup property not a valid enum.", "Component_ComponentGroup"); // ERR-1229
				return componentGroup;
			}
			set
			{
				if ( !Enum.IsDefined(typeof(COMPONENT_GROUP), value) ) throw new DataValidatingException("\nComponentGroup set value not a valid enum. Value was " + value + ".", "Component_ComponentGroup"); // ERR-1230
				componentGroup = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}		
		/// <summary>
		/// Property PreparationTime
		/// </summary>
		public int PreparationTime
		{
			get
			{
				// PreparationTime, PauseTime and MinRateSec share the inclusive range 0 to 999.
				if ( 0 > preparationTime || 999 < preparationTime ) throw new DataValidatingException("\nPreparationTime property not between 0 and 999.", "Component_PreparationTime"); // ERR-1229
				return preparationTime;
			}
			set
			{
				// Every checked setter throws before the assignment. On failure the previous value
				// stays in the field and no notification is raised.
				if ( 0 > value || 999 < value ) throw new DataValidatingException("\nPreparationTime set value not between 0 and 999. Value was " + value + ".", "Component_PreparationTime"); // ERR-1230
				preparationTime = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property PauseTime
		/// </summary>
		public int PauseTime
		{
			get
			{
				if ( 0 > pauseTime || 999 < pauseTime ) throw new DataValidatingException("\nPauseTime property not between 0 and 999.", "Component_PauseTime"); // ERR-1229
				return pauseTime;
			}
			set
			{
				if ( 0 > value || 999 < value ) throw new DataValidatingException("\nPauseTime set value not between 0 and 999. Value was " + value + ".", "Component_PauseTime"); // ERR-1230
				pauseTime = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property TriviaBoundary
		/// </summary>
		public double TriviaBoundary
		{
			get
			{
				// Inclusive range 0 to 99999.999. Both comparisons are false for NaN, so NaN
				// passes this check.
				if ( 0 > triviaBoundary || 99999.999 < triviaBoundary ) throw new DataValidatingException("\nTriviaBoundary property not between 0 and 99.999,999.", "Component_TriviaBoundary"); // ERR-1229
				return triviaBoundary;
			}
			set
			{
				if ( 0 > value || 99999.999 < value ) throw new DataValidatingException("\nTriviaBoundary set value not between 0 and 99.999,999. Value was " + value + ".", "Component_TriviaBoundary"); // ERR-1230
				triviaBoundary = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property Color
		/// </summary>
		public int Color
		{
			get
			{
				// Color has no range check; any int, negative included, is stored and returned as
				// is.
				return color;
			}
			set
			{
				color = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property MinRateKg
		/// </summary>
		public int MinRateKg
		{
			get
			{
				// Inclusive range 0 to 99, the same as Id, ReplacementComponent and FK_Silo_ID.
				if ( 0 > minRateKg || 99 < minRateKg ) throw new DataValidatingException("\nMinRateKg property not between 0 and 99.", "Component_MinRateKg"); // ERR-1229
				return minRateKg;
			}
			set
			{
				if ( 0 > value || 99 < value ) throw new DataValidatingException("\nMinRateKg set value not between 0 and 99. Value was " + value + ".", "Component_MinRateKg"); // ERR-1230
				minRateKg = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property MinRateSec
		/// </summary>
		public int MinRateSec
		{
			get
			{
				if ( 0 > minRateSec || 999 < minRateSec ) throw new DataValidatingException("\nMinRateSec property not between 0 and 999.", "Component_MinRateSec"); // ERR-1229
				return minRateSec;
			}
			set
			{
				if ( 0 > value || 999 < value ) throw new DataValidatingException("\nMinRateSec set value not between 0 and 999. Value was " + value + ".", "Component_MinRateSec"); // ERR-1230
				minRateSec = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property IntakeRate
		/// </summary>
		public double IntakeRate
		{
			get
			{
				// Same bounds as TriviaBoundary: 0 to 99999.999 inclusive.
				if ( 0 > intakeRate || 99999.999 < intakeRate ) throw new DataValidatingException("\nIntakeRate property not between 0 and 99.999,999.", "Component_IntakeRate"); // ERR-1229
				return intakeRate;
			}
			set
			{
				if ( 0 > value || 99999.999 < value ) throw new DataValidatingException("\nIntakeRate set value not between 0 and 99.999,999. Value was " + value + ".", "Component_IntakeRate"); // ERR-1230
				intakeRate = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property ComponentType
		/// </summary>
		public COMPONENT_TYPE ComponentType
		{
			get
			{
				if ( !Enum.IsDefined(typeof(COMPONENT_TYPE), componentType) ) throw new DataValidatingException("\nComponentType property not a valid enum.", "Component_ComponentType"); // ERR-1229
				return componentType;
			}
			set
			{
				if ( !Enum.IsDefined(typeof(COMPONENT_TYPE), value) ) throw new DataValidatingException("\nComponentType set value not a valid enum. Value was " + value + ".", "Component_ComponentType"); // ERR-1230
				componentType = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property ExtractSpeed
		/// </summary>
		public int ExtractSpeed
		{
			get
			{
				// The upper limit here is 100, one more than for the two-digit fields, so 100 is
				// accepted and 101 throws.
				if ( 0 > extractSpeed || 100 < extractSpeed ) throw new DataValidatingException("\nExtractSpeed property not between 0 and 100.", "Component_ExtractSpeed"); // ERR-1229
				return extractSpeed;
			}
			set
			{
				if ( 0 > value || 100 < value ) throw new DataValidatingException("\nExtractSpeed set value not between 0 and 100. Value was " + value + ".", "Component_ExtractSpeed"); // ERR-1230
				extractSpeed = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property ReplacementComponent
		/// </summary>
		public int ReplacementComponent
		{
			get
			{
				// Only the 0 to 99 range is enforced here. Nothing in this class compares the
				// number with Id or with other components.
				if ( 0 > replacementComponent || 99 < replacementComponent ) throw new DataValidatingException("\nReplacementComponent property not between 0 and 99.", "Component_ReplacementComponent"); // ERR-1229
				return replacementComponent;
			}
			set
			{
				if ( 0 > value || 99 < value ) throw new DataValidatingException("\nReplacementComponent set value not between 0 and 99. Value was " + value + ".", "Component_ReplacementComponent"); // ERR-1230
				replacementComponent = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property ReplacementFactor
		/// </summary>
		public double ReplacementFactor
		{
			get
			{
				// Inclusive range 0 to 10 on a double, so 10.0 is accepted and 10.001 throws.
				if ( 0 > replacementFactor || 10 < replacementFactor ) throw new DataValidatingException("\nReplacementFactor property not between 0 and 10.", "Component_ReplacementFactor"); // ERR-1229
				return replacementFactor;
			}
			set
			{
				if ( 0 > value || 10 < value ) throw new DataValidatingException("\nReplacementFactor set value not between 0 and 10. Value was " + value + ".", "Component_ReplacementFactor"); // ERR-1230
				replacementFactor = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property FK_Scale_ID
		/// </summary>
		public int FK_Scale_ID
		{
			get
			{
				// The narrowest range in the class, 0 to 5 inclusive, so 6 throws.
				if ( 0 > fK_Scale_ID || 5 < fK_Scale_ID ) throw new DataValidatingException("\nFK_Scale_ID property not between 0 and 5.", "Component_FK_Scale_ID"); // ERR-1229
				return fK_Scale_ID;
			}
			set
			{
				if ( 0 > value || 5 < value ) throw new DataValidatingException("\nFK_Scale_ID set value not between 0 and 5. Value was " + value + ".", "Component_FK_Scale_ID"); // ERR-1230
				fK_Scale_ID = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property FK_Silo_ID
		/// </summary>
		public int FK_Silo_ID
		{
			get
			{
				if ( 0 > fK_Silo_ID || 99 < fK_Silo_ID ) throw new DataValidatingException("\nFK_Silo_ID property not between 0 and 99.", "Component_FK_Silo_ID"); // ERR-1229
				return fK_Silo_ID;
			}
			set
			{
				if ( 0 > value || 99 < value ) throw new DataValidatingException("\nFK_Silo_ID set value not between 0 and 99. Value was " + value + ".", "Component_FK_Silo_ID"); // ERR-1230
				fK_Silo_ID = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property DatoTid
		/// </summary>
		public DateTime DatoTid
		{
			get
			{
				// Only the hour and the minute are inspected; the date, seconds and Kind are not
				// validated.
				if ( 0 > datoTid.Hour || 23 < datoTid.Hour || 0 > datoTid.Minute || 59 < datoTid.Minute ) throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "Component_DatoTid"); // ERR-1229
				return datoTid;
			}
			set
			{
				if ( 0 > value.Hour || 23 < value.Hour || 0 > value.Minute || 59 < value.Minute ) throw new DataValidatingException("\nDatoTid set value not a valid DateTime objekt.", "Component_DatoTid"); // ERR-1230
				// Unlike most setters, this one raises no ItemChanged notification, so a bound
				// list is not told about a new timestamp.
				datoTid = value;
			}
		}
		
		/// <summary>
		/// Property EquipmentListHT
		/// </summary>
		public Hashtable EquipmentListHT
		{
			get
			{
				return equipmentListHT;
			}
			set
			{
				// Any Hashtable, null included, is accepted. Replacing the table raises
				// ItemChanged, but adding or removing entries in the existing table does not.
				equipmentListHT = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		
		/// <summary>
		/// Property LogicIOIntakeComponentOut
		/// </summary>
		public Int32 LogicIOIntakeComponentOut
		{
			get
			{
				// I/O addresses follow a two-part rule. The outer test is true only outside 10000
				// to 50000, and the inner test then throws unless the value is 0. So 0, 10000 and
				// 50000 pass, while 1, 9999 and 50001 throw.
				if (10000 > logicIOIntakeComponentOut || 50000 < logicIOIntakeComponentOut)
					if (logicIOIntakeComponentOut != 0) throw new DataValidatingException("\nLogicIOIntakeComponentOut property not 0 or between 10.000 and 50.000.", "Component_LogicIOIntakeComponentOut"); // ERR-1229
				return logicIOIntakeComponentOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLogicIOIntakeComponentOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LogicIOIntakeComponentOut"); // ERR-1230
				logicIOIntakeComponentOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LogicIOPrepComponentOut
		/// </summary>
		public Int32 LogicIOPrepComponentOut
		{
			get
			{
				// Follows the same 0-or-10000-to-50000 rule. Zero is also what the raw-value
				// constructor leaves in every I/O-address field.
				if (10000 > logicIOPrepComponentOut || 50000 < logicIOPrepComponentOut)
					if (logicIOPrepComponentOut != 0) throw new DataValidatingException("\nLogicIOPrepComponentOut property not 0 or between 10.000 and 50.000.", "Component_LogicIOPrepComponentOut"); // ERR-1229
				return logicIOPrepComponentOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLogicIOPrepComponentOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LogicIOPrepComponentOut"); // ERR-1230
				logicIOPrepComponentOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LogicIOIntakeSpeedOut
		/// </summary>
		public Int32 LogicIOIntakeSpeedOut
		{
			get
			{
				if (10000 > logicIOIntakeSpeedOut || 50000 < logicIOIntakeSpeedOut)
					if (logicIOIntakeSpeedOut != 0) throw new DataValidatingException("\nLogicIOIntakeSpeedOut property not 0 or between 10.000 and 50.000.", "Component_LogicIOIntakeSpeedOut"); // ERR-1229
				return logicIOIntakeSpeedOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLogicIOIntakeSpeedOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LogicIOIntakeSpeedOut"); // ERR-1230
				logicIOIntakeSpeedOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LogicIOIntakeFailIn
		/// </summary>
		public Int32 LogicIOIntakeFailIn
		{
			get
			{
				// None of the I/O-address setters compare their value with another property, so
				// two addresses may hold the same number.
				if (10000 > logicIOIntakeFailIn || 50000 < logicIOIntakeFailIn)
					if (logicIOIntakeFailIn != 0) throw new DataValidatingException("\nLogicIOIntakeFailIn property not 0 or between 10.000 and 50.000.", "Component_LogicIOIntakeFailIn"); // ERR-1229
				return logicIOIntakeFailIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLogicIOIntakeFailIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LogicIOIntakeFailIn"); // ERR-1230
				logicIOIntakeFailIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LogicIOPrepFailIn
		/// </summary>
		public Int32 LogicIOPrepFailIn
		{
			get
			{
				if (10000 > logicIOPrepFailIn || 50000 < logicIOPrepFailIn)
					if (logicIOPrepFailIn != 0) throw new DataValidatingException("\nLogicIOPrepFailIn property not 0 or between 10.000 and 50.000.", "Component_LogicIOPrepFailIn"); // ERR-1229
				return logicIOPrepFailIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLogicIOPrepFailIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LogicIOPrepFailIn"); // ERR-1230
				logicIOPrepFailIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property MinRateKgSec
		/// </summary>
		public string MinRateKgSec
		{
			get
			{
                // This string has no check and no notification rule beyond the list event. No
                // constructor assigns it, so it keeps the empty string until this setter runs.
                return minRateKgSec;
			}
			set
			{
                // Null is stored as given, since no check or transformation is applied here.
                minRateKgSec = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_IntakePump_DOut
		/// </summary>
		public Int32 LM_logicIO_IntakePump_DOut
		{
			get
			{
				// The LM_ addresses use the same rule as the LogicIO ones. Among the constructors,
				// only the fully typed one sets them, so clone copies them while the raw-value
				// constructor leaves them at 0.
				if (10000 > lm_logicIO_IntakePump_DOut || 50000 < lm_logicIO_IntakePump_DOut)
					if (lm_logicIO_IntakePump_DOut != 0) throw new DataValidatingException("\nLM_logicIO_IntakePump_DOut property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_IntakePump_DOut"); // ERR-1229
				return lm_logicIO_IntakePump_DOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_IntakePump_DOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_IntakePump_DOut"); // ERR-1230
				lm_logicIO_IntakePump_DOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_IntakeValve_DOut
		/// </summary>
		public Int32 LM_logicIO_IntakeValve_DOut
		{
			get
			{
				if (10000 > lm_logicIO_IntakeValve_DOut || 50000 < lm_logicIO_IntakeValve_DOut)
					if (lm_logicIO_IntakeValve_DOut != 0) throw new DataValidatingException("\nLM_logicIO_IntakeValve_DOut property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_IntakeValve_DOut"); // ERR-1229
				return lm_logicIO_IntakeValve_DOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_IntakeValve_DOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_IntakeValve_DOut"); // ERR-1230
				lm_logicIO_IntakeValve_DOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_IntakeFail_DIn
		/// </summary>
		public Int32 LM_logicIO_IntakeFail_DIn
		{
			get
			{
				if (10000 > lm_logicIO_IntakeFail_DIn || 50000 < lm_logicIO_IntakeFail_DIn)
					if (lm_logicIO_IntakeFail_DIn != 0) throw new DataValidatingException("\nLM_logicIO_IntakeFail_DIn property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_IntakeFail_DIn"); // ERR-1229
				return lm_logicIO_IntakeFail_DIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_IntakeFail_DIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_IntakeFail_DIn"); // ERR-1230
				lm_logicIO_IntakeFail_DIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_AlarmLimit_DIn
		/// </summary>
		public Int32 LM_logicIO_AlarmLimit_DIn
		{
			get
			{
				if (10000 > lm_logicIO_AlarmLimit_DIn || 50000 < lm_logicIO_AlarmLimit_DIn)
					if (lm_logicIO_AlarmLimit_DIn != 0) throw new DataValidatingException("\nLM_logicIO_AlarmLimit_DIn property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_AlarmLimit_DIn"); // ERR-1229
				return lm_logicIO_AlarmLimit_DIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_AlarmLimit_DIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_AlarmLimit_DIn"); // ERR-1230
				lm_logicIO_AlarmLimit_DIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_PumpLimit_DIn
		/// </summary>
		public Int32 LM_logicIO_PumpLimit_DIn
		{
			get
			{
				if (10000 > lm_logicIO_PumpLimit_DIn || 50000 < lm_logicIO_PumpLimit_DIn)
					if (lm_logicIO_PumpLimit_DIn != 0) throw new DataValidatingException("\nLM_logicIO_PumpLimit_DIn property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_PumpLimit_DIn"); // ERR-1229
				return lm_logicIO_PumpLimit_DIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_PumpLimit_DIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_PumpLimit_DIn"); // ERR-1230
				lm_logicIO_PumpLimit_DIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_FlowCounter_DIn
		/// </summary>
		public Int32 LM_logicIO_FlowCounter_DIn
		{
			get
			{
				if (10000 > lm_logicIO_FlowCounter_DIn || 50000 < lm_logicIO_FlowCounter_DIn)
					if (lm_logicIO_FlowCounter_DIn != 0) throw new DataValidatingException("\nLM_logicIO_FlowCounter_DIn property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_FlowCounter_DIn"); // ERR-1229
				return lm_logicIO_FlowCounter_DIn;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_FlowCounter_DIn set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_FlowCounter_DIn"); // ERR-1230
				lm_logicIO_FlowCounter_DIn = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}
		/// <summary>
		/// Property LM_logicIO_PumpSpeed_AOut
		/// </summary>
		public Int32 LM_logicIO_PumpSpeed_AOut
		{
			get
			{
				if (10000 > lm_logicIO_PumpSpeed_AOut || 50000 < lm_logicIO_PumpSpeed_AOut)
					if (lm_logicIO_PumpSpeed_AOut != 0) throw new DataValidatingException("\nLM_logicIO_PumpSpeed_AOut property not 0 or between 10.000 and 50.000.", "Component_LM_logicIO_PumpSpeed_AOut"); // ERR-1229
				return lm_logicIO_PumpSpeed_AOut;
			}
			set
			{
				if (10000 > value || 50000 < value)
					if (value != 0) throw new DataValidatingException("\nLM_logicIO_PumpSpeed_AOut set value not 0 or between 10.000 and 50.000. Value was " + value + ".", "Component_LM_logicIO_PumpSpeed_AOut"); // ERR-1230
				lm_logicIO_PumpSpeed_AOut = value;
				if( m_list != null) InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Property Daily use of component
		/// </summary>
		public double DailyUseOfComponent
		{
			get
			{
				// Inclusive range 0 to 999999, shared with ExpectedDailyUseOfComponent. Like
				// DatoTid, neither daily-use setter raises a list notification.
				if ( 0.0 > dailyUseOfComponent || 999999.0 < dailyUseOfComponent ) throw new DataValidatingException("\nDailyUseOfComponent property not between 0 and 999999.", "Component_DailyUseOfComponent"); // ERR-1229
				return dailyUseOfComponent;
			}
			set
			{
				if ( 0.0 > value || 999999.0 < value ) throw new DataValidatingException("\nDailyUseOfComponent set value not between 0 and 999999. Value was " + value + ".", "Component_DailyUseOfComponent"); // ERR-1230
				dailyUseOfComponent = value;
			}
		}

		/// <summary>
		/// Property Expected Daily use of component
		/// </summary>
		public double ExpectedDailyUseOfComponent
		{
			get
			{
				if ( 0.0 > expectedDailyUseOfComponent || 999999.0 < expectedDailyUseOfComponent ) throw new DataValidatingException("\nExpectedDailyUseOfComponent property not between 0 and 999999.", "Component_ExpectedDailyUseOfComponent"); // ERR-1229
				return expectedDailyUseOfComponent;
			}
			set
			{
				if ( 0.0 > value || 999999.0 < value ) throw new DataValidatingException("\nExpectedDailyUseOfComponent set value not between 0 and 999999. Value was " + value + ".", "Component_ExpectedDailyUseOfComponent"); // ERR-1230
				expectedDailyUseOfComponent = value;
			}
		}

		#endregion // Properties		

		#region Methods

		/// <summary>
		/// Clones a Component.
		/// </summary>
		/// <returns>Component</returns>
		public Component clone()
		{
			// Every argument is read through its getter, so an invalid stored value makes clone
			// throw before the copy exists. The fully typed constructor then validates each value
			// again. MinRateKgSec is not among its parameters, so the copy holds the empty string
			// there. The copy also starts with m_list null and belongs to no list.
			Component c = new Component(Id, Name, PreparationTime, PauseTime, TriviaBoundary, Color, MinRateKg, MinRateSec, IntakeRate, ComponentType, ExtractSpeed, ReplacementComponent, ReplacementFactor, FK_Scale_ID, FK_Silo_ID, DatoTid, LogicIOIntakeComponentOut, LogicIOPrepComponentOut, LogicIOIntakeSpeedOut, LogicIOIntakeFailIn, LogicIOPrepFailIn, LM_logicIO_IntakePump_DOut, LM_logicIO_IntakeValve_DOut, LM_logicIO_IntakeFail_DIn, LM_logicIO_AlarmLimit_DIn, LM_logicIO_PumpLimit_DIn, LM_logicIO_FlowCounter_DIn, LM_logicIO_PumpSpeed_AOut, ComponentGroup,
                DailyUseOfComponent, ExpectedDailyUseOfComponent);
			// The copy receives the same Hashtable instance, not a new one, so adding or removing
			// equipment through either object is visible in the other.
			c.EquipmentListHT = EquipmentListHT;
			return c;
		}
		#endregion // Methods

		/// <summary>
		/// These backing fields are declared after the methods, but they are still initialized
		/// before any constructor body runs. As a result, 0 and the empty string are in place
		/// before the setters are called.
		/// </summary>
		private Int32 logicIOIntakeComponentOut = 0;
		private Int32 logicIOPrepComponentOut = 0;
		private Int32 logicIOIntakeSpeedOut = 0;
		private Int32 logicIOIntakeFailIn = 0;
		private Int32 logicIOPrepFailIn = 0;
		private string minRateKgSec = "";
		private Int32 lm_logicIO_IntakePump_DOut = 0;
		private Int32 lm_logicIO_IntakeValve_DOut = 0;
		private Int32 lm_logicIO_IntakeFail_DIn = 0;
		private Int32 lm_logicIO_AlarmLimit_DIn = 0;
		private Int32 lm_logicIO_PumpLimit_DIn = 0;
		private Int32 lm_logicIO_FlowCounter_DIn = 0;
		private Int32 lm_logicIO_PumpSpeed_AOut = 0;

		/// <summary>
		/// InvokeListChanged
		/// </summary>
		/// <param name="e">ListChangedEventArgs</param>
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			// A non-null m_list that is not a ComponentList_Adv makes this cast throw
			// InvalidCastException from inside whichever setter called it, after the new value has
			// already been stored.
			if(m_list != null) ((ComponentList_Adv)m_list).InvokeOnListChanged(e);
		}
		#region Serialization
		///<summary>
		/// Implementation of the ISerializable interface.
		/// Deserialize the object.
		///</summary>
		public Component(SerializationInfo info, StreamingContext context) 
		{
			// Field initializers run before this body, so the helper starts from the declared
			// defaults. Unlike the other constructors, this one creates no Hashtable.
			SerializationHelper.deserializeObject(info,this);
		}
		///<summary>
		/// Implementation of the ISerializable interface.
		/// Serialize the object.
		///</summary>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Under code access security, the attribute demands the SerializationFormatter
			// permission from callers before the object's data is written through the helper.
			SerializationHelper.serializeObject(info,this);
		}
		#endregion // Serialization
	}
}
