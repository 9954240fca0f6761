/*
 * Repaints the live plant overview into the bitmap behind pictureBoxPlantOverview, choosing one of
 * three drawing paths by coh.Plant_type; the dry plant is handed to drawDryFeedPlant. The liquid
 * feed, liquid minerals and mixer paths read cloned Scale objects from entityHolder.M_ScaleList
 * and operation data from coh.plantViews, turn contents into an integer fill percentage, and paint
 * each container's empty outline before its level polygon, so every tick erases the previous
 * tick's fill. The fields point1..point7, curvePoints, scaleBrush, ScaleAlarm and the animation
 * counters are shared between parts and written only under drawScaleLockObject. Labels for the
 * active container are filled and those of the other containers blanked, and the picture box is
 * invalidated at the end even when a step throws.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;

#endregion Using directives

namespace Lanrarex.Ixvario.UI.Data
{
	public partial class StartForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method paints the different components of the scale on the plant overview.
        /// </summary>
        private void paintDynamicPlant()
        {

            // Painting runs only while the application is flagged as running. Otherwise the else
            // branch turns off timerPaintScale, so no further ticks arrive until something
            // re-enables it.
            if (Application_Is_Running)
            {
                // All drawing into pictureBoxPlantOverview.Image happens under
                // drawScaleLockObject, so two paint passes never write into the shared bitmap or
                // the shared point1..point7 and curvePoints fields at once.
                lock (drawScaleLockObject)
                {
                    // Any exception from a paint pass is logged by the outer catch and swallowed.
                    // The finally block still invalidates the picture box, so the overview keeps
                    // refreshing after a failed tick.
                    try
                    {
                        // These locals collect the values of the selected scale and its operation
                        // message. They keep their zero or false defaults when a lookup below is
                        // skipped, and the drawing code then takes its "default container" paths.
                        Scale scale = null, secondaryScale = null;
                        // Kilograms held by the operation's current container. It feeds both the
                        // stock labels, rounded to whole kilograms, and the bin percentage formed
                        // against maxLimit.
                        double actualStock = 0;
                        // Lowest step of the colour ladder used for bins and tanks: contents at or
                        // below this value are painted with brushError.
                        double alarmLimit = 0;
                        // Divisor for every container percentage. While it stays 0, each container
                        // falls back to its empty outline and no percentage is formed, so no
                        // division by zero can occur.
                        double maxLimit = 0;
                        // Upper step of the colour ladder: contents strictly above this value are
                        // painted with brushRunning.
                        double minLimit = 0;
                        // Only the satellite and intake tank labels print this value.
                        int actualPCID = 0;
                        // Container number printed in the label group of whichever container is
                        // active.
                        int actualContainerNo = 0;
                        // Printed unchanged on the primary or alternative bin label. The satellite
                        // and intake paths do not show it.
                        int actualSiloActual = 0;
                        // Printed unchanged next to actualSiloActual on the primary or alternative
                        // bin labels.
                        int actualSetPoint = 0;
                        // One integer percentage reused by every drawn part in turn: main scale,
                        // partner scale, bins, tanks, mixers and mix silo. Each part assigns it
                        // before reading it, so a new part must do the same rather than rely on
                        // the value left by the part before.
                        int sbScale = 0;
                        // Animation switch for the main agitator. When false, the agitator is
                        // drawn in its rest shape and factor_value is parked.
                        Boolean switchMillBoolean = false;
                        // The same switch for the dual-pipe partner's agitator, driving
                        // factor_valueDualPipe instead.
                        Boolean secondaySwitchMillBoolean = false;

                        // localPodObject is taken from coh.plantViews, which is indexed from 1,
                        // like M_ScaleList.List, and matches the scale index.
                        PlantOverviewObj localPodObject = null;
                        // NOT_USED matches no case of the container switches, so without operation
                        // data no bin is filled and the container labels keep whatever text they
                        // had.
                        CONTAINERTYPE containerType = CONTAINERTYPE.NOT_USED;

                        // Each plant type draws its own layout into the same bitmap. Only the dry
                        // plant clears the bitmap first. The other branches paint over the
                        // previous frame, so every moving part must repaint its own background
                        // area.
                        switch (coh.Plant_type)
                        {
                            // Dry plant: the only branch that starts every tick from a blank
                            // bitmap.
                            case PLANT_TYPE.DRY_INGREDIENTS:

                                // The dry plant delegates all drawing to drawDryFeedPlant after
                                // clearing the bitmap to the panel's back colour.
                                Graphics gDI = Graphics.FromImage(this.pictureBoxPlantOverview.Image);
                                // Clearing wipes everything drawn by earlier ticks, so
                                // drawDryFeedPlant has to paint the complete picture each time,
                                // static parts included.
                                gDI.Clear(this.pnlPlantOverview.BackColor);
                                // The drawing goes into the same bitmap that the finally block
                                // invalidates. Nothing else in this method touches the dry layout
                                // or its labels.
                                this.drawDryFeedPlant(gDI);

                                break;

                            // Liquid feed: read the active scale and its operation message, draw
                            // the main scale and its agitator, then the dual-pipe partner with its
                            // texts and agitator, then the tanks, bins and pipes, and finally fill
                            // the container named by the operation message. Each step paints over
                            // the earlier ones, so this order decides what stays visible.
                            case PLANT_TYPE.LIQUID_FEED:


                                // Both agitator flags are reset before the loop, so a scale
                                // without an agitator entry is drawn as stopped.
                                switchMillBoolean = false;
                                secondaySwitchMillBoolean = false;

                                // This inner try keeps a failed lookup from aborting the pass.
                                // After the catch, drawing continues with whatever the locals held
                                // when the exception was raised, or with their defaults.
                                try
                                {
                                    // The loop runs from 1 up to the active tab, and every pass
                                    // overwrites the same locals. After the loop, the values of
                                    // the highest reachable index remain, which is the active tab
                                    // when the scale list is long enough. With
                                    // ActiveTabOnStartForm 0, the loop does not run and scale
                                    // stays null.
                                    for (int scaleIndex = 1; scaleIndex <= coh.ActiveTabOnStartForm; scaleIndex++)
                                    {// only get the values for the active tab, or scale
                                        // Scale n is at List[n] (place 0 holds no scale), yet the
                                        // bound is Count >= scaleIndex: a list that ends just before
                                        // scaleIndex passes it, and the read throws into the catch.
                                        if (this.entityHolder.M_ScaleList.List.Count >= scaleIndex)
                                        {
                                            // A clone is painted, so later reads of scale fields
                                            // in this pass see one consistent snapshot even if the
                                            // list entry is updated meanwhile.
                                            scale = ((Scale)this.entityHolder.M_ScaleList.List[scaleIndex]).clone();
                                            // The view is cast without a type check, so an entry
                                            // of another type throws InvalidCastException into the
                                            // catch below.
                                            localPodObject = (PlantOverviewObj)coh.plantViews[scaleIndex];

                                            // getting agitator data for the active tab.       
                                            switch (scaleIndex)
                                            {
                                                // Only scales 1 to 5 have an agitator flag of their
                                                // own. For a larger index no case matches, and
                                                // switchMillBoolean keeps the value set by the
                                                // previous loop pass.
                                                case 1:
                                                    // Scale 1 reads agigator1Active of its own plant
                                                    // view. Each following case reads the flag whose
                                                    // number equals the scale index.
                                                    switchMillBoolean = localPodObject.agigator1Active;
                                                    break;
                                                case 2:
                                                    switchMillBoolean = localPodObject.agigator2Active;
                                                    break;
                                                case 3:
                                                    switchMillBoolean = localPodObject.agigator3Active;
                                                    break;
                                                case 4:
                                                    switchMillBoolean = localPodObject.agigator4Active;
                                                    break;
                                                // Scale 5 is the highest index with an agitator
                                                // flag.
                                                case 5:
                                                    switchMillBoolean = localPodObject.agigator5Active;
                                                    break;
                                            }

                                            // These operation-message values feed the container
                                            // switch further down (intake tank, satellite, primary
                                            // and alternative bins). They come from the same plant
                                            // view as the agitator flag.
                                            containerType = localPodObject.localOperationMessage.ContainerType;
                                            // If localOperationMessage is null, the read of
                                            // ContainerType just above throws. The catch logs it,
                                            // and these locals keep the values of an earlier loop
                                            // pass or their defaults.
                                            actualStock = localPodObject.localOperationMessage.ActualContentKg;
                                            actualContainerNo = localPodObject.localOperationMessage.ContainerNumber;
                                            alarmLimit = localPodObject.localOperationMessage.AlarmLimit;
                                            // A MaxLimit of 0 later sends the active container to
                                            // its default-outline path instead of a level fill.
                                            maxLimit = localPodObject.localOperationMessage.MaxLimit;
                                            minLimit = localPodObject.localOperationMessage.MinLimit;
                                            // Pcid appears only on the satellite and intake tank
                                            // labels.
                                            actualPCID = localPodObject.localOperationMessage.Pcid;
                                            actualSiloActual = localPodObject.localOperationMessage.SiloActual;
                                            // SetPoint appears only on the primary and alternative
                                            // bin labels.
                                            actualSetPoint = localPodObject.localOperationMessage.SetPoint;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    // The log names the active tab, so a failing index can be
                                    // matched to the tab the user had open.
                                    GUI_Logger.Instance.logMessage("switch(coh.ActiveTabOnStartForm). ActiveTabOnStartForm = " + coh.ActiveTabOnStartForm);
                                    // The exception is not rethrown. Drawing below proceeds with
                                    // the partial data gathered so far.
                                    GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                                }


                                // In the liquid-feed branch, g is created from the shared bitmap
                                // and used for all remaining drawing.
                                Graphics g = Graphics.FromImage(this.pictureBoxPlantOverview.Image);

                                // Without a scale, only the default outline is drawn (else branch
                                // at the end of this case). All container labels then keep their
                                // previous text.
                                if (scale != null && g != null)
                                {
                                    // Only the partner lookup is guarded here. A failure leaves
                                    // secondaryScale null, or set with its agitator flag still
                                    // false if the switch below did not complete.
                                    try
                                    {
                                        // The dual-pipe lookup needs the plant view of this scale
                                        // to exist and to carry an operation message. Otherwise
                                        // secondaryScale stays null and every dual-pipe section
                                        // below is skipped.
                                        if (coh.plantViews.Count >= scale.Id && ((PlantOverviewObj)coh.plantViews[scale.Id]).localOperationMessage != null)
                                        {
                                            // SecondaryScaleId 0 means no dual-pipe partner. Any
                                            // other id is used directly as an index into both
                                            // M_ScaleList.List and coh.plantViews.
                                            if (scale.SecondaryScaleId != 0)
                                            {
                                                // An id beyond the end of the list throws before the
                                                // assignment, so secondaryScale stays null and the
                                                // partner is not drawn.
                                                secondaryScale = ((Scale)this.entityHolder.M_ScaleList.List[scale.SecondaryScaleId]).clone();
                                                // The partner's agitator flag is chosen by the
                                                // partner's id, in the same way as for the main
                                                // scale. Ids above 5 leave the partner agitator
                                                // drawn at rest.
                                                switch (scale.SecondaryScaleId)
                                                {
                                                    // Partner id 1 reads agigator1Active from the
                                                    // partner's own plant view. The cases for 2 to 5
                                                    // follow the same numbering.
                                                    case 1:
                                                        secondaySwitchMillBoolean = ((PlantOverviewObj)coh.plantViews[scale.SecondaryScaleId]).agigator1Active;
                                                        break;
                                                    case 2:
                                                        secondaySwitchMillBoolean = ((PlantOverviewObj)coh.plantViews[scale.SecondaryScaleId]).agigator2Active;
                                                        break;
                                                    case 3:
                                                        secondaySwitchMillBoolean = ((PlantOverviewObj)coh.plantViews[scale.SecondaryScaleId]).agigator3Active;
                                                        break;
                                                    case 4:
                                                        secondaySwitchMillBoolean = ((PlantOverviewObj)coh.plantViews[scale.SecondaryScaleId]).agigator4Active;
                                                        break;
                                                    case 5:
                                                        secondaySwitchMillBoolean = ((PlantOverviewObj)coh.plantViews[scale.SecondaryScaleId]).agigator5Active;
                                                        break;
                                                }
                                            }
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        // Logged with the main scale's id, so a failing partner
                                        // lookup can be traced to one scale.
                                        GUI_Logger.Instance.logMessage("check if there are performing dual pipe distribution on this scale. scale.ID = " + scale.Id);
                                        // Drawing continues after this. With secondaryScale null,
                                        // every partner section below is skipped.
                                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                                    }

                                    // The smoothing mode comes from a form field, so the main
                                    // scale follows the configured setting, while the minerals and
                                    // mix branches force AntiAlias.
                                    g.SmoothingMode = this.smoothingMode;
                                    // Clipping limits the main scale and agitator drawing to
                                    // liquidFeedingClipRectangle, so the fill polygons cannot
                                    // spill onto neighbouring equipment. The clip is reset before
                                    // the intake and satellite tanks are drawn.
                                    g.SetClip(this.liquidFeedingClipRectangle);

                                    // This part is the main scale of the plant.
                                    if (scale.MaxInTank != 0)
                                    {
                                        // The cast binds to ActualContentKg alone, so the
                                        // kilograms are truncated before the integer percentage is
                                        // formed. For example, 750.9 kg in a 1000 kg tank gives
                                        // 750 * 100 / 1000 = 75.
                                        sbScale = (int)scale.ActualContentKg * 100 / scale.MaxInTank;

                                        // draw the scale outline.
                                        if (scale != null)
                                        {
                                            // устанавливаем размеры контейнера
                                            this.point1 = new Point(475, 220);
                                            // The outline corners run clockwise: the top edge
                                            // 475..595 at y 220, the box sides down to y 320, the
                                            // funnel down to the 40 px wide tip 515..555 at y 360,
                                            // and point7 back to point1.
                                            this.point2 = new Point(595, 220);
                                            this.point3 = new Point(595, 320);
                                            this.point4 = new Point(555, 360);
                                            this.point5 = new Point(515, 360);
                                            this.point6 = new Point(475, 320);
                                            this.point7 = new Point(475, 220);

                                            // The array is stored in the curvePoints field, which
                                            // every later part overwrites in turn, so it only ever
                                            // describes the last polygon drawn.
                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                            // controlBrush paints the empty container over the
                                            // last tick's level. This branch does not clear the
                                            // bitmap, so without this fill a falling level would
                                            // leave the old colour behind.
                                            g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                            // Colour rule: above MinInTank is running, above
                                            // AlarmMin is warning, anything else is error. The
                                            // order matters because the checks are not exclusive;
                                            // MinInTank is expected to be above AlarmMin.
                                            if (scale.ActualContentKg > scale.MinInTank)
                                            {
                                                // Example with MinInTank 200 and AlarmMin 100: 250
                                                // kg is above 200 and takes the running colour.
                                                this.scaleBrush = this.brushRunning;
                                            }
                                            else if (scale.ActualContentKg > scale.AlarmMin)
                                            {
                                                // With the same limits, 150 kg fails the first test
                                                // and passes this one, so it is painted as a
                                                // warning.
                                                this.scaleBrush = this.brushWarning;
                                            }
                                            else
                                            {
                                                // With those limits, 80 kg, exactly 100 kg and any
                                                // negative content all land here, since both tests
                                                // are strict comparisons.
                                                this.scaleBrush = this.brushError;
                                            }

                                            // Up to 30 % fills only the funnel part, and above 30
                                            // % the box part rises. The split is fixed at 30 and
                                            // must match the 70.0f range used below.
                                            if (sbScale > 30)
                                            {
                                                // Above 100 %, ScaleAlarm is raised and the level is
                                                // clamped so the fill never rises above the top of
                                                // the box at y 220.
                                                if (sbScale > 100)
                                                {
                                                    // Only an overfilled reading sets the flag in this
                                                    // part; see the reset in the low-fill path below.
                                                    ScaleAlarm = true;
                                                    // Example: 130 % is drawn as 100 %, a full box up to
                                                    // y 220.
                                                    sbScale = 100;
                                                }

                                                // The remaining 70 percentage points map onto the
                                                // 100 px box height. For example, sbScale 65 gives
                                                // 100 * (35 / 70) = 50, so the fill top is at y 270.
                                                // At 100 it reaches y 220.
                                                this.point1 = new Point(475, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                // point2 uses the same height as point1, so the
                                                // level line is horizontal across the full 120 px
                                                // width.
                                                this.point2 = new Point(595, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                // From here the polygon follows the box's right wall
                                                // and funnel unchanged, so everything below the
                                                // level line is filled.
                                                this.point3 = new Point(595, 320);
                                                this.point4 = new Point(555, 360);
                                                this.point5 = new Point(515, 360);
                                                this.point6 = new Point(475, 320);
                                                // point7 returns to point1's height to close the
                                                // left side of the level polygon.
                                                this.point7 = new Point(475, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                // Seven points again: the level edge, the right
                                                // wall, the funnel, the left wall and the closing
                                                // point.
                                                this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };
                                            }
                                            else
                                            {
                                                // ScaleAlarm is cleared only in the low-fill path,
                                                // so an overfill alarm stays set until the level
                                                // drops to 30 % or below.
                                                ScaleAlarm = false;
                                                // устанавливаем треугольник
                                                int i = sbScale * 100 / 30;
                                                // A negative content would give a negative i and an
                                                // inverted triangle. It is forced to 1, a sliver at
                                                // the funnel tip.
                                                if (i < 0)
                                                {
                                                    // With i at 1 the offset 40 * 1 / 100 is 0 in
                                                    // integer arithmetic, so the fill collapses onto the
                                                    // flat tip line.
                                                    i = 1;
                                                }
                                                // point7 repeats point3 to close the five-point
                                                // funnel polygon.
                                                this.point3 = new Point(555 + 40 * i / 100, 360 - (40 * i / 100));
                                                // Example: sbScale 15 gives i = 50 and an offset of
                                                // 40 * 50 / 100 = 20, so the level runs from (495,
                                                // 340) to (575, 340). At 30 % i is 100 and the
                                                // corners reach (475, 320) and (595, 320), meeting
                                                // the box.
                                                this.point4 = new Point(555, 360);
                                                this.point5 = new Point(515, 360);
                                                // point6 mirrors point3 on the left funnel wall at
                                                // the same height.
                                                this.point6 = new Point(515 - 40 * i / 100, 360 - (40 * i / 100));
                                                this.point7 = new Point(555 + 40 * i / 100, 360 - (40 * i / 100));

                                                // Only the funnel triangle is filled. points 1 and 2
                                                // keep older values but are left out of this array.
                                                this.curvePoints = new Point[] { point3, point4, point5, point6, point7 };
                                            }

                                            // The level polygon is filled over the background
                                            // outline drawn just above, in the colour picked by
                                            // the limit checks.
                                            g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                        }
                                    }
                                    else
                                    {
                                        // paint the default container            
                                        this.point1 = new Point(475, 220);
                                        // A MaxInTank of 0 leaves no way to form a percentage, so
                                        // only the empty outline is shown, and ScaleAlarm and
                                        // scaleBrush keep their previous values.
                                        this.point2 = new Point(595, 220);
                                        this.point3 = new Point(595, 320);
                                        this.point4 = new Point(555, 360);
                                        this.point5 = new Point(515, 360);
                                        this.point6 = new Point(475, 320);
                                        this.point7 = new Point(475, 220);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        // Painting the outline here still erases the last tick's
                                        // level, just as in the fill path.
                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                    }

                                    // The agitator is a closed figure-eight curve through 13
                                    // points around x 535, y 310..331. Its width is animated by
                                    // moving only the X coordinates.
                                    if (this.showAgitator)
                                    {
                                        //draw the curve agigator
                                        float tension1 = 0.5f;
                                        // Points 1 to 6 form the right lobe (x 539..566), point 7
                                        // is the crossing at x 531, and points 8 to 12 form the
                                        // left lobe. These coordinates are the rest pose drawn
                                        // when the agitator is stopped.
                                        Point agigatorPoint1 = new Point(539, 317);
                                        Point agigatorPoint2 = new Point(554, 310);
                                        Point agigatorPoint3 = new Point(566, 317);
                                        Point agigatorPoint4 = new Point(566, 324);
                                        Point agigatorPoint5 = new Point(554, 331);
                                        Point agigatorPoint6 = new Point(539, 324);
                                        Point agigatorPoint7 = new Point(531, 317);

                                        // The left lobe mirrors the right one about x 535.
                                        Point agigatorPoint8 = new Point(516, 310);
                                        Point agigatorPoint9 = new Point(504, 317);
                                        Point agigatorPoint10 = new Point(504, 324);
                                        Point agigatorPoint11 = new Point(516, 331);
                                        Point agigatorPoint12 = new Point(531, 324);

                                        // DrawCurve draws an open curve, so point13 repeats point1
                                        // to close the figure.
                                        Point agigatorPoint13 = new Point(539, 317);

                                        // While the agitator runs, factor_value steps 0 to 13 and
                                        // wraps, one step per paint call. The X values spread to a
                                        // maximum at step 7 and then contract, which gives the
                                        // turning effect. Adding a step means adding a case and
                                        // adjusting the wrap at 13.
                                        if (switchMillBoolean)
                                        {
                                            // Only X values change per step. Y stays as set above,
                                            // so the lobes keep their height and only narrow or
                                            // widen.
                                            switch (this.factor_value)
                                            {
                                                // Step 0 puts every point on x 535, so the curve
                                                // collapses into a vertical line: the blade seen
                                                // edge-on.
                                                case 0:
                                                    agigatorPoint1.X = 535;
                                                    agigatorPoint2.X = 535;
                                                    agigatorPoint3.X = 535;
                                                    agigatorPoint4.X = 535;
                                                    agigatorPoint5.X = 535;
                                                    agigatorPoint6.X = 535;
                                                    agigatorPoint7.X = 535;
                                                    agigatorPoint8.X = 535;
                                                    agigatorPoint9.X = 535;
                                                    agigatorPoint10.X = 535;
                                                    agigatorPoint11.X = 535;
                                                    agigatorPoint12.X = 535;
                                                    agigatorPoint13.X = 535;
                                                    // Every case stores the next step number, so one
                                                    // frame is drawn per paint pass and the counter
                                                    // advances only while the agitator runs.
                                                    this.factor_value = 1;
                                                    break;
                                                // Step 1: the outermost points sit at 532 and 538, 3
                                                // px either side of the centre line.
                                                case 1:
                                                    agigatorPoint1.X = 535;
                                                    agigatorPoint2.X = 537;
                                                    agigatorPoint3.X = 538;
                                                    agigatorPoint4.X = 538;
                                                    agigatorPoint5.X = 537;
                                                    agigatorPoint6.X = 535;
                                                    agigatorPoint7.X = 535;
                                                    agigatorPoint8.X = 533;
                                                    agigatorPoint9.X = 532;
                                                    agigatorPoint10.X = 532;
                                                    agigatorPoint11.X = 533;
                                                    agigatorPoint12.X = 535;
                                                    agigatorPoint13.X = 535;
                                                    this.factor_value = 2;
                                                    break;
                                                // Step 2 widens to 529..541, 6 px either side.
                                                case 2:
                                                    agigatorPoint1.X = 536;
                                                    agigatorPoint2.X = 539;
                                                    agigatorPoint3.X = 541;
                                                    agigatorPoint4.X = 541;
                                                    agigatorPoint5.X = 539;
                                                    agigatorPoint6.X = 536;
                                                    agigatorPoint7.X = 534;
                                                    agigatorPoint8.X = 531;
                                                    agigatorPoint9.X = 529;
                                                    agigatorPoint10.X = 529;
                                                    agigatorPoint11.X = 531;
                                                    agigatorPoint12.X = 534;
                                                    agigatorPoint13.X = 536;
                                                    this.factor_value = 3;
                                                    break;
                                                // Step 3: 526..544, 9 px either side.
                                                case 3:
                                                    agigatorPoint1.X = 536;
                                                    agigatorPoint2.X = 541;
                                                    agigatorPoint3.X = 544;
                                                    agigatorPoint4.X = 544;
                                                    agigatorPoint5.X = 541;
                                                    agigatorPoint6.X = 536;
                                                    agigatorPoint7.X = 534;
                                                    agigatorPoint8.X = 529;
                                                    agigatorPoint9.X = 526;
                                                    agigatorPoint10.X = 526;
                                                    agigatorPoint11.X = 529;
                                                    agigatorPoint12.X = 534;
                                                    agigatorPoint13.X = 536;
                                                    this.factor_value = 4;
                                                    break;
                                                // Step 4: 522..548, 13 px either side.
                                                case 4:
                                                    agigatorPoint1.X = 537;
                                                    agigatorPoint2.X = 543;
                                                    agigatorPoint3.X = 548;
                                                    agigatorPoint4.X = 548;
                                                    agigatorPoint5.X = 543;
                                                    agigatorPoint6.X = 537;
                                                    agigatorPoint7.X = 533;
                                                    agigatorPoint8.X = 527;
                                                    agigatorPoint9.X = 522;
                                                    agigatorPoint10.X = 522;
                                                    agigatorPoint11.X = 527;
                                                    agigatorPoint12.X = 533;
                                                    agigatorPoint13.X = 537;
                                                    this.factor_value = 5;
                                                    break;
                                                // Step 5: 519..551, 16 px either side.
                                                case 5:
                                                    agigatorPoint1.X = 537;
                                                    agigatorPoint2.X = 545;
                                                    agigatorPoint3.X = 551;
                                                    agigatorPoint4.X = 551;
                                                    agigatorPoint5.X = 545;
                                                    agigatorPoint6.X = 537;
                                                    agigatorPoint7.X = 533;
                                                    agigatorPoint8.X = 525;
                                                    agigatorPoint9.X = 519;
                                                    agigatorPoint10.X = 519;
                                                    agigatorPoint11.X = 525;
                                                    agigatorPoint12.X = 533;
                                                    agigatorPoint13.X = 537;
                                                    this.factor_value = 6;
                                                    break;
                                                // Step 6: 516..554, 19 px either side.
                                                case 6:
                                                    agigatorPoint1.X = 538;
                                                    agigatorPoint2.X = 547;
                                                    agigatorPoint3.X = 554;
                                                    agigatorPoint4.X = 554;
                                                    agigatorPoint5.X = 547;
                                                    agigatorPoint6.X = 538;
                                                    agigatorPoint7.X = 532;
                                                    agigatorPoint8.X = 523;
                                                    agigatorPoint9.X = 516;
                                                    agigatorPoint10.X = 516;
                                                    agigatorPoint11.X = 523;
                                                    agigatorPoint12.X = 532;
                                                    agigatorPoint13.X = 538;
                                                    this.factor_value = 7;
                                                    break;
                                                // Step 7 is the widest running frame, 513..557 or 22
                                                // px either side, still narrower than the rest
                                                // pose's 504..566.
                                                case 7:
                                                    agigatorPoint1.X = 538;
                                                    agigatorPoint2.X = 548;
                                                    agigatorPoint3.X = 557;
                                                    agigatorPoint4.X = 557;
                                                    agigatorPoint5.X = 548;
                                                    agigatorPoint6.X = 538;
                                                    agigatorPoint7.X = 532;
                                                    agigatorPoint8.X = 522;
                                                    agigatorPoint9.X = 513;
                                                    agigatorPoint10.X = 513;
                                                    agigatorPoint11.X = 522;
                                                    agigatorPoint12.X = 532;
                                                    agigatorPoint13.X = 538;
                                                    this.factor_value = 8;
                                                    break;
                                                // Steps 8 to 13 replay steps 6 down to 1, so the
                                                // width shrinks again; step 8 equals step 6.
                                                case 8:
                                                    agigatorPoint1.X = 538;
                                                    agigatorPoint2.X = 547;
                                                    agigatorPoint3.X = 554;
                                                    agigatorPoint4.X = 554;
                                                    agigatorPoint5.X = 547;
                                                    agigatorPoint6.X = 538;
                                                    agigatorPoint7.X = 532;
                                                    agigatorPoint8.X = 523;
                                                    agigatorPoint9.X = 516;
                                                    agigatorPoint10.X = 516;
                                                    agigatorPoint11.X = 523;
                                                    agigatorPoint12.X = 532;
                                                    agigatorPoint13.X = 538;
                                                    this.factor_value = 9;
                                                    break;
                                                // Step 9 equals step 5.
                                                case 9:
                                                    agigatorPoint1.X = 537;
                                                    agigatorPoint2.X = 545;
                                                    agigatorPoint3.X = 551;
                                                    agigatorPoint4.X = 551;
                                                    agigatorPoint5.X = 545;
                                                    agigatorPoint6.X = 537;
                                                    agigatorPoint7.X = 533;
                                                    agigatorPoint8.X = 525;
                                                    agigatorPoint9.X = 519;
                                                    agigatorPoint10.X = 519;
                                                    agigatorPoint11.X = 525;
                                                    agigatorPoint12.X = 533;
                                                    agigatorPoint13.X = 537;
                                                    this.factor_value = 10;
                                                    break;
                                                // Step 10 equals step 4.
                                                case 10:
                                                    agigatorPoint1.X = 537;
                                                    agigatorPoint2.X = 543;
                                                    agigatorPoint3.X = 548;
                                                    agigatorPoint4.X = 548;
                                                    agigatorPoint5.X = 543;
                                                    agigatorPoint6.X = 537;
                                                    agigatorPoint7.X = 533;
                                                    agigatorPoint8.X = 527;
                                                    agigatorPoint9.X = 522;
                                                    agigatorPoint10.X = 522;
                                                    agigatorPoint11.X = 527;
                                                    agigatorPoint12.X = 533;
                                                    agigatorPoint13.X = 537;
                                                    this.factor_value = 11;
                                                    break;
                                                // Step 11 equals step 3.
                                                case 11:
                                                    agigatorPoint1.X = 536;
                                                    agigatorPoint2.X = 541;
                                                    agigatorPoint3.X = 544;
                                                    agigatorPoint4.X = 544;
                                                    agigatorPoint5.X = 541;
                                                    agigatorPoint6.X = 536;
                                                    agigatorPoint7.X = 534;
                                                    agigatorPoint8.X = 529;
                                                    agigatorPoint9.X = 526;
                                                    agigatorPoint10.X = 526;
                                                    agigatorPoint11.X = 529;
                                                    agigatorPoint12.X = 534;
                                                    agigatorPoint13.X = 536;
                                                    this.factor_value = 12;
                                                    break;
                                                // Step 12 equals step 2.
                                                case 12:
                                                    agigatorPoint1.X = 536;
                                                    agigatorPoint2.X = 539;
                                                    agigatorPoint3.X = 541;
                                                    agigatorPoint4.X = 541;
                                                    agigatorPoint5.X = 539;
                                                    agigatorPoint6.X = 536;
                                                    agigatorPoint7.X = 534;
                                                    agigatorPoint8.X = 531;
                                                    agigatorPoint9.X = 529;
                                                    agigatorPoint10.X = 529;
                                                    agigatorPoint11.X = 531;
                                                    agigatorPoint12.X = 534;
                                                    agigatorPoint13.X = 536;
                                                    this.factor_value = 13;
                                                    break;
                                                // Step 13 equals step 1 and wraps the counter to 0,
                                                // which gives a cycle of 14 frames.
                                                case 13:
                                                    agigatorPoint1.X = 535;
                                                    agigatorPoint2.X = 537;
                                                    agigatorPoint3.X = 538;
                                                    agigatorPoint4.X = 538;
                                                    agigatorPoint5.X = 537;
                                                    agigatorPoint6.X = 535;
                                                    agigatorPoint7.X = 535;
                                                    agigatorPoint8.X = 533;
                                                    agigatorPoint9.X = 532;
                                                    agigatorPoint10.X = 532;
                                                    agigatorPoint11.X = 533;
                                                    agigatorPoint12.X = 535;
                                                    agigatorPoint13.X = 535;
                                                    this.factor_value = 0;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // When stopped, no case runs and the unmodified rest
                                            // pose is drawn. Parking the counter at 7 makes a
                                            // restart begin with the widest running frame.
                                            this.factor_value = 7;
                                        }

                                        // The local curvePoints array shadows the field of the
                                        // same name. The field is left holding the last scale
                                        // polygon.
                                        Point[] curvePoints = { agigatorPoint1, agigatorPoint2, agigatorPoint3, agigatorPoint4, agigatorPoint5, agigatorPoint6, agigatorPoint7,
                                                                  agigatorPoint8, agigatorPoint9, agigatorPoint10, agigatorPoint11, agigatorPoint12, agigatorPoint13 };
                                        // The curve is drawn after the scale fill, and the
                                        // agitator area (x 504..566, y 310..331) lies inside the
                                        // container outline. The outline fill therefore also
                                        // erases the previous frame's curve before this one is
                                        // drawn.
                                        g.DrawCurve(this.penBlackWidth3, curvePoints, tension1);

                                        //draw the line above agigator
                                        g.DrawLine(this.penBlackWidth3, 535, 295,
                                                                        535, 317);



                                    }

                                    // This part is the secondary scale of dual pipe distribution.


                                    if (this.showPipeCircuitForFeeding)
                                    {
                                        // The partner is drawn only when both pipe options are set
                                        // and the lookup above found a partner scale.
                                        if (this.showPipeCircuitForFeedingDualPipe && secondaryScale != null)
                                        {
                                            // The partner uses its own clip rectangle. The main
                                            // clip set earlier would hide anything at x 640 and
                                            // above.
                                            g.SetClip(this.dualPipeScaleAndAgigatorRectangle);

                                            // A partner MaxInTank of 0 takes the default outline
                                            // below, with no percentage formed.
                                            if (secondaryScale.MaxInTank != 0)
                                            {
                                                // The same integer percentage as the main scale,
                                                // reusing sbScale: truncated kilograms times 100
                                                // divided by MaxInTank.
                                                sbScale = (int)secondaryScale.ActualContentKg * 100 / secondaryScale.MaxInTank;
                                                // draw the scale outline.

                                                if (secondaryScale != null)
                                                {

                                                    // устанавливаем размеры контейнера
                                                    this.point1 = new Point(640, 220);
                                                    // The partner outline is the main outline shifted
                                                    // 165 px right: box 640..760 and tip 680..720 at y
                                                    // 360.
                                                    this.point2 = new Point(760, 220);
                                                    this.point3 = new Point(760, 320);
                                                    this.point4 = new Point(720, 360);
                                                    this.point5 = new Point(680, 360);
                                                    this.point6 = new Point(640, 320);
                                                    this.point7 = new Point(640, 220);

                                                    // curvePoints again holds only the latest outline.
                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                    // Erases the partner's previous level before the new
                                                    // one is drawn.
                                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                    // The partner uses its own MinInTank and AlarmMin,
                                                    // not the main scale's limits.
                                                    if (secondaryScale.ActualContentKg > secondaryScale.MinInTank)
                                                    {
                                                        this.scaleBrush = this.brushRunning;
                                                    }
                                                    else if (secondaryScale.ActualContentKg > secondaryScale.AlarmMin)
                                                    {
                                                        this.scaleBrush = this.brushWarning;
                                                    }
                                                    else
                                                    {
                                                        // At or below AlarmMin, negative contents included.
                                                        this.scaleBrush = this.brushError;
                                                    }

                                                    // The same mapping as the main scale: above 30 % the
                                                    // top moves from y 320 toward 220. For example,
                                                    // sbScale 100 gives y 220.
                                                    if (sbScale > 30)
                                                    {

                                                        if (sbScale > 100)
                                                        {
                                                            // The partner shares the single ScaleAlarm field
                                                            // with the main scale, so whichever is painted last
                                                            // decides the flag for this pass.
                                                            ScaleAlarm = true;
                                                            // Clamped so the partner fill stops at the box top,
                                                            // y 220.
                                                            sbScale = 100;
                                                        }

                                                        // The same height formula as for the main scale.
                                                        // Example: sbScale 65 gives 320 - 50 = y 270.
                                                        this.point1 = new Point(640, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                        this.point2 = new Point(760, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                        this.point3 = new Point(760, 320);
                                                        this.point4 = new Point(720, 360);
                                                        this.point5 = new Point(680, 360);
                                                        this.point6 = new Point(640, 320);
                                                        this.point7 = new Point(640, 320 - (int)(100 * ((sbScale - 30) / 70.0f)));
                                                        // Seven points: the level edge, the right wall, the
                                                        // funnel, the left wall and the closing point.
                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };
                                                    }
                                                    else
                                                    {
                                                        // As for the main scale, the flag is cleared only at
                                                        // 30 % or less.
                                                        ScaleAlarm = false;

                                                        // устанавливаем треугольник
                                                        int i = sbScale * 100 / 30;
                                                        // A negative percentage is forced to 1, which
                                                        // flattens the triangle onto the tip because 40 * 1
                                                        // / 100 is 0.
                                                        if (i < 0)
                                                        {
                                                            i = 1;
                                                        }
                                                        // Example: sbScale 15 gives i 50 and an offset of
                                                        // 20, so the level runs from (660, 340) to (740,
                                                        // 340).
                                                        this.point3 = new Point(720 + 40 * i / 100, 360 - (40 * i / 100));
                                                        this.point4 = new Point(720, 360);
                                                        this.point5 = new Point(680, 360);
                                                        this.point6 = new Point(680 - 40 * i / 100, 360 - (40 * i / 100));
                                                        // point7 repeats point3 to close the triangle.
                                                        this.point7 = new Point(720 + 40 * i / 100, 360 - (40 * i / 100));

                                                        this.curvePoints = new Point[] { point3, point4, point5, point6, point7 };
                                                    }

                                                    // The level is painted over the outline drawn above,
                                                    // in the colour chosen from the partner's limits.
                                                    g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                }
                                            }
                                            else
                                            {

                                                // отрисовка контейнера по умолчанию            
                                                this.point1 = new Point(640, 220);
                                                // Empty partner outline for a MaxInTank of 0.
                                                // ScaleAlarm is not touched on this path.
                                                this.point2 = new Point(760, 220);
                                                this.point3 = new Point(760, 320);
                                                this.point4 = new Point(720, 360);
                                                this.point5 = new Point(680, 360);
                                                this.point6 = new Point(640, 320);
                                                this.point7 = new Point(640, 220);

                                                this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                            }
                                        }
                                    }

                                    // The partner's texts are drawn directly into the bitmap, not
                                    // into labels, so they are repainted every tick over the area
                                    // the fill just covered.
                                    if (this.showPipeCircuitForFeedingDualPipe && this.showPipeCircuitForFeeding)
                                    {
                                        // Without a partner the text area is not repainted at all.
                                        if (secondaryScale != null)
                                        {
                                            // Captions come from coh.getConstText in the current
                                            // user's language, so a language change shows on the
                                            // next tick.
                                            this.dualPipeScaleNoStr = coh.getConstText(CLIENT_LANGUAGE.NO, ClientObjectHolder.Instance.getUser().Language);
                                            // Only the partner's id is shown here, not the main
                                            // scale's.
                                            this.dualPipeScaleNo = secondaryScale.Id.ToString();
                                            // Each text line has a fixed 15 px high box at x 655,
                                            // stacked at y 230, 250 and 270. Longer strings are
                                            // clipped by the rectangle.
                                            Rectangle dualPipeRectangle = new Rectangle(655, 230, 95, 15);
                                            // The scale number and mix number are shown only when
                                            // showMixDesignationAndMixName is set. The content
                                            // line below is always drawn.
                                            if (this.showMixDesignationAndMixName)
                                            {
                                                // The rendering hint is set before each DrawString,
                                                // and the same g is reused for all three lines.
                                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                                                // The caption and number are joined with one space
                                                // and clipped to the 95 x 15 px box.
                                                g.DrawString(this.dualPipeScaleNoStr + " " + this.dualPipeScaleNo, this.dualpipeScaleFont, Brushes.Black, dualPipeRectangle, StringFormat.GenericDefault);
                                            }

                                            // The caption is fetched even when the mix line is
                                            // hidden, and the mix id below is read
                                            // unconditionally.
                                            this.dualPipeMixNoStr = coh.getConstText(CLIENT_LANGUAGE.MIX_NO, ClientObjectHolder.Instance.getUser().Language);
                                            // The mix number is read through ActualContentBatch,
                                            // so a partner scale without a batch object would
                                            // throw here. The inner catch does not cover this
                                            // section, so the outer catch would end the whole
                                            // pass.
                                            this.dualPipeMixNo = secondaryScale.ActualContentBatch.FK_ifMix_ID.ToString();
                                            if (this.showMixDesignationAndMixName)
                                            {
                                                // The mix line's box is 115 px wide, 20 px wider
                                                // than the other two lines.
                                                dualPipeRectangle = new Rectangle(655, 250, 115, 15);
                                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                                                g.DrawString(this.dualPipeMixNoStr + " " + this.dualPipeMixNo, this.dualpipeScaleFont, Brushes.Black, dualPipeRectangle, StringFormat.GenericDefault);
                                            }

                                            // The content line has no option check and is drawn
                                            // whenever a partner exists.
                                            this.dualPipeActual = coh.getConstText(CLIENT_LANGUAGE.ACTUAL_CONTENT, ClientObjectHolder.Instance.getUser().Language);
                                            // The content is rounded to whole kilograms and
                                            // converted to decimal, so it prints without an
                                            // exponent or fraction, for example "1235 kg".
                                            this.dualPipeDualPipeScaleActualContentKg = ((decimal)Math.Round(secondaryScale.ActualContentKg, 0)).ToString() + " " + this.kg;
                                            // Third text line, 40 px below the first.
                                            dualPipeRectangle = new Rectangle(655, 270, 95, 15);

                                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
                                            // Drawn in black with dualpipeScaleFont, whatever
                                            // level colour lies beneath.
                                            g.DrawString(this.dualPipeActual + " " + this.dualPipeDualPipeScaleActualContentKg, this.dualpipeScaleFont, Brushes.Black, dualPipeRectangle, StringFormat.GenericDefault);
                                        }
                                    }

                                    // The rate label is updated in a separate block with the same
                                    // conditions, after the bitmap texts are drawn.
                                    if (this.showPipeCircuitForFeedingDualPipe && this.showPipeCircuitForFeeding)
                                    {
                                        if (secondaryScale != null)
                                        {
                                            // The label may already be disposed while the form
                                            // closes and a timer tick is still running. Writing
                                            // Text then would throw, so it is skipped.
                                            if (!this.lblFeedDistribuationRateDual_value.IsDisposed)
                                            {
                                                // A flow of exactly 0 shows the fixed text "0,0",
                                                // with a comma as decimal separator. Other values
                                                // use the current culture's formatting, rounded to
                                                // one decimal.
                                                if (secondaryScale.FlowActual == 0)
                                                {
                                                    this.lblFeedDistribuationRateDual_value.Text = "0,0 " + this.kgSec;
                                                }
                                                else
                                                {
                                                    // Example: a FlowActual of 1.26 is rounded to 1.3
                                                    // and printed with the current culture's decimal
                                                    // separator, followed by the kgSec text.
                                                    this.lblFeedDistribuationRateDual_value.Text = ((decimal)Math.Round(secondaryScale.FlowActual, 1)).ToString() + " " + this.kgSec;
                                                }
                                            }
                                        }
                                    }

                                    // The partner agitator needs the agitator option and both
                                    // dual-pipe options. Its clip is set again because earlier
                                    // code may have changed it.
                                    if (this.showAgitator && this.showPipeCircuitForFeedingDualPipe && this.showPipeCircuitForFeeding)
                                    {

                                        g.SetClip(this.dualPipeScaleAndAgigatorRectangle);

                                        //draw the curve agigator
                                        float tension1 = 0.5f;
                                        // The partner agitator uses the main agitator's shape
                                        // shifted 165 px right, centred on x 700.
                                        Point agigatorPoint1 = new Point(704, 317);
                                        // Right lobe of the partner agitator, x 704..731.
                                        Point agigatorPoint2 = new Point(719, 310);
                                        Point agigatorPoint3 = new Point(731, 317);
                                        Point agigatorPoint4 = new Point(731, 324);
                                        Point agigatorPoint5 = new Point(719, 331);
                                        Point agigatorPoint6 = new Point(704, 324);
                                        Point agigatorPoint7 = new Point(696, 317);

                                        // Left lobe, x 669..696. point13 below repeats point1 to
                                        // close the curve.
                                        Point agigatorPoint8 = new Point(681, 310);
                                        Point agigatorPoint9 = new Point(669, 317);
                                        Point agigatorPoint10 = new Point(669, 324);
                                        Point agigatorPoint11 = new Point(681, 331);
                                        Point agigatorPoint12 = new Point(696, 324);

                                        Point agigatorPoint13 = new Point(704, 317);

                                        // The partner counter factor_valueDualPipe steps 0 to 13
                                        // on its own, so the two agitators can be out of phase.
                                        if (secondaySwitchMillBoolean)
                                        {
                                            // The same 14-step width sequence as the main
                                            // agitator, centred on x 700 instead of 535.
                                            switch (this.factor_valueDualPipe)
                                            {
                                                // Step 0 collapses every point onto x 700, the
                                                // edge-on blade.
                                                case 0:
                                                    agigatorPoint1.X = 700;
                                                    agigatorPoint2.X = 700;
                                                    agigatorPoint3.X = 700;
                                                    agigatorPoint4.X = 700;
                                                    agigatorPoint5.X = 700;
                                                    agigatorPoint6.X = 700;
                                                    agigatorPoint7.X = 700;
                                                    agigatorPoint8.X = 700;
                                                    agigatorPoint9.X = 700;
                                                    agigatorPoint10.X = 700;
                                                    agigatorPoint11.X = 700;
                                                    agigatorPoint12.X = 700;
                                                    agigatorPoint13.X = 700;
                                                    this.factor_valueDualPipe = 1;
                                                    break;
                                                // Step 1: 697..703.
                                                case 1:
                                                    agigatorPoint1.X = 700;
                                                    agigatorPoint2.X = 702;
                                                    agigatorPoint3.X = 703;
                                                    agigatorPoint4.X = 703;
                                                    agigatorPoint5.X = 702;
                                                    agigatorPoint6.X = 700;
                                                    agigatorPoint7.X = 700;
                                                    agigatorPoint8.X = 698;
                                                    agigatorPoint9.X = 697;
                                                    agigatorPoint10.X = 697;
                                                    agigatorPoint11.X = 698;
                                                    agigatorPoint12.X = 700;
                                                    agigatorPoint13.X = 700;
                                                    this.factor_valueDualPipe = 2;
                                                    break;
                                                // Step 2: 694..706.
                                                case 2:
                                                    agigatorPoint1.X = 701;
                                                    agigatorPoint2.X = 704;
                                                    agigatorPoint3.X = 706;
                                                    agigatorPoint4.X = 706;
                                                    agigatorPoint5.X = 704;
                                                    agigatorPoint6.X = 701;
                                                    agigatorPoint7.X = 699;
                                                    agigatorPoint8.X = 696;
                                                    agigatorPoint9.X = 694;
                                                    agigatorPoint10.X = 694;
                                                    agigatorPoint11.X = 696;
                                                    agigatorPoint12.X = 699;
                                                    agigatorPoint13.X = 701;
                                                    this.factor_valueDualPipe = 3;
                                                    break;
                                                // Step 3: 691..709.
                                                case 3:
                                                    agigatorPoint1.X = 701;
                                                    agigatorPoint2.X = 706;
                                                    agigatorPoint3.X = 709;
                                                    agigatorPoint4.X = 709;
                                                    agigatorPoint5.X = 706;
                                                    agigatorPoint6.X = 701;
                                                    agigatorPoint7.X = 699;
                                                    agigatorPoint8.X = 694;
                                                    agigatorPoint9.X = 691;
                                                    agigatorPoint10.X = 691;
                                                    agigatorPoint11.X = 694;
                                                    agigatorPoint12.X = 699;
                                                    agigatorPoint13.X = 701;
                                                    this.factor_valueDualPipe = 4;
                                                    break;
                                                // Step 4: 687..713.
                                                case 4:
                                                    agigatorPoint1.X = 702;
                                                    agigatorPoint2.X = 708;
                                                    agigatorPoint3.X = 713;
                                                    agigatorPoint4.X = 713;
                                                    agigatorPoint5.X = 708;
                                                    agigatorPoint6.X = 702;
                                                    agigatorPoint7.X = 698;
                                                    agigatorPoint8.X = 692;
                                                    agigatorPoint9.X = 687;
                                                    agigatorPoint10.X = 687;
                                                    agigatorPoint11.X = 692;
                                                    agigatorPoint12.X = 698;
                                                    agigatorPoint13.X = 702;
                                                    this.factor_valueDualPipe = 5;
                                                    break;
                                                // Step 5: 684..716.
                                                case 5:
                                                    agigatorPoint1.X = 702;
                                                    agigatorPoint2.X = 710;
                                                    agigatorPoint3.X = 716;
                                                    agigatorPoint4.X = 716;
                                                    agigatorPoint5.X = 710;
                                                    agigatorPoint6.X = 702;
                                                    agigatorPoint7.X = 698;
                                                    agigatorPoint8.X = 690;
                                                    agigatorPoint9.X = 684;
                                                    agigatorPoint10.X = 684;
                                                    agigatorPoint11.X = 690;
                                                    agigatorPoint12.X = 698;
                                                    agigatorPoint13.X = 702;
                                                    this.factor_valueDualPipe = 6;
                                                    break;
                                                // Step 6: 681..719.
                                                case 6:
                                                    agigatorPoint1.X = 703;
                                                    agigatorPoint2.X = 712;
                                                    agigatorPoint3.X = 719;
                                                    agigatorPoint4.X = 719;
                                                    agigatorPoint5.X = 712;
                                                    agigatorPoint6.X = 703;
                                                    agigatorPoint7.X = 697;
                                                    agigatorPoint8.X = 688;
                                                    agigatorPoint9.X = 681;
                                                    agigatorPoint10.X = 681;
                                                    agigatorPoint11.X = 688;
                                                    agigatorPoint12.X = 697;
                                                    agigatorPoint13.X = 703;
                                                    this.factor_valueDualPipe = 7;
                                                    break;
                                                // Step 7, the widest frame: 678..722.
                                                case 7:
                                                    agigatorPoint1.X = 703;
                                                    agigatorPoint2.X = 713;
                                                    agigatorPoint3.X = 722;
                                                    agigatorPoint4.X = 722;
                                                    agigatorPoint5.X = 713;
                                                    agigatorPoint6.X = 703;
                                                    agigatorPoint7.X = 697;
                                                    agigatorPoint8.X = 687;
                                                    agigatorPoint9.X = 678;
                                                    agigatorPoint10.X = 678;
                                                    agigatorPoint11.X = 687;
                                                    agigatorPoint12.X = 697;
                                                    agigatorPoint13.X = 703;
                                                    this.factor_valueDualPipe = 8;
                                                    break;
                                                // Step 8 repeats step 6.
                                                case 8:
                                                    agigatorPoint1.X = 703;
                                                    agigatorPoint2.X = 712;
                                                    agigatorPoint3.X = 719;
                                                    agigatorPoint4.X = 719;
                                                    agigatorPoint5.X = 712;
                                                    agigatorPoint6.X = 703;
                                                    agigatorPoint7.X = 697;
                                                    agigatorPoint8.X = 688;
                                                    agigatorPoint9.X = 681;
                                                    agigatorPoint10.X = 681;
                                                    agigatorPoint11.X = 688;
                                                    agigatorPoint12.X = 697;
                                                    agigatorPoint13.X = 703;
                                                    this.factor_valueDualPipe = 9;
                                                    break;
                                                // Step 9 repeats step 5.
                                                case 9:
                                                    agigatorPoint1.X = 702;
                                                    agigatorPoint2.X = 710;
                                                    agigatorPoint3.X = 716;
                                                    agigatorPoint4.X = 716;
                                                    agigatorPoint5.X = 710;
                                                    agigatorPoint6.X = 702;
                                                    agigatorPoint7.X = 698;
                                                    agigatorPoint8.X = 690;
                                                    agigatorPoint9.X = 684;
                                                    agigatorPoint10.X = 684;
                                                    agigatorPoint11.X = 690;
                                                    agigatorPoint12.X = 698;
                                                    agigatorPoint13.X = 702;
                                                    this.factor_valueDualPipe = 10;
                                                    break;
                                                // Step 10 repeats step 4.
                                                case 10:
                                                    agigatorPoint1.X = 702;
                                                    agigatorPoint2.X = 708;
                                                    agigatorPoint3.X = 713;
                                                    agigatorPoint4.X = 713;
                                                    agigatorPoint5.X = 708;
                                                    agigatorPoint6.X = 702;
                                                    agigatorPoint7.X = 698;
                                                    agigatorPoint8.X = 692;
                                                    agigatorPoint9.X = 687;
                                                    agigatorPoint10.X = 687;
                                                    agigatorPoint11.X = 692;
                                                    agigatorPoint12.X = 698;
                                                    agigatorPoint13.X = 702;
                                                    this.factor_valueDualPipe = 11;
                                                    break;
                                                // Step 11 repeats step 3.
                                                case 11:
                                                    agigatorPoint1.X = 701;
                                                    agigatorPoint2.X = 706;
                                                    agigatorPoint3.X = 709;
                                                    agigatorPoint4.X = 709;
                                                    agigatorPoint5.X = 706;
                                                    agigatorPoint6.X = 701;
                                                    agigatorPoint7.X = 699;
                                                    agigatorPoint8.X = 694;
                                                    agigatorPoint9.X = 691;
                                                    agigatorPoint10.X = 691;
                                                    agigatorPoint11.X = 694;
                                                    agigatorPoint12.X = 699;
                                                    agigatorPoint13.X = 701;
                                                    this.factor_valueDualPipe = 12;
                                                    break;
                                                // Step 12 repeats step 2.
                                                case 12:
                                                    agigatorPoint1.X = 701;
                                                    agigatorPoint2.X = 704;
                                                    agigatorPoint3.X = 706;
                                                    agigatorPoint4.X = 706;
                                                    agigatorPoint5.X = 704;
                                                    agigatorPoint6.X = 701;
                                                    agigatorPoint7.X = 699;
                                                    agigatorPoint8.X = 696;
                                                    agigatorPoint9.X = 694;
                                                    agigatorPoint10.X = 694;
                                                    agigatorPoint11.X = 696;
                                                    agigatorPoint12.X = 699;
                                                    agigatorPoint13.X = 701;
                                                    this.factor_valueDualPipe = 13;
                                                    break;
                                                // Step 13 repeats step 1.
                                                case 13:
                                                    agigatorPoint1.X = 700;
                                                    agigatorPoint2.X = 702;
                                                    agigatorPoint3.X = 703;
                                                    agigatorPoint4.X = 703;
                                                    agigatorPoint5.X = 702;
                                                    agigatorPoint6.X = 700;
                                                    agigatorPoint7.X = 700;
                                                    agigatorPoint8.X = 698;
                                                    agigatorPoint9.X = 697;
                                                    agigatorPoint10.X = 697;
                                                    agigatorPoint11.X = 698;
                                                    agigatorPoint12.X = 700;
                                                    agigatorPoint13.X = 700;
                                                    // Wraps to 0, so the following pass starts the cycle
                                                    // again.
                                                    this.factor_valueDualPipe = 0;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // A stopped partner agitator parks its counter at 0
                                            // (edge-on frame), while the main agitator parks at 7.
                                            this.factor_valueDualPipe = 0;
                                        }

                                        // A separate local name keeps this array apart from the
                                        // curvePoints field.
                                        Point[] curvePointsDualPipe = { agigatorPoint1, agigatorPoint2, agigatorPoint3, agigatorPoint4, agigatorPoint5, agigatorPoint6,
                                                              agigatorPoint7, agigatorPoint8, agigatorPoint9, agigatorPoint10, agigatorPoint11, agigatorPoint12, agigatorPoint13 };
                                        // Drawn after the partner fill, which covers this area and
                                        // so erases the previous frame of this curve.
                                        g.DrawCurve(this.penBlackWidth3, curvePointsDualPipe, tension1);
                                        
                                        //draw the line above agigator
                                        g.DrawLine(this.penBlackWidth3, 700, 295,
                                                                        700, 317);


                                    }

                                    // The clip is removed here, so the tanks and bins at the top
                                    // and the left can be drawn anywhere in the bitmap.
                                    g.ResetClip();

                                    // The intake tank outline (x 45..130, y 20..115) is drawn
                                    // empty here. The container switch below fills it only when
                                    // the current operation targets it.
                                    if (this.showIntaketank)
                                    {

                                        // draw the scale outline.

                                        // устанавливаем размеры контейнера
                                        this.point1 = new Point(45, 20);
                                        // Intake tank: box 45..130 by 20..90 and a funnel down to
                                        // the tip 70..105 at y 115.
                                        this.point2 = new Point(130, 20);
                                        this.point3 = new Point(130, 90);
                                        this.point4 = new Point(105, 115);
                                        this.point5 = new Point(70, 115);
                                        this.point6 = new Point(45, 90);
                                        this.point7 = new Point(45, 20);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        // With showIntaketank set, this outline erases the last
                                        // tick's intake level before the container switch decides
                                        // whether to fill it again.
                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                    }

                                    // The satellite tank outline (x 45..130, y 400..495) is drawn
                                    // empty here, in the same way as the intake tank.
                                    if (this.showSatellittank)
                                    {
                                        // draw the scale outline.

                                        // устанавливаем размеры контейнера
                                        this.point1 = new Point(45, 400);
                                        // Satellite tank: the intake shape moved down 380 px, box
                                        // 45..130 by 400..470 with its tip at y 495.
                                        this.point2 = new Point(130, 400);
                                        this.point3 = new Point(130, 470);
                                        this.point4 = new Point(105, 495);
                                        this.point5 = new Point(70, 495);
                                        this.point6 = new Point(45, 470);
                                        this.point7 = new Point(45, 400);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        // Erases the last satellite level. Only the SATELLITE case
                                        // fills it again.
                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                    }


                                    // The alternative bin is shown only together with the primary
                                    // bin. Its inactive pipe runs from the scale top (535, 220) up
                                    // to y 150, across to x 590 and down to the bin tip at y 120.
                                    if (this.showPrimaryComp && this.showAlternativeComp)
                                    {

                                        // Alternative bin: a 36 px wide body 572..608 from y 20 to
                                        // 100 and a tip at (590, 120). point6 repeats point1 to
                                        // close it.
                                        this.point1 = new Point(572, 20);
                                        this.point2 = new Point(608, 20);
                                        this.point3 = new Point(608, 100);
                                        this.point4 = new Point(590, 120);
                                        this.point5 = new Point(572, 100);
                                        this.point6 = new Point(572, 20);


                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };


                                        // Erases the previous alternative bin level.
                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                        g.DrawLine(this.penBlackWidth2, 535, 220,
                                                                        535, 150);
                                        g.DrawLine(this.penBlackWidth2, 535, 220,
                                                                        535, 150);
                                        // Horizontal run at y 150 from the riser over to x 590.
                                        g.DrawLine(this.penBlackWidth2, 535, 150,
                                                                        590, 150);
                                        // Drop from the run to the bin tip at y 120.
                                        g.DrawLine(this.penBlackWidth2, 590, 150,
                                                                        590, 120);

                                    }

                                    // The primary bin (x 462..498) and its inactive pipe to x 480
                                    // are drawn whenever the primary component is shown. The
                                    // active container type below redraws one pipe in the active
                                    // colour.
                                    if (this.showPrimaryComp)
                                    {

                                        // Primary bin: the alternative bin shape moved 110 px
                                        // left, with its tip at (480, 120).
                                        this.point1 = new Point(462, 20);
                                        this.point2 = new Point(498, 20);
                                        this.point3 = new Point(498, 100);
                                        this.point4 = new Point(480, 120);
                                        this.point5 = new Point(462, 100);
                                        this.point6 = new Point(462, 20);


                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };


                                        // Erases the previous primary bin level.
                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                        // Run at y 150 from the riser leftwards to x 480.
                                        g.DrawLine(this.penBlackWidth2, 535, 150,
                                                                        480, 150);
                                        // Drop to the primary bin tip.
                                        g.DrawLine(this.penBlackWidth2, 480, 150,
                                                                        480, 120);
                                        g.DrawLine(this.penBlackWidth2, 535, 220,
                                                                        535, 150);
                                        g.DrawLine(this.penBlackWidth2, 535, 220,
                                                                        535, 150);
                                    }

                                    // This percentage is recalculated inside each container case.
                                    // The cast binds to actualStock alone, so kilograms are
                                    // truncated and maxLimit is truncated separately.
                                    if (maxLimit != 0)
                                    {
                                        // Example: actualStock 450.7 and maxLimit 600.9 give 450 *
                                        // 100 / 600 = 75.
                                        sbScale = (int)actualStock * 100 / (int)maxLimit;
                                    }

                                    // Only one container type is active per operation. Each case
                                    // blanks the labels of the other containers, so stale values
                                    // from an earlier operation disappear.
                                    switch (containerType)
                                    {
                                        // The horizontal intake tank is drawn as the alternative
                                        // bin and shown only when both the primary and the
                                        // alternative components are enabled. Otherwise nothing,
                                        // including the labels, is updated for it.
                                        case CONTAINERTYPE.HORISONTAL_INTAKE_TANK:
                                            // Both component flags must be set; otherwise this
                                            // case updates nothing, labels included.
                                            if (this.showPrimaryComp && this.showAlternativeComp)
                                            {
                                                // Blank the intake, satellite and primary labels, so
                                                // only the alternative labels carry values.
                                                this.lblIntakeTankPCID_value.Text = "";
                                                this.lblIntaketank_ScaleNo_value.Text = "";
                                                this.lblIntaketankActual_value.Text = "";
                                                this.lblSatTankPCID_value.Text = "";
                                                this.lblSatellittank_ScaleNo_value.Text = "";
                                                this.lblSatellittankActual_value.Text = "";
                                                this.lblPrimaryStock_value.Text = "";
                                                this.lblPrimaryNo_value.Text = "";
                                                this.lblPrimarySetpoint_value.Text = "";
                                                this.lblPrimaryActual_value.Text = "";
                                                // The pipe from the scale to the alternative bin is
                                                // redrawn in the active colour over the inactive
                                                // pipe drawn above.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 220,
                                                                        535, 150);
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 220,
                                                                        535, 150);
                                                // Active run at y 150 over to x 590.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 150,
                                                                        590, 150);
                                                // Active drop to the alternative bin tip.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 590, 150,
                                                                        590, 120);

                                                // Stock is rounded to whole kilograms. The number,
                                                // setpoint and silo actual values are printed as
                                                // they arrive.
                                                this.lblAlternativeStock_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                                // The number, setpoint and silo actual are printed
                                                // without rounding or unit.
                                                this.lblAlternativeNo_value.Text = actualContainerNo.ToString();
                                                this.lblAlternativeSetpoint_value.Text = actualSetPoint.ToString();
                                                this.lblAlternativeActual_value.Text = actualSiloActual.ToString();

                                                // With maxLimit 0 the default outline below is shown
                                                // instead of a level.
                                                if (maxLimit != 0)
                                                {
                                                    // Here the division is done in double and then
                                                    // truncated. For example, 450 kg of 600 kg gives 75.
                                                    sbScale = (int)(actualStock * 100 / maxLimit);

                                                    // устанавливаем размеры контейнера
                                                    this.point1 = new Point(572, 20);
                                                    // Outline points for the erase pass, the same as for
                                                    // the static bin drawn above.
                                                    this.point2 = new Point(608, 20);
                                                    this.point3 = new Point(608, 100);
                                                    this.point4 = new Point(590, 120);
                                                    this.point5 = new Point(572, 100);
                                                    this.point6 = new Point(572, 20);

                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                                    // Paints the empty bin again so the fill below
                                                    // starts from a clean body.
                                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                    // The same colour ladder as the scale, but with the
                                                    // operation message limits: above minLimit is
                                                    // running, above alarmLimit is warning, otherwise
                                                    // error.
                                                    if (actualStock > minLimit)
                                                    {
                                                        // Example with minLimit 200 and alarmLimit 100: 250
                                                        // kg is painted running.
                                                        this.scaleBrush = this.brushRunning;
                                                    }
                                                    else if (actualStock > alarmLimit)
                                                    {
                                                        // With the same limits, 150 kg is a warning.
                                                        this.scaleBrush = this.brushWarning;
                                                    }
                                                    else
                                                    {
                                                        // With the same limits, 100 kg or less is an error.
                                                        this.scaleBrush = this.brushError;
                                                    }

                                                    // Above 30 % the body rises; at 30 % or less only
                                                    // the tip triangle is filled.
                                                    if (sbScale > 30)
                                                    {
                                                        if (sbScale > 100)
                                                        {
                                                            // An overfilled bin raises the shared alarm flag.
                                                            ScaleAlarm = true;
                                                            // Clamped so the top lands exactly on y 20.
                                                            sbScale = 100;
                                                        }

                                                        // The bins have an 80 px body. Above 30 %, the top
                                                        // moves up from y 100. For example, sbScale 65 gives
                                                        // 80 * 35 / 70 = 40, so the top is at y 60. i3 and
                                                        // i4 are always equal.
                                                        float i3 = (80 * ((sbScale - 30) / 70.0f));
                                                        float i4 = (80 * ((sbScale - 30) / 70.0f));
                                                        // Example: sbScale 50 gives 80 * 20 / 70 = 22.86,
                                                        // truncated to 22, so the top is at y 78.
                                                        this.point1 = new Point(572, 100 - (int)i3);
                                                        this.point2 = new Point(608, 100 - (int)i4);
                                                        // The right wall, the tip and the left body corner
                                                        // stay fixed.
                                                        this.point3 = new Point(608, 100);
                                                        this.point4 = new Point(590, 120);
                                                        this.point5 = new Point(572, 100);
                                                        this.point6 = new Point(572, 20);
                                                        // point7 takes the fill height to close the left
                                                        // side.
                                                        this.point7 = new Point(572, 100 - (int)i3);
                                                        // The top is clamped to the bin's upper edge at y
                                                        // 20, which sbScale 100 reaches: 100 - 80 = 20.
                                                        if (point1.Y < 20 || point2.Y < 20)
                                                        {
                                                            // The clamped points replace the level edge with the
                                                            // bin's top edge.
                                                            this.point1 = new Point(572, 20);
                                                            this.point2 = new Point(608, 20);
                                                            this.point7 = new Point(572, 20);
                                                        }
                                                        // The polygon closes through point7, which sits at
                                                        // the fill height. point6 is not used in this path.
                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point7 };
                                                    }
                                                    else
                                                    {
                                                        // Cleared for any bin level of 30 % or less.
                                                        ScaleAlarm = false;

                                                        // устанавливаем треугольник
                                                        int i = sbScale * 100 / 30;
                                                        if (i < 0)
                                                        {
                                                            i = 1;
                                                        }
                                                        // The tip triangle is fixed at (608, 100), (590,
                                                        // 120) and (572, 100), so every level from 0 to 30 %
                                                        // looks the same.
                                                        this.point3 = new Point(608, 100);
                                                        this.point4 = new Point(590, 120);
                                                        this.point5 = new Point(572, 100);
                                                        this.point6 = new Point(608, 100);

                                                        // Four points, point6 repeating point3 to close the
                                                        // triangle.
                                                        this.curvePoints = new Point[] { point3, point4, point5, point6 };
                                                    }

                                                    // Painted in the ladder colour over the erased bin.
                                                    g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                }
                                                else
                                                {
                                                    // drawing the default container            
                                                    this.point1 = new Point(572, 20);
                                                    // Empty bin when maxLimit is 0. ScaleAlarm and
                                                    // scaleBrush keep their previous values.
                                                    this.point2 = new Point(608, 20);
                                                    this.point3 = new Point(608, 100);
                                                    this.point4 = new Point(590, 120);
                                                    this.point5 = new Point(572, 100);
                                                    this.point6 = new Point(572, 20);

                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                                }
                                            }
                                            break;

                                        // The primary intake bin mirrors the alternative bin 110
                                        // px to the left and is updated whenever the primary
                                        // component is shown.
                                        case CONTAINERTYPE.PRIMARY_INTAKE_BIN:
                                            // Only showPrimaryComp is needed here, unlike the
                                            // alternative bin, which also needs
                                            // showAlternativeComp.
                                            if (this.showPrimaryComp)
                                            {
                                                // Blank the intake, satellite and alternative
                                                // labels, so only the primary labels carry values.
                                                this.lblIntakeTankPCID_value.Text = "";
                                                this.lblIntaketank_ScaleNo_value.Text = "";
                                                this.lblIntaketankActual_value.Text = "";
                                                this.lblSatTankPCID_value.Text = "";
                                                this.lblSatellittank_ScaleNo_value.Text = "";
                                                this.lblSatellittankActual_value.Text = "";
                                                this.lblAlternativeStock_value.Text = "";
                                                this.lblAlternativeNo_value.Text = "";
                                                this.lblAlternativeSetpoint_value.Text = "";
                                                this.lblAlternativeActual_value.Text = "";
                                                // These redraw the pipe from the scale to the
                                                // primary bin tip at (480, 120) in the active
                                                // colour.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 220,
                                                                        535, 150);
                                                // Active run at y 150 leftwards to x 480.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 150,
                                                                        480, 150);
                                                // Active drop to the primary bin tip at y 120.
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 480, 150,
                                                                        480, 120);
                                                g.DrawLine(this.penPlantEquipmentActiveWidth2, 535, 220,
                                                                        535, 150);



                                                // Rounded half to even, so 450.5 kg shows as 450,
                                                // followed by the kg text.
                                                this.lblPrimaryStock_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                                // The number, setpoint and silo actual are printed
                                                // without rounding or unit.
                                                this.lblPrimaryNo_value.Text = actualContainerNo.ToString();
                                                this.lblPrimarySetpoint_value.Text = actualSetPoint.ToString();
                                                this.lblPrimaryActual_value.Text = actualSiloActual.ToString();

                                                // maxLimit 0 shows the empty primary bin below.
                                                if (maxLimit != 0)
                                                {
                                                    // The bin percentage is computed in double and then
                                                    // truncated to int, as for the alternative bin.
                                                    sbScale = (int)(actualStock * 100 / maxLimit);

                                                    // выставляешь размеры контейнера.
                                                    this.point1 = new Point(462, 20);
                                                    // Outline of the primary bin, painted again to erase
                                                    // the previous level.
                                                    this.point2 = new Point(498, 20);
                                                    this.point3 = new Point(498, 100);
                                                    this.point4 = new Point(480, 120);
                                                    this.point5 = new Point(462, 100);
                                                    this.point6 = new Point(462, 20);

                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                    // The same ladder: above minLimit running, above
                                                    // alarmLimit warning, otherwise error.
                                                    if (actualStock > minLimit)
                                                    {
                                                        this.scaleBrush = this.brushRunning;
                                                    }
                                                    else if (actualStock > alarmLimit)
                                                    {
                                                        this.scaleBrush = this.brushWarning;
                                                    }
                                                    else
                                                    {
                                                        this.scaleBrush = this.brushError;
                                                    }

                                                    // Above 30 % the body rises; otherwise only the tip
                                                    // triangle is filled.
                                                    if (sbScale > 30)
                                                    {
                                                        if (sbScale > 100)
                                                        {
                                                            ScaleAlarm = true;
                                                            // Clamped to 100, which puts the top exactly at y
                                                            // 20.
                                                            sbScale = 100;
                                                        }

                                                        // The same 80 px body mapping as the alternative
                                                        // bin, with the top clamped at y 20.
                                                        float i3 = (80 * ((sbScale - 30) / 70.0f));
                                                        float i4 = (80 * ((sbScale - 30) / 70.0f));
                                                        // Example: sbScale 100 gives i3 80 and a top at y
                                                        // 20; sbScale 40 gives 80 * 10 / 70 = 11.43, so y
                                                        // 89.
                                                        this.point1 = new Point(462, 100 - (int)i3);
                                                        this.point2 = new Point(498, 100 - (int)i4);
                                                        this.point3 = new Point(498, 100);
                                                        this.point4 = new Point(480, 120);
                                                        this.point5 = new Point(462, 100);
                                                        this.point6 = new Point(462, 20);
                                                        this.point7 = new Point(462, 100 - (int)i3);
                                                        // Clamp to the top edge of the primary bin.
                                                        if (point1.Y < 20 || point2.Y < 20)
                                                        {
                                                            this.point1 = new Point(462, 20);
                                                            this.point2 = new Point(498, 20);
                                                            this.point7 = new Point(462, 20);
                                                        }
                                                        // Six points: the level edge, the right wall, the
                                                        // tip, the left body corner and the closing point.
                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point7 };
                                                    }
                                                    else
                                                    {
                                                        // Cleared for any level of 30 % or less.
                                                        ScaleAlarm = false;

                                                        // устанавливаем треугольник
                                                        int i = sbScale * 100 / 30;
                                                        if (i < 0)
                                                        {
                                                            i = 1;
                                                        }
                                                        // Fixed tip triangle (498, 100), (480, 120), (462,
                                                        // 100) for any level up to 30 %.
                                                        this.point3 = new Point(498, 100);
                                                        this.point4 = new Point(480, 120);
                                                        this.point5 = new Point(462, 100);
                                                        this.point6 = new Point(498, 100);

                                                        // In the low-fill path this polygon closes through
                                                        // point6, which repeats point3 at the tip triangle.
                                                        this.curvePoints = new Point[] { point3, point4, point5, point6 };
                                                    }

                                                    // Painted over the erased primary bin.
                                                    g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                }
                                                else
                                                {
                                                    // drawing the default container            
                                                    this.point1 = new Point(462, 20);
                                                    // Empty primary bin for maxLimit 0.
                                                    this.point2 = new Point(498, 20);
                                                    this.point3 = new Point(498, 100);
                                                    this.point4 = new Point(480, 120);
                                                    this.point5 = new Point(462, 100);
                                                    this.point6 = new Point(462, 20);

                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                                }
                                            }
                                            break;

                                        // The satellite tank labels are filled in every time this
                                        // container type is active, even when the tank itself is
                                        // hidden. Only the drawing depends on showSatellittank.
                                        case CONTAINERTYPE.SATELLITE:
                                            {
                                                // Blank the intake, primary and alternative labels,
                                                // so only the satellite labels carry values.
                                                this.lblIntakeTankPCID_value.Text = "";
                                                this.lblIntaketank_ScaleNo_value.Text = "";
                                                this.lblIntaketankActual_value.Text = "";
                                                this.lblPrimaryStock_value.Text = "";
                                                this.lblPrimaryNo_value.Text = "";
                                                this.lblPrimarySetpoint_value.Text = "";
                                                this.lblPrimaryActual_value.Text = "";
                                                this.lblAlternativeStock_value.Text = "";
                                                this.lblAlternativeNo_value.Text = "";
                                                this.lblAlternativeSetpoint_value.Text = "";
                                                this.lblAlternativeActual_value.Text = "";
                                                // Rounded half to even, followed by the kg text.
                                                this.lblSatellittankActual_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                                // Pcid and the container number are printed as plain
                                                // integers.
                                                this.lblSatTankPCID_value.Text = actualPCID.ToString();
                                                this.lblSatellittank_ScaleNo_value.Text = actualContainerNo.ToString();


                                                // Drawing needs showSatellittank, while the labels
                                                // above were set regardless of it.
                                                if (this.showSatellittank)
                                                {
                                                    // A maxLimit of 0 shows the empty outline and leaves
                                                    // the previous colour state untouched.
                                                    if (maxLimit != 0)
                                                    {
                                                        // Example: 350 kg of 500 kg gives 70.
                                                        sbScale = (int)(actualStock * 100 / maxLimit);

                                                        // установливает размещение контейнера.
                                                        this.point1 = new Point(45, 400);
                                                        // Outline painted again to erase the last satellite
                                                        // level.
                                                        this.point2 = new Point(130, 400);
                                                        this.point3 = new Point(130, 470);
                                                        this.point4 = new Point(105, 495);
                                                        this.point5 = new Point(70, 495);
                                                        this.point6 = new Point(45, 470);
                                                        this.point7 = new Point(45, 400);

                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                        // The ladder uses the operation message's limits,
                                                        // not the scale's.
                                                        if (actualStock > minLimit)
                                                        {
                                                            this.scaleBrush = this.brushRunning;
                                                        }
                                                        else if (actualStock > alarmLimit)
                                                        {
                                                            this.scaleBrush = this.brushWarning;
                                                        }
                                                        else
                                                        {
                                                            this.scaleBrush = this.brushError;
                                                        }

                                                        // Above 30 % the box part rises from y 470.
                                                        if (sbScale > 30)
                                                        {
                                                            if (sbScale > 100)
                                                            {
                                                                ScaleAlarm = true;
                                                                // Clamped to 100, which puts the top exactly at y
                                                                // 400.
                                                                sbScale = 100;
                                                            }

                                                            // The satellite body is 70 px high (y 400..470).
                                                            // Above 30 %, the top is computed upward from y 470,
                                                            // and any value above 400 is clamped back to 400.
                                                            float i3 = (70 * ((sbScale - 30) / 70.0f));
                                                            // Example: sbScale 65 gives 70 * 35 / 70 = 35, so
                                                            // the top is at y 435.
                                                            this.point1 = new Point(45, 470 - (int)i3);
                                                            float i4 = (70 * ((sbScale - 30) / 70.0f));
                                                            this.point2 = new Point(130, 470 - (int)i4);
                                                            this.point3 = new Point(130, 470);
                                                            this.point4 = new Point(105, 495);
                                                            this.point5 = new Point(70, 495);
                                                            this.point6 = new Point(45, 470);
                                                            // point7 closes the left side at the fill height.
                                                            this.point7 = new Point(45, 470 - (int)i3);
                                                            // Clamp to the tank's top edge at y 400.
                                                            if (point1.Y < 400 || point2.Y < 400)
                                                            {
                                                                this.point1 = new Point(45, 400);
                                                                this.point2 = new Point(130, 400);
                                                                this.point7 = new Point(45, 400);
                                                            }

                                                            // Seven points: the level edge, the right wall, the
                                                            // funnel, the left wall and the closing point.
                                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };
                                                        }
                                                        else
                                                        {
                                                            // Cleared for any level of 30 % or less.
                                                            ScaleAlarm = false;

                                                            // Up to 30 %, the fixed funnel part from y 470 to
                                                            // 495 is drawn regardless of the exact level. i is
                                                            // computed but not used.
                                                            int i = sbScale * 100 / 30;
                                                            if (i < 0)
                                                            {
                                                                i = 1;
                                                            }
                                                            // The funnel runs from (130, 470) down to the tip
                                                            // 70..105 at y 495 and back; point7 repeats point3
                                                            // to close it.
                                                            this.point3 = new Point(130, 470);
                                                            this.point4 = new Point(105, 495);
                                                            this.point5 = new Point(70, 495);
                                                            this.point6 = new Point(45, 470);
                                                            this.point7 = new Point(130, 470);

                                                            this.curvePoints = new Point[] { point3, point4, point5, point6, point7 };
                                                        }

                                                        // Painted in the ladder colour over the erased tank.
                                                        g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                    }
                                                    else
                                                    {
                                                        // drawing the default container            
                                                        this.point1 = new Point(45, 400);
                                                        // Empty satellite outline for maxLimit 0.
                                                        this.point2 = new Point(130, 400);
                                                        this.point3 = new Point(130, 470);
                                                        this.point4 = new Point(105, 495);
                                                        this.point5 = new Point(70, 495);
                                                        this.point6 = new Point(45, 470);
                                                        this.point7 = new Point(45, 400);

                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                    }
                                                }
                                                break;
                                            }

                                        // The intake tank updates its labels and drawing only when
                                        // showIntaketank is set. Otherwise the other containers'
                                        // labels are left as they were.
                                        case CONTAINERTYPE.INTAKE_TANK:
                                            {
                                                // All label updates and drawing for the intake tank
                                                // depend on this flag.
                                                if (this.showIntaketank)
                                                {

                                                    // Blank the satellite, primary and alternative
                                                    // labels, so only the intake labels carry values.
                                                    this.lblSatTankPCID_value.Text = "";
                                                    this.lblSatellittank_ScaleNo_value.Text = "";
                                                    this.lblSatellittankActual_value.Text = "";
                                                    this.lblPrimaryStock_value.Text = "";
                                                    this.lblPrimaryNo_value.Text = "";
                                                    this.lblPrimarySetpoint_value.Text = "";
                                                    this.lblPrimaryActual_value.Text = "";
                                                    this.lblAlternativeStock_value.Text = "";
                                                    this.lblAlternativeNo_value.Text = "";
                                                    this.lblAlternativeSetpoint_value.Text = "";
                                                    this.lblAlternativeActual_value.Text = "";
                                                    // Rounded half to even, followed by the kg text.
                                                    this.lblIntaketankActual_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                                    // Pcid and the container number are printed as plain
                                                    // integers.
                                                    this.lblIntakeTankPCID_value.Text = actualPCID.ToString();
                                                    this.lblIntaketank_ScaleNo_value.Text = actualContainerNo.ToString();


                                                    // maxLimit 0 shows the empty intake tank below.
                                                    if (maxLimit != 0)
                                                    {
                                                        // Example: 420 kg of 600 kg gives 70.
                                                        sbScale = (int)(actualStock * 100 / maxLimit);

                                                        // выставляет размеры контейнера
                                                        this.point1 = new Point(45, 20);
                                                        // Outline painted again to erase the last intake
                                                        // level.
                                                        this.point2 = new Point(130, 20);
                                                        this.point3 = new Point(130, 90);
                                                        this.point4 = new Point(105, 115);
                                                        this.point5 = new Point(70, 115);
                                                        this.point6 = new Point(45, 90);
                                                        this.point7 = new Point(45, 20);

                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                                        // The ladder uses the operation message's limits.
                                                        if (actualStock > minLimit)
                                                        {
                                                            this.scaleBrush = this.brushRunning;
                                                        }
                                                        else if (actualStock > alarmLimit)
                                                        {
                                                            this.scaleBrush = this.brushWarning;
                                                        }
                                                        else
                                                        {
                                                            this.scaleBrush = this.brushError;
                                                        }

                                                        // Above 30 % the box part rises from y 90.
                                                        if (sbScale > 30)
                                                        {
                                                            if (sbScale > 100)
                                                            {
                                                                ScaleAlarm = true;
                                                                // Clamped to 100, so the top lands on y 20.
                                                                sbScale = 100;
                                                            }

                                                            // The intake body spans y 20..90 with the fill
                                                            // measured from y 90. For example, sbScale 65 gives
                                                            // 70 * 35 / 70 = 35, so the top is at y 55. At 100
                                                            // it reaches y 20.
                                                            float i3 = (70 * ((sbScale - 30) / 70.0f));
                                                            // Example: sbScale 50 gives 70 * 20 / 70 = 20, so
                                                            // the top is at y 70.
                                                            this.point1 = new Point(45, 90 - (int)i3);
                                                            float i4 = (70 * ((sbScale - 30) / 70.0f));
                                                            this.point2 = new Point(130, 90 - (int)i4);
                                                            this.point3 = new Point(130, 90);
                                                            this.point4 = new Point(105, 115);
                                                            this.point5 = new Point(70, 115);
                                                            this.point6 = new Point(45, 90);
                                                            // point7 closes the left side at the fill height.
                                                            this.point7 = new Point(45, 90 - (int)i3);
                                                            // This clamp keeps the fill inside the tank's top
                                                            // edge at y 20.
                                                            if (point1.Y < 20 || point2.Y < 20)
                                                            {
                                                                this.point1 = new Point(45, 20);
                                                                this.point2 = new Point(130, 20);
                                                                this.point7 = new Point(45, 20);
                                                            }

                                                            // Seven points: the level edge, the right wall, the
                                                            // funnel, the left wall and the closing point.
                                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };
                                                        }
                                                        else
                                                        {
                                                            // Cleared for any level of 30 % or less.
                                                            ScaleAlarm = false;

                                                            // выставляет треугольник.
                                                            int i = sbScale * 100 / 30;
                                                            if (i < 0)
                                                            {
                                                                i = 1;
                                                            }
                                                            // Up to 30 %, the fixed bottom part from y 90 to 115
                                                            // is drawn.
                                                            this.point3 = new Point(130, 90);
                                                            // The funnel polygon runs (130, 90), (105, 115),
                                                            // (70, 115), (45, 90) and back through point7.
                                                            this.point4 = new Point(105, 115);
                                                            this.point5 = new Point(70, 115);
                                                            this.point6 = new Point(45, 90);
                                                            this.point7 = new Point(130, 90);

                                                            this.curvePoints = new Point[] { point3, point4, point5, point6, point7 };
                                                        }

                                                        // Painted over the erased intake tank.
                                                        g.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                    }
                                                    else
                                                    {
                                                        // drawing the default container            
                                                        this.point1 = new Point(45, 20);
                                                        // Empty intake outline for maxLimit 0.
                                                        this.point2 = new Point(130, 20);
                                                        this.point3 = new Point(130, 90);
                                                        this.point4 = new Point(105, 115);
                                                        this.point5 = new Point(70, 115);
                                                        this.point6 = new Point(45, 90);
                                                        this.point7 = new Point(45, 20);

                                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                                        g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                                    }
                                                }
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    // drawing the default container            
                                    this.curvePoints = new Point[] { liquidFeedingScalePoint1, liquidFeedingScalePoint2, liquidFeedingScalePoint3, liquidFeedingScalePoint4,
                                                                     liquidFeedingScalePoint5, liquidFeedingScalePoint6, liquidFeedingScalePoint7 };

                                    // The outline here comes from the liquidFeedingScalePoint
                                    // fields instead of literal coordinates, and it erases the
                                    // last level.
                                    g.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                    // No clip was set on this path, so the reset only leaves g
                                    // without a clip.
                                    g.ResetClip();
                                }

                                // Graphics.FromImage throws rather than returning null, so this
                                // logging branch documents the expectation but does not recover
                                // from a failure.
                                if (g == null)
                                {
                                    GUI_Logger.Instance.logMessage(LOG_TYPE.GDI_ERROR.ToString() + ". g is null. paintDynamicPlant");
                                }
                                // Ends the liquid feed branch. g is not used after this point.
                                break;

                            // The liquid minerals plant always paints scale index 1 in two parts:
                            // the scale on top (y 120..220) and the tank below (y 244..394).
                            case PLANT_TYPE.LIQUID_MINERALS:
                                
                                // sbScale is reset so a value from an earlier branch cannot leak
                                // into the minerals drawing.
                                sbScale = 0;
                                
                                // Count > 1 guards access to index 1.
                                if (this.entityHolder.M_ScaleList.List.Count > 1)
                                {
                                    // Only scale 1 is shown for this plant type. With a list of
                                    // one entry or fewer, scale stays null and nothing in this
                                    // branch is drawn; only the log line below runs.
                                    scale = ((Scale)this.entityHolder.M_ScaleList.List[1]).clone();
                                }

                                // A new Graphics is created for this branch. Everything below
                                // draws through gLM and its clip.
                                Graphics gLM = Graphics.FromImage(this.pictureBoxPlantOverview.Image);
                                // Both parts of this branch need a scale, and gLM is checked as
                                // well.
                                if (scale != null && gLM != null)
                                {
                                    sbScale = 0;

                                    // Anti-aliasing is forced here, whatever the form's
                                    // smoothingMode field holds.
                                    gLM.SmoothingMode = SmoothingMode.AntiAlias;

                                    // полигон для подложки.
                                    this.point1 = new Point(475, 120);
                                    // Scale outline: box 475..595 by 120..160, narrowing to the 10
                                    // px tip 530..540 at y 220.
                                    this.point2 = new Point(595, 120);
                                    this.point3 = new Point(595, 160);
                                    this.point4 = new Point(540, 220);
                                    this.point5 = new Point(530, 220);
                                    this.point6 = new Point(475, 160);
                                    this.point7 = new Point(475, 120);

                                    // Stored in the shared field and reused for the clip path
                                    // below.
                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                    // The clip is the scale outline itself, so the rectangular
                                    // level fill below takes the funnel shape without computing
                                    // funnel geometry.
                                    GraphicsPath clipPath = new GraphicsPath();
                                    // The clip path is built from the same outline as the fill, so
                                    // clip and container match exactly.
                                    clipPath.AddPolygon(this.curvePoints);

                                    // SetClip replaces any clip left on gLM.
                                    gLM.SetClip(clipPath);

                                    // The scale percentage uses MaxInScale, not MaxInTank, with
                                    // the kilograms truncated before the multiplication. For
                                    // example, 45.9 kg of MaxInScale 90 gives 45 * 100 / 90 = 50.
                                    sbScale = scale.MaxInScale != 0 ? (int)scale.ActualContentKg * 100 / scale.MaxInScale : 0;

                                    if (scale != null)
                                    {
                                        // This part is always drawn in the running colour. No min
                                        // or alarm limit is checked here.
                                        this.scaleBrush = this.brushRunning;

                                        // The outline is set again for the erase pass.
                                        this.point1 = new Point(475, 120);
                                        this.point2 = new Point(595, 120);
                                        this.point3 = new Point(595, 160);
                                        this.point4 = new Point(540, 220);
                                        this.point5 = new Point(530, 220);
                                        this.point6 = new Point(475, 160);
                                        this.point7 = new Point(475, 120);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        // Clipped to its own outline, this fill repaints the empty
                                        // scale and erases the previous level.
                                        gLM.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                        // At 100 % or more, the whole outline is filled and
                                        // ScaleAlarm is set. Unlike the liquid feed scale, there
                                        // is no separate clamp step.
                                        if (sbScale >= 100)
                                        {
                                            ScaleAlarm = true;

                                            // The full outline, painted in brushRunning.
                                            this.point1 = new Point(475, 120);
                                            this.point2 = new Point(595, 120);
                                            this.point3 = new Point(595, 160);
                                            this.point4 = new Point(540, 220);
                                            this.point5 = new Point(530, 220);
                                            this.point6 = new Point(475, 160);
                                            this.point7 = new Point(475, 120);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                            // Filling the whole outline is the largest possible
                                            // fill, so no separate clamp is needed.
                                            gLM.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                        }
                                        else if (sbScale > 0)
                                        {
                                            // Reached for 1..99 %. At 0 % or below neither branch
                                            // runs, so only the empty outline shows and ScaleAlarm
                                            // keeps its previous value.
                                            ScaleAlarm = false;

                                            // One pixel per percent from the bottom at y 220. For
                                            // example, 50 % fills up to y 170, and the clip trims
                                            // the rectangle to the funnel.
                                            float temp1 = (1) * sbScale;
                                            // Example: 30 % gives temp1 30, so the rectangle spans
                                            // y 190 to 220 before the clip trims it.
                                            PointF diPoint1 = new PointF(475, 220 - temp1);
                                            PointF diPoint2 = new PointF(595, 220 - temp1);
                                            PointF diPoint3 = new PointF(595, 220);
                                            PointF diPoint4 = new PointF(475, 220);
                                            PointF diPoint5 = new PointF(475, 220 - temp1);
                                            // This local array shadows the curvePoints field and
                                            // holds PointF values.
                                            PointF[] curvePoints = { diPoint1, diPoint2, diPoint3, diPoint4, diPoint5 };

                                            // Drawn through the clip, so only the part inside the
                                            // funnel outline is coloured.
                                            gLM.FillPolygon(this.scaleBrush, curvePoints, FillMode.Alternate);
                                        }
                                    }
                                    else
                                    {

                                        this.point1 = new Point(475, 120);
                                        this.point2 = new Point(595, 120);
                                        this.point3 = new Point(595, 160);
                                        this.point4 = new Point(540, 220);
                                        this.point5 = new Point(530, 220);
                                        this.point6 = new Point(475, 160);
                                        this.point7 = new Point(475, 120);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        gLM.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                    }

                                }
                                // The scale clip is removed before the tank's own clip is set.
                                gLM.ResetClip();

                                if (scale != null && gLM != null)
                                {

                                    // Reset before the tank's own percentage is formed.
                                    sbScale = 0;

                                    // полигон для подложки.
                                    this.point1 = new Point(475, 244);
                                    // Tank outline: box 475..595 by 244..304, narrowing to the 20
                                    // px tip 525..545 at y 394.
                                    this.point2 = new Point(595, 244);
                                    this.point3 = new Point(595, 304);
                                    this.point4 = new Point(545, 394);
                                    this.point5 = new Point(525, 394);
                                    this.point6 = new Point(475, 304);
                                    this.point7 = new Point(475, 244);

                                    // Stored in the shared field and reused for the clip path
                                    // below.
                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                    // The tank outline becomes the clip, so the rectangular fill
                                    // follows the tank's funnel shape down to y 394.
                                    GraphicsPath clipPath = new GraphicsPath();
                                    // The clip path is built from the same outline as the fill.
                                    clipPath.AddPolygon(this.curvePoints);

                                    // Replaces the clip that was reset after the scale part.
                                    gLM.SetClip(clipPath);

                                    // Sum of the tank batch's component amounts.
                                    float actualEquipmentContent = 0;

                                    // The batch table is read under a lock on the cloned scale.
                                    // Entries that are null or not BatchConsistOf are skipped.
                                    lock (scale)
                                    {
                                        // A missing batch or a missing component table leaves the
                                        // sum at 0.
                                        if ((scale.TankContainerBatch != null) && (scale.TankContainerBatch.BatchConsistOfHT != null))
                                        {
                                            // Entry order does not matter, because the amounts are
                                            // only added.
                                            foreach (DictionaryEntry entry in scale.TankContainerBatch.BatchConsistOfHT)
                                            {
                                                // Entries of other types are skipped instead of
                                                // failing on the cast.
                                                if ((entry.Value != null) && (entry.Value is BatchConsistOf))
                                                {
                                                    // The tank content is the sum of all component
                                                    // amounts in the batch. An empty or missing batch
                                                    // gives 0, which draws only the background.
                                                    actualEquipmentContent += (float)((BatchConsistOf)entry.Value).ComponentAmount;
                                                }
                                            }
                                        }
                                    }

                                    // The summed content is truncated and taken as a percentage of
                                    // MaxInTank. For example, 600.7 over 1200 gives 600 * 100 /
                                    // 1200 = 50.
                                    sbScale = scale.MaxInTank != 0 ? (int)actualEquipmentContent * 100 / scale.MaxInTank : 0;

                                    if (scale != null)
                                    {
                                        // The tank is always drawn in the running colour; no limit
                                        // is checked.
                                        this.scaleBrush = this.brushRunning;

                                        // The outline is set again for the erase pass.
                                        this.point1 = new Point(475, 244);
                                        this.point2 = new Point(595, 244);
                                        this.point3 = new Point(595, 304);
                                        this.point4 = new Point(545, 394);
                                        this.point5 = new Point(525, 394);
                                        this.point6 = new Point(475, 304);
                                        this.point7 = new Point(475, 244);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        // Clipped to its own outline, this erases the previous
                                        // tank level.
                                        gLM.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);

                                        // The tank does not touch ScaleAlarm, so the flag reflects
                                        // only the scale part above.
                                        if (sbScale >= 100)
                                        {
                                            // At 100 % or more the whole tank outline is filled.
                                            this.point1 = new Point(475, 244);
                                            this.point2 = new Point(595, 244);
                                            this.point3 = new Point(595, 304);
                                            this.point4 = new Point(545, 394);
                                            this.point5 = new Point(525, 394);
                                            this.point6 = new Point(475, 304);
                                            this.point7 = new Point(475, 244);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                            gLM.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                        }
                                        else if (sbScale > 0)
                                        {
                                            // 1.5 px per percent over the 150 px tank height. For
                                            // example, 50 % fills up to 394 - 75 = y 319.
                                            float temp1 = (1.5f) * sbScale;
                                            // Example: 20 % gives temp1 30, so the rectangle spans
                                            // y 364 to 394, and the clip keeps only the part
                                            // inside the funnel tip.
                                            PointF diPoint1 = new PointF(475, 394 - temp1);
                                            PointF diPoint2 = new PointF(595, 394 - temp1);
                                            PointF diPoint3 = new PointF(595, 394);
                                            PointF diPoint4 = new PointF(475, 394);
                                            PointF diPoint5 = new PointF(475, 394 - temp1);
                                            PointF[] curvePoints = { diPoint1, diPoint2, diPoint3, diPoint4, diPoint5 };

                                            // Drawn through the tank clip.
                                            gLM.FillPolygon(this.scaleBrush, curvePoints, FillMode.Alternate);
                                        }
                                    }
                                    else
                                    {

                                        this.point1 = new Point(475, 244);
                                        this.point2 = new Point(595, 244);
                                        this.point3 = new Point(595, 304);
                                        this.point4 = new Point(545, 394);
                                        this.point5 = new Point(525, 394);
                                        this.point6 = new Point(475, 304);
                                        this.point7 = new Point(475, 244);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6, point7 };

                                        gLM.FillPolygon(this.controlBrush, this.curvePoints, FillMode.Alternate);
                                    }
                                }
                                // These checks log after drawing. When scale is null, the
                                // ResetClip below still runs on gLM.
                                if (scale == null)
                                {
                                    // The message names the branch and the missing scale.
                                    GUI_Logger.Instance.logMessage(LOG_TYPE.GDI_ERROR.ToString() + ". paintDynamicPlant - case PLANT_TYPE.LIQUID_MINERALS: scale (underbeholder) is null.");
                                }
                                if (gLM == null)
                                {
                                    // The message names the branch and the missing Graphics
                                    // object.
                                    GUI_Logger.Instance.logMessage(LOG_TYPE.GDI_ERROR.ToString() + ". paintDynamicPlant - case PLANT_TYPE.LIQUID_MINERALS: g (underbeholder) is null.");
                                }

                                // Leaves gLM without a clip at the end of the branch.
                                gLM.ResetClip();

                                // Ends the minerals branch.
                                break;

                            // The mixing plant reads two fixed scales: index 2 as the upper
                            // container (mixScale1) and index 1 as the lower or diagonal mixer
                            // (mixScale2).
                            case PLANT_TYPE.MILL:

                                // This branch draws everything through gLiq. No clip is set, so
                                // each shape stays in place by its own coordinates.
                                Graphics gLiq = Graphics.FromImage(this.pictureBoxPlantOverview.Image);

                                // Scale 2 is read without a Count check. A list that is too short
                                // throws into the outer catch, which ends the pass before anything
                                // in this branch is drawn.
                                Scale mixScale1 = ((Scale)this.entityHolder.M_ScaleList.List[2]).clone();
                                // Scale 1 feeds the lower horizontal mixer and the diagonal mixer.
                                Scale mixScale2 = ((Scale)this.entityHolder.M_ScaleList.List[1]).clone();
                                // The delivery list starts empty, so mix-silo filling below is
                                // skipped unless tab 1 supplies a list.
                                ArrayList mPViewDeliveryList = new ArrayList();

                                // Set when any of the first three agitators runs; it drives the
                                // zigzag animation below.
                                Boolean agintatorOneActive = false;

                                // Drives the mill cross animation below.
                                Boolean millActive = false;

                                // Operation data is read only for tab 1. On any other tab, the
                                // container type stays NOT_USED and both agitator and mill are
                                // drawn at rest.
                                switch (this.coh.ActiveTabOnStartForm)
                                {
                                    // Only tab 1 reads live data; there is no other case.
                                    case 1:
                                        // The plant view is read under a lock on the shared scale
                                        // list, so its values are taken together.
                                        lock (EntityHolder.Instance.M_ScaleList)
                                        {
                                            // Count > 0 is the only guard before plantViews[1] is
                                            // read.
                                            if (this.entityHolder.M_ScaleList.List.Count > 0)
                                            {
                                                // On the mixer, any of the first three agitators
                                                // running counts as running.
                                                agintatorOneActive = ((PlantOverviewObj)coh.plantViews[1]).agigator1Active ||
                                                    ((PlantOverviewObj)coh.plantViews[1]).agigator2Active ||
                                                    ((PlantOverviewObj)coh.plantViews[1]).agigator3Active;
                                                // millActive comes from the same plant view as the
                                                // agitator flags.
                                                millActive = ((PlantOverviewObj)coh.plantViews[1]).millActive;

                                                // A null localOperationMessage throws here into the
                                                // outer catch, which ends the pass; the lock is
                                                // released as the exception leaves the block.
                                                containerType = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ContainerType;
                                                actualStock = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ActualContentKg;
                                                actualContainerNo = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ContainerNumber;
                                                alarmLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.AlarmLimit;
                                                maxLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.MaxLimit;
                                                minLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.MinLimit;
                                                actualPCID = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.Pcid;
                                                actualSiloActual = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.SiloActual;
                                                actualSetPoint = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.SetPoint;
                                                // The message's delivery list replaces the empty
                                                // default and is searched for the selected mix silo
                                                // further down.
                                                mPViewDeliveryList = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.MPViewDeliveryAL;
                                            }
                                        }
                                        // Ends the tab switch.
                                        break;
                                }

                                // The upper container's labels are updated whenever it is shown,
                                // before any drawing.
                                if (this.showHorizontalMixerOvercontainer)
                                {
                                    // Rounded to whole kilograms and converted to decimal, so
                                    // 1234.4 prints as "1234" followed by the kg text.
                                    this.lblForbeholderActualWeight_value.Text = ((decimal)Math.Round(mixScale1.ActualContentKg, 0)).ToString() + " " + this.kg;

                                    // A mix with its own FK_ifMix_ID, or one with no component
                                    // mixes, shows a single number. Otherwise the two component
                                    // mix ids are shown as "a + b". For example, IfMixID1 12 and
                                    // IfMixID2 15 give "12 + 15".
                                    if (mixScale1.ActualContentBatch.FK_ifMix_ID > 0 || (mixScale1.ActualContentBatch.IfMixID1 == 0 && mixScale1.ActualContentBatch.IfMixID2 == 0))
                                    {
                                        // Example: FK_ifMix_ID 7 prints "7"; with all three ids at
                                        // 0 it prints "0".
                                        this.lblForbeholderMixNo_value.Text = mixScale1.ActualContentBatch.FK_ifMix_ID.ToString();
                                    }
                                    else
                                    {
                                        // Reached only when FK_ifMix_ID is 0 or less and at least
                                        // one component id is set.
                                        this.lblForbeholderMixNo_value.Text = mixScale1.ActualContentBatch.IfMixID1.ToString() + " + " + mixScale1.ActualContentBatch.IfMixID2.ToString();
                                    }
                                }

                                // The lower mixer's weight and mix are shown for both the
                                // horizontal lower container and the diagonal mixer, since both
                                // draw mixScale2.
                                if (this.showHorizontalMixerUndercontainer || this.showDiagonalMixer)
                                {
                                    // The same rounding as for the upper container.
                                    this.lblHorisontalBlanderActualWeight_value.Text = ((decimal)Math.Round(mixScale2.ActualContentKg, 0)).ToString() + " " + this.kg;
                                    if (mixScale2.ActualContentBatch.FK_ifMix_ID > 0 || (mixScale2.ActualContentBatch.IfMixID1 == 0 && mixScale2.ActualContentBatch.IfMixID2 == 0))
                                    {
                                        // A single mix number, chosen by the same rule as for the
                                        // upper container.
                                        this.lblHorisontalBlanderMixNo_value.Text = mixScale2.ActualContentBatch.FK_ifMix_ID.ToString();
                                    }
                                    else
                                    {
                                        // The two component ids joined with " + ".
                                        this.lblHorisontalBlanderMixNo_value.Text = mixScale2.ActualContentBatch.IfMixID1.ToString() + " + " + mixScale2.ActualContentBatch.IfMixID2.ToString();
                                    }
                                }

                                // The upper container is a 100 x 50 px box (x 485..585, y
                                // 245..295), with a divider line at y 270.
                                if (this.showHorizontalMixerOvercontainer)
                                {

                                    // Both the clone and the Graphics object are checked before
                                    // drawing.
                                    if (mixScale1 != null && gLiq != null)
                                    {
                                        // Reset before the upper container's percentage is formed.
                                        sbScale = 0;

                                        // Anti-aliasing is forced for the mixer shapes.
                                        gLiq.SmoothingMode = SmoothingMode.AntiAlias;

                                        // polygon for sides of the tank
                                        this.point1 = new Point(485, 245);
                                        // Box corners 485..585 by 245..295, with point5 repeating
                                        // point1.
                                        this.point2 = new Point(585, 245);
                                        this.point3 = new Point(585, 295);
                                        this.point4 = new Point(485, 295);
                                        this.point5 = new Point(485, 245);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                        // tankPath is built but not set as a clip, so the fill
                                        // below must stay within the box by its own coordinates.
                                        GraphicsPath tankPath = new GraphicsPath();
                                        tankPath.AddPolygon(this.curvePoints);

                                        // MaxInScale is forced to 2000 on the clone, so the upper
                                        // container's percentage is always relative to 2000 kg.
                                        // For example, 1000 kg gives 50.
                                        mixScale1.MaxInScale = 2000;
                                        // Example: 2500 kg gives 125, which takes the full-box
                                        // path and raises ScaleAlarm.
                                        sbScale = (int)mixScale1.ActualContentKg * 100 / mixScale1.MaxInScale;

                                        if (mixScale1 != null)
                                        {
                                            // drawing the polygons
                                            this.scaleBrush = this.brushRunning;

                                            // The outline is set again for the background pass.
                                            this.point1 = new Point(485, 245);
                                            this.point2 = new Point(585, 245);
                                            this.point3 = new Point(585, 295);
                                            this.point4 = new Point(485, 295);
                                            this.point5 = new Point(485, 245);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };
                                                                                        
                                            // lightGrayBrush paints the empty box and erases the
                                            // previous level.
                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);

                                            // Divider at half height, y 270.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 270, 585, 270);
                                            // Top edge.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 245, 585, 245);
                                            // The bottom edge uses the 2 px pen; it is also the
                                            // top edge of the lower mixer box.
                                            gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);

                                            // Right wall.
                                            gLiq.DrawLine(this.penBlackWidth1, 585, 245, 585, 295);
                                            // Left wall.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 245, 485, 295);

                                            // At 100 % or more, the box is filled completely and
                                            // ScaleAlarm is set. Only the divider is redrawn over
                                            // it, so the outer edges are not repainted in this
                                            // path.
                                            if (sbScale >= 100)
                                            {
                                                // Set when the clone's content reaches 2000 kg.
                                                ScaleAlarm = true;
                                                this.point1 = new Point(485, 245);
                                                this.point2 = new Point(585, 245);
                                                this.point3 = new Point(585, 295);
                                                this.point4 = new Point(485, 295);
                                                this.point5 = new Point(485, 245);

                                                this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                                // The whole box takes the running colour.
                                                gLiq.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                                                                              
                                                // Only the divider is drawn again on this path.
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 270, 585, 270);
                                            }
                                            else if (sbScale > 0)
                                            {
                                                // Reached for 1..99 %. At 0 % the grey box stays and
                                                // ScaleAlarm is unchanged.
                                                ScaleAlarm = false;

                                                // Half a pixel per percent over the 50 px box. For
                                                // example, 50 % fills from y 295 up to 270, exactly
                                                // the divider line.
                                                float temp1 = (0.5f) * sbScale;
                                                // Example: 80 % gives temp1 40, so the fill spans y
                                                // 255 to 295.
                                                PointF diPoint1 = new PointF(485, 295 - temp1);
                                                PointF diPoint2 = new PointF(585, 295 - temp1);
                                                PointF diPoint3 = new PointF(585, 295);
                                                PointF diPoint4 = new PointF(485, 295);
                                                PointF diPoint5 = new PointF(485, 295 - temp1);
                                                PointF[] curvePoints = { diPoint1, diPoint2, diPoint3, diPoint4, diPoint5 };

                                                // No clip is active, so the rectangle's own
                                                // coordinates keep it inside the box.
                                                gLiq.FillPolygon(this.scaleBrush, curvePoints, FillMode.Alternate);
                                                                                               
                                                // The lines are redrawn after the fill so the
                                                // divider and edges stay visible over the level
                                                // colour.
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 270, 585, 270);
                                                // Top edge drawn again.
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 245, 585, 245);
                                                // Bottom edge drawn again with the 2 px pen.
                                                gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);

                                                gLiq.DrawLine(this.penBlackWidth1, 585, 245, 585, 295);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 245, 485, 295);
                                            }
                                        }
                                        else
                                        {
                                            this.point1 = new Point(485, 245);
                                            this.point2 = new Point(585, 245);
                                            this.point3 = new Point(585, 295);
                                            this.point4 = new Point(485, 295);
                                            this.point5 = new Point(485, 245);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);
                                  
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 270, 585, 270);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 245, 585, 245);
                                            gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);

                                            gLiq.DrawLine(this.penBlackWidth1, 585, 245, 585, 295);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 245, 485, 295);
                                        }
                                    }
                                    // Each mixer block ends with a ResetClip so that later blocks
                                    // start without a clip. No clip is set within these blocks.
                                    gLiq.ResetClip();
                                }

                                // The lower horizontal mixer is a 100 x 50 px box from y 295 to
                                // 345, directly under the upper container, with inner lines at y
                                // 320 and 340.
                                if (this.showHorizontalMixerUndercontainer)
                                {
                                    // The same checks as for the upper container.
                                    if (mixScale2 != null && gLiq != null)
                                    {
                                        // Reset before the lower mixer's percentage is formed.
                                        sbScale = 0;

                                        gLiq.SmoothingMode = SmoothingMode.AntiAlias;

                                        // polygon for background
                                        this.point1 = new Point(485, 295);
                                        // Box corners 485..585 by 295..345, with point5 repeating
                                        // point1.
                                        this.point2 = new Point(585, 295);
                                        this.point3 = new Point(585, 345);
                                        this.point4 = new Point(485, 345);
                                        this.point5 = new Point(485, 295);

                                        this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                        GraphicsPath tankPath = new GraphicsPath();
                                        tankPath.AddPolygon(this.curvePoints);
                                        
                                        // A MaxInTank of 0 is treated as empty here, whereas the
                                        // diagonal mixer below treats it as full.
                                        if (mixScale2.MaxInTank == 0)
                                        {
                                            // A zero maximum draws the grey box and its lines but
                                            // no level.
                                            sbScale = 0;
                                        }
                                        else
                                        {
                                            // The integer percentage is formed with the kilograms
                                            // truncated first. For example, 250.6 kg of 500 kg
                                            // gives 50.
                                            sbScale = (int)mixScale2.ActualContentKg * 100 / mixScale2.MaxInTank;
                                        }

                                        if (mixScale2 != null)
                                        {
                                            // drawing the polygons
                                            this.scaleBrush = this.brushRunning;

                                            // The outline is set again for the background pass.
                                            this.point1 = new Point(485, 295);
                                            this.point2 = new Point(585, 295);
                                            this.point3 = new Point(585, 345);
                                            this.point4 = new Point(485, 345);
                                            this.point5 = new Point(485, 295);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                            // lightGrayBrush erases the previous level.
                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);

                                            // draw lines
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 320, 585, 320);
                                            // Inner line at y 340.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 340, 585, 340);
                                            // The top edge is drawn here with the 1 px pen; the
                                            // fill paths below draw it with the 2 px pen.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 295, 585, 295);
                                            // Bottom edge.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 345, 585, 345);

                                            // Right wall.
                                            gLiq.DrawLine(this.penBlackWidth1, 585, 295, 585, 345);
                                            // Left wall.
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 295, 485, 345);

                                            // When full, the whole box is filled in the running
                                            // colour and ScaleAlarm is set. All lines are then
                                            // redrawn over the fill.
                                            if (sbScale >= 100)
                                            {
                                                // Set at 100 % or more of MaxInTank.
                                                ScaleAlarm = true;
                                                
                                                this.point1 = new Point(485, 295);
                                                this.point2 = new Point(585, 295);
                                                this.point3 = new Point(585, 345);
                                                this.point4 = new Point(485, 345);
                                                this.point5 = new Point(485, 295);

                                                this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                                // The whole box takes the running colour.
                                                gLiq.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);

                                                // draw lines
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 320, 585, 320);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 340, 585, 340);
                                                // Top edge with the 2 px pen after a fill.
                                                gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 345, 585, 345);

                                                gLiq.DrawLine(this.penBlackWidth1, 585, 295, 585, 345);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 295, 485, 345);
                                            }
                                            else if (sbScale > 0)
                                            {
                                                // Reached for 1..99 %. At 0 % the grey box stays and
                                                // ScaleAlarm is unchanged.
                                                ScaleAlarm = false;

                                                // Half a pixel per percent from the bottom at y 345.
                                                // For example, 40 % fills up to y 325.
                                                float temp1 = (0.5f) * sbScale;
                                                // Example: 40 % gives temp1 20, so the fill spans y
                                                // 325 to 345.
                                                PointF diPoint1 = new PointF(485, 345 - temp1);
                                                PointF diPoint2 = new PointF(585, 345 - temp1);
                                                PointF diPoint3 = new PointF(585, 345);
                                                PointF diPoint4 = new PointF(485, 345);
                                                PointF diPoint5 = new PointF(485, 345 - temp1);
                                                PointF[] curvePoints = { diPoint1, diPoint2, diPoint3, diPoint4, diPoint5 };

                                                // The fill covers the lines drawn earlier, so all of
                                                // them are drawn again below.
                                                gLiq.FillPolygon(this.scaleBrush, curvePoints, FillMode.Alternate);
                                           
                                                // draw lines
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 320, 585, 320);
                                                // Inner line at y 340 drawn again.
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 340, 585, 340);
                                                // Top edge with the 2 px pen.
                                                gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 345, 585, 345);

                                                gLiq.DrawLine(this.penBlackWidth1, 585, 295, 585, 345);
                                                gLiq.DrawLine(this.penBlackWidth1, 485, 295, 485, 345);
                                            }
                                        }
                                        else
                                        {
                                            this.point1 = new Point(485, 295);
                                            this.point2 = new Point(585, 295);
                                            this.point3 = new Point(585, 345);
                                            this.point4 = new Point(485, 345);
                                            this.point5 = new Point(485, 295);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };

                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);

                                            gLiq.DrawLine(this.penBlackWidth1, 485, 320, 585, 320);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 340, 585, 340);
                                            gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 345, 585, 345);

                                            gLiq.DrawLine(this.penBlackWidth1, 585, 295, 585, 345);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 295, 485, 345);
                                        }
                                    }
                                    // Ends the lower mixer block.
                                    gLiq.ResetClip();
                                }

                                // The diagonal mixer is drawn only when neither horizontal
                                // container is shown, because the two layouts occupy overlapping
                                // areas.
                                if (this.showDiagonalMixer && !this.showHorizontalMixerOvercontainer && !this.showHorizontalMixerUndercontainer)
                                {
                                    // The diagonal mixer uses mixScale2, the same scale as the
                                    // lower horizontal mixer.
                                    if (mixScale2 != null && gLiq != null)
                                    {
                                        // Reset before the diagonal percentage is formed.
                                        sbScale = 0;

                                        gLiq.SmoothingMode = SmoothingMode.AntiAlias;

                                        // A missing MaxInTank makes the diagonal mixer show as
                                        // full, not empty.
                                        if (mixScale2.MaxInTank == 0)
                                        {
                                            // A zero maximum takes the full-trough path below and
                                            // raises ScaleAlarm.
                                            sbScale = 100;
                                        }
                                        else
                                        {
                                            // Example: 300.8 kg of 600 kg gives 300 * 100 / 600 =
                                            // 50.
                                            sbScale = (int)mixScale2.ActualContentKg * 100 / mixScale2.MaxInTank;
                                        }

                                        if (mixScale2 != null)
                                        {
                                            // draw the polygons
                                            this.scaleBrush = this.brushRunning;

                                            // This four-point shape fills the area above the
                                            // tilted trough with the background brush, erasing the
                                            // previous frame's fill edge.
                                            this.point1 = new Point(452, 409);
                                            // The erase area above the trough is bounded by (452,
                                            // 409), (452, 382), (600, 276) and (615, 293).
                                            this.point2 = new Point(452, 382);
                                            this.point3 = new Point(600, 276);
                                            this.point4 = new Point(615, 293);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4 };

                                            // backgroundBrush is used here, not lightGrayBrush,
                                            // because this area lies outside the trough.
                                            gLiq.FillPolygon(this.backgroundBrush, this.curvePoints, FillMode.Alternate);
                                            
                                            // The trough is a tilted quadrilateral. It rises from
                                            // the lower left corner near (450, 410) to the upper
                                            // right at (616, 294), and has a short cut at
                                            // (465..467, 432..433).
                                            this.point1 = new Point(450, 410);
                                            // Trough corners: the long upper edge from (450, 410)
                                            // to (616, 294), the right end down to (632, 312), and
                                            // the long lower edge back to (467, 433).
                                            this.point2 = new Point(616, 294);
                                            this.point3 = new Point(632, 312);
                                            this.point4 = new Point(467, 433);
                                            this.point5 = new Point(465, 432);
                                            this.point6 = new Point(450, 410);
                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                            // Empty trough in light grey, erasing the previous
                                            // level.
                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);

                                            // When full, the trough is filled completely and
                                            // ScaleAlarm is set.
                                            if (sbScale >= 100)
                                            {
                                                // Also reached when MaxInTank is 0.
                                                ScaleAlarm = true;

                                                this.point1 = new Point(450, 410);
                                                this.point2 = new Point(616, 294);
                                                this.point3 = new Point(632, 312);
                                                this.point4 = new Point(467, 433);
                                                this.point5 = new Point(465, 432);
                                                this.point6 = new Point(450, 410);
                                                this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };

                                                // The whole trough takes the running colour.
                                                gLiq.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                            }
                                            else if (sbScale > 0)
                                            {
                                                // Reached for 1..99 %. At 0 % the grey trough stays
                                                // and ScaleAlarm is unchanged.
                                                ScaleAlarm = false;

                                                // The level is measured vertically: 137 px spread
                                                // over 100 %, so each percent is 1.37 px. For
                                                // example, 50 % gives a height of 68.5 px above the
                                                // bottom point point5 (y 431).
                                                int width = 137;
                                                // Example: 50 % gives 1.37 * 50 = 68.5 px.
                                                float heigth = (width / 100.0f) * sbScale;

                                                // These points sit 1 px inside the trough outline,
                                                // so the fill leaves the grey border visible.
                                                this.point1 = new Point(451, 410);
                                                this.point2 = new Point(616, 295);
                                                this.point3 = new Point(631, 312);
                                                this.point4 = new Point(467, 432);
                                                this.point5 = new Point(465, 431);
                                                this.point6 = new Point(451, 410);
                                                                                                
                                                // change the left side of the polygon
                                                if (heigth <= (point5.Y - point1.Y))
                                                {
                                                    // in the lower n-part of the polygon
                                                    if (heigth == 0)
                                                    {
                                                        heigth = 1;
                                                    }
                                                    // Linear interpolation along the left edge from
                                                    // point5 toward point1. For example, a height of 10
                                                    // gives a ratio of 10 / 21, so x moves that share of
                                                    // the 14 px gap.
                                                    this.point1.X = (int)(point5.X - ((point5.X - point1.X) * (heigth / (point5.Y - point1.Y))));
                                                    // The level edge lies heigth above y 431. The first
                                                    // band ends at 431 - 410 = 21 px and the second at
                                                    // 431 - 312 = 119 px.
                                                    this.point1.Y = (int)(point5.Y - heigth);

                                                    // change the right side of polygon
                                                    this.point3.X = (int)(point4.X + ((point3.X - point4.X) * (heigth / (point4.Y - point3.Y))));
                                                    // The right side is interpolated from point4 (467,
                                                    // 432) toward point3 (631, 312) over 120 px of
                                                    // height. Example: heigth 10 gives 467 + 164 * 10 /
                                                    // 120 = 480.67, truncated to 480.
                                                    this.point3.Y = this.point1.Y;
                                                    // point2 is left out while the level is still below
                                                    // the left corner point1.
                                                    this.curvePoints = new Point[] { point1, point3, point4, point5, point6 };
                                                }
                                                else if (heigth <= ((point5.Y - point3.Y)))
                                                {
                                                    // change the left side of the polygon
                                                    this.point2.X = (int)(point1.X + ((point2.X - point1.X) * ((heigth - (point5.Y - point1.Y)) / (point1.Y - point2.Y))));
                                                    // Example: 50 % (heigth 68.5) falls in this band, so
                                                    // point2.X = 451 + 165 * 47.5 / 115 = 519.15, giving
                                                    // 519, and point2.Y = 431 - 68.5 = 362.5, giving
                                                    // 362.
                                                    this.point2.Y = (int)(point5.Y - heigth);

                                                    // change the right side of polygon
                                                    this.point3.X = (int)(point4.X + ((point3.X - point4.X) * (heigth / (point4.Y - point3.Y)))) + 1;
                                                    // For the same 68.5 px, point3.X = (int)(467 + 164 *
                                                    // 68.5 / 120) + 1 = 560 + 1 = 561.
                                                    this.point3.Y = this.point2.Y;
                                                    // Six points: the left end, the level edge on the
                                                    // upper side, the level edge on the lower side, the
                                                    // lower edge, the bottom and the closing point.
                                                    this.curvePoints = new Point[] { point1, point2, point3, point4, point5, point6 };
                                                }
                                                else
                                                {
                                                    // change the right side of the polygon
                                                    this.point7.X = (int)(point3.X - ((point3.X - point2.X) * ((heigth - (point5.Y - point3.Y)) / (point3.Y - point2.Y))));

                                                    // change the left side of the polygon
                                                    this.point2.X = (int)(point1.X + ((point2.X - point1.X) * ((heigth - (point5.Y - point1.Y)) / (point1.Y - point2.Y))));
                                                    // For 135.63 px, point2 lands at (615, 295), almost
                                                    // at the upper right corner.
                                                    this.point2.Y = (int)(point5.Y - heigth);
                                                    // point7 shares point2's height, so the level edge
                                                    // is horizontal.
                                                    this.point7.Y = this.point2.Y;

                                                    // point7 is necessary to cut away line at the upper right corner of the figure.
                                                    this.curvePoints = new Point[] { point1, point2, point7, point3, point4, point5, point6 };
                                                }
                                                // Only one of the three band polygons is filled.
                                                // ScaleAlarm was cleared above for any level between
                                                // 1 and 99 %.
                                                gLiq.FillPolygon(this.scaleBrush, this.curvePoints, FillMode.Alternate);
                                            }
                                        }
                                        else
                                        {
                                            this.point1 = new Point(485, 295);
                                            this.point2 = new Point(585, 295);
                                            this.point3 = new Point(585, 345);
                                            this.point4 = new Point(485, 345);
                                            this.point5 = new Point(485, 295);

                                            this.curvePoints = new Point[] { point1, point2, point3, point4, point5 };
                                            gLiq.FillPolygon(this.lightGrayBrush, this.curvePoints, FillMode.Alternate);

                                            gLiq.DrawLine(this.penBlackWidth1, 485, 320, 585, 320);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 340, 585, 340);
                                            gLiq.DrawLine(this.penBlackWidth2, 485, 295, 585, 295);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 345, 585, 345);

                                            gLiq.DrawLine(this.penBlackWidth1, 585, 295, 585, 345);
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 295, 485, 345);
                                        }
                                    }
                                    // Ends the diagonal mixer block.
                                    gLiq.ResetClip();
                                }

                                // While an agitator runs, the zigzag is redrawn in one of two
                                // phases per tick. The light-grey pass erases the other phase's
                                // lines before the black pass draws the current one, which gives
                                // the flicker animation.
                                if (agintatorOneActive)
                                {
                                    // The horizontal zigzag takes precedence; the diagonal zigzag
                                    // is drawn only when the lower horizontal mixer is hidden.
                                    if (this.showHorizontalMixerUndercontainer)
                                    {
                                        // horizontal_mixer_status flips on every tick, so the two
                                        // phases alternate. Both passes cover x 485..585 in 4 px
                                        // steps between y 300 and 340.
                                        if (this.horizontal_mixer_status == true)
                                        {
                                            // Flipped first, so the next pass draws the other
                                            // phase.
                                            this.horizontal_mixer_status = false;

                                            // (sixis nr 1)
                                            gLiq.DrawLine(this.penLightGrayWidth1, 485, 340,
                                                                                   489, 300);

                                            // Grey pass: each line spans 4 px in x and the full 40
                                            // px from y 340 to 300, erasing the phase drawn on the
                                            // previous pass.
                                            gLiq.DrawLine(this.penLightGrayWidth1, 489, 300,
                                                                                   493, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 493, 340,
                                                                                   497, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 497, 300,
                                                                                   501, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 501, 340,
                                                                                   505, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 505, 300,
                                                                                   509, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 509, 340,
                                                                                   513, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 513, 300,
                                                                                   517, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 517, 340,
                                                                                   521, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 521, 300,
                                                                                   525, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 525, 340,
                                                                                   529, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 529, 300,
                                                                                   533, 340);

                                            // The grey pass continues across the box centre at x
                                            // 535.
                                            gLiq.DrawLine(this.penLightGrayWidth1, 533, 340,
                                                                                   537, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 537, 300,
                                                                                   541, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 541, 340,
                                                                                   545, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 545, 300,
                                                                                   549, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 549, 340,
                                                                                   553, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 553, 300,
                                                                                   557, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 557, 340,
                                                                                   561, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 561, 300,
                                                                                   565, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 565, 340,
                                                                                   569, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 569, 300,
                                                                                   573, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 573, 340,
                                                                                   577, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 577, 300,
                                                                                   581, 340);

                                            // The last grey line ends at the right wall x 585,
                                            // after 25 lines.
                                            gLiq.DrawLine(this.penLightGrayWidth1, 581, 340,
                                                                                   585, 300);

                                            // (sixis nr 2)
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 300,
                                                                               489, 340);

                                            // Black pass: the opposite phase, starting at the top
                                            // (485, 300), so its peaks fall where the grey pass
                                            // had valleys.
                                            gLiq.DrawLine(this.penBlackWidth1, 489, 340,
                                                                               493, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 493, 300,
                                                                               497, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 497, 340,
                                                                               501, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 501, 300,
                                                                               505, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 505, 340,
                                                                               509, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 509, 300,
                                                                               513, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 513, 340,
                                                                               517, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 517, 300,
                                                                               521, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 521, 340,
                                                                               525, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 525, 300,
                                                                               529, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 529, 340,
                                                                               533, 300);

                                            // The black pass crosses the centre at x 535.
                                            gLiq.DrawLine(this.penBlackWidth1, 533, 300,
                                                                               537, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 537, 340,
                                                                               541, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 541, 300,
                                                                               545, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 545, 340,
                                                                               549, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 549, 300,
                                                                               553, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 553, 340,
                                                                               557, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 557, 300,
                                                                               561, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 561, 340,
                                                                               565, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 565, 300,
                                                                               569, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 569, 340,
                                                                               573, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 573, 300,
                                                                               577, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 577, 340,
                                                                               581, 300);

                                            // The last black line ends at (585, 340).
                                            gLiq.DrawLine(this.penBlackWidth1, 581, 300,
                                                                               585, 340);
                                        }
                                        else
                                        {
                                            // Flipped for the next pass.
                                            this.horizontal_mixer_status = true;

                                            // (sixis nr 1)
                                            gLiq.DrawLine(this.penLightGrayWidth1, 485, 300,
                                                                                   489, 340);

                                            // Here the grey pass erases the pattern that starts at
                                            // the top, the one drawn in black by the other phase.
                                            gLiq.DrawLine(this.penLightGrayWidth1, 489, 340,
                                                                                   493, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 493, 300,
                                                                                   497, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 497, 340,
                                                                                   501, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 501, 300,
                                                                                   505, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 505, 340,
                                                                                   509, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 509, 300,
                                                                                   513, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 513, 340,
                                                                                   517, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 517, 300,
                                                                                   521, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 521, 340,
                                                                                   525, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 525, 300,
                                                                                   529, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 529, 340,
                                                                                   533, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 533, 300,
                                                                                   537, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 537, 340,
                                                                                   541, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 541, 300,
                                                                                   545, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 545, 340,
                                                                                   549, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 549, 300,
                                                                                   553, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 553, 340,
                                                                                   557, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 557, 300,
                                                                                   561, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 561, 340,
                                                                                   565, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 565, 300,
                                                                                   569, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 569, 340,
                                                                                   573, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 573, 300,
                                                                                   577, 340);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 577, 340,
                                                                                   581, 300);

                                            gLiq.DrawLine(this.penLightGrayWidth1, 581, 300,
                                                                                   585, 340);

                                            // (sixis nr 2)
                                            gLiq.DrawLine(this.penBlackWidth1, 485, 340,
                                                                               489, 300);

                                            // The black pass for this phase starts at the bottom
                                            // (485, 340).
                                            gLiq.DrawLine(this.penBlackWidth1, 489, 300,
                                                                               493, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 493, 340,
                                                                               497, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 497, 300,
                                                                               501, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 501, 340,
                                                                               505, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 505, 300,
                                                                               509, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 509, 340,
                                                                               513, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 513, 300,
                                                                               517, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 517, 340,
                                                                               521, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 521, 300,
                                                                               525, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 525, 340,
                                                                               529, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 529, 300,
                                                                               533, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 533, 340,
                                                                               537, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 537, 300,
                                                                               541, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 541, 340,
                                                                               545, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 545, 300,
                                                                               549, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 549, 340,
                                                                               553, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 553, 300,
                                                                               557, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 557, 340,
                                                                               561, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 561, 300,
                                                                               565, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 565, 340,
                                                                               569, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 569, 300,
                                                                               573, 340);

                                            gLiq.DrawLine(this.penBlackWidth1, 573, 340,
                                                                               577, 300);

                                            gLiq.DrawLine(this.penBlackWidth1, 577, 300,
                                                                               581, 340);

                                            // The last line of this phase ends at (585, 300).
                                            gLiq.DrawLine(this.penBlackWidth1, 581, 340,
                                                                               585, 300);

                                        }
                                    }
                                    else if (this.showDiagonalMixer)
                                    {
                                        // The diagonal zigzag runs along the trough's slope of
                                        // about 0.733, using 18 teeth of 8 px each along x. The
                                        // top line starts at (452, 387) and the bottom line at
                                        // (475, 420).
                                        float tan_schraage = (0.733333335f);
                                        // Each tooth advances 8 px along x, so 18 teeth span 144
                                        // px.
                                        int diLang = 8;
                                        // The top line starts at (452, 387).
                                        int diStart1X = 452;
                                        int diStart1Y = 387;
                                        // The bottom line starts 23 px right of and 33 px below
                                        // the top line, at (475, 420).
                                        int diStart2X = 475;
                                        int diStart2Y = 420;
                                        
                                        // diagonal_mixer_status flips every tick. The two phases
                                        // differ only in whether the top or the bottom points are
                                        // offset by 4 px, which shifts the teeth half a step.
                                        if (this.diagonal_mixer_status == true)
                                        {
                                            // Flipped for the next pass.
                                            this.diagonal_mixer_status = false;

                                            // making the typical zig-zag pattern of the horizontal agitator lines
                                            int offSetTopp = 4;
                                            int offSetBunn = 0;
                                            // Example for the last tooth, i = 17: the top end
                                            // point is x 452 + 136 + 4 + 8 = 600, y 387 - 148 *
                                            // 0.7333 = 278.5, and the bottom point is x 611, y 420
                                            // - 136 * 0.7333 = 320.3.
                                            for (int i = 0; i < 18; i++)
                                            {
                                                // Each tooth is two lines: from the top line down to
                                                // the bottom line, then back up to the next top
                                                // point 8 px further on. Y values follow the slope,
                                                // for example, 8 px in x lowers y by about 5.9.
                                                gLiq.DrawLine(this.penBlackWidth1,
                                                    diStart1X + (i * diLang) + offSetTopp, diStart1Y - ((i * diLang) + offSetTopp) * tan_schraage,
                                                    diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage);
                                                // Second stroke of the tooth, back up to the next
                                                // top point.
                                                gLiq.DrawLine(this.penBlackWidth1,
                                                    diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage,
                                                    diStart1X + (i * diLang) + offSetTopp + diLang, diStart1Y - ((i * diLang) + offSetTopp + diLang) * tan_schraage);
                                            }
                                        }
                                        else
                                        {
                                            // Flipped for the next pass.
                                            this.diagonal_mixer_status = true;

                                            // making the typical zig-zag pattern of the horizontal agitator lines
                                            int offSetTopp = 0;
                                            int offSetBunn = 4;
                                            // This phase offsets the bottom points by 4 px instead
                                            // of the top ones.
                                            for (int i = 0; i < 18; i++)
                                            {
                                                // First stroke, from the top line down to the
                                                // shifted bottom point.
                                                gLiq.DrawLine(this.penBlackWidth1,
                                                    diStart1X + (i * diLang) + offSetTopp, diStart1Y - ((i * diLang) + offSetTopp) * tan_schraage,
                                                    diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage);
                                                // Second stroke, back up to the next top point.
                                                gLiq.DrawLine(this.penBlackWidth1,
                                                    diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage,
                                                    diStart1X + (i * diLang) + offSetTopp + diLang, diStart1Y - ((i * diLang) + offSetTopp + diLang) * tan_schraage);
                                            }
                                        }
                                    }
                                }
                                else if (this.showHorizontalMixerUndercontainer)
                                {
                                    // making the typical zig-zag pattern of the horizontal agitator lines
                                    // (sixis nr 2)
                                    gLiq.DrawLine(this.penBlackWidth1, 485, 300,
                                                                       489, 340);

                                    // A stopped horizontal agitator shows one fixed phase, the one
                                    // that starts at the top (485, 300).
                                    gLiq.DrawLine(this.penBlackWidth1, 489, 340,
                                                                       493, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 493, 300,
                                                                       497, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 497, 340,
                                                                       501, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 501, 300,
                                                                       505, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 505, 340,
                                                                       509, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 509, 300,
                                                                       513, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 513, 340,
                                                                       517, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 517, 300,
                                                                       521, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 521, 340,
                                                                       525, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 525, 300,
                                                                       529, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 529, 340,
                                                                       533, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 533, 300,
                                                                       537, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 537, 340,
                                                                       541, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 541, 300,
                                                                       545, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 545, 340,
                                                                       549, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 549, 300,
                                                                       553, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 553, 340,
                                                                       557, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 557, 300,
                                                                       561, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 561, 340,
                                                                       565, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 565, 300,
                                                                       569, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 569, 340,
                                                                       573, 300);

                                    gLiq.DrawLine(this.penBlackWidth1, 573, 300,
                                                                       577, 340);

                                    gLiq.DrawLine(this.penBlackWidth1, 577, 340,
                                                                       581, 300);

                                    // The last fixed line ends at (585, 340).
                                    gLiq.DrawLine(this.penBlackWidth1, 581, 300,
                                                                       585, 340);
                                }
                                else if (this.showDiagonalMixer)
                                {
                                    // making the typical zig-zag pattern of the horizontal agitator lines
                                    float tan_schraage = (0.733333335f);
                                    // A stopped diagonal agitator shows the phase with the top
                                    // points offset by 4 px.
                                    int diLang = 8;
                                    int diStart1X = 452;
                                    int diStart1Y = 387;
                                    int diStart2X = 475;
                                    int diStart2Y = 420;

                                    int offSetTopp = 4;
                                    int offSetBunn = 0;
                                    // The same 18 teeth as the running pattern.
                                    for (int i = 0; i < 18; i++)
                                    {
                                        gLiq.DrawLine(this.penBlackWidth1,
                                            diStart1X + (i * diLang) + offSetTopp, diStart1Y - ((i * diLang) + offSetTopp) * tan_schraage,
                                            diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage);
                                        gLiq.DrawLine(this.penBlackWidth1,
                                            diStart2X + (i * diLang) + offSetBunn, diStart2Y - ((i * diLang) + offSetBunn) * tan_schraage,
                                            diStart1X + (i * diLang) + offSetTopp + diLang, diStart1Y - ((i * diLang) + offSetTopp + diLang) * tan_schraage);
                                    }
                                }

                                // The mill is a small cross around (534, 216) that alternates
                                // between an upright and a diagonal position each tick. The grey
                                // lines erase the previous position.
                                if (millActive)
                                {
                                    if (this.mill_status == true)
                                    {
                                        this.mill_status = false;

                                        // Grey erase of the diagonal arms drawn by the other
                                        // phase.
                                        gLiq.DrawLine(this.penLightGrayWidth2, 537, 214, 544, 207);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 525, 226, 532, 219);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 531, 214, 524, 207);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 543, 226, 536, 219);

                                        // Upright cross: each arm is 8 px long and starts 5 px
                                        // from the hub centre (534, 216).
                                        gLiq.DrawLine(this.penBlackWidth2, 534, 211, 534, 203);
                                        gLiq.DrawLine(this.penBlackWidth2, 534, 221, 534, 229);
                                        gLiq.DrawLine(this.penBlackWidth2, 522, 216, 530, 216);
                                        gLiq.DrawLine(this.penBlackWidth2, 538, 216, 546, 216);
                                        // The hub circle is drawn last in both phases, so the
                                        // crossing lines do not cover it.
                                        gLiq.DrawEllipse(this.penBlackWidth2, 530, 212, 8, 8);
                                    }
                                    else
                                    {
                                        this.mill_status = true;

                                        // Grey erase of the upright cross drawn by the other
                                        // phase.
                                        gLiq.DrawLine(this.penLightGrayWidth2, 534, 211, 534, 203);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 534, 221, 534, 229);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 522, 216, 530, 216);
                                        gLiq.DrawLine(this.penLightGrayWidth2, 538, 216, 546, 216);

                                        // Diagonal cross: four arms at 45 degrees around the hub.
                                        gLiq.DrawLine(this.penBlackWidth2, 537, 214, 544, 207);
                                        gLiq.DrawLine(this.penBlackWidth2, 525, 226, 532, 219);
                                        gLiq.DrawLine(this.penBlackWidth2, 531, 214, 524, 207);
                                        gLiq.DrawLine(this.penBlackWidth2, 543, 226, 536, 219);
                                        // The 8 px hub circle is centred on (534, 216).
                                        gLiq.DrawEllipse(this.penBlackWidth2, 530, 212, 8, 8);
                                    }
                                }
                                // No clip is active in this branch. The reset keeps the bitmap's
                                // Graphics state neutral at the end of the pass.
                                gLiq.ResetClip();


                                // Both pipes are first drawn in the background colour, clearing
                                // any active colouring from the last tick. The active container
                                // below recolours its own pipe.
                                if (this.showPrimaryComp)
                                {
                                    // Drawing the primary pipe in the background colour clears the
                                    // last pass's active colouring.
                                    this.primaryPipeDrawing.FillingBrush = backgroundBrush;
                                    // drawFilled paints the pipe with the brush just set.
                                    this.primaryPipeDrawing.drawFilled();
                                }

                                if (this.showPrimaryComp && this.showAlternativeComp)
                                {
                                    // The alternative pipe needs both component flags.
                                    this.alternativePipeDrawing.FillingBrush = backgroundBrush;
                                    this.alternativePipeDrawing.drawFilled();
                                }

                                // The result is overwritten inside each container case before it
                                // is used. Its value here matters only if no case matches.
                                if (maxLimit != 0)
                                {
                                    // Example: 480 kg of 600 kg gives 80.
                                    sbScale = (int)(actualStock * 100 / maxLimit);
                                }

                                switch (containerType)
                                {
                                    // In the mixer layout, bins are drawn by helper drawing
                                    // objects (alternativeSiloDrawing, primarySiloDrawing), not by
                                    // polygons inside this method.
                                    case CONTAINERTYPE.HORISONTAL_INTAKE_TANK:
                                        // Both component flags must be set, as in the liquid feed
                                        // layout.
                                        if (this.showPrimaryComp && this.showAlternativeComp)
                                        {
                                            // Blank the labels of every other container.
                                            this.lblIntakeTankPCID_value.Text = "";
                                            this.lblIntaketank_ScaleNo_value.Text = "";
                                            this.lblIntaketankActual_value.Text = "";
                                            this.lblSatTankPCID_value.Text = "";
                                            this.lblSatellittank_ScaleNo_value.Text = "";
                                            this.lblSatellittankActual_value.Text = "";
                                            this.lblPrimaryStock_value.Text = "";
                                            this.lblPrimaryNo_value.Text = "";
                                            this.lblPrimarySetpoint_value.Text = "";
                                            this.lblPrimaryActual_value.Text = "";
                                            
                                            // Rounded half to even, followed by the kg text.
                                            this.lblAlternativeStock_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                            // The number, setpoint and silo actual are printed
                                            // without rounding.
                                            this.lblAlternativeNo_value.Text = actualContainerNo.ToString();
                                            this.lblAlternativeSetpoint_value.Text = actualSetPoint.ToString();
                                            this.lblAlternativeActual_value.Text = actualSiloActual.ToString();

                                            // The silo is drawn before the fill properties are
                                            // set, so the new brush and percentage take effect on
                                            // the following draw call, one tick later.
                                            this.alternativeSiloDrawing.draw();

                                            if (maxLimit != 0)
                                            {
                                                // Recalculated here in double before the ladder is
                                                // applied.
                                                sbScale = (int)(actualStock * 100 / maxLimit);
                                                // Example with minLimit 200 and alarmLimit 100: 150
                                                // kg gives brushWarning.
                                                if (actualStock > minLimit)
                                                {
                                                    this.scaleBrush = this.brushRunning;
                                                }
                                                else if (actualStock > alarmLimit)
                                                {
                                                    this.scaleBrush = this.brushWarning;
                                                }
                                                else
                                                {
                                                    this.scaleBrush = this.brushError;
                                                }
                                                // Here ScaleAlarm is also cleared for levels at or
                                                // below 100 %, unlike the liquid feed bins, where
                                                // only the low-fill path clears it.
                                                if (sbScale > 100)
                                                {
                                                    // An overfilled silo raises the alarm.
                                                    ScaleAlarm = true;
                                                    sbScale = 100;
                                                }
                                                else
                                                {
                                                    // Any value up to 100, 0 included, clears it.
                                                    ScaleAlarm = false;
                                                }
                                                // drawing the alternative silo
                                                this.alternativeSiloDrawing.FillingBrush = this.scaleBrush;
                                                // The alternate 30 % calculation is switched on
                                                // below 31 %, but nothing in this method switches it
                                                // off again once the level rises.
                                                if (sbScale < 31)
                                                {
                                                    this.alternativeSiloDrawing.UseAlternate30PercentCalc = true;
                                                }
                                                // FillPercent receives the clamped 0..100 value. For
                                                // example, 540 kg of a 600 kg limit gives 90.
                                                this.alternativeSiloDrawing.FillPercent = sbScale;
                                            }

                                            // This condition repeats the enclosing one, so the
                                            // active pipe is always drawn on this path.
                                            if (this.showPrimaryComp && this.showAlternativeComp)
                                            {
                                                // The active pipe is drawn after the silo, on top of
                                                // it.
                                                this.alternativePipeDrawing.FillingBrush = this.brushPlantEquipmentActive;
                                                this.alternativePipeDrawing.drawFilled();
                                            }
                                        }
                                        break;

                                    case CONTAINERTYPE.PRIMARY_INTAKE_BIN:
                                        // Only showPrimaryComp is required here.
                                        if (this.showPrimaryComp)
                                        {
                                            // Blank the labels of every other container.
                                            this.lblIntakeTankPCID_value.Text = "";
                                            this.lblIntaketank_ScaleNo_value.Text = "";
                                            this.lblIntaketankActual_value.Text = "";
                                            this.lblSatTankPCID_value.Text = "";
                                            this.lblSatellittank_ScaleNo_value.Text = "";
                                            this.lblSatellittankActual_value.Text = "";
                                            this.lblAlternativeStock_value.Text = "";
                                            this.lblAlternativeNo_value.Text = "";
                                            this.lblAlternativeSetpoint_value.Text = "";
                                            this.lblAlternativeActual_value.Text = "";
                                            
                                            // Rounded half to even, followed by the kg text.
                                            this.lblPrimaryStock_value.Text = Math.Round(actualStock, 0) + " " + this.kg;
                                            this.lblPrimaryNo_value.Text = actualContainerNo.ToString();
                                            this.lblPrimarySetpoint_value.Text = actualSetPoint.ToString();
                                            this.lblPrimaryActual_value.Text = actualSiloActual.ToString();

                                            // As with the alternative silo, draw runs before
                                            // FillingBrush and FillPercent are updated, so the
                                            // display trails the data by one tick.
                                            this.primarySiloDrawing.draw();
                                                                                        
                                            if (maxLimit != 0)
                                            {
                                                // Recalculated in double before the ladder is
                                                // applied.
                                                sbScale = (int)(actualStock * 100 / maxLimit);
                                                if (actualStock > minLimit)
                                                {
                                                    this.scaleBrush = this.brushRunning;
                                                }
                                                else if (actualStock > alarmLimit)
                                                {
                                                    this.scaleBrush = this.brushWarning;
                                                }
                                                else
                                                {
                                                    this.scaleBrush = this.brushError;
                                                }
                                                if (sbScale > 100)
                                                {
                                                    ScaleAlarm = true;
                                                    // Clamped to 100 for FillPercent.
                                                    sbScale = 100;
                                                }
                                                else
                                                {
                                                    // Cleared for any level up to 100.
                                                    ScaleAlarm = false;
                                                }
                                                // drawing the primary silo
                                                this.primarySiloDrawing.FillingBrush = this.scaleBrush;
                                                // The same one-way switch to the alternate 30 %
                                                // calculation as for the alternative silo.
                                                if (sbScale < 31)
                                                {
                                                    this.primarySiloDrawing.UseAlternate30PercentCalc = true;
                                                }
                                                // FillPercent receives the clamped value.
                                                this.primarySiloDrawing.FillPercent = sbScale;
                                            }

                                            if (this.showPrimaryComp)
                                            {
                                                // The primary pipe is coloured active over the
                                                // background colouring drawn earlier.
                                                this.primaryPipeDrawing.FillingBrush = this.brushPlantEquipmentActive;
                                                this.primaryPipeDrawing.drawFilled();
                                            }
                                        }
                                        break;
                                }

                                // Content and maximum of the matched delivery; both stay 0 when
                                // nothing matches.
                                double containerActual_forware = 0;
                                double containerMax_forware = 0;
                                // The mix silo is drawn with the fill state left from the previous
                                // tick, and then the state is updated from the delivery list.
                                this.mixSiloDrawing.draw();
                                if (mPViewDeliveryList.Count > 0)
                                {
                                    // The foreach casts each entry to MPViewDelivery, so an entry
                                    // of another type throws into the outer catch.
                                    foreach (MPViewDelivery mpViewDelivery in mPViewDeliveryList)
                                    {
                                        // Deliveries are matched by comparing the silo id's text
                                        // with the combo box's selected item text. A null
                                        // selection would throw, and the outer catch would end the
                                        // pass.
                                        if (mpViewDelivery.DeliveryToMixsiloId.ToString() == cbMPViewDelivery.SelectedItem.ToString())
                                        {
                                            // Values taken from the first delivery whose silo id
                                            // matches the selection.
                                            containerActual_forware = mpViewDelivery.ActualMixsiloContentsKg;
                                            containerMax_forware = mpViewDelivery.MaxInMixsiloKg;
                                            // A delivery with a maximum of 0 stops the search and
                                            // leaves the previous FillPercent, avoiding a division
                                            // by zero.
                                            if (containerMax_forware == 0)
                                            {
                                                break;
                                            }
                                            // The percentage is computed in double and truncated.
                                            // For example, 3500 kg of 5000 kg gives 70. The value
                                            // is clamped to 100 and raises ScaleAlarm above that.
                                            sbScale = (int)(containerActual_forware * 100 / containerMax_forware);
                                            // Example: 5500 kg of 5000 kg gives 110, which is
                                            // drawn as 100 with ScaleAlarm set.
                                            if (sbScale > 100)
                                            {
                                                ScaleAlarm = true;
                                                sbScale = 100;
                                            }
                                            else
                                            {
                                                ScaleAlarm = false;
                                            }
                                            // The new percentage shows on the next pass, since the
                                            // silo was already drawn above.
                                            this.mixSiloDrawing.FillPercent = sbScale;
                                            // Only the first matching delivery is used. Later
                                            // entries with the same silo id are ignored.
                                            break;
                                        }
                                    }
                                }
                                // The pipe to the mix silo shows active only while deliveries
                                // exist and no transfer from the buffer silo is flagged.
                                Brush pipeBrush = this.brushPlantEquipmentActive;
                                // Example: a non-empty list while transferingFromBufferSilo is
                                // true still paints the pipe inactive.
                                if (mPViewDeliveryList.Count > 0 && !this.transferingFromBufferSilo)
                                {
                                    pipeBrush = this.brushPlantEquipmentActive;
                                }
                                else
                                {
                                    // Inactive when there are no deliveries or a buffer silo
                                    // transfer is flagged.
                                    pipeBrush = this.brushPlantEquipmentNotActive;
                                }

                                // draw the pipe for the mixsilo
                                if (this.showHorizontalMixerUndercontainer || this.showDiagonalMixer)
                                {
                                    // The mix silo pipe is drawn only when one of the lower mixer
                                    // layouts is shown.
                                    this.pipeMixSiloDrawing.FillingBrush = pipeBrush;
                                    this.pipeMixSiloDrawing.drawFilled();
                                }

                                // Ends the mixer branch; the finally block then invalidates the
                                // picture box.
                                break;
                        }
                                                
                    } 
                    catch (Exception e)
                    {
                        // Any exception in the paint pass is logged with its stack trace and
                        // discarded. The next timer tick tries again.
                        GUI_Logger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    }
                    finally
                    {
                        // Invalidate runs even after an exception, so the picture box always shows
                        // what was drawn into the bitmap so far.
                        pictureBoxPlantOverview.Invalidate();
                    }
                }
            }
            else
            {
                // Once the application stops running, the paint timer is disabled and this method
                // is not called again from it.
                timerPaintScale.Enabled = false;
            }
        }
    }
}
