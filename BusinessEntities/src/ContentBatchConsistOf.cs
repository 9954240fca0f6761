using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Indhold i en Contentbatch i en Silo.
	/// </summary>
	[Serializable()]
    public class ContentBatchConsistOf :
		ISerializable
	{
		#region Private Properity Fields
		
		/// <summary>
		/// This class raises no list-change events and checks no ranges; its setters only store the
		/// value.
		/// </summary>
		private COMPONENT_TYPE componentType;
		/// <summary>
		/// componentType_GUI is set by no constructor and stays null until it is assigned.
		/// </summary>
		private string componentType_GUI;
		private int contentBatchNo = 0;
		private int componentId = 0;
		private string name = "";
		private double actualKg = 0;
		private double calculatedKg = 0;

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
		
		#endregion

		#region Constructor

		/// <summary>
		/// Object constructor that hold all data for a ContentBatchConsistOf.
		/// </summary>
		/// <param name="dbContentBatchNo">ContentBatchNo between 0 and 999.</param>
		/// <param name="dbName">Name exactly 17 chars.</param>
		/// <param name="dbActualKg">ActualKg between 0 and 99999.</param>
		/// <param name="dbCalculatedKg">CalculatedKg between 0 and 99999.</param>
		/// <param name="dbComponentType">ComponentType.</param>
		/// <param name="dbAna_v_1">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_2">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_3">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_4">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_5">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_6">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_7">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_8">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_9">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_10">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_11">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="dbAna_v_12">AnalogVaerdi between 0 and 99999.</param>
		/// <param name="componentId">ComponentId between 0 and 99.</param>
		public ContentBatchConsistOf(int dbContentBatchNo, string dbName, double dbActualKg, double dbCalculatedKg, COMPONENT_TYPE dbComponentType, double dbAna_v_1, double dbAna_v_2, double dbAna_v_3, double dbAna_v_4, double dbAna_v_5, double dbAna_v_6, double dbAna_v_7, double dbAna_v_8, double dbAna_v_9, double dbAna_v_10, double dbAna_v_11, double dbAna_v_12, int componentId)
		{
			ContentBatchNo = dbContentBatchNo;
			// The name is stored as given. Its length is not checked, and neither is null.
			Name = dbName;
			ActualKg = dbActualKg;
			CalculatedKg = dbCalculatedKg;
			ComponentType = dbComponentType;
			Ana_v_1 = dbAna_v_1;
			Ana_v_2 = dbAna_v_2;
			Ana_v_3 = dbAna_v_3;
			Ana_v_4 = dbAna_v_4;
			Ana_v_5 = dbAna_v_5;
			Ana_v_6 = dbAna_v_6;
			Ana_v_7 = dbAna_v_7;
			Ana_v_8 = dbAna_v_8;
			Ana_v_9 = dbAna_v_9;
			Ana_v_10 = dbAna_v_10;
			Ana_v_11 = dbAna_v_11;
			Ana_v_12 = dbAna_v_12;
			// ComponentId is assigned last. No property here depends on another, so the order of
			// these assignments does not matter.
			ComponentId = componentId;
		}


		/// <summary>
		/// The constructor to make the object serializeable
		/// </summary>
		public ContentBatchConsistOf()
		{

		}
		#endregion

		#region Public Properities

		public int ComponentId
		{
			get { return componentId; }
			set { componentId = value; }
		}

		public int ContentBatchNo
		{
			get { return contentBatchNo; }
			set { contentBatchNo = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		
		public double ActualKg
		{
			get { return actualKg; }
			set { actualKg = value; }
		}

		public double CalculatedKg
		{
			get { return calculatedKg; }
			set { calculatedKg = value; }
		}

		public COMPONENT_TYPE ComponentType
		{
			get { return componentType; }
			set { componentType = value; }
		}

		public string ComponentType_GUI
		{
			get { return componentType_GUI; }
			set { componentType_GUI = value; }
		}

		public double Ana_v_1
		{
			get { return ana_v_1; }
			set { ana_v_1 = value; }
		}

		public double Ana_v_2
		{
			get { return ana_v_2; }
			set { ana_v_2 = value; }
		}

		public double Ana_v_3
		{
			get { return ana_v_3; }
			set { ana_v_3 = value; }
		}

		public double Ana_v_4
		{
			get { return ana_v_4; }
			set { ana_v_4 = value; }
		}

		public double Ana_v_5
		{
			get { return ana_v_5; }
			set { ana_v_5 = value; }
		}

		public double Ana_v_6
		{
			get { return ana_v_6; }
			set { ana_v_6 = value; }
		}

		public double Ana_v_7
		{
			get { return ana_v_7; }
			set { ana_v_7 = value; }
		}

		public double Ana_v_8
		{
			get { return ana_v_8; }
			set { ana_v_8 = value; }
		}

		public double Ana_v_9
		{
			get { return ana_v_9; }
			set { ana_v_9 = value; }
		}

		public double Ana_v_10
		{
			get { return ana_v_10; }
			set { ana_v_10 = value; }
		}

		public double Ana_v_11
		{
			get { return ana_v_11; }
			set { ana_v_11 = value; }
		}

		public double Ana_v_12
		{
			get { return ana_v_12; }
			set { ana_v_12 = value; }
		}

		#endregion

		#region ISerializable Members

		/// <summary>
		/// State is filled by SerializationHelper, so the values are not checked against the limits
		/// documented on the constructor.
		/// </summary>
		public ContentBatchConsistOf(SerializationInfo info, StreamingContext context)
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
