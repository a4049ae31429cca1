/*
 * Draws the phantom motion profiles on the ZedGraph pane and fills the parameter panels beside it.
 * InitializeGraph sets the Y ranges and which panels show for the current dynamicPhantomModel,
 * then calls every UpdateGraph method with x = 0. Each update method samples one motion over a
 * window centred on x that spans graphCycles times MaxCycleTime. It reuses the curve it finds by
 * name or adds it, and it sets updateGraph rather than redrawing. The IS update caches gate points
 * while sampling and hands them to UpdateGraphGating, while the UpdateTable methods only raise
 * flags.
 */
using MotionControl.Classes;
using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;
using System.Resources;

namespace MotionControl
{
    // This part of MainForm contains the graph updates
    public partial class MainForm : Form
    {
        /// <summary>
        /// Configures the pane for the current model and then draws every curve at x = 0; curves
        /// are looked up by name, so calling this again updates the existing curves instead of
        /// adding duplicates.
        /// </summary>
        private void InitializeGraph()
        {
            GraphPane g = zedGraphControl.GraphPane;

            // Removes only the axis at index 1 when more than one Y axis exists, so a repeated
            // initialization goes back toward a single left axis.
            if (g.YAxisList.Count > 1)
            {
                g.YAxisList.RemoveAt(1);
            }

            switch (dynamicPhantomModel)
            {
                // Pelvis uses a symmetric range of plus and minus
                // DynamicPelvisIsAmplitudeRange.Maximum (a maximum of 20 gives -20 to 20) and
                // hides the LR, GA and ECG panels, the Y2 axis and ShowHideParameters.
                case DynamicPhantomModel.Pelvis:
                    g.YAxis.Scale.Max = (double)Classes.Validation.DynamicPelvisIsAmplitudeRange.Maximum;
                    g.YAxis.Scale.Min = (double)Classes.Validation.DynamicPelvisIsAmplitudeRange.Maximum * -1;

                    lrParametersViewControl.Visible = false;
                    gaParametersViewControl.Visible = false;
                    gaParametersViewControl.Mode = ViewMode.Standard;
                    ecgParametersViewControl.Visible = false;
                    isParametersViewControl.Visible = true;
                    isParametersViewControl.Mode = ViewMode.Standard;

                    apParametersViewControl.Visible = true;
                    apParametersViewControl.Mode = ViewMode.Standard;

                    g.Y2Axis.IsVisible = false;
                    ecgParametersViewControl.Visible = false;
                    ShowHideParameters.Visible = false;

                    break;
                // Cardiac is the only model that shows the Y2 axis, coloured orange to match the
                // ecg curve that UpdateGraphEcgPoints moves onto it; the IS panel switches to
                // ISCardiac mode.
                case DynamicPhantomModel.Cardiac:
                    g.YAxis.Scale.Max = AppSettings.CardiacYAxisScaleMax;
                    g.YAxis.Scale.Min = -AppSettings.CardiacYAxisScaleMax;

                    g.Y2Axis.IsVisible = true;
                    g.Y2Axis.Title.IsVisible = false;
                    g.Y2Axis.Color = Color.Orange;
                    g.Y2Axis.MajorTic.Color = Color.Orange;
                    g.Y2Axis.MinorTic.Color = Color.Orange;
                    g.Y2Axis.MajorGrid.Color = Color.Orange;
                    g.Y2Axis.MinorGrid.Color = Color.Orange;
                    g.Y2Axis.Scale.FontSpec.FontColor = Color.Orange;
                    g.Y2Axis.MajorGrid.IsZeroLine = false;
                    g.Y2Axis.Scale.Max = (double)Classes.Validation.CardiacECGAmplitudeRange.Maximum;
                    g.Y2Axis.Scale.Min = (double)Classes.Validation.CardiacECGAmplitudeRange.Maximum * -1;

                    ecgParametersViewControl.Visible = true;

                    lrParametersViewControl.Visible = true;
                    lrParametersViewControl.Mode = ViewMode.Cardiac;

                    apParametersViewControl.Visible = true;
                    apParametersViewControl.Mode = ViewMode.Cardiac;

                    isParametersViewControl.Visible = true;
                    isParametersViewControl.Mode = ViewMode.ISCardiac;

                    gaParametersViewControl.Visible = true;
                    gaParametersViewControl.Mode = ViewMode.Cardiac;

                    // Places the ECG panel directly to the right of the GA panel, so it depends on
                    // the GA panel's Left and Width already being set.
                    ecgParametersViewControl.Left = gaParametersViewControl.Left + gaParametersViewControl.Width;

                    ShowHideParameters.Visible = true;

                    break;
                // Pizeo hides the GA panel, and UpdateGraphGaPoints takes the GA curve off the
                // graph for this model.
                case DynamicPhantomModel.Pizeo:
                    g.YAxis.Scale.Max = (double)Classes.Validation.DynamicPizeoAmplitudeRange.Maximum;
                    g.YAxis.Scale.Min = (double)Classes.Validation.DynamicPizeoAmplitudeRange.Maximum * -1;

                    lrParametersViewControl.Visible = true;
                    lrParametersViewControl.Mode = ViewMode.Standard;
                    gaParametersViewControl.Visible = false;
                    gaParametersViewControl.Mode = ViewMode.Standard;
                    ecgParametersViewControl.Visible = false;
                    isParametersViewControl.Mode = ViewMode.Standard;
                    isParametersViewControl.Visible = true;

                    apParametersViewControl.Visible = true;
                    apParametersViewControl.Mode = ViewMode.Standard;

                    g.Y2Axis.IsVisible = false;
                    ecgParametersViewControl.Visible = false;
                    ShowHideParameters.Visible = false;
                    break;
                // OO8PL and the default case apply the same settings, with the range taken from
                // IsAmplitudeRange.
                case DynamicPhantomModel.OO8PL:
                    g.YAxis.Scale.Max = (double)Classes.Validation.IsAmplitudeRange.Maximum;
                    g.YAxis.Scale.Min = (double)Classes.Validation.IsAmplitudeRange.Maximum * -1;

                    lrParametersViewControl.Visible = true;
                    lrParametersViewControl.Mode = ViewMode.Standard;

                    gaParametersViewControl.Visible = true;
                    gaParametersViewControl.Mode = ViewMode.Standard;

                    ecgParametersViewControl.Visible = false;
                    isParametersViewControl.Mode = ViewMode.Standard;
                    isParametersViewControl.Visible = true;

                    apParametersViewControl.Visible = true;
                    apParametersViewControl.Mode = ViewMode.Standard;

                    g.Y2Axis.IsVisible = false;
                    ecgParametersViewControl.Visible = false;
                    ShowHideParameters.Visible = false;
                    break;
                default:
                    g.YAxis.Scale.Max = (double)Classes.Validation.IsAmplitudeRange.Maximum;
                    g.YAxis.Scale.Min = (double)Classes.Validation.IsAmplitudeRange.Maximum * -1;

                    lrParametersViewControl.Visible = true;
                    lrParametersViewControl.Mode = ViewMode.Standard;

                    gaParametersViewControl.Visible = true;
                    gaParametersViewControl.Mode = ViewMode.Standard;

                    ecgParametersViewControl.Visible = false;
                    isParametersViewControl.Mode = ViewMode.Standard;
                    isParametersViewControl.Visible = true;

                    apParametersViewControl.Visible = true;
                    apParametersViewControl.Mode = ViewMode.Standard;

                    g.Y2Axis.IsVisible = false;
                    ecgParametersViewControl.Visible = false;
                    ShowHideParameters.Visible = false;
                    break;
            }

            // These settings follow the switch and so apply to every model.
            g.IsFontsScaled = false;
            g.IsPenWidthScaled = false;
            g.Border.IsVisible = false;
            g.Title.IsVisible = false;
            g.XAxis.Title.Text = "sec";
            g.XAxis.MajorGrid.IsZeroLine = true;

            g.YAxis.Title.IsVisible = false;
            g.YAxis.MajorGrid.Color = Color.Black;
            g.YAxis.MajorGrid.IsZeroLine = true;

            // The cursor is drawn after the switch because UpdateGraphCursor spans the Y scale set
            // there; gating curves come from UpdateGraphIsPoints through UpdateGraphGating.
            UpdateGraphIsPoints(0);
            UpdateGraphApPoints(0);
            UpdateGraphLrPoints(0);
            UpdateGraphRotPoints(0);
            UpdateGraphGaPoints(0);
            UpdateGraphEcgPoints(0);
            UpdateGraphAxes(0);
            UpdateGraphCursor(0);
            UpdateGraphSelection(0);
            UpdateBPM();
        }

