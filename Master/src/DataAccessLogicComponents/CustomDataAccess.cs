/*
 * Builds parameterized commands for the event table and the setup table, and reads back recent
 * events. insertEvent wraps its one command in a transaction through
 * Connection.transaction_Command. updateSetup only builds an insert-or-update command and leaves
 * running it to the caller, such as UpdateStatements. loadEvents opens its own connection, reads
 * the newest rows and closes the connection in all cases.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using System.Collections;

namespace Master.DataAccessLogicComponents
{
	public class CustomDataAccess
	{
		/// <summary>
		/// Private, so the shared Instance is the only way to get an object.
		/// </summary>
		private CustomDataAccess()
		{
		}

		public static CustomDataAccess Instance
		{
			get
			{
				if(instance == null)
					instance = new CustomDataAccess();
				return instance;
			}
		}

		#region insertEvent
		/// <summary>
		/// A failure comes back as an exception from transaction_Command, after it has rolled back.
		/// </summary>
		public bool insertEvent(FarmOverviewEvent farmEvent)
		{
			SqlCommand command = _insertEvent(farmEvent);
			
			if(!Connection.Instance.transaction_Command(new ArrayList(new object[] {command})))
				return false; //transaction failed

			return true;
		}
		
		/// <summary>
		/// The command has no connection yet; transaction_Command attaches one.
		/// </summary>
		private SqlCommand _insertEvent( FarmOverviewEvent farmEvent )
		{
			SqlCommand command = new SqlCommand();

			StringBuilder strBuilder = new StringBuilder(4000);

			strBuilder.Append(" INSERT INTO overviewdatabaseevents (type, farmids, executetime) VALUES ( ");

			strBuilder.Append(" @EVENT_TYPE");
			strBuilder.Append(" , ");
			
			strBuilder.Append(" @FARMIDS");
			strBuilder.Append(" , ");

			strBuilder.Append(" @EXECUTE_TIME");
			strBuilder.Append(" ) ");

			command.CommandText = strBuilder.ToString();
			
			// The enum is stored as its name text, which loadEvents turns back with Enum.Parse.
			command.Parameters.Add("@EVENT_TYPE", SqlDbType.VarChar).Value = farmEvent.EventType.ToString();
			command.Parameters.Add("@FARMIDS", SqlDbType.VarChar).Value = farmEvent.FarmIds;
			command.Parameters.Add("@EXECUTE_TIME", SqlDbType.DateTime).Value = farmEvent.ExecuteTime;
			
			return command;
		}
		#endregion

		#region loadEvents
		/// <summary>
		/// Reads the latest 100 events from db.
		/// </summary>
		public ArrayList loadEvents()
		{
			ArrayList retVal = new ArrayList();
			
			SqlTransaction trans = null;
			SqlCommand command = null;
			SqlConnection conn = Connection.Instance.MyConnection;
			// Ordering by id descending returns the 100 highest ids, newest first.
			string statement = "SELECT TOP 100 * FROM overviewdatabaseevents ORDER BY id DESC";
			try
			{
				// initalize transaction
				trans = conn.BeginTransaction();
				command = new SqlCommand(statement,conn,trans);
				SqlDataReader dr = command.ExecuteReader();
				Type type = typeof(Lanrarex.Ixvario.OverviewDB.SharedClasses.EVENT_TYPE); //For easier extraction of enum
				while(dr.Read())
				{
					// A type text that is not an enum name, or a DBNull farmids or executeTime,
					// throws here. The connection is still closed by finally.
					retVal.Add(new FarmOverviewEvent((Lanrarex.Ixvario.OverviewDB.SharedClasses.EVENT_TYPE) Enum.Parse(type, "" + dr["type"]), (string)dr["farmids"], (DateTime)dr["executeTime"]));
				}
				// The reader has to be closed before Commit, because the connection cannot commit
				// while a reader is open on it.
				dr.Close();
				trans.Commit();
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
				// Runs on success and on failure, so the connection is closed either way.
				if(command != null)
					command.Dispose();
				if(conn != null)
					conn.Close();
			}
			
			return retVal;
		}
		#endregion

		#region updateSetup
		/// <summary>
		/// Inserts or updates setup table to new setting
		/// </summary>
		/// <param name="settingType">SETTING_TYPE </param>
		/// <param name="strVal">String value of the setting</param>
		/// <param name="intVal">Integer value of the setting</param>
		public SqlCommand updateSetup(OverviewModel.Misc.SETTING_TYPE settingType, string strVal, int intVal)
		{
			try
			{
				// Only builds the command; the caller supplies the connection and transaction.
				SqlCommand command = new SqlCommand();

				StringBuilder strBuilder = new StringBuilder(4000);
				// IF EXISTS ... UPDATE ... ELSE INSERT makes one round trip that updates the row
				// with this key, or adds it if none exists.
				strBuilder.Append(" IF EXISTS (SELECT * FROM setup WHERE string_key = @STRING_KEY)");
				strBuilder.Append(" UPDATE setup SET string_value = @STRING_VALUE, int_value = @INT_VALUE WHERE string_key = @STRING_KEY;");

				strBuilder.Append(" ELSE");
				// No column list is given, so the table's columns must be, in order, key, string
				// value and int value.
				strBuilder.Append(" INSERT INTO setup VALUES(@STRING_KEY, @STRING_VALUE, @INT_VALUE)");
				
				command.CommandText = strBuilder.ToString();
				command.Parameters.Add("@STRING_KEY", SqlDbType.VarChar).Value = settingType.ToString();
				// A null strVal is stored as an empty string, so loadSetup's string cast never
				// sees DBNull from this path.
				command.Parameters.Add("@STRING_VALUE", SqlDbType.VarChar).Value = strVal ?? "";
				command.Parameters.Add("@INT_VALUE", SqlDbType.Int).Value = intVal;
				return command;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}
		#endregion

		private static CustomDataAccess instance = null;
		
	}
}
