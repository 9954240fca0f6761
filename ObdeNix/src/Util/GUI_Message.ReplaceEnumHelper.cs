/*
 * Turns one raw setting value inside a display text into readable wording, chosen by the field
 * name passed in. For each known name, the method builds a list of DictionaryEntry pairs. Each
 * pair's key is an enum member, an id string or a number string, and its value is the text shown
 * for it. Most texts come from coh.getConstText in the current user's language; some lists come
 * whole from getScaleNoAL, getDigitalAgitatorSpeedAL, EntityHolder's mix definitions,
 * strategyCaseHelper or the shared curve list. The list, the current text and the raw value then
 * go to replaceEnumHelper_helper, whose result is returned. A name that matches no case, or any
 * exception, leaves the text as it was passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class GUI_Message
    {
        
         /// <summary>
	     ///Metoda inserează o valoare textuală, bazată pe o valoare existentă a unei enumerări,
	     ///acolo unde în textul anterior era inserat valoarea unei "Constante".
	     /// </summary>
	     ///<param name="stringToChange"> textul de afișat</param>
	     ///<param name="insertValue"> valoarea de înlocuit</param>
	     ///<param name="name"> numele enumerării de înlocuit</param>
	     ///<param name="programProcess"> subprocesul care se vrea a se afișa</param>
        private string replaceEnumHelper(string stringToChange, object insertValue, string name, 
                            ProgramProcess programProcess)
        {
            
            // Working list of DictionaryEntry pairs handed to replaceEnumHelper_helper. Each case
            // either clears it and fills it, or clears it and then replaces the reference with a
            // list returned by another method. Because every case starts from an empty or freshly
            // returned list, entries from one case never leak into another call.
            ArrayList valuesToStore = new ArrayList();

            // Used only as the loop counter that builds the entries "0" to "99" in the
            // GoToAndDo_GoToProgramProcessNumber case.
            int everyMinute;
			// These arrays fix both which enum members a case offers and the order of its entries.
			// The loops that walk them derive each text either by adding the member's integer
			// value to a base text constant, or by looking the member's name up as a string key.
			ACTIVATIONMETHOD[] activationMethodValue;
			// Shared by MixIntake_PreparationStart, MP_Intake_PreparationStart and
			// DF_MixIntake_Perperation; each of those cases assigns a new array before walking it.
			PREPARATIONTYPE[] preparationTypeValue = null;
			ADD_QUANTITY[] addQuantityValue;
			EMPTYING_METHOD[] emptyingMethodValue;
			DF_DELIVER_FROM[] deliverFromValue;
			DF_ORDER_CONDITION[] orderConditionValue;
			DF_PHYSICAL_IN_VALUE_FOR_ORDER[] physicalInValue;
			DF_INTAKE_FOR[] intakeForValue;
			DF_STOP_CONDITION[] stopConditionValue;

            // Every lookup and the helper call run inside this try. stringToChange is assigned
            // only from the helper's return value, and each case assigns it once. So a throw from
            // a lookup or from the helper leaves the caller's original text to be returned after
            // the catch.
            try
            {
			    // Labels join a step name and a field name with underscores. The match is exact
			    // and case-sensitive. A null or unknown name takes no branch, so the text comes
			    // back unchanged and no helper call is made.
			    switch (name)
			    {
				    // Activation method of a start/stop step: four members, each turned into text
				    // by offset from one base constant.
				    case "ActivationStartStop_ActivationMethod":
					    // Only these four ACTIVATIONMETHOD members get entries, in this order. A
					    // stored value outside them has no pair in the list handed to the helper.
					    activationMethodValue = new ACTIVATIONMETHOD[] {
																	    ACTIVATIONMETHOD.DATE_AND_TIME,
																	    ACTIVATIONMETHOD.SENSOR_OR_PUSHBUTTON,
																	    ACTIVATIONMETHOD.OPERATOR, 
                                                                        ACTIVATIONMETHOD.DATE_AND_TIME_AND_SENSOR_OR_PUSHBUTTON_AND_OPERATOR};


					    valuesToStore.Clear();
					    // The text id is T_DEF_P_PROGSTEP__WHICHTIME_OFF plus the member's integer
					    // value. A member whose value is 2 therefore reads the constant two places
					    // past that base. The text constants must sit at the same offsets from the
					    // base as the enum values, or the wrong wording is shown.
					    foreach (ACTIVATIONMETHOD actMethod in activationMethodValue)
					    {
                            // The key stays the enum member itself, not its number or name. The
                            // value is the localized text, and the user's language is read again
                            // for each entry.
                            valuesToStore.Add(
						    new System.Collections.DictionaryEntry(actMethod, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.
                            T_DEF_P_PROGSTEP__WHICHTIME_OFF + (int)actMethod, ClientObjectHolder.Instance.getUser().Language)));
					    }
					
					    // Hands the built pairs, the current text and the raw value to
					    // replaceEnumHelper_helper. Whatever it returns becomes the method's
					    // result for this name.
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);

					    break;

				    // Intake source for a mix intake: three fixed pairs, each naming its own text
				    // constant instead of using an offset. The same three INTAKE_MIX pairs are
				    // rebuilt for Strategy_Type, OrderMixture_IntakeMix and
				    // IntakeFromBuffertank_Mix.
				    case "MixIntake_IntakeMix":
					    valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_BUFFER_TANK,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO_AND_BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO_AND_BUFF,
				            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);

					    break;

				    // Scale choices are not fixed here. The list is whatever getScaleNoAL returns.
				    case "MixIntake_ScaleId":
						valuesToStore.Clear();
						// The reassignment drops the list that was just cleared, so the entries
						// come only from getScaleNoAL and nothing is appended afterwards in this
						// case.
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Preparation timing for a mix intake, built by offset like the activation
				    // method case.
				    case "MixIntake_PreparationStart":
						// Three members in the order NONE, BEFORE_INTAKE, AFTER_INTAKE. The text
						// id is T_DEF_P_PROGSTEP__INTAKE_PREPARATION_NONE plus the member's
						// integer value. A member valued 1 reads the constant one past the NONE
						// text.
						preparationTypeValue = new PREPARATIONTYPE[] {PREPARATIONTYPE.NONE, 
							PREPARATIONTYPE.BEFORE_INTAKE, PREPARATIONTYPE.AFTER_INTAKE};

					    valuesToStore.Clear();
					    foreach (PREPARATIONTYPE prepType in preparationTypeValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(prepType, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_NONE 
                            + (int)prepType, ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);

					    break;
				    // Mixture number: the choices are the mix definitions held by EntityHolder,
				    // plus one extra pair.
				    case "MixIntake_Mixture":
					    valuesToStore.Clear();
					    // The list returned by getMixesDef becomes the working list, so the Add on
					    // the next line extends that returned object rather than a local copy.
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    // Appends a pair whose key and text are both the string "0". A stored "0"
					    // then has an entry of its own, shown as the same digit. Unlike the
					    // enum-keyed cases, this key is a string.
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Regulation of intake quantity: three ADD_QUANTITY members turned into text
				    // by offset from T_DEF_P_PROGSTEP__ADD_QUANTITY_OFF.
				    case "MixIntake_RegulationOfIntakeQuantity":
					    // The array order (NONE, IF_NEW_INTAKE_IS_INCOMPLETE, ALWAYS) only sets
					    // the order of the entries. Each text still comes from the base constant
					    // plus that member's own integer value, so reordering does not change
					    // which text belongs to which member.
					    addQuantityValue = new ADD_QUANTITY[] { 
							    ADD_QUANTITY.NONE,
                                ADD_QUANTITY.IF_NEW_INTAKE_IS_INCOMPLETE,
							    ADD_QUANTITY.ALWAYS};

					    valuesToStore.Clear();
					    foreach (ADD_QUANTITY addQuan in addQuantityValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(addQuan, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__ADD_QUANTITY_OFF 
                            + (int)addQuan, ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);

					    break;

				    // Intake type with two explicit pairs, SIMPLE first.
				    // IntakeFromBuffertank_IntakeType builds the same two pairs with COMPOSITE
				    // first.
				    case "MixIntake_IntakeType":
					    valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.SIMPLE,     coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_TYPE_SIMPLE, 
                            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.COMPOSITE,  coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_TYPE_COMPOSITE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Component group: ten pairs, KOMPONENT_1 to KOMPONENT_10, each mapped to its
				    // own numbered COMPONENTGROUP text constant. Adding an eleventh group means
				    // adding both a pair here and its constant.
				    case "MixIntake_IntakeComponentGroup":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_1,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_1, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_2,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_2,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_3,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_3, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_4,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_4,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_5,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_5,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_6,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_6, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_7,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_7,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_8,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_8, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_9,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_9, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_COMPONENT_GROUP.KOMPONENT_10,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_INTAKE__COMPONENTGROUP_10, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Mixing type: BY_STEP and BY_STOP read the MIX_TYPE_BY_STEP and
				    // MIX_TYPE_BY_STOP texts.
				    case "Mixing_Type":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(MIXING_TYPE.BY_STEP,     
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__MIX_TYPE_BY_STEP, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(MIXING_TYPE.BY_STOP,  
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__MIX_TYPE_BY_STOP, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;
				    // Same scale list source as the other ScaleId cases, with no extra "0" entry.
				    case "Mixing_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;				
				    // Agitator speed choices come entirely from getDigitalAgitatorSpeedAL. The
				    // cleared list is replaced, so nothing else is added.
				    case "Mixing_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Recirculation type keys are RECIRCULATION_TYPE members. Their texts come
				    // from the MIX_TYPE_STEP and MIX_TYPE_STOP constants, which are different
				    // constants from the MIX_TYPE_BY_STEP and MIX_TYPE_BY_STOP texts used for
				    // Mixing_Type.
				    case "Recirculation_Type":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(RECIRCULATION_TYPE.BY_STEP,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__MIX_TYPE_STEP, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(RECIRCULATION_TYPE.BY_STOP,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__MIX_TYPE_STOP, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    case "Recirculation_ScaleId":	
						valuesToStore.Clear();
					    valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    case "Recirculation_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Pump direction: four PUMP_DIRECTION pairs in the order tank-to-tank,
				    // pipe-to-pipe, tank-to-pipe, pipe-to-tank. The same four pairs are rebuilt
				    // for the FeedDistribution, WaterDosage, TankEmptying, TransferMix and
				    // ChangeBatchOnPipe pump direction cases, so wording changes must be made in
				    // each copy.
				    case "Recirculation_PumpDirection":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Feed distribution type keys are FEED_DISTRIBUTION_TYPE members SIMPLE,
				    // COMPOSITE and TWIN. Their texts are read from the same three INTAKEMIX
				    // constants that label the INTAKE_MIX choices.
				    case "FeedDistribution_Type":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_DISTRIBUTION_TYPE.SIMPLE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_DISTRIBUTION_TYPE.COMPOSITE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_BUFFER_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_DISTRIBUTION_TYPE.TWIN,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO_AND_BUFF, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Plain scale list, as in the other ScaleId cases.
				    case "FeedDistribution_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;		

				    case "FeedDistribution_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same construction as MixIntake_Mixture: mix definitions followed by the
				    // string pair "0" to "0".
				    case "FeedDistribution_Mix":
					    valuesToStore.Clear();
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Residue-free option: NOT_ACTIVE and ACTIVE, each with its own RESIDUAL text
				    // constant.
				    case "FeedDistribution_ResidueFree":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(RESIDUE_FREE.NOT_ACTIVE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__RESIDUAL_NONACTIVE, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(RESIDUE_FREE.ACTIVE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__RESIDUAL_ACTIVE, 
                            ClientObjectHolder.Instance.getUser().Language)));					  
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
				    // The same four pump direction pairs as in Recirculation_PumpDirection.
				    case "FeedDistribution_PumpDirection":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));										
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Throttle valves: eight pairs, ALL_THROTTLE_VALVES first, then
				    // THROTTLE_VALVE_1 to THROTTLE_VALVE_7. WaterDosage_ThrottleValves rebuilds
				    // this exact list.
				    case "FeedDistribution_ThrottleValves":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.ALL_THROTTLE_VALVES,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__THROTTLE_ALL, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_1,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE1, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_2,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE2, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_3,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE3, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_4,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE4, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_5,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE5, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_6,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE6, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_7,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE7, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Pause between feed valves: NO plus AFTER_1 to AFTER_7, eight pairs in all.
				    // The WaterDosage version of this field leaves out AFTER_1.
				    case "FeedDistribution_PauseBetweenFeedValves":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.NO,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_NONE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_1,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_1, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_2,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_2,
                            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_3,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_3, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_4,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_4, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_5,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_5, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_6,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_6, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_7,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_7,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;
			
				    // Residual quantity priority: two pairs, residue tank quantity first, then
				    // distribution quantity.
				    case "FeedDistribution_ResidualQuantityPriority":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(RESIDUAL_QUANTITY_PRIORITY.RESIDUE_TANK_QUANTITY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__RESIDUAL_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(RESIDUAL_QUANTITY_PRIORITY.DISTRIBUTION_QUANTITY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__RESIDUAL_DISTRIBUTION, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
															    stringToChange, 
															    insertValue);
					    break;

				    // Secondary scale: the scale list plus a string pair "0" to "0". The plain
				    // ScaleId cases do not add that pair.
				    case "FeedDistribution_SecondaryScaleId":
					    valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    // Appends to the list object returned by getScaleNoAL, after the
					    // reassignment on the previous line.
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Secondary mix uses the mix definitions plus the "0" pair, like the primary
				    // mix cases.
				    case "FeedDistribution_SecondaryMix":
					    valuesToStore.Clear();
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Plain scale list for water dosage.
				    case "WaterDosage_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Agitator speed list for water dosage.
				    case "WaterDosage_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Dosage curve: a fixed leading "0" pair, then one pair per water-dosage curve
				    // from the shared curve list.
				    case "WaterDosage_DosageCurve":
					    valuesToStore.Clear();
                        valuesToStore.Clear();
                        // Added before any curve, so the "0" pair always comes first, even when no
                        // curve qualifies. Its text is an empty string rather than the digit.
                        valuesToStore.Add(new System.Collections.DictionaryEntry("0", ""));
                        // Locks the shared curve list object while it is enumerated. Any other
                        // code that takes the same lock cannot change the list mid-loop, which
                        // would otherwise make the foreach throw and end up in the catch below.
                        lock (EntityHolder.Instance.M_CurveList.List)
                        {
                            // Only curves whose QuantityAmount is CURVE_DOSAGE_FOR_WATER are
                            // offered. Each key is the curve Id as a string and each text is the
                            // curve Name, so a curve with Id 5 gives the pair ("5", its name).
                            foreach (Curve cur in EntityHolder.Instance.M_CurveList.List)
                                if (cur.QuantityAmount == CURVE_QUANTITY_AMOUNT.CURVE_DOSAGE_FOR_WATER)
                                    valuesToStore.Add(new System.Collections.DictionaryEntry(cur.Id.ToString(), cur.Name));
                        }
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same four pump direction pairs as the other PumpDirection cases.
				    case "WaterDosage_PumpDirection":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Same eight throttle valve pairs as FeedDistribution_ThrottleValves.
				    case "WaterDosage_ThrottleValves":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.ALL_THROTTLE_VALVES,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__THROTTLE_ALL, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_1,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE1, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_2,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE2, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_3,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE3, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_4,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE4, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_5,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE5, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_6,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE6, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(THROTTLE_VALVE.THROTTLE_VALVE_7,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_THROTTLE__VALVE7, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Seven pairs: NO, then AFTER_2 to AFTER_7. AFTER_1 gets no entry here, so a
				    // stored AFTER_1 has no pair in this list.
				    case "WaterDosage_PauseBetweenFeedValves":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.NO,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_NONE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_2,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_2, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_3,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_3, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_4,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_4, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_5,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_5, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_6,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_6, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PAUSE_BETWEEN_FEEDINGVALVES.AFTER_7,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PAUSE__BETWEENVALVES_7, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Plain scale list for tank emptying.
				    case "TankEmptying_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Agitator speed list for tank emptying.
				    case "TankEmptying_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Emptying method: two members, with texts derived by offset from
				    // T_DEF_P_PROGSTEP__EMP_METHOD_COMPLETELY.
				    case "TankEmptying_EmptyingMethod":
						emptyingMethodValue = new EMPTYING_METHOD[] { 
							EMPTYING_METHOD.COMPLETELY,
							EMPTYING_METHOD.UPTO_MINIMUM};

					    valuesToStore.Clear();
					    // For UPTO_MINIMUM the text id is the COMPLETELY base constant plus
					    // UPTO_MINIMUM's integer value. If that value is 1, the text is the
					    // constant right after the COMPLETELY text.
					    foreach (EMPTYING_METHOD empMethod in emptyingMethodValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(empMethod, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__EMP_METHOD_COMPLETELY 
                            + (int)empMethod, ClientObjectHolder.Instance.getUser().Language)));
					    }
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same four pump direction pairs again, for tank emptying.
				    case "TankEmptying_PumpDirection":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK, 
                            ClientObjectHolder.Instance.getUser().Language)));										
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // The strategy type is keyed by INTAKE_MIX members and labelled with the three
				    // intake-mix texts, the same pairs as MixIntake_IntakeMix.
				    case "Strategy_Type":
					    valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_BUFFER_TANK,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO_AND_BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO_AND_BUFF,
				            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);break;

				    // Plain scale list for a strategy step.
				    case "Strategy_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // The strategy mix list is the mix definitions alone. Unlike the other mix
				    // cases, no "0" pair is appended.
				    case "Strategy_Mix":
					    valuesToStore.Clear();
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);	
					    break;	
				    
				    // This case and the next three strategy cases, plus GoToAndDo_StepNumber, are
				    // the only places where programProcess is used. Their choices come from
				    // strategyCaseHelper for that sub-process.
				    case "Strategy_StrategyPeriodEnd":
					    valuesToStore.Clear();
					    valuesToStore = strategyCaseHelper(programProcess);
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
																    stringToChange, 
																    insertValue);
					    break;
				    case "Strategy_IntakeNecessary":
					    valuesToStore.Clear();
					    valuesToStore = strategyCaseHelper(programProcess);
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
																    stringToChange, 
																    insertValue);
					    break;

				    case "Strategy_DirectDistribution":
					    valuesToStore.Clear();
					    valuesToStore = strategyCaseHelper(programProcess);
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
																    stringToChange, 
																    insertValue);
					    break;

				    case "Strategy_PausePeriod":
					    valuesToStore.Clear();
					    valuesToStore = strategyCaseHelper(programProcess);
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
																    stringToChange, 
																    insertValue);
					    break;
				    // Program process number: one hundred string pairs, "0" to "99", whose key and
				    // text are the same. A stored 42 meets the pair ("42", "42"). A number of 100
				    // or more has no pair.
				    case "GoToAndDo_GoToProgramProcessNumber":
					    valuesToStore.Clear();
					    // The loop stops before 100, so 99 is the last entry added.
					    for (everyMinute = 0; everyMinute < 100; everyMinute ++)			
					    {
						    valuesToStore.Add(new System.Collections.DictionaryEntry(everyMinute.ToString(), 
						    everyMinute.ToString()));
					    }
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Step number choices depend on programProcess through strategyCaseHelper,
				    // like the strategy period fields.
				    case "GoToAndDo_StepNumber":
					    valuesToStore.Clear();
					    valuesToStore = strategyCaseHelper(programProcess);
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
																    stringToChange, 
																    insertValue);
					    break;

				    // Day choice: eight pairs, EVERY_DAY first, then Tuesday through Sunday, with
				    // Monday added last.
				    case "GoToAndDo_WhichDay":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.EVERY_DAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_EVERY_DAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.TUESDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_TUESDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.WEDNESDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_WEDNESDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.THURSDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_THURSDAY,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.FRIDAY, 
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_FRIDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.SATURDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_SATURDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.SUNDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_SUNDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(WhichDay.MONDAY,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_DAYS_ON_MONDAY, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Time choice: three WhichTime pairs, each with its own SETUP_BY_CHANGE_TIME
				    // text constant.
				    case "GoToAndDo_WhichTime":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(WhichTime.ALWAYS_WHEN_ARRIVE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_TIME_ON_ALWAYS_WHEN_ARRIVE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(WhichTime.ONLY_AT_SPECIFIED_TIME,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_TIME_ON_ONLY_AT_SPECIFIED_TIME, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(WhichTime.ONLY_WHEN_ARRIVE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SETUP_BY_CHANGE_TIME_ON_ONLY_WHEN_ARRIVE, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
				    
				    // Error report type for the check distribution step: three pairs whose texts
				    // come from the T_DEF_CT_STEP constants rather than the usual program step
				    // constants.
				    case "CheckDistribution_ErrorReportType":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.FIRST_ERROR,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_CT_STEP__EC_REPORT_ErrorInFirstStep, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.ALL_ERRORS,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_CT_STEP__EC_REPORT_ErrorInAllSteps, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(CHECK_DISTRIBUTION_ERROR_SHOWN_AT.IN_PARALEL,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_CT_STEP__EC_REPORT_ErrorInSingleSteps, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Agitator speed list for a synchronization step.
				    case "Synchronization_DigitalAgitatorSpeed":
					    valuesToStore.Clear();
					    valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

					// Valve status: ten FEEDINGVALVE_STATUS pairs whose texts come from
					// VALVES_CONSTS rather than PROGSTEPRECORD_CONSTS.
					case "SetValveStatus_ValveStatus":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.OPEN,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_OPEN, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.CLOSE,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_CLOSE, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.OPEN_LEFT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_OPEN_LEFT, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.OPEN_RIGHT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_OPEN_RIGHT, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.OPEN_IN,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_OPEN_IN, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.OPEN_OUT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_OPEN_OUT, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.CLOSE_OUT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_CLOSE_OUT, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.CLOSE_IN,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_CLOSE_IN, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.CLOSE_LEFT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_CLOSE_LEFT, 
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEEDINGVALVE_STATUS.CLOSE_RIGHT,
                            coh.getConstText((int)VALVES_CONSTS.T_DEF_VALVES_FEEDVALVE_CLOSE_RIGHT, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

					// Plain scale list for transferring a mix.
					case "TransferMix_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Agitator speed list for the sending side of a mix transfer.
					case "TransferMix_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
					
					// Feed pump speed: four FEED_PUMP_SPEED pairs in the order transfer-mix speed,
					// normal slow, planned value, normal fast.
					case "TransferMix_DigitalFeedPumpSpeed":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_PUMP_SPEED.TRANSFER_MIX,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__TRANSFERMIX_SPEED,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_PUMP_SPEED.NORMAL_SLOW,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PUMP__SPEED_NSLOW,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_PUMP_SPEED.PLANNED_VALUE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PUMP__SPEED_PLANNEDVALUE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(FEED_PUMP_SPEED.NORMAL_FAST,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_PUMP__SPEED_FAST,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
					                                            stringToChange, 
					                                            insertValue);
					    break;

					// What to transfer: complete mix, down to the minimum level, or one level of
					// mix.
					case "TransferMix_WhatToTransfer":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(TRANSFER.COMPLETE_MIX,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_TRANS_MIX_COMPLETE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(TRANSFER.TO_MINIMUM_LEVEL,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_TRANS_MIX_TOMINLEVEL,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(TRANSFER.ONE_LEVEL_MIX,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP_TRANS_MIX_ONELEVEL,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
					                                            stringToChange, 
					                                            insertValue);
					    break;

					// Same four pump direction pairs, for transferring a mix.
					case "TransferMix_PumpDirection":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
					                                            stringToChange, 
					                                            insertValue);
					    break;

					// Plain scale list for a batch change on a pipe.
					case "ChangeBatchOnPipe_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
						stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Agitator speed list for a batch change on a pipe.
					case "ChangeBatchOnPipe_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Same four pump direction pairs, for a batch change on a pipe.
					case "ChangeBatchOnPipe_PumpDirection":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_TANK,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_PIPE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.TANK_TO_PIPE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_TANK_TO_PIPE,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(PUMP_DIRECTION.PIPE_TO_TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__PUMADIR_PIPE_TO_TANK,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
					                                            stringToChange, 
					                                            insertValue);
					    break;

					// Change batch on: two pairs, TANK and MIX.
					case "ChangeBatchOnPipe_ChangeBatchOn":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(CHANGE_BATCH_ON.TANK,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__BATCH_ON_TANK,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(CHANGE_BATCH_ON.MIX,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__BATCH_ON_MIX, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // The same three INTAKE_MIX pairs as MixIntake_IntakeMix, for ordering a
				    // mixture.
				    case "OrderMixture_IntakeMix":
					    valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_BUFFER_TANK,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO_AND_BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO_AND_BUFF,
				            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Plain scale list for ordering a mixture.
					case "OrderMixture_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Mix definitions plus the "0" pair, as in MixIntake_Mixture.
					case "OrderMixture_Mixture":
					    valuesToStore.Clear();
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

					// Same three ADD_QUANTITY members, order and offset texts as
					// MixIntake_RegulationOfIntakeQuantity.
					case "OrderMixture_AddQuantity":
					    valuesToStore.Clear();
					    addQuantityValue = new ADD_QUANTITY[] {
                            ADD_QUANTITY.NONE,
						    ADD_QUANTITY.IF_NEW_INTAKE_IS_INCOMPLETE,
						    ADD_QUANTITY.ALWAYS};
					    valuesToStore.Clear();
					    foreach (ADD_QUANTITY addQuan in addQuantityValue)
					    {
						    valuesToStore.Add(
							    new System.Collections.DictionaryEntry(addQuan, 
							    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__ADD_QUANTITY_OFF
                                + (int)addQuan, ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Plain scale list for intake from a buffer tank.
				    case "IntakeFromBuffertank_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Here the "Mix" field is keyed by INTAKE_MIX members with the three
				    // intake-mix texts. The mix number list is used by IntakeFromBuffertank_MixNo
				    // below instead.
				    case "IntakeFromBuffertank_Mix": 
				        valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_BUFFER_TANK,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_MIX.SILO_AND_BUFFERTANK,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKEMIX_SILO_AND_BUFF,
				            ClientObjectHolder.Instance.getUser().Language)));
									    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Mix definitions plus the "0" pair for the buffer tank intake's mix number.
				    case "IntakeFromBuffertank_MixNo":
					    valuesToStore.Clear();
					    valuesToStore = EntityHolder.Instance.getMixesDef();
					    valuesToStore.Add(new System.Collections.DictionaryEntry("0", "0"));
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    case "IntakeFromBuffertank_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // The remote agitator gets the same speed list as the local one in the
				    // previous case.
				    case "IntakeFromBuffertank_RemoteDigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
                    // Preparation timing with three explicit constants: NONE, BEFORE and AFTER.
                    // MixIntake_PreparationStart reaches its texts by offset instead.
                    case "IntakeFromBuffertank_Preparation":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.NONE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_NONE,
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.BEFORE_INTAKE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_BEFORE,
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.AFTER_INTAKE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_AFTER,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Four ADD_QUANTITY members, including IF_PREVIOUS_TANKED_QUANTITY_EMPTIED,
				    // which the other add-quantity cases do not offer.
				    case "IntakeFromBuffertank_AddQuantity":
					    valuesToStore.Clear();
					    // ALWAYS comes before IF_NEW_INTAKE_IS_INCOMPLETE here. That changes only
					    // the entry order, because each text is still the ADD_QUANTITY_OFF base
					    // constant plus the member's own integer value.
					    addQuantityValue = new ADD_QUANTITY[] { 
							    ADD_QUANTITY.NONE,
							    ADD_QUANTITY.ALWAYS, 
                                ADD_QUANTITY.IF_NEW_INTAKE_IS_INCOMPLETE,
							    ADD_QUANTITY.IF_PREVIOUS_TANKED_QUANTITY_EMPTIED};

					    valuesToStore.Clear();
					    foreach (ADD_QUANTITY addQuan in addQuantityValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(addQuan, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__ADD_QUANTITY_OFF 
                            + (int)addQuan, ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same two intake type pairs as MixIntake_IntakeType, but with COMPOSITE
				    // listed first.
				    case "IntakeFromBuffertank_IntakeType":
					    valuesToStore.Clear();
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.COMPOSITE,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_TYPE_COMPOSITE,
				            ClientObjectHolder.Instance.getUser().Language)));
				        valuesToStore.Add(new System.Collections.DictionaryEntry(INTAKE_TYPE.SIMPLE,
				            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_TYPE_SIMPLE,
				            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

                    // Amount from the residue tank: two pairs, with text ids taken from
                    // LANGUAGE_CONSTS instead of PROGSTEPRECORD_CONSTS.
                    case "IntakeFromBuffertank_AmountTypeFromResidueTank":
					    valuesToStore.Clear();
                        valuesToStore.Add(new System.Collections.DictionaryEntry(AMOUNT_FROM_RESIDUE_TANK.CARRIED_OUT,
                            coh.getConstText((int)LANGUAGE_CONSTS.T_DEF_P_PROGSTEP__INTAKE_AMOUNT_FROM_RESIDUE_TANK_CARRIED_OUT,
                            ClientObjectHolder.Instance.getUser().Language)));
                        valuesToStore.Add(new System.Collections.DictionaryEntry(AMOUNT_FROM_RESIDUE_TANK.NOT_CARRIED_OUT,
                            coh.getConstText((int)LANGUAGE_CONSTS.T_DEF_P_PROGSTEP__INTAKE_AMOUNT_FROM_RESIDUE_TANK_NOT_CARRIED_OUT,
                             ClientObjectHolder.Instance.getUser().Language)));                        
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Plain scale list for a component intake.
				    case "ComponentIntake_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Agitator speed list for a component intake.
				    case "ComponentIntake_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same three explicit preparation pairs as IntakeFromBuffertank_Preparation.
				    case "ComponentIntake_Preparation":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.NONE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_NONE,
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.BEFORE_INTAKE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_BEFORE,
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(PREPARATIONTYPE.AFTER_INTAKE,
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_AFTER,
                            ClientObjectHolder.Instance.getUser().Language)));
					    stringToChange = replaceEnumHelper_helper(valuesToStore,
                            stringToChange,
                            insertValue);
					    break;

				    // Plain scale list for the MP intake step.
				    case "MP_Intake_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Same offset-based preparation list as MixIntake_PreparationStart: the text
				    // id is the NONE base plus the member's integer value.
				    case "MP_Intake_PreparationStart":
						preparationTypeValue = new PREPARATIONTYPE[] {PREPARATIONTYPE.NONE, 
							PREPARATIONTYPE.BEFORE_INTAKE, PREPARATIONTYPE.AFTER_INTAKE};

					    valuesToStore.Clear();
					    foreach (PREPARATIONTYPE prepType in preparationTypeValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(prepType, 
						    coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__INTAKE_PREPARATION_NONE
                            + (int)prepType, ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Plain scale list for the MP mix transfer.
				    case "MP_TransferMix_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    case "MP_TransferMix_DigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // The receiving tank's agitator gets the same speed list as the sending tank
				    // in the previous case.
				    case "MP_TransferMix_ReceiverTankDigitalAgitatorSpeed":
						valuesToStore.Clear();
						valuesToStore = getDigitalAgitatorSpeedAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Plain scale list for the MP silo sensor check.
				    case "MP_CheckMixSiloSensors_ScaleId":
						valuesToStore.Clear();
						valuesToStore = getScaleNoAL();
					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Which silo sensor to check: the max sensor, level sensor 1 or level sensor
				    // 2.
				    case "MP_CheckMixSiloSensors_CheckSensorAt":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(SILO_SENSOR.MAX_SENSOR, 
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SILO_HAS_MAXSENSOR, 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(SILO_SENSOR.SENSOR_1, 
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SILO_HAS_LEVELSENSOR1, 
                            ClientObjectHolder.Instance.getUser().Language)));

					    valuesToStore.Add(new System.Collections.DictionaryEntry(SILO_SENSOR.SENSOR_2, 
                            coh.getConstText((int)PROGSTEPRECORD_CONSTS.T_DEF_P_PROGSTEP__SILO_HAS_LEVELSENSOR2, 
                            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // From here on the DF cases look up texts by the enum member's name as a
				    // string key instead of by a numeric id. The key for MIOVULES is therefore
				    // "MIOVULES", and renaming an enum member changes which text is found.
				    case "DF_OrderMixture_OrderType":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_MIXTYPE.MIOVULES, 
						    coh.getConstText(DF_MIXTYPE.MIOVULES.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_MIXTYPE.MIXTURE, 
						    coh.getConstText(DF_MIXTYPE.MIXTURE.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // These three names fall through to one shared list of three DF_DELIVERY_FOR
				    // pairs, each labelled with the text keyed by its own member name.
				    case "DF_OrderMixture_Receiver":
				    case "DF_CheckOrderQueue_CheckOrderFor":
				    case "DF_MixDelivery_ReceiverUnit":			
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.WITHOUT_RECEIVER, 
						    coh.getConstText(DF_DELIVERY_FOR.WITHOUT_RECEIVER.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));
					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.LEFT_RECEIVER, 
						    coh.getConstText(DF_DELIVERY_FOR.LEFT_RECEIVER.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));

					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_DELIVERY_FOR.RIGHT_RECEIVER, 
						    coh.getConstText(DF_DELIVERY_FOR.RIGHT_RECEIVER.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));


					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
				    // Both names share the same three DF_ORDER_FOR pairs, keyed and labelled by
				    // member name.
				    case "DF_OrderMixture_OrderFor":
				    case "DF_CheckOrderQueue_CheckForOrderStatus":
					    valuesToStore.Clear();
					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_ORDER_FOR.LEFT_RECEIVER, 
						    coh.getConstText(DF_ORDER_FOR.LEFT_RECEIVER.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));

					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_ORDER_FOR.RIGHT_RECEIVER, 
						    coh.getConstText(DF_ORDER_FOR.RIGHT_RECEIVER.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));

					    valuesToStore.Add(new System.Collections.DictionaryEntry(DF_ORDER_FOR.ANY_OF_RECEIVERS, 
						    coh.getConstText(DF_ORDER_FOR.ANY_OF_RECEIVERS.ToString(), 
                            ClientObjectHolder.Instance.getUser().Language)));

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
				    // Order condition: four DF_ORDER_CONDITION members whose texts are looked up
				    // by member name.
				    case "DF_OrderMixture_OrderCondition":
					    orderConditionValue = new DF_ORDER_CONDITION[] {
							    DF_ORDER_CONDITION.NOT_BUSY_RECEIVER,
							    DF_ORDER_CONDITION.PART_OF_MIXTURE_TRANSFERRED,
							    DF_ORDER_CONDITION.COMPLETE_MIXTURE_TRANSFERRED,
							    DF_ORDER_CONDITION.NUMBER_START_PROGRAM_PROCESS_AHEAD};

					    valuesToStore.Clear();
					    // Each condition's text key is its enum name, so NOT_BUSY_RECEIVER reads
					    // the text stored under "NOT_BUSY_RECEIVER".
					    foreach (DF_ORDER_CONDITION condValue in orderConditionValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(condValue, 
						    coh.getConstText(condValue.ToString(), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Physical input for an order: two members, labelled by name.
				    case "DF_OrderMixture_OrderAtInStatus":
					    physicalInValue = new DF_PHYSICAL_IN_VALUE_FOR_ORDER[] { 
							    DF_PHYSICAL_IN_VALUE_FOR_ORDER.DIRECTLY_AFTER_THROTTLE_VALVES, 
							    DF_PHYSICAL_IN_VALUE_FOR_ORDER.PIPE_VALUE};
					    valuesToStore.Clear();
					    foreach (DF_PHYSICAL_IN_VALUE_FOR_ORDER physicalIO in physicalInValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(physicalIO, 
						    coh.getConstText(physicalIO.ToString(), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Intake receiver: left or right only, labelled by member name.
				    case "DF_MixIntake_IntakeFor":
					    intakeForValue = new DF_INTAKE_FOR[] { DF_INTAKE_FOR.LEFT_RECEIVER, DF_INTAKE_FOR.RIGHT_RECEIVER};
					    valuesToStore.Clear();
					    foreach (DF_INTAKE_FOR intakeFor in intakeForValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(intakeFor, 
						    coh.getConstText(intakeFor.ToString(), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Preparation timing keyed by name, in the order BEFORE_INTAKE, AFTER_INTAKE,
				    // NONE. It uses the same PREPARATIONTYPE members that the offset-based cases
				    // use.
				    case "DF_MixIntake_Perperation":
					    preparationTypeValue = new PREPARATIONTYPE[] {PREPARATIONTYPE.BEFORE_INTAKE, 
                            PREPARATIONTYPE.AFTER_INTAKE, PREPARATIONTYPE.NONE};

					    valuesToStore.Clear();
					    foreach (PREPARATIONTYPE prepType in preparationTypeValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(prepType, 
						    coh.getConstText(prepType.ToString(), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Delivery end condition: three members, labelled by name with one exception
				    // on the next loop.
				    case "DF_MixDelivery_EndCondition":
					    stopConditionValue = new DF_STOP_CONDITION[] {DF_STOP_CONDITION.AFTER_DELIVERY, 
                            DF_STOP_CONDITION.FIXED_POINT, DF_STOP_CONDITION.DELIVERY_ERROR};

					    valuesToStore.Clear();
					    foreach (DF_STOP_CONDITION stopCond in stopConditionValue)
					    {
						    // FIXED_POINT alone gets "_BUFFER" appended to its key, so it reads
						    // the text stored under "FIXED_POINT_BUFFER". AFTER_DELIVERY and
						    // DELIVERY_ERROR read the texts under their plain names.
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(stopCond, 
						    coh.getConstText(stopCond.ToString() + 
                            (stopCond == DF_STOP_CONDITION.FIXED_POINT ? "_BUFFER" : ""), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;

				    // Delivery source: another ordered tank, or directly for the orderer, both
				    // labelled by name.
				    case "DF_MixDelivery_DeliveryFromType":
					    deliverFromValue = new DF_DELIVER_FROM[] {DF_DELIVER_FROM.ORDERED_ANOTHER_TANK, 
                            DF_DELIVER_FROM.DIRECTLY_FOR_ORDERER};
					    valuesToStore.Clear();
					    foreach (DF_DELIVER_FROM delFrom in deliverFromValue)
					    {
						    valuesToStore.Add(
						    new System.Collections.DictionaryEntry(delFrom, 
						    coh.getConstText(delFrom.ToString(), ClientObjectHolder.Instance.getUser().Language)));
					    }

					    stringToChange = replaceEnumHelper_helper(valuesToStore, 
															    stringToChange, 
															    insertValue);
					    break;
			    }
            }
            catch (Exception)
            {
                // Only the field name is written to the console; the exception itself is not kept.
                // Execution then falls through to the return below with the text unchanged.
                Console.WriteLine("Name: " + name);
                
            }

            // Holds the helper's result when a case ran and finished, and otherwise the text
            // exactly as it was passed in.
            return stringToChange;
        }
    }
}