        /// <summary>
        /// Removes the "Gating" and "GatePoints" curves on every call and adds them back only while
        /// GatingEnabled, so turning gating off clears them on the next IS update.
        /// </summary>
        private void UpdateGraphGating(MotionPointList gatePoints, MotionPointList gateSwitchPoints)
        {
            GraphPane g = zedGraphControl.GraphPane;

            PointPairList gatingPoints = new PointPairList();
            PointPairList switchPoints = new PointPairList();

            MotionBase isMotion = IsMotion;
            double yMax = Convert.ToDouble(Classes.Validation.IsAmplitudeRange.Maximum);
            double yMin = Convert.ToDouble(Classes.Validation.IsAmplitudeRange.Maximum) * -1;

            int gatingIndex = g.CurveList.IndexOf("Gating");
            if (gatingIndex > -1)
            {
                g.CurveList.RemoveAt(gatingIndex);
            }
            gatingIndex = g.CurveList.IndexOf("GatePoints");
            if (gatingIndex > -1)
            {
                g.CurveList.RemoveAt(gatingIndex);
            }

            // Only show the gate points if gating is enablled
            if (GatingEnabled)
            {
                // Gate points are copied as they are and drawn as orange HDash symbols.
                foreach (MotionPoint point in gatePoints)
                {
                    gatingPoints.Add(point.X, point.Y);
                }
                g.AddCurve("Gating", gatingPoints, Color.Orange, SymbolType.HDash);
                g.CurveList["Gating"].Label.IsVisible = false;

                foreach (MotionPoint point in gateSwitchPoints)
                {
                    switchPoints.Add(point.X, point.Y);
                }
                // Gate markers
                LineItem gateMarkers = g.AddCurve("GatePoints", switchPoints, Color.Orange);
                // A size-40 plus with its line hidden shows each switch point as a standalone
                // marker rather than a connected trace.
                gateMarkers.Symbol = new Symbol(SymbolType.Plus, Color.Orange);
                gateMarkers.Symbol.Size = 40;
                gateMarkers.Symbol.IsVisible = true;
                gateMarkers.Line.IsVisible = false;

                g.CurveList["GatePoints"].Label.IsVisible = false;
            }
            updateGraph = true;
        }

