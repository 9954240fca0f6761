/*
 * Creates database connections from one connection string and runs batches of SQL inside a single
 * transaction. The string is built once, when the shared instance is first created, and every read
 * of MyConnection or MyClosedConnection returns a new SqlConnection built from it. The two
 * transaction methods take an open connection, run each statement or command in list order, and
 * commit. If any step fails they roll back, close the connection and rethrow, so callers get
 * either true or an exception.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Collections;
using Master;
using Master.Logic;

namespace Master.DataAccessLogicComponents
{
	public class Connection
	{
		/// <summary>
		/// Shared instance, created the first time Instance is read.
		/// </summary>
		private static Connection instance;

		public static Connection Instance
		{
			get
			{
				if(instance == null)
					instance = new Connection();
				return instance;
			}
		}
		
		
		/// <summary>
		/// Connection string, set once by the private constructor.
		/// </summary>
		private string source = "";
		private Logger logger = Logger.Instance;

		private Connection()
		{
			// The two parts are joined directly, so the location text has to end where a new key
			// can start.
			source = SystemSettingsHolder.GetDatabaseLocation() + "uid=Ixvario;pwd=PASSWORD_PLACEHOLDER;";
		}

		public SqlConnection MyConnection
		{
			get
			{
				// If the constructor throws, null is returned. If only Open fails, the error is
				// logged and the unopened object is returned.
				SqlConnection conn = null;	
				try
				{
					conn = new SqlConnection(source);
					conn.Open();
				}
				catch(Exception e)
				{
					logger.LogALineToFile(e.Message + e.StackTrace, true);
				}

				return conn;
			}

		}

		/// <summary>
		/// Returns a connection that is not opened, so the caller must open and close it.
		/// </summary>
		public SqlConnection MyClosedConnection
		{
			get
			{
				SqlConnection conn = null;	
				try
				{
					conn = new SqlConnection(source);
				}
				catch(Exception e)
				{
					logger.LogALineToFile(e.Message + e.StackTrace, true);
				}
				return conn;
			}
		
		}
		
		public bool transaction(ArrayList statements)
		{
			SqlTransaction trans = null;
			SqlCommand command = null;
			SqlConnection conn = null;
			try
			{
				// initalize transaction
				conn = MyConnection;
				// A null or unopened connection throws here; the catch finds no transaction and
				// rethrows.
				trans = conn.BeginTransaction();
				
				foreach(string statement in statements)
				{
					command = new SqlCommand(statement, conn, trans);
					command.ExecuteNonQuery();

				}
				// Commit comes only after every statement has run, so a failing statement leaves
				// none of the batch applied.
				trans.Commit();
				command.Dispose();
				conn.Close();
			}
			catch(Exception exp)
			{
				// Rollback is attempted only if BeginTransaction succeeded.
				if(trans != null)
				{
					trans.Rollback();
					trans.Dispose();
				}
				if(conn != null)
					conn.Close();
				throw exp;
			}

			return true;
		}
		
		/// <summary>
		/// This method makes a transaction of all the Commandobjects added to an arraylist.
		/// </summary>
		/// <param name="statements"></param>
		/// <returns></returns>
		public bool transaction_Command(ArrayList statements)
		{
			// Each command in the list is bound to this method's connection and transaction, so
			// callers can build commands without a connection.
			SqlTransaction trans = null;
			//holds commands we've succeeded doing
			ArrayList commands = new ArrayList();
			SqlConnection conn = null;
			SqlCommand command = null;
			try
			{
				// initalize transaction
				conn = MyConnection;
				if(conn != null && conn.DataSource != "")
					Console.Out.WriteLine("Starting transaction on this server: " + conn.DataSource);
				
				trans = conn.BeginTransaction();
				
				foreach(SqlCommand c in statements)
				{
					// Keeps the command being run, so the catch can print the one that failed.
					command = c;
					c.Connection = conn;
					c.Transaction = trans;
					c.ExecuteNonQuery();
					
					// Each command is disposed as soon as it has run.
					c.Dispose();
				}
				trans.Commit();
				conn.Close();

				Console.Out.WriteLine("Ended transaction");
			}
			catch(Exception exp)
			{
				foreach(StringBuilder strBuilder in commands)
					Console.WriteLine("This SQL-statement was not saved in the database: " + strBuilder);
				
				if(command != null)
				{
				// Builds a readable dump of the failed command, for example "INSERT ...,
				// Parameters: @EVENT_TYPE set to: X , ".
				StringBuilder s = new StringBuilder(4000);
				s.Append(command.CommandText);
				s.Append(", Parameters: ");
				
				foreach(SqlParameter sqlParameter in command.Parameters)
				{
					s.Append(sqlParameter.ParameterName);
					s.Append(" set to: ");
					s.Append(sqlParameter.Value);
					s.Append(" , ");
					// Only a plain null Value is flagged here; DBNull.Value is not.
					if(sqlParameter.Value == null)
						Console.Out.WriteLine("Has NULL: " + sqlParameter.ParameterName);
				}
				Console.WriteLine("This SQL-statement was not saved in the database: " + s);
				}
				
				if(trans != null)
				{
					trans.Rollback();
					trans.Dispose();
				}
				if(conn != null)
					conn.Close();
				// Rethrowing after cleanup means a failure reaches callers as an exception, not as
				// false.
				throw exp;
			}

			return true;
		}
	
	
	}
}
