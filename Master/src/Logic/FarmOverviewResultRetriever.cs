/*
 * Reads monitoring data (pH from scales, plus feeding, water, dead-pig and temperature rows per
 * section and per group) from SQL tables. It also reads and writes alarm data and builds the
 * navigation tree of farms, process controllers, sections, groups and scales. Every public method
 * takes the connection from Connection.Instance and uses one SqlCommand for all its queries.
 * Parameters stay on that command between queries, and setParameter replaces them by name. Each
 * reader is closed before the next query runs. The group overview also averages the same
 * day-window of up to three earlier groups into reference data. Query failures are written to the
 * console, the methods return null or false, and the connection is closed in finally.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;

using Master.DataAccessLogicComponents;

using Lanrarex.Ixvario.OverviewDB.SharedClasses;

namespace Master.Logic
{
	/// <summary>
	/// Singleton service whose public methods each open a full read or write cycle on the shared
	/// connection; it holds no per-call state in fields, so all working data lives in locals of
	/// each method.
	/// </summary>
	public class FarmOverviewResultRetriever
	{
        /// <summary>
        /// Lazily created single instance, set the first time Instance is read.
        /// </summary>
        private static FarmOverviewResultRetriever instance = null;
        /// <summary>
        /// Lock object guarding creation of the instance, so two threads reading Instance at once
        /// cannot build two objects.
        /// </summary>
        private static Object syncObject = new Object();
        /// <summary>
        /// Look-back window in days, applied from DateTime.Now by getAlarms and by the
        /// process-controller and section queries in getNavigation.
        /// </summary>
        private const int daysBackToGetData = 180;

        private FarmOverviewResultRetriever() {}

        /// <summary>
        /// Every read takes the lock, then creates the instance on the first call and returns the
        /// same object afterwards.
        /// </summary>
        public static FarmOverviewResultRetriever Instance
        {
            get
            {
                lock (syncObject)
                {
                    if (instance == null) instance = new FarmOverviewResultRetriever();
                    return instance;
                }
            }
        } // get Instance


        /// <summary>
        /// Builds one ResultSection per requested scale, holding its pH readings in the date range
        /// ordered by date then clock; returns null if any query fails.
        /// </summary>
        public FarmOverviewResult getOverviewDataForScales( FarmOverviewSearchParams searchParams )
        {
			// The connection is closed in finally, so each call to this method uses it for one
			// read cycle only.
			SqlConnection conn = Connection.Instance.MyConnection;
			SqlCommand cmd = conn.CreateCommand();

			try
			{
				FarmOverviewResult result = new FarmOverviewResult();
				// @FROM is cut to midnight of the From day, so readings earlier that day are
				// included.
				cmd.Parameters.Add("@FROM",  new DateTime(searchParams.From.Year, searchParams.From.Month, searchParams.From.Day) );
				// @TO is set to 23:59:59 plus 99 ms on the To day, so BETWEEN takes in rows from
				// that whole day; e.g. From and To both on one date give one day of data.
				cmd.Parameters.Add("@TO",  new DateTime(searchParams.To.Year, searchParams.To.Month, searchParams.To.Day, 23, 59, 59, 99) );
				// @FROM and @TO were added once before the loop and stay on the command; only
				// @SCALE_ID and @PC_ID are swapped per scale.
				foreach( FarmOverviewNavigation.Scale scale in searchParams.Scales)
				{
					// load the scale results
					ResultSection scaleSection = new ResultSection( scale.ScaleId, scale.ScaleId + "" );

					cmd.CommandText =	"SELECT DISTINCT(scale_ph.id),clock, ph, scale_ph.reg_date " +
										"FROM scale, scale_ph WHERE scale_ph.reg_date BETWEEN @FROM AND @TO " +
										"AND scale.scale_id = @SCALE_ID" +
										" AND scale.pc_id = @PC_ID" +
										" AND scale_ph.scale_no = scale.id ORDER BY scale_ph.reg_date, clock";
					// setParameter removes the previous scale's value before adding, because
					// adding a second parameter with the same name would break the command.
					setParameter( cmd, "@SCALE_ID", scale.ScaleId );
					// A scale_id is matched together with pc_id, so two controllers that both have
					// scale 1 do not mix their readings.
					setParameter( cmd, "@PC_ID", scale.PcId );
				
					// Columns are read by name and cast directly, so a NULL in ph, clock or
					// reg_date throws and the whole call returns null.
					SqlDataReader r = cmd.ExecuteReader();

					while( r.Read())
					{
						// The pig-count argument is -1 because pH rows carry no pig count.
						scaleSection.Values.Add( new DayClockResult( (DateTime)r["reg_date"],(double)r["ph"],(int) r["clock"], -1 ));
					}
					// The reader must be closed before the next ExecuteReader on this connection,
					// otherwise the next scale's query fails.
					r.Close();
					result.PhScales.Add(scaleSection);
				}
				return result;
			}
			catch( Exception ex)
			{
				// Errors are only logged; the method then falls through to return null, and the
				// SQL text printed is whichever query was current.
				Console.Out.WriteLine( ex.ToString() );
				if( cmd != null)
					Console.Out.WriteLine( "SQL:\n" + cmd.CommandText );
			} 
			finally
			{
				// close the database connection
				try
				{
					// A failure while closing is swallowed so it cannot hide the result or the
					// logged error.
					conn.Close();
				}
				catch(Exception)
				{
					// ignore exception on close
				}
			}

			// Reached only after an exception; callers must treat null as failure.
			return null;
		} // getOverviewDataForScales



        /// <summary>
        /// Runs four passes over the requested sections (feeding, water, dead pigs, temperature),
        /// then for each requested group loads the same four series plus averaged reference series
        /// from up to three earlier groups. Returns null if any query fails.
        /// </summary>
        public FarmOverviewResult getOverviewDataForSectionGroups( FarmOverviewSearchParams searchParams )
        {

            // All four section passes and the group passes share this one command, so parameter
            // handling between them must keep @FROM/@TO correct.
            SqlConnection conn = Connection.Instance.MyConnection;
            SqlCommand cmd = conn.CreateCommand();

            try
            {
				FarmOverviewResult result = new FarmOverviewResult();
                // Same whole-day range as in the scale method: From at midnight, To up to 23:59:59
                // plus 99 ms.
                cmd.Parameters.Add("@FROM", new DateTime(searchParams.From.Year, searchParams.From.Month, searchParams.From.Day));
                cmd.Parameters.Add("@TO", new DateTime(searchParams.To.Year, searchParams.To.Month, searchParams.To.Day, 23, 59, 59, 99) );
                // Feeding pass: one ResultSection per section, rows ordered by date.
                foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
                {
                    // load the feeding results
                    ResultSection feedingSection = new ResultSection(section.Id, section.Name);

                    // Sections are matched by section_id together with pc_id, since section
                    // numbers repeat across controllers.
                    cmd.CommandText = "SELECT DISTINCT(feeding_usage.id),kg, fesv, fedr,feeding_usage.reg_date, pig_count FROM section, feeding_usage WHERE " +
										"feeding_usage.reg_date BETWEEN @FROM AND @TO AND section.section_id = @SECTION_ID" +
										" AND section.pc_id = @PC_ID" +
										" AND feeding_usage.section_id = section.id ORDER BY feeding_usage.reg_date";
                    // Replacing @SECTION_ID and @PC_ID per section keeps the command at one value
                    // per name.
                    setParameter( cmd, "@SECTION_ID", section.Id );
                    setParameter( cmd, "@PC_ID", section.PcId );

                    SqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        // Feeding rows have no clock column, so they are ordered by reg_date only.
                        feedingSection.Values.Add(new DayFeedingResult( (DateTime) r["reg_date"],0,(double)r["kg"], 
																		(double)r["fesv"], (double)r["fedr"], 
																		(int)r["pig_count"]));
                    }
                    // Closed before the next section's query; the same rule holds in every loop
                    // below.
                    r.Close();
                    result.FeedingSections.Add(feedingSection);
                }

                // Water pass: the parameter values left by the last feeding iteration are replaced
                // at the start of each iteration here.
                foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
                {
                    // load the water results
                    ResultSection waterSection = new ResultSection(section.Id, section.Name);

                    // Ordered by date then clock, so readings taken several times a day keep their
                    // clock order inside each day.
                    cmd.CommandText = "SELECT DISTINCT(water_usage.id),clock, kg_Water, water_usage.reg_date, pig_count FROM section, water_usage WHERE " +
										"water_usage.reg_date BETWEEN @FROM AND @TO AND section.section_id = @SECTION_ID" +
										" AND section.pc_id = @PC_ID" +
										" AND water_usage.section_id = section.id ORDER BY water_usage.reg_date, clock";
                    setParameter( cmd, "@SECTION_ID", section.Id );
                    setParameter( cmd, "@PC_ID", section.PcId );

                    SqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        // The pig count of each water row is kept, unlike temperature and pH rows,
                        // which pass -1.
                        DayResult res = new DayClockResult((DateTime) r["reg_date"],(double)r["kg_water"],(int) r["clock"], (int)r["pig_count"]);
                        waterSection.Values.Add(res);
                    }
                    r.Close();
                    result.WaterSections.Add(waterSection);
                }

                // Dead-pig pass: besides the daily count, each row carries a running total for its
                // section.
                foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
                {
                    // load the dead pigs results
                    ResultSection deadSection = new ResultSection(section.Id, section.Name);

                    cmd.CommandText = "SELECT DISTINCT(dead_pigs.id),avg_Weight, dead_pigs, dead_pigs.reg_date, group_id, pig_count FROM section, dead_pigs WHERE " +
										"dead_pigs.reg_date BETWEEN @FROM AND @TO AND section.section_id = @SECTION_ID" +
										" AND section.pc_id = @PC_ID" +
										" AND dead_pigs.section_id = section.id ORDER BY dead_pigs.reg_date";
                    setParameter( cmd, "@SECTION_ID", section.Id );
                    setParameter( cmd, "@PC_ID", section.PcId );

                    SqlDataReader r = cmd.ExecuteReader();
                    // The running total starts at zero for each section, so totals never carry
                    // over between sections.
                    int deadsSum = 0;
                    while (r.Read())
                    {
                        // Because rows come in reg_date order, the total is cumulative in time;
                        // e.g. counts 2, 0, 3 give totals 2, 2, 5.
                        deadsSum += (int)r["dead_pigs"];
                        deadSection.Values.Add(new DayDeadResult( (DateTime) r["reg_date"],(double)r["avg_weight"],
																  (int)r["dead_pigs"],(int)r["pig_count"],deadsSum));
                    }
                    r.Close();
                    result.DeadSections.Add(deadSection);
                }

                // Temperature pass, shaped like the water pass but with no pig count.
                foreach (FarmOverviewNavigation.Section section in searchParams.Sections)
                {
                    // load the temperature results
                    ResultSection temperatureSection = new ResultSection(section.Id, section.Name);

                    cmd.CommandText = "SELECT DISTINCT(temperature.id),clock, temperature, temperature.reg_date FROM section, temperature WHERE " +
										"temperature.reg_date BETWEEN @FROM AND @TO AND section.section_id = @SECTION_ID" +
										" AND section.pc_id = @PC_ID" +
										" AND temperature.section_id = section.id ORDER BY temperature.reg_date, clock";
                    setParameter( cmd, "@SECTION_ID", section.Id );
                    setParameter( cmd, "@PC_ID", section.PcId );

                    SqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        temperatureSection.Values.Add(new DayClockResult( (DateTime)r["reg_date"],(double)r["temperature"],
																		  (int)r["clock"], -1 ));
                    }
                    r.Close();
                    result.TemperatureSections.Add(temperatureSection);
                }


				// For each requested group: find up to three earlier groups in the same
				// group-number range, load the group's own series, then average the earlier
				// groups' series for the same group-day window.
				foreach( FarmOverviewNavigation.Group groupInList in searchParams.Groups )
				{
					// The reference loop below clears all parameters and sets @FROM/@TO to shifted
					// dates, so from the second group on these must be removed and re-added with
					// the search dates.
					int paramFromIndex = cmd.Parameters.IndexOf("@FROM");
					if( paramFromIndex != -1 )
						cmd.Parameters.RemoveAt(paramFromIndex);
					int paramToIndex = cmd.Parameters.IndexOf("@TO");
					if( paramToIndex != -1 )
						cmd.Parameters.RemoveAt(paramToIndex);

					cmd.Parameters.Add("@FROM", new DateTime(searchParams.From.Year, searchParams.From.Month, searchParams.From.Day));
					cmd.Parameters.Add("@TO", new DateTime(searchParams.To.Year, searchParams.To.Month, searchParams.To.Day, 23, 59, 59, 99) );

					// @GROUPSTART is also cleared by the reference loop, so it is rebuilt per
					// group.
					int paramGroupIndex = cmd.Parameters.IndexOf("@GROUPSTART");
					if( paramGroupIndex != -1)
						cmd.Parameters.RemoveAt( paramGroupIndex );
					// The current group's start date becomes the upper bound for the reference
					// groups, which must have started strictly earlier.
					cmd.Parameters.Add("@GROUPSTART", groupInList.StartDate );
 

					// The default bounds let any group_id match when the group has no grouping
					// range; -1 means that side is not set.
					int groupREGBottom = 0;
					int groupREGTop = 99999999;
					if( groupInList.GroupingStartId != -1 ) groupREGBottom = groupInList.GroupingStartId;
					if( groupInList.GroupingEndId != -1 ) groupREGTop = groupInList.GroupingEndId;

					// retrieve references group data ( last succeeding groups for the same group no. )
					cmd.CommandText = "SELECT TOP 3 * FROM groups WHERE start_date < @GROUPSTART AND group_id >= @GROUP_BOTTOM" +
											" AND group_id <= @GROUP_TOP ORDER BY start_date DESC";
					// The TOP 3 query keeps only the three most recent earlier groups inside the
					// range, newest first.
					setParameter( cmd, "@GROUP_BOTTOM", groupREGBottom );
					setParameter( cmd, "@GROUP_TOP", groupREGTop );
					// Maps each reference group's groups.id to its start date; the loop below
					// walks this table in no fixed order, but sums and counts do not depend on
					// that order.
					Hashtable groupStartDays = new Hashtable();
					SqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                        groupStartDays[r["id"]] = r["start_date"];
					r.Close();
                         
					// loop through the groups
					// check for feeding usage for the current group
					ResultGroup feedingGroup = getGroupFeedingUsage( cmd, groupInList );
					result.FeedingGroups.Add( feedingGroup );

					// check for water usage for the current group
					ResultGroup waterGroup = getGroupWaterUsage( cmd, groupInList );
					result.WaterGroups.Add( waterGroup );

                    // check for dead pigs for the current group
                    ResultGroup deadGroup = getGroupDeadPigs( cmd, groupInList );
                    result.DeadGroups.Add( deadGroup );


					// check for temperature for the current group
					ResultGroup temperatureGroup = getGroupTemperature( cmd, groupInList );
					result.TemperatureGroups.Add( temperatureGroup );
					

					// The search range is turned into group days counted from this group's start;
					// e.g. start on the 1st, From on the 11th and To on the 20th give days 10 to
					// 19.
					int searchParamsDayFrom = (new DateTime(searchParams.From.Year, searchParams.From.Month, searchParams.From.Day) - groupInList.StartDate).Days;
					int searchParamsDayTo = (new DateTime(searchParams.To.Year, searchParams.To.Month, searchParams.To.Day) - groupInList.StartDate).Days;

					// A search that begins before the group started is clamped to day 0, so the
					// reference groups are never read from before their own start.
					if( searchParamsDayFrom < 0) searchParamsDayFrom = 0;
					if( searchParamsDayTo < 0) searchParamsDayTo = 0;

					// Each pair holds one running sum per group day (or per "day - clock" text
					// key) and how many rows went into it, so the sums can later be turned into
					// averages.
					Hashtable feedingRefs = new Hashtable();
					Hashtable feedingRefCounts = new Hashtable();
					Hashtable waterRefs = new Hashtable();
					Hashtable waterRefCounts = new Hashtable();
					Hashtable deadRefs = new Hashtable();
					Hashtable deadRefCounts = new Hashtable();
					Hashtable temperatureRefs = new Hashtable();
					Hashtable temperatureRefCounts = new Hashtable();
					// Per reference group: its last group day with dead-pig rows and the running
					// total reached on it.
					Hashtable groupRefs = new Hashtable();
	
					foreach( DictionaryEntry de in groupStartDays)
					{
						int groupId = (int)de.Key;
						DateTime groupStartDate = (DateTime)de.Value;
						
						// The same group-day window is laid over the reference group; e.g. a group
						// started on the 1st of an earlier month with days 10 to 19 reads its 11th
						// to its 20th.
						DateTime dtFrom = groupStartDate.AddDays( searchParamsDayFrom );
						DateTime dtTo = groupStartDate.AddDays( searchParamsDayTo );
						// A minimal group with only the start date and groups row id set (other
						// fields -1), so the helpers compute GroupDay from the reference group's
						// own start.
						FarmOverviewNavigation.Group g = new FarmOverviewNavigation.Group(-1,-1,-1,-1,groupStartDate,groupStartDate, groupId );

						// Clear drops @GROUPSTART, @GROUP_BOTTOM and the old dates; the helpers
						// then add @GROUP_AUTO_ID themselves.
						cmd.Parameters.Clear();
						cmd.Parameters.Add("@FROM", new DateTime(dtFrom.Year, dtFrom.Month, dtFrom.Day) );
						cmd.Parameters.Add("@TO", new DateTime(dtTo.Year, dtTo.Month, dtTo.Day, 23, 59, 59, 99) );

						ResultGroup feeding = getGroupFeedingUsage( cmd, g );
						// Feeding values are summed per group day. Several sections on one day
						// each add a row and raise the count, so the average is per row, not per
						// group.
						foreach( DayFeedingResult day in feeding.Values)
						{
							if( feedingRefs.ContainsKey( (int)day.GroupDay ) )
							{
								DayFeedingResult dr = (DayFeedingResult)feedingRefs[ (int) day.GroupDay ];
								dr.Kg += day.Kg;
								dr.Fesv += day.Fesv;
								dr.Fedr += day.Fedr;
								feedingRefCounts[ (int)day.GroupDay ] = (int)feedingRefCounts[ (int) day.GroupDay ]+1;
							}
							else
							{
                                // The first row for a day becomes the accumulator object itself,
                                // so later rows are added into it and it is divided in place at
                                // the end.
                                feedingRefs[(int) day.GroupDay] = day;
								feedingRefCounts[ (int) day.GroupDay ] = 1;
							}
						}

						ResultGroup water = getGroupWaterUsage( cmd, g );
						foreach( DayClockResult day in water.Values)
						{
							// Water is keyed by text of group day and clock, e.g. "12 - 6", so
							// only readings at the same clock on the same day are averaged
							// together.
							if( waterRefs.ContainsKey( day.GroupDay + " - " + day.Clock ) )
							{
								DayClockResult dr = (DayClockResult)waterRefs[ day.GroupDay + " - " + day.Clock ];
								dr.Val += day.Val;
								waterRefCounts[ day.GroupDay + " - " + day.Clock ] = (int)waterRefCounts[ day.GroupDay + " - " + day.Clock]+1;
							}
							else
							{
								waterRefs[ day.GroupDay + " - " + day.Clock ] = day;
								waterRefCounts[ day.GroupDay + " - " + day.Clock ] = 1;
							}
						}

						ResultGroup deads = getGroupDeadPigs( cmd, g );
                        // Both values and the seen-days table are reset per reference group,
                        // because they describe only that group.
                        int highestGroupDay = 0;
                        int lastSumDead = 0;
                        Hashtable groupDaysSeen = new Hashtable();
						foreach( DayDeadResult day in deads.Values)
						{
                            // Dead rows are summed per group day across all reference groups; the
                            // running totals are added too, so the stored total becomes a sum of
                            // per-group cumulative values.
                            if (deadRefs.ContainsKey(day.GroupDay))
                            {
                                DayDeadResult dr = (DayDeadResult)deadRefs[day.GroupDay];
								dr.Val += day.Val;
								((DayDeadResult)deadRefs[ day.GroupDay ]).SumDeadPigCount += groupDaysSeen.ContainsKey(day.GroupDay) ? day.DeadPigCount : day.SumDeadPigCount;
                                deadRefCounts[day.GroupDay] = (int)deadRefCounts[day.GroupDay] + 1;
                            }
                            else
                            {
                                deadRefs[day.GroupDay] = day;
                                deadRefCounts[day.GroupDay] = 1;
                            }

                            // Marks the day as seen for this reference group only, which drives
                            // the choice just above.
                            groupDaysSeen[day.GroupDay] = 1;

                            // For each reference group, this records its last group day and the
                            // cumulative deaths reached on it. Of several rows on that same day,
                            // the running total of the last one is kept.
                            if (day.GroupDay > highestGroupDay)
                            {
                                // reference group has more days than the compared one
                                highestGroupDay = day.GroupDay;
                                lastSumDead = day.SumDeadPigCount;
                            }
                            else if (day.GroupDay == highestGroupDay)
                            {
                                // the two have equal number of days
                                lastSumDead = day.SumDeadPigCount;
                            }
                            // Progress of the dead-pig accumulation is written to the console for
                            // each row.
                            Console.Out.WriteLine("day: " + day.GroupDay + ", sumdead: " + day.SumDeadPigCount +
                                    ", counted: " + deadRefCounts[day.GroupDay]);
                        }
                        // Stored after the group's rows are read, so the values hold its final day
                        // and final total.
                        groupRefs[groupId] = new RefGroupData(highestGroupDay, lastSumDead);

						// Temperature follows the water scheme, keyed by day and clock text.
						ResultGroup temperature = getGroupTemperature( cmd, g );
						foreach( DayClockResult day in temperature.Values)
						{
							if( temperatureRefs.ContainsKey( day.GroupDay + " - " + day.Clock ) )
							{
								DayClockResult dr = (DayClockResult)temperatureRefs[ day.GroupDay + " - " + day.Clock ];
								dr.Val += day.Val;
								temperatureRefCounts[ day.GroupDay + " - " + day.Clock ] = (int)temperatureRefCounts[ day.GroupDay + " - " + day.Clock]+1;
							}
							else
							{
								temperatureRefs[ day.GroupDay + " - " + day.Clock ] = day;
								temperatureRefCounts[ day.GroupDay + " - " + day.Clock ] = 1;
							}
						}
					}

					// Sums become averages by dividing by row counts; e.g. 100 and 120 kg on one
					// day give 220 / 2 = 110.
					foreach( DictionaryEntry de in feedingRefs )
					{
						DayFeedingResult dr = (DayFeedingResult)de.Value;
						dr.Kg = dr.Kg / (int)feedingRefCounts[ de.Key ];
						dr.Fesv = dr.Fesv / (int)feedingRefCounts[ de.Key ];
						dr.Fedr = dr.Fedr / (int)feedingRefCounts[ de.Key ];
					}
					// The reference table is keyed by group day, so callers can match it to the
					// group's own rows by GroupDay.
					feedingGroup.ReferenceData = feedingRefs;

					foreach( DictionaryEntry de in waterRefs )
					{
						DayClockResult dr = (DayClockResult)de.Value;
						dr.Val = dr.Val / (int)waterRefCounts[ de.Key ];
					}
					waterGroup.ReferenceData = waterRefs;

					// Turns summed cumulative deaths into one average curve over all reference
					// groups.
					foreach( DictionaryEntry deDead in deadRefs )
					{
						DayDeadResult dr = (DayDeadResult)deDead.Value;
                        // for each day of reference group's days that don't belong to the compared week
                        // add the last summarized dead pigs sum
                        foreach (RefGroupData groupData in groupRefs.Values)
                        {
                            // A reference group whose rows end before this day still adds its
                            // final total, so its curve stays flat instead of dropping to zero.
                            // E.g. group C ends on day 15 with 6, so 6 is added on days after 15.
                            if (dr.GroupDay > groupData.HighestGroupDay)
                                dr.SumDeadPigCount += groupData.LastSumDead;
                        }
                        Console.Out.WriteLine("Sum dead pigs day: " + dr.GroupDay + " before division : " + dr.SumDeadPigCount);
                        // The divisor is the number of reference groups, not rows, and Math.Round
                        // uses banker's rounding; e.g. (4 + 5 + 6) / 3 = 5, and 5 / 2 = 2.5
                        // becomes 2. With no reference groups this table is empty, so no division
                        // happens.
                        dr.SumDeadPigCount = (int) Math.Round( (double)dr.SumDeadPigCount / groupStartDays.Count, 0);
                        Console.Out.WriteLine("sumdead: " + dr.SumDeadPigCount + ", counted: " +
                            deadRefCounts[ deDead.Key ] + ", day: " + dr.GroupDay);

					}
                    deadGroup.ReferenceData = deadRefs;

					// Temperature averages per day-and-clock key, same as water.
					foreach( DictionaryEntry de in temperatureRefs )
					{
						DayClockResult dr = (DayClockResult)de.Value;
						dr.Val = dr.Val / (int)temperatureRefCounts[ de.Key ];
					}
					temperatureGroup.ReferenceData = temperatureRefs;

				}

                // Lists in the result follow the order of the requested sections and groups.
                return result;
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine(ex.ToString());
                if (cmd != null)
                    Console.Out.WriteLine("SQL:\n" + cmd.CommandText);
            }
            finally
            {
                // close the database connection
                try
                {
                    conn.Close();
                }
                catch (Exception)
                {
                    // ignore exception on close
                }
            }

            // Reached only when an exception was caught.
            return null;
        } // getOverviewDataForGroups

        /// <summary>
        /// Removing any parameter of the same name before adding lets one command be reused across
        /// loops; AddWithValue infers the SQL type from the value.
        /// </summary>
        private void setParameter( SqlCommand cmd, string name, object value )
        {
            int paramIndex = cmd.Parameters.IndexOf( name );
            if( paramIndex != -1 )
                cmd.Parameters.RemoveAt( paramIndex );
            cmd.Parameters.AddWithValue( name, value );
        }

        private ResultGroup getGroupFeedingUsage( SqlCommand cmd, FarmOverviewNavigation.Group group )
        {
            ResultGroup RESUlt = new ResultGroup( group.Id );

            cmd.CommandText = @"
SELECT DISTINCT(feeding_usage.id),kg, fesv, fedr, feeding_usage.reg_date, section.pig_count
FROM groups, section, feeding_usage 
WHERE feeding_usage.reg_date BETWEEN @FROM AND @TO AND groups.id = @GROUP_AUTO_ID AND
groups.id = section.group_id AND feeding_usage.section_id = section.id ORDER BY feeding_usage.reg_date";
            // The group's row id in the groups table, not its group number, selects its sections.
            setParameter( cmd, "@GROUP_AUTO_ID", group.AutoId );

			// Writes the group id and the query text to the console before running it.
			Console.Out.WriteLine("----------------- " + group.Id + "\n" + cmd.CommandText.Replace("@FROM", cmd.Parameters["@FROM"] + "").Replace("@TO", cmd.Parameters["@TO"] + "")
				 + "\n\n------------");
            SqlDataReader r = cmd.ExecuteReader();
			while( r.Read())
			{
				DayFeedingResult dr = new DayFeedingResult( (DateTime) r["reg_date"],0,(double)r["kg"], 
															(double)r["fesv"], (double)r["fedr"], 
															(int)r["pig_count"]);
			    // TimeSpan.Days truncates, so a row at 10:00 on the 15th for a group started at
			    // midnight on the 1st gets day 14.
			    dr.GroupDay = ((DateTime) r["reg_date"] - group.StartDate).Days;
				RESUlt.Values.Add( dr );
			}
			r.Close();

            return RESUlt;
        }

        /// <summary>
        /// Same scheme as feeding for water rows, ordered by date then clock so clock order inside
        /// a day is kept.
        /// </summary>
        private ResultGroup getGroupWaterUsage( SqlCommand cmd, FarmOverviewNavigation.Group group )
        {
            ResultGroup RESUlt = new ResultGroup( group.Id );

            cmd.CommandText = @"
SELECT DISTINCT(water_usage.id),clock, kg_Water, water_usage.reg_date, section.pig_count
FROM groups, section, water_usage 
WHERE water_usage.reg_date BETWEEN @FROM AND @TO AND groups.id = @GROUP_AUTO_ID AND
groups.id = section.group_id AND water_usage.section_id = section.id ORDER BY water_usage.reg_date, clock";
            setParameter( cmd, "@GROUP_AUTO_ID", group.AutoId );

			SqlDataReader r = cmd.ExecuteReader();
			while( r.Read())
			{
				DayResult dr = new DayClockResult( (DateTime) r["reg_date"], (double)r["kg_water"], (int) r["clock"],
															(int)r["pig_count"]);
			    // GroupDay is the key the reference averaging uses together with the clock.
			    dr.GroupDay = ((DateTime) r["reg_date"] - group.StartDate).Days;
				RESUlt.Values.Add( dr );
			}
			r.Close();
				
			return RESUlt;
		}

        /// <summary>
        /// Dead-pig rows for the group with a running total over all its sections, in reg_date
        /// order.
        /// </summary>
        private ResultGroup getGroupDeadPigs(SqlCommand cmd, FarmOverviewNavigation.Group group)
        {
            ResultGroup RESUlt = new ResultGroup(group.Id);

            cmd.CommandText = @"
SELECT DISTINCT(dead_pigs.id),avg_Weight, dead_pigs, dead_pigs.reg_date, section.pig_count
FROM groups, section, dead_pigs 
WHERE dead_pigs.reg_date BETWEEN @FROM AND @TO AND groups.id = @GROUP_AUTO_ID AND
groups.id = section.group_id AND dead_pigs.section_id = section.id ORDER BY dead_pigs.reg_date";
            setParameter( cmd, "@GROUP_AUTO_ID", group.AutoId );

			SqlDataReader r = cmd.ExecuteReader();
            // The total spans all sections of the group, so rows of different sections on one day
            // each raise it.
            int deadsSum = 0;
			while( r.Read())
			{
                // Summed before the result is built, so each row's total includes itself.
                deadsSum += (int)r["dead_pigs"];
				DayDeadResult dr = new DayDeadResult( (DateTime) r["reg_date"], (double)r["avg_weight"],
															  (int)r["dead_pigs"],(int)r["pig_count"],deadsSum);
			    // Several rows can share one GroupDay here; the caller relies on that when
			    // combining running totals.
			    dr.GroupDay = ((DateTime) r["reg_date"] - group.StartDate).Days;
				RESUlt.Values.Add( dr );
			}
			r.Close();
				
			return RESUlt;
		}

        /// <summary>
        /// Temperature rows for the group, with -1 as pig count.
        /// </summary>
        private ResultGroup getGroupTemperature( SqlCommand cmd, FarmOverviewNavigation.Group group )
        {
			ResultGroup RESUlt = new ResultGroup( group.Id );

			cmd.CommandText = @"
SELECT DISTINCT(temperature.id),clock, temperature,temperature.reg_date
FROM groups, section, temperature 
WHERE temperature.reg_date BETWEEN @FROM AND @TO AND groups.id = @GROUP_AUTO_ID AND
groups.id = section.group_id AND temperature.section_id = section.id ORDER BY temperature.reg_date, clock";
            setParameter( cmd, "@GROUP_AUTO_ID", group.AutoId );

			SqlDataReader r = cmd.ExecuteReader();
			while( r.Read())
			{
				DayClockResult dr = new DayClockResult( (DateTime) r["reg_date"],(double)r["temperature"], 
															(int) r["clock"], -1 );
			    dr.GroupDay = ((DateTime) r["reg_date"] - group.StartDate).Days;
				RESUlt.Values.Add( dr );
			}
			r.Close();
				
			return RESUlt;
		}


		/// <summary>
		/// Returns alarms registered in the last 180 days, newest first, an empty list if none, or
		/// null after any error.
		/// </summary>
		public System.Collections.ArrayList getAlarms()
		{
			SqlConnection conn = Connection.Instance.MyConnection;
			SqlCommand cmd = conn.CreateCommand();
			ArrayList result = null;
			try
			{

				result = new ArrayList();
				cmd.CommandText = "SELECT * FROM alarms WHERE reg_date > @RETRIEVE_FROM ORDER BY reg_date DESC";
				// The cutoff is taken from the local clock at call time, and reg_date must be
				// strictly later.
				cmd.Parameters.Add("@RETRIEVE_FROM",  DateTime.Now.AddDays(-daysBackToGetData));
				SqlDataReader r = cmd.ExecuteReader();

				while( r.Read())
				{
					// The alarm_result_type text is parsed into the enum by name; a text with no
					// matching name throws, and the method returns null.
					result.Add( new Alarm(	(int)r["id"], (int)r["farm_id" ],(int)r["pc_id" ],(int)r["alarm_source_id" ],
											(double)r["val" ],(ALARM_RESULT_TYPE)Enum.Parse(typeof(ALARM_RESULT_TYPE), (string)r["alarm_result_type" ]), (DateTime)r["reg_date" ],
											(string)r["sections"]) );
				}
				r.Close();
			}
			catch( Exception ex)
			{
				Console.Out.WriteLine( ex.ToString() );
				if( cmd != null)
					Console.Out.WriteLine( "SQL:\n" + cmd.CommandText );
				// Discards any alarms read before the failure, so callers see either all rows or
				// null.
				result = null;
			} finally
			{
				conn.Close();
			}
			return result;
		}

		/// <summary>
		/// Fills the four alarm settings from alarm_settings rows, matching each row to a setting
		/// by its id.
		/// </summary>
		public AlarmSettings getAlarmSettings()
		{
			SqlConnection conn = Connection.Instance.MyConnection;
			SqlCommand cmd = conn.CreateCommand();
			AlarmSettings result = null;
			try
			{
				// The object starts with its own defaults, so settings with no row keep those
				// values.
				result = new AlarmSettings();
				cmd.CommandText = "SELECT * FROM alarm_settings";
				SqlDataReader r = cmd.ExecuteReader();
				while( r.Read() )
				{
					int type = (int)r["id"];
					AlarmSettings.Setting setting = null;
					// The id of each row picks which of the four settings receives its limits and
					// SMS count.
					if(type == result.DeadPigs.Id) setting = result.DeadPigs;
					else if(type == result.FeedingUsage.Id) setting = result.FeedingUsage;
					else if(type == result.Temperature.Id) setting = result.Temperature;
					else if(type == result.WaterUsage.Id) setting = result.WaterUsage;

					setting.ValueAbove = (double) r["value_above"];
					setting.ValueBelow = (double) r["value_below"];
					setting.MaxSmsCount = (int)r["max_sms_count"];
				}
				r.Close();
			}
			catch( Exception ex)
			{
				// After an error the settings object is still returned, with any rows read before
				// the failure applied.
				Console.Out.WriteLine( ex.ToString() );
				if( cmd != null)
					Console.Out.WriteLine( "SQL:\n" + cmd.CommandText );

			} finally
			{
				conn.Close();
			}
			return result;
		}

		/// <summary>
		/// Builds the update queries for the settings and hands them to the connection as one
		/// batch; returns its result, or false when an exception is thrown.
		/// </summary>
		public bool setAlarmSettings( AlarmSettings alarmSettings)
		{
			try
			{
				ArrayList queries = new ArrayList();
				// The query list is filled by the call through its first argument.
				ResultProcessor.Instance.generateSQLCommandForAlarmSettings( queries, alarmSettings );				
				return Connection.Instance.transaction_Command( queries );
			} 
			catch( Exception ex)
			{
				Console.Out.WriteLine( ex.ToString() );
				return false;
			}
		}

        /// <summary>
        /// Grouping read and write are handled by ResultProcessor; these three methods only forward
        /// to it.
        /// </summary>
        public GroupingList getGroupings()
        { 
            return ResultProcessor.Instance.getGroupings();
        }

        public bool addGrouping(Grouping grouping)
        {
            return ResultProcessor.Instance.addGrouping( grouping );
        }

        public bool addGroupings(GroupingList groupingList)
        {
            return ResultProcessor.Instance.addGroupings( groupingList );
        }



		/// <summary>
		/// Builds the navigation tree: farms found through process controllers seen in the last 180
		/// days. Under each controller it places sections with recent data, groups ending after the
		/// cutoff and scales. Returns null on any error.
		/// </summary>
		public FarmOverviewNavigation getNavigation()
		{
			SqlConnection conn = Connection.Instance.MyConnection;
			SqlCommand cmd = conn.CreateCommand();

			try
			{
				// define farm and processController hash tables for later use
				Hashtable farms = new Hashtable();
                
				Hashtable processControllers = new Hashtable();

			
				// Retrieve groupings
				GroupingList groupingList = getGroupings();
                
				// Retrieve process controllers
				cmd.CommandText = "SELECT * FROM processcontroller WHERE last_retrieval_date > @RETRIEVE_FROM ORDER BY farm_id, pc_id";
				// @RETRIEVE_FROM stays on the command and is reused by the four section-data
				// queries and the group query below.
				cmd.Parameters.Add("@RETRIEVE_FROM", DateTime.Now.AddDays(-daysBackToGetData));
                SqlDataReader r = cmd.ExecuteReader();

				while( r.Read())
				{
					// A farm is created the first time its farm_id appears; its name is empty.
					if(!farms.ContainsKey( r["farm_id"] ) )
					{
						FarmOverviewNavigation.Farm farm = new FarmOverviewNavigation.Farm((int)r["farm_id"], "");
						farms[r["farm_id"]] = farm;
					}

					FarmOverviewNavigation.Farm FOFarm = (FarmOverviewNavigation.Farm)farms[r["farm_id"]];

					FarmOverviewNavigation.ProcessController pController = new FarmOverviewNavigation.ProcessController( (int)r["pc_id"], "", (int)r["farm_id"] );
					
					foreach (Grouping grouping in groupingList)
					{
						// New Grouping objects are built per controller, so controllers do not
						// share grouping instances.
						pController.Groupings.Add( new Grouping(grouping.Id, grouping.Name, grouping.StartGroupNo, grouping.EndGroupNo) );
					}
					
					// Rows are ordered by farm then pc_id; if a pc_id appears twice, the later
					// controller replaces the earlier in this table but both stay under the farm.
					processControllers[ pController.Id ] = pController;
					FOFarm.ProcessControllers.Add( pController );
				}
				r.Close();
/*------------------------------------------------------------------------------------------------
 *  SECTIONS START
 *------------------------------------------------------------------------------------------------*/
  

                Hashtable sectionIdHashTable = new Hashtable();

                cmd.CommandText = "SELECT distinct [section].section_id, pc_id FROM [section], feeding_usage " +
                    "WHERE feeding_usage.reg_date > @RETRIEVE_FROM AND feeding_usage.section_id = [section].id " +
                    "ORDER BY [section].section_id";
                r = cmd.ExecuteReader();

                while( r.Read())
				{
					if( processControllers.ContainsKey( r["pc_id"] ) )
					{
						// The value is unused and only key presence matters; a section found by
						// several tables is stored once.
						sectionIdHashTable[ r["pc_id"] + " - " + r["section_id"] ] = 1;
					}
				}
                r.Close();

                // Dead-pig data, same key scheme as above.
                cmd.CommandText = "SELECT distinct [section].section_id, pc_id FROM [section], dead_pigs " +
                    "WHERE dead_pigs.reg_date > @RETRIEVE_FROM AND dead_pigs.section_id = [section].id " +
                    "ORDER BY section.section_id";
                
                r = cmd.ExecuteReader();
				while( r.Read())
				{
                    if (processControllers.ContainsKey(r["pc_id"]))
					{
						sectionIdHashTable[ r["pc_id"] + " - " + r["section_id"] ] = 1;
					}
				}
                r.Close();

                // Temperature data, same key scheme.
                cmd.CommandText = "SELECT distinct [section].section_id, pc_id FROM [section], temperature " +
                    "WHERE temperature.reg_date > @RETRIEVE_FROM AND temperature.section_id = [section].id " +
                    "ORDER BY section.section_id";
                
                r = cmd.ExecuteReader();
				while( r.Read())
				{
                    if (processControllers.ContainsKey(r["pc_id"]))
					{
						sectionIdHashTable[ r["pc_id"] + " - " + r["section_id"] ] = 1;
					}
				}
                r.Close();

                // Water data, same key scheme.
                cmd.CommandText = "SELECT distinct [section].section_id, pc_id FROM [section], water_usage " +
                    "WHERE water_usage.reg_date > @RETRIEVE_FROM AND water_usage.section_id = [section].id " +
                    "ORDER BY section.section_id";
                
                r = cmd.ExecuteReader();
				while( r.Read())
				{
                    if (processControllers.ContainsKey(r["pc_id"]))
					{
						sectionIdHashTable[ r["pc_id"] + " - " + r["section_id"] ] = 1;
					}
                }
                r.Close();

                // Collect group table into a hashtable (table_id, group_id)
                // This is necessary for joining sections and groups in the next query.
                // There are groups in groups table, that have no sections,
                // so there is no way to get right group_id for sections that belong
                // those groups.
				
                cmd.CommandText = "SELECT id, group_id FROM groups";
                r = cmd.ExecuteReader();

                // Maps groups.id to group_id, used to file each section under the group number of
                // its groups row.
                Hashtable groupTableIds = new Hashtable();
                while (r.Read())
                {
                    groupTableIds[ (int)r["id"] ] = (int)r["group_id"];
                }
                r.Close();

                // Construct hierarchy from sql query by using control brakes
                // The query constructed in a proper way will ensure that only sections related to feedings,
                // water usage, dead pigs and temperatures are shown.
                
                cmd.CommandText = @"SELECT * 
