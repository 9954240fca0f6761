using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Master.DataAccessLogicComponents;

using Lanrarex.Ixvario.OverviewDB.SharedClasses;
using FarmDatabase.SharedClasses;

using Group = Lanrarex.Ixvario.OverviewDB.SharedClasses.Group;
using DeadPigs = Lanrarex.Ixvario.OverviewDB.SharedClasses.DeadPigs;

namespace Master.Logic
{
	/// <summary>
	/// Turns what is saved in the overview database (groupings, alarm limits, the overview data
	/// fetched from the farm databases) into SQL commands, and reads the groupings back.
	/// There is a single shared instance, reached through Instance.
	/// </summary>
	public class ResultProcessor
	{
		private static ResultProcessor instance = null;
		private static Object syncObject = new Object();

		private ResultProcessor() {}

		public static ResultProcessor Instance
		{
			get
			{
				lock (syncObject)
				{
					if (instance == null) instance = new ResultProcessor();
					return instance;
				}
			}
		}

		#region groupings
		/// <summary>
		/// Reads all groupings, ordered by their first group number. Returns null on a database
		/// error.
		/// </summary>
		public GroupingList getGroupings()
		{
			SqlConnection conn = Connection.Instance.MyConnection;
			SqlCommand cmd = conn.CreateCommand();
			try
			{
				GroupingList result = new GroupingList();
				cmd.CommandText = "SELECT * FROM groupings ORDER BY start_group_no";
				SqlDataReader r = cmd.ExecuteReader();
				while (r.Read())
					result.Add(new Grouping((int)r["id"], (string)r["name"], (int)r["start_group_no"], (int)r["end_group_no"]));
				r.Close();
				return result;
			}
			catch (Exception ex)
			{
				Console.Out.WriteLine(ex.ToString());
			}
			finally
			{
				conn.Close();
			}
			return null;
		}

		public bool addGrouping(Grouping grouping)
		{
			ArrayList queries = new ArrayList();
			queries.Add(generateSQLCommandForGrouping(grouping));
			return runCommands(queries);
		}

		/// <summary>
		/// Saves every grouping of the list in one transaction.
		/// </summary>
		public bool addGroupings(GroupingList groupingList)
		{
			ArrayList queries = new ArrayList();
			foreach (Grouping grouping in groupingList)
				queries.Add(generateSQLCommandForGrouping(grouping));
			return runCommands(queries);
		}

		/// <summary>
		/// A grouping whose id is already stored is updated, any other one is inserted and gets
		/// its id from the database.
		/// </summary>
		private SqlCommand generateSQLCommandForGrouping(Grouping grouping)
		{
			SqlCommand command = new SqlCommand();
			StringBuilder strBuilder = new StringBuilder(4000);
			strBuilder.Append(" IF EXISTS (SELECT * FROM groupings WHERE id = @ID)");
			strBuilder.Append(" UPDATE groupings SET name = @NAME, start_group_no = @START_GROUP_NO, end_group_no = @END_GROUP_NO WHERE id = @ID;");
			strBuilder.Append(" ELSE");
			strBuilder.Append(" INSERT INTO groupings (name, start_group_no, end_group_no) VALUES (@NAME, @START_GROUP_NO, @END_GROUP_NO)");
			command.CommandText = strBuilder.ToString();
			command.Parameters.Add("@ID", SqlDbType.Int).Value = grouping.Id;
			command.Parameters.Add("@NAME", SqlDbType.VarChar).Value = grouping.Name ?? "";
			command.Parameters.Add("@START_GROUP_NO", SqlDbType.Int).Value = grouping.StartGroupNo;
			command.Parameters.Add("@END_GROUP_NO", SqlDbType.Int).Value = grouping.EndGroupNo;
			return command;
		}
		#endregion

		#region alarm settings
		/// <summary>
		/// Adds one insert-or-update command per alarm limit (feeding, water, temperature, dead
		/// pigs) to queries; the row id is the setting's Id.
		/// </summary>
		public void generateSQLCommandForAlarmSettings(ArrayList queries, AlarmSettings alarmSettings)
		{
			foreach (AlarmSettings.Setting setting in new AlarmSettings.Setting[] { alarmSettings.FeedingUsage, alarmSettings.WaterUsage, alarmSettings.Temperature, alarmSettings.DeadPigs })
			{
				SqlCommand command = new SqlCommand();
				StringBuilder strBuilder = new StringBuilder(4000);
				strBuilder.Append(" IF EXISTS (SELECT * FROM alarm_settings WHERE id = @ID)");
				strBuilder.Append(" UPDATE alarm_settings SET value_above = @VALUE_ABOVE, value_below = @VALUE_BELOW, max_sms_count = @MAX_SMS_COUNT WHERE id = @ID;");
				strBuilder.Append(" ELSE");
				strBuilder.Append(" INSERT INTO alarm_settings (id, value_above, value_below, max_sms_count) VALUES (@ID, @VALUE_ABOVE, @VALUE_BELOW, @MAX_SMS_COUNT)");
				command.CommandText = strBuilder.ToString();
				command.Parameters.Add("@ID", SqlDbType.Int).Value = setting.Id;
				command.Parameters.Add("@VALUE_ABOVE", SqlDbType.Float).Value = setting.ValueAbove;
				command.Parameters.Add("@VALUE_BELOW", SqlDbType.Float).Value = setting.ValueBelow;
				command.Parameters.Add("@MAX_SMS_COUNT", SqlDbType.Int).Value = setting.MaxSmsCount;
				queries.Add(command);
			}
		}
		#endregion

