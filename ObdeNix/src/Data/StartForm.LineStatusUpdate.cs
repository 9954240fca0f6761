/*
 * Routes one program-line status message into the start form's per-scale plant views and its
 * labels. Under a single lock it first rewrites the scale id for DUAL plants. It then copies the
 * message's display values into the PlantOverviewObj held in coh.plantViews at indexes 1 to 5. For
 * interference notifications it also replaces that view's message, keeping its agitator and mill
 * flags, and moves the secondary valve and pump flags onto the view that
 * findScaleUsedAsDualPipeScale picks. Last it sets the running-mode text and dispatches on the
 * status: tab-specific label or helper updates, a copy to all five views when tanks are emptied,
 * or a repaint of the overview image, with the view writes always done before the repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Lanrarex.Ixvario.UI.Data
{
public partial class StartForm : System.Windows.Forms.Form
{
/// <summary>
/// Handles one status message; ScaleId values 1 to 5 map straight onto plantViews indexes 1 to 5,
/// so index 0 is never touched here. A ScaleId outside that range changes no view but still reaches
/// the running-mode text and the status switch. Exceptions never leave this method: every failure
/// is logged and shown and the call returns normally.
/// </summary>
private void internalSafeGuiUpdater_programLineStatusEvent(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage operationMessage)
    {
      // Calls sharing lockPlantActivityChangedObject run one at a time, so one message's writes
      // into the views and labels finish before another message starts changing them; the catch
      // block also runs inside the lock.
      lock (lockPlantActivityChangedObject)
      {
        // The try covers all the work, so a failed cast, a missing view message, a null image or a
        // failing helper ends in the catch block instead of reaching the caller.
        try
        {
          // A DUAL plant handles every message as scale 1: ScaleId is overwritten before any other
          // check, so both view switches pick view 1, the interference case applies its DUAL mill
          // rule, and the tab comparisons match only while tab 1 is open. For example, a DUAL
          // message arriving with ScaleId 3 is treated exactly like one with ScaleId 1.
          if (this.coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.DUAL)
          {
            operationMessage.ScaleId = 1;
          }
          // Plant activity disabled short-circuits the method: NO_ACTIVITY_Helper runs and nothing
          // else, so no view fields, running-mode text or status-specific labels are updated for
          // this message.
          if (operationMessage.ProgramLineStatusMessage == Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_DISABLED)
          {
            this.NO_ACTIVITY_Helper();
          }
          else
          {
            // Copies nine display values (container type, actual content, container number, alarm,
            // max and min limits, Pcid, silo actual and setpoint) into the message object the
            // matching view already holds. Fields outside this list, such as the valve and pump
            // flags, keep whatever the view had. For example ScaleId 4 writes into plantViews[4];
            // a ScaleId of 0 or 6 falls to default, no view changes, and processing continues
            // below.
            switch (operationMessage.ScaleId)
            {
              // Each case casts the plantViews entry to PlantOverviewObj, so an entry of another
              // type throws InvalidCastException and ends in the catch block.
              case 1:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.ContainerType = operationMessage.ContainerType;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.ActualContentKg = operationMessage.ActualContentKg;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.ContainerNumber = operationMessage.ContainerNumber;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.AlarmLimit = operationMessage.AlarmLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.MaxLimit = operationMessage.MaxLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.MinLimit = operationMessage.MinLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.Pcid = operationMessage.Pcid;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.SiloActual = operationMessage.SiloActual;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.SetPoint = operationMessage.SetPoint;



                break;
              // Cases 2 to 5 repeat the same nine copies for their own index; a field added to one
              // case must be added to all five for the views to show the same set of values.
              case 2:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.ContainerType = operationMessage.ContainerType;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.ActualContentKg = operationMessage.ActualContentKg;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.ContainerNumber = operationMessage.ContainerNumber;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.AlarmLimit = operationMessage.AlarmLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.MaxLimit = operationMessage.MaxLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.MinLimit = operationMessage.MinLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.Pcid = operationMessage.Pcid;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.SiloActual = operationMessage.SiloActual;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.SetPoint = operationMessage.SetPoint;
                break;

              case 3:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.ContainerType = operationMessage.ContainerType;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.ActualContentKg = operationMessage.ActualContentKg;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.ContainerNumber = operationMessage.ContainerNumber;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.AlarmLimit = operationMessage.AlarmLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.MaxLimit = operationMessage.MaxLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.MinLimit = operationMessage.MinLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.Pcid = operationMessage.Pcid;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.SiloActual = operationMessage.SiloActual;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.SetPoint = operationMessage.SetPoint;
                break;

              case 4:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.ContainerType = operationMessage.ContainerType;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.ActualContentKg = operationMessage.ActualContentKg;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.ContainerNumber = operationMessage.ContainerNumber;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.AlarmLimit = operationMessage.AlarmLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.MaxLimit = operationMessage.MaxLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.MinLimit = operationMessage.MinLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.Pcid = operationMessage.Pcid;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.SiloActual = operationMessage.SiloActual;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.SetPoint = operationMessage.SetPoint;
                break;
              case 5:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.ContainerType = operationMessage.ContainerType;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.ActualContentKg = operationMessage.ActualContentKg;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.ContainerNumber = operationMessage.ContainerNumber;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.AlarmLimit = operationMessage.AlarmLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.MaxLimit = operationMessage.MaxLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.MinLimit = operationMessage.MinLimit;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.Pcid = operationMessage.Pcid;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.SiloActual = operationMessage.SiloActual;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.SetPoint = operationMessage.SetPoint;
                break;

              // Any other ScaleId leaves all views unchanged at this step.
              default:
                break;
            }
            // update Localoperation message field used in paint Routine, agigator on off and mill on off

            if (operationMessage.ProgramLineStatusMessage == Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_INTERFERENCE_NOTIFICATION)
            {

              // For an interference notification the view's whole message is replaced by the
              // incoming one. The agitator and mill flags on the view object are read before the
              // replacement and written back after it, so the view keeps its earlier state for
              // them.
              switch (operationMessage.ScaleId)
              {
                // The saved values are taken before the DUAL check, so in case 1 only the mill
                // flag can end up differing from the view's prior state.
                case 1:
                  //store prev state oof object, needed when single pipe and dual to store mill of this scale
                  bool prevAgitator1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator1Active;
                  bool prevAgitator2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator2Active;
                  bool prevAgitator3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator3Active;
                  bool prevAgitator4 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator4Active;
                  bool prevAgitator5 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator5Active;
                  // All five agitator flags are saved and restored on every view, although the
                  // AGITATOR_CHANGED branch below sets only the one whose number matches the view.
                  bool prevMillActive = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).millActive;

                  // Only case 1 looks at the plant type: in a DUAL plant the restored mill flag
                  // comes from the incoming MillActive instead of the saved value. In any other
                  // plant type view 1 keeps its previous mill state, as views 2 to 5 always do
                  // here.
                  if (this.coh.Plant_type == Lanrarex.Ixvario.PDBServer.BusinessEntities.PLANT_TYPE.DUAL)
                  {
                    prevMillActive = operationMessage.MillActive;
                  }
                  //update all items
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage = operationMessage;

                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator1Active = prevAgitator1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator2Active = prevAgitator2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator3Active = prevAgitator3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator4Active = prevAgitator4;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator5Active = prevAgitator5;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).millActive = prevMillActive;


                  break;
                // Cases 2 to 5 have no DUAL check, and in a DUAL plant they are not reached
                // because ScaleId is 1 by now. Each case uses its own suffixed locals because in
                // C# all switch sections share the scope of the switch block, so reusing a name
                // would not compile.
                case 2:
                  //store prev state oof object, needed when single pipe and dual to store mill of this scale
                  bool prevAgitator1_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator1Active;
                  bool prevAgitator2_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator2Active;
                  bool prevAgitator3_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator3Active;
                  bool prevAgitator4_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator4Active;
                  bool prevAgitator5_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator5Active;
                  bool prevMillActive_ = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).millActive;

                  //update all items
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage = operationMessage;

                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator1Active = prevAgitator1_;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator2Active = prevAgitator2_;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator3Active = prevAgitator3_;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator4Active = prevAgitator4_;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator5Active = prevAgitator5_;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).millActive = prevMillActive_;

                  break;

                case 3:
                  //store prev state oof object, needed when single pipe and dual to store mill of this scale
                  bool prevAgitator1_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator1Active;
                  bool prevAgitator2_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator2Active;
                  bool prevAgitator3_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator3Active;
                  bool prevAgitator4_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator4Active;
                  bool prevAgitator5_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator5Active;
                  bool prevMillActive_1 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).millActive;

                  //update all items
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage = operationMessage;

                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator1Active = prevAgitator1_1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator2Active = prevAgitator2_1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator3Active = prevAgitator3_1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator4Active = prevAgitator4_1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator5Active = prevAgitator5_1;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).millActive = prevMillActive_1;

                  break;

                case 4:
                  //store prev state oof object, needed when single pipe and dual to store mill of this scale
                  bool prevAgitator1_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator1Active;
                  bool prevAgitator2_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator2Active;
                  bool prevAgitator3_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator3Active;
                  bool prevAgitator4_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator4Active;
                  bool prevAgitator5_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator5Active;
                  bool prevMillActive_2 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).millActive;

                  //update all items
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage = operationMessage;

                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator1Active = prevAgitator1_2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator2Active = prevAgitator2_2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator3Active = prevAgitator3_2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator4Active = prevAgitator4_2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator5Active = prevAgitator5_2;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).millActive = prevMillActive_2;

                  break;

                case 5:
                  //store prev state oof object, needed when single pipe and dual to store mill of this scale
                  bool prevAgitator1_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator1Active;
                  bool prevAgitator2_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator2Active;
                  bool prevAgitator3_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator3Active;
                  bool prevAgitator4_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator4Active;
                  bool prevAgitator5_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator5Active;
                  bool prevMillActive_3 = ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).millActive;

                  //update all items
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage = operationMessage;

                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator1Active = prevAgitator1_3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator2Active = prevAgitator2_3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator3Active = prevAgitator3_3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator4Active = prevAgitator4_3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator5Active = prevAgitator5_3;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).millActive = prevMillActive_3;

                  break;

                // A ScaleId outside 1 to 5 replaces no message here, yet the secondary-flag step
                // below still runs with that ScaleId.
                default:
                  break;
              }

              // The returned index picks the view that shows the secondary valve and pump state
              // for this ScaleId. The call comes after the replacement above, so when the index
              // equals ScaleId the secondary values are written over the primary values that view
              // just received.
              int indexToUsePlantViewsObject = findScaleUsedAsDualPipeScale(operationMessage.ScaleId);

              // An index outside 1 to 5 leaves every view's valve and pump flags as they are.
              switch (indexToUsePlantViewsObject)
              {
                // Maps each secondary value onto the matching primary-named field of the chosen
                // view, for example SecondaryFeedPumpActive into FeedPumpActive and
                // RecirculationValveOverSecondaryMixingtankActive into
                // RecirculationValveOverMixingtankActive; eight fields in all, the same in cases 1
                // to 5.
                case 1:
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.CentralFlowValveMix1Active = operationMessage.SecondaryCentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.DecentralFlowValveMix1Active = operationMessage.SecondaryDecentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.CentralRecirculationValveMix1Active = operationMessage.SecondaryCentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.DecentralRecirculationValveMix1Active = operationMessage.SecondaryDecentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.FeedPumpActive = operationMessage.SecondaryFeedPumpActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.FeedingValveActive = operationMessage.SecondaryFeedingValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.MixingtankValveActive = operationMessage.SecondaryMixingtankValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage.RecirculationValveOverMixingtankActive = operationMessage.RecirculationValveOverSecondaryMixingtankActive;
                  break;
                case 2:
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.CentralFlowValveMix1Active = operationMessage.SecondaryCentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.DecentralFlowValveMix1Active = operationMessage.SecondaryDecentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.CentralRecirculationValveMix1Active = operationMessage.SecondaryCentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.DecentralRecirculationValveMix1Active = operationMessage.SecondaryDecentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.FeedPumpActive = operationMessage.SecondaryFeedPumpActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.FeedingValveActive = operationMessage.SecondaryFeedingValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.MixingtankValveActive = operationMessage.SecondaryMixingtankValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage.RecirculationValveOverMixingtankActive = operationMessage.RecirculationValveOverSecondaryMixingtankActive;
                  break;

                case 3:
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.CentralFlowValveMix1Active = operationMessage.SecondaryCentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.DecentralFlowValveMix1Active = operationMessage.SecondaryDecentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.CentralRecirculationValveMix1Active = operationMessage.SecondaryCentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.DecentralRecirculationValveMix1Active = operationMessage.SecondaryDecentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.FeedPumpActive = operationMessage.SecondaryFeedPumpActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.FeedingValveActive = operationMessage.SecondaryFeedingValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.MixingtankValveActive = operationMessage.SecondaryMixingtankValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage.RecirculationValveOverMixingtankActive = operationMessage.RecirculationValveOverSecondaryMixingtankActive;
                  break;

                case 4:
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.CentralFlowValveMix1Active = operationMessage.SecondaryCentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.DecentralFlowValveMix1Active = operationMessage.SecondaryDecentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.CentralRecirculationValveMix1Active = operationMessage.SecondaryCentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.DecentralRecirculationValveMix1Active = operationMessage.SecondaryDecentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.FeedPumpActive = operationMessage.SecondaryFeedPumpActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.FeedingValveActive = operationMessage.SecondaryFeedingValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.MixingtankValveActive = operationMessage.SecondaryMixingtankValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage.RecirculationValveOverMixingtankActive = operationMessage.RecirculationValveOverSecondaryMixingtankActive;
                  break;

                case 5:
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.CentralFlowValveMix1Active = operationMessage.SecondaryCentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.DecentralFlowValveMix1Active = operationMessage.SecondaryDecentralFlowValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.CentralRecirculationValveMix1Active = operationMessage.SecondaryCentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.DecentralRecirculationValveMix1Active = operationMessage.SecondaryDecentralRecirculationValveMix1Active;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.FeedPumpActive = operationMessage.SecondaryFeedPumpActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.FeedingValveActive = operationMessage.SecondaryFeedingValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.MixingtankValveActive = operationMessage.SecondaryMixingtankValveActive;
                  ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage.RecirculationValveOverMixingtankActive = operationMessage.RecirculationValveOverSecondaryMixingtankActive;
                  break;

                default:
                  break;
              }


            }


            // The running-mode text is set for every status that reaches this point except
            // interference, agitator change and tanks emptied, so those three leave the previous
            // activity text on screen. NO_ACTIVITY, by contrast, updates the text here and then
            // calls NO_ACTIVITY_Helper below, in that order.
            if (operationMessage.ProgramLineStatusMessage != Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_INTERFERENCE_NOTIFICATION
                && operationMessage.ProgramLineStatusMessage != Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_AGITATOR_CHANGED
                && operationMessage.ProgramLineStatusMessage != Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_TANKS_EMPTIED)
            {
              

              // The language lookup key is the enum member's name from ToString(), for example
              // PLANT_ACTIVITY_RECIRCULATION, and the whole message is passed as the source for
              // the text's parameters.
              this.txtRunningmode.Text = Lanrarex.Ixvario.UI.Util.GUI_Message.Instance.getLanguageMessageIncludingParameters(operationMessage.ProgramLineStatusMessage.ToString(), operationMessage);
              // Invalidate(false) requests a repaint of the text box alone, without its child
              // controls.
              this.txtRunningmode.Invalidate(false);
            }

            // Most statuses act only when the start form's open tab equals the message's ScaleId,
            // so a message for a scale on another tab changes only the view objects above and the
            // running-mode text.
            switch (operationMessage.ProgramLineStatusMessage)
            {
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_NO_ACTIVITY:
                // NO_ACTIVITY_Helper runs here after the view copy and text update, unlike
                // DISABLED, which calls it without either.
                this.NO_ACTIVITY_Helper();
                break;
              // Transport, eject, press, transfer, insert, determine size, the three FD_EXTRA
              // statuses and between delivery, ten statuses in all, go to
              // programLineStatusFeedDist under the same tab check.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FEED_DIST_TRANSPORT:
                //update operationMessage for the open tab screen
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  // In a DUAL plant ScaleId is 1 here, so the feed-distribution panel updates only
                  // while tab 1 is active.
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FEED_DIST_EJECT:
                //update operationMessage for the open tab screen

                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);

                }
                break;
              // Press reaches the same handler with the same message as transport and eject;
              // within this method the three differ only in the running-mode text set above.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FEED_DIST_PRESS:


                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;

              // FD_TRANSFER, FD_INSERT and FD_DETERMINE_SIZE follow the FEED_DIST pattern exactly:
              // tab check, then the shared feed-distribution handler.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_TRANSFER:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_INSERT:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;

              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_DETERMINE_SIZE:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;

              // The FD_EXTRA statuses pass the same message to the same handler, so this method
              // tells them apart only through the running-mode text.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_EXTRA_BORDERCROSSING:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_EXTRA_HIGHERVALUESELECTED:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;

              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FD_EXTRA_LOWERVALUESELECTED:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;
              // Recirculation goes to programLineStatusRecirculation under the same tab check as
              // the feed-distribution statuses.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_RECIRCULATION:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusRecirculation(operationMessage);
                }
                break;
              // Dosing finished reuses the recirculation handler, not the feed-distribution one.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_DOSING_FINISHED:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusRecirculation(operationMessage);
                }
                break;

              // Between delivery uses the feed-distribution handler, while its counterpart
              // NO_BETWEEN_DELIVERY writes the trough labels directly.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_BETWEEN_DELIVERY:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusFeedDist(operationMessage);
                }
                break;

              // On the open tab with the pipe circuit shown, the trough setpoint and actual labels
              // are set to an empty string in both the -1 and the other branch, so they are blank
              // whatever SetPoint and Actual hold.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_NO_BETWEEN_DELIVERY:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  // showPipeCircuitForFeeding gates every trough label write in this switch; while
                  // it is false, NO_BETWEEN_DELIVERY, TROUGH_SELECTED, FEEDING_STARTED and the
                  // admin values update change no labels.
                  if (showPipeCircuitForFeeding)
                  {
                    if (operationMessage.SetPoint != -1)
                    {
                      this.lblTroughSetpoint_value.Text = "";
                    }
                    else
                    {
                      this.lblTroughSetpoint_value.Text = "";
                    }


                    if (operationMessage.Actual != -1)
                    {
                      this.lblTroughActual_value.Text = "";
                    }
                    else
                    {
                      this.lblTroughActual_value.Text = "";
                    }

                  }

                }
                break;
              // Only the pen label changes: PenId is shown as its integer text, and -1 blanks the
              // label. For example PenId 17 shows "17", PenId -1 shows nothing.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_TROUGH_SELECTED:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId && showPipeCircuitForFeeding)
                {
                  if (operationMessage.PenId != -1)
                  {
                    this.lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                  }
                  else
                  {
                    this.lblTroughPenNo_value.Text = "";
                  }


                }
                break;
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_FEEDING_STARTED:
                // reset the fields to show values
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId && showPipeCircuitForFeeding)
                {
                  // A value of -1 in SetPoint or Actual blanks the label instead of showing "-1".
                  // For example SetPoint 250 shows "250" followed by a space and kg.
                  if (operationMessage.SetPoint != -1)
                  {
                    this.lblTroughSetpoint_value.Text = operationMessage.SetPoint.ToString() + " " + kg;
                  }
                  else
                  {
                    this.lblTroughSetpoint_value.Text = "";
                  }


                  if (operationMessage.Actual != -1)
                  {
                    this.lblTroughActual_value.Text = operationMessage.Actual.ToString() + " " + kg;
                  }
                  else
                  {
                    this.lblTroughActual_value.Text = "";
                  }


                  // Setpoint, actual and pen number are all written from the same message at
                  // feeding start, so after this status the three trough labels agree with each
                  // other.
                  if (operationMessage.PenId != -1)
                  {
                    this.lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                  }
                  else
                  {
                    this.lblTroughPenNo_value.Text = "";
                  }

                }
                break;
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY__VITAB_ADMIN_VALUES_UPDATE:
                // update penid at end of vitab admin phase
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId && showPipeCircuitForFeeding)
                {
                  // This status leaves the setpoint and actual labels untouched; only the pen
                  // label follows the message, blank for -1.
                  if (operationMessage.PenId != -1)
                  {
                    this.lblTroughPenNo_value.Text = operationMessage.PenId.ToString();
                  }
                  else
                  {
                    this.lblTroughPenNo_value.Text = "";
                  }


                }
                break;
              // A single tank emptied updates only the open tab through
              // programLineStatusTankEmptying, while TANKS_EMPTIED below updates all five views
              // regardless of the open tab.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_TANK_EMPTIED:
                if (this.coh.ActiveTabOnStartForm == operationMessage.ScaleId)
                {
                  this.programLineStatusTankEmptying(operationMessage);
                }
                break;
              // Emptying all tanks gives a copy of the message to each of the five views, whatever
              // ScaleId it carries, and then refreshes the delivery info.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_TANKS_EMPTIED:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).localOperationMessage = copyOperationMessageForView(operationMessage);

                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).localOperationMessage = copyOperationMessageForView(operationMessage);

                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).localOperationMessage = copyOperationMessageForView(operationMessage);

                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).localOperationMessage = copyOperationMessageForView(operationMessage);

                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).localOperationMessage = copyOperationMessageForView(operationMessage);

                // Running-mode text is skipped for this status, so the five view copies and this
                // delivery-info refresh are its only effects in this method.
                this.showMPViewDeliveryInfo();
                break;
              // Each view receives only the flag with its own number: view 1 gets
              // AgitatorScale1Active into agigator1Active, and so on to view 5 with
              // AgitatorScale5Active into agigator5Active. The other four agitator flags on each
              // view stay as they were.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_AGITATOR_CHANGED:
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[1]).agigator1Active = operationMessage.AgitatorScale1Active;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[2]).agigator2Active = operationMessage.AgitatorScale2Active;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[3]).agigator3Active = operationMessage.AgitatorScale3Active;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[4]).agigator4Active = operationMessage.AgitatorScale4Active;
                ((Lanrarex.Ixvario.UI.Util.PlantOverviewObj)this.coh.plantViews[5]).agigator5Active = operationMessage.AgitatorScale5Active;
               
                //update symbols

                Graphics plantOverviewImageAgitator = Graphics.FromImage(this.pictureBoxPlantOverview.Image);
                // Drawing goes into the Graphics of the picture box's current Image, so
                // pictureBoxPlantOverview.Image must be set; Graphics.FromImage throws on a null
                // image or one with an indexed pixel format, and that exception ends in the catch
                // block.
                this.doubleBufferPaintRoutine(plantOverviewImageAgitator);

                break;
              // Mill changes are only traced to the console here; no view flag is updated, though
              // the view copy and running-mode text above were still applied.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_MILL_CHANGED:

                Console.Out.WriteLine("PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_MILL_CHANGED");

                break;
              // Interference repaints last, after the earlier interference block replaced the view
              // message and moved the secondary flags, so one repaint follows both steps of the
              // same message.
              case Lanrarex.Ixvario.PDBServer.BusinessEntities.PROGRAMLINE_STATUS_MESSAGE.PLANT_ACTIVITY_INTERFERENCE_NOTIFICATION:
                //update symbols

                Graphics plantOverviewImageInterference = Graphics.FromImage(this.pictureBoxPlantOverview.Image);
                this.doubleBufferPaintRoutine(plantOverviewImageInterference);
             
                break;
              // Statuses without a case here still got the view copy above and, unless excluded,
              // the running-mode text.
              default:
                break;
            }
          }
        }
        catch (Exception e)
        {
          // Every failure inside the lock is logged with its message and stack trace; the method
          // then returns normally.
          Lanrarex.Ixvario.UI.Util.GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
          // The modal box is shown from inside the lock, so other threads waiting on
          // lockPlantActivityChangedObject stay blocked until it is closed.
          System.Windows.Forms.MessageBox.Show(e.StackTrace);
        }

      }
    }

/// <summary>
/// Returns a shallow copy of the message, so each view holds its own object.
/// </summary>
private static Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage copyOperationMessageForView(Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage source)
    {
      // MemberwiseClone is protected on object, so it is reached through reflection with Instance
      // and NonPublic binding flags and invoked on source. The copy is one level deep: value-type
      // fields become independent, reference-type fields still point at the same objects as in
      // source. A null source makes Invoke throw a TargetException, which in the status method
      // ends in its catch block.
      return (Lanrarex.Ixvario.PDBServer.BusinessEntities.OperationMessage)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(source, null);
    }
}
}