FROM section, 
( 
SELECT section_id, pc_id, MAX(id) AS autoGenId
FROM section
GROUP BY section_id, pc_id
) AS uniqueIds
WHERE id = uniqueIds.autogenId ORDER BY Section.section_id";

                // The query returns only the newest section row (highest id) per section_id and
                // pc_id, so a section that was registered again appears once, with its latest name
                // and group.
                r = cmd.ExecuteReader();

                while (r.Read())
                {
                    // A section is added only if its controller was loaded and it has data after
                    // the cutoff.
                    if( processControllers.ContainsKey( r["pc_id"] ) && sectionIdHashTable.ContainsKey( r["pc_id"] + " - " + r["section_id"] ) )
                    {
						FarmOverviewNavigation.ProcessController csController = (FarmOverviewNavigation.ProcessController) processControllers[ r["pc_id"] ];
                        // A Hashtable returns null for a missing key, so a section whose group row
                        // is missing is filed under group -1.
                        int groupId = (groupTableIds[ r["group_id"] ] == null) ? -1 : (int)groupTableIds[ r["group_id"] ];

						// The section keeps its own row id and raw group_id besides the resolved
						// group number.
						FarmOverviewNavigation.Section section = new FarmOverviewNavigation.Section( (int)r["section_id"], (string)r["name"], (int)r["pc_id"], (int)r["farm_id"], (int)r["id"], (int)r["group_id"] );

                        csController.addSection(groupId, section);
                    }
				}
 r.Close();

