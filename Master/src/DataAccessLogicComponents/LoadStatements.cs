/*
 * Reads two tables into memory through connections from Connection.Instance. getPcRetrievalDates
 * gives one entry per process-controller row. loadSetup gives a table of Setting objects, keyed by
 * setting name.
 */
using System;
using System.Data.SqlClient;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Collections;
using Master;
using FarmDatabase.SharedClasses;

namespace Master.DataAccessLogicComponents
{
	public class LoadStatements
	{
		public LoadStatements()
		{
		}
	
		/// <summary>
		/// Loads retrieval dates for pc-values.
		/// </summary>
		public ArrayList getPcRetrievalDates()
		{
			// Each row becomes a PcIdFetchDate pairing pc_id with last_retrieval_date.
			ArrayList retVal = new ArrayList();
			
			SqlConnection conn = Connection.Instance.MyConnection;

			// Relies on MyConnection having returned an open connection.
			SqlCommand command = conn.CreateCommand();
			command.CommandText = "SELECT * FROM processcontroller";

			SqlDataReader dr = command.ExecuteReader();
			while(dr.Read())
				retVal.Add(new PcIdFetchDate((int)dr["pc_id"], (DateTime)dr["last_retrieval_date"]));
			
			dr.Close();
			return retVal;
		}
		
		
		#region loadSetup
		/// <summary>
		/// Reads all setup from db.
		/// </summary>
		public Hashtable loadSetup()
		{
			Hashtable retVal = new Hashtable();
			
			SqlTransaction trans = null;
			SqlCommand command = null;
			SqlConnection conn = Connection.Instance.MyConnection;
			string statement = "SELECT * FROM setup";
			try
			{
				// initalize transaction
				trans = conn.BeginTransaction();
				command = new SqlCommand(statement,conn,trans);
				SqlDataReader dr = command.ExecuteReader();
				while(dr.Read())
				{
					// Keyed by string_key, so a later row with the same key replaces an earlier
					// one. The keys are the SETTING_TYPE names that updateSetup writes.
					retVal[dr["string_key"]] = new OverviewModel.Misc.Setting((string)dr["string_key"],(string)dr["string_value"],(int)dr["int_value"]);
				}
				// The reader is closed before Commit, for the same reason as in loadEvents.
				dr.Close();
				trans.Commit();
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
				if(command != null)
					command.Dispose();
				if(conn != null)
					conn.Close();
			}
			
			return retVal;
		}

		#endregion

	}
}
