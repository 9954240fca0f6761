using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// LogOrder entity.
	/// </summary>
	[Serializable()]
	public class LogOrder : IComparer , System.Runtime.Serialization.ISerializable
	{

		//Fields.

		private DateTime datoTid;
		private LOG_ORDER_STATUS status;
		private int id = 0;
		private int retAf = 0;
		private int pcIdClient = 0;
		private int pcId = 0;
		private int scaleIdClient = 0;
		private int scaleId = 0;
		private int ifComponentId = 0;
		private int ifMixesId = 0;
		private string mixId = "0";
		private string mixName = "";
		private int siloId = 0;
		private int priority = 0;
		private double orderedAmount = 0;
		private double ana_v_1 = 0;
		private double ana_v_2 = 0;
		private double ana_v_3 = 0;
		private double ana_v_4 = 0;
		private double ana_v_5 = 0;
		private double ana_v_6 = 0;
		private double ana_v_7 = 0;
		private double ana_v_8 = 0;
		private double ana_v_9 = 0;
		private double ana_v_10 = 0;
		private double ana_v_11 = 0;
		private double ana_v_12 = 0;
		private int deliveryPlantId = 0;
		private int mixtureId = 0;
		private int mixSiloId1 = 0;
		private int mixSiloId2 = 0;
		private double percentOfMixSilo1 = 0;
		private double percentOfMixSilo2 = 0;
		private DF_DELIVERY_FOR orderType = DF_DELIVERY_FOR.PEN;
		private int receiverId = 0;
		private double amount = 0;
		/// <summary>
		/// A bound list does not survive serialization, so a deserialized copy raises no change
		/// events until the owning list sets this again.
		/// </summary>
		[NonSerialized]
		internal IList m_list = null;

		//Constructors.

		/// <summary>
		/// Constructor for LogOrder.
		/// </summary>
		/// <param name="dbId">Value Id to assign to the LogOrder.</param>
		/// <param name="dbRetAf">Value RetAf to assign to the LogOrder.</param>
		/// <param name="dbDatoTid">Value DatoTid to assign to the LogOrder.</param>
		/// <param name="dbPcIdClient">Value PcIdClient to assign to the LogOrder.</param>
		/// <param name="dbPcId">Value PcId to assign to the LogOrder.</param>
		/// <param name="dbScaleIdClient">Value ScaleIdClient to assign to the LogOrder.</param>
		/// <param name="dbScaleId">Value ScaleId to assign to the LogOrder.</param>
		/// <param name="dbIfComponentId">Value IfComponentId to assign to the LogOrder.</param>
		/// <param name="dbIfMixesId">Value IfMixesId to assign to the LogOrder.</param>
		/// <param name="dbOrderedAmount">Value OrderedAmount to assign to the LogOrder.</param>
		/// <param name="dbAna_v_1">Value Ana_v_1 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_2">Value Ana_v_2 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_3">Value Ana_v_3 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_4">Value Ana_v_4 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_5">Value Ana_v_5 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_6">Value Ana_v_6 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_7">Value Ana_v_7 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_8">Value Ana_v_8 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_9">Value Ana_v_9 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_10">Value Ana_v_10 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_11">Value Ana_v_11 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_12">Value Ana_v_12 to assign to the LogOrder.</param>
		/// <param name="dbStatus">Value Status to assign to the LogOrder.</param>
		/// <param name="siloId">Value SiloId to assign to the LogOrder.</param>
		/// <param name="priority">Value Priority to assign to the LogOrder.</param>
		/// <param name="mixId">Value MixId to assign to the LogOrder.</param>
		/// <param name="mixName">Value MixName to assign to the LogOrder.</param>
		/// <param name="deliveryPlantId">Value DeliveryPlantId to assign to the LogOrder.</param>
		/// <param name="mixtureId">Value MixtureId to assign to the LogOrder.</param>
		/// <param name="mixSiloId1">Value MixSiloId1 to assign to the LogOrder.</param>
		/// <param name="mixSiloId2">Value MixSiloId2 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo1">Value PercentOfMixSilo1 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo2">Value PercentOfMixSilo2 to assign to the LogOrder.</param>
		/// <param name="orderType">Value OrderType to assign to the LogOrder.</param>
		/// <param name="receiverId">Value ReceiverId to assign to the LogOrder.</param>
		/// <param name="amount">Value Amount to assign to the LogOrder.</param>
		public LogOrder(int dbId, int dbRetAf, DateTime dbDatoTid, int dbPcIdClient, int dbPcId, int dbScaleIdClient, int dbScaleId, int dbIfComponentId, int dbIfMixesId, double dbOrderedAmount, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, double dbAna_v_11, double dbAna_v_12, LOG_ORDER_STATUS dbStatus, int siloId, int priority, string mixId, string mixName, int deliveryPlantId, int mixtureId, int mixSiloId1, int mixSiloId2, double percentOfMixSilo1, double percentOfMixSilo2, DF_DELIVERY_FOR orderType, int receiverId, double amount)
		{
			this.Id = dbId;
			this.RetAf = dbRetAf;
			this.DatoTid = new DateTime();
			this.DatoTid = dbDatoTid;
			this.PcIdClient = dbPcIdClient;
			this.PcId = dbPcId;
			this.ScaleIdClient = dbScaleIdClient;
			this.ScaleId = dbScaleId;
			this.IfComponentId = dbIfComponentId;
			this.IfMixesId = dbIfMixesId;
			this.OrderedAmount = dbOrderedAmount;
			this.Ana_v_1 = dbAna_v_1;
			this.Ana_v_2 = dbAna_v_2;
			this.Ana_v_3 = dbAna_v_3;
			this.Ana_v_4 = dbAna_v_4;
			this.Ana_v_5 = dbAna_v_5;
			this.Ana_v_6 = dbAna_v_6;
			this.Ana_v_7 = dbAna_v_7;
			this.Ana_v_8 = dbAna_v_8;
			this.Ana_v_9 = dbAna_v_9;
			this.Ana_v_10 = dbAna_v_10;
			this.Ana_v_11 = dbAna_v_11;
			this.Ana_v_12 = dbAna_v_12;
			// The argument is already a LOG_ORDER_STATUS, so the cast changes nothing. The setter
			// still rejects values that are not defined.
			this.Status = (Lanrarex.Ixvario.PDBServer.BusinessEntities.LOG_ORDER_STATUS) dbStatus;
			this.SiloId = siloId;
			this.Priority = priority;
			this.MixId = mixId;
			this.MixName = mixName;
			this.DeliveryPlantId = deliveryPlantId;
			this.MixtureId = mixtureId;
			this.MixSiloId1 = mixSiloId1;
			this.MixSiloId2 = mixSiloId2;
			this.PercentOfMixSilo1 = percentOfMixSilo1;
			this.PercentOfMixSilo2 = percentOfMixSilo2;
			this.OrderType = (Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DELIVERY_FOR) orderType;
			this.ReceiverId = receiverId;
			this.Amount = amount;
		}
		/// <summary>
		/// Constructor for LogOrder.
		/// </summary>
		/// <param name="dbId">Value Id to assign to the LogOrder.</param>
		/// <param name="dbRetAf">Value RetAf to assign to the LogOrder.</param>
		/// <param name="dbDatoTid">Value DatoTid to assign to the LogOrder.</param>
		/// <param name="dbPcIdClient">Value PcIdClient to assign to the LogOrder.</param>
		/// <param name="dbPcId">Value PcId to assign to the LogOrder.</param>
		/// <param name="dbScaleIdClient">Value ScaleIdClient to assign to the LogOrder.</param>
		/// <param name="dbScaleId">Value ScaleId to assign to the LogOrder.</param>
		/// <param name="dbIfComponentId">Value IfComponentId to assign to the LogOrder.</param>
		/// <param name="dbIfMixesId">Value IfMixesId to assign to the LogOrder.</param>
		/// <param name="dbOrderedAmount">Value OrderedAmount to assign to the LogOrder.</param>
		/// <param name="dbAna_v_1">Value Ana_v_1 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_2">Value Ana_v_2 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_3">Value Ana_v_3 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_4">Value Ana_v_4 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_5">Value Ana_v_5 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_6">Value Ana_v_6 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_7">Value Ana_v_7 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_8">Value Ana_v_8 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_9">Value Ana_v_9 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_10">Value Ana_v_10 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_11">Value Ana_v_11 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_12">Value Ana_v_12 to assign to the LogOrder.</param>
		/// <param name="dbStatus">Value Status to assign to the LogOrder.</param>
		/// <param name="siloId">Value SiloId to assign to the LogOrder.</param>
		/// <param name="priority">Value Priority to assign to the LogOrder.</param>
		/// <param name="mixId">Value MixId to assign to the LogOrder.</param>
		/// <param name="mixName">Value MixName to assign to the LogOrder.</param>
		/// <param name="deliveryPlantId">Value DeliveryPlantId to assign to the LogOrder.</param>
		/// <param name="mixtureId">Value MixtureId to assign to the LogOrder.</param>
		/// <param name="mixSiloId1">Value MixSiloId1 to assign to the LogOrder.</param>
		/// <param name="mixSiloId2">Value MixSiloId2 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo1">Value PercentOfMixSilo1 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo2">Value PercentOfMixSilo2 to assign to the LogOrder.</param>
		/// <param name="orderType">Value OrderType to assign to the LogOrder.</param>
		/// <param name="receiverId">Value ReceiverId to assign to the LogOrder.</param>
		/// <param name="amount">Value Amount to assign to the LogOrder.</param>
		public LogOrder(int dbId, int dbRetAf, long dbDatoTid, int dbPcIdClient, int dbPcId, int dbScaleIdClient, int dbScaleId, int dbIfComponentId, int dbIfMixesId, double dbOrderedAmount, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, double dbAna_v_11, double dbAna_v_12, int dbStatus, int siloId, int priority, string mixId, string mixName, int deliveryPlantId, int mixtureId, int mixSiloId1, int mixSiloId2, double percentOfMixSilo1, double percentOfMixSilo2, int orderType, int receiverId, double amount)
		{
			this.Id = dbId;
			this.RetAf = dbRetAf;
			// DatoTid is reset to the zero DateTime first, so the next line's AddTicks starts from
			// tick 0. The result is a DateTime whose Ticks equal dbDatoTid: 0 + 5000 gives Ticks
			// 5000.
			this.DatoTid = new DateTime();
			// A tick count below 0 or above DateTime.MaxValue.Ticks makes AddTicks throw
			// ArgumentOutOfRangeException.
			this.DatoTid = datoTid.AddTicks(dbDatoTid);
			this.PcIdClient = dbPcIdClient;
			this.PcId = dbPcId;
			this.ScaleIdClient = dbScaleIdClient;
			this.ScaleId = dbScaleId;
			this.IfComponentId = dbIfComponentId;
			this.IfMixesId = dbIfMixesId;
			this.OrderedAmount = dbOrderedAmount;
			this.Ana_v_1 = dbAna_v_1;
			this.Ana_v_2 = dbAna_v_2;
			this.Ana_v_3 = dbAna_v_3;
			this.Ana_v_4 = dbAna_v_4;
			this.Ana_v_5 = dbAna_v_5;
			this.Ana_v_6 = dbAna_v_6;
			this.Ana_v_7 = dbAna_v_7;
			this.Ana_v_8 = dbAna_v_8;
			this.Ana_v_9 = dbAna_v_9;
			this.Ana_v_10 = dbAna_v_10;
			this.Ana_v_11 = dbAna_v_11;
			this.Ana_v_12 = dbAna_v_12;
			// The status and order type arrive as plain ints here. The cast does not check them,
			// so an undefined number is rejected by the property setter instead.
			this.Status = (Lanrarex.Ixvario.PDBServer.BusinessEntities.LOG_ORDER_STATUS) dbStatus;
			this.SiloId = siloId;
			this.Priority = priority;
			this.MixId = mixId;
			this.MixName = mixName;
			this.DeliveryPlantId = deliveryPlantId;
			this.MixtureId = mixtureId;
			this.MixSiloId1 = mixSiloId1;
			this.MixSiloId2 = mixSiloId2;
			this.PercentOfMixSilo1 = percentOfMixSilo1;
			this.PercentOfMixSilo2 = percentOfMixSilo2;
			// Same as Status: the OrderType setter rejects any int that is not a defined
			// DF_DELIVERY_FOR value.
			this.OrderType = (Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_DELIVERY_FOR) orderType;
			this.ReceiverId = receiverId;
			this.Amount = amount;
		}
		/// <summary>
		/// Constructor for LogOrder.
		/// </summary>
		/// <param name="dbPcIdClient">Value PcIdClient to assign to the LogOrder.</param>
		/// <param name="dbPcId">Value PcId to assign to the LogOrder.</param>
		/// <param name="dbScaleIdClient">Value ScaleIdClient to assign to the LogOrder.</param>
		/// <param name="dbScaleId">Value ScaleId to assign to the LogOrder.</param>
		/// <param name="dbIfMixesId">Value IfMixesId to assign to the LogOrder.</param>
		/// <param name="dbOrderedAmount">Value OrderedAmount to assign to the LogOrder.</param>
		/// <param name="dbAna_v_1">Value Ana_v_1 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_2">Value Ana_v_2 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_3">Value Ana_v_3 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_4">Value Ana_v_4 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_5">Value Ana_v_5 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_6">Value Ana_v_6 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_7">Value Ana_v_7 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_8">Value Ana_v_8 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_9">Value Ana_v_9 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_10">Value Ana_v_10 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_11">Value Ana_v_11 to assign to the LogOrder.</param>
		/// <param name="dbAna_v_12">Value Ana_v_12 to assign to the LogOrder.</param>
		/// <param name="dbStatus">Value Status to assign to the LogOrder.</param>
		/// <param name="siloId">Value SiloId to assign to the LogOrder.</param>
		/// <param name="priority">Value Priority to assign to the LogOrder.</param>
		/// <param name="mixId">Value MixId to assign to the LogOrder.</param>
		/// <param name="mixName">Value MixName to assign to the LogOrder.</param>
		/// <param name="deliveryPlantId">Value DeliveryPlantId to assign to the LogOrder.</param>
		/// <param name="mixtureId">Value MixtureId to assign to the LogOrder.</param>
		/// <param name="mixSiloId1">Value MixSiloId1 to assign to the LogOrder.</param>
		/// <param name="mixSiloId2">Value MixSiloId2 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo1">Value PercentOfMixSilo1 to assign to the LogOrder.</param>
		/// <param name="percentOfMixSilo2">Value PercentOfMixSilo2 to assign to the LogOrder.</param>
		/// <param name="orderType">Value OrderType to assign to the LogOrder.</param>
		/// <param name="receiverId">Value ReceiverId to assign to the LogOrder.</param>
		/// <param name="amount">Value Amount to assign to the LogOrder.</param>
		public LogOrder(int dbPcIdClient, int dbPcId, int dbScaleIdClient, int dbScaleId, int dbIfMixesId, double dbOrderedAmount, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, double dbAna_v_11, double dbAna_v_12, LOG_ORDER_STATUS dbStatus, int siloId, int priority, string mixId, string mixName, int deliveryPlantId, int mixtureId, int mixSiloId1, int mixSiloId2, double percentOfMixSilo1, double percentOfMixSilo2, DF_DELIVERY_FOR orderType, int receiverId, double amount)
		{
			// This constructor is for a new order. Id and IfComponentId are not assigned and keep
			// their field default of 0. RetAf is forced to 0.
			this.RetAf = 0;
			// The timestamp is taken from the local clock when the object is built, not from the
			// caller.
			this.DatoTid = DateTime.Now;
			this.PcIdClient = dbPcIdClient;
			this.PcId = dbPcId;
			this.ScaleIdClient = dbScaleIdClient;
			this.ScaleId = dbScaleId;
			this.IfMixesId = dbIfMixesId;
			this.OrderedAmount = dbOrderedAmount;
			this.Ana_v_1 = dbAna_v_1;
			this.Ana_v_2 = dbAna_v_2;
			this.Ana_v_3 = dbAna_v_3;
			this.Ana_v_4 = dbAna_v_4;
			this.Ana_v_5 = dbAna_v_5;
			this.Ana_v_6 = dbAna_v_6;
			this.Ana_v_7 = dbAna_v_7;
			this.Ana_v_8 = dbAna_v_8;
			this.Ana_v_9 = dbAna_v_9;
			this.Ana_v_10 = dbAna_v_10;
			this.Ana_v_11 = dbAna_v_11;
			this.Ana_v_12 = dbAna_v_12;
			this.Status = dbStatus;
			this.SiloId = siloId;
			this.Priority = priority;
			this.MixId = mixId;
			this.MixName = mixName;
			this.DeliveryPlantId = deliveryPlantId;
			this.MixtureId = mixtureId;
			this.MixSiloId1 = mixSiloId1;
			this.MixSiloId2 = mixSiloId2;
			this.PercentOfMixSilo1 = percentOfMixSilo1;
			this.PercentOfMixSilo2 = percentOfMixSilo2;
			this.OrderType = orderType;
			this.ReceiverId = receiverId;
			this.Amount = amount;
		}

		/// <summary>
		/// Constructor for LogOrder.
		/// </summary>
		public LogOrder() {}

		//Properties.

		/// <summary>
		/// Range:  0 =group.Minimum.
		/// </summary>
		public int Id
		{
			get
			{
				if (id < 0)
				{
					throw new DataValidatingException("\nId property less than 0.", "LogOrder_Id");
				}
				return id;
			}
			set
			{
				if (value < 0)
				{
					throw new DataValidatingException( "\nId set value less than 0. Value was " + value + "."
						, "LogOrder_Id");
				}
				this.id = value;
				// IndexOf gives -1 when this instance is not in the bound list, and that index is
				// passed on unchanged in the ItemChanged event.
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 =group.Minimum.
		/// </summary>
		public int RetAf
		{
			get
			{
				if (retAf < 0)
				{
					throw new DataValidatingException("\nRetAf property less than 0.", "LogOrder_RetAf");
				}
				return retAf;
			}
			set
			{
				if (value < 0)
				{
					throw new DataValidatingException( "\nRetAf set value less than 0. Value was " + value + "."
						, "LogOrder_RetAf");
				}
				this.retAf = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range: Datatype=date.
		/// </summary>
		public DateTime DatoTid
		{
			get
			{
				// The same hour and minute test is applied when reading and when writing.
				if (0 > datoTid.Hour || datoTid.Hour > 23 ||
					0 > datoTid.Minute || datoTid.Minute > 59)
				{
					throw new DataValidatingException("\nDatoTid property not a valid DateTime objekt.", "LogOrder_DatoTid");
				}
				return datoTid;
			}
			set
			{
				if (0 > value.Hour || value.Hour > 23 ||
					0 > value.Minute || value.Minute > 59)
				{
					throw new DataValidatingException( "\nDatoTid set value not a valid DateTime objekt."
						, "LogOrder_DatoTid");
				}
				this.datoTid = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 199.
		/// </summary>
		public int PcIdClient
		{
			get
			{
				// The range is 0 to 199 inclusive; 199 is accepted and 200 throws.
				if (0 > pcIdClient || pcIdClient > 199)
				{
					throw new DataValidatingException("\nPcIdClient property not between 0 and 199.", "LogOrder_PcIdClient");
				}
				return pcIdClient;
			}
			set
			{
				if (0 > value || value > 199)
				{
					throw new DataValidatingException( "\nPcIdClient set value not between 0 and 199. Value was " + value + "."
						, "LogOrder_PcIdClient");
				}
				this.pcIdClient = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 199.
		/// </summary>
		public int PcId
		{
			get
			{
				if (0 > pcId || pcId > 199)
				{
					throw new DataValidatingException("\nPcId property not between 0 and 199.", "LogOrder_PcId");
				}
				return pcId;
			}
			set
			{
				if (0 > value || value > 199)
				{
					throw new DataValidatingException( "\nPcId set value not between 0 and 199. Value was " + value + "."
						, "LogOrder_PcId");
				}
				this.pcId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 199.
		/// </summary>
		public int SiloId
		{
			get
			{
				if (0 > siloId || siloId > 199)
				{
					throw new DataValidatingException("\nSiloId property not between 0 and 199.", "LogOrder_SiloId");
				}
				return siloId;
			}
			set
			{
				if (0 > value || value > 199)
				{
					throw new DataValidatingException( "\nSiloId set value not between 0 and 199. Value was " + value + "."
						, "LogOrder_SiloId");
				}
				// SiloId raises no list-changed event, unlike most other setters, so a bound view
				// is not told about this change.
				this.siloId = value;
			}
		}

		/// <summary>
		/// Range:  0 - 300.
		/// </summary>
		public int Priority
		{
			get
			{
				if (0 > priority || priority > 300)
				{
					throw new DataValidatingException("\nPriority property not between 0 and 300.", "LogOrder_Priority");
				}
				return priority;
			}
			set
			{
				if (0 > value || value > 300)
				{
					throw new DataValidatingException( "\nPriority set value not between 0 and 300. Value was " + value + "."
						, "LogOrder_Priority");
				}
				// Priority also raises no list-changed event. The accepted range is 0 to 300
				// inclusive.
				this.priority = value;
			}
		}

		/// <summary>
		/// Range:  Id of Scale known by PC-Client, &lt; 6. 
		/// </summary>
		public int ScaleIdClient
		{
			get
			{
				// The range is 0 to 5 inclusive, which matches the summary's "< 6".
				if (0 > scaleIdClient || scaleIdClient > 5)
				{
					throw new DataValidatingException("\nScaleIdClient property not between 0 and 5.", "LogOrder_ScaleIdClient");
				}
				return scaleIdClient;
			}
			set
			{
				if (0 > value || value > 5)
				{
					throw new DataValidatingException( "\nScaleIdClient set value not between 0 and 5. Value was " + value + "."
						, "LogOrder_ScaleIdClient");
				}
				this.scaleIdClient = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  Id of Scale known by PC-Client, &lt; 6. 
		/// </summary>
		public int ScaleId
		{
			get
			{
				if (0 > scaleId || scaleId > 5)
				{
					throw new DataValidatingException("\nScaleId property not between 0 and 5.", "LogOrder_ScaleId");
				}
				return scaleId;
			}
			set
			{
				if (0 > value || value > 5)
				{
					throw new DataValidatingException( "\nScaleId set value not between 0 and 5. Value was " + value + "."
						, "LogOrder_ScaleId");
				}
				this.scaleId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  Id for Component on Site.
		/// </summary>
		public int IfComponentId
		{
			get
			{
				// The range is 0 to 99 inclusive.
				if (0 > ifComponentId || ifComponentId > 99)
				{
					throw new DataValidatingException("\nIfComponentId property not between 0 and 99.", "LogOrder_IfComponentId");
				}
				return ifComponentId;
			}
			set
			{
				if (0 > value || value > 99)
				{
					throw new DataValidatingException( "\nIfComponentId set value not between 0 and 99. Value was " + value + "."
						, "LogOrder_IfComponentId");
				}
				this.ifComponentId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,999.99.
		/// </summary>
		public double Amount
		{
			get
			{
				// The bound is inclusive: 999999.99 is accepted and 999999.991 throws.
				if (0 > amount || amount > 999999.99)
				{
					throw new DataValidatingException("\nAmount property not between 0 and 999999.99.", "LogOrder_Amount");
				}
				return amount;
			}
			set
			{
				if (0 > value || value > 999999.99)
				{
					throw new DataValidatingException( "\nAmount set value not between 0 and 999999.99. Value was " + value + "."
						, "LogOrder_Amount");
				}
				this.amount = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999.
		/// </summary>
		public int ReceiverId
		{
			get
			{
				if (0 > receiverId || receiverId > 999)
				{
					throw new DataValidatingException("\nReceiverId property not between 0 and 999.", "LogOrder_ReceiverId");
				}
				return receiverId;
			}
			set
			{
				if (0 > value || value > 999)
				{
					throw new DataValidatingException( "\nReceiverId set value not between 0 and 999. Value was " + value + "."
						, "LogOrder_ReceiverId");
				}
				this.receiverId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  Valid Enum value for DF_DELIVERY_FOR.
		/// </summary>
		public DF_DELIVERY_FOR OrderType
		{
			get
			{
				// Enum.IsDefined accepts only named members, so a combination of flag values or a
				// number cast into the enum is rejected.
				if (!Enum.IsDefined(typeof(DF_DELIVERY_FOR), orderType))
				{
					throw new DataValidatingException("\nType value not a valid enum. Value was " + orderType + "."
						, "LogOrder_Type");
				}
				return orderType;
			}
			set
			{
				if (!Enum.IsDefined(typeof(DF_DELIVERY_FOR), value))
				{
					throw new DataValidatingException( "\nType set value not a valid enum. Value was " + value + "."
						, "LogOrder_Type");
				}
				this.orderType = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 100.
		/// </summary>
		public double PercentOfMixSilo1
		{
			get
			{
				// The range is 0 to 100 inclusive. The two silo percentages are checked
				// separately; nothing here requires them to add up to 100.
				if (0 > percentOfMixSilo1 || percentOfMixSilo1 > 100)
				{
					throw new DataValidatingException("\nPercentOfMixSilo1 property not between 0 and 100.", "LogOrder_PercentOfMixSilo1");
				}
				return percentOfMixSilo1;
			}
			set
			{
				if (0 > value || value > 100)
				{
					throw new DataValidatingException( "\nPercentOfMixSilo1 set value not between 0 and 100. Value was " + value + "."
						, "LogOrder_PercentOfMixSilo1");
				}
				this.percentOfMixSilo1 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 100.
		/// </summary>
		public double PercentOfMixSilo2
		{
			get
			{
				if (0 > percentOfMixSilo2 || percentOfMixSilo2 > 100)
				{
					throw new DataValidatingException("\nPercentOfMixSilo2 property not between 0 and 100.", "LogOrder_PercentOfMixSilo2");
				}
				return percentOfMixSilo2;
			}
			set
			{
				if (0 > value || value > 100)
				{
					throw new DataValidatingException( "\nPercentOfMixSilo2 set value not between 0 and 100. Value was " + value + "."
						, "LogOrder_PercentOfMixSilo2");
				}
				this.percentOfMixSilo2 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99.
		/// </summary>
		public int MixSiloId1
		{
			get
			{
				if (0 > mixSiloId1 || mixSiloId1 > 99)
				{
					throw new DataValidatingException("\nMixSiloId1 property not between 0 and 99.", "LogOrder_MixSiloId1");
				}
				return mixSiloId1;
			}
			set
			{
				if (0 > value || value > 99)
				{
					throw new DataValidatingException( "\nMixSiloId1 set value not between 0 and 99. Value was " + value + "."
						, "LogOrder_MixSiloId1");
				}
				this.mixSiloId1 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99.
		/// </summary>
		public int MixSiloId2
		{
			get
			{
				if (0 > mixSiloId2 || mixSiloId2 > 99)
				{
					throw new DataValidatingException("\nMixSiloId2 property not between 0 and 99.", "LogOrder_MixSiloId2");
				}
				return mixSiloId2;
			}
			set
			{
				if (0 > value || value > 99)
				{
					throw new DataValidatingException( "\nMixSiloId2 set value not between 0 and 99. Value was " + value + "."
						, "LogOrder_MixSiloId2");
				}
				this.mixSiloId2 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99.
		/// </summary>
		public int MixtureId
		{
			get
			{
				if (0 > mixtureId || mixtureId > 99)
				{
					throw new DataValidatingException("\nMixtureId property not between 0 and 99.", "LogOrder_MixtureId");
				}
				return mixtureId;
			}
			set
			{
				if (0 > value || value > 99)
				{
					throw new DataValidatingException( "\nMixtureId set value not between 0 and 99. Value was " + value + "."
						, "LogOrder_MixtureId");
				}
				this.mixtureId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 2.
		/// </summary>
		public int DeliveryPlantId
		{
			get
			{
				// Only 0, 1 and 2 are accepted.
				if (0 > deliveryPlantId || deliveryPlantId > 2)
				{
					throw new DataValidatingException("\nDeliveryPlantId property not between 0 and 2.", "LogOrder_DeliveryPlantId");
				}
				return deliveryPlantId;
			}
			set
			{
				if (0 > value || value > 2)
				{
					throw new DataValidatingException( "\nDeliveryPlantId set value not between 0 and 2. Value was " + value + "."
						, "LogOrder_DeliveryPlantId");
				}
				this.deliveryPlantId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 =group.Minimum.
		/// </summary>
		public int IfMixesId
		{
			get
			{
				// Only a lower bound is enforced; any non-negative int is accepted.
				if (ifMixesId < 0)
				{
					throw new DataValidatingException("\nIfMixesId property less than 0.", "LogOrder_IfMixesId");
				}
				return ifMixesId;
			}
			set
			{
				if (value < 0)
				{
					throw new DataValidatingException( "\nIfMixesId set value less than 0. Value was " + value + "."
						, "LogOrder_IfMixesId");
				}
				this.ifMixesId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// No validation is done and null is accepted. The field starts as "0" rather than empty.
		/// </summary>
		public string MixId
		{
			get
			{
				return mixId;
			}
			set
			{
				this.mixId = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// No validation is done and null is accepted.
		/// </summary>
		public string MixName
		{
			get
			{
				return mixName;
			}
			set
			{
				this.mixName = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99999,9999.
		/// </summary>
		public double OrderedAmount
		{
			get
			{
				// The bound is inclusive: 99999.9999 is accepted. The message writes the number
				// with a comma as the decimal separator, but the test uses the numeric value.
				if (0 > orderedAmount || orderedAmount > 99999.9999)
				{
					throw new DataValidatingException("\nOrderedAmount property not between 0 and 99.999,9999.", "LogOrder_OrderedAmount");
				}
				return orderedAmount;
			}
			set
			{
				if (0 > value || value > 99999.9999)
				{
					throw new DataValidatingException( "\nOrderedAmount set value not between 0 and 99.999,9999. Value was " + value + "."
						, "LogOrder_OrderedAmount");
				}
				this.orderedAmount = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99999,99.
		/// </summary>
		public double Ana_v_1
		{
			get
			{
				// Ana_v_1 and Ana_v_2 allow up to 99999.99, Ana_v_3 to Ana_v_5 up to 99.9, and
				// Ana_v_6 to Ana_v_12 up to 999.9, all from 0 inclusive.
				if (0 > ana_v_1 || ana_v_1 > 99999.99)
				{
					throw new DataValidatingException("\nAna_v_1 property not between 0 and 99.999,99.", "LogOrder_Ana_v_1");
				}
				return ana_v_1;
			}
			set
			{
				if (0 > value || value > 99999.99)
				{
					throw new DataValidatingException( "\nAna_v_1 set value not between 0 and 99.999,99. Value was " + value + "."
						, "LogOrder_Ana_v_1");
				}
				this.ana_v_1 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99999,99.
		/// </summary>
		public double Ana_v_2
		{
			get
			{
				if (0 > ana_v_2 || ana_v_2 > 99999.99)
				{
					throw new DataValidatingException("\nAna_v_2 property not between 0 and 99.999,99.", "LogOrder_Ana_v_2");
				}
				return ana_v_2;
			}
			set
			{
				if (0 > value || value > 99999.99)
				{
					throw new DataValidatingException( "\nAna_v_2 set value not between 0 and 99.999,99. Value was " + value + "."
						, "LogOrder_Ana_v_2");
				}
				this.ana_v_2 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99,9.
		/// </summary>
		public double Ana_v_3
		{
			get
			{
				// 99.9 is accepted and 99.91 throws.
				if (0 > ana_v_3 || ana_v_3 > 99.9)
				{
					throw new DataValidatingException("\nAna_v_3 property not between 0 and 99,9.", "LogOrder_Ana_v_3");
				}
				return ana_v_3;
			}
			set
			{
				if (0 > value || value > 99.9)
				{
					throw new DataValidatingException( "\nAna_v_3 set value not between 0 and 99,9. Value was " + value + "."
						, "LogOrder_Ana_v_3");
				}
				this.ana_v_3 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99,9.
		/// </summary>
		public double Ana_v_4
		{
			get
			{
				if (0 > ana_v_4 || ana_v_4 > 99.9)
				{
					throw new DataValidatingException("\nAna_v_4 property not between 0 and 99,9.", "LogOrder_Ana_v_4");
				}
				return ana_v_4;
			}
			set
			{
				if (0 > value || value > 99.9)
				{
					throw new DataValidatingException( "\nAna_v_4 set value not between 0 and 99,9. Value was " + value + "."
						, "LogOrder_Ana_v_4");
				}
				this.ana_v_4 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 99,9.
		/// </summary>
		public double Ana_v_5
		{
			get
			{
				if (0 > ana_v_5 || ana_v_5 > 99.9)
				{
					throw new DataValidatingException("\nAna_v_5 property not between 0 and 99,9.", "LogOrder_Ana_v_5");
				}
				return ana_v_5;
			}
			set
			{
				if (0 > value || value > 99.9)
				{
					throw new DataValidatingException( "\nAna_v_5 set value not between 0 and 99,9. Value was " + value + "."
						, "LogOrder_Ana_v_5");
				}
				this.ana_v_5 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_6
		{
			get
			{
				if (0 > ana_v_6 || ana_v_6 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_6 property not between 0 and 999,9.", "LogOrder_Ana_v_6");
				}
				return ana_v_6;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_6 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_6");
				}
				this.ana_v_6 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_7
		{
			get
			{
				if (0 > ana_v_7 || ana_v_7 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_7 property not between 0 and 999,9.", "LogOrder_Ana_v_7");
				}
				return ana_v_7;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_7 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_7");
				}
				this.ana_v_7 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_8
		{
			get
			{
				if (0 > ana_v_8 || ana_v_8 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_8 property not between 0 and 999,9.", "LogOrder_Ana_v_8");
				}
				return ana_v_8;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_8 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_8");
				}
				this.ana_v_8 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_9
		{
			get
			{
				if (0 > ana_v_9 || ana_v_9 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_9 property not between 0 and 999,9.", "LogOrder_Ana_v_9");
				}
				return ana_v_9;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_9 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_9");
				}
				this.ana_v_9 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_10
		{
			get
			{
				if (0 > ana_v_10 || ana_v_10 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_10 property not between 0 and 999,9.", "LogOrder_Ana_v_10");
				}
				return ana_v_10;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_10 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_10");
				}
				this.ana_v_10 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_11
		{
			get
			{
				if (0 > ana_v_11 || ana_v_11 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_11 property not between 0 and 999,9.", "LogOrder_Ana_v_11");
				}
				return ana_v_11;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_11 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_11");
				}
				this.ana_v_11 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  0 - 999,9.
		/// </summary>
		public double Ana_v_12
		{
			get
			{
				if (0 > ana_v_12 || ana_v_12 > 999.9)
				{
					throw new DataValidatingException("\nAna_v_12 property not between 0 and 999,9.", "LogOrder_Ana_v_12");
				}
				return ana_v_12;
			}
			set
			{
				if (0 > value || value > 999.9)
				{
					throw new DataValidatingException( "\nAna_v_12 set value not between 0 and 999,9. Value was " + value + "."
						, "LogOrder_Ana_v_12");
				}
				this.ana_v_12 = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		/// <summary>
		/// Range:  Valid Enum value for LOG_ORDER_STATUS.
		/// </summary>
		public LOG_ORDER_STATUS Status
		{
			get
			{
				// A status field left at its default is only valid if LOG_ORDER_STATUS defines the
				// value 0.
				if (!Enum.IsDefined(typeof(LOG_ORDER_STATUS), status))
				{
					throw new DataValidatingException("\nStatus property not a valid enum.", "LogOrder_Status");
				}
				return status;
			}
			set
			{
				if (!Enum.IsDefined(typeof(LOG_ORDER_STATUS), value))
				{
					throw new DataValidatingException( "\nStatus set value not a valid enum. Value was " + value + "."
						, "LogOrder_Status");
				}
				this.status = value;
				if (null != m_list)
					InvokeListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, m_list.IndexOf(this)));
			}
		}

		//Help methods.
		/// <summary>
		/// Help method for sorting a list of LogOrder.
		/// </summary>
		/// <param name="x">an object of the LogOrder class.</param>
		/// <param name="y">an object of the LogOrder class.</param>
		/// <returns>An int indicating the sorted order.</returns>
		public int Compare(object x, object y)
		{
			// This orders by DatoTid ticks, ascending: an earlier timestamp sorts first and equal
			// timestamps compare as 0. Both arguments must be LogOrder. Any other type throws
			// InvalidCastException, and a null argument throws NullReferenceException.
			DateTime d = Convert.ToDateTime(((LogOrder) x).DatoTid);
			long i = d.Ticks;
			return i.CompareTo(Convert.ToDateTime(((LogOrder) y).DatoTid).Ticks);
		}


		//Methods.
		/// <summary>
		/// Clones this instance of LogOrder.
		/// </summary>
		/// <returns>A clone of a LogOrder object.</returns>
		public LogOrder clone()
		{
			// Every value is read through its getter and written through a setter, so a clone
			// throws if any field of this instance is out of range. The clone's m_list stays null,
			// so it is not tied to this instance's list.
			LogOrder entity = new LogOrder(this.Id, this.RetAf, this.DatoTid, this.PcIdClient, 
				this.PcId, this.ScaleIdClient, this.ScaleId, this.IfComponentId, 
				this.IfMixesId, this.OrderedAmount, this.Ana_v_1, this.Ana_v_2, 
				this.Ana_v_3, this.Ana_v_4, this.Ana_v_5, this.Ana_v_6, 
				this.Ana_v_7, this.Ana_v_8, this.Ana_v_9, this.Ana_v_10, 
				this.Ana_v_11, this.Ana_v_12, this.Status, this.SiloId, 
				this.Priority, this.MixId, this.MixName, this.DeliveryPlantId, 
				this.MixtureId, this.MixSiloId1, this.MixSiloId2, this.PercentOfMixSilo1, 
				this.PercentOfMixSilo2, this.OrderType, this.ReceiverId, this.Amount
				); 
			return entity;
		}

		/// <summary>
		/// Returns a string representation of LogOrder.
		/// </summary>
		/// <returns>A string representing all values for all properties.</returns>
		public override string ToString()
		{
			string res;
			// This reads every value through its validating getter, so ToString itself can throw
			// DataValidatingException. MixId and MixName are not included.
			res =  "LogOrders values are: " + "Id = " + Id + ", RetAf = " + RetAf + 
				", DatoTid = " + DatoTid + ", PcIdClient = " + PcIdClient + 
				", PcId = " + PcId + ", ScaleIdClient = " + ScaleIdClient + 
				", ScaleId = " + ScaleId + ", IfComponentId = " + IfComponentId + 
				", IfMixesId = " + IfMixesId + ", OrderedAmount = " + OrderedAmount + 
				", Ana_v_1 = " + Ana_v_1 + ", Ana_v_2 = " + Ana_v_2 + 
				", Ana_v_3 = " + Ana_v_3 + ", Ana_v_4 = " + Ana_v_4 + 
				", Ana_v_5 = " + Ana_v_5 + ", Ana_v_6 = " + Ana_v_6 + 
				", Ana_v_7 = " + Ana_v_7 + ", Ana_v_8 = " + Ana_v_8 + 
				", Ana_v_9 = " + Ana_v_9 + ", Ana_v_10 = " + Ana_v_10 + 
				", Ana_v_11 = " + Ana_v_11 + ", Ana_v_12 = " + Ana_v_12 + 
				", Status = " + Status + ", SiloId = " + SiloId + 
				", Priority = " + Priority + ", DeliveryPlantId = " + DeliveryPlantId + 
				", MixtureId = " + MixtureId + ", MixSiloId1 = " + MixSiloId1 + 
				", MixSiloId2 = " + MixSiloId2 + ", PercentOfMixSilo1 = " + PercentOfMixSilo1 + 
				", PercentOfMixSilo2 = " + PercentOfMixSilo2 + ", OrderType = " + OrderType + 
				", ReceiverId = " + ReceiverId + ", Amount = " + Amount + 
				""; 
			return res;
		}

		/// <summary>
		/// Fires the indicated ListChanged event for the BindingList.
		/// </summary>
		/// <param name="e">Values of changes.</param>
		protected virtual void InvokeListChanged(ListChangedEventArgs e)
		{
			// m_list must actually be a LogOrderList_Adv. Any other IList implementation throws
			// InvalidCastException on the first property change.
			if (null != m_list) ((LogOrderList_Adv) m_list).InvokeOnListChanged(e);
		}

		/// <summary>
		/// Deserialize LogOrder over a stream to support .NET Remoting.
		/// </summary>
		/// <param name="info">The information that is needed to parse the serialization stream for the LogOrder.</param>
		/// <param name="context">The context of the personal serialization process</param>
		public LogOrder(SerializationInfo info, StreamingContext context)
		{
			// Field values are filled by SerializationHelper rather than by the property setters,
			// so the range checks here are not applied until a value is read.
			SerializationHelper.deserializeObject(info, this);
		}

		/// <summary>
		/// Serialize LogOrder over a stream to support .NET Remoting.
		/// </summary>
		/// <param name="info">Holding the values to serialize for the LogOrder.</param>
		/// <param name="context">The serializing context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The matching deserialization goes through the SerializationHelper constructor above.
			// Both sides should handle the same set of values.
			SerializationHelper.serializeObject(info, this);
		}
	}
}