		#region farm overview data
		/// <summary>
		/// Adds the commands that store one farm database's overview data to queries. Groups are
		/// stored first, then sections, which point to the newest row of their group number, then
		/// the readings, which point to the newest row of their section (or scale) on their
		/// controller; this is the row getNavigation shows for that section. Scales already known
		/// are not stored again, and each controller's last retrieval date is set.
		/// </summary>
		public void generateSQLCommandForFarmOverviewData(ArrayList queries, FarmOverviewData data)
		{
			foreach (Group g in data.Groups)
				queries.Add(command("INSERT INTO groups (group_id, group_day, start_date, end_date) VALUES (@GROUP_ID, @GROUP_DAY, @START_DATE, @END_DATE)",
					"@GROUP_ID", g.GroupId, "@GROUP_DAY", g.GroupDay, "@START_DATE", g.Start_date, "@END_DATE", g.End_date));
			foreach (Section s in data.Sections)
				queries.Add(command("INSERT INTO section (section_id, pc_id, farm_id, name, pig_count, group_id) VALUES (@SECTION_ID, @PC_ID, @FARM_ID, @NAME, @PIG_COUNT, " +
					"(SELECT MAX(id) FROM groups WHERE group_id = @GROUP_ID))",
					"@SECTION_ID", s.SectionId, "@PC_ID", s.PCId, "@FARM_ID", s.FarmId, "@NAME", s.Name, "@PIG_COUNT", s.PigCount, "@GROUP_ID", s.GroupId));
			foreach (FeedingUsage f in data.FeedingUsage)
				queries.Add(command("INSERT INTO feeding_usage (section_id, reg_date, kg, fesv, fedr) VALUES (" + sectionRow + ", @REG_DATE, @KG, @FESV, @FEDR)",
					"@SECTION_ID", f.SectionId, "@PC_ID", f.PcId, "@REG_DATE", f.RegDate, "@KG", f.Kg, "@FESV", f.Fesv, "@FEDR", f.Fedr));
			foreach (WaterUsage w in data.WaterUsage)
				queries.Add(command("INSERT INTO water_usage (section_id, reg_date, clock, kg_water) VALUES (" + sectionRow + ", @REG_DATE, @CLOCK, @KG_WATER)",
					"@SECTION_ID", w.SectionId, "@PC_ID", w.Pcid, "@REG_DATE", w.RegDate, "@CLOCK", w.Clock, "@KG_WATER", w.KgWater));
			foreach (DeadPigs d in data.DeadPigs)
				queries.Add(command("INSERT INTO dead_pigs (section_id, reg_date, dead_pigs, avg_weight) VALUES (" + sectionRow + ", @REG_DATE, @DEAD_PIGS, @AVG_WEIGHT)",
					"@SECTION_ID", d.SectionId, "@PC_ID", d.PcId, "@REG_DATE", d.RegDate, "@DEAD_PIGS", d.DeadPigsCount, "@AVG_WEIGHT", d.AvgWeight));
			foreach (Temperature t in data.Temperaturs)
				queries.Add(command("INSERT INTO temperature (section_id, reg_date, clock, temperature) VALUES (" + sectionRow + ", @REG_DATE, @CLOCK, @TEMPERATURE)",
					"@SECTION_ID", t.SectionId, "@PC_ID", t.Pcid, "@REG_DATE", t.RegDate, "@CLOCK", t.Clock, "@TEMPERATURE", t.TemperatureValue));
			foreach (Scale sc in data.Scales)
				queries.Add(command("IF NOT EXISTS (SELECT * FROM scale WHERE scale_id = @SCALE_ID AND pc_id = @PC_ID) INSERT INTO scale (pc_id, scale_id) VALUES (@PC_ID, @SCALE_ID)",
					"@SCALE_ID", sc.ScaleId, "@PC_ID", sc.PcId));
			foreach (ScalePH p in data.PhValues)
				queries.Add(command("INSERT INTO scale_ph (scale_no, reg_date, clock, ph) VALUES ((SELECT MAX(id) FROM scale WHERE scale_id = @SCALE_ID AND pc_id = @PC_ID), @REG_DATE, @CLOCK, @PH)",
					"@SCALE_ID", p.ScaleNo, "@PC_ID", p.PCId, "@REG_DATE", p.RegDate, "@CLOCK", p.Clock, "@PH", p.PH));
			foreach (ProcessControllerRetrievalDate pc in data.PcidList)
				queries.Add(command("IF EXISTS (SELECT * FROM processcontroller WHERE pc_id = @PC_ID) UPDATE processcontroller SET farm_id = @FARM_ID, last_retrieval_date = @LAST_RETRIEVAL WHERE pc_id = @PC_ID;" +
					" ELSE INSERT INTO processcontroller (pc_id, farm_id, last_retrieval_date) VALUES (@PC_ID, @FARM_ID, @LAST_RETRIEVAL)",
					"@PC_ID", pc.PcId, "@FARM_ID", pc.FarmId, "@LAST_RETRIEVAL", pc.LastRetrieval));
		}

		/// <summary>
		/// The newest section row with the reading's section number on its controller.
		/// </summary>
		private const string sectionRow = "(SELECT MAX(id) FROM section WHERE section_id = @SECTION_ID AND pc_id = @PC_ID)";

		/// <summary>
		/// Builds a command from its text and name/value pairs of parameters.
		/// </summary>
		private SqlCommand command(string text, params object[] parameters)
		{
			SqlCommand command = new SqlCommand(text);
			for (int i = 0; i < parameters.Length; i += 2)
				command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
			return command;
		}
		#endregion

		/// <summary>
		/// Runs the commands in one transaction; an exception gives false.
		/// </summary>
		private bool runCommands(ArrayList queries)
		{
			try
			{
				return Connection.Instance.transaction_Command(queries);
			}
			catch (Exception ex)
			{
				Console.Out.WriteLine(ex.ToString());
				return false;
			}
		}
	}
}