        /// <summary>
        /// Draws a dashed horizontal line at selectionStart across the visible window, using the
        /// same x span as UpdateGraphAxes: with x = 10, graphCycles = 2 and MaxCycleTime = 4 it
        /// runs from 6 to 14.
        /// </summary>
        private void UpdateGraphSelection(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points = new PointPairList();

            points.Add(x - 0.5 * graphCycles * (double)MaxCycleTime, selectionStart);
            points.Add(x + 0.5 * graphCycles * (double)MaxCycleTime, selectionStart);

            // The selectionStart line is drawn even when selectionState is None.
            if (g.CurveList.IndexOf("selectionStart") == -1)
            {
                g.AddCurve("selectionStart", points, Color.LightGray, SymbolType.HDash);
                g.CurveList["selectionStart"].Label.IsVisible = false;
                ((LineItem)g.CurveList["selectionStart"]).Line.Style = DashStyle.Dash;
            }
            else
            {
                g.CurveList["selectionStart"].Points = points;
            }

            // The selectionEnd line shows only while a selection is active.
            if (selectionState != SelectionState.None)
            {
                points = new PointPairList();

                points.Add(x - 0.5 * graphCycles * (double)MaxCycleTime, selectionEnd);
                points.Add(x + 0.5 * graphCycles * (double)MaxCycleTime, selectionEnd);

                if (g.CurveList.IndexOf("selectionEnd") == -1)
                {
                    g.AddCurve("selectionEnd", points, Color.LightGray, SymbolType.HDash);
                    g.CurveList["selectionEnd"].Label.IsVisible = false;
                    ((LineItem)g.CurveList["selectionEnd"]).Line.Style = DashStyle.Dash;
                }
                else
                {
                    g.CurveList["selectionEnd"].Points = points;
                }
            }
            else if (g.CurveList.IndexOf("selectionEnd") > -1)
            {
                // Without a selection the selectionEnd points are cleared but the curve stays in
                // the list, so the next selection reuses it.
                g.CurveList["selectionEnd"].Clear();
            }

            updateGraph = true;
        }

