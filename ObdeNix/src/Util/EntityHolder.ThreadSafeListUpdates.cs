/*
 * Receives entity objects from other threads and applies them to the holder's cached lists on the
 * control's UI thread. insert_ThreadSafe and delete_ThreadSafe queue their helpers with
 * BeginInvoke. Each helper picks the list by the entity's runtime type, locks that list, and finds
 * the cached match by a key: Id, ReceiverId, ReceiverId with LogicId, or DatoTid. It then
 * replaces, appends, copies into or removes that entry and raises the matching GuiDelegates event.
 * addToIOListAll and updateEntityObjectInListThreadSafeHelper copy new values into the existing
 * cached object instead of swapping it, so every holder of that reference sees them.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.QuickStyleProvider;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class EntityHolder : System.Windows.Forms.Control
	{
		#region Class variables


		/// <summary>
		/// Has the same one-object signature as insertEntityObjectInListThreadSafeHelper, so
		/// insert_ThreadSafe can wrap the helper for BeginInvoke.
		/// </summary>
		private delegate void insertEntityObjectInListThreadSafeDelegate(object obj);

		/// <summary>
		/// Has the one-object signature of updateEntityObjectInListThreadSafeHelper.
		/// </summary>
		private delegate void updateEntityObjectInListThreadSafeDelegate(object obj);

		/// <summary>
		/// Has the same signature as deleteEntityObjectInListThreadSafeHelper and is wrapped by
		/// delete_ThreadSafe for BeginInvoke.
		/// </summary>
		private delegate void deleteEntityObjectInListThreadSafeDelegate(object obj);


        #endregion Class variables
  

        #region IO Entity handling

        /// <summary>
        /// Update existing entities with new changes
        /// </summary>
        /// <param name="entity"></param>
        private void addToIOListAll(object entity)
        {
            int i;
            
            // Locking M_IO_all keeps the scan and the property copy from interleaving with other
            // code that locks the same list.
            lock (M_IO_all)
            {
                for (i = 0; i < M_IO_all.Count; i++)
                {
                    // The entity is cast on every pass, so an entity that is not a
                    // ViewLogicPhysicIOs throws InvalidCastException unless the list is empty.
                    // When no LogicIOId matches, the list stays unchanged and the entity is not
                    // appended.
                    if (M_IO_all[i].LogicIOId == ((ViewLogicPhysicIOs)entity).LogicIOId)
                    {
                        // Found. Update entity
                        ReflectionUtil.Instance.copyPropertiesOnEntityObject((ViewLogicPhysicIOs)entity, M_IO_all[i], "", "");
                        // Only the first entry with a matching LogicIOId is updated; any later
                        // duplicates keep their old values.
                        break;
                    }
                }
            }
        }
        #endregion

        #region thread save update element in list

        /// <summary>
        /// Copies the listed properties one by one onto the element at index i, so the list keeps
        /// the same object reference and any property not listed keeps its old value. The index
        /// must be in range, and the element must be a ViewLogicPhysicIOs, or the cast throws.
        /// </summary>
        private void updateViewLogicPhysicIOs(IBindingList list, int i, ViewLogicPhysicIOs entity)
        {

            ((ViewLogicPhysicIOs)list[i]).IoModuleNo = entity.IoModuleNo;
            ((ViewLogicPhysicIOs)list[i]).PhysicIOId = entity.PhysicIOId;
            ((ViewLogicPhysicIOs)list[i]).Id = entity.Id;
            ((ViewLogicPhysicIOs)list[i]).Name = entity.Name;
            ((ViewLogicPhysicIOs)list[i]).LastValveNo = entity.LastValveNo;
            ((ViewLogicPhysicIOs)list[i]).ScaleDescription = entity.ScaleDescription;
            ((ViewLogicPhysicIOs)list[i]).LogicIOId = entity.LogicIOId;
            ((ViewLogicPhysicIOs)list[i]).LogicState = entity.LogicState;
            ((ViewLogicPhysicIOs)list[i]).OldPhysicIOId = entity.OldPhysicIOId;
            ((ViewLogicPhysicIOs)list[i]).PhysicState = entity.PhysicState;
            ((ViewLogicPhysicIOs)list[i]).OldIoModuleNo = entity.OldIoModuleNo;
            ((ViewLogicPhysicIOs)list[i]).ScaleComponentType = entity.ScaleComponentType;
            ((ViewLogicPhysicIOs)list[i]).ExitType = entity.ExitType;
            ((ViewLogicPhysicIOs)list[i]).IsAllocated = entity.IsAllocated;
            ((ViewLogicPhysicIOs)list[i]).IsAllocatedByPCId = entity.IsAllocatedByPCId;
            ((ViewLogicPhysicIOs)list[i]).PipeInputOutput = entity.PipeInputOutput;
            ((ViewLogicPhysicIOs)list[i]).View_logic_physic_io_type = entity.View_logic_physic_io_type;
            ((ViewLogicPhysicIOs)list[i]).ScaleID = entity.ScaleID;
            ((ViewLogicPhysicIOs)list[i]).IsHardwired = entity.IsHardwired;
            ((ViewLogicPhysicIOs)list[i]).IsAllocatedNodeId = entity.IsAllocatedNodeId;
            ((ViewLogicPhysicIOs)list[i]).IsAllocatedPhysicId = entity.IsAllocatedPhysicId;
            ((ViewLogicPhysicIOs)list[i]).IsAllocatedExitType = entity.IsAllocatedExitType;
            ((ViewLogicPhysicIOs)list[i]).MyAllocatedNodeId = entity.MyAllocatedNodeId;
            ((ViewLogicPhysicIOs)list[i]).MyAllocatedPhysicId = entity.MyAllocatedPhysicId;
            ((ViewLogicPhysicIOs)list[i]).MyAllocatedExitType = entity.MyAllocatedExitType;
            ((ViewLogicPhysicIOs)list[i]).AllocatedNodeId = entity.AllocatedNodeId;
            ((ViewLogicPhysicIOs)list[i]).AllocatedPhysicId = entity.AllocatedPhysicId;
            ((ViewLogicPhysicIOs)list[i]).AllocatedExitType = entity.AllocatedExitType;
            ((ViewLogicPhysicIOs)list[i]).Reset = entity.Reset;
            ((ViewLogicPhysicIOs)list[i]).ScaleComponentTypeStr = entity.ScaleComponentTypeStr;
            ((ViewLogicPhysicIOs)list[i]).IsInverted = entity.IsInverted;
        }

        // method allows other threads to push entity objects into
        // the GUI as the result of SqlDependency onChange events in
        // the server
        public void insert_ThreadSafe(object obj)
        {
            try
            {
                // Passing an explicit object[] makes obj reach the helper as its single argument;
                // if obj were itself an object[] and passed directly, the params expansion would
                // spread it over several arguments.
                object[] parameters = new object[] { obj };
                // BeginInvoke queues the helper on the thread that owns the control's handle and
                // returns without waiting, so exceptions thrown by the helper never reach this
                // catch. The call itself fails if the control has no handle yet.
                BeginInvoke(new insertEntityObjectInListThreadSafeDelegate(this.insertEntityObjectInListThreadSafeHelper), parameters);

            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                // A bare throw rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        // method reached from the above method only
        private void insertEntityObjectInListThreadSafeHelper(object entity)
        {
            try
            {
                // A null entity is silently ignored.
                if (entity != null)
                {
                    // The first branch whose type test succeeds handles the entity; types not
                    // listed here fall through with no effect.
                    if (entity is LogEvent)
                    {
                        // LogEvent entries are always appended with no duplicate check; the
                        // description column is built before the Add so the new row already
                        // carries it.
                        lock (M_LogEventList_Adv)
                        {
                            GUI_Message.Instance.buildLogEventDescriptionColumn((LogEvent)entity);
                            M_LogEventList_Adv.Add((LogEvent)entity);
                            GuiDelegates.Instance.callLogEventUpdateEvent(((LogEvent)entity).LogGroup);
                        }
                    }
                    else if (entity is LogProgramProcess)
                    {
                        // This is an upsert keyed by Id. For example, with Ids [4, 7], an entity
                        // with Id 7 replaces slot 1 and raises no event, while Id 9 is appended at
                        // index 2 and raises callLogProgramProcessUpdateEvent.
                        lock (M_LogProgramProcessList)
                        {
                            bool found = false;
                            for (int i = 0; i < M_LogProgramProcessList.Count; i++)
                            {
                                if (M_LogProgramProcessList[i].Id == ((LogProgramProcess)entity).Id)
                                {
                                    found = true;
                                    M_LogProgramProcessList[i] = ((LogProgramProcess)entity);
                                    break;
                                }
                            }
                            if (!found)
                            {
                                M_LogProgramProcessList.Add((LogProgramProcess)entity);
                                GuiDelegates.Instance.callLogProgramProcessUpdateEvent();
                            }
                        }
                    }
                    else if (entity is LogOrder)
                    {
                        // Same upsert by Id as for LogProgramProcess: a replacement in place is
                        // silent, and only a newly appended LogOrder raises
                        // callLogOrderUpdateEvent.
                        lock (M_LogOrderList_Adv)
                        {
                            bool found = false;
                            for (int i = 0; i < M_LogOrderList_Adv.Count; i++)
                            {
                                if (M_LogOrderList_Adv[i].Id == ((LogOrder)entity).Id)
                                {
                                    found = true;
                                    M_LogOrderList_Adv[i] = ((LogOrder)entity);
                                    break;
                                }
                            }
                            if (!found)
                            {
                                M_LogOrderList_Adv.Add((LogOrder)entity);
                                GuiDelegates.Instance.callLogOrderUpdateEvent();
                            }
                        }
                    }
                    else if (entity is MP_Mixsilo)
                    {
                        // Mix silos are only replaced, never added: an Id not already cached is
                        // dropped. The event carries MixsiloId, not the list index.
                        lock (M_MixsiloList)
                        {
                            for (int i = 0; i < M_MixsiloList.Count; i++)
                            {
                                if (M_MixsiloList[i].Id == ((MP_Mixsilo)entity).Id)
                                {
                                    M_MixsiloList[i] = (MP_Mixsilo)entity;
                                    GuiDelegates.Instance.callMixSiloUpdateEvent(((MP_Mixsilo)entity).MixsiloId);
                                    break;
                                }
                            }
                        }
                    }
                    else if (entity is Silo)
                    {
                        // Silos are likewise only replaced. Unlike the mix silo branch, the event
                        // receives the list index i rather than an Id.
                        lock (M_siloList_Adv)
                        {
                            for (int i = 0; i < M_siloList_Adv.Count; i++)
                            {
                                if (M_siloList_Adv[i].Id == ((Silo)entity).Id)
                                {
                                    M_siloList_Adv[i] = (Silo)entity;
									GuiDelegates.Instance.callSiloUpdateEvent(i);
                                    break;
                                }
                            }
                        }
                    }
                    // Activate the next background refill or takes no refills from list
                    else if (entity is BackgroundRefillParams)
                    {
                        lock (M_BackgroundRefillParamsList_Adv)
                        {
                            // The loop does not break, so the last slot with Id 0 wins. For
                            // example, Ids [3, 0, 5, 0] give index 3, and slot 1 stays empty. No
                            // GUI event is raised in this branch.
                            int index = -1;
                            //Searching for an empty refill
                            for (int i = 0; i < M_BackgroundRefillParamsList_Adv.Count; i++)
                            {
                                if (M_BackgroundRefillParamsList_Adv[i].Id == 0)
                                {
                                    index = i;
                                }
                            }
                            if (index > -1)
                            {
                                M_BackgroundRefillParamsList_Adv[index] = ((BackgroundRefillParams)entity);
                            }
                            else
                            {
                                //Is added when no empty BR param is found
                                M_BackgroundRefillParamsList_Adv.Add((BackgroundRefillParams)entity);
                            }
                        }
                    }
                    else if (entity is DF_ActiveDelivery)
                    {
                        // Active deliveries are keyed by ReceiverId alone. Both paths pass the
                        // event the index of the affected entry: i for a replacement, and Count -
                        // 1 after an append, which is the new last slot.
                        lock (M_DF_ActiveDeliveryList_Adv)
                        {
                            bool found = false;
                            for (int i = 0; i < m_DF_ActiveDeliveryList_Adv.Count; i++)
                            {
                                if (M_DF_ActiveDeliveryList_Adv[i].ReceiverId == ((DF_ActiveDelivery)entity).ReceiverId)
                                {
                                    found = true;
                                    M_DF_ActiveDeliveryList_Adv[i] = ((DF_ActiveDelivery)entity);
                                    GuiDelegates.Instance.callDF_ActiveDeliveryUpdateEvent(i);
                                    break;
                                }
                            }
                            if (!found)
                            {
                                m_DF_ActiveDeliveryList_Adv.Add((DF_ActiveDelivery)entity);
                                GuiDelegates.Instance.callDF_ActiveDeliveryUpdateEvent(m_DF_ActiveDeliveryList_Adv.Count - 1);
                            }
                        }
                    }
                    else if (entity is DF_DeliveryEquipment)
                    {
                        lock (M_DF_DeliveryEquipmentList_Adv)
                        {
                            bool found = false;
                            for (int i = 0; i < m_DF_DeliveryEquipmentList_Adv.Count; i++)
                            {
                                // Delivery equipment is matched on ReceiverId and LogicId
                                // together, so two entries with the same receiver but different
                                // LogicId are kept apart.
                                if (M_DF_DeliveryEquipmentList_Adv[i].ReceiverId == ((DF_DeliveryEquipment)entity).ReceiverId && M_DF_DeliveryEquipmentList_Adv[i].LogicId == ((DF_DeliveryEquipment)entity).LogicId)
                                {
                                    found = true;
                                    M_DF_DeliveryEquipmentList_Adv[i] = ((DF_DeliveryEquipment)entity);
                                    GuiDelegates.Instance.callDF_DeliveryEquipmentUpdateEvent((DF_DeliveryEquipment)entity, i);
                                    break;
                                }
                            }
                            if (!found)
                            {
                                m_DF_DeliveryEquipmentList_Adv.Add((DF_DeliveryEquipment)entity);
                                GuiDelegates.Instance.callDF_DeliveryEquipmentUpdateEvent((DF_DeliveryEquipment)entity, m_DF_DeliveryEquipmentList_Adv.Count - 1 );
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                // This runs in a callback queued by BeginInvoke, so the rethrown exception
                // surfaces on the UI thread's message loop, not in the thread that called
                // insert_ThreadSafe.
                throw;
            }
        }


        // method reached from update_ThreadSafe only
        private void updateEntityObjectInListThreadSafeHelper(object entity)
        {
            try
            {
                // The cached entity of the same kind and Id takes the new values in place, so
                // every list and view holding it sees them. Kinds the holder does not cache, and
                // entities it does not hold yet, are ignored.
                if (entity != null)
                {
                    // The lock target and the list being scanned are kept apart because, for
                    // Scale, the lock is taken on M_ScaleList while the entries are read from its
                    // List property.
                    object listOwner = null;
                    System.Collections.IList list = null;
                    // Component is fully qualified because the System.ComponentModel import also
                    // brings a Component type into scope, and the short name would be ambiguous.
                    if (entity is Scale) { listOwner = M_ScaleList; list = M_ScaleList.List; }
                    else if (entity is Silo) { listOwner = M_siloList_Adv; list = M_siloList_Adv; }
                    else if (entity is Lanrarex.Ixvario.PDBServer.BusinessEntities.Component) { listOwner = M_componentList_Adv; list = M_componentList_Adv; }
                    else if (entity is LogOrder) { listOwner = M_LogOrderList_Adv; list = M_LogOrderList_Adv; }
                    else if (entity is LogProgramProcess) { listOwner = M_LogProgramProcessList; list = M_LogProgramProcessList; }

                    // A null list means the entity's kind is not cached here, so nothing is locked
                    // or changed.
                    if (list != null)
                    {
                        lock (listOwner)
                        {
                            // The Id property is looked up on the entity's runtime type once and
                            // then read from both the cached entry and the new entity.
                            System.Reflection.PropertyInfo id = entity.GetType().GetProperty("Id");
                            foreach (object cached in list)
                            {
                                // A match needs the exact same runtime type, not a subclass.
                                // Equals compares boxed Id values by value, so boxed 5 equals
                                // boxed 5, where == on object would compare references.
                                if (cached != null && cached.GetType() == entity.GetType() && Equals(id.GetValue(cached, null), id.GetValue(entity, null)))
                                {
                                    // Values are copied into the cached object, not swapped in, so
                                    // lists and views that share this reference see the change
                                    // without being rebuilt.
                                    ReflectionUtil.Instance.copyPropertiesOnEntityObject(entity, cached, "", "");
                                    break;
                                }
                            }
                        }
                        // The batch lists are refilled after the lock on M_ScaleList is released
                        // and after the copy, so they read the updated batches. This happens for
                        // any Scale, even one that matched no cached entry.
                        if (entity is Scale)
                            fillContainerBatchLists();
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// The rows the container batch screen shows beside the totals it sums from scale 1: the
        /// components of the batch in the scale and of the batch in its tank.
        /// </summary>
        private void fillContainerBatchLists()
        {
            // Only scale 1 feeds these lists. If getScale(1) returns null, both lists end up
            // empty.
            Scale scale = getScale(1);
            fillBatchConsistOfList(M_ScaleContainerBatchList, scale != null ? scale.ScaleContainerBatch : null);
            fillBatchConsistOfList(M_TankContainerBatchList, scale != null ? scale.TankContainerBatch : null);
        }

        private static void fillBatchConsistOfList(BatchConsistOfList_Adv list, Batch batch)
        {
            // Clearing and refilling under the list's own lock means code that also locks the list
            // sees either the old contents or the complete new set, never a half-filled list.
            lock (list)
            {
                list.Clear();
                if (batch != null)
                {
                    // Rows follow the enumeration order of BatchConsistOfHT, which is not sorted
                    // by key.
                    foreach (System.Collections.DictionaryEntry entry in batch.BatchConsistOfHT)
                    {
                        // Values that are not BatchConsistOf, null among them, are skipped.
                        if (entry.Value is BatchConsistOf)
                            list.Add((BatchConsistOf)entry.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Delete things on db events
        /// </summary>
        /// <param name="obj"></param>
        public void delete_ThreadSafe(object obj)
        {
            try
            {
                // The object[] wrapper keeps obj as one argument, for the same reason as in
                // insert_ThreadSafe.
                object[] parameters = new object[] { obj };
                // Removal runs later on the UI thread, so the caller returns before the list
                // changes.
                BeginInvoke(new deleteEntityObjectInListThreadSafeDelegate(this.deleteEntityObjectInListThreadSafeHelper), parameters);

            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                throw;
            }
        }

        // method reached from the above method only
        private void deleteEntityObjectInListThreadSafeHelper(object entity)
        {
            try
            {
                // Null is ignored, and types without a branch below are not removed from any list.
                if (entity != null)
                {
                    if (entity is LogOrder)
                    {
                        // Only the first LogOrder with a matching Id is removed.
                        // callLogOrderUpdateEvent fires even when no entry matched.
                        lock (M_LogOrderList_Adv)
                        {
                            for (int i = 0; i < M_LogOrderList_Adv.Count; i++)
                            {
                                LogOrder o = M_LogOrderList_Adv[i];
                                if (o.Id == ((LogOrder)entity).Id)
                                {
                                    M_LogOrderList_Adv.RemoveAt(i);
                                    break;
                                }
                            }
                            GuiDelegates.Instance.callLogOrderUpdateEvent();
                        }
                    }
                    else if (entity is LogEvent)
                    {
                        // Log events are matched by their DatoTid value, not by an Id, so the
                        // first cached entry with an equal timestamp is the one removed. No GUI
                        // event follows.
                        lock (M_LogEventList_Adv)
                        {
                            for (int i = 0; i < M_LogEventList_Adv.Count; i++)
                            {
                                LogEvent l = M_LogEventList_Adv[i];
                                if (l.DatoTid.Equals(((LogEvent)entity).DatoTid))
                                {
                                    M_LogEventList_Adv.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else if (entity is LogProgramProcess)
                    {
                        // As with LogOrder, the update event fires whether or not an entry was
                        // removed.
                        lock (M_LogProgramProcessList)
                        {
                            for (int i = 0; i < M_LogProgramProcessList.Count; i++)
                            {
                                LogProgramProcess l = M_LogProgramProcessList[i];
                                if (l.Id == ((LogProgramProcess)entity).Id)
                                {
                                    M_LogProgramProcessList.RemoveAt(i);
                                    break;
                                }
                            }

                            GuiDelegates.Instance.callLogProgramProcessUpdateEvent();
                        }
                    }
                    else if (entity is BackgroundRefillParams)
                    {
                        // The first entry with the same Id is removed and no event is raised. An
                        // entity with Id 0 removes the first empty refill slot.
                        lock (M_BackgroundRefillParamsList_Adv)
                        {
                            for (int i = 0; i < M_BackgroundRefillParamsList_Adv.Count; i++)
                            {
                                BackgroundRefillParams l = M_BackgroundRefillParamsList_Adv[i];
                                if (l.Id == ((BackgroundRefillParams)entity).Id)
                                {
                                    M_BackgroundRefillParamsList_Adv.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else if (entity is DF_ActiveDelivery)
                    {
                        lock (M_DF_ActiveDeliveryList_Adv)
                        {
                            // The event receives the index of the removed entry, which now holds
                            // the next element or equals Count. For example, removing B from [A,
                            // B, C] passes 1 and leaves [A, C]. Nothing is raised when no
                            // ReceiverId matches.
                            for (int i = 0; i < M_DF_ActiveDeliveryList_Adv.Count; i++)
                            {
                                DF_ActiveDelivery l = M_DF_ActiveDeliveryList_Adv[i];
                                if (l.ReceiverId == ((DF_ActiveDelivery)entity).ReceiverId)
                                {
                                    M_DF_ActiveDeliveryList_Adv.RemoveAt(i);
                                    GuiDelegates.Instance.callDF_ActiveDeliveryUpdateEvent(i);
                                    break;
                                }
                            }
                        }
                    }
                    else if (entity is DF_DeliveryEquipment)
                    {
                        lock (M_DF_DeliveryEquipmentList_Adv)
                        {
                            // The same ReceiverId and LogicId pair used on insert decides which
                            // entry goes. The event receives the deleted entity and its former
                            // index.
                            for (int i = 0; i < M_DF_DeliveryEquipmentList_Adv.Count; i++)
                            {
                                DF_DeliveryEquipment l = M_DF_DeliveryEquipmentList_Adv[i];
                                if (l.ReceiverId == ((DF_DeliveryEquipment)entity).ReceiverId && l.LogicId == ((DF_DeliveryEquipment)entity).LogicId)
                                {
                                    M_DF_DeliveryEquipmentList_Adv.RemoveAt(i);
                                    GuiDelegates.Instance.callDF_DeliveryEquipmentUpdateEvent((DF_DeliveryEquipment)entity, i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                // The rethrow happens inside the queued callback on the UI thread, after
                // delete_ThreadSafe has already returned.
                throw;
            }
        }


        #endregion

	} // EntityHolder
}
