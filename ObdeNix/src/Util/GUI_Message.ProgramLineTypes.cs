/*
 * Produces the picklists that grid cells offer as choices. Each picklist is an ArrayList of
 * DictionaryEntry pairs whose key is the stored value and whose value is the caption shown in the
 * current user's language, fetched through coh.getConstText. The program line list lives in a
 * shared field that is cleared, refilled for the active plant type and sorted under a lock. The
 * agitator speed and scale number lists are built fresh on every call. replaceEnumHelper_helper
 * takes such a list, finds the entry whose key matches a given value and hands its caption, or its
 * key when the caption is empty, to replaceFirstSign.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class GUI_Message
    {
        #region Program Line


        /// <summary>
        /// Rebuilds the picklist of program line types for the grid cell in the current user's
        /// language and for the current plant type. Every caption field is refreshed on each call,
        /// so calling this again after a language change updates both the list and the caption
        /// fields.
        /// </summary>
        public void setupProgramProcessSpecial()
        {
            // Locking the list's SyncRoot keeps other code that locks the same object from reading
            // the list while it is empty or half filled. Code that reads without taking this lock
            // gets no such protection. The whole rebuild, including the sort, happens inside the
            // lock.
            lock (programLineTypesForGridCell.SyncRoot)
            {
                // Clearing first makes the method repeatable: without it, a second call would
                // append a second copy of every entry, and a plant type change would leave the old
                // type's entries mixed in with the new ones.
                programLineTypesForGridCell.Clear();

                #region Common Program Lines

                // All captions are loaded before the switch, including ones the current plant type
                // never lists. That way every caption field holds text in the current language
                // whatever plant type is active.
                CONST_PROGRAM_LINE_DEFAULT = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_127, coh.getUser().Language);

                // Each lookup reads coh.getUser().Language again, so every caption comes in
                // whatever language the user has at the moment of that lookup.
                CONST_PROGRAM_LINE_ACTIVATIONSTARTSTOP = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_142, coh.getUser().Language);

                CONST_PROGRAM_LINE_CHECK_DISTRIBUTION = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_143, coh.getUser().Language);

                CONST_PROGRAM_LINE_COMPONENT_INTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_136, coh.getUser().Language);

                CONST_PROGRAM_LINE_FEED_DISTRIBUTION = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_135, coh.getUser().Language);

                CONST_PROGRAM_LINE_GOTOANDDO = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_140, coh.getUser().Language);

                CONST_PROGRAM_LINE_MIX_INTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_128, coh.getUser().Language);

                CONST_PROGRAM_LINE_PAUSE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_133, coh.getUser().Language);

                CONST_PROGRAM_LINE_RECIRCULATION = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_134, coh.getUser().Language);

                CONST_PROGRAM_LINE_RETURN = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_141, coh.getUser().Language);

                CONST_PROGRAM_LINE_STRATEGY = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_139, coh.getUser().Language);

                CONST_PROGRAM_LINE_SYNCHRONIZATION = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_144, coh.getUser().Language);

                CONST_PROGRAM_LINE_TANK_EMPTYING = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_138, coh.getUser().Language);

                CONST_PROGRAM_LINE_TRANSFER_MIX = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_147, coh.getUser().Language);

                CONST_PROGRAM_LINE_WATER_DOSAGE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_137, coh.getUser().Language);

                CONST_PROGRAM_LINE_MIDNIGHT_CALCULATION = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_148, coh.getUser().Language);

                CONST_PROGRAM_LINE_DATABASE_CLEANER = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_149, coh.getUser().Language);

                CONST_PROGRAM_LINE_LIQUID_MINERAL_INTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_150, coh.getUser().Language);

                CONST_PROGRAM_LINE_CHANGE_BATCH_ON_PIPE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_151, coh.getUser().Language);

                CONST_PROGRAM_LINE_ORDER_MIXTURE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_152, coh.getUser().Language);

                CONST_PROGRAM_LINE_INTAKE_FROM_BUFFER_TANK = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_153, coh.getUser().Language);

                CONST_PROGRAM_LINE_CHECKORDERQUEUE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_154, coh.getUser().Language);

                CONST_PROGRAM_LINE_MP_CHECKMIXSILOSENSORS = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_155, coh.getUser().Language);

                CONST_PROGRAM_LINE_MP_MIXDELIVERYTOMIXSILO = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_156, coh.getUser().Language);

                CONST_PROGRAM_LINE_MP_MIXINTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_157, coh.getUser().Language);

                CONST_PROGRAM_LINE_MP_TRANSFERMIX = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_158, coh.getUser().Language);

                CONST_PROGRAM_LINE_WAIT_FOR_IN = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_159, coh.getUser().Language);

                CONST_PROGRAM_LINE_DRYFEED_ORDERMIXTURE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_160, coh.getUser().Language);

                CONST_PROGRAM_LINE_DRYFEED_CHECK_ORDER_QUEUE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_161, coh.getUser().Language);

                CONST_PROGRAM_LINE_DRYFEED_MIX_INTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_162, coh.getUser().Language);

                // This field takes text 164 and the DRYFEED_MOVE_MIXTURE field below takes 163, so
                // text numbers do not follow the order of assignment; pair each field with its
                // constant by name.
                CONST_PROGRAM_LINE_DRYFEED_MIX_DELIVERY = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_164, coh.getUser().Language);

                CONST_PROGRAM_LINE_DRYFEED_MOVE_MIXTURE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_163, coh.getUser().Language);

                CONST_PROGRAM_LINE_DRYFEED_RUN_EMPTY = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_165, coh.getUser().Language);

                CONST_PROGRAM_LINE_RESIDUE_FREE_INTAKE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_962, coh.getUser().Language);

                CONST_PROGRAM_LINE_RESIDUE_FREE_FEEDING = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_961, coh.getUser().Language);

                CONST_PROGRAM_LINE_CHECK_IN = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_981, coh.getUser().Language);

                CONST_PROGRAM_LINE_DATABASE_BACKUP_RESTORE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_130, coh.getUser().Language);

                CONST_PROGRAM_LINE_CLEAR_ORDER_QUEUE = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_131, coh.getUser().Language);
                
                CONST_PROGRAM_LINE_RESET_STARTTIME = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_983, coh.getUser().Language);

                // Mixing and Set valve status share their ProgramLineType keys across plant types,
                // but the mill uses different caption texts for them. This choice has to be
                // made before the switch that adds them.
                if (coh.Plant_type == PLANT_TYPE.MILL)
                {
                    // The mill uses text numbers 132 and 146 for these two captions. The
                    // else branch uses 129 and 145.
                    CONST_PROGRAM_LINE_MIXING = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_132, coh.getUser().Language);
                    CONST_PROGRAM_LINE_SETVALVESTATUS = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_146, coh.getUser().Language);
                }
                else
                {
                    // Among the other plant types only SINGLEPATH lists Mixing and Set valve
                    // status. PLANT_DRYFEED adds neither, so for it these two fields are filled
                    // but never shown in the list.
                    CONST_PROGRAM_LINE_MIXING = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_129, coh.getUser().Language);
                    CONST_PROGRAM_LINE_SETVALVESTATUS = coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_145, coh.getUser().Language);
                }



 


                // Only PLANT_DRYFEED, SINGLEPATH and MILL have a case and there is no default, so
                // any other plant type leaves the list empty after the Clear above, and the sort
                // then has nothing to order. Thirteen keys appear under all three cases: DEFAULT,
                // PAUSE, GOTOANDDO, ACTIVATIONSTARTSTOP, RETURN, SYNCHRONIZATION,
                // MIDNIGHT_CALCULATION, DATABASE_CLEANER, WAIT_FOR_IN, CHECK_IN,
                // DATABASE_BACKUP_RESTORE, CLEAR_ORDER_QUEUE and RESET_STARTTIME.
                switch (coh.Plant_type)
                {

                    // The dry feed list has 19 entries: the 13 shared keys plus the six DRYFEED_
                    // keys, which no other plant type lists. It has no Mixing or Set valve status
                    // entry.
                    case PLANT_TYPE.PLANT_DRYFEED:
                        // Each key is the enum member's name as a string, for example
                        // "PROGRAM_LINE_DEFAULT", and each value is the caption field just loaded,
                        // so the key stays the same in every language while the displayed value
                        // changes.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DEFAULT.ToString(), CONST_PROGRAM_LINE_DEFAULT));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_CLEANER.ToString(), CONST_PROGRAM_LINE_DATABASE_CLEANER));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_ORDERMIXTURE.ToString(), CONST_PROGRAM_LINE_DRYFEED_ORDERMIXTURE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_CHECK_ORDER_QUEUE.ToString(), CONST_PROGRAM_LINE_DRYFEED_CHECK_ORDER_QUEUE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_MIX_INTAKE.ToString(), CONST_PROGRAM_LINE_DRYFEED_MIX_INTAKE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_MIX_DELIVERY.ToString(), CONST_PROGRAM_LINE_DRYFEED_MIX_DELIVERY));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_MOVE_MIXTURE.ToString(), CONST_PROGRAM_LINE_DRYFEED_MOVE_MIXTURE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DRYFEED_RUN_EMPTY.ToString(), CONST_PROGRAM_LINE_DRYFEED_RUN_EMPTY));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_PAUSE.ToString(), CONST_PROGRAM_LINE_PAUSE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_GOTOANDDO.ToString(), CONST_PROGRAM_LINE_GOTOANDDO));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIDNIGHT_CALCULATION.ToString(), CONST_PROGRAM_LINE_MIDNIGHT_CALCULATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_ACTIVATIONSTARTSTOP.ToString(), CONST_PROGRAM_LINE_ACTIVATIONSTARTSTOP));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RETURN.ToString(), CONST_PROGRAM_LINE_RETURN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_SYNCHRONIZATION.ToString(), CONST_PROGRAM_LINE_SYNCHRONIZATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_WAIT_FOR_IN.ToString(), CONST_PROGRAM_LINE_WAIT_FOR_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECK_IN.ToString(), CONST_PROGRAM_LINE_CHECK_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_BACKUP_RESTORE.ToString(), CONST_PROGRAM_LINE_DATABASE_BACKUP_RESTORE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CLEAR_ORDER_QUEUE.ToString(), CONST_PROGRAM_LINE_CLEAR_ORDER_QUEUE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RESET_STARTTIME.ToString(), CONST_PROGRAM_LINE_RESET_STARTTIME));
                        break;
                    case PLANT_TYPE.SINGLEPATH:

                        // The single path list is the longest, with 29 entries: the 13 shared
                        // keys, the four it shares with MILL (MIXING, COMPONENT_INTAKE,
                        // CHECK_DISTRIBUTION, SETVALVESTATUS) and twelve keys only it lists, such
                        // as MIX_INTAKE, RECIRCULATION, WATER_DOSAGE and the two RESIDUE_FREE
                        // entries.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DEFAULT.ToString(), CONST_PROGRAM_LINE_DEFAULT));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIX_INTAKE.ToString(), CONST_PROGRAM_LINE_MIX_INTAKE));
                        // This caption is the one loaded in the else branch above, text 129,
                        // because the plant type is not MILL here. The same holds for Set valve
                        // status below, which uses text 145.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIXING.ToString(), CONST_PROGRAM_LINE_MIXING));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_PAUSE.ToString(), CONST_PROGRAM_LINE_PAUSE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RECIRCULATION.ToString(), CONST_PROGRAM_LINE_RECIRCULATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_FEED_DISTRIBUTION.ToString(), CONST_PROGRAM_LINE_FEED_DISTRIBUTION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_COMPONENT_INTAKE.ToString(), CONST_PROGRAM_LINE_COMPONENT_INTAKE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_WATER_DOSAGE.ToString(), CONST_PROGRAM_LINE_WATER_DOSAGE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_TANK_EMPTYING.ToString(), CONST_PROGRAM_LINE_TANK_EMPTYING));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_STRATEGY.ToString(), CONST_PROGRAM_LINE_STRATEGY));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_GOTOANDDO.ToString(), CONST_PROGRAM_LINE_GOTOANDDO));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_ACTIVATIONSTARTSTOP.ToString(), CONST_PROGRAM_LINE_ACTIVATIONSTARTSTOP));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECK_DISTRIBUTION.ToString(), CONST_PROGRAM_LINE_CHECK_DISTRIBUTION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RETURN.ToString(), CONST_PROGRAM_LINE_RETURN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_SETVALVESTATUS.ToString(), CONST_PROGRAM_LINE_SETVALVESTATUS));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_SYNCHRONIZATION.ToString(), CONST_PROGRAM_LINE_SYNCHRONIZATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_TRANSFER_MIX.ToString(), CONST_PROGRAM_LINE_TRANSFER_MIX));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIDNIGHT_CALCULATION.ToString(), CONST_PROGRAM_LINE_MIDNIGHT_CALCULATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_CLEANER.ToString(), CONST_PROGRAM_LINE_DATABASE_CLEANER));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHANGE_BATCH_ON_PIPE.ToString(), CONST_PROGRAM_LINE_CHANGE_BATCH_ON_PIPE));
                        // Single path uses the plain ORDER_MIXTURE key, while dry feed lists its
                        // own DRYFEED_ORDERMIXTURE key with a separate caption. The two keys
                        // differ, so a lookup in this list by one does not find the other.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_ORDER_MIXTURE.ToString(), CONST_PROGRAM_LINE_ORDER_MIXTURE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_INTAKE_FROM_BUFFER_TANK.ToString(), CONST_PROGRAM_LINE_INTAKE_FROM_BUFFER_TANK));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_WAIT_FOR_IN.ToString(), CONST_PROGRAM_LINE_WAIT_FOR_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RESIDUE_FREE_INTAKE.ToString(), CONST_PROGRAM_LINE_RESIDUE_FREE_INTAKE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RESIDUE_FREE_FEEDING.ToString(), CONST_PROGRAM_LINE_RESIDUE_FREE_FEEDING));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECK_IN.ToString(), CONST_PROGRAM_LINE_CHECK_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_BACKUP_RESTORE.ToString(), CONST_PROGRAM_LINE_DATABASE_BACKUP_RESTORE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CLEAR_ORDER_QUEUE.ToString(), CONST_PROGRAM_LINE_CLEAR_ORDER_QUEUE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RESET_STARTTIME.ToString(), CONST_PROGRAM_LINE_RESET_STARTTIME));
                        break;
                    case PLANT_TYPE.MILL:
                        // The mill list has 22 entries: the 13 shared keys, the four it shares
                        // with SINGLEPATH, and five keys only it lists, CHECKORDERQUEUE and the
                        // four MP_ keys.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DEFAULT.ToString(), CONST_PROGRAM_LINE_DEFAULT));

                        // Same key as in SINGLEPATH, but the caption is text 132 from the mill
                        // branch above.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIXING.ToString(), CONST_PROGRAM_LINE_MIXING));

                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_PAUSE.ToString(), CONST_PROGRAM_LINE_PAUSE));

                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_COMPONENT_INTAKE.ToString(), CONST_PROGRAM_LINE_COMPONENT_INTAKE));

                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_GOTOANDDO.ToString(), CONST_PROGRAM_LINE_GOTOANDDO));

                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_ACTIVATIONSTARTSTOP.ToString(), CONST_PROGRAM_LINE_ACTIVATIONSTARTSTOP));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECK_DISTRIBUTION.ToString(), CONST_PROGRAM_LINE_CHECK_DISTRIBUTION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RETURN.ToString(), CONST_PROGRAM_LINE_RETURN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_SETVALVESTATUS.ToString(), CONST_PROGRAM_LINE_SETVALVESTATUS));

                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_SYNCHRONIZATION.ToString(), CONST_PROGRAM_LINE_SYNCHRONIZATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MIDNIGHT_CALCULATION.ToString(), CONST_PROGRAM_LINE_MIDNIGHT_CALCULATION));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_CLEANER.ToString(), CONST_PROGRAM_LINE_DATABASE_CLEANER));
                        // The mill lists CHECKORDERQUEUE while dry feed lists
                        // DRYFEED_CHECK_ORDER_QUEUE; each is a separate key with its own caption,
                        // text 154 and text 161.
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECKORDERQUEUE.ToString(), CONST_PROGRAM_LINE_CHECKORDERQUEUE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_WAIT_FOR_IN.ToString(), CONST_PROGRAM_LINE_WAIT_FOR_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MP_CHECKMIXSILOSENSORS.ToString(), CONST_PROGRAM_LINE_MP_CHECKMIXSILOSENSORS));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MP_MIXDELIVERYTOMIXSILO.ToString(), CONST_PROGRAM_LINE_MP_MIXDELIVERYTOMIXSILO));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MP_MIXINTAKE.ToString(), CONST_PROGRAM_LINE_MP_MIXINTAKE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_MP_TRANSFERMIX.ToString(), CONST_PROGRAM_LINE_MP_TRANSFERMIX));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CHECK_IN.ToString(), CONST_PROGRAM_LINE_CHECK_IN));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_DATABASE_BACKUP_RESTORE.ToString(), CONST_PROGRAM_LINE_DATABASE_BACKUP_RESTORE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_CLEAR_ORDER_QUEUE.ToString(), CONST_PROGRAM_LINE_CLEAR_ORDER_QUEUE));
                        programLineTypesForGridCell.Add(new System.Collections.DictionaryEntry(ProgramLineType.PROGRAM_LINE_RESET_STARTTIME.ToString(), CONST_PROGRAM_LINE_RESET_STARTTIME));
                        break;


                }

                // The comparer, not the order of the Add calls, decides the final order.
                // ArrayList.Sort is not stable, so entries the comparer treats as equal may come
                // out in any order relative to each other.
                programLineTypesForGridCell.Sort(new PP_IComparer());
                #endregion
            }
        }


        /// <summary>
        /// Returns a new list on each call, so its captions reflect the user's language at that
        /// moment and callers can change the list without affecting any other caller. Its four
        /// entries map AgitatorSpeed values to text numbers 526 down to 523, with MINUS_HIGH_SPEED
        /// taking 526 and STOP taking 523.
        /// </summary>
        private System.Collections.ArrayList getDigitalAgitatorSpeedAL()
        {
            // Unlike the program line list, the keys here are the AgitatorSpeed values themselves,
            // not their names as strings. replaceEnumHelper_helper still matches them because it
            // compares keys through ToString, which gives the enum member's name.
            return new System.Collections.ArrayList(new System.Collections.DictionaryEntry[]{
			new DictionaryEntry(AgitatorSpeed.MINUS_HIGH_SPEED, coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_526, coh.getUser().Language)),
			new DictionaryEntry(AgitatorSpeed.LOW_SPEED, coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_525, coh.getUser().Language)),
			new DictionaryEntry(AgitatorSpeed.HIGH_SPEED, coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_524, coh.getUser().Language)),
			new DictionaryEntry(AgitatorSpeed.STOP, coh.getConstText(CLIENT_LANGUAGE.CONST_CLIENT_FUNKIBOOTTOOL_NUMBER_523, coh.getUser().Language)),
			});
        }

        /// <summary>
        /// Offers scale numbers 1 to 5 as string pairs whose key and caption are the same text, so
        /// these need no translation and no call to coh. A value outside 1 to 5 has no entry.
        /// </summary>
        private System.Collections.ArrayList getScaleNoAL()
        {
            return new System.Collections.ArrayList(new System.Collections.DictionaryEntry[]
            {
                new DictionaryEntry("1", "1"),
                new DictionaryEntry("2", "2"),
                new DictionaryEntry("3", "3"),
                new DictionaryEntry("4", "4"),
                new DictionaryEntry("5", "5")
            });
        }

        #endregion

        /// <summary>
        /// Finds in al the first entry whose key, turned into text, equals insertValue turned into
        /// text. It passes that entry's caption and stringToChange to replaceFirstSign and returns
        /// what replaceFirstSign returns. For example, with the list from getScaleNoAL and
        /// insertValue 3, the int 3 gives "3", which matches the key "3", so replaceFirstSign gets
        /// "3". With insertValue 6 nothing matches and the method throws.
        /// </summary>
        private string replaceEnumHelper_helper(System.Collections.ArrayList al, string stringToChange, object insertValue)
        {
            bool isFound = false;
            // A plain linear scan from index 0, so the cost grows with the list length, and
            // position in the list decides which entry wins when keys repeat.
            for (int i = 0; i < al.Count; i++)
            {
                // The cast assumes every element is a DictionaryEntry; any other element type
                // raises an InvalidCastException here.
                DictionaryEntry de = ((DictionaryEntry)al[i]);

                // Comparison is ordinal and case sensitive on the ToString results, so a key
                // AgitatorSpeed.STOP matches insertValue "STOP" or AgitatorSpeed.STOP but not
                // "stop". A null insertValue throws NullReferenceException here on the first loop
                // step. With an empty list the loop never runs and the method throws the plain
                // Exception below instead.
                if (insertValue.ToString() == de.Key.ToString())
                {
                    // An entry with an empty caption falls back to its key text, so for an
                    // agitator speed whose translation is empty, the enum name, such as
                    // "LOW_SPEED", is inserted. A null Value would throw NullReferenceException on
                    // this ToString call rather than fall back.
                    if (de.Value.ToString() != "")
                    {
                        stringToChange = replaceFirstSign(stringToChange, de.Value.ToString());
                    }
                    else
                    {
                        stringToChange = replaceFirstSign(stringToChange, de.Key.ToString());
                    }
                    isFound = true;
                    // Stopping at the first match means a later entry with the same key text is
                    // never used.
                    break;
                }
            }
            if (isFound == false)
            {
                // A value missing from the list raises an Exception carrying no message. Callers
                // that want to handle a missing value must catch Exception, and no partly changed
                // string is returned.
                throw new Exception();
            }

            // Reached only after a match, so the returned string has had exactly one
            // replaceFirstSign call applied.
            return stringToChange;
        }
    }
}
