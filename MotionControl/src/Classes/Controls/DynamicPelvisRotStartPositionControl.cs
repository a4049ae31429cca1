/*
 * Lets the user pick a rotational start angle in degrees through a track bar and a numeric up-down
 * kept in step, plus a lock check box whose changes are re-raised as LockedChanged. The allowed
 * angles sit in startPositionValues, which UpdateStartPositionValues rebuilds whenever
 * SetRotationalParameters, Minimum or Maximum is set. The track bar position is an index into that
 * list. The up-down snaps any entered value to the nearest entry, moves the track bar, updates the
 * coverage label and raises ValueChanged. UpdateStartPositionCoverageValues estimates, for each
 * allowed angle, a percentage overlap between a moving point and a target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MotionControl.Classes.Validation;
using MotionControl.Classes.Motion;

namespace MotionControl.Classes.Controls
{
    public class DynamicPelvisRotStartPositionControl : System.Windows.Forms.UserControl
    {
        #region Events

        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised with null EventArgs, so handlers must not read e. It fires from the up-down
        /// handler, including during list rebuilds once handlers are attached.
        /// </summary>
        protected void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        public event EventHandler LockedChanged;

        protected void OnLockedChanged()
        {
            if (LockedChanged != null)
                LockedChanged(this, null);
        }

        #endregion Events

        #region Members

        /// <summary>
        /// Kept in ascending order. The track bar's Value is an index into this list, and the
        /// coverage label reads startPositionCoverageValues at the same index.
        /// </summary>
        private List<decimal> startPositionValues;
        /// <summary>
        /// Whole-number percentages. The full-range build fills every entry with 100, and
        /// UpdateStartPositionCoverageValues replaces them with computed values, one per start
        /// position in list order.
        /// </summary>
        private List<int> startPositionCoverageValues;
        /// <summary>
        /// Stored by the Minimum and Maximum setters. The list rebuild takes its bounds from
        /// DynamicPelvisRotStartPositionRange or from the amplitudes, not from these fields.
        /// </summary>
        private decimal minimum;
        private decimal maximum;

        // Figure 8
        private MotionType isWaveform;
        private string isWaveformName;
        private decimal isAmplitude;
        private decimal isCycleTime;
        private decimal isPhaseShift;

        // Arc Path
        private MotionType apWaveform;
        private string apWaveformName;
        private decimal apAmplitude;
        private decimal apCycleTime;
        private decimal apPhaseShift;

        // Target Data
        private decimal rotTargetDistance;
        private decimal rotTargetSize;
        /// <summary>
        /// Custom waveform samples keyed by name. The dictionary is only read when a waveform is
        /// Custom and its name is non-null, so a null dictionary is only dereferenced in that case.
        /// </summary>
        private Dictionary<string, List<double>> data;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label startPositionAngle3Label;
        private System.Windows.Forms.Label startPositionAngle2Label;
        private System.Windows.Forms.CheckBox startPositionLockCheckBox;
        private System.Windows.Forms.Label startPositionLabel;
        private System.Windows.Forms.Label startPositionAngle4Label;
        private System.Windows.Forms.Label startPositionUnitLabel;
        private System.Windows.Forms.Label startPositionAngle1Label;
        private System.Windows.Forms.NumericUpDown startPositionNumericUpDown;
        private System.Windows.Forms.TrackBar startPositionTrackBar;
        private System.Windows.Forms.Label startPositionCoverageLabel;

        #endregion Members

        #region Properties

        public decimal Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                // Any change rebuilds the allowed-angle list, which also resets Value to the
                // list's first entry.
                UpdateStartPositionValues();
            }
        }

        public decimal Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                UpdateStartPositionValues();
            }
        }

        /// <summary>
        /// Gets the amplitude of the x-axis motion in the Figure Eight waveform.
        /// </summary>
        public decimal IsAmplitude
        {
            get { return isAmplitude; }
        }

        /// <summary>
        /// Gets the amplitude of the y-axis motion in the Arc Path waveform.
        /// </summary>
        public decimal ApAmplitude
        {
            get { return apAmplitude; }
        }
        
        public override string Text
        {
            get { return startPositionLabel.Text; }
            set { startPositionLabel.Text = value; }
        }

        public decimal Value
        {
            get { return startPositionNumericUpDown.Value; }
            set
            {
                // Snaps to the nearest allowed angle before assigning, so the assigned value is
                // always a list entry. The up-down's handler then moves the track bar.
                startPositionNumericUpDown.Value = StartPositionValuesFindClosestMatch(value);
            }
        }

        /// <summary>
        /// Writable view of the check box. Assigning a different state raises CheckedChanged and so
        /// LockedChanged. IsLocked reads the same box.
        /// </summary>
        public bool Locked
        {
            get { return startPositionLockCheckBox.Checked; }
            set { startPositionLockCheckBox.Checked = value; }
        }

        public bool IsLocked
        {
            get { return startPositionLockCheckBox.Checked; }
        }

        #endregion Properties

        #region Constructors

        public DynamicPelvisRotStartPositionControl()
            : base()
        {
            InitializeComponent();

            this.startPositionValues = new List<decimal>();
            this.startPositionCoverageValues = new List<int>();
            // Defaults copy the range constants. These direct assignments do not trigger a
            // rebuild, unlike setting the properties later.
            this.minimum = DynamicPelvisRotStartPositionRange.Minimum;
            this.maximum = DynamicPelvisRotStartPositionRange.Maximum;

            // Zero amplitudes select the full 0.01-step list. This runs before the handlers below
            // are attached, so the initial Value assignment raises no ValueChanged and does not
            // touch the track bar or coverage label.
            SetRotationalParameters(
                MotionType.ContinuousDrift,
                null, 0, 0, 0,
                MotionType.ContinuousDrift,
                null, 0, 0, 0,
                DynamicPelvisRotTargetDistanceRange.Minimum,
                DynamicPelvisRotTargetSizeRange.Minimum,
                null
            );

            // ValueChanged for Controls
            startPositionTrackBar.ValueChanged += new EventHandler(startPositionTrackBar_ValueChanged);
            startPositionNumericUpDown.ValueChanged += new EventHandler(startPositionNumericUpDown_ValueChanged);
            startPositionLockCheckBox.CheckedChanged += new EventHandler(startPositionLockCheckBox_CheckedChanged);
            // Hidden from the start, but the up-down handler still keeps its text current.
            startPositionCoverageLabel.Visible = false;
        }

        #endregion Constructors

        #region Methods

        private void startPositionTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Maps the track bar index back to an angle. The up-down handler then assigns the same
            // index to the track bar, and an unchanged TrackBar value raises no event, so the two
            // handlers do not loop.
            startPositionNumericUpDown.Value = startPositionValues[startPositionTrackBar.Value];
        }

        private void startPositionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Snap to the closest start position value
            startPositionNumericUpDown.Value = StartPositionValuesFindClosestMatch(startPositionNumericUpDown.Value);

            // When the snap above changes the value, the setter re-enters this handler, which
            // finishes the search and raises ValueChanged. This outer call then repeats both
            // steps, so subscribers see two events for one snapped entry. The linear search takes
            // the first match, so in the two-entry single-angle list index 0 is chosen.
            for (int i = 0; i < startPositionValues.Count; i++)
            {
                if (startPositionValues[i] == startPositionNumericUpDown.Value)
                {
                    startPositionTrackBar.Value = i;
                    startPositionCoverageLabel.Text = string.Format("{0}% coverage", startPositionCoverageValues[i]);
                    break;
                }
            }

            // Fire ValueChanged event since we are manually set and do not want events firing in arbitrary order
            OnValueChanged();
        }

        private void startPositionLockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OnLockedChanged();
        }

        /// <summary>
        /// Finds the closest start position value since we are snapping to non-integral values.
        /// This operation can be expensive depending on how often it is called, this has been precalculated the startPositionValues array.
        /// </summary>
        /// <param name="value">A value whose closest start position value we need to find.</param>
        /// <returns></returns>
        private decimal StartPositionValuesFindClosestMatch(decimal value)
        {
            // Check the bounds for the value
            if (value <= startPositionValues[0]) return startPositionValues[0];
            // Assumes a non-empty ascending list. Values at or beyond either end clamp to that
            // end; for example, with entries -1.00 to 1.00, an input of 5 returns 1.00.
            if (value >= startPositionValues[startPositionValues.Count - 1]) return startPositionValues[startPositionValues.Count - 1];

            // At this point do a sliding window search for our closest match
            for (int i = 1; i < startPositionValues.Count; i++)
            {
                // Each window is (lower, upper]. On an exact tie the upper entry wins because the
                // comparison is strict; for example, lower 0.10, upper 0.11 and value 0.105 give
                // 0.11.
                decimal lower = startPositionValues[i - 1];
                decimal upper = startPositionValues[i];

                // Window is between lower and upper
                if (value > lower && value <= upper)
                {
                    // Snap to the closer of the two
                    if (Math.Abs(lower - value) < Math.Abs(upper - value)) return lower;
                    else return upper;
                }
            }

            // We shouldn't get out of the loop above, in any case we'll return something reasonable
            return startPositionValues[0];
        }

        private decimal StartPositionValuesFindBestCoverageValue()
        {
            // Returns the first entry: the range minimum in the full list, or the single computed
            // angle.
            return startPositionValues[0];
        }

        /// <summary>
        /// Creates a list of possible start position values. This is required since we are snapping to non-integral values.
        /// </summary>
        private void UpdateStartPositionValues()
        {
            // Update the list of start position values we can take on, in increments of 0.01
            if (isAmplitude == 0 && apAmplitude == 0)
            {
                // A list of four or fewer entries is taken as not holding the full range, so it is
                // rebuilt. A longer list is kept together with its coverage values.
                if (startPositionValues.Count <= 4)
                {
                    startPositionValues.Clear();
                    startPositionCoverageValues.Clear();
                    // The inclusive loop in 0.01 steps gives span*100+1 entries when the span is a
                    // multiple of 0.01, which matches track bar positions 0 to span*100. Decimal
                    // arithmetic keeps each step exact.
                    for (decimal v = DynamicPelvisRotStartPositionRange.Minimum; v <= DynamicPelvisRotStartPositionRange.Maximum; v += 0.01m)
                    {
                        startPositionValues.Add(v);
                        startPositionCoverageValues.Add(100);
                    }
                }

                startPositionTrackBar.Minimum = 0;
                // One track bar step per 0.01 degree; for example, a span of 50 gives Maximum
                // 5000. LargeChange and TickFrequency are span/2*10, which is 250 steps, or 2.5
                // degrees, for that span.
                startPositionTrackBar.Maximum = Convert.ToInt32(Math.Abs(DynamicPelvisRotStartPositionRange.Maximum - DynamicPelvisRotStartPositionRange.Minimum) * 100m);
                startPositionTrackBar.LargeChange = Convert.ToInt32(Math.Abs((DynamicPelvisRotStartPositionRange.Maximum - DynamicPelvisRotStartPositionRange.Minimum) / 2m) * 10m);
                startPositionTrackBar.TickFrequency = Convert.ToInt32(Math.Abs((DynamicPelvisRotStartPositionRange.Maximum - DynamicPelvisRotStartPositionRange.Minimum) / 2m) * 10m);

                // Only the two outer labels are shown, each formatted with at most one decimal
                // place.
                startPositionAngle1Label.Text = DynamicPelvisRotStartPositionRange.Minimum.ToString("0.#");
                startPositionAngle2Label.Visible = false;
                startPositionAngle3Label.Visible = false;
                startPositionAngle4Label.Text = DynamicPelvisRotStartPositionRange.Maximum.ToString("0.#");

                // The up-down bounds match the list ends, so snapped values always lie within the
                // range the up-down accepts.
                startPositionNumericUpDown.Minimum = DynamicPelvisRotStartPositionRange.Minimum;
                startPositionNumericUpDown.Maximum = DynamicPelvisRotStartPositionRange.Maximum;
            }
            else
            {
                double angle;

                // Uses the arctangent of ap/is in degrees, rounded to two places; for example,
                // equal amplitudes give 45.00. A zero isAmplitude is taken as 90 directly instead
                // of dividing by it. The result then passes through
                // DynamicPelvisRotStartPositionRange.Normalize.
                if (isAmplitude == 0) angle = 90;
                else angle = Math.Round(Math.Atan((double)apAmplitude / (double)isAmplitude) * (180.0 / Math.PI), 2);

                angle = (double)DynamicPelvisRotStartPositionRange.Normalize((decimal)angle);

                // Two identical entries give the track bar a usable 0 to 1 range while both ends
                // and both labels show one angle. The coverage list is not rebuilt in this branch.
                startPositionValues.Clear();
                startPositionValues.Add((decimal)angle);
                startPositionValues.Add((decimal)angle);

                startPositionTrackBar.Minimum = 0;
                startPositionTrackBar.Maximum = 1;
                startPositionTrackBar.LargeChange = 1;
                startPositionTrackBar.TickFrequency = 1;

                startPositionAngle1Label.Text = startPositionValues[0].ToString("0.00");
                startPositionAngle2Label.Visible = false;
                startPositionAngle3Label.Visible = false;
                startPositionAngle4Label.Text = startPositionValues[1].ToString("0.00");

                // The up-down's Minimum and Maximum collapse to the single angle, which pins the
                // value so the user cannot move it.
                startPositionNumericUpDown.Minimum = startPositionValues[0];
                startPositionNumericUpDown.Maximum = startPositionValues[startPositionValues.Count - 1];
            }


            // Update the Start Position
            startPositionNumericUpDown.Value = StartPositionValuesFindBestCoverageValue();
        }

        /// <summary>
        /// Builds the figure-eight and arc motions from the stored parameters, loading custom
        /// samples by name when a waveform is Custom, then scores every allowed angle. Both motions
        /// are sampled with the larger of the two CalculatedSamples over the shorter cycle time, so
        /// index i of listIsm, listApm and each rotational list refers to the same sample.
        /// </summary>
        private void UpdateStartPositionCoverageValues()
        {
            MotionControl.Classes.Motion.MotionBase isMotion = MotionFactory.Create(isWaveform);
            isMotion.Amplitude = (double)isAmplitude;
            isMotion.CycleTime = (double)isCycleTime;
            isMotion.PhaseShift = (double)isPhaseShift;

            if ((isWaveform == MotionType.Custom) && isWaveformName != null && data.ContainsKey(isWaveformName)) ((MotionCustom)isMotion).Load(data[isWaveformName]);

            MotionControl.Classes.Motion.MotionBase apMotion = MotionFactory.Create(apWaveform);
            apMotion.Amplitude = (double)apAmplitude;
            apMotion.CycleTime = (double)apCycleTime;
            apMotion.PhaseShift = (double)apPhaseShift;

            if ((apWaveform == MotionType.Custom) && apWaveformName != null && data.ContainsKey(apWaveformName)) ((MotionCustom)apMotion).Load(data[apWaveformName]);

            int samples = (isMotion.CalculatedSamples > apMotion.CalculatedSamples) ? isMotion.CalculatedSamples : apMotion.CalculatedSamples;

            double cycleTime = (isMotion.CycleTime < apMotion.CycleTime) ? isMotion.CycleTime : apMotion.CycleTime;

            MotionPointList listIsm = isMotion.GetPoints(0, cycleTime, samples, false);
            MotionPointList listApm = apMotion.GetPoints(0, cycleTime, samples, false);

            startPositionCoverageValues.Clear();

            foreach (decimal startPosition in startPositionValues)
            {
                // Rotational angle over time for this start position, combining both motions at
                // the target distance.
                MotionPointList rot = MotionFactory.CreateRotational(isMotion, apMotion, (double)startPosition, (double)rotTargetDistance).GetPoints(0, cycleTime, samples, false);

                decimal targetSize = rotTargetSize;

                double xTarget;
                double yTarget;
                double rotation;
                double xRocker;
                double yRocker;
                double rotTargetVolume;
                double distXY;
                double coverageSum = 0;

                for (int i = 0; i < rot.Count; i++)
                {
                    // The target point lies rotTargetDistance from the origin along the current
                    // rotational angle, measured from the y axis: sine gives x and cosine gives y.
                    rotation = rot[i].Y * Math.PI / 180;

                    xTarget = (double)rotTargetDistance * Math.Sin(rotation);
                    yTarget = (double)rotTargetDistance * Math.Cos(rotation);

                    // The rocker point sits at the fixed start angle, shifted by the arc motion in
                    // x and the figure-eight motion in y at the same sample.
                    rotation = (double)startPosition * Math.PI / 180;
                    xRocker = listApm[i].Y + (double)rotTargetDistance * Math.Sin(rotation);
                    yRocker = listIsm[i].Y + (double)rotTargetDistance * Math.Cos(rotation);

                    distXY = Math.Abs(Math.Sqrt(Math.Pow(xRocker - xTarget, 2) + Math.Pow(yRocker - yTarget, 2)));

                    // rotTargetSize is rounded to the nearest multiple of 5 from 5 to 40, and each
                    // size has its own cubic in distXY. For example, 22 is above 17.5 and uses the
                    // size-20 curve. Sizes at or below 7.5, including zero, use size 5.
                    if (rotTargetSize > 37.5m)
                    {
                        targetSize = 40m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) + 0.0000 * Math.Pow(distXY, 2) - 1256.63689 * distXY + 33510.32223;
                    }
                    else if (rotTargetSize > 32.5m)
                    {
                        targetSize = 35m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) - 0.0000200 * Math.Pow(distXY, 2) - 962.11221 * distXY + 22449.29705;
                    }
                    else if (rotTargetSize > 27.5m)
                    {
                        targetSize = 30m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) - 0.0000400 * Math.Pow(distXY, 2) - 706.85764 * distXY + 14137.16625;
                    }
                    else if (rotTargetSize > 22.5m)
                    {
                        targetSize = 25m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) - 0.0000400 * Math.Pow(distXY, 2) - 490.87324 * distXY + 8181.23026;
                    }
                    else if (rotTargetSize > 17.5m)
                    {
                        targetSize = 20m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) - 0.0000400 * Math.Pow(distXY, 2) - 314.15887 * distXY + 4188.79011;
                    }
                    else if (rotTargetSize > 12.5m)
                    {
                        targetSize = 15m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) + 0.0000 * Math.Pow(distXY, 2) - 176.71451 * distXY + 1767.146;
                    }
                    else if (rotTargetSize > 7.5m)
                    {
                        targetSize = 10m;
                        rotTargetVolume = 0.26179 * Math.Pow(distXY, 3) + 0.00005 * Math.Pow(distXY, 2) - 78.53986 * distXY + 523.59889;
                    }
                    else
                    {
                        targetSize = 5m;
                        rotTargetVolume = 0.2618 * Math.Pow(distXY, 3) - 0.0000500 * Math.Pow(distXY, 2) - 19.63477 * distXY + 65.44979;
                    }

                    // The cubic is the overlap of two spheres of that size, which ends once they are
                    // one diameter apart.
                    coverageSum += (distXY < (double)targetSize) ? rotTargetVolume : 0;
                }

                // The denominator is one full sphere of the bucketed size per sample. For size 20
                // that is 4188.79, which equals the size-20 cubic at distXY 0, so a path that
                // overlaps fully at every sample scores 100%. Here targetSize is the last bucket
                // chosen, or rotTargetSize itself if rot is empty.
                double sphereMax = (samples * (4.0 * Math.PI * Math.Pow(((double)targetSize / 2), 3.0)) / 3.0);

                // Rounded to a whole percent and appended in list order, so the two lists stay
                // aligned by index.
                startPositionCoverageValues.Add((int)Math.Round(coverageSum / sphereMax * 100, 0));
            }
        }

        /// <summary>
        /// Applies only to four or fewer coverage values: entries within 3 points of the highest
        /// are Black and the others Gray. For example, with 80, 78 and 70, the value 78 is Black
        /// and 70 is Gray. Longer lists always give Black. When there are four or fewer values it
        /// reads index 0, so it needs at least one.
        /// </summary>
        private Color GetCoverageColor(int coverage)
        {
            Color color = Color.Black;

            if (startPositionCoverageValues.Count <= 4)
            {
                int max = startPositionCoverageValues[0];
                int min = max;
                foreach (int value in startPositionCoverageValues)
                {
                    if (value > max) max = value;
                    else if (value < min) min = value;
                }

                if (coverage >= max - 3)
                    color = Color.Black;
                else
                    color = Color.Gray;
            }

            return color;
        }

        /// <summary>
        /// Sets the parameters used for calculating the start position range.
        /// </summary>
        /// <param name="isWaveform">Figure Eight: Waveform used for X-axis motion.</param>
        /// <param name="isAmplitude">Figure Eight: Amplitude used for  X-axis motion</param>
        /// <param name="isCycleTime">Figure Eight: Cycle Time used for  X-axis motion</param>
        /// <param name="isPhaseShift">Figure Eight: Phase Shift used for  X-axis motion</param>
        /// <param name="apWaveform">Arc Path: Waveform used for Y-axis motion</param>
        /// <param name="apAmplitude">Arc Path: Amplitude used for  Y-axis motion</param>
        /// <param name="apCycleTime">Arc Path: Cycle Time used for  Y-axis motion</param>
        /// <param name="apPhaseShift">Arc Path: CPhase Shift used for  Y-axis motion</param>
        /// <param name="rotTargetDistance">Distance from center of pelvic rotation to the target.</param>
        /// <param name="rotTargetSize">Size of the target (in mm).</param>
        /// <param name="data">Custom waveform data. The keys for the dictionary are the waveform names.</param>
        public void SetRotationalParameters(MotionType isWaveform, string isWaveformName, decimal isAmplitude, decimal isCycleTime, decimal isPhaseShift, MotionType apWaveform, string apWaveformName, decimal apAmplitude, decimal apCycleTime, decimal apPhaseShift, decimal rotTargetDistance, decimal rotTargetSize, Dictionary<string, List<double>> data)
        {
            // Stores every parameter before rebuilding, because the rebuild reads the amplitudes.
            // The rebuild resets Value to the first entry, which raises ValueChanged once handlers
            // are attached.
            this.isWaveform = isWaveform;
            this.isWaveformName = isWaveformName;
            this.isAmplitude = isAmplitude;
            this.isCycleTime = isCycleTime;
            this.isPhaseShift = isPhaseShift;

            this.apWaveform = apWaveform;
            this.apWaveformName = apWaveformName;
            this.apAmplitude = apAmplitude;
            this.apCycleTime = apCycleTime;
            this.apPhaseShift = apPhaseShift;

            this.rotTargetDistance = rotTargetDistance;
            this.rotTargetSize = rotTargetSize;

            this.data = data;

            UpdateStartPositionValues();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.startPositionAngle3Label = new System.Windows.Forms.Label();
            this.startPositionAngle2Label = new System.Windows.Forms.Label();
            this.startPositionLockCheckBox = new System.Windows.Forms.CheckBox();
            this.startPositionLabel = new System.Windows.Forms.Label();
            this.startPositionAngle4Label = new System.Windows.Forms.Label();
            this.startPositionUnitLabel = new System.Windows.Forms.Label();
            this.startPositionAngle1Label = new System.Windows.Forms.Label();
            this.startPositionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.startPositionTrackBar = new System.Windows.Forms.TrackBar();
            this.startPositionCoverageLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // startPositionAngle3Label
            // 
            this.startPositionAngle3Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.startPositionAngle3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startPositionAngle3Label.Location = new System.Drawing.Point(110, 50);
            this.startPositionAngle3Label.Name = "startPositionAngle3Label";
            this.startPositionAngle3Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle3Label.TabIndex = 78;
            this.startPositionAngle3Label.Text = "57.5";
            this.startPositionAngle3Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.startPositionAngle3Label.Visible = false;
            // 
            // startPositionAngle2Label
            // 
            this.startPositionAngle2Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.startPositionAngle2Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle2Label.Location = new System.Drawing.Point(53, 50);
            this.startPositionAngle2Label.Name = "startPositionAngle2Label";
            this.startPositionAngle2Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle2Label.TabIndex = 77;
            this.startPositionAngle2Label.Text = "32.5";
            this.startPositionAngle2Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.startPositionAngle2Label.Visible = false;
            // 
            // startPositionLockCheckBox
            // 
            this.startPositionLockCheckBox.AutoSize = true;
            this.startPositionLockCheckBox.Location = new System.Drawing.Point(11, 69);
            this.startPositionLockCheckBox.Name = "startPositionLockCheckBox";
            this.startPositionLockCheckBox.Size = new System.Drawing.Size(112, 17);
            this.startPositionLockCheckBox.TabIndex = 76;
            this.startPositionLockCheckBox.Text = "Lock start position";
            this.startPositionLockCheckBox.UseVisualStyleBackColor = true;
            // 
            // startPositionLabel
            // 
            this.startPositionLabel.AutoSize = true;
            this.startPositionLabel.Location = new System.Drawing.Point(0, 0);
            this.startPositionLabel.Name = "startPositionLabel";
            this.startPositionLabel.Size = new System.Drawing.Size(123, 13);
            this.startPositionLabel.TabIndex = 75;
            this.startPositionLabel.Text = "Rotational Start Position:";
            // 
            // startPositionAngle4Label
            // 
            this.startPositionAngle4Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.startPositionAngle4Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle4Label.Location = new System.Drawing.Point(168, 50);
            this.startPositionAngle4Label.Name = "startPositionAngle4Label";
            this.startPositionAngle4Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle4Label.TabIndex = 74;
            this.startPositionAngle4Label.Text = "70";
            this.startPositionAngle4Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // startPositionUnitLabel
            // 
            this.startPositionUnitLabel.AutoSize = true;
            this.startPositionUnitLabel.Location = new System.Drawing.Point(282, 18);
            this.startPositionUnitLabel.Name = "startPositionUnitLabel";
            this.startPositionUnitLabel.Size = new System.Drawing.Size(25, 13);
            this.startPositionUnitLabel.TabIndex = 72;
            this.startPositionUnitLabel.Text = "deg";
            // 
            // startPositionAngle1Label
            // 
            this.startPositionAngle1Label.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.startPositionAngle1Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startPositionAngle1Label.Location = new System.Drawing.Point(-5, 50);
            this.startPositionAngle1Label.Name = "startPositionAngle1Label";
            this.startPositionAngle1Label.Size = new System.Drawing.Size(43, 13);
            this.startPositionAngle1Label.TabIndex = 73;
            this.startPositionAngle1Label.Text = "20";
            this.startPositionAngle1Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // startPositionNumericUpDown
            // 
            this.startPositionNumericUpDown.DecimalPlaces = 2;
            this.startPositionNumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.startPositionNumericUpDown.Location = new System.Drawing.Point(227, 16);
            this.startPositionNumericUpDown.Maximum = new decimal(new int[] { 125, 0, 0, 0 });
            this.startPositionNumericUpDown.Minimum = new decimal(new int[] { 125, 0, 0, -2147483648 });
            this.startPositionNumericUpDown.Name = "startPositionNumericUpDown";
            this.startPositionNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.startPositionNumericUpDown.TabIndex = 71;
            // 
            // startPositionTrackBar
            // 
            this.startPositionTrackBar.BackColor = System.Drawing.SystemColors.Window;
            this.startPositionTrackBar.LargeChange = 79;
            this.startPositionTrackBar.Location = new System.Drawing.Point(3, 16);
            this.startPositionTrackBar.Maximum = 5000;
            this.startPositionTrackBar.Name = "startPositionTrackBar";
            this.startPositionTrackBar.Size = new System.Drawing.Size(200, 45);
            this.startPositionTrackBar.TabIndex = 250;
            this.startPositionTrackBar.TickFrequency = 250;
            this.startPositionTrackBar.Value = 2500;
            // 
            // startPositionCoverageLabel
            // 
            this.startPositionCoverageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.startPositionCoverageLabel.Location = new System.Drawing.Point(224, 50);
            this.startPositionCoverageLabel.Name = "startPositionCoverageLabel";
            this.startPositionCoverageLabel.Size = new System.Drawing.Size(85, 13);
            this.startPositionCoverageLabel.TabIndex = 83;
            this.startPositionCoverageLabel.Text = "100% coverage";
            // 
            // DynamicPelvisRotStartPositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.startPositionCoverageLabel);
            this.Controls.Add(this.startPositionAngle3Label);
            this.Controls.Add(this.startPositionAngle2Label);
            this.Controls.Add(this.startPositionLockCheckBox);
            this.Controls.Add(this.startPositionLabel);
            this.Controls.Add(this.startPositionAngle4Label);
            this.Controls.Add(this.startPositionUnitLabel);
            this.Controls.Add(this.startPositionAngle1Label);
            this.Controls.Add(this.startPositionNumericUpDown);
            this.Controls.Add(this.startPositionTrackBar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DynamicPelvisRotStartPositionControl";
            this.Size = new System.Drawing.Size(310, 90);
            ((System.ComponentModel.ISupportInitialize)(this.startPositionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPositionTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
