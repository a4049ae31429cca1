/*
 * A user control for choosing a rotational start position in degrees with a track bar and a
 * numeric box kept in step, showing a coverage percentage for each allowed position.
 * SetRotationalParameters stores the AP and LR motion settings, target distance and target size,
 * then rebuilds the list of allowed positions. With both amplitudes zero the list is every 0.01
 * step from Minimum to Maximum at 100%. Otherwise it holds two or four angles derived from the
 * amplitude ratio, clipped to a dynamic range when Pizeo is set, and each angle is scored by
 * simulating the motion. The track bar value is an index into that list and typed values snap to
 * the nearest entry; both routes raise ValueChanged, and the check box raises LockedChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl.Classes.Controls
{
    public partial class RotStartPositionControl : UserControl
    {
        /// <summary>
        /// Allowed start positions in ascending order; the track bar value is an index into this
        /// list and the nearest-match search relies on the ordering.
        /// </summary>
        private List<decimal> startPositionValues;
        /// <summary>
        /// Coverage percentage for each entry of startPositionValues, at the same index; both lists
        /// must be rebuilt together.
        /// </summary>
        private List<int> startPositionCoverageValues;
        /// <summary>
        /// Bounds of the continuous 0.01-step list, used only when both amplitudes are zero.
        /// </summary>
        private decimal minimum;
        private decimal maximum;

        /// <summary>
        /// AP motion settings, turned into a motion generator when coverage is computed.
        /// </summary>
        private MotionType apWaveform;
        private string apWaveformName;
        private decimal apAmplitude;
        private decimal apCycleTime;
        private decimal apPhaseShift;

        /// <summary>
        /// LR motion settings, used the same way as the AP ones; the LR motion supplies the x axis
        /// of the coverage geometry.
        /// </summary>
        private MotionType lrWaveform;
        private string lrWaveformName;
        private decimal lrAmplitude;
        private decimal lrCycleTime;
        private decimal lrPhaseShift;

        /// <summary>
        /// Radius used both by the rotational generator and for placing the target and the rocker
        /// point in the coverage loop.
        /// </summary>
        private decimal rotTargetDistance;
        private decimal rotTargetSize;
        /// <summary>
        /// Custom waveform samples keyed by waveform name, read only when a waveform type is Custom
        /// and its name is a key here.
        /// </summary>
        private Dictionary<string, List<double>> data;

        /// <summary>
        /// Setting either bound rebuilds the list at once, pairing the new value with the other
        /// bound's current value; in the angle branches the bounds are not read.
        /// </summary>
        public decimal Minimum
        {
            get => minimum;
            set
            {
                minimum = value;
                UpdateStartPositionValues();
            }
        }

        public decimal Maximum
        {
            get => maximum;
            set
            {
                maximum = value;
                UpdateStartPositionValues();
            }
        }

        /// <summary>
        /// Last amplitudes passed to SetRotationalParameters; a value of zero for both selects the
        /// continuous list.
        /// </summary>
        public decimal ApAmplitude => apAmplitude;
        public decimal LrAmplitude => lrAmplitude;

        /// <summary>
        /// Text reads and writes the heading label rather than the control's own text.
        /// </summary>
        public override string Text
        {
            get => startPositionLabel.Text;
            set => startPositionLabel.Text = value;
        }

        public decimal Value
        {
            get => startPositionNumericUpDown.Value;
            // Snaps to the nearest list entry, which keeps the value inside the numeric box's
            // range. With the list [-45, 45], setting 10 gives 45 and setting -10 gives -45.
            set => startPositionNumericUpDown.Value = StartPositionValuesFindClosestMatch(value);
        }

        /// <summary>
        /// Locked and IsLocked read the same check box state; only Locked can change it.
        /// </summary>
        public bool Locked
        {
            get => startPositionLockCheckBox.Checked;
            set => startPositionLockCheckBox.Checked = value;
        }

        public bool IsLocked => startPositionLockCheckBox.Checked;

        /// <summary>
        /// Chooses the clipped angle branch of UpdateStartPositionValues; setting it does not
        /// rebuild the list, so a rebuild has to follow.
        /// </summary>
        public bool Pizeo { get; internal set; }

        public RotStartPositionControl()
        {
            InitializeComponent();

            startPositionValues = new List<decimal>();
            startPositionCoverageValues = new List<int>();

            // Bounds start from RotStartPositionRange and are written to the fields directly, so
            // no rebuild happens before the parameters are set.
            minimum = RotStartPositionRange.Minimum;
            maximum = RotStartPositionRange.Maximum;

            // Set default
            SetRotationalParameters(MotionType.Sin, null, 0, 0, 0, MotionType.Sin, null, 0, 0, 0, RotTargetDistanceRange.Minimum, RotTargetSizeRange.Minimum, null);

            // Handlers are attached only after the defaults are built, so the initial setup
            // neither runs the sync chain nor raises ValueChanged.
            startPositionTrackBar.ValueChanged += startPositionTrackBar_ValueChanged;
            startPositionNumericUpDown.ValueChanged += startPositionNumericUpDown_ValueChanged;
            startPositionLockCheckBox.CheckedChanged += startPositionLockCheckBox_CheckedChanged;
        }

        private void startPositionTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Needs the track bar range to match the list indices; the value written here runs the
            // numeric box handler, which does the rest of the sync.
            startPositionNumericUpDown.Value = startPositionValues[startPositionTrackBar.Value];
        }

        private void startPositionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // If snapping changes the value, this write re-enters the handler and the inner call
            // performs the sync; the outer call then finds the same value.
            startPositionNumericUpDown.Value = StartPositionValuesFindClosestMatch(startPositionNumericUpDown.Value);

            // Exact search for the snapped value's index. Writing the track bar value runs its
            // handler, which writes the same value back, so the chain stops.
            for (int i = 0; i < startPositionValues.Count; i++)
            {
                if (startPositionValues[i] == startPositionNumericUpDown.Value)
                {
                    startPositionTrackBar.Value = i;
                    startPositionCoverageLabel.Text = string.Format("{0}% coverage", startPositionCoverageValues[i]);
                    break;
                }
            }

            OnValueChanged();
        }

        private void startPositionLockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OnLockedChanged();
        }

        /// <summary>
        /// Clamps to the first or last entry, otherwise finds the pair with lower &lt; value &lt;=
        /// upper and returns the nearer one; a tie goes to upper. Needs a non-empty ascending list.
        /// </summary>
        private decimal StartPositionValuesFindClosestMatch(decimal value)
        {
            if (value <= startPositionValues[0])
            {
                return startPositionValues[0];
            }
            else if (value >= startPositionValues[startPositionValues.Count - 1])
            {
                return startPositionValues[startPositionValues.Count - 1];
            }
            else
            {
                for (int i = 1; i < startPositionValues.Count; i++)
                {
                    decimal lower = startPositionValues[i - 1];
                    decimal upper = startPositionValues[i];

                    if (value > lower && value <= upper)
                    {
                        // With the pair -55 and 55, an input of 0 is 55 from both, the test fails
                        // and 55 is returned.
                        if (Math.Abs(lower - value) < Math.Abs(upper - value))
                            return lower;
                        else
                            return upper;
                    }
                }
            }

            // Reached only when no pair brackets the value, which an ascending list never allows.
            return startPositionValues[0];
        }

        /// <summary>
        /// For lists of up to four angles, returns an entry with the highest coverage seen so far
        /// that has the same sign as the current value; for the continuous list it returns the
        /// current value unchanged.
        /// </summary>
        private decimal StartPositionValuesFindBestCoverageValue()
        {
            decimal bestMatch = startPositionNumericUpDown.Value;
            int bestCoverage = 0;

            if (startPositionValues.Count <= 4)
            {
                // Fallback when no entry with a matching sign is reached, which is also the result
                // for a current value of 0, since Math.Sign(0) matches no nonzero angle.
                bestMatch = startPositionValues[0];

                for (int i = 0; i < startPositionCoverageValues.Count; i++)
                {
                    if (bestCoverage <= startPositionCoverageValues[i])
                    {
                        // bestCoverage rises even when the sign does not match. With values [-70,
                        // -20, 20, 70], coverage [80, 90, 90, 80] and current value 10, the result
                        // is 20.
                        if (Math.Sign(startPositionValues[i]) == Math.Sign(startPositionNumericUpDown.Value))
                        {
                            bestMatch = startPositionValues[i];
                        }
                        bestCoverage = startPositionCoverageValues[i];
                    }
                }
            }

            return bestMatch;
        }

        /// <summary>
        /// Centres the track bar when both amplitudes are zero and Pizeo is set; the write runs the
        /// track bar handler, which moves the numeric box to that entry.
        /// </summary>
        public void UpdatePizeoStartPositionValues()
        {
            if (apAmplitude == 0 && lrAmplitude == 0 && Pizeo)
            {
                // With the designer range 0..25000 this selects index 12500.
                startPositionTrackBar.Value = (startPositionTrackBar.Maximum - startPositionTrackBar.Minimum) / 2;
            }
        }
        
        /// <summary>
        /// Rebuilds the list, coverage, track bar range, angle labels and numeric bounds for the
        /// current parameters, then moves to the best-coverage value.
        /// </summary>
        public void UpdateStartPositionValues()
        {
            if (apAmplitude == 0 && lrAmplitude == 0)
            {
                startPositionValues.Clear();
                startPositionCoverageValues.Clear();

                // Decimal steps of 0.01 add up exactly, so a range of -125 to 125 gives 25001
                // entries ending on Maximum.
                for (decimal value = Minimum; value <= Maximum; value += 0.01M)
                {
                    startPositionValues.Add(value);
                    startPositionCoverageValues.Add(100);
                }

                startPositionTrackBar.Minimum = 0;
                // The track bar spans every index of the list; for -125 to 125 that is 25000, with
                // ticks and large steps of 1250 from Maximum times 10.
                startPositionTrackBar.Maximum = Convert.ToInt32(Math.Abs(Maximum - Minimum) * 100);
                startPositionTrackBar.LargeChange = Convert.ToInt32(Math.Abs(Maximum) * 10);
                startPositionTrackBar.TickFrequency = Convert.ToInt32(Math.Abs(Maximum) * 10);
                startPositionTrackBar.Refresh();

                startPositionAngle1Label.Text = Minimum.ToString("0.#");
                // The list is longer than four here, so GetCoverageColor returns black without
                // looking at the coverage.
                startPositionAngle1Label.ForeColor = GetCoverageColor(100);
                startPositionAngle2Label.Visible = false;
                startPositionAngle3Label.Visible = false;
                startPositionAngle4Label.Text = Maximum.ToString("0.#");
                startPositionAngle4Label.ForeColor = GetCoverageColor(100);
                startPositionNumericUpDown.Minimum = Minimum;
                startPositionNumericUpDown.Maximum = Maximum;
                // Maps the current value to its index, for example 0 in a -125 to 125 range gives
                // 12500; the numeric bounds are set first so the value is already inside them.
                startPositionTrackBar.Value = Convert.ToInt32((startPositionNumericUpDown.Value - Minimum) * 100);
                startPositionCoverageLabel.Text = "100% coverage";
            }
            else if (Pizeo)
            {
                // Pizeo branch: same angle rule as below, but angle1 is capped at the dynamic
                // range's maximum and each angle is kept only if it fits the range.
                double angle1;
                double angle4;
                // With no LR motion angle1 takes the range maximum, which sends the code to the
                // two-value case.
                if (lrAmplitude == 0)
                {
                    angle1 = (double)DynamicPizeoRotStartPositionRange.Maximum;
                    angle4 = 0;
                }
                else
                {
                    // The ratio 2·ap over 2·lr reduces to ap/lr, so angle1 is atan(ap/lr) in
                    // degrees rounded to 2 places.
                    angle1 = Math.Min(Math.Round((Math.Atan((double)(2 * apAmplitude) / (2 * (double)lrAmplitude)) * (180 / Math.PI)), 2), (double)DynamicPizeoRotStartPositionRange.Maximum);
                    // atan(x) + atan(1/x) is 90 degrees for positive x, so angle4 is about 180 -
                    // angle1; with equal amplitudes angle1 is 45 and angle4 is 135.
                    angle4 = Math.Round(90 + (Math.Atan((double)(2 * lrAmplitude) / (2 * (double)apAmplitude)) * (180 / Math.PI)), 2);
                }

                // Two values when angle1 is at the cap or angle4 passes 125 degrees; otherwise up
                // to four.
                if (angle1 == (double)DynamicPizeoRotStartPositionRange.Maximum || angle4 > 125)
                {
                    startPositionValues.Clear();
                    
                    // The negative angle is added only when the range reaches at least as far
                    // below zero as its maximum reaches above it.
                    if (-1 * (double)(DynamicPizeoRotStartPositionRange.Maximum) >= (double)DynamicPizeoRotStartPositionRange.Minimum)
                    {
                        startPositionValues.Add(-1 * (decimal)angle1);
                    }

                    startPositionValues.Add((decimal)angle1);
                    
                    UpdateStartPositionCoverageValues();

                    startPositionTrackBar.Minimum = 0;
                    // The track bar covers index 1 only when both signs were added.
                    startPositionTrackBar.Maximum = (startPositionValues.Count > 1) ? 1 : 0;
                    startPositionTrackBar.LargeChange = 1;
                    startPositionTrackBar.TickFrequency = 1;

                    startPositionAngle1Label.Text = startPositionValues[0].ToString("0.00");
                    startPositionAngle1Label.ForeColor = GetCoverageColor(startPositionCoverageValues[0]);
                    startPositionAngle2Label.Visible = false;
                    startPositionAngle3Label.Visible = false;
                    startPositionAngle4Label.Text = startPositionValues[1].ToString("0.00");
                    startPositionAngle4Label.ForeColor = GetCoverageColor(startPositionCoverageValues[1]);
                }
                else
                {
                    bool positiveAngle1 = false;
                    bool negativeAngle1 = false;
                    bool positiveAngle4 = false;
                    bool negativeAngle4 = false;

                    // Candidates are added in ascending order (-angle4, -angle1, angle1, angle4),
                    // each only if it lies inside the dynamic range.
                    startPositionValues.Clear();

                    // Add combination of Pizeo angles to the list
                    if (angle4 * -1 >= (double)DynamicPizeoRotStartPositionRange.Minimum)
                    {
                        negativeAngle4 = true;
                        startPositionValues.Add(-1 * (decimal)angle4);
                    }

                    if (angle1 * -1 >= (double)DynamicPizeoRotStartPositionRange.Minimum)
                    {
                        negativeAngle1 = true;
                        startPositionValues.Add(-1 * (decimal)angle1);
                    }

                    if (angle1 <= (double)DynamicPizeoRotStartPositionRange.Maximum)
                    {
                        positiveAngle1 = true;
                        startPositionValues.Add((decimal)angle1);
                    }

                    if (angle4 <= (double)DynamicPizeoRotStartPositionRange.Maximum)
                    {
                        positiveAngle4 = true;
                        startPositionValues.Add((decimal)angle4);
                    }

                    // An angle whose mirror was not added is removed, so only symmetric pairs
                    // remain and the list ends with 0, 2 or 4 entries.
                    if (positiveAngle1 && !negativeAngle1)
                    {
                        startPositionValues.Remove((decimal)angle1);
                    }
                    else if (!positiveAngle1 && negativeAngle1)
                    {
                        startPositionValues.Remove(-1 * (decimal)angle1);
                    }

                    if (positiveAngle4 && !negativeAngle4)
                    {
                        startPositionValues.Remove((decimal)angle4);
                    }
                    else if (!positiveAngle4 && negativeAngle4)
                    {
                        startPositionValues.Remove(-1 * (decimal)angle4);
                    }

                    UpdateStartPositionCoverageValues();

                    startPositionTrackBar.Minimum = 0;
                    startPositionTrackBar.Maximum = startPositionValues.Count - 1;
                    startPositionTrackBar.LargeChange = 1;
                    startPositionTrackBar.TickFrequency = 1;

                    if (startPositionValues.Count > 0)
                    {
                        startPositionAngle1Label.Text = startPositionValues[0].ToString("0.00");
                        startPositionAngle1Label.ForeColor = GetCoverageColor(startPositionCoverageValues[0]);
                    }

                    // Two entries use the outer labels only.
                    if (startPositionValues.Count == 2)
                    {
                        startPositionAngle4Label.Text = startPositionValues[1].ToString("0.00");
                        startPositionAngle4Label.ForeColor = GetCoverageColor(startPositionCoverageValues[1]);
                        startPositionAngle4Label.Visible = true;
                        startPositionAngle2Label.Visible = false;
                        startPositionAngle3Label.Visible = false;
                    }

                    if (startPositionValues.Count == 4)
                    {
                        startPositionAngle2Label.Text = startPositionValues[1].ToString("0.00");
                        startPositionAngle2Label.ForeColor = GetCoverageColor(startPositionCoverageValues[1]);
                        startPositionAngle2Label.Visible = true;
                        startPositionAngle3Label.Text = startPositionValues[2].ToString("0.00");
                        startPositionAngle3Label.ForeColor = GetCoverageColor(startPositionCoverageValues[2]);
                        startPositionAngle3Label.Visible = true;
                        startPositionAngle4Label.Text = startPositionValues[3].ToString("0.00");
                        startPositionAngle4Label.ForeColor = GetCoverageColor(startPositionCoverageValues[3]);
                        startPositionAngle4Label.Visible = true;
                    }
                }

                // Numeric bounds follow the first and last entry, which Value and the snap search
                // depend on.
                startPositionNumericUpDown.Minimum = startPositionValues[0];
                startPositionNumericUpDown.Maximum = startPositionValues[startPositionValues.Count - 1];
                startPositionCoverageLabel.Text = string.Format("{0}% coverage", startPositionCoverageValues[Math.Min(startPositionTrackBar.Value, startPositionTrackBar.Maximum)]);
            }
            else
            {
                // Unclipped branch: the candidate angles come from the amplitude ratio alone.
                double angle1;
                double angle4;
                
                if (lrAmplitude == 0)
                {
                    // With no LR motion angle1 is 90, which always picks the two-value case.
                    angle1 = 90;
                    angle4 = 0;
                }
                else
                {
                    // For ap = 2 and lr = 1, angle1 is 63.43 and angle4 is 116.57.
                    angle1 = Math.Round(Math.Atan((double)(2 * apAmplitude) / (2 * (double)lrAmplitude)) * (180 / Math.PI), 2);
                    angle4 = Math.Round(90 + (Math.Atan((double)(2 * lrAmplitude) / (2 * (double)apAmplitude)) * (180 / Math.PI)), 2);
                }

                // angle4 passes 125 when ap/lr is below about 1.43; then only ±angle1 is offered,
                // for example [-45, 45] for equal amplitudes.
                if (angle1 == 90 || angle4 > 125)
                {
                    startPositionValues.Clear();
                    startPositionValues.Add(-1 * (decimal)angle1);
                    startPositionValues.Add((decimal)angle1);

                    UpdateStartPositionCoverageValues();

                    startPositionTrackBar.Minimum = 0;
                    startPositionTrackBar.Maximum = 1;
                    startPositionTrackBar.LargeChange = 1;
                    startPositionTrackBar.TickFrequency = 1;

                    startPositionAngle1Label.Text = startPositionValues[0].ToString("0.00");
                    startPositionAngle1Label.ForeColor = GetCoverageColor(startPositionCoverageValues[0]);
                    startPositionAngle2Label.Visible = false;
                    startPositionAngle3Label.Visible = false;
                    startPositionAngle4Label.Text = startPositionValues[1].ToString("0.00");
                    startPositionAngle4Label.ForeColor = GetCoverageColor(startPositionCoverageValues[1]);
                }
                else
                {
                    // Kept ascending: -angle4, -angle1, angle1, angle4; the track bar indices 0..3
                    // follow this order.
                    startPositionValues.Clear();
                    startPositionValues.Add(-1 * (decimal)angle4);
                    startPositionValues.Add(-1 * (decimal)angle1);
                    startPositionValues.Add((decimal)angle1);
                    startPositionValues.Add((decimal)angle4);

                    UpdateStartPositionCoverageValues();

                    startPositionTrackBar.Minimum = 0;
                    startPositionTrackBar.Maximum = 3;
                    startPositionTrackBar.LargeChange = 1;
                    startPositionTrackBar.TickFrequency = 1;

                    startPositionAngle1Label.Text = startPositionValues[0].ToString("0.00");
                    startPositionAngle1Label.ForeColor = GetCoverageColor(startPositionCoverageValues[0]);
                    startPositionAngle2Label.Text = startPositionValues[1].ToString("0.00");
                    startPositionAngle2Label.ForeColor = GetCoverageColor(startPositionCoverageValues[1]);
                    startPositionAngle2Label.Visible = true;
                    startPositionAngle3Label.Text = startPositionValues[2].ToString("0.00");
                    startPositionAngle3Label.ForeColor = GetCoverageColor(startPositionCoverageValues[2]);
                    startPositionAngle3Label.Visible = true;
                    startPositionAngle4Label.Text = startPositionValues[3].ToString("0.00");
                    startPositionAngle4Label.ForeColor = GetCoverageColor(startPositionCoverageValues[3]);
                }

                startPositionNumericUpDown.Minimum = startPositionValues[0];
                startPositionNumericUpDown.Maximum = startPositionValues[startPositionValues.Count - 1];
                // The label follows whatever index the track bar holds after its Maximum was
                // reset, until the last statement of this method moves the value.
                startPositionCoverageLabel.Text = string.Format("{0}% coverage", startPositionCoverageValues[Math.Min(startPositionTrackBar.Value, startPositionTrackBar.Maximum)]);
            }

            // Jumps to the best-coverage entry; once handlers are attached this runs the numeric
            // box handler, which syncs the track bar and label and raises ValueChanged.
            startPositionNumericUpDown.Value = StartPositionValuesFindBestCoverageValue();
        }

        /// <summary>
        /// Replays one cycle of the AP and LR motions and, for each candidate start position, sums
        /// per-sample overlap volume between the target point moved by the rotational motion and
        /// the start point moved by the AP and LR motions, then turns it into a percentage.
        /// </summary>
        private void UpdateStartPositionCoverageValues()
        {
            // AP motion
            MotionBase apMotion = MotionFactory.Create(apWaveform);
            apMotion.Amplitude = (double)apAmplitude;
            apMotion.CycleTime = (double)apCycleTime;
            apMotion.PhaseShift = (double)apPhaseShift;

            // Custom samples are loaded only when the name is a key in data; otherwise the custom
            // motion keeps whatever it holds after creation.
            if (apWaveform == MotionType.Custom && apWaveformName != null && data.ContainsKey(apWaveformName))
            {
                MotionCustom customWaveform = (MotionCustom)apMotion;
                customWaveform.Load(data[apWaveformName]);
            }

            // LR motion
            MotionBase lrMotion = MotionFactory.Create(lrWaveform);
            lrMotion.Amplitude = (double)lrAmplitude;
            lrMotion.CycleTime = (double)lrCycleTime;
            lrMotion.PhaseShift = (double)lrPhaseShift;

            if (lrWaveform == MotionType.Custom && lrWaveformName != null && data.ContainsKey(lrWaveformName))
            {
                MotionCustom customWaveform = (MotionCustom)lrMotion;
                customWaveform.Load(data[lrWaveformName]);
            }

            // All three point lists use the larger sample count and the shorter cycle time, so
            // index i refers to the same moment in each list.
            int samples = (apMotion.CalculatedSamples > lrMotion.CalculatedSamples) ? apMotion.CalculatedSamples : lrMotion.CalculatedSamples;
            double cycleTime = (apMotion.CycleTime < lrMotion.CycleTime) ? apMotion.CycleTime : lrMotion.CycleTime;

            MotionPointList ap = apMotion.GetPoints(0, cycleTime, samples, false);
            MotionPointList lr = lrMotion.GetPoints(0, cycleTime, samples, false);

            // Coverage is rebuilt in the same order as startPositionValues, keeping both lists
            // aligned.
            startPositionCoverageValues.Clear();            

            foreach (decimal startPosition in startPositionValues)
            {
                // The generator gets the unclipped angle. Only the reference point in the loop
                // below uses the clipped one.
                MotionBase rotGenerator = MotionFactory.CreateRotational(apMotion, lrMotion, (double)startPosition, (double)rotTargetDistance);

                // Clipping to the dynamic range applies here even outside Pizeo mode.
                decimal startPositionClipped = startPosition;

                if (startPositionClipped < DynamicPizeoRotStartPositionRange.Minimum)
                    startPositionClipped = DynamicPizeoRotStartPositionRange.Minimum;

                if (startPositionClipped > DynamicPizeoRotStartPositionRange.Maximum)
                    startPositionClipped = DynamicPizeoRotStartPositionRange.Maximum;

                MotionPointList rot = rotGenerator.GetPoints(0, cycleTime, samples, false);

                // Every branch below overwrites this; only when rot has no points does the
                // unsnapped size reach sphereMax, with a coverage of 0.
                decimal targetSize = rotTargetSize;
                double coverageSum = 0;
                double sphereMax;
                double rotTargetVolume;
                double rotation;
                double xTarget;
                double yTarget;
                double yRocker;
                double distXY;
                double xRocker;

                for (int i = 0; i < rot.Count; i++)
                {
                    // rot[i].Y is an angle in degrees; the target sits on a circle of radius
                    // rotTargetDistance at that angle.
                    rotation = rot[i].Y * (Math.PI / 180);
                    xTarget = (double)rotTargetDistance * Math.Sin(rotation);
                    yTarget = (double)rotTargetDistance * Math.Cos(rotation);

                    // The rocker point is the start angle on the same circle, moved by LR along x
                    // and AP along y for this sample.
                    rotation = (double)startPositionClipped * (Math.PI / 180);
                    xRocker = lr[i].Y + ((double)rotTargetDistance * Math.Sin(rotation));
                    yRocker = ap[i].Y + ((double)rotTargetDistance * Math.Cos(rotation));

                    distXY = Math.Abs(Math.Sqrt(Math.Pow((xRocker - xTarget), 2) + Math.Pow((yRocker - yTarget), 2)));

                    // rotTargetSize is snapped to the nearest 5 in the range 5..40, with the band
                    // edges at the midpoints 7.5, 12.5 and so on. Each band has its own cubic in
                    // the distance. At distance 0 the cubic returns the volume of a sphere of that
                    // diameter: for 40 it gives 33510.32 = 4/3·π·20³. It is the volume where two
                    // such spheres overlap, so from one diameter apart on it counts as zero.
                    if (rotTargetSize > 37.5M)
                    {
                        targetSize = 40;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (0 * Math.Pow(distXY, 2)) - (1256.63689 * distXY) + 33510.32223;
                    }
                    else if (rotTargetSize > 32.5M)
                    {
                        targetSize = 35;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (-0.00002 * Math.Pow(distXY, 2)) + (-962.11221 * distXY) + 22449.29705;
                    }
                    else if (rotTargetSize > 27.5M)
                    {
                        targetSize = 30;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (-0.00004 * Math.Pow(distXY, 2)) + (-706.85764 * distXY) + 14137.16625;
                    }
                    else if (rotTargetSize > 22.5M)
                    {
                        targetSize = 25;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (-0.00004 * Math.Pow(distXY, 2)) + (-490.87324 * distXY) + 8181.23026;
                    }
                    else if (rotTargetSize > 17.5M)
                    {
                        targetSize = 20;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (-0.00004 * Math.Pow(distXY, 2)) + (-314.15887 * distXY) + 4188.79011;
                    }
                    else if (rotTargetSize > 12.5M)
                    {
                        targetSize = 15;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (0 * Math.Pow(distXY, 2)) + (-176.71451 * distXY) + 1767.146;
                    }
                    else if (rotTargetSize > 7.5M)
                    {
                        targetSize = 10;
                        rotTargetVolume = (0.26179 * Math.Pow(distXY, 3)) + (0.00005 * Math.Pow(distXY, 2)) + (-78.53986 * distXY) + 523.59889;
                    }
                    else
                    {
                        targetSize = 5;
                        rotTargetVolume = (0.2618 * Math.Pow(distXY, 3)) + (-0.00005 * Math.Pow(distXY, 2)) + (-19.63477 * distXY) + 65.44979;
                    }

                    // Samples one target size or more apart add nothing.
                    coverageSum += (distXY < (double)targetSize) ? rotTargetVolume : 0;
                }

                // The reference volume is one full sphere of diameter targetSize per sample. A
                // motion that keeps the distance at zero for every sample therefore scores 100%.
                sphereMax = (samples) * (4 * Math.PI * Math.Pow((double)targetSize / 2, 3)) / 3;

                // Math.Round rounds a half to even, so 82.5% is shown as 82.
                startPositionCoverageValues.Add((int)Math.Round((coverageSum / sphereMax) * 100, 0));
            }
        }

        /// <summary>
        /// For lists of up to four entries, black marks a coverage within 3 points of the highest
        /// in the list and gray the rest; longer lists always get black.
        /// </summary>
        private Color GetCoverageColor(int coverage)
        {
            Color color = Color.Black;

            if (startPositionCoverageValues.Count <= 4)
            {
                int minValue = startPositionCoverageValues[0];
                int maxValue = minValue;

                foreach (int value in startPositionCoverageValues)
                {
                    if (value > maxValue)
                    {
                        maxValue = value;
                    }
                    else if (value < minValue)
                    {
                        minValue = value;
                    }
                }

                // With coverages [90, 85, 88], 88 is black and 85 is gray, since the cut-off is
                // 87.
                if (coverage >= maxValue - 3)
                {
                    color = Color.Black;
                }
                else
                {
                    color = Color.Gray;
                }
            }
 
            return color;
        }

        #region Public Methods

        /// <summary>
        /// The only way to change the motion parameters; every call rebuilds the list and coverage,
        /// which can move Value and raise ValueChanged.
        /// </summary>
        public void SetRotationalParameters(MotionType apWaveform, string apWaveformName, decimal apAmplitude, decimal apCycleTime, decimal apPhaseShift, MotionType lrWaveform, string lrWaveformName, decimal lrAmplitude, decimal lrCycleTime, decimal lrPhaseShift, decimal rotTargetDistance, decimal rotTargetSize, Dictionary<string, List<double>> data)
        {
            this.apWaveform = apWaveform;
            this.apWaveformName = apWaveformName;
            this.apAmplitude = apAmplitude;
            this.apCycleTime = apCycleTime;
            this.apPhaseShift = apPhaseShift;

            this.lrWaveform = lrWaveform;
            this.lrWaveformName = lrWaveformName;
            this.lrAmplitude = lrAmplitude;
            this.lrCycleTime = lrCycleTime;
            this.lrPhaseShift = lrPhaseShift;

            this.rotTargetDistance = rotTargetDistance;
            this.rotTargetSize = rotTargetSize;
            // The dictionary reference is kept, so later rebuilds read its contents at that time.
            this.data = data;

            UpdateStartPositionValues();
        }

        #endregion

        #region Events

        public event EventHandler ValueChanged;

        protected void OnValueChanged()
        {
            // Raised with null event arguments, after the track bar and coverage label have been
            // synced.
            ValueChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Raised whenever the lock check box changes, including changes made through Locked.
        /// </summary>
        public event EventHandler LockedChanged;

        protected void OnLockedChanged()
        {
            LockedChanged?.Invoke(this, null);
        }

        #endregion
    }
}
