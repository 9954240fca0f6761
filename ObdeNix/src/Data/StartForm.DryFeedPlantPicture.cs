/*
 * Paints the dry-feed plant diagram of the start form onto a supplied Graphics and refreshes the
 * container labels and delivery panels that go with it. Plant state is read from the overview
 * objects in coh.plantViews and from the scale list in entityHolder. The active delivery list is
 * then walked under a lock, turning per-plant feedhopper, return-outlet and receiver flags on.
 * Those flags pick the active or inactive style for each pipe and valve. All shapes sit at fixed
 * offsets from the origin x=501, y=200: plant 1 to the left and an optional plant 2 mirrored to
 * the right, in one of two layouts chosen by whether any scale is active on the plant.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanrarex.Ixvario.UI.Data
{
    using Lanrarex.Ixvario.PDBServer.BusinessEntities;
    using Lanrarex.Ixvario.UI.PlantItem;
    using Pipe = Lanrarex.Ixvario.UI.PlantItem.Pipe;
    using Silo = Lanrarex.Ixvario.UI.PlantItem.Silo;
    using Section = Lanrarex.Ixvario.UI.PlantItem.Section;
    using Lanrarex.Ixvario.UI.Util;

    public partial class StartForm : Form
    {
        /// <summary>
        /// Each call rebuilds every shape from the current state, and only the dryFeedScale field
        /// is kept across calls. Indexes 1 and 2 of coh.plantViews and index 1 of M_ScaleList.List
        /// are read without checks. Those entries must exist and hold the cast types, or the call
        /// throws before anything is drawn.
        /// </summary>
        private void drawDryFeedPlant(Graphics g)
        {
            // po1 and po2 only choose the device drawn under each plant's receiver valve.
            // Everything else, including the container data used while both plants are shown,
            // comes from view 1.
            PlantOverviewObj po1 = (PlantOverviewObj)coh.plantViews[1];
            PlantOverviewObj po2 = (PlantOverviewObj)coh.plantViews[2];
            // One delivery plant gives 1. Any other count, zero included, gives 2, which draws the
            // mirrored second plant.
            int lastplant = (this.entityHolder.DeliveryPlantNumbers.Count == 1) ? 1 : 2;
            // Any non-zero count, negative included, selects the layout with scale, silos and
            // buffer tanks; zero selects the plain mix-silo layout.
            bool dryFeedPlantActive = (coh.NoOfActiveScalesOnPlant == 0) ? false : true;
            int fillpercent = 0;
            // Only MaxInTank and ActualContentKg of this scale are read, to set the scale tank's
            // fill level.
            Scale s = ((Scale)entityHolder.M_ScaleList.List[1]).clone();
            // Taken from view 1 and used only to move or reset the scale tank's agitator below.
            bool agigatorActive = ((PlantOverviewObj)coh.plantViews[1]).agigator1Active;
            // The container type decides which label set, primary or alternative, and which small
            // silo receive the figures below.
            CONTAINERTYPE containerType = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ContainerType;
            // Holds ActualContentKg: it is shown with the kg unit and divided by maxLimit for the
            // silo fill level.
            double actualContentVolume = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ActualContentKg;
            int containerNumber = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.ContainerNumber;
            int actual = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.SiloActual;
            int setpoint = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.SetPoint;
            double maxLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.MaxLimit;
            double minLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.MinLimit;
            double alarmLimit = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.AlarmLimit;
            // Selects which buffer tank is drawn full: 1 for the left one, 2 for the right one,
            // any other value neither.
            int buffertankId = ((PlantOverviewObj)coh.plantViews[1]).localOperationMessage.BuffertankId;
            // Fixed origin of the diagram; every shape is an offset from it, plant 1 at x minus an
            // offset and plant 2 at x plus the same offset. y is later lowered by 50 and raised
            // back around each receiver section, so the order of those steps matters.
            int x = 501;
            int y = 200;
            // p1 to p9 are scratch points reassigned before each pipe. Point is a struct, so an
            // array built from them holds its own copies and later reassignment leaves earlier
            // pipes unchanged.
            Point p1;
            Point p2;
            Point p3;
            Point p4;
            Point p5;
            Point p6;
            Point p7;
            Point p8;
            Point p9;

            // The six flags start false on each pass and only the delivery loop sets them. All
            // pipe and valve styling reads them, so the loop must run before any drawing.
            bool showFeedhopperActivePlant1 = false;
            bool showReturnOutletActivePlant1 = false;
            bool showReceiverActivePlant1 = false;
            bool showFeedhopperActivePlant2 = false;
            bool showReturnOutletActivePlant2 = false;
            bool showReceiverActivePlant2 = false;

            // All six delivery panels are hidden on every pass before the loop refills them;
            // nothing in this method sets them visible again.
            this.pnlPlant1Feedhopper.Visible = false;
            this.pnlPlant1Receiver.Visible = false;
            this.pnlPlant1ReturnOutlet.Visible = false;
            this.pnlPlant2Feedhopper.Visible = false;
            this.pnlPlant2Receiver.Visible = false;
            this.pnlPlant2ReturnOutlet.Visible = false;

            if (dryFeedPlantActive)
            {
                // Called in both branches with the same flag, so label visibility follows the
                // current layout on every repaint.
                this.showHideLabels(dryFeedPlantActive);

                // The stock is rounded to whole kilograms with Math.Round's default to-even rule:
                // 1234.6 shows as 1235 and 1234.5 as 1234. The other container's four labels are
                // blanked, so values left over from an earlier container type don't remain.
                if (containerType == CONTAINERTYPE.PRIMARY)
                {
                    this.lblPrimaryStock_value.Text = Math.Round(actualContentVolume, 0) + " " + this.kg;
                    this.lblPrimaryNo_value.Text = containerNumber.ToString();
                    this.lblPrimarySetpoint_value.Text = setpoint.ToString();
                    this.lblPrimaryActual_value.Text = actual.ToString();
                    this.lblAlternativeStock_value.Text = "";
                    this.lblAlternativeNo_value.Text = "";
                    this.lblAlternativeSetpoint_value.Text = "";
                    this.lblAlternativeActual_value.Text = "";
                }
                else if (containerType == CONTAINERTYPE.ALTERNATIVE)
                {
                    this.lblPrimaryStock_value.Text = "";
                    this.lblPrimaryNo_value.Text = "";
                    this.lblPrimarySetpoint_value.Text = "";
                    this.lblPrimaryActual_value.Text = "";
                    this.lblAlternativeStock_value.Text = Math.Round(actualContentVolume, 0) + " " + this.kg;
                    this.lblAlternativeNo_value.Text = containerNumber.ToString();
                    this.lblAlternativeSetpoint_value.Text = setpoint.ToString();
                    this.lblAlternativeActual_value.Text = actual.ToString();
                }
                else
                {
                    // Any container type other than PRIMARY or ALTERNATIVE blanks all eight
                    // labels.
                    this.lblPrimaryStock_value.Text = "";
                    this.lblPrimaryNo_value.Text = "";
                    this.lblPrimarySetpoint_value.Text = "";
                    this.lblPrimaryActual_value.Text = "";
                    this.lblAlternativeStock_value.Text = "";
                    this.lblAlternativeNo_value.Text = "";
                    this.lblAlternativeSetpoint_value.Text = "";
                    this.lblAlternativeActual_value.Text = "";
                }

                // Re-applied on every paint while the plant is active. The inactive branch doesn't
                // call it, so menu permissions stay as they were last set.
                this.setupMenuItemPermissions();
            }
            else
            {
                this.showHideLabels(dryFeedPlantActive);
            }

            // The delivery list is enumerated while holding its own monitor, so code elsewhere
            // that locks the same object can't change it mid-loop. Only the panel fill calls run
            // inside the lock; no drawing does.
            lock (this.entityHolder.M_DF_ActiveDeliveryList_Adv)
            {
                // Flags are OR-ed over all deliveries: one matching delivery turns a flag on and
                // no later one turns it off. A fill method runs once per matching delivery, so
                // with two matches the later delivery's call runs last. Deliveries with a plant id
                // other than 1 or 2 are skipped.
                foreach (DF_ActiveDelivery e in this.entityHolder.M_DF_ActiveDeliveryList_Adv)
                {
                    if (e.DeliveryPlantId == 1)
                    {
                        if (e.FeedhopperRunning)
                        {
                            showFeedhopperActivePlant1 = true;
                            this.fillPnlPlant1Feedhopper(e, dryFeedPlantActive);
                        }

                        if (e.MixsiloReturnOutletOpen)
                        {
                            showReturnOutletActivePlant1 = true;
                            this.fillPnlPlant1ReturnOutlet(e);
                        }

                        if (e.ReceiverOutletValveOpen)
                        {
                            showReceiverActivePlant1 = true;
                            this.fillPnlPlant1Receiver(e, dryFeedPlantActive);
                        }

                        // Mix-silo and section-silo return outlets share one flag, as do the two
                        // feedhopper states below, so either source lights the same pipe.
                        if (e.SectionsiloReturnOutletOpen)
                        {
                            showReturnOutletActivePlant1 = true;
                            this.fillPnlPlant1ReturnOutletSectionSilo(e);
                        }

                        if (e.SectionsiloFeedhopperRunning)
                        {
                            showFeedhopperActivePlant1 = true;
                            this.fillPnlPlant1FeedhopperSectionSilo(e);
                        }
                    }

                    // Same mapping as plant 1, feeding the plant-2 flags and panels.
                    if (e.DeliveryPlantId == 2)
                    {
                        if (e.FeedhopperRunning)
                        {
                            showFeedhopperActivePlant2 = true;
                            this.fillPnlPlant2Feedhopper(e, dryFeedPlantActive);
                        }

                        if (e.MixsiloReturnOutletOpen)
                        {
                            showReturnOutletActivePlant2 = true;
                            this.fillPnlPlant2ReturnOutlet(e);
                        }

                        if (e.ReceiverOutletValveOpen)
                        {
                            showReceiverActivePlant2 = true;
                            this.fillPnlPlant2Receiver(e, dryFeedPlantActive);
                        }

                        if (e.SectionsiloReturnOutletOpen)
                        {
                            showReturnOutletActivePlant2 = true;
                            this.fillPnlPlant2ReturnOutletSectionSilo(e);
                        }

                        if (e.SectionsiloFeedhopperRunning)
                        {
                            showFeedhopperActivePlant2 = true;
                            this.fillPnlPlant2FeedhopperSectionSilo(e);
                        }
                    }
                }
            }

            if (dryFeedPlantActive)
            {
                // The scale tank is created once and kept in a field, so its ShowAgiator and
                // FillPercent values and its agitator state carry over between paints.
                if (this.dryFeedScale == null)
                {
                    this.dryFeedScale = new Tank();
                }

                // With x=501 and y=200 the tank is placed at (432, 182).
                this.dryFeedScale.X = x - 69;
                this.dryFeedScale.Y = y - 18;
                this.dryFeedScale.GraphicsObject = g;
                // The agitator is hidden for the draw call and switched back on afterwards,
                // leaving ShowAgiator true on the kept object.
                this.dryFeedScale.ShowAgiator = false;
                this.dryFeedScale.draw();
                this.dryFeedScale.ShowAgiator = true;
                // A zero MaxInTank skips the update and keeps the previous FillPercent. The cast
                // applies to ActualContentKg alone, before the multiplication: 750.9 kg becomes
                // 750, and 750 * 100 / 1000 gives 75. The result is assigned to an int, so
                // MaxInTank must be an integer type here and the division truncates.
                if (s.MaxInTank != 0)
                {
                    fillpercent = (int)s.ActualContentKg * 100 / s.MaxInTank;
                    this.dryFeedScale.FillPercent = fillpercent;
                }

                // Runs on every paint, so moving or resetting follows agigatorActive as it stands
                // at that repaint.
                if (agigatorActive)
                {
                    this.dryFeedScale.moveAgiator();
                }
                else
                {
                    this.dryFeedScale.resetAgiator();
                }

                // Primary silo
                SiloSmall primarySilo = new SiloSmall();
                // The primary silo is placed at (403, 10). Both silos are drawn on every pass, but
                // only the one matching containerType gets a FillPercent, and only after its draw
                // call.
                primarySilo.GraphicsObject = g;
                primarySilo.X = x - 98;
                primarySilo.Y = y - 190;

                primarySilo.draw();
                if (containerType == CONTAINERTYPE.PRIMARY)
                {
                    // The fill is the actual content as a share of maxLimit, computed in double
                    // and truncated: 1234.5 kg against a maxLimit of 5000 gives 24.69, stored as
                    // 24. A zero maxLimit leaves FillPercent unset.
                    if (maxLimit != 0)
                    {
                        fillpercent = (int)((actualContentVolume * 100) / maxLimit);
                        primarySilo.FillPercent = fillpercent;
                    }
                }

                // Alternative silo
                SiloSmall alternativeSilo = new SiloSmall();
                alternativeSilo.GraphicsObject = g;
                // The alternative silo is placed at (563, 10).
                alternativeSilo.X = x + 62;
                alternativeSilo.Y = y - 190;

                alternativeSilo.draw();
                if (containerType == CONTAINERTYPE.ALTERNATIVE)
                {
                    if (maxLimit != 0)
                    {
                        fillpercent = (int)((actualContentVolume * 100) / maxLimit);
                        alternativeSilo.FillPercent = fillpercent;
                    }
                }

                Pipe p = new Pipe();

                p.GraphicsObject = g;
                p.FillingBrush = Brushes.Black;
                p.Width = 2;
                // Both pipes start at the scale top (501, 181) and rise to y-60 = 140. They then
                // branch to x-80 = 421 and x+80 = 581 and rise to y-92 = 108.
                p1 = new Point(x, y - 19);
                p2 = new Point(x, y - 60);
                p3 = new Point(x - 80, y - 60);
                p4 = new Point(x - 80, y - 92);
                p.Points = new Point[] { p1, p2, p3, p4 };
                p.drawFilled();

                Pipe p21 = new Pipe();

                p21.GraphicsObject = g;
                p21.FillingBrush = Brushes.Black;
                p21.Width = 2;

                p1 = new Point(x, y - 19);
                p2 = new Point(x, y - 60);
                p3 = new Point(x + 80, y - 60);
                p4 = new Point(x + 80, y - 92);

                p21.Points = new Point[] { p1, p2, p3, p4 };
                p21.drawFilled();

                SiloSmall siloP1 = new SiloSmall();

                siloP1.GraphicsObject = g;
                // The two buffer tanks are placed side by side at (469, 323) and (499, 323). Only
                // the one matching buffertankId is set to 100, after its draw call.
                siloP1.X = x - 32;
                siloP1.Y = y + 123;
                siloP1.draw();
                if (buffertankId == 1)
                {
                    siloP1.FillPercent = 100;
                }

                SiloSmall siloP2 = new SiloSmall();

                siloP2.GraphicsObject = g;
                siloP2.X = x - 2;
                siloP2.Y = y + 123;
                siloP2.draw();
                if (buffertankId == 2)
                {
                    siloP2.FillPercent = 100;
                }
            }
            else
            {
                // With no active scale, only a mix silo at (424, 235) is drawn instead of the
                // scale, the silos and the buffer tanks.
                Silo mixSilo = new Silo();

                mixSilo.GraphicsObject = g;
                mixSilo.X = x - 77;
                mixSilo.Y = y + 35;
                mixSilo.draw();
            }

            if (dryFeedPlantActive)
            {
                Pipe feedhopperPipe = new Pipe();
                Pipe receiverPipe = new Pipe();
                Pipe returnPipe = new Pipe();
                feedhopperPipe.GraphicsObject = g;
                receiverPipe.GraphicsObject = g;
                returnPipe.GraphicsObject = g;
                feedhopperPipe.Width = 2;
                receiverPipe.Width = 2;
                returnPipe.Width = 2;
                // Plant 1's pipe loop: the feedhopper pipe runs from (487, 422) down to 462 and
                // left to x-495 = 6. The receiver pipe starts one pixel lower at (6, 463), rises
                // to y-80 = 120 and runs right to x-300 = 201. The return pipe continues from that
                // shared point to 401, drops to 422 and runs back to 487, closing on the
                // feedhopper start.
                p1 = new Point(x - 14, y + 222);
                p2 = new Point(x - 14, y + 262);
                p3 = new Point(x - 495, y + 262);
                p4 = new Point(x - 495, y + 263);
                p5 = new Point(x - 495, y - 80);
                p6 = new Point(x - 300, y - 80);
                p7 = new Point(x - 100, y - 80);
                p8 = new Point(x - 100, y + 222);
                p9 = new Point(x - 14, y + 222);

                feedhopperPipe.Points = new Point[] { p1, p2, p3 };
                receiverPipe.Points = new Point[] { p4, p5, p6 };
                returnPipe.Points = new Point[] { p6, p7, p8, p9 };
                if (showFeedhopperActivePlant1)
                {
                    feedhopperPipe.drawActive();
                }
                else
                {
                    feedhopperPipe.drawDeactive();
                }

                if (showReceiverActivePlant1)
                {
                    receiverPipe.drawActive();
                }
                else
                {
                    receiverPipe.drawDeactive();
                }

                // In this layout the return pipe is drawn inactive whatever
                // showReturnOutletActivePlant1 holds; only the mix-silo layout reads that flag.
                returnPipe.drawDeactive();
            }
            else
            {
                Pipe feedhopperPipe = new Pipe();
                Pipe receiverPipe = new Pipe();
                Pipe returnPipe = new Pipe();
                feedhopperPipe.GraphicsObject = g;
                receiverPipe.GraphicsObject = g;
                returnPipe.GraphicsObject = g;
                feedhopperPipe.Width = 2;
                receiverPipe.Width = 2;
                returnPipe.Width = 2;
                // Same loop in the mix-silo layout: the loop starts at x-39 = 462 and its top leg
                // runs along y-180 = 20 instead of 120. The return pipe ends at y+35 = 235, the
                // mix silo's Y, so it has three points.
                p1 = new Point(x - 39, y + 145);
                p2 = new Point(x - 39, y + 262);
                p3 = new Point(x - 495, y + 262);
                p4 = new Point(x - 495, y + 263);
                p5 = new Point(x - 495, y - 180);
                p6 = new Point(x - 300, y - 180);
                p7 = new Point(x - 39, y - 180);
                p8 = new Point(x - 39, y + 35);

                feedhopperPipe.Points = new Point[] { p1, p2, p3 };
                receiverPipe.Points = new Point[] { p4, p5, p6 };
                returnPipe.Points = new Point[] { p6, p7, p8 };
                if (showFeedhopperActivePlant1)
                {
                    feedhopperPipe.drawActive();
                }
                else
                {
                    feedhopperPipe.drawDeactive();
                }

                if (showReceiverActivePlant1)
                {
                    receiverPipe.drawActive();
                }
                else
                {
                    receiverPipe.drawDeactive();
                }

                if (showReturnOutletActivePlant1)
                {
                    returnPipe.drawActive();
                }
                else
                {
                    returnPipe.drawDeactive();
                }
            }

            // Return outlets
            {
                // The receiver section is drawn 50 pixels higher: y drops to 150 here and returns
                // to 200 after plant 1. It is lowered and restored again for plant 2, so offsets
                // in these blocks count from 150.
                y -= 50;
                Pipe receiverInletPipe = new Pipe();
                receiverInletPipe.GraphicsObject = g;
                receiverInletPipe.Width = 2;
                // The inlet starts one pixel above the end of the receiver pipe drawn earlier,
                // both at x-300 = 201. When active, 150-31 = 119 against 200-80 = 120; when
                // inactive, 150-131 = 19 against 200-180 = 20. It ends at 140, the valve's Y.
                if (dryFeedPlantActive)
                {
                    p1 = new Point(x - 300, y - 31);
                }
                else
                {
                    p1 = new Point(x - 300, y - 131);
                }

                p2 = new Point(x - 300, y - 10);
                receiverInletPipe.Points = new Point[] { p1, p2 };
                if (showReceiverActivePlant1)
                {
                    receiverInletPipe.drawActive();
                }
                else
                {
                    receiverInletPipe.drawDeactive();
                }

                // Receiver valve
                {
                    Pipe receiverOutletPipe = new Pipe();
                    receiverOutletPipe.GraphicsObject = g;
                    receiverOutletPipe.Width = 2;
                    // The outlet pipe runs from 169 to 184 below the valve, ending one pixel above
                    // the receiving device at y+35 = 185.
                    p1 = new Point(x - 300, y + 19);
                    p2 = new Point(x - 300, y + 34);
                    receiverOutletPipe.Points = new Point[] { p1, p2 };
                    if (showReceiverActivePlant1)
                    {
                        receiverOutletPipe.drawActive();
                    }
                    else
                    {
                        receiverOutletPipe.drawDeactive();
                    }

                    // The valve is placed at (179, 140), 22 pixels left of the pipe at 201. Its
                    // open state follows the same receiver flag as the inlet and outlet pipes.
                    Valve rv = new Valve();
                    rv.GraphicsObject = g;
                    rv.X = x - 322;
                    rv.Y = y - 10;
                    rv.ValveIsOpen = showReceiverActivePlant1;
                    rv.draw();

                    // One device at most is drawn, checked in this order: pen, then section silo,
                    // then section. The pen is a small tank with a trough under it at y+131 = 281.
                    // With none of the three flags set, nothing is drawn below the valve.
                    if (po1.showPen)
                    {
                        TankSmall receiver = new TankSmall();
                        receiver.GraphicsObject = g;
                        receiver.X = x - 342;
                        receiver.Y = y + 35;
                        receiver.draw();
                        Trough extractor = new Trough();
                        extractor.GraphicsObject = g;
                        extractor.X = x - 349;
                        extractor.Y = y + 131;
                        extractor.draw();
                    }
                    else if (po1.showSectionSilo)
                    {
                        Silo section = new Silo();
                        section.GraphicsObject = g;
                        section.X = x - 338;
                        section.Y = y + 35;
                        section.draw();
                    }
                    else if (po1.showSection)
                    {
                        Section section = new Section();
                        section.GraphicsObject = g;
                        section.X = x - 345;
                        section.Y = y + 35;
                        section.draw();
                    }

                    // Restores y to 200 before plant 2's pipe loop, which uses plant 1's offsets
                    // with x added instead of subtracted.
                    y += 50;
                    // Plant 2 is drawn only when lastplant is 2. Its block is nested inside plant
                    // 1's receiver block, so it always follows plant 1's drawing.
                    if (lastplant > 1)
                    {
                        if (dryFeedPlantActive)
                        {
                            Pipe feedhopperPipe = new Pipe();
                            Pipe receiverPipe = new Pipe();
                            Pipe returnPipe = new Pipe();
                            feedhopperPipe.GraphicsObject = g;
                            receiverPipe.GraphicsObject = g;
                            returnPipe.GraphicsObject = g;
                            feedhopperPipe.Width = 2;
                            receiverPipe.Width = 2;
                            returnPipe.Width = 2;
                            // Mirrored loop: the feedhopper starts at (515, 422), the outer leg
                            // runs at x+495 = 996, and the receiver and return pipes meet at (801,
                            // 120).
                            p1 = new Point(x + 14, y + 222);
                            p2 = new Point(x + 14, y + 262);
                            p3 = new Point(x + 495, y + 262);
                            p4 = new Point(x + 495, y + 263);
                            p5 = new Point(x + 495, y - 80);
                            p6 = new Point(x + 300, y - 80);
                            p7 = new Point(x + 100, y - 80);
                            p8 = new Point(x + 100, y + 222);
                            p9 = new Point(x + 14, y + 222);

                            feedhopperPipe.Points = new Point[] { p1, p2, p3 };
                            receiverPipe.Points = new Point[] { p4, p5, p6 };
                            returnPipe.Points = new Point[] { p6, p7, p8, p9 };
                            if (showFeedhopperActivePlant2)
                            {
                                feedhopperPipe.drawActive();
                            }
                            else
                            {
                                feedhopperPipe.drawDeactive();
                            }

                            if (showReceiverActivePlant2)
                            {
                                receiverPipe.drawActive();
                            }
                            else
                            {
                                receiverPipe.drawDeactive();
                            }

                            // As for plant 1, this layout draws the return pipe inactive
                            // regardless of showReturnOutletActivePlant2.
                            returnPipe.drawDeactive();
                        }
                        else
                        {
                            // In the mix-silo layout plant 2's silo is placed here at (502, 235),
                            // while plant 1's silo was drawn earlier with the other layout shapes.
                            Silo mixSilo2 = new Silo();
                            mixSilo2.GraphicsObject = g;
                            mixSilo2.X = x + 1;
                            mixSilo2.Y = y + 35;
                            mixSilo2.draw();

                            Pipe feedhopperPipe = new Pipe();
                            Pipe receiverPipe = new Pipe();
                            Pipe returnPipe = new Pipe();
                            feedhopperPipe.GraphicsObject = g;
                            receiverPipe.GraphicsObject = g;
                            returnPipe.GraphicsObject = g;
                            feedhopperPipe.Width = 2;
                            receiverPipe.Width = 2;
                            returnPipe.Width = 2;
                            p1 = new Point(x + 39, y + 145);
                            p2 = new Point(x + 39, y + 262);
                            p3 = new Point(x + 495, y + 262);
                            p4 = new Point(x + 495, y + 263);
                            p5 = new Point(x + 495, y - 180);
                            p6 = new Point(x + 300, y - 180);
                            p7 = new Point(x + 39, y - 180);
                            p8 = new Point(x + 39, y + 35);

                            feedhopperPipe.Points = new Point[] { p1, p2, p3 };
                            receiverPipe.Points = new Point[] { p4, p5, p6 };
                            returnPipe.Points = new Point[] { p6, p7, p8 };
                            if (showFeedhopperActivePlant2)
                            {
                                feedhopperPipe.drawActive();
                            }
                            else
                            {
                                feedhopperPipe.drawDeactive();
                            }

                            if (showReceiverActivePlant2)
                            {
                                receiverPipe.drawActive();
                            }
                            else
                            {
                                receiverPipe.drawDeactive();
                            }

                            if (showReturnOutletActivePlant2)
                            {
                                returnPipe.drawActive();
                            }
                            else
                            {
                                returnPipe.drawDeactive();
                            }
                        }

                        // Second 50-pixel lift, for plant 2's receiver section; it is undone at
                        // the end of the block.
                        y -= 50;
                        Pipe p22 = new Pipe();
                        p22.GraphicsObject = g;
                        p22.Width = 2;
                        if (dryFeedPlantActive)
                        {
                            // Mirrored inlet at x+300 = 801, with the same one-pixel overlap rule
                            // as plant 1: 119 when active, 19 when inactive.
                            p1 = new Point(x + 300, y - 31);
                        }
                        else
                        {
                            p1 = new Point(x + 300, y - 131);
                        }

                        p2 = new Point(x + 300, y - 10);
                        p22.Points = new Point[] { p1, p2 };
                        if (showReceiverActivePlant2)
                        {
                            p22.drawActive();
                        }
                        else
                        {
                            p22.drawDeactive();
                        }

                        // Receiver valve
                        {
                            Pipe receiverOutletPipe2 = new Pipe();
                            receiverOutletPipe2.GraphicsObject = g;
                            receiverOutletPipe2.Width = 2;
                            p1 = new Point(x + 300, y + 19);
                            p2 = new Point(x + 300, y + 34);
                            receiverOutletPipe2.Points = new Point[] { p1, p2 };
                            if (showReceiverActivePlant2)
                            {
                                receiverOutletPipe2.drawActive();
                            }
                            else
                            {
                                receiverOutletPipe2.drawDeactive();
                            }

                            Valve rv2 = new Valve();
                            rv2.GraphicsObject = g;
                            // The valve is placed at (779, 140), 22 pixels left of the pipe at
                            // 801, the same offset as plant 1's valve.
                            rv2.X = x + 278;
                            rv2.Y = y - 10;
                            rv2.ValveIsOpen = showReceiverActivePlant2;
                            rv2.draw();
                        }

                        // Uses po2's flags in the same pen, section silo, section order as plant
                        // 1.
                        if (po2.showPen)
                        {
                            TankSmall receiver = new TankSmall();
                            receiver.GraphicsObject = g;
                            receiver.X = x + 258;
                            receiver.Y = y + 35;
                            receiver.draw();
                            Trough extractor = new Trough();
                            extractor.GraphicsObject = g;
                            extractor.X = x + 251;
                            extractor.Y = y + 131;
                            extractor.draw();
                        }
                        else if (po2.showSectionSilo)
                        {
                            Silo section = new Silo();
                            section.GraphicsObject = g;
                            section.X = x + 262;
                            section.Y = y + 35;
                            section.draw();
                        }
                        else if (po2.showSection)
                        {
                            Section section = new Section();
                            section.GraphicsObject = g;
                            section.X = x + 255;
                            section.Y = y + 35;
                            section.draw();
                        }

                        // Restores y to 200 as the last step of the method.
                        y += 50;
                    }
                }
            }
        }
    }
}
