/*
 * Turns one program line into the localized text shown in its activity column. The single method
 * branches on the line's Type and fetches that type's translated template through coh in the
 * current user's language. It then passes the text through a fixed chain of replaceEnumHelper and
 * replaceFirstSign calls, each taking the previous result. Enum-like fields are rendered with a
 * key and programProcess, and plain values without one. No state is kept between calls, and any
 * exception is logged through GUI_Logger and rethrown.
 */
using System;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.Util
{
    public partial class GUI_Message
    {
        /// <summary>
        /// Builds the activity text for one program line by loading the translated template for the
        /// line's type and then filling it with that line's settings. Calls on the same branch run
        /// in sequence, and each call gets the text returned by the one before it. The order of
        /// those calls is therefore part of the output, and moving one changes what every later
        /// call sees. For a null programLine, reading programLine.Type throws, and that exception
        /// is logged and rethrown below. programProcess is passed only to the replaceEnumHelper
        /// calls.
        /// </summary>
        public System.String getProgramProcessActivityColumnText(Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLine programLine, Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramProcess programProcess)
        {
            // Starts as an empty string, so types that fill nothing still return a string and
            // never null.
            String text = "";

            // Everything from the switch to the last fill call sits inside one try. A failure in
            // the template lookup, in a cast or in any fill call therefore ends the method the
            // same way: the exception is logged and rethrown, and no text is returned.
            try
            {
                // Each case casts programLine to the entity class it expects for that type. If a
                // line's Type does not match its runtime class, the cast throws
                // InvalidCastException, which is logged and rethrown below instead of producing
                // partial text.
                switch (programLine.Type)
                {
                    // Each case reads its template through CLIENT_LANGUAGE member names turned
                    // into strings with ToString(). Renaming one of those enum members changes the
                    // key that is looked up, even though the code still compiles.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MIX_INTAKE:
                        // The template is fetched in the current user's language on every call, so
                        // the text follows the language of the user who is logged in when the
                        // column is drawn.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MixIntake.ToString(), coh.getUser().Language, programLine);
                        // replaceEnumHelper gets a key made of the entity name and the field name.
                        // Enum-like fields go through this helper with programProcess, and plain
                        // values go through replaceFirstSign with no key.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IntakeMix, "MixIntake_IntakeMix", programProcess);
                        // ScaleId is the second call in this case and goes through
                        // replaceEnumHelper under MixIntake_ScaleId. RESIDUEFREE_INTAKE passes the
                        // same key for its own ScaleId.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).ScaleId, "MixIntake_ScaleId", programProcess);
                        // From here on, the sequence of fields must match the sequence of
                        // placeholders in the MixIntake template. Adding a field to the template
                        // means adding a call at the matching place in this list.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IntakeInPercentOfDailyQuantity);
                        // IntakeNumber is the fourth call, counting the two replaceEnumHelper
                        // calls above. It is the second plain value, after the daily-quantity
                        // percentage.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IntakeNumber);
                        // MaxIntakeAtPen is the fifth call. The same field is also the fifth call
                        // in MP_INTAKESILO_MIXUNIT and MP_BUFFERSILO_MIXUNIT.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).MaxIntakeAtPen);
                        // FirstPenInIntakeCalculation is filled just before the last-pen value, so
                        // the two pen numbers fill the text as a from-to pair in that order.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).FirstPenInIntakeCalculation);
                        // LastPenInIntakeCalcultion is the property name as spelled on MixIntake.
                        // The same spelling is used on OrderMixture and IntakeFromBuffertank,
                        // while ResidueFreeIntake spells it LastPenInIntakeCalculation.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).LastPenInIntakeCalcultion);
                        // Mixture is the eighth call and the first enum-like field after the run
                        // of five plain values.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).Mixture, "MixIntake_Mixture", programProcess);
                        // PreparationStart follows Mixture here. MP_INTAKESILO_MIXUNIT has no such
                        // call, so from this point on its calls sit one place earlier than in this
                        // case.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).PreparationStart, "MixIntake_PreparationStart", programProcess);
                        // AddQuantity is filled under the key
                        // MixIntake_RegulationOfIntakeQuantity, not under a key named after the
                        // field. Any change to that key must also be made in the
                        // RESIDUEFREE_INTAKE case, which uses the same key.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).AddQuantity, "MixIntake_RegulationOfIntakeQuantity", programProcess);
                        // RegulationQuantity is a plain value placed right after AddQuantity,
                        // making it the eleventh call in this case.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).RegulationQuantity);
                        // IntakeType is the twelfth call. RESIDUEFREE_INTAKE passes the same
                        // MixIntake_IntakeType key for its IntakeType.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IntakeType, "MixIntake_IntakeType", programProcess);
                        // OtherScale is the thirteenth call here, while RESIDUEFREE_INTAKE fills
                        // its OtherScale third, right after the scale.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).OtherScale);
                        // ProcessControllerNo follows OtherScale. The same pair appears in this
                        // order in FAST_TRANSFERMIX, MP_INTAKESILO_MIXUNIT and
                        // MP_BUFFERSILO_MIXUNIT.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).ProcessControllerNo);
                        // IntakeComponentGroup is the fifteenth call and the last enum-like one in
                        // this case. Every call after it is a plain value.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IntakeComponentGroup, "MixIntake_IntakeComponentGroup", programProcess);
                        // The rest-quantity fields start here and are filled in the order
                        // calculate, tank, pipes. The other intake cases repeat the same order.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).CalculateWithRestQuantity);
                        // DecompositionOfRestQuantityTank comes before the pipes value and is the
                        // seventeenth of the nineteen calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).DecompositionOfRestQuantityTank);
                        // DecompositionOfRestQuantityPipes is the eighteenth call.
                        // RESIDUEFREE_INTAKE ends with this same field.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).DecompositionOfRestQuantityPipes);
                        // IsResidueFree is the nineteenth and last call, so nineteen calls in all
                        // fill the MixIntake template.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MixIntake)programLine).IsResidueFree);

                        // Leaves the switch. text now holds the template after all nineteen fills
                        // and goes straight to the return.
                        break;
                    // MIXING uses two different templates depending on the plant type, and the two
                    // lists of fields differ.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MIXING:
                        // On MILLER plants the template is
                        // ColumnProgramProcess_ACTIVITY_MixingMiller. That branch fills neither
                        // MixingType nor SecondaryScaleId, so the Miller template must not contain
                        // positions for them.
                        if (coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.MILLER)
                        {
                            // The Miller template lookup receives programLine uncast. A line of
                            // the wrong runtime class is therefore caught only by the Mixing cast
                            // in the next call, after the template has already been fetched.
                            text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MixingMiller.ToString(), coh.getUser().Language, programLine);
                            // ScaleId is the first call on Miller plants but the second on other
                            // plants, because this branch does not fill MixingType. Both branches
                            // share the Mixing_ScaleId key.
                            text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).ScaleId, "Mixing_ScaleId", programProcess);
                            // Both branches fill DigitalAgitatorSpeed under the same key, so the
                            // choices shown do not depend on the plant type.
                            text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).DigitalAgitatorSpeed, "Mixing_DigitalAgitatorSpeed", programProcess);
                            // AnalogAgitatorSpeed is a plain value that directly follows the
                            // digital speed. This digital-then-analog pair recurs in most cases
                            // that have an agitator.
                            text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).AnalogAgitatorSpeed);
                            // MixingTime is the fourth and last call on Miller plants, so four
                            // calls fill the Miller template.
                            text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).MixingTime);
                        }
                        else
                        {
                            // On all other plant types the text starts with MixingType and ends
                            // with SecondaryScaleId, on top of the fields the Miller branch fills.
                            text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_Mixing.ToString(), coh.getUser().Language, programLine);
                            // MixingType goes first and uses the key Mixing_Type, not a key named
                            // after the field.
                            text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).MixingType, "Mixing_Type", programProcess);
                            // From here the calls repeat the Miller branch, each one place later:
                            // ScaleId second, the agitator speeds third and fourth, and MixingTime
                            // fifth.
                            text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).ScaleId, "Mixing_ScaleId", programProcess);
                            text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).DigitalAgitatorSpeed, "Mixing_DigitalAgitatorSpeed", programProcess);
                            text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).AnalogAgitatorSpeed);
                            // MixingTime is the fifth call here, which leaves SecondaryScaleId as
                            // the sixth and last.
                            text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).MixingTime);
                            // SecondaryScaleId is filled here as a plain value, but in
                            // FEED_DISTRIBUTION it goes through replaceEnumHelper with a key.
                            text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Mixing)programLine).SecondaryScaleId);
                        }

                        // Ends both plant-type branches. C# does not let a case fall through, so
                        // each case ends with a break.
                        break;
                    // PAUSE fills only PauseTimeInMinutes, so its template takes exactly one
                    // value.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.PAUSE:
                        // PAUSE loads its template like every other case. The line goes uncast to
                        // the template lookup and is cast to Pause only for the single fill below.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_Pause.ToString(), coh.getUser().Language, programLine);
                        // PauseTimeInMinutes is the only call. Nothing else in the Pause template
                        // is filled by this method.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Pause)programLine).PauseTimeInMinutes);

                        // Leaves the switch after the single fill.
                        break;
                    // The RECIRCULATION template is filled with type, scale, agitator and pipe
                    // circuit first, then pump direction, time, secondary scale and the validate
                    // flag.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.RECIRCULATION:
                        // Like the non-Miller MIXING branch, this case begins by filling a type
                        // field under a key that ends in _Type.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_Recirculation.ToString(), coh.getUser().Language, programLine);
                        // RecirculationType uses the key Recirculation_Type, not a key named after
                        // the field.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).RecirculationType, "Recirculation_Type", programProcess);
                        // ScaleId is the second call, under Recirculation_ScaleId.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).ScaleId, "Recirculation_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).DigitalAgitatorSpeed, "Recirculation_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).AnalogAgitatorSpeed);
                        // PipeCircuitNo is a plain value and the fifth of nine calls. It sits
                        // between the analog speed and the pump direction.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).PipeCircuitNo);
                        // PumpDirection is the last enum-like call here. The three calls after it
                        // are plain values.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).PumpDirection, "Recirculation_PumpDirection", programProcess);
                        // RecirculationTimeInMin is the seventh call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).RecirculationTimeInMin);
                        // Recirculation fills SecondaryScaleId as a plain value, the same way as
                        // the non-Miller MIXING branch.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).SecondaryScaleId);
                        // RecirculateWithoutValidate is the ninth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Recirculation)programLine).RecirculateWithoutValidate);

                        // Leaves the switch after the nine Recirculation calls.
                        break;
                    // FEED_DISTRIBUTION fills the longest list of fields in this method. The
                    // RESIDUEFREE_FEEDING case reuses its FeedDistribution_ keys for the fields
                    // the two have in common.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.FEED_DISTRIBUTION:
                        // The template lookup runs before the first cast. The FeedDistribution
                        // text is therefore fetched even when the line turns out not to be a
                        // FeedDistribution.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_FeedDistribution.ToString(), coh.getUser().Language, programLine);
                        // FeedDistributionType uses FeedDistribution_Type, the same key
                        // RESIDUEFREE_FEEDING passes for its own FeedDistributionType.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).FeedDistributionType, "FeedDistribution_Type", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).ScaleId, "FeedDistribution_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).DigitalAgitatorSpeed, "FeedDistribution_DigitalAgitatorSpeed", programProcess);
                        // AnalogAgitatorSpeed is the fourth call and the last one before the five
                        // plain distribution values.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).AnalogAgitatorSpeed);
                        // The percentage, distribution number, maximum per pen, and the from and
                        // to pen numbers are plain values that fill positions in that order.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).DistributionPctOfDailyQuantity);
                        // DistributionNo is the sixth call, right after the daily-quantity
                        // percentage.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).DistributionNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).MaximumDistributionforPen);
                        // The from and to pen numbers are the eighth and ninth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).DistributionForPensFromInclNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).DistributionForPensToInclNo);
                        // Mix is the tenth call and returns to replaceEnumHelper after the five
                        // plain values. RESIDUEFREE_FEEDING reuses this key.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).Mix, "FeedDistribution_Mix", programProcess);
                        // ResidueFree is the eleventh call. RESIDUEFREE_FEEDING goes straight from
                        // Mix to PumpDirection.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).ResidueFree, "FeedDistribution_ResidueFree", programProcess);
                        // The three shove component numbers and the additive amount use the same
                        // field names as in CHANGE_BATCH_ON_PIPE, but each case has its own
                        // template.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).ShoveComponentNo);
                        // AlternativeShoveComponentNo follows the main shove component number, the
                        // same order CHANGE_BATCH_ON_PIPE uses.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).AlternativeShoveComponentNo);
                        // The additive number comes before its amount. The two are the fourteenth
                        // and fifteenth calls here.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).AdditiveShoveComponentNo);
                        // AdditiveShoveComponentAmount is the fifteenth call and the last of this
                        // plain run.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).AdditiveShoveComponentAmount);
                        // PumpDirection starts a run of four enum-like calls: pump, throttle,
                        // pause between valves and residual priority. RESIDUEFREE_FEEDING repeats
                        // these with the same keys and in the same order.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).PumpDirection, "FeedDistribution_PumpDirection", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).ThrottleValves, "FeedDistribution_ThrottleValves", programProcess);
                        // WATER_DOSAGE also fills a PauseBetweenFeedValves field, but under its
                        // own WaterDosage_ key.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).PauseBetweenFeedValves, "FeedDistribution_PauseBetweenFeedValves", programProcess);
                        // ResidualQuantityPriority is the last call that RESIDUEFREE_FEEDING
                        // shares with this case. Here, two secondary fields still follow it.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).ResidualQuantityPriority, "FeedDistribution_ResidualQuantityPriority", programProcess);
                        // SecondaryScaleId and SecondaryMix are the last two positions.
                        // RESIDUEFREE_FEEDING fills SecondaryScaleId third and has no
                        // SecondaryMix.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).SecondaryScaleId, "FeedDistribution_SecondaryScaleId", programProcess);
                        // SecondaryMix is the twenty-first and last call, so twenty-one calls fill
                        // the FeedDistribution template.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.FeedDistribution)programLine).SecondaryMix, "FeedDistribution_SecondaryMix", programProcess);

                        break;
                    // COMPONENT_INTAKE is filled with scale, agitator, component number,
                    // acceptable and wanted intake, preparation and alternative component.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.COMPONENT_INTAKE:
                        // ComponentIntake starts directly with the scale. No intake-mix or type
                        // field comes before it.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_ComponentIntake.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).ScaleId, "ComponentIntake_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).DigitalAgitatorSpeed, "ComponentIntake_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).AnalogAgitatorSpeed);
                        // ComponentNo is the first of three plain values after the analog speed.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).ComponentNo);
                        // AcceptableIntake is filled before IntakeQuantity, so the acceptable
                        // amount comes first in the text.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).AcceptableIntake);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).IntakeQuantity);
                        // Preparation is the only enum-like call after the agitator speeds in this
                        // case.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).Preparation, "ComponentIntake_Preparation", programProcess);
                        // AlternativeComponent is the eighth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ComponentIntake)programLine).AlternativeComponent);

                        // Leaves the switch after the eight ComponentIntake calls.
                        break;
                    // WATER_DOSAGE fills the dosage percentage and curve ahead of the from and to
                    // pen numbers, and the valve options last.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.WATER_DOSAGE:
                        // WaterDosage opens with the scale, digital speed and analog speed, the
                        // same start most agitator cases share.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_WaterDosage.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).ScaleId, "WaterDosage_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).DigitalAgitatorSpeed, "WaterDosage_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).AnalogAgitatorSpeed);
                        // DosageInPercentOfDailyQuantity is the fourth call and a plain value.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).DosageInPercentOfDailyQuantity);
                        // DosageCurve sits between the percentage and the pen numbers. It is the
                        // only enum-like call in that stretch.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).DosageCurve, "WaterDosage_DosageCurve", programProcess);
                        // DosageFromPenNo and DosageToPenNo are filled as a from-to pair, as the
                        // sixth and seventh calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).DosageFromPenNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).DosageToPenNo);
                        // PumpDirection, ThrottleValves and PauseBetweenFeedValves end the case in
                        // the same order FEED_DISTRIBUTION uses, each under a WaterDosage_ key.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).PumpDirection, "WaterDosage_PumpDirection", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).ThrottleValves, "WaterDosage_ThrottleValves", programProcess);
                        // This is the tenth and last call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaterDosage)programLine).PauseBetweenFeedValves, "WaterDosage_PauseBetweenFeedValves", programProcess);

                        // Leaves the switch after the ten WaterDosage calls.
                        break;
                    // TANK_EMPTYING fills both emptying-route flags before the two kilogram
                    // quantities.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.TANK_EMPTYING:
                        // TankEmptying opens with the usual scale and agitator calls, the first
                        // three of nine.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_TankEmptying.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).ScaleId, "TankEmptying_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).DigitalAgitatorSpeed, "TankEmptying_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).AnalogAgitatorSpeed);
                        // EmptyThroughFlowValve is filled before EmptyThroughFeedValve. Both are
                        // plain values, the fourth and fifth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).EmptyThroughFlowValve);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).EmptyThroughFeedValve);
                        // AcceptableQuantityInKg comes before QuantityToBeEmptiedInKg. This
                        // matches the acceptable-then-wanted order FAST_TRANSFERMIX uses.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).AcceptableQuantityInKg);
                        // QuantityToBeEmptiedInKg is the seventh call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).QuantityToBeEmptiedInKg);
                        // EmptyingMethod and PumpDirection close the case as enum-like calls, the
                        // eighth and ninth.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).EmptyingMethod, "TankEmptying_EmptyingMethod", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TankEmptying)programLine).PumpDirection, "TankEmptying_PumpDirection", programProcess);

                        break;
                    // STRATEGY fills IntakeMix under the key Strategy_Type, not under a key named
                    // after the field.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.STRATEGY:
                        // The Strategy template has no agitator fields. After type and scale, the
                        // case moves straight to the daily-quantity percentages.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_Strategy.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).IntakeMix, "Strategy_Type", programProcess);
                        // ScaleId is the second call, under Strategy_ScaleId.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).ScaleId, "Strategy_ScaleId", programProcess);
                        // The two percentages of the daily quantity are plain values. They fill
                        // positions in this order, maximum distribution first and then portion.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).MaxDistInPercentOfDailyQuan);
                        // PortionQuanInPercentOfDailyQuan is the fourth call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).PortionQuanInPercentOfDailyQuan);
                        // IntakeDistNo is the fifth call, a plain value placed before Mix.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).IntakeDistNo);
                        // Mix is the only enum-like call between the percentages and the pen
                        // range.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).Mix, "Strategy_Mix", programProcess);
                        // StrategyFromPenNo and StrategyToPenNo are the seventh and eighth calls,
                        // a from-to pair.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).StrategyFromPenNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).StrategyToPenNo);
                        // TimeOfLastIntake starts three plain timing and quantity values, the
                        // ninth to eleventh calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).TimeOfLastIntake);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).SmallestDistQuanInKgForStartUp);
                        // MaxWaitTimeInMinBeforeDist is the eleventh call and the last plain value
                        // before the enum-like run.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).MaxWaitTimeInMinBeforeDist);
                        // The four fields from StrategyPeriodEnd to PausePeriod all go through
                        // replaceEnumHelper. Only SimpleCheck after them is a plain value.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).StrategyPeriodEnd, "Strategy_StrategyPeriodEnd", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).IntakeNecessary, "Strategy_IntakeNecessary", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).DirectDistribution, "Strategy_DirectDistribution", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).PausePeriod, "Strategy_PausePeriod", programProcess);
                        // SimpleCheck is the sixteenth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Strategy)programLine).SimpleCheck);

                        break;
                    // GOTOANDDO fills the target process number and the step number through
                    // replaceEnumHelper with programProcess. The step number uses the key
                    // GoToAndDo_StepNumber.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.GOTOANDDO:
                        // GoToAndDo has no scale or agitator fields. All seven of its calls
                        // describe the jump target and its timing.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_GoToAndDo.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).GoToProgramProcessNumber, "GoToAndDo_GoToProgramProcessNumber", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).GoToStepNumber, "GoToAndDo_StepNumber", programProcess);
                        // TimePeriode is a plain value placed between the step number and the day.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).TimePeriode);
                        // WhichDay and WhichTime are filled as enum-like values under their own
                        // GoToAndDo_ keys, as the fourth and fifth calls.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).WhichDay, "GoToAndDo_WhichDay", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).WhichTime, "GoToAndDo_WhichTime", programProcess);
                        // SynchronizeRef and ProcessControllerId are the last two calls, and both
                        // are plain values.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).SynchronizeRef);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.GoToAndDo)programLine).ProcessControllerId);

                        // Leaves the switch after the seven GoToAndDo calls.
                        break;
                    // ACTIVATION_START_STOP fills the time, then the method, then LogicalOut1 to
                    // LogicalOut10 in ascending order, so its template needs twelve positions.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.ACTIVATION_START_STOP:
                        // ActivationStartStop has no scale or agitator calls.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_ActivationStartStop.ToString(), coh.getUser().Language, programLine);
                        // ActivationTimeInSec is a plain value and the first call, unlike most
                        // cases, which begin with replaceEnumHelper.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).ActivationTimeInSec);
                        // ActivationMethod is the second call and the only one in this case that
                        // uses replaceEnumHelper.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).ActivationMethod, "ActivationStartStop_ActivationMethod", programProcess);
                        // LogicalOut1 is the third call, so LogicalOut n is call n + 2. For
                        // example, LogicalOut5 is the seventh call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut1);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut2);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut3);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut4);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut5);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut6);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut7);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut8);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut9);
                        // LogicalOut10 is the twelfth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ActivationStartStop)programLine).LogicalOut10);
                        // Leaves the switch after the twelve fills.
                        break;
                    // CHECK_DISTRIBUTION fills the minimum percentage and the pen range before the
                    // error report type.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.CHECK_DISTRIBUTION:
                        // CheckDistribution opens with plain values, and its only enum-like call
                        // comes last.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_CheckDistribution.ToString(), coh.getUser().Language, programLine);
                        // MinimumPercentOfDailyQuantity is the first call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution)programLine).MinimumPercentOfDailyQuantity);
                        // FromPen and ToPen are the second and third calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution)programLine).FromPen);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution)programLine).ToPen);
                        // ErrorReportType is the fourth and last call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckDistribution)programLine).ErrorReportType, "CheckDistribution_ErrorReportType", programProcess);

                        break;
                    // In SYNCHRONIZATION, ScaleId is filled as a plain value through
                    // replaceFirstSign. Most other cases pass ScaleId through replaceEnumHelper
                    // with a key.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.SYNCHRONIZATION:
                        // Synchronization starts with the two reference numbers: the one it sets
                        // comes before the one it waits for.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_Synchronization.ToString(), coh.getUser().Language, programLine);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).SetRefNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).WaitForRefNo);
                        // ProcessControllerNo is the third call and is placed ahead of the scale.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).ProcessControllerNo);
                        // ScaleId is the fourth call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).ScaleId);
                        // DigitalAgitatorSpeed is the only call in this case that goes through
                        // replaceEnumHelper.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).DigitalAgitatorSpeed, "Synchronization_DigitalAgitatorSpeed", programProcess);
                        // This is the sixth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.Synchronization)programLine).AnalogAgitatorSpeed);

                        break;
                    // SET_VALVE_STATUS fills the pen range first and then the status.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.SET_VALVE_STATUS:
                        // SetValveStatus has three calls and no scale.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_SetValveStatus.ToString(), coh.getUser().Language, programLine);
                        // FromPenNo and ToPenNo are the first two calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.SetValveStatus)programLine).FromPenNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.SetValveStatus)programLine).ToPenNo);
                        // ValveStatus is the only enum-like call and fills the last of the three.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.SetValveStatus)programLine).ValveStatus, "SetValveStatus_ValveStatus", programProcess);

                        break;
                    // FAST_TRANSFERMIX loads the ColumnProgramProcess_ACTIVITY_TransferMix
                    // template and casts to TransferMix, so the type name and the template name do
                    // not match.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.FAST_TRANSFERMIX:
                        // Every replaceEnumHelper key in this case starts with TransferMix_, which
                        // matches the template rather than the case label.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_TransferMix.ToString(), coh.getUser().Language, programLine);
                        // ScaleId is the first call, under TransferMix_ScaleId.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).ScaleId, "TransferMix_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).DigitalAgitatorSpeed, "TransferMix_DigitalAgitatorSpeed", programProcess);
                        // AnalogAgitatorSpeed fills the agitator position, and AnalogFeedPumpSpeed
                        // below fills the feed pump position of the template.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).AnalogAgitatorSpeed);
                        // OtherScale and ProcessControllerNo come between the agitator and the
                        // feed pump, as the fourth and fifth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).OtherScale);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).ProcessControllerNo);
                        // DigitalFeedPumpSpeed goes through replaceEnumHelper just as the
                        // agitator's digital speed does, and its analog counterpart follows it.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).DigitalFeedPumpSpeed, "TransferMix_DigitalFeedPumpSpeed", programProcess);
                        // AnalogFeedPumpSpeed is the seventh call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).AnalogFeedPumpSpeed);
                        // AcceptableQuantityInKg precedes WantedQuantityInKg, as the eighth and
                        // ninth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).AcceptableQuantityInKg);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).WantedQuantityInKg);
                        // WhatToTransfer and PumpDirection are the tenth and eleventh calls.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).WhatToTransfer, "TransferMix_WhatToTransfer", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).PumpDirection, "TransferMix_PumpDirection", programProcess);
                        // PipeId is the twelfth and last call. CHANGE_BATCH_ON_PIPE fills its
                        // PipeId much earlier, right after the agitator.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.TransferMix)programLine).PipeId);

                        // Leaves the switch after the twelve TransferMix calls.
                        break;
                    // CHANGE_BATCH_ON_PIPE fills the buffer tank id and its remote PC id before
                    // the shove components, and the mix check, recirculation time and MixId last.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.CHANGE_BATCH_ON_PIPE:
                        // ChangeBatchOnPipe opens with the scale and agitator, then the pipe and
                        // how the batch change is triggered.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_ChangeBatchOnPipe.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).ScaleId, "ChangeBatchOnPipe_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).DigitalAgitatorSpeed, "ChangeBatchOnPipe_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).AnalogAgitatorSpeed);
                        // PipeId is the fourth call, a plain value.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).PipeId);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).PumpDirection, "ChangeBatchOnPipe_PumpDirection", programProcess);
                        // ChangeBatchOn is the sixth call and the last one that goes through
                        // replaceEnumHelper. The nine calls after it are plain values.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).ChangeBatchOn, "ChangeBatchOnPipe_ChangeBatchOn", programProcess);
                        // BuffertankId and BuffertankRemotePcId are the seventh and eighth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).BuffertankId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).BuffertankRemotePcId);
                        // The four shove component values are the ninth to twelfth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).ShoveComponentNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).AlternativeShoveComponentNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).AdditiveShoveComponentNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).AdditiveShoveComponentAmount);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).CheckMixInPipe);
                        // RecirculationTime is the fourteenth call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).RecirculationTime);
                        // MixId is the fifteenth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ChangeBatchOnPipe)programLine).MixId);

                        // Leaves the switch after the fifteen ChangeBatchOnPipe calls.
                        break;
                    // MP_INTAKESILO_MIXUNIT loads the OrderMixture template and casts to
                    // OrderMixture. Its list matches MIX_INTAKE except that it has no
                    // PreparationStart, IntakeType or IntakeComponentGroup, and AddQuantity uses
                    // the key OrderMixture_AddQuantity.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_INTAKESILO_MIXUNIT:
                        // Every replaceEnumHelper key in this case starts with OrderMixture_,
                        // which matches the template rather than the case label.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_OrderMixture.ToString(), coh.getUser().Language, programLine);
                        // IntakeMix and ScaleId come first, in the same order as in MIX_INTAKE,
                        // but under OrderMixture_ keys.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).IntakeMix, "OrderMixture_IntakeMix", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).ScaleId, "OrderMixture_ScaleId", programProcess);
                        // The five plain intake values that follow keep the MIX_INTAKE order and
                        // are the third to seventh calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).IntakeInPercentOfDailyQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).IntakeNumber);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).MaxIntakeAtPen);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).FirstPenInIntakeCalculation);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).LastPenInIntakeCalcultion);
                        // Mixture is the eighth call. AddQuantity follows at once because this
                        // case has no PreparationStart.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).Mixture, "OrderMixture_Mixture", programProcess);
                        // AddQuantity is the ninth call, under OrderMixture_AddQuantity.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).AddQuantity, "OrderMixture_AddQuantity", programProcess);
                        // RegulationQuantity is the tenth call, one place earlier than in
                        // MIX_INTAKE.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).RegulationQuantity);
                        // OtherScale comes directly after RegulationQuantity because this case has
                        // no IntakeType.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).OtherScale);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).ProcessControllerNo);
                        // The rest-quantity fields and IsResidueFree close the case in the same
                        // order as in MIX_INTAKE.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).CalculateWithRestQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).DecompositionOfRestQuantityTank);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).DecompositionOfRestQuantityPipes);
                        // IsResidueFree is the sixteenth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.OrderMixture)programLine).IsResidueFree);

                        break;
                    // MP_BUFFERSILO_MIXUNIT loads the IntakeFromBuffertank template. It casts to
                    // IntakeFromBuffertank and fills its intake settings, receiver, local and
                    // remote agitator, residue tank and rest quantity fields in that order.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_BUFFERSILO_MIXUNIT:
                        // Twenty-eight calls fill this template, from IntakeMix to IsResidueFree.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_IntakeFromBuffertank.ToString(), coh.getUser().Language, programLine);
                        // IntakeMix is filled under the key IntakeFromBuffertank_Mix, and Mixture
                        // below is filled under IntakeFromBuffertank_MixNo.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IntakeMix, "IntakeFromBuffertank_Mix", programProcess);
                        // ScaleId is the second call, under IntakeFromBuffertank_ScaleId.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).ScaleId, "IntakeFromBuffertank_ScaleId", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IntakeInPercentOfDailyQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IntakeNumber);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).MaxIntakeAtPen);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).FirstPenInIntakeCalculation);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).LastPenInIntakeCalcultion);
                        // Mixture is the eighth call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).Mixture, "IntakeFromBuffertank_MixNo", programProcess);
                        // Preparation sits between Mixture and AddQuantity, where MIX_INTAKE has
                        // PreparationStart. The key here is IntakeFromBuffertank_Preparation.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).Preparation, "IntakeFromBuffertank_Preparation", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).AddQuantity, "IntakeFromBuffertank_AddQuantity", programProcess);
                        // RegulationQuantity is the eleventh call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).RegulationQuantity);
                        // IntakeType is the twelfth call, and the receiver fields follow it.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IntakeType, "IntakeFromBuffertank_IntakeType", programProcess);
                        // ReceiverScale and ReceiverProcessControllerNo are the thirteenth and
                        // fourteenth calls, ahead of the local agitator.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).ReceiverScale);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).ReceiverProcessControllerNo);
                        // The local agitator pair comes before MixComponent, and the remote pair
                        // comes after IntakeAsComponentNo.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).DigitalAgitatorSpeed, "IntakeFromBuffertank_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).AnalogAgitatorSpeed);
                        // MixComponent and IntakeAsComponentNo are the seventeenth and eighteenth
                        // calls, and both are plain values.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).MixComponent);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IntakeAsComponentNo);
                        // RemoteDigitalAgitatorSpeed has its own key, separate from the key for
                        // the local digital speed.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).RemoteDigitalAgitatorSpeed, "IntakeFromBuffertank_RemoteDigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).RemoteAnalogAgitatorSpeed);
                        // OtherScale and ProcessControllerNo come after the remote agitator, as
                        // the twenty-first and twenty-second calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).OtherScale);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).ProcessControllerNo);
                        // AmountTypeFromResidueTank is the last enum-like call.
                        // MaxIntakeFromResidueTank follows it as a plain value.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).AmountTypeFromResidueTank, "IntakeFromBuffertank_AmountTypeFromResidueTank", programProcess);
                        // MaxIntakeFromResidueTank is the twenty-fourth call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).MaxIntakeFromResidueTank);
                        // The three rest-quantity fields and IsResidueFree end the case in the
                        // same order as in MIX_INTAKE.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).CalculateWithRestQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).DecompositionOfRestQuantityTank);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).DecompositionOfRestQuantityPipes);
                        // IsResidueFree is the twenty-eighth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.IntakeFromBuffertank)programLine).IsResidueFree);
                        break;
                    // MP_MIXSILO_MIXUNIT loads the MP_MixIntake template and casts to
                    // MP_MixIntake. It fills four fields, with the mix silo range last.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_MIXSILO_MIXUNIT:
                        // Four calls fill the MP_MixIntake template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_MixIntake.ToString(), coh.getUser().Language, programLine);
                        // The keys here start with MP_Intake_, not with MP_MixIntake_ as the
                        // template key does.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake)programLine).ScaleId, "MP_Intake_ScaleId", programProcess);
                        // PreparationStart is the second call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake)programLine).PreparationStart, "MP_Intake_PreparationStart", programProcess);
                        // MixSiloFrom and MixSiloTo are the third and fourth calls, a from-to
                        // pair.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake)programLine).MixSiloFrom);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixIntake)programLine).MixSiloTo);
                        // Leaves the switch after the four MP_MixIntake calls.
                        break;
                    // MP_TRANSFERMIX fills the sending tank's agitator, then the receiver tank,
                    // its PC id and the outlet, then the receiver's agitator and the buffer silo
                    // flag.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_TRANSFERMIX:
                        // The MP_TransferMix_ keys used here are also passed by MP_MIXDELIVERY,
                        // MP_CHECKORDERQUEUE, MP_WAITFORIN and MP_CHECKIN.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_TransferMix.ToString(), coh.getUser().Language, programLine);
                        // ScaleId is the first call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).ScaleId, "MP_TransferMix_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).DigitalAgitatorSpeed, "MP_TransferMix_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).AnalogAgitatorSpeed);
                        // ReceiverTank, ReceiverTankPcid and OutletId are plain values, the fourth
                        // to sixth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).ReceiverTank);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).ReceiverTankPcid);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).OutletId);
                        // The receiver tank's digital speed has its own key. No analog speed for
                        // the receiver tank is filled.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).ReceiverTankDigitalAgitatorSpeed, "MP_TransferMix_ReceiverTankDigitalAgitatorSpeed", programProcess);
                        // TransferToBuffersilo is the eighth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_TransferMix)programLine).TransferToBuffersilo);
                        break;
                    // MP_CHECKMIXSILOSENSOR has no ScaleId field and fills OrderAtScaleId and
                    // OrderAtPcid first. CheckSensorAt is its only field that goes through
                    // replaceEnumHelper.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_CHECKMIXSILOSENSOR:
                        // Eight calls fill the MP_CheckMixSiloSensors template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_CheckMixSiloSensors.ToString(), coh.getUser().Language, programLine);
                        // OrderAtScaleId and OrderAtPcid are plain values, so no scale key applies
                        // here.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).OrderAtScaleId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).OrderAtPcid);
                        // CheckFromMixSiloId and CheckToMixSiloId give the silo range as the third
                        // and fourth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).CheckFromMixSiloId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).CheckToMixSiloId);
                        // CheckSensorAt is the fifth call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).CheckSensorAt, "MP_CheckMixSiloSensors_CheckSensorAt", programProcess);
                        // GoToIntakeStep comes before GoToPauseStep, the same intake-then-pause
                        // order MP_CHECKORDERQUEUE uses.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).GoToIntakeStep);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).GoToPauseStep);
                        // OrderAtLogicState is the eighth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_CheckMixSiloSensors)programLine).OrderAtLogicState);
                        break;
                    // MP_MIXDELIVERY borrows the MP_TransferMix_ScaleId and
                    // MP_TransferMix_DigitalAgitatorSpeed keys, so changing the choices behind
                    // those keys also changes this text.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_MIXDELIVERY:
                        // The template key ends in ToMixsilo, while the case label is
                        // MP_MIXDELIVERY.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_MixDeliveryToMixsilo.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo)programLine).ScaleId, "MP_TransferMix_ScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo)programLine).DigitalAgitatorSpeed, "MP_TransferMix_DigitalAgitatorSpeed", programProcess);
                        // AnalogAgitatorSpeed follows the borrowed digital key and is the third of
                        // four calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo)programLine).AnalogAgitatorSpeed);
                        // MixingTimeBeforeDelivery is the fourth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.MP_MixDeliveryToMixsilo)programLine).MixingTimeBeforeDelivery);
                        break;
                    // MP_CHECKORDERQUEUE casts to CheckOrderQueue and also uses the
                    // MP_TransferMix_ScaleId key for its scale.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_CHECKORDERQUEUE:
                        // Six calls fill the CheckOrderQueue template, and only the scale goes
                        // through replaceEnumHelper.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_CheckOrderQueue.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).ScaleId, "MP_TransferMix_ScaleId", programProcess);
                        // GoToIntake and GoToPause come before the check range, as the second and
                        // third calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).GoToIntake);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).GoToPause);
                        // CheckFromId and CheckToId form a from-to pair, the fourth and fifth
                        // calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).CheckFromId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).CheckToId);
                        // Pcid is the sixth and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckOrderQueue)programLine).Pcid);
                        break;
                    // In MP_WAITFORIN, ScaleId is filled as a plain value, but the agitator uses
                    // the MP_TransferMix_DigitalAgitatorSpeed key.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_WAITFORIN:
                        // Five calls fill the WaitForIn template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_WaitForIn.ToString(), coh.getUser().Language, programLine);
                        // ScaleId here is a plain value, so no key controls how it is shown.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn)programLine).ScaleId);
                        // DigitalAgitatorSpeed is the second call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn)programLine).DigitalAgitatorSpeed, "MP_TransferMix_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn)programLine).AnalogAgitatorSpeed);
                        // LogicalId comes before LogicalState, as the fourth and fifth calls, the
                        // same order MP_CHECKIN uses.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn)programLine).LogicalId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.WaitForIn)programLine).LogicalState);
                        break;
                    // DF_ORDER_MIXTURE fills the order type and receiver, then the delivery plant
                    // id, the condition fields and the percentages, and the order range last.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.DF_ORDER_MIXTURE:
                        // Ten calls fill the DF_OrderMixture template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_DF_OrderMixture.ToString(), coh.getUser().Language, programLine);
                        // OrderType and Receiver go through replaceEnumHelper with
                        // DF_OrderMixture_ keys.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderType, "DF_OrderMixture_OrderType", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).Receiver, "DF_OrderMixture_Receiver", programProcess);
                        // DeliveryPlantId is a plain value between the two enum-like runs.
                        // DF_CHECK_ORDER_QUEUE, DF_MIX_INTAKE and DF_MIX_DELIVERY also fill it as
                        // a plain value.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).DeliveryPlantId);
                        // OrderFor, OrderCondition and OrderAtInStatus form the second enum-like
                        // run, the fourth to sixth calls.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderFor, "DF_OrderMixture_OrderFor", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderCondition, "DF_OrderMixture_OrderCondition", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderAtInStatus, "DF_OrderMixture_OrderAtInStatus", programProcess);
                        // PercentOfDailyDelivery comes before MaxDeliveryAmountInPercent, as the
                        // seventh and eighth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).PercentOfDailyDelivery);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).MaxDeliveryAmountInPercent);
                        // OrderFrom and OrderTo end the case as the ninth and tenth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderFrom);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_OrderMixture)programLine).OrderTo);
                        break;
                    // DF_CHECK_ORDER_QUEUE fills the two goto program lines, for an order and for
                    // no order, ahead of the check range.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.DF_CHECK_ORDER_QUEUE:
                        // Seven calls fill the DF_CheckOrderQueue template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_DF_CheckOrderQueue.ToString(), coh.getUser().Language, programLine);
                        // CheckOrderFor is the first call, followed by the delivery plant id and
                        // then the status.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).CheckOrderFor, "DF_CheckOrderQueue_CheckOrderFor", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).DeliveryPlantId);
                        // CheckForOrderStatus is the last enum-like call here.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).CheckForOrderStatus, "DF_CheckOrderQueue_CheckForOrderStatus", programProcess);
                        // GotoProgramlineForOrder and GotoProgramlineForNoOrder are the fourth and
                        // fifth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).GotoProgramlineForOrder);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).GotoProgramlineForNoOrder);
                        // CheckFrom and CheckTo are the sixth and seventh calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).CheckFrom);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_CheckOrderQueue)programLine).CheckTo);
                        break;
                    // DF_MIX_INTAKE reads the property spelled Preperation and fills it under the
                    // key DF_MixIntake_Perperation. Both spellings are used as they stand.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.DF_MIX_INTAKE:
                        // Five calls fill the DF_MixIntake template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_DF_MixIntake.ToString(), coh.getUser().Language, programLine);
                        // IntakeFor comes first, then DeliveryPlantId as a plain value.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake)programLine).IntakeFor, "DF_MixIntake_IntakeFor", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake)programLine).DeliveryPlantId);
                        // Preperation is the third call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake)programLine).Preperation, "DF_MixIntake_Perperation", programProcess);
                        // IntakeFrom and IntakeTo end the case as the fourth and fifth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake)programLine).IntakeFrom);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixIntake)programLine).IntakeTo);
                        break;
                    // DF_MIX_DELIVERY fills both type fields through replaceEnumHelper first, then
                    // the unit ids and plant id, then the end condition and the maximum time.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.DF_MIX_DELIVERY:
                        // Seven calls fill the DF_MixDelivery template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_DF_MixDelivery.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).DeliveryFromType, "DF_MixDelivery_DeliveryFromType", programProcess);
                        // ReceiverUnit is the second call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).ReceiverUnit, "DF_MixDelivery_ReceiverUnit", programProcess);
                        // The from and to unit ids and the plant id are plain values, the third to
                        // fifth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).DeliveryFromUnitId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).DeliveryToUnitId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).DeliveryPlantId);
                        // EndCondition is the sixth call and the last enum-like one.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).EndCondition, "DF_MixDelivery_EndCondition", programProcess);
                        // MaxDeliveryTime is the seventh and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_MixDelivery)programLine).MaxDeliveryTime);
                        break;
                    // DF_RUN_EMPTY fills the section range and the run time, in that order.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.DF_RUN_EMPTY:
                        // DF_RunEmpty has only plain values, so programProcess is never used in
                        // this case.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_DF_RunEmpty.ToString(), coh.getUser().Language, programLine);
                        // SectionFrom and SectionTo are the first two calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_RunEmpty)programLine).SectionFrom);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_RunEmpty)programLine).SectionTo);
                        // RunEmptyTime is the third and last call.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.DF_RunEmpty)programLine).RunEmptyTime);
                        break;
                    // RESIDUEFREE_INTAKE reuses the MixIntake_ keys for its enum-like fields, so
                    // it shows the same choices as MIX_INTAKE. Here OtherScale comes third, right
                    // after the scale, not later in the list as it does in MIX_INTAKE.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.RESIDUEFREE_INTAKE:
                        // The template key is ResidueFree_Intake, while every replaceEnumHelper
                        // key below starts with MixIntake_.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_ResidueFree_Intake.ToString(), coh.getUser().Language, programLine);
                        // IntakeMix is the first call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).IntakeMix, "MixIntake_IntakeMix", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).ScaleId, "MixIntake_ScaleId", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).OtherScale);
                        // The five plain intake values follow OtherScale, as the fourth to eighth
                        // calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).IntakeInPercentOfDailyQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).IntakeNumber);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).MaxIntakeAtPen);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).FirstPenInIntakeCalculation);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).LastPenInIntakeCalculation);
                        // Mixture is the ninth call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).Mixture, "MixIntake_Mixture", programProcess);
                        // ShoveMixture is filled under the key MixIntake_Mixture, the same key
                        // used for Mixture on the line above, so both show the same set of
                        // choices.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).ShoveMixture, "MixIntake_Mixture", programProcess);
                        // PreparationStart is the eleventh call, after both mixture fields.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).PreparationStart, "MixIntake_PreparationStart", programProcess);
                        // AddQuantity is the twelfth call here.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).AddQuantity, "MixIntake_RegulationOfIntakeQuantity", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).RegulationQuantity);
                        // IntakeType and IntakeComponentGroup follow directly, as the fourteenth
                        // and fifteenth calls. Unlike MIX_INTAKE, no OtherScale or
                        // ProcessControllerNo comes between them.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).IntakeType, "MixIntake_IntakeType", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).IntakeComponentGroup, "MixIntake_IntakeComponentGroup", programProcess);
                        // The three rest-quantity fields end the case.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).CalculateWithRestQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).DecompositionOfRestQuantityTank);
                        // DecompositionOfRestQuantityPipes is the eighteenth and last call, and
                        // this case has no IsResidueFree.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeIntake)programLine).DecompositionOfRestQuantityPipes);
                        break;
                    // RESIDUEFREE_FEEDING uses the FeedDistribution_ keys and fills
                    // SecondaryScaleId third. It has no residue-free, shove component or secondary
                    // mix fields.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.RESIDUEFREE_FEEDING:
                        // ResidueFree_Feeding is the template key, and every replaceEnumHelper key
                        // below starts with FeedDistribution_.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_ResidueFree_Feeding.ToString(), coh.getUser().Language, programLine);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).FeedDistributionType, "FeedDistribution_Type", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).ScaleId, "FeedDistribution_ScaleId", programProcess);
                        // SecondaryScaleId is the third call here, before the agitator speeds.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).SecondaryScaleId, "FeedDistribution_SecondaryScaleId", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).DigitalAgitatorSpeed, "FeedDistribution_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).AnalogAgitatorSpeed);
                        // The five plain distribution values keep the FEED_DISTRIBUTION order and
                        // are the sixth to tenth calls.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).DistributionPctOfDailyQuantity);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).DistributionNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).MaximumDistributionforPen);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).DistributionForPensFromInclNo);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).DistributionForPensToInclNo);
                        // Mix is the eleventh call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).Mix, "FeedDistribution_Mix", programProcess);
                        // PumpDirection follows Mix directly, because this case has no ResidueFree
                        // or shove component fields.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).PumpDirection, "FeedDistribution_PumpDirection", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).ThrottleValves, "FeedDistribution_ThrottleValves", programProcess);
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).PauseBetweenFeedValves, "FeedDistribution_PauseBetweenFeedValves", programProcess);
                        // ResidualQuantityPriority is the fifteenth and last call.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.ResidueFreeFeeding)programLine).ResidualQuantityPriority, "FeedDistribution_ResidualQuantityPriority", programProcess);
                        break;
                    // MP_CHECKIN fills the same fields as MP_WAITFORIN, plus GotoStepNumber at the
                    // end, and also uses the MP_TransferMix_DigitalAgitatorSpeed key.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.MP_CHECKIN:
                        // Six calls fill the CheckIn template.
                        text = coh.getConstTextIncludeParameters(Lanrarex.Ixvario.PDBServer.BusinessEntities.CLIENT_LANGUAGE.ColumnProgramProcess_ACTIVITY_MP_CheckIn.ToString(), coh.getUser().Language, programLine);
                        // ScaleId is a plain value, as in MP_WAITFORIN.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).ScaleId);
                        // DigitalAgitatorSpeed is the second call and the only enum-like one.
                        text = replaceEnumHelper(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).DigitalAgitatorSpeed, "MP_TransferMix_DigitalAgitatorSpeed", programProcess);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).AnalogAgitatorSpeed);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).LogicalId);
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).LogicalState);
                        // GotoStepNumber is the sixth and last call, and the only field
                        // MP_WAITFORIN lacks.
                        text = replaceFirstSign(text, ((Lanrarex.Ixvario.PDBServer.BusinessEntities.CheckIn)programLine).GotoStepNumber);
                        break;


                    // NO_ACTIVITY shows an empty cell and loads no template.
                    case Lanrarex.Ixvario.PDBServer.BusinessEntities.ProgramLineType.NO_ACTIVITY:
                        // No template lookup and no cast run here, so a NO_ACTIVITY line of any
                        // runtime class gives an empty string.
                        text = "";

                        break;
                    // The default branch also skips the cast and the template lookup, so once Type
                    // has been read, nothing in this branch can throw.
                    default:
                        // Any type without its own case also gives an empty string, so a new
                        // ProgramLineType shows a blank cell until a case is added here.
                        text = "";

                        break;
                }
            }
            catch (Exception x)
            {
                // The message and stack trace are logged here, because the rethrow leaves handling
                // to the caller.
                GUI_Logger.Instance.logMessage("Message: " + x.Message + "\nStackTrace: " + x.StackTrace);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees where the template filling failed.
                throw;
            }

            // Returns the filled text, or an empty string for NO_ACTIVITY and for types with no
            // case.
            return text;
        }
    }
}
