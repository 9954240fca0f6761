/*
 * Handles entity-change notifications for the EntityHolder control by choosing an action from the
 * change kind (Update, New, Delete) and the entity type. Updates are passed to update_ThreadSafe,
 * which posts a helper to the control's UI thread with BeginInvoke and returns without waiting.
 * New and deleted entities go to insert_ThreadSafe and delete_ThreadSafe. Deletions of a few
 * lookup types instead raise a reload event. Nothing is dispatched unless the application-running
 * flag is set and the control has a live window handle. Scale updates on HT plants also compute a
 * tank total from the second scale's batch and announce it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Windows.Forms;
using Lanrarex.Ixvario.UI.Data;
using LogProgramProcess = Lanrarex.Ixvario.PDBServer.BusinessEntities.LogProgramProcess;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class EntityHolder : Control
    {
        /// <summary>
        /// Takes the entity type, the changed object and the change kind, and acts on each listed
        /// combination; any pair not listed below does nothing.
        /// </summary>
        private void Instance_changedEntityEvent(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                // A null entity is only logged here; the guard below then skips all dispatch, so
                // null never reaches the thread-safe helpers.
                if (null == entity)
                {
                    GUI_Logger.Instance.logMessage("EntityHolder: entity is null." + "EntityType: " + entityType.ToString());
                }

                // BeginInvoke needs a created window handle, so a control without a handle, or one
                // already disposed, receives no dispatch at all.
                if ((null != entity)
                    && (StartForm.Application_Is_Running)
                    && (IsHandleCreated)
                    && (!IsDisposed))
                {

                    // For updates, every listed type is passed unchanged to update_ThreadSafe;
                    // types that only appear under New or Delete, such as LogEvent, are ignored
                    // for updates.
                    if (changeType == Status.Update)
                    {
                        if (entityType == EntityType.Batch)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Component)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Group)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.BatchConsistOf)
                        {
                            // Only BatchConsistOf updates are queued while holding
                            // IO_Lock.Instance; the lock covers just the queuing call, because
                            // update_ThreadSafe returns once BeginInvoke has posted the work.
                            lock (IO_Lock.Instance)
                            {
                                update_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogOrder)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.LogProgramProcess)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.FreqConverter)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Recipe)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.ReadDIAnalogIn)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SiloGroupRelation)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Device)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.OPCDevice)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Silo)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SiloContainer)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Area)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.ReportLine)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Schedule)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Station)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.Scale)
                        {
                            update_ThreadSafe(entity);

                            // Only HT plants compute the tank total; other plant types go straight
                            // to the scale update event below.
                            if (ClientObjectHolder.Instance.Plant_type == PLANT_TYPE.HT)
                            {
                                double sum = 0;
                                // Locking M_ScaleList keeps the count checks and the read of
                                // element 1 consistent, as far as other code that changes the list
                                // takes the same lock.
                                lock (M_ScaleList)
                                {
                                    if (M_ScaleList.List.Count > 0)
                                    {
                                        sum = 0;
                                        // The second scale (index 1) is treated as the tank. With
                                        // only one scale, or no tank batch, the sum stays 0 and
                                        // "0" is still sent, as long as the list is not empty.
                                        if (M_ScaleList.List.Count > 1 && ((Scale)M_ScaleList.List[1]).TankContainerBatch != null)
                                        {
                                            //HT - Sum the amounts in the tank

                                            foreach (DictionaryEntry entry in ((Scale)M_ScaleList.List[1]).TankContainerBatch.BatchConsistOfHT)
                                            {
                                                // Null entries and values that are not
                                                // BatchConsistOf are skipped. Entries with ShowOnGUI
                                                // false are skipped too, so hidden components add
                                                // nothing to the total.
                                                if (entry.Value != null && entry.Value is BatchConsistOf)
                                                {
                                                    if (((BatchConsistOf)entry.Value).ShowOnGUI == true)
                                                    {
                                                        sum = sum + ((BatchConsistOf)entry.Value).ComponentAmount;
                                                    }
                                                }
                                            }
                                        }
                                        // The sum is rounded to 4 places before it is converted to
                                        // a decimal and then a string. For example, shown amounts
                                        // 1.23456 and 2.5 give 3.73456, which rounds to 3.7346 and
                                        // is sent as "3.7346" (decimal.ToString uses the current
                                        // culture).
                                        GuiDelegates.Instance.call_LM_tankValueChangedEvent((Convert.ToDecimal(Math.Round(sum, 4))).ToString());
                                    }
                                }
                                // After the tank total has been raised, the scale entity is queued
                                // for update again.
                                update_ThreadSafe(entity);

                            }

                            // Raised on every scale update, on HT and other plants alike, after
                            // the update has been queued; the queued update may not have run on
                            // the UI thread yet.
                            GuiDelegates.Instance.callScaleUpdateEvent();
                        }
                        else if (entityType == EntityType.FillLineHTToPlinkoConnection)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.StationGroupRelation)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.BackgroundRefillParams)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SubBatch)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SubBatchConsistOf)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.AnalogueInputGroupRelation)
                        {
                            update_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.BackgroundRefillState)
                        {
                            update_ThreadSafe(entity);
                        }

                    }

                    else if (changeType == Status.New)
                    {
                        // For New, Silo, LogEvent, LogOrder and LogProgramProcess are inserted
                        // only when the object's runtime type matches; an object of another type
                        // is dropped without a log.
                        if (entityType == EntityType.Silo)
                        {
                            if (entity is Silo)
                            {
                                insert_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogEvent)
                        {
                            if (entity is LogEvent)
                            {
                                insert_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogOrder)
                        {
                            if (entity is LogOrder)
                            {
                                insert_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogProgramProcess)
                        {
                            if (entity is LogProgramProcess)
                            {
                                insert_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.BackgroundRefillParams)
                        {
                            // BackgroundRefillParams, SubBatch and SubBatchConsistOf are inserted
                            // without a runtime type check.
                            insert_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SubBatch)
                        {
                             insert_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SubBatchConsistOf)
                        {
                             insert_ThreadSafe(entity);
                        }

                    }
                    else if (changeType == Status.Delete)
                    {
                        // For Delete, the log entity types and BackgroundRefillParams also require
                        // a matching runtime type before delete_ThreadSafe is called, while
                        // SubBatch and SubBatchConsistOf are deleted without the check.
                        if (entityType == EntityType.LogOrder)
                        {
                            if (entity is LogOrder)
                            {
                                delete_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogEvent)
                        {
                            if (entity is LogEvent)
                            {
                                delete_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogProgramProcess)
                        {
                            if (entity is LogProgramProcess)
                            {
                                delete_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.LogEventType)
                        {
                            // Deleting one of the lookup types LogEventType, CaseStatus, CaseType
                            // or CaseSubType changes no list here; it raises a reload event, and
                            // the deleted entity itself is not used.
                            GuiDelegates.Instance.callReloadLogEntityObjectFromServerEvent();
                        }
                        else if (entityType == EntityType.CaseStatus)
                        {
                            GuiDelegates.Instance.callReloadLogEntityObjectFromServerEvent();
                        }
                        else if (entityType == EntityType.CaseType)
                        {
                            GuiDelegates.Instance.callReloadLogEntityObjectFromServerEvent();
                        }
                        else if (entityType == EntityType.CaseSubType)
                        {
                            GuiDelegates.Instance.callReloadLogEntityObjectFromServerEvent();
                        }
                        else if (entityType == EntityType.BackgroundRefillParams)
                        {
                            if (entity is BackgroundRefillParams)
                            {
                                delete_ThreadSafe(entity);
                            }
                        }
                        else if (entityType == EntityType.SubBatch)
                        {
                            delete_ThreadSafe(entity);
                        }
                        else if (entityType == EntityType.SubBatchConsistOf)
                        {
                            delete_ThreadSafe(entity);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // The failure is logged with its message and stack trace and written to the
                // console. A bare throw then rethrows it with its original stack trace, so the
                // code that raised the event still sees the exception.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// updates all entities in this (main) thread
        /// </summary>
        public void update_ThreadSafe(Object obj)
        {
            // Can be called from any thread. When the guard fails, the update is dropped without
            // logging.
            try
            {
                if ((StartForm.Application_Is_Running)
                    && (IsHandleCreated)
                    && (!IsDisposed))
                {

                    // BeginInvoke takes the delegate's arguments as an object array with one
                    // element per parameter, here the single entity.
                    object[] o = new object[1] { obj };
                    // BeginInvoke queues updateEntityObjectInListThreadSafeHelper to run later on
                    // the thread that owns the control's handle and returns at once, so the update
                    // has not been applied when this method returns.
                    BeginInvoke(new updateEntityObjectInListThreadSafeDelegate(updateEntityObjectInListThreadSafeHelper), o);
                }
            }
            catch (Exception e)
            {
                // Unlike the change handler, this catch only logs before rethrowing and writes
                // nothing to the console.
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }
    }
}
