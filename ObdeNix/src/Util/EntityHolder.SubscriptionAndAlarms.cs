/*
 * Builds the set of entity types this control follows from the configured plant type, then
 * subscribes or unsubscribes that whole set through ClientObjectHolder. setupEntityType must fill
 * entityTypes before subscripeToEntity runs, and unsubscripeFromEntity later releases the same
 * collection. Incoming soft and hard alarm events are merged into the shared M_AlarmList by Id,
 * and each merge redraws the single alarm line that updateAlarmText sends to GuiDelegates. The two
 * alarm handlers and updateAlarmText all lock AlarmLock.Instance and then M_AlarmList, in that
 * order. setupDataGroupsToBackup separately turns the database table names into checkbox items for
 * the backup and restore selection.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;



using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI;


using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.CheckedListBox;

namespace Lanrarex.Ixvario.UI.Util
{
	public partial class EntityHolder : System.Windows.Forms.Control
	{
		/// <summary>
		/// Adds entity types for the current plant type without clearing entityTypes first, so
		/// whatever the collection already holds stays in it.
		/// </summary>
		private void setupEntityType()
		{
			lock(entityTypes)
			{
				try
				{
					if(entityTypes!= null)
					{
						// A plant type with no case here adds nothing, and the subscription then
						// covers only what entityTypes already contained.
						switch(ClientObjectHolder.Instance.Plant_type)
						{
							// LANLENEX gets the largest set, 36 types. It is the SYNCHROTRON set
							// plus both patient handlers, the two language types, the X-ray
							// detector table and its controller, translation commands and the
							// treatment room chair.
							case PLANT_TYPE.LANLENEX:
								entityTypes.Add(EntityType.IPDSSERVERTABLE);
                            
								entityTypes.Add(EntityType.PLANT);
						
								entityTypes.Add(EntityType.PDSPLANT);

								entityTypes.Add(EntityType.PCS);
								entityTypes.Add(EntityType.PDSGANTRYCRANE);
								entityTypes.Add(EntityType.PDSBOX);

								entityTypes.Add(EntityType.TREATROOM);
								entityTypes.Add(EntityType.GANTRY);
								entityTypes.Add(EntityType.SHIFTTEXT);
								entityTypes.Add(EntityType.MACHINESTATE);
								entityTypes.Add(EntityType.ENTITYSTATE);
								entityTypes.Add(EntityType.PRODUCTIONOPERATIONSTATE);
								entityTypes.Add(EntityType.BEAMSOURCE);
								entityTypes.Add(EntityType.TREATROOMPOSCONTROLLER);
								entityTypes.Add(EntityType.TREATROOMNOZZLEHEIGHTCONTROLLER);
								entityTypes.Add(EntityType.CONSTTEXT);
								entityTypes.Add(EntityType.PRODUCTIONINFORMATION);
								entityTypes.Add(EntityType.WOBBLERSTATIONCONTROLLER);
								entityTypes.Add(EntityType.ROBOT); 

								entityTypes.Add(EntityType.WOBBLERSTATION);
								entityTypes.Add(EntityType.COUPLINGDEVICE);
								entityTypes.Add(EntityType.GANTRYSAFETYSYSTEM);
								entityTypes.Add(EntityType.TREATINGROOMSAFETYSYSTEM);
								entityTypes.Add(EntityType.GAPRESONANCESCANNER);
								entityTypes.Add(EntityType.FLUOROSCOPYINFORMATION);
						
								entityTypes.Add(EntityType.PATIENTTABLEINFORMATION);
								entityTypes.Add(EntityType.PATIENTTABLE);
								entityTypes.Add(EntityType.PATIENTTABLECONTROLLER);

							
								entityTypes.Add(EntityType.TWOJOINTSPATIENTHANDLER);
								entityTypes.Add(EntityType.SIXJOINTSPATIENTHANDLER);

								entityTypes.Add(EntityType.LANGUAGE);
								entityTypes.Add(EntityType.OTHERLANGUAGE);
								entityTypes.Add(EntityType.XRAY_DETECTORTABLE);
								entityTypes.Add(EntityType.XRAY_DETECTORTABLECONTROLLER);
								entityTypes.Add(EntityType.TRANSLATIONCOMMAND);
								entityTypes.Add(EntityType.TREATMENTROOMCHAIR); 
					    
								break;
					
							// SYNCHROTRON adds 28 types, the same ones as LANLENEX without the
							// patient handler, language, X-ray, translation and chair types.
							case PLANT_TYPE.SYNCHROTRON:
								entityTypes.Add(EntityType.PDSGANTRYCRANE);
								entityTypes.Add(EntityType.PLANT);
								entityTypes.Add(EntityType.PDSBOX);
								entityTypes.Add(EntityType.TREATROOM);
								entityTypes.Add(EntityType.GANTRY);
								entityTypes.Add(EntityType.SHIFTTEXT);
								entityTypes.Add(EntityType.MACHINESTATE);
								entityTypes.Add(EntityType.ENTITYSTATE);
								entityTypes.Add(EntityType.PRODUCTIONOPERATIONSTATE);
								entityTypes.Add(EntityType.PDSPLANT);
								entityTypes.Add(EntityType.BEAMSOURCE);
								entityTypes.Add(EntityType.TREATROOMPOSCONTROLLER);
								entityTypes.Add(EntityType.PCS);
								entityTypes.Add(EntityType.TREATROOMNOZZLEHEIGHTCONTROLLER);
								entityTypes.Add(EntityType.CONSTTEXT);
								entityTypes.Add(EntityType.PRODUCTIONINFORMATION);
								entityTypes.Add(EntityType.WOBBLERSTATIONCONTROLLER);
								entityTypes.Add(EntityType.IPDSSERVERTABLE);
								entityTypes.Add(EntityType.ROBOT);
								entityTypes.Add(EntityType.WOBBLERSTATION);
								entityTypes.Add(EntityType.COUPLINGDEVICE);
								entityTypes.Add(EntityType.GANTRYSAFETYSYSTEM);
								entityTypes.Add(EntityType.TREATINGROOMSAFETYSYSTEM);
								entityTypes.Add(EntityType.GAPRESONANCESCANNER);
								entityTypes.Add(EntityType.FLUOROSCOPYINFORMATION);
								entityTypes.Add(EntityType.PATIENTTABLEINFORMATION);
								entityTypes.Add(EntityType.PATIENTTABLE);
								entityTypes.Add(EntityType.PATIENTTABLECONTROLLER);

								break;
					
							// The control-room variant subscribes to a reduced set of 12 gantry,
							// room and production types. It leaves out texts, states, safety
							// systems, patient table types and the server table.
							case PLANT_TYPE.MULTIPLE_FARM_GANTRY_ONLY_CONTROL_ROOM:
					    
								entityTypes.Add(EntityType.PDSGANTRYCRANE);
								entityTypes.Add(EntityType.PLANT);
								entityTypes.Add(EntityType.PDSBOX);
								entityTypes.Add(EntityType.TREATROOM);
								entityTypes.Add(EntityType.GANTRY);
								entityTypes.Add(EntityType.TREATROOMNOZZLEHEIGHTCONTROLLER);
								entityTypes.Add(EntityType.PRODUCTIONOPERATIONSTATE);
								entityTypes.Add(EntityType.PDSPLANT);
								entityTypes.Add(EntityType.PRODUCTIONINFORMATION);
								entityTypes.Add(EntityType.WOBBLERSTATIONCONTROLLER);
								entityTypes.Add(EntityType.ROBOT);
								entityTypes.Add(EntityType.COUPLINGDEVICE);

								break;
					
							// Matches the SYNCHROTRON set plus TWOJOINTSPATIENTHANDLER, 29 types
							// in all.
							case PLANT_TYPE.MULTIPLE_FARM_GANTRY_ONLY:
					    
								entityTypes.Add(EntityType.PDSGANTRYCRANE);
								entityTypes.Add(EntityType.PLANT);
								entityTypes.Add(EntityType.PDSBOX);
								entityTypes.Add(EntityType.TREATROOM);
								entityTypes.Add(EntityType.GANTRY);
								entityTypes.Add(EntityType.SHIFTTEXT);
								entityTypes.Add(EntityType.MACHINESTATE);
								entityTypes.Add(EntityType.ENTITYSTATE);
								entityTypes.Add(EntityType.PRODUCTIONOPERATIONSTATE);
								entityTypes.Add(EntityType.PDSPLANT);
								entityTypes.Add(EntityType.BEAMSOURCE);
								entityTypes.Add(EntityType.TREATROOMPOSCONTROLLER);
								entityTypes.Add(EntityType.PCS);
								entityTypes.Add(EntityType.TREATROOMNOZZLEHEIGHTCONTROLLER);
								entityTypes.Add(EntityType.CONSTTEXT);
								entityTypes.Add(EntityType.PRODUCTIONINFORMATION);
								entityTypes.Add(EntityType.WOBBLERSTATIONCONTROLLER);
								entityTypes.Add(EntityType.IPDSSERVERTABLE);
								entityTypes.Add(EntityType.ROBOT);
								entityTypes.Add(EntityType.WOBBLERSTATION);
								entityTypes.Add(EntityType.COUPLINGDEVICE);
								entityTypes.Add(EntityType.GANTRYSAFETYSYSTEM);
								entityTypes.Add(EntityType.TREATINGROOMSAFETYSYSTEM);
								entityTypes.Add(EntityType.GAPRESONANCESCANNER);
								entityTypes.Add(EntityType.FLUOROSCOPYINFORMATION);
								entityTypes.Add(EntityType.PATIENTTABLEINFORMATION);
								entityTypes.Add(EntityType.PATIENTTABLE);
								entityTypes.Add(EntityType.PATIENTTABLECONTROLLER);
								entityTypes.Add(EntityType.TWOJOINTSPATIENTHANDLER);
								break;
					
						}
					}
				}
				catch(Exception e)
				{
					// Logs the message and stack trace, then rethrows with a bare throw, so
					// callers receive the original exception with its stack intact; the other
					// handlers in this class do the same.
					GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

					throw;
				}
			}
		}

		/// <summary>
		/// Hands the whole entityTypes collection to the client holder in one call. If
		/// setupEntityType has not run yet, only what the collection currently holds is subscribed.
		/// </summary>
		private void subscripeToEntity()
		{
			try
			{
					ClientObjectHolder.Instance.subscribeEntity(entityTypes);
			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

				throw;
			}			
		}

		/// <summary>
		/// Public so the owner can release the subscription. It passes the same collection, so
		/// entityTypes should be unchanged since subscribing for the two calls to match.
		/// </summary>
		public  void unsubscripeFromEntity()
		{
			try
			{					
				ClientObjectHolder.Instance.unSubscribeEntity(entityTypes);

			}
			catch(Exception e)
			{
				GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

				throw;
			}
		}

		/// <summary>
		/// Merges a soft alarm into M_AlarmList by Id. A stored soft alarm with the same Id is
		/// removed, and the new object is appended unless its status is CLEAR. For example, with
		/// [soft 5 ON], an event soft 5 CLEAR leaves the list empty, while soft 7 ON is appended to
		/// the end.
		/// </summary>
		private void Instance_addSoftAlarmEvent(SoftAlarm softAlarm)
		{
			bool contains=false;

			// Both locks are taken in the same order here, in the hard-alarm handler and in
			// updateAlarmText, so the three methods cannot deadlock against each other. Because
			// lock is reentrant, the nested updateAlarmText call can take them again.
			lock(AlarmLock.Instance)
			{				
				lock(M_AlarmList)
				{
					try
					{
						for(int i=0;i< M_AlarmList.Count;i++)
						{
							object x = M_AlarmList[i];

							// Only soft alarms are compared, so a hard alarm that shares the Id is
							// left alone.
							if( x is SoftAlarm )
							{
								if( ((SoftAlarm)x).Id ==softAlarm.Id )
								{
									contains =true;
									M_AlarmList.Remove(x);
									// An updated, non-cleared alarm is appended after removal, so
									// it moves to the end of the list and is considered last when
									// the text is built.
									if(softAlarm.AlarmStatus != SOFT_ALARM_STATUS.CLEAR)
									{
										M_AlarmList.Add(softAlarm);
									}
								}
							
							}
						}

						// An alarm not seen before is stored only when it is not CLEAR; a CLEAR
						// for an unknown Id changes nothing but still triggers a redraw.
						if(contains==false)
						{
							if(softAlarm.AlarmStatus != SOFT_ALARM_STATUS.CLEAR)
							{
								M_AlarmList.Add(softAlarm);
							}
						}
			
						updateAlarmText();
					}
					catch(Exception e)
					{
						GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

						throw;
					}
				}
			}
		}


		/// <summary>
		/// Hard-alarm version of the same merge. It matches Id only against HardAlarm entries and
		/// drops the entry on HARD_ALARM_STATUS.CLEAR.
		/// </summary>
		private void Instance_addHardAlarmEvent(HardAlarm hardAlarm)
		{
			
			bool contains=false;

			lock(AlarmLock.Instance)
			{				
				lock(M_AlarmList)
				{
					try
					{
						for(int i=0;i< M_AlarmList.Count;i++)
						{
							object x = M_AlarmList[i];

							if( x is HardAlarm )
							{
								if( ((HardAlarm)x).Id ==hardAlarm.Id )
								{
									contains =true;
									M_AlarmList.Remove(x);
									if(hardAlarm.AlarmStatus != HARD_ALARM_STATUS.CLEAR)
									{
										M_AlarmList.Add(hardAlarm);
									}
								}
							
							}
						}

						if(contains==false)
						{
							if(hardAlarm.AlarmStatus != HARD_ALARM_STATUS.CLEAR)
							{
								M_AlarmList.Add(hardAlarm);
							}
						}

								
						updateAlarmText();
					}
					catch(Exception e)
					{
						GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

						throw;
					}
				}
			}

		}


		/// <summary>
		/// Builds one alarm line. Hard alarms win: the first hard alarm in list order with status
		/// AKNOW, ON or CLEAR is shown and the scan stops. Only if none matched is the first soft
		/// alarm with AKNOW or CLEAR shown. A non-empty list where nothing matches sends no text,
		/// so the previous display stays.
		/// </summary>
		public void  updateAlarmText()
		{
			lock(AlarmLock.Instance)
			{				
				lock(M_AlarmList)
				{
					try
					{
						// Set once a hard alarm has been rendered, and used only to skip the
						// soft-alarm pass.
						bool ClearAlarm=false;
						string AlarmMsg="";

						if(M_AlarmList.Count > 0)
						{           
						
							foreach( object x in M_AlarmList )
							{
								if( x is HardAlarm )
								{
									string HardAlarmMsg ="";

									// The line starts with the alarm's ActualTime as a short time,
									// then the localized alarm keyword. The result looks like
									// "<time> <keyword>: <message>\n<status text>".
									AlarmMsg =((HardAlarm)x).ActualTime.ToShortTimeString() +" ";
									String AlarmString = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.ALARM_KEYWORD,ClientObjectHolder.Instance.getUser().Language);
							

									if(((HardAlarm) x).AlarmStatus == HARD_ALARM_STATUS.AKNOW)
									{
										ClearAlarm =true;

										String AknowAlarm = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.ALARM_AKNOW,ClientObjectHolder.Instance.getUser().Language);

										// For a patient overlap, the localized text keyed by the
										// alarm's String1, with its parameters filled in, is
										// appended after " : ".
										if( ((HardAlarm)x).AlarmDescription ==  HARD_ALARM_DESCRIPTION.PATIENT_OVERLAP_BBOX )
										{
											// The message key is the enum name of
											// AlarmDescription, and the alarm object itself is
											// passed in for parameter substitution.
											string Message = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm) x).AlarmDescription).ToString(),x);

											HardAlarmMsg =  Message + " : " + ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)x).String1,ClientObjectHolder.Instance.getUser().Language,new DataValidatingException("",""));

										}
										else
										{
											HardAlarmMsg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm)x).AlarmDescription).ToString(),x);
										}
								
										GuiDelegates.Instance.callUpdatedAlarmText(AlarmMsg+AlarmString +": "+ HardAlarmMsg +"\n"+ AknowAlarm );
										// Stops at the first rendered hard alarm, so later hard
										// and all soft alarms are not shown.
										break;
									}

									// ON is shown with the P_STRING_ACTIVATED text.
									if(((HardAlarm) x).AlarmStatus == HARD_ALARM_STATUS.ON)
									{
										ClearAlarm =true;

										String OnAlarm = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.P_STRING_ACTIVATED,ClientObjectHolder.Instance.getUser().Language);

										if( ((HardAlarm)x).AlarmDescription ==  HARD_ALARM_DESCRIPTION.PATIENT_OVERLAP_BBOX )
										{
											string Message = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm) x).AlarmDescription).ToString(),x);

										
											HardAlarmMsg = Message +  " : " +  ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)x).String1,ClientObjectHolder.Instance.getUser().Language,new DataValidatingException("",""));

										}
										else
										{

											HardAlarmMsg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm)x).AlarmDescription).ToString(),x);
										}			

										GuiDelegates.Instance.callUpdatedAlarmText(AlarmMsg+AlarmString+": "+HardAlarmMsg +"\n"+OnAlarm);
										break;
									}

									// A CLEAR hard alarm is labelled with the ALARM_PAUSED text.
									if(((HardAlarm) x).AlarmStatus == HARD_ALARM_STATUS.CLEAR)
									{
										ClearAlarm =true;

										String PausedAlarm = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.ALARM_PAUSED,ClientObjectHolder.Instance.getUser().Language);


										if( ((HardAlarm)x).AlarmDescription ==  HARD_ALARM_DESCRIPTION.PATIENT_OVERLAP_BBOX )
										{
											string Message = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm) x).AlarmDescription).ToString(),x);

											HardAlarmMsg = Message + " : " + ClientObjectHolder.Instance.getConstTextIncludeParameters(((HardAlarm)x).String1,ClientObjectHolder.Instance.getUser().Language,new DataValidatingException("",""));

										}
										else
										{

											HardAlarmMsg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((HARD_ALARM_DESCRIPTION) ((HardAlarm)x).AlarmDescription).ToString(),x);
										}			


										GuiDelegates.Instance.callUpdatedAlarmText(AlarmMsg+AlarmString+": "+HardAlarmMsg +"\n"+PausedAlarm);
										break;
									}

								}

							}
						
							if(ClearAlarm == false)
							{
								foreach( object x in M_AlarmList )
								{
								
									if( x is SoftAlarm )
									{									
										// Soft alarms use AlarmTime instead of ActualTime and the
										// information keyword instead of the alarm keyword.
										AlarmMsg =((SoftAlarm)x).AlarmTime.ToShortTimeString() +" ";

										String AlarmString = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.INFORMATION_KEYWORD,ClientObjectHolder.Instance.getUser().Language);

										// Only AKNOW and CLEAR soft alarms produce text; a soft
										// alarm with any other status is passed over.
										if( ((SoftAlarm)x).AlarmStatus ==SOFT_ALARM_STATUS.AKNOW)
										{
									
											String AknowAlarm = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.ALARM_AKNOW,ClientObjectHolder.Instance.getUser().Language);

											// The soft message key is the enum name of AlarmCode,
											// with the alarm passed for parameters.
											string SoftAlarmMsg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((SOFT_ALARM_CODE) ((SoftAlarm) x).AlarmCode).ToString(),x);
									
											GuiDelegates.Instance.callUpdatedAlarmText( AlarmMsg+AlarmString +": "+ SoftAlarmMsg +"\n" + AknowAlarm );

											break;


										}
										if( ((SoftAlarm)x).AlarmStatus ==SOFT_ALARM_STATUS.CLEAR)
										{
									
											String PausedAlarm = ClientObjectHolder.Instance.getConstText(CLIENT_LANGUAGE.ALARM_PAUSED,ClientObjectHolder.Instance.getUser().Language);

											string SoftAlarmMsg = GUI_Message.Instance.getLanguageMessageIncludingParameters(((SOFT_ALARM_CODE) ((SoftAlarm) x).AlarmCode).ToString(),x);

											GuiDelegates.Instance.callUpdatedAlarmText(AlarmMsg+AlarmString+": "+SoftAlarmMsg +"\n"+PausedAlarm);
											break;
                                        
										}
								
									}

								}
							}

						}
						else
						{
				
							// An empty list sends an empty string, which clears the displayed
							// alarm line.
							GuiDelegates.Instance.callUpdatedAlarmText("");				
						}
					}
					catch(Exception e)
					{
						GUI_Logger.Instance.logMessage("Message: "+e.Message+   "\nStackTrace: "+ e.StackTrace);

						throw;
					}

				}
				
			}
			
		}

		/// <summary>
		/// Stores one checkbox item per database table name, in the order returned, as an object
		/// array in dataGroupsSmartItems. An empty name list yields an empty array. Exceptions here
		/// are rethrown without logging.
		/// </summary>
		private void setupDataGroupsToBackup()
		{
			try
			{

				// get table names to create item array of checkbox items for backup/restore
				ArrayList tableNames = ClientObjectHolder.Instance.getDatabaseTableNames();
				ArrayList itemList = new ArrayList();

				CheckedListBoxItem item;

				foreach( string tableName in tableNames )
				{	
					// Names are trimmed, so a padded name such as "PLANT  " is shown as "PLANT".
					item = new CheckedListBoxItem( tableName.Trim() );
					itemList.Add(item);											
				}

				dataGroupsSmartItems = itemList.ToArray();
			}
			catch(Exception)
			{
				throw;
			}
		}
	}
}