/*------------------------------------------------------------------------------------------------
 *  SECTIONS END
 *------------------------------------------------------------------------------------------------*/

                // load groups
				cmd.CommandText = "SELECT DISTINCT(groups.group_id), groups.group_day, groups.start_date, groups.end_date, section.farm_id, " +
									"section.pc_id, groups.id FROM groups, section " +
									"WHERE section.group_id = groups.id AND end_date > @RETRIEVE_FROM ORDER BY groups.group_id";
				r = cmd.ExecuteReader();

				while( r.Read())
				{
                    if (processControllers.ContainsKey(r["pc_id"]))
					{
						FarmOverviewNavigation.ProcessController csController = (FarmOverviewNavigation.ProcessController) processControllers[ r["pc_id"] ];
						// Groups are added by group number. The last argument is the groups row
						// id, which the group overview later uses to find the group's sections.
						csController.addGroup( (int) r["group_id"], 
												new FarmOverviewNavigation.Group( (int) r["group_id"], (int) r["pc_id"], (int) r["farm_id"],  (int) r["group_day"], 
																				  (DateTime) r["start_date"], (DateTime) r["end_date"], (int)r["id"] ) );
					}
				}
				r.Close();

				// load scales
				cmd.CommandText = "SELECT * FROM scale ORDER BY pc_id, scale_id";
				r = cmd.ExecuteReader();
				while (r.Read())
				{
					if( processControllers.ContainsKey( r["pc_id"] ) )
					{
						FarmOverviewNavigation.ProcessController csController = (FarmOverviewNavigation.ProcessController) processControllers[ r["pc_id"] ];
						csController.Scales.Add( new FarmOverviewNavigation.Scale( (int)r["id"], (int) r["pc_id"], (int) r["scale_id"]) );
					}
				}
				r.Close();

				// The tree is built from the farms table, which holds every controller through its
				// farm.
				FarmOverviewNavigation nav = new FarmOverviewNavigation( farms );
				return nav;
			}
			catch( Exception ex)
			{
				Console.Out.WriteLine( ex.ToString() );
				if( cmd != null)
					Console.Out.WriteLine( "SQL:\n" + cmd.CommandText );
			} 
			finally
			{
				// close the database connection
				try
				{
					// Closing errors are ignored as in the other read methods.
					conn.Close();
				}
				catch(Exception)
				{
					// ignore exception on close
				}
			}

			// Reached only after an exception; callers get null instead of a partial tree.
			return null;
		} // getNavigation
	}
}
