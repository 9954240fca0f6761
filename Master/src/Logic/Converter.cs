/*
 * Clears the data tables in one transaction through Connection.transaction and reports the outcome
 * as a bool.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Master.Logic;
using Master;
using Master.DataAccessLogicComponents;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;

namespace Master.Logic
{
	public class Converter
	{
		private static Converter instance;
		private Logger logger = Logger.Instance;

		/// <summary>
		/// Public, so separate instances can be created alongside the shared one.
		/// </summary>
		public Converter()
		{
		}
		
		public static Converter Instance
		{
			get
			{
				if(instance == null)
					instance = new Converter();
				return instance;
			}
		}
		
		public bool EmptyDatabase(){
			// All eight deletes run in one transaction, so either every table is emptied or none
			// is.
			ArrayList deletionStatements = new ArrayList();
			deletionStatements.Add("DELETE FROM dead_pigs;");
			deletionStatements.Add("DELETE FROM scale_ph;");
			deletionStatements.Add("DELETE FROM feeding_usage;");
			deletionStatements.Add("DELETE FROM temperature;");
			deletionStatements.Add("DELETE FROM water_usage;");
			deletionStatements.Add("DELETE FROM groups;");
			deletionStatements.Add("DELETE FROM section;");
			deletionStatements.Add("DELETE FROM OverviewDatabaseEvents;");
			try
			{
				Connection.Instance.transaction(deletionStatements);
			}
			catch(Exception){
				return false;
			}
			return true;
		}
	}
}