        /// <summary>
        /// Draws a vertical line at x from the top of the current Y scale to its bottom, so it must
        /// be redrawn after the Y scale changes.
        /// </summary>
        private void UpdateGraphCursor(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points = new PointPairList();

            // Both points share x, which makes the segment vertical.
            points.Add(x, g.YAxis.Scale.Max);
            points.Add(x, g.YAxis.Scale.Min);

            if (g.CurveList.IndexOf("cursor") == -1)
            {
                g.AddCurve("cursor", points, Color.Black, SymbolType.HDash);
                g.CurveList["cursor"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["cursor"].Points = points;
            }

            updateGraph = true;
        }

        /// <summary>
        /// Centres the X axis on x with half the window on each side; with x = 3, graphCycles = 2
        /// and MaxCycleTime = 5 the axis runs from -2 to 8.
        /// </summary>
        private void UpdateGraphAxes(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;

            g.XAxis.Scale.Max = x + 0.5 * graphCycles * (double)MaxCycleTime;
            g.XAxis.Scale.Min = x - 0.5 * graphCycles * (double)MaxCycleTime;

            // AxisChange makes ZedGraph recalculate the scales after Min and Max are set.
            g.AxisChange();

            updateGraph = true;
        }

        /// <summary>
        /// Samples the IS motion over the window at CalculatedSamples times graphCycles points and
        /// passes the gating settings, so gate points are cached during the same pass.
        /// </summary>
        private void UpdateGraphIsPoints(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points;

            MotionBase isMotion = IsMotion;
            double yMax = Convert.ToDouble(Classes.Validation.IsAmplitudeRange.Maximum);
            double yMin = Convert.ToDouble(Classes.Validation.IsAmplitudeRange.Maximum) * -1;

            points = new PointPairList();
            foreach (MotionPoint point in isMotion.GetPointsAndCacheGatePoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, isMotion.CalculatedSamples * graphCycles, gatingEnabled, invertGating, Convert.ToDouble(GateOnAmplitude), Convert.ToDouble(GateOffAmplitude), GateOnIncreasing, GateOffIncreasing))
            {
                points.Add(point.X, point.Y);
            }
            // GatePoints is read only after GetPointsAndCacheGatePoints, which is what fills it
            // for this window.
            var gatePoints = isMotion.GatePoints;


            if (g.CurveList.IndexOf("is") == -1)
            {
                g.AddCurve("is", points, Color.Blue, SymbolType.HDash);
                g.CurveList["is"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["is"].Points = points;
            }

            // Shows the IS value at x with two decimals and a "mm" suffix.
            isParametersViewControl.CurrentPosition = isMotion.GetPoint(x).Y.ToString("0.00") + " mm";
            // Orders the selection bounds so yMax is the larger whatever the drag direction: start
            // 5 and end -3 give yMax 5 and yMin -3, and average and time cover one cycle from 0 to
            // CycleTime within that band.
            if (selectionState != SelectionState.None)
            {
                if (selectionStart > selectionEnd)
                {
                    yMax = selectionStart;
                    yMin = selectionEnd;
                }
                else
                {
                    yMax = selectionEnd;
                    yMin = selectionStart;
                }

                isParametersViewControl.AveragePosition = isMotion.GetAveragePosition(0, isMotion.CycleTime, yMax, yMin).ToString("0.00") + " mm";
                double totalTime = isMotion.GetTotalTime(0, isMotion.CycleTime, yMax, yMin);
                // Values of 1000 seconds or more are shown in minutes: 1200 becomes "20.000 min",
                // while 999.5 stays "999.500 sec".
                if (totalTime >= 1000)
                {
                    isParametersViewControl.TotalTime = (totalTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    isParametersViewControl.TotalTime = totalTime.ToString("0.000") + " sec";
                }
            }
            else
            {
                // Without a selection the average covers the whole cycle and the total time is the
                // cycle time itself.
                isParametersViewControl.AveragePosition = isMotion.GetAveragePosition(0, isMotion.CycleTime).ToString("0.00") + " mm";

                if (isMotion.CycleTime >= 1000)
                {
                    isParametersViewControl.TotalTime = (isMotion.CycleTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    isParametersViewControl.TotalTime = isMotion.CycleTime.ToString("0.000") + " sec";
                }
            }

            // Gating is redrawn on every IS update, so gate curves always match the window just
            // sampled.
            UpdateGraphGating(gatePoints, isMotion.GateSwitchPoints);

            updateGraph = true;
        }

        /// <summary>
        /// Same pattern as the IS update for the green AP curve, with no gating; the position
        /// readout comes from the AP motion only for OO8PL.
        /// </summary>
        private void UpdateGraphApPoints(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points;

            MotionBase apMotion = ApMotion;
            double yMax = Convert.ToDouble(Classes.Validation.ApAmplitudeRange.GetMaximum(Rod4DCT));
            double yMin = Convert.ToDouble(Classes.Validation.ApAmplitudeRange.GetMaximum(Rod4DCT)) * -1;

            points = new PointPairList();
            foreach (MotionPoint point in apMotion.GetPoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, apMotion.CalculatedSamples * graphCycles, false))
            {
                points.Add(point.X, point.Y);
            }

            if (g.CurveList.IndexOf("ap") == -1)
            {
                g.AddCurve("ap", points, Color.Green, SymbolType.HDash);
                g.CurveList["ap"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["ap"].Points = points;
            }

            double xd, yd;

            // For every other model the AP readout is the vertical part of the rotation
            // displacement from GetRotDisplacement, and the horizontal part is discarded.
            if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                yd = apMotion.GetPoint(x).Y;
            else
                GetRotDisplacement(x, out xd, out yd, false);

            // For OO8PL yd holds the AP motion's own value at x, formatted to two decimals.
            apParametersViewControl.CurrentPosition = yd.ToString("0.00") + " mm";

            // Selection handling here mirrors the IS update, ordering the bounds and converting
            // times of 1000 seconds or more to minutes.
            if (selectionState != SelectionState.None)
            {
                if (selectionStart > selectionEnd)
                {
                    yMax = selectionStart;
                    yMin = selectionEnd;
                }
                else
                {
                    yMax = selectionEnd;
                    yMin = selectionStart;
                }

                apParametersViewControl.AveragePosition = apMotion.GetAveragePosition(0, apMotion.CycleTime, yMax, yMin).ToString("0.00") + " mm";
                double totalTime = apMotion.GetTotalTime(0, apMotion.CycleTime, yMax, yMin);
                if (totalTime >= 1000)
                {
                    apParametersViewControl.TotalTime = (totalTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    apParametersViewControl.TotalTime = totalTime.ToString("0.000") + " sec";
                }
            }
            else
            {
                apParametersViewControl.AveragePosition = apMotion.GetAveragePosition(0, apMotion.CycleTime).ToString("0.00") + " mm";

                if (apMotion.CycleTime >= 1000)
                {
                    apParametersViewControl.TotalTime = (apMotion.CycleTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    apParametersViewControl.TotalTime = apMotion.CycleTime.ToString("0.000") + " sec";
                }
            }

            updateGraph = true;
        }

        /// <summary>
        /// Same pattern for the yellow-green LR curve; outside OO8PL the readout is the horizontal
        /// part of the rotation displacement.
        /// </summary>
        private void UpdateGraphLrPoints(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points;

            MotionBase lrMotion = LrMotion;
            double yMax = Convert.ToDouble(Classes.Validation.LrAmplitudeRange.GetMaximum(Rod4DCT));
            double yMin = Convert.ToDouble(Classes.Validation.LrAmplitudeRange.GetMaximum(Rod4DCT)) * -1;

            points = new PointPairList();
            foreach (MotionPoint point in lrMotion.GetPoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, lrMotion.CalculatedSamples * graphCycles, false))
            {
                points.Add(point.X, point.Y);
            }

            if (g.CurveList.IndexOf("lr") == -1)
            {
                g.AddCurve("lr", points, Color.YellowGreen, SymbolType.HDash);
                g.CurveList["lr"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["lr"].Points = points;
            }

            double xd, yd;

            // The yd output of GetRotDisplacement is not used here.
            if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
                xd = lrMotion.GetPoint(x).Y;
            else
                GetRotDisplacement(x, out xd, out yd);

            lrParametersViewControl.CurrentPosition = xd.ToString("0.00") + " mm";

            if (selectionState != SelectionState.None)
            {
                if (selectionStart > selectionEnd)
                {
                    yMax = selectionStart;
                    yMin = selectionEnd;
                }
                else
                {
                    yMax = selectionEnd;
                    yMin = selectionStart;
                }

                lrParametersViewControl.AveragePosition = lrMotion.GetAveragePosition(0, lrMotion.CycleTime, yMax, yMin).ToString("0.00") + " mm";
                double totalTime = lrMotion.GetTotalTime(0, lrMotion.CycleTime, yMax, yMin);
                if (totalTime >= 1000)
                {
                    lrParametersViewControl.TotalTime = (totalTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    lrParametersViewControl.TotalTime = totalTime.ToString("0.000") + " sec";
                }
            }
            else
            {
                lrParametersViewControl.AveragePosition = lrMotion.GetAveragePosition(0, lrMotion.CycleTime).ToString("0.00") + " mm";

                if (lrMotion.CycleTime >= 1000)
                {
                    lrParametersViewControl.TotalTime = (lrMotion.CycleTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    lrParametersViewControl.TotalTime = lrMotion.CycleTime.ToString("0.000") + " sec";
                }
            }

            updateGraph = true;
        }

        /// <summary>
        /// Draws the rotation curve only for Pelvis or Pizeo in researchMode, building it from
        /// ApMotion and LrMotion at half the amplitude and a start position of 0.
        /// </summary>
        private void UpdateGraphRotPoints(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;

            // Update the rotation motion motion profile curve
            if ((dynamicPhantomModel == DynamicPhantomModel.Pelvis || dynamicPhantomModel == DynamicPhantomModel.Pizeo) && researchMode)
            {
                MotionBase rotMotion = MotionFactory.CreateRotational(ApMotion, LrMotion, Convert.ToDouble(RotStartPosition), Convert.ToDouble(RotTargetDistance));
                rotMotion.Amplitude = rotMotion.Amplitude * 0.5;
                rotMotion.StartPosition = 0;

                // Flips the plotted sign when RotStartPosition is positive: with a start of 15
                // every sampled value is multiplied by -1, while 0 or below keeps the sign.
                int direction = RotStartPosition > 0 ? -1 : 1;

                PointPairList points = new PointPairList();
                foreach (MotionPoint point in rotMotion.GetPoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, rotMotion.CalculatedSamples * graphCycles, false))
                {
                    points.Add(point.X, point.Y * direction);
                }

                if (g.CurveList.IndexOf("rot") == -1)
                {
                    // Dashed green separates it from the solid green AP curve.
                    g.AddCurve("rot", points, Color.Green, SymbolType.HDash);
                    g.CurveList["rot"].Label.IsVisible = false;
                    ((LineItem)g.CurveList["rot"]).Line.Style = DashStyle.Dash;
                }
                else
                {
                    g.CurveList["rot"].Points = points;
                }
            }
            else
            {
                if (g.CurveList.IndexOf("rot") > -1)
                {
                    // For other models or outside research mode only the points are cleared, so
                    // the curve can be refilled later.
                    g.CurveList["rot"].Clear();
                }
            }

            updateGraph = true;
        }

        private void UpdateBPM()
        {
            // Custom cardiac data shows dashes instead of a rate; otherwise bpm is rounded to a
            // whole number.
            ecgParametersViewControl.BeatsPerMinute = Classes.Cache.CardiacDataCache.IsCustom ? "--------" : bpm.ToString("0") + " bpm";
        }

        /// <summary>
        /// Returns the signed offset of the current rotation point from the start point on a circle
        /// of radius RotTargetDistance; for OO8PL both outputs are 0.
        /// </summary>
        private void GetRotDisplacement(double x, out double xd, out double yd, bool lr = true)
        {
            if (DynamicPhantomModel == DynamicPhantomModel.OO8PL)
            {
                xd = 0;
                yd = 0;
                return;
            }

            // Angles are in degrees and become radians; sine gives the horizontal part and cosine
            // the vertical part.
            double startAngle = Convert.ToDouble(RotStartPosition) * (Math.PI / 180);
            double startX = Convert.ToDouble(RotTargetDistance) * Math.Sin(startAngle);
            double startY = Convert.ToDouble(RotTargetDistance) * Math.Cos(startAngle);

            double currentAngle = RotMotion.GetPoint(x).Y * (Math.PI / 180);
            double currentX = Convert.ToDouble(RotTargetDistance) * Math.Sin(currentAngle);
            double currentY = Convert.ToDouble(RotTargetDistance) * Math.Cos(currentAngle);

            // Taking the absolute value and then negating when the current value is smaller gives
            // current minus start: with a distance of 100, start 0° and current 30°, xd = 50 and
            // yd ≈ -13.40.
            xd = Math.Abs(startX - currentX);
            yd = Math.Abs(startY - currentY);

            if (currentX < startX)
            {
                xd = xd * -1;
            }

            if (currentY < startY)
            {
                yd = yd * -1;
            }
        }

        /// <summary>
        /// Draws the red GA curve on the primary Y axis and fills the GA panel the same way as the
        /// IS update.
        /// </summary>
        private void UpdateGraphGaPoints(double x)
        {
            // Pizeo has no GA axis: a GA curve left from the model before is taken off the graph.
            if (dynamicPhantomModel == DynamicPhantomModel.Pizeo)
            {
                // Pizeo has no GA axis, so any GA curve left from another model is removed and
                // nothing else is updated.
                zedGraphControl.GraphPane.CurveList.Remove(zedGraphControl.GraphPane.CurveList["ga"]);
                return;
            }

            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points;

            MotionBase gaMotion = GaMotion;
            double yMax = Convert.ToDouble(Classes.Validation.GaAmplitudeRange.Maximum);
            double yMin = Convert.ToDouble(Classes.Validation.GaAmplitudeRange.Maximum) * -1;

            points = new PointPairList();
            foreach (MotionPoint point in gaMotion.GetPoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, gaMotion.CalculatedSamples * graphCycles, false))
            {
                points.Add(point.X, point.Y);
            }

            if (g.CurveList.IndexOf("ga") == -1)
            {
                g.AddCurve("ga", points, Color.Red, SymbolType.HDash);
                g.CurveList["ga"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["ga"].Points = points;
            }
            // IsY2Axis is set on every call so the GA curve stays on the left axis whichever model
            // ran before.
            g.CurveList["ga"].IsY2Axis = false;
            g.AxisChange();

            gaParametersViewControl.CurrentPosition = gaMotion.GetPoint(x).Y.ToString("0.00") + " mm";
            if (selectionState != SelectionState.None)
            {
                if (selectionStart > selectionEnd)
                {
                    yMax = selectionStart;
                    yMin = selectionEnd;
                }
                else
                {
                    yMax = selectionEnd;
                    yMin = selectionStart;
                }

                gaParametersViewControl.AveragePosition = gaMotion.GetAveragePosition(0, gaMotion.CycleTime, yMax, yMin).ToString("0.00") + " mm";
                double totalTime = gaMotion.GetTotalTime(0, gaMotion.CycleTime, yMax, yMin);
                if (totalTime >= 1000)
                {
                    gaParametersViewControl.TotalTime = (totalTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    gaParametersViewControl.TotalTime = totalTime.ToString("0.000") + " sec";
                }
            }
            else
            {
                gaParametersViewControl.AveragePosition = gaMotion.GetAveragePosition(0, gaMotion.CycleTime).ToString("0.00") + " mm";

                if (gaMotion.CycleTime >= 1000)
                {
                    gaParametersViewControl.TotalTime = (gaMotion.CycleTime / 60).ToString("0.000") + " min";
                }
                else
                {
                    gaParametersViewControl.TotalTime = gaMotion.CycleTime.ToString("0.000") + " sec";
                }
            }

            updateGraph = true;
        }

        /// <summary>
        /// Draws the orange ecg curve and picks its axis from IsWaveform on every call.
        /// </summary>
        private void UpdateGraphEcgPoints(double x)
        {
            GraphPane g = zedGraphControl.GraphPane;
            PointPairList points;

            MotionBase ecgMotion = EcgMotion;
            double yMax = Convert.ToDouble(Classes.Validation.EcgAmplitudeRange.Maximum);
            // Both values come from the same maximum without negation; neither is used later in
            // this method.
            double yMin = Convert.ToDouble(Classes.Validation.EcgAmplitudeRange.Maximum);

            points = new PointPairList();
            foreach (MotionPoint point in ecgMotion.GetPoints(x - 0.5 * graphCycles * (double)MaxCycleTime, x + 0.5 * graphCycles * (double)MaxCycleTime, ecgMotion.CalculatedSamples * graphCycles, false))
            {
                points.Add(point.X, point.Y);
            }

            if (g.CurveList.IndexOf("ecg") == -1)
            {
                g.AddCurve("ecg", points, Color.Orange, SymbolType.HDash);
                g.CurveList["ecg"].Label.IsVisible = false;
            }
            else
            {
                g.CurveList["ecg"].Points = points;
            }

            // CardiacIS puts the ecg curve on the orange Y2 axis shown for the Cardiac model; any
            // other waveform keeps it on the left axis.
            if (IsWaveform == MotionType.CardiacIS)
            {
                g.CurveList["ecg"].IsY2Axis = true;
                // AxisChange follows the switch so the scales are recomputed for the axis the
                // curve now uses.
                g.AxisChange();
            }
            else
            {
                g.CurveList["ecg"].IsY2Axis = false;
                g.AxisChange();
            }

            updateGraph = true;
        }

        /// <summary>
        /// The UpdateTable methods only set flags and leave the table refresh to the code that
        /// reads them.
        /// </summary>
        private void UpdateTableLinValues()
        {
            updateTableLinValues = true;
        }

        private void UpdateTableRotValues()
        {
            updateTableRotValues = true;
        }

        private void UpdateTableGaValues()
        {
            updateTableGaValues = true;
        }

        private void UpdateTableEcgValues()
        {
            updateTableEcgValues = true;
        }
    }
}
