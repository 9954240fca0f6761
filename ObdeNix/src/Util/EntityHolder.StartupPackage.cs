/*
 * Fetches a startup package from ClientObjectHolder for the current plant type and copies each
 * entity list it contains into the matching field of this EntityHolder. setStartupPackage first
 * clears the alarm list, then asks ClientObjectHolder for the package as an ArrayList. It then
 * sorts each element by its runtime type. Plain list objects replace the fields of their type,
 * while Hashtable elements are searched by string key for IO lists, or by the integer key 1 for
 * delivery plants. The whole run holds a lock on this holder, and each field is replaced inside a
 * lock on that field.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Util
{
	public partial class EntityHolder : Control
	{

		

		/// <summary>
		/// Replaces this holder's entity lists with those in a freshly fetched startup package.
		/// Fields of a type the package does not contain keep their previous value. Any exception
		/// is logged and then rethrown.
		/// </summary>
		public void setStartupPackage()
		{
			
			#region var
			// Stays null when Plant_type matches no case of the switch. In that case nothing is
			// stored, and only the start and end debug lines are written.
			ArrayList startupPackage = null;

			#endregion var
			// Holding the lock on this for the whole method makes two calls on the same holder run
			// one after another. A second call never mixes its lists into a half-stored package.
			lock ( this )
			{
				// The catch below logs the message and stack trace, then uses a bare throw so the
				// caller sees the original exception. Fields assigned before the failure keep
				// their new values.
				try
				{
					#region Debug
					Console.Out.WriteLine("Start setStartupPackage:");
					#endregion Debug

					#region get startup-packages
					// Plant types outside these seven cases skip the fetch and leave the alarm
					// list untouched.
					switch (ClientObjectHolder.Instance.Plant_type) 
					{
						case PLANT_TYPE.SINGLEPATH:
							
							lock(Instance.M_AlarmList)
							{
								// The alarm list is emptied before the package is requested. If
								// getStartupPackage throws, the alarms stay cleared even though no
								// new lists were stored.
								M_AlarmList.Clear();
							}
							startupPackage = ClientObjectHolder.Instance.getStartupPackage(PLANT_TYPE.SINGLEPATH);

							break;
						// Same steps as the SINGLEPATH case, but the package is requested for
						// SINGLEPATH_V9.
						case PLANT_TYPE.SINGLEPATH_V9:
							
							lock(Instance.M_AlarmList)
							{
								M_AlarmList.Clear();
							}
							startupPackage = ClientObjectHolder.Instance.getStartupPackage(PLANT_TYPE.SINGLEPATH_V9);

							break;
						// Same steps again, with the package requested for SINGLEPATH_V10.
						case PLANT_TYPE.SINGLEPATH_V10:

							lock(Instance.M_AlarmList)
							{
								M_AlarmList.Clear();
							}
							startupPackage = ClientObjectHolder.Instance.getStartupPackage(PLANT_TYPE.SINGLEPATH_V10);

							break;

						// TWOPATH falls through to the shared branch below along with the three
						// other plant types.
						case PLANT_TYPE.TWOPATH:
						// The liquid minerals, dry feeding and mill screens read the lists of the same package ("lm_all",
						// DF_..., MP_...).
						case PLANT_TYPE.LIQUID_MINERALS:
						case PLANT_TYPE.DRY_FEEDING:
						case PLANT_TYPE.MILL:

							lock(Instance.M_AlarmList)
							{
								M_AlarmList.Clear();
							}
							// Passing Plant_type itself lets these four plant types share one
							// branch. Each still gets its own package from ClientObjectHolder.
							startupPackage = ClientObjectHolder.Instance.getStartupPackage(ClientObjectHolder.Instance.Plant_type);

							break;
					}
				#endregion get startup-packages

				
					// save the information from the startup-package

					#region Save the returned startup-package
					if (startupPackage != null) 
					{
			
						// Elements are handled in package order. This matters for ScaleList, whose
						// follow-up call below only sees lists stored earlier in this loop or by
						// an earlier call.
						for (int i = 0; i < startupPackage.Count; i++) 
						{
							// Each element goes to the first type test it matches in the else-if
							// chain below. A null element matches none of the tests and ends in
							// the final else branch.
							object eno = startupPackage[i];
					
							#region ComponentList_Adv = new ComponentList_Adv();
							if (eno is ComponentList_Adv)
							{
								// Each branch casts with a hard cast only after the matching is
								// test. Because of that, the casts in this chain cannot fail.
								lock(M_componentList_Adv) M_componentList_Adv = (ComponentList_Adv) eno;
							}
							#endregion ComponentList_Adv = new componentList();

							#region MP_MixsiloList_Adv = new MP_MixsiloList_Adv();
							else if (eno is MP_MixsiloList_Adv)
							{
								// The MP_MixsiloList_Adv package entry is stored in the field
								// M_MixsiloList.
								lock(M_MixsiloList) M_MixsiloList = (MP_MixsiloList_Adv) eno;
							}
							#endregion MP_MixsiloList_Adv = new MP_MixsiloList_Adv();

							#region CurveList = new CurveList();
							else if (eno is CurveList)
							{
								lock(M_CurveList) M_CurveList = (CurveList) eno;
							}
							#endregion CurveList = new CurveList();
							
							#region FeedingValveGroupsList = new FeedingValveGroupsList();
							else if (eno is FeedingValveGroupsList)
							{
								lock(M_FeedingValveGroupsList) M_FeedingValveGroupsList = (FeedingValveGroupsList) eno;
							}
							#endregion FeedingValveGroupsList = new FeedingValveGroupsList();

							#region LogOrderList_Adv = new LogOrderList_Adv();
							else if (eno is LogOrderList_Adv)
							{
								lock(M_LogOrderList_Adv) M_LogOrderList_Adv = (LogOrderList_Adv) eno;
							}
							#endregion LogOrderList_Adv = new LogOrderList_Adv();

							#region LogProgramProcessList_Adv = new LogProgramProcessList_Adv();
							else if (eno is LogProgramProcessList_Adv)
							{
								// The LogProgramProcessList_Adv entry is stored in
								// M_LogProgramProcessList, so the field name does not carry the
								// _Adv suffix.
								lock(M_LogProgramProcessList) M_LogProgramProcessList= (LogProgramProcessList_Adv) eno;
							}
							#endregion LogProgramProcessList_Adv = new LogProgramProcessList_Adv();

							#region MixesList = new MixesList();
							else if (eno is MixesList)
							{
								lock(M_MixesList) M_MixesList = (MixesList) eno;
							}
							#endregion MixesList = new MixesList();
							
							#region PenList_Adv = new PenList_Adv();
							else if (eno is PenList_Adv)
							{
								lock(M_PenList_Adv) M_PenList_Adv = (PenList_Adv) eno;
							}
							#endregion PenList_Adv = new PenList_Adv();

							#region PipeList_Adv = new PipeList_Adv();
							else if (eno is PipeList_Adv)
							{
								lock(M_PipeList_Adv) m_pipeList_Adv = (PipeList_Adv) eno;
							}
							#endregion PipeList_Adv = new PipeList_Adv();

							#region ReferenceList_Adv = new ReferenceList_Adv();
							else if (eno is ReferenceList_Adv)
							{
								lock(M_ReferenceList) M_ReferenceList = (ReferenceList_Adv) eno;
							}
							#endregion ReferenceList_Adv = new ReferenceList_Adv();

							#region SectionList = new SectionList();
							else if (eno is SectionList)
							{
								lock(M_SectionList) M_SectionList = (SectionList) eno;
							}
							#endregion SectionList = new SectionList();
							
							#region SiloList_Adv = new SiloList_Adv();
							else if (eno is SiloList_Adv)
							{
								lock(M_siloList_Adv) M_siloList_Adv = (SiloList_Adv) eno;
							}
							#endregion SiloList_Adv = new SiloList_Adv();

							#region PlantDefinitionSetting = new PlantDefinitionSetting();
							else if (eno is PlantDefinitionSetting)
							{
								// Only the scale count is kept from the PlantDefinitionSetting. It
								// is written to ClientObjectHolder rather than to a field of this
								// holder, and no lock is taken for it.
								ClientObjectHolder.Instance.NoOfActiveScalesOnPlant = ((PlantDefinitionSetting) eno).NumberOfScales;
							}


							#endregion PlantDefinitionSetting = new PlantDefinitionSetting();

							#region ProgramProcessList = new ProgramProcessList();
							else if (eno is ProgramProcessList)
							{
								lock(M_ProgramProcessList) M_ProgramProcessList = (ProgramProcessList) eno;
							}
							#endregion ProgramProcessList = new ProgramProcessList();
							
							#region ScaleList = new ScaleList();
							else if (eno is ScaleList)
							{
								lock(M_ScaleList) M_ScaleList = (ScaleList) eno;
								// Runs right after the new scale list is stored, while the lock on
								// this is still held. With a package holding [ComponentList_Adv,
								// ScaleList, SiloList_Adv], for example, this call sees the new
								// component list and the old silo list.
								fillContainerBatchLists();
							}
							#endregion ScaleList = new ScaleList();

							#region ScaleSettingsList = new ScaleSettingsList();
							else if (eno is ScaleSettingsList)
							{
								lock(M_ScaleSettingsList) M_ScaleSettingsList = (ScaleSettingsList) eno;
							}
							#endregion ScaleSettingsList = new ScaleSettingsList();
		
							#region MP_OutletList_Adv = new MP_OutletList_Adv();
							else if (eno is MP_OutletList_Adv)
							{
								lock(M_MP_OutletList_Adv) M_MP_OutletList_Adv = (MP_OutletList_Adv) eno;
							}
							#endregion MP_OutletList_Adv = new MP_OutletList_Adv();

							#region DF_SectionSiloList_Adv = new DF_SectionSiloList_Adv();

							else if (eno is DF_SectionSiloList_Adv)
							{
								lock(M_DF_SectionSiloList_Adv) M_DF_SectionSiloList_Adv = (DF_SectionSiloList_Adv) eno;
							}
							#endregion DF_SectionSiloList_Adv = new DF_SectionSiloList_Adv();
                
							#region DF_FeedhopperList_Adv = new DF_FeedhopperList_Adv();
							else if (eno is DF_FeedhopperList_Adv)
							{
								lock(M_DF_FeedhopperList_Adv) M_DF_FeedhopperList_Adv = (DF_FeedhopperList_Adv) eno;
							}
							#endregion DF_FeedhopperList_Adv = new DF_FeedhopperList_Adv();

							#region BackgroundRefillParamsList_Adv = new BackgroundRefillParamsList_Adv
							else if (eno is BackgroundRefillParamsList_Adv)
							{
								lock(M_BackgroundRefillParamsList_Adv) M_BackgroundRefillParamsList_Adv = (BackgroundRefillParamsList_Adv) eno;
							}
							#endregion BackgroundRefillParamsList_Adv = new BackgroundRefillParamsList_Adv

							#region DF_ActiveDelivery_Adv = new DF_ActiveDelivery_Adv;
							else if (eno is DF_ActiveDelivery_Adv)
							{
								// The DF_ActiveDelivery_Adv object is stored in the field named
								// M_DF_ActiveDeliveryList_Adv.
								lock(M_DF_ActiveDeliveryList_Adv) M_DF_ActiveDeliveryList_Adv = (DF_ActiveDelivery_Adv) eno;
							}
							#endregion DF_ActiveDelivery_Adv = new DF_ActiveDelivery_Adv;
               
							#region DF_DeliveryEquipment_Adv = new DF_DeliveryEquipment_Adv
							else if (eno is DF_DeliveryEquipment_Adv)
							{
								lock(M_DF_DeliveryEquipmentList_Adv) M_DF_DeliveryEquipmentList_Adv = (DF_DeliveryEquipment_Adv) eno;
							}
							#endregion DF_DeliveryEquipment_Adv = new DF_DeliveryEquipment_Adv

							#region DF_DeliveryPlantOutletList_Adv = new DF_DeliveryPlantOutletList_Adv();
							else if (eno is DF_DeliveryPlantOutletList_Adv)
							{
								lock(m_DF_DeliveryPlantOutletList_Adv) m_DF_DeliveryPlantOutletList_Adv = (DF_DeliveryPlantOutletList_Adv) eno;
							}
							#endregion DF_DeliveryPlantOutletList_Adv = new DF_DeliveryPlantOutletList_Adv();
               
							#region hashtable ex: ViewLogicPhysicIOsList
							else if (eno is Hashtable)
							{
								#region hashTable m_IO_liquidMinerals_all
								// A Hashtable is not taken as a single list. Every key below is
								// checked on its own, so one table can fill several IO fields. A
								// key whose value is not a ViewLogicPhysicIOsList_Adv is ignored
								// and leaves its field unchanged.
								if (((Hashtable) eno).ContainsKey("lm_all") && ((Hashtable) eno)["lm_all"] is ViewLogicPhysicIOsList_Adv)
								{
									lock(M_IO_liquidMinerals_all) M_IO_liquidMinerals_all = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["lm_all"];
								}
								#endregion hashTable m_IO_liquidMinerals_all

								#region hashTable m_IO_prep
								if (((Hashtable) eno).ContainsKey("comp_prep") && ((Hashtable) eno)["comp_prep"] is ViewLogicPhysicIOsList_Adv)
								{
									lock(M_IO_prep)  {M_IO_prep = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["comp_prep"];}
								}
								#endregion hashTable m_IO_prep

								#region hashTable m_IO_intake
								if (((Hashtable) eno).ContainsKey("comp_intake") && ((Hashtable) eno)["comp_intake"] is ViewLogicPhysicIOsList_Adv) 
								{
									lock(M_IO_intake)  {M_IO_intake = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["comp_intake"];}
								}
								#endregion hashTable m_IO_intake

								#region hashTable m_IO_equip
								if (((Hashtable) eno).ContainsKey("comp_equip") && ((Hashtable) eno)["comp_equip"] is ViewLogicPhysicIOsList_Adv)
								{
									lock(M_IO_equip)  {M_IO_equip = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["comp_equip"];}
								}
								#endregion hashTable m_IO_equip

								#region hashTable m_IO_all
								// Looks up the all_io key, which fills the list of all IOs.
								if (((Hashtable) eno).ContainsKey("all_io") && ((Hashtable) eno)["all_io"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_all)  {M_IO_all = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["all_io"];}}
								#endregion hashTable m_IO_all

								#region hashTable m_IO_light
								if (((Hashtable) eno).ContainsKey("pipe_light") && ((Hashtable) eno)["pipe_light"] is ViewLogicPhysicIOsList_Adv) 
								{
									lock(M_IO_light) {M_IO_light = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["pipe_light"];}
								}
								#endregion hashTable m_IO_light

								#region hashTable m_IO_pipe
								if (((Hashtable) eno).ContainsKey("pipes") && ((Hashtable) eno)["pipes"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_pipe)  {M_IO_pipe = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["pipes"];}}
								#endregion hashTable m_IO_pipe
								
								#region hashTable m_IO_feedingvalves
								// Here the key test and the type test are split. The language text
								// for feeding valve descriptions is refreshed whenever the key is
								// present, even if its value is not an IO list and so is not
								// stored.
								if (((Hashtable) eno).ContainsKey("feedingValvesIO") )
								{
									if(((Hashtable) eno)["feedingValvesIO"] is ViewLogicPhysicIOsList_Adv)
									{	
										lock(M_IO_feedingvalves) M_IO_feedingvalves = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["feedingValvesIO"];
									}
									// The call runs after the assignment. When the value was an IO
									// list, the refresh therefore works on the list just stored.
									GUI_Message.Instance.setLangaugeTextOnFeedingValveDescription_IO(null);
								}
								#endregion hashTable m_IO_feedingvalves


								#region hashTable m_IO_silo
								if (((Hashtable) eno).ContainsKey("silo") && ((Hashtable) eno)["silo"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_silo)  {M_IO_silo = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["silo"];}}
								#endregion hashTable m_IO_silo


								#region hashTable m_IO_SectionWater
				 
								// Looks up the water IOs for sections under
								// comp_IOForSectionWater; the next check does the same for
								// temperature.
								if (((Hashtable) eno).ContainsKey("comp_IOForSectionWater") && ((Hashtable) eno)["comp_IOForSectionWater"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_SectionWater)  {M_IO_SectionWater = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["comp_IOForSectionWater"];}}
								#endregion hashTable m_IO_SectionWater

								#region hashTable m_IO_SectionTemperature
				 
								if (((Hashtable) eno).ContainsKey("comp_IOForSectionTemperature") && ((Hashtable) eno)["comp_IOForSectionTemperature"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_SectionTemperature)  {M_IO_SectionTemperature = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["comp_IOForSectionTemperature"];}}
								#endregion hashTable m_IO_SectionTemperature
							
								#region hashTable m_IO_Outlet
								if (((Hashtable) eno).ContainsKey("outlet") && ((Hashtable) eno)["outlet"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_Outlet)  {M_IO_Outlet = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["outlet"];}}
								#endregion hashTable m_IO_Outlet

								#region hashTable m_IO_Auger
								if (((Hashtable) eno).ContainsKey("auger") && ((Hashtable) eno)["auger"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_Auger)  {M_IO_Auger = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["auger"];}}
								#endregion hashTable m_IO_Auger

								#region hashTable m_IO_scales
								// This check is split the same way as feedingValvesIO. The scale
								// description text is refreshed whenever a "scales" key exists.
								if (((Hashtable) eno).ContainsKey("scales"))
								{
									if(((Hashtable) eno)["scales"] is ViewLogicPhysicIOsList_Adv)
									{		  
										lock(M_IO_scales) {M_IO_scales = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["scales"];}
									}
									// This call comes after the optional assignment, so it sees
									// the new scale IO list whenever one was supplied.
									GUI_Message.Instance.setLangaugeTextOnScaleDesc_IO(null);
								}
								#endregion hashTable m_IO_scales

								#region hashTable m_IO_MixSilo
								if (((Hashtable) eno).ContainsKey("mixsilo") && ((Hashtable) eno)["mixsilo"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_MixSilo)  {M_IO_MixSilo = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["mixsilo"];}}
								#endregion hashTable m_IO_MixSilo

								#region hashTable m_IO_DF_MixSilo
								if (((Hashtable) eno).ContainsKey("df_mixsilo") && ((Hashtable) eno)["df_mixsilo"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_DF_MixSilo)  {M_IO_DF_MixSilo = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_mixsilo"];}}
								#endregion hashTable m_IO_DF_MixSilo

								#region hashTable m_IO_DF_DeliveryPlant_One
								if (((Hashtable) eno).ContainsKey("df_delivery_plant_one") && ((Hashtable) eno)["df_delivery_plant_one"] is ViewLogicPhysicIOsList_Adv) 
								{
									lock(M_IO_DF_DeliveryPlant_One) M_IO_DF_DeliveryPlant_One = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_delivery_plant_one"];
									// Unlike the scales and feeding valve checks, the delivery
									// plant text is refreshed only when the value really is an IO
									// list.
									GUI_Message.Instance.setLangaugeTextOnDeliveryPlant_IO(null); 
								}
								#endregion hashTable m_IO_DF_DeliveryPlant_One

								#region hashTable m_IO_DF_DeliveryPlant_Two
								if (((Hashtable) eno).ContainsKey("df_delivery_plant_two") && ((Hashtable) eno)["df_delivery_plant_two"] is ViewLogicPhysicIOsList_Adv) 
								{
									lock(M_IO_DF_DeliveryPlant_Two) M_IO_DF_DeliveryPlant_Two = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_delivery_plant_two"];
									// If a table carries both delivery plant keys, the refresh
									// runs twice: first after plant one is stored and again after
									// plant two.
									GUI_Message.Instance.setLangaugeTextOnDeliveryPlant_IO(null); 
								}
								#endregion hashTable m_IO_DF_DeliveryPlant_Two

								#region hashTable m_IO_DF_Section
								if (((Hashtable) eno).ContainsKey("df_section") && ((Hashtable) eno)["df_section"] is ViewLogicPhysicIOsList_Adv) {lock(M_IO_DF_Section)  {M_IO_DF_Section = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_section"];}}
								#endregion hashTable m_IO_DF_Section

								#region hashTable m_IO_DF_SectionSilo
								if (((Hashtable) eno).ContainsKey("df_section_silo") && ((Hashtable) eno)["df_section_silo"] is ViewLogicPhysicIOsList_Adv) {lock (M_IO_DF_SectionSilo) {M_IO_DF_SectionSilo = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_section_silo"];}}
								#endregion hashTable m_IO_DF_SectionSilo

								#region hashTable m_IO_DF_DeliveryOutlet
								// Its block is closed after the endregion line below, so the
								// delivery plant check that follows lies outside this if.
								if (((Hashtable) eno).ContainsKey("df_outlet") && ((Hashtable) eno)["df_outlet"] is ViewLogicPhysicIOsList_Adv) {lock (M_IO_DF_DeliveryOutlet) {M_IO_DF_DeliveryOutlet = (ViewLogicPhysicIOsList_Adv) ((Hashtable) eno)["df_outlet"];}
								#endregion hashTable m_IO_DF_DeliveryOutlet

								}

								#region hashTable m_DF_DeliveryPlants
								// Contains(1) boxes an int, so a table is recognised only if its
								// key is the Int32 value 1. A key of 1 stored as a long or a
								// string does not match.
								if (((Hashtable) eno).Contains(1) && ((Hashtable) eno)[1] is DF_DeliveryPlant)
								{
									// The whole Hashtable is kept as DeliveryPlants rather than
									// only the entry at key 1. Other entries of the same table
									// stay reachable through that field, IO lists included.
									lock(DeliveryPlants) DeliveryPlants = (Hashtable) eno;
								}
								#endregion hashTable m_DF_DeliveryPlants

							}
							#endregion hashtable ex: ViewLogicPhysicIOsList
							else
							{
								#region unknow..........
								// Logs elements of unknown type, and also null elements, which
								// print as an empty text before " is unknow". The loop then goes
								// on with the next element.
								Console.Out.WriteLine(eno + " is unknow");
								#endregion unknow..........
							}

						}
					}
					#endregion Save the returned startup-package
					#region Debug
					// This line is only reached when no exception occurred, so its absence in the
					// console output marks a failed run.
					Console.Out.WriteLine("End setStartupPackage:");
					#endregion Debug
				}
				catch (Exception e) {GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace); throw;}
			}
		}
					 
	}
}
