/*
 * Runs a tool window for editing a dynamic phantom's motion on three axes: inferior/superior,
 * anterior/posterior and lateral, each with an amplitude and a cycle time control. The constructor
 * sets each control's limits and attaches ValueChanged handlers. Each handler adjusts the linked
 * controls, enables the Set button, and then writes its value back to MainForm. The three cycle
 * times are kept equal. Each change is checked against a slope limit, by building a motion from
 * MainForm's waveform: 32 for inferior/superior alone, 220 for the combined anterior/posterior and
 * lateral rotation. UpdateParameters pulls MainForm's values into the controls, and the Set button
 * hands them to MainForm.UpdateDynamicPhantom.
 */
using Microsoft.Win32;

using MotionControl.Classes;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControl
{
    public class DynamicPizeoParametersForm : ParametersFormBase
    {
        #region Variable declarations

        /// <summary>
        /// These are assigned only by the using statements in rotTargetDistance, so between reads
        /// they refer to keys that have already been disposed.
        /// </summary>
        private RegistryKey softwareKey;
        private RegistryKey settingsKey;

        #endregion

        #region Constructor

        /// <summary>
        /// Chains to the model overload with DynamicPhantomModel.Pizeo.
        /// </summary>
        public DynamicPizeoParametersForm() : this(DynamicPhantomModel.Pizeo)
        {
        }

        public DynamicPizeoParametersForm(DynamicPhantomModel dynamicPhantomModel)
        {
            // Must run first, because it creates the controls that the following lines configure;
            // the designer's limits (for example 0 to 10 and 1 to 1000) are replaced here by the
            // range classes.
            InitializeComponent();

            isAmplitudeControl.Minimum = DynamicPizeoAmplitudeRange.Minimum;
            isAmplitudeControl.Maximum = DynamicPizeoAmplitudeRange.Maximum;
            // Each handler is attached only after the control's limits are assigned, so setting
            // those limits here never runs the handlers.
            isAmplitudeControl.ValueChanged += new EventHandler(this.isAmplitudeControl_ValueChanged);

            isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            isCycleTimeControl.ValueChanged += new EventHandler(this.isCycleTimeControl_ValueChanged);

            apAmplitudeControl.Minimum = DynamicPizeoApAmplitudeRange.Minimum;
            // The anterior/posterior and lateral maximums depend on Rod4DCT, which reads the
            // registry once for each of these calls.
            apAmplitudeControl.Maximum = DynamicPizeoApAmplitudeRange.GetMaximum(Rod4DCT);
            apAmplitudeControl.ValueChanged += new EventHandler(this.apAmplitudeControl_ValueChanged);

            apCycleTimeControl.Minimum = DynamicPizeoRotCycleTimeRange.Minimum;
            apCycleTimeControl.Maximum = DynamicPizeoRotCycleTimeRange.Maximum;
            apCycleTimeControl.ValueChanged += new EventHandler(this.apCycleTimeControl_ValueChanged);

            lrAmplitudeControl.Minimum = DynamicPizeoLrAmplitudeRange.Minimum;
            lrAmplitudeControl.Maximum = DynamicPizeoLrAmplitudeRange.GetMaximum(Rod4DCT);
            lrAmplitudeControl.ValueChanged += new EventHandler(this.lrAmplitudeControl_ValueChanged);

            lrCycleTimeControl.Minimum = DynamicPizeoRotCycleTimeRange.Minimum;
            lrCycleTimeControl.Maximum = DynamicPizeoRotCycleTimeRange.Maximum;
            lrCycleTimeControl.ValueChanged += new EventHandler(this.lrCycleTimeControl_ValueChanged);

            this.LocationChanged += new EventHandler(this.ParametersForm_LocationChanged);
            this.FormClosed += new FormClosedEventHandler(this.ParametersForm_FormClosed);

            // The button stays disabled until a control's value changes, because every
            // ValueChanged handler enables it.
            this.DisableSetButton();
        }

        #endregion

        #region Public methods

        public override void DisableSetButton()
        {
            this.setButton.Enabled = false;
        }

        public override void EnableSetButton()
        {
            this.setButton.Enabled = true;
        }

        /// <summary>
        /// Enable and Disable switch the whole form, including every control on it.
        /// </summary>
        public override void Disable()
        {
            this.Enabled = false;
        }

        public override void Enable()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Gets the rotational target distance setting from the registry.
        /// </summary>
        private decimal rotTargetDistance
        {
            // Opens HKCU\Software\CompanyName\ProductName on every read, creating the two subkeys
            // if they are absent. A missing RotTargetDistance value falls back to 0, and text that
            // fails to parse also leaves targetDistance at 0.
            get
            {
                using (this.softwareKey = Registry.CurrentUser.OpenSubKey("Software", true))
                using (RegistryKey companyKey = this.softwareKey.CreateSubKey(Application.CompanyName))
                using (this.settingsKey = companyKey.CreateSubKey(Application.ProductName))
                {
                    decimal targetDistance = 0;
                    decimal.TryParse(this.settingsKey.GetValue("RotTargetDistance", 0).ToString(), out targetDistance);
                    return targetDistance;
                }
            }
        }

        public bool Rod4DCT
        {
            get
            {
                // True only when the stored distance exactly equals
                // DynamicPizeoRotTargetDistanceRange.Rod4DCT; each access reads the registry
                // again.
                return this.rotTargetDistance == DynamicPizeoRotTargetDistanceRange.Rod4DCT;
            }
        }

        /// <summary>
        /// The three amplitudes are captured before any control is assigned, because assigning a
        /// cycle time can run its handler, and that handler may recalculate an amplitude and write
        /// it back to MainForm. With dontRecalc true, the captured amplitudes are restored. With it
        /// false, MainForm's current amplitudes are read after those handlers have had their
        /// effect. Every value is normalized into its control's range.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            decimal isAmplitude = this.MainForm.IsAmplitude;
            decimal apAmplitude = this.MainForm.ApAmplitude;
            decimal lrAmplitude = this.MainForm.LrAmplitude;
            this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.MainForm.IsCycleTime);
            this.isAmplitudeControl.Value = DynamicPizeoAmplitudeRange.Normalize(dontRecalc ? isAmplitude : this.MainForm.IsAmplitude);

            this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.MainForm.ApCycleTime);
            // The maximum is updated before Value so that the amplitude is normalized against the
            // current limit. This uses MainForm.Rod4DCT rather than this form's own registry-based
            // property.
            this.apAmplitudeControl.Maximum = DynamicPizeoApAmplitudeRange.GetMaximum(this.MainForm.Rod4DCT);
            this.apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize(dontRecalc ? apAmplitude : this.MainForm.ApAmplitude, this.MainForm.Rod4DCT);

            this.lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.MainForm.LrCycleTime);
            this.lrAmplitudeControl.Maximum = DynamicPizeoLrAmplitudeRange.GetMaximum(this.MainForm.Rod4DCT);
            this.lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize(dontRecalc ? lrAmplitude : this.MainForm.LrAmplitude, this.MainForm.Rod4DCT);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs the slope check first, because it may change the cycle time, whose handler in turn
        /// may adjust this amplitude; only then is the value stored in MainForm.
        /// </summary>
        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            // Update inferior/superior cycle time
            this.UpdateIsCycleTime();

            this.EnableSetButton();

            this.MainForm.IsAmplitude = this.isAmplitudeControl.Value;
        }

        /// <summary>
        /// Builds an inferior/superior motion from MainForm's waveform type with the current
        /// amplitude and cycle time. Custom data is loaded only when the waveform is Custom and its
        /// name is found in MainForm.Data. If the maximum slope over one cycle exceeds 32, the
        /// cycle time is lengthened to CalculatedSamples * maxDelta / 32. For example, 100 samples
        /// with maxDelta 2 give 6.25.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            // Calculate X values with new amplitude value.
            MotionBase isMotion = MotionFactory.Create(this.MainForm.IsWaveform);
            isMotion.Amplitude = (double)this.isAmplitudeControl.Value;
            isMotion.CycleTime = (double)this.isCycleTimeControl.Value;

            if (this.MainForm.IsWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.IsWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName))
            {
                ((MotionCustom)isMotion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            double maxDelta;
            double interval;

            // Check max slope
            if (isMotion.GetMaxSlope(0, isMotion.CycleTime, out maxDelta, out interval) > 32)
            {
                // Calculate and set new cycle time
                var newCycleTime = (double)isMotion.CalculatedSamples * maxDelta / 32;

                // A new value outside the 0.05 tolerance is rounded to 3 decimals and normalized.
                // Setting it runs isCycleTimeControl_ValueChanged, which syncs the other two axes
                // and calls UpdateIsAmplitude.
                if (!this.IsWithinTolerance((double)this.isCycleTimeControl.Value, newCycleTime, 0.05))
                {
                    this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(newCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Copies the new cycle time to the anterior/posterior and lateral controls only when they
        /// differ. Their handlers then find this control already equal and skip writing back, which
        /// keeps the three handlers from triggering one another endlessly.
        /// </summary>
        private void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            // Update anterior/posterior cycle time
            if (this.apCycleTimeControl.Value != this.isCycleTimeControl.Value)
            {
                this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.isCycleTimeControl.Value);
            }

            // Update lateral cycle time
            if (this.lrCycleTimeControl.Value != this.isCycleTimeControl.Value)
            {
                this.lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.isCycleTimeControl.Value);
            }

            // Update inferior/superior amplitude
            this.UpdateIsAmplitude();

            this.EnableSetButton();

            this.MainForm.IsCycleTime = this.isCycleTimeControl.Value;
        }

        /// <summary>
        /// Uses the same slope test as UpdateIsCycleTime, but keeps the cycle time and scales the
        /// amplitude by interval * 32 / maxDelta. For example, amplitude 10 with interval 1 and
        /// maxDelta 40 gives 8. Values are rounded to 2 decimals and only applied outside a 0.5
        /// tolerance.
        /// </summary>
        private void UpdateIsAmplitude()
        {
            // Calculate X values with new amplitude value.
            MotionBase isMotion = MotionFactory.Create(this.MainForm.IsWaveform);
            isMotion.Amplitude = (double)this.isAmplitudeControl.Value;
            isMotion.CycleTime = (double)this.isCycleTimeControl.Value;

            if (this.MainForm.IsWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.IsWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName))
            {
                ((MotionCustom)isMotion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            double maxDelta;
            double interval;

            // Check max slope
            if (isMotion.GetMaxSlope(0, isMotion.CycleTime, out maxDelta, out interval) > 32)
            {
                // Calculate and set new amplitude
                var newAmplitude = (double)this.isAmplitudeControl.Value * (interval * 32 / maxDelta);
                if (!this.IsWithinTolerance((double)this.isAmplitudeControl.Value, newAmplitude, 0.5))
                {
                    this.isAmplitudeControl.Value = DynamicPizeoAmplitudeRange.Normalize((decimal)Math.Round(newAmplitude, 2));
                }
            }
        }

        /// <summary>
        /// UpdateApLrCycleTime runs before UpdateRotStartPosition, so its rotational motion uses
        /// the start position stored before this change.
        /// </summary>
        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateApLrCycleTime();
            this.UpdateRotStartPosition();

            this.EnableSetButton();

            this.MainForm.ApAmplitude = this.apAmplitudeControl.Value;
        }

        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateApLrCycleTime();
            this.UpdateRotStartPosition();

            this.EnableSetButton();

            this.MainForm.LrAmplitude = this.lrAmplitudeControl.Value;
        }

        /// <summary>
        /// Builds separate anterior/posterior and lateral motions, each loading custom data under
        /// the same rule as the inferior/superior axis. It combines them with MainForm's start
        /// position and target distance into one rotational motion. If that motion's slope exceeds
        /// 220, the cycle time becomes CalculatedSamples * maxDelta / 220. For example, 200 samples
        /// with maxDelta 11 give 10.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            // Calculate A/P and Lr X values with new amplitude value.
            MotionBase apMotion = MotionFactory.Create(this.MainForm.ApWaveform);
            apMotion.Amplitude = (double)this.apAmplitudeControl.Value;
            apMotion.CycleTime = (double)this.apCycleTimeControl.Value;

            if (this.MainForm.ApWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.ApWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.ApWaveformName))
            {
                ((MotionCustom)apMotion).Load(this.MainForm.Data[this.MainForm.ApWaveformName]);
            }

            MotionBase lrMotion = MotionFactory.Create(this.MainForm.LrWaveform);
            lrMotion.Amplitude = (double)this.lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)this.lrCycleTimeControl.Value;

            if (this.MainForm.LrWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.LrWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.LrWaveformName))
            {
                ((MotionCustom)lrMotion).Load(this.MainForm.Data[this.MainForm.LrWaveformName]);
            }

            MotionBase motion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)this.MainForm.RotStartPosition, (double)this.MainForm.RotTargetDistance);

            double maxDelta;
            double interval;

            // Check max slope
            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 220)
            {
                // Calculate and set new cycle time
                var newCycleTime = motion.CalculatedSamples * maxDelta / 220;

                // Update cycle time control
                if (!this.IsWithinTolerance((double)this.apCycleTimeControl.Value, newCycleTime, 0.05))
                {
                    this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize((decimal)Math.Round(newCycleTime, 3));
                    // The lateral control takes the value the anterior/posterior control already
                    // holds, both using the same range. The anterior/posterior assignment above
                    // has already run its handler, which syncs the inferior/superior cycle time.
                    this.lrCycleTimeControl.Value = this.apCycleTimeControl.Value;
                }
            }
        }

        /// <summary>
        /// The start angle is the arctangent of anterior/posterior over lateral amplitude in
        /// degrees, negated, rounded to 2 decimals and raised to at least the range minimum. For
        /// example, amplitudes 2 and 2 give atan(1) = 45 degrees, so -45. A zero lateral amplitude
        /// skips the division and uses the minimum. The result goes only to MainForm, not to a
        /// control.
        /// </summary>
        private void UpdateRotStartPosition()
        {
            double rotStart;

            if (this.lrAmplitudeControl.Value == decimal.Zero)
            {
                rotStart = (double)DynamicPizeoRotStartPositionRange.Minimum;
            }
            else
            {
                rotStart = Math.Max(Math.Round(Math.Atan(2 * (double)this.apAmplitudeControl.Value / (2 * (double)this.lrAmplitudeControl.Value)) * 180 / Math.PI, 2) * -1, (double)DynamicPizeoRotStartPositionRange.Minimum);
            }

            this.MainForm.RotStartPosition = (decimal)rotStart;
        }

        /// <summary>
        /// Mirrors isCycleTimeControl_ValueChanged: the other two cycle times are copied only when
        /// they differ. The amplitudes, rather than the cycle time, are then adjusted to respect
        /// the rotational slope limit.
        /// </summary>
        private void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            // Update inferior/superior cycle time
            if (this.isCycleTimeControl.Value != this.apCycleTimeControl.Value)
            {
                this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.apCycleTimeControl.Value);
            }

            // Update lateral cycle time 
            if (this.lrCycleTimeControl.Value != this.apCycleTimeControl.Value)
            {
                this.lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.apCycleTimeControl.Value);
            }

            this.UpdateApLrAmplitude();

            this.EnableSetButton();

            this.MainForm.ApCycleTime = this.apCycleTimeControl.Value;
        }

        private void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            // Update inferior/superior cycle time
            if (this.isCycleTimeControl.Value != this.lrCycleTimeControl.Value)
            {
                this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.lrCycleTimeControl.Value);
            }

            // Update anterior/posterior cycle time 
            if (this.apCycleTimeControl.Value != this.lrCycleTimeControl.Value)
            {
                this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.lrCycleTimeControl.Value);
            }

            this.UpdateApLrAmplitude();

            this.EnableSetButton();

            this.MainForm.LrCycleTime = this.lrCycleTimeControl.Value;
        }

        /// <summary>
        /// Rebuilds the combined rotational motion like UpdateApLrCycleTime. When its slope exceeds
        /// 220, it shrinks the larger amplitude by interval * 220 / maxDelta, or anterior/posterior
        /// on a tie. It then derives the other amplitude from the start angle, so the ratio between
        /// the two axes is kept.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            // Calculate A/P and Lr X values with new amplitude value.
            MotionBase apMotion = MotionFactory.Create(this.MainForm.ApWaveform);
            apMotion.Amplitude = (double)this.apAmplitudeControl.Value;
            apMotion.CycleTime = (double)this.apCycleTimeControl.Value;

            if (this.MainForm.ApWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.ApWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.ApWaveformName))
            {
                ((MotionCustom)apMotion).Load(this.MainForm.Data[this.MainForm.ApWaveformName]);
            }

            MotionBase lrMotion = MotionFactory.Create(this.MainForm.LrWaveform);
            lrMotion.Amplitude = (double)this.lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)this.lrCycleTimeControl.Value;

            if (this.MainForm.LrWaveform == MotionType.Custom
                && !string.IsNullOrEmpty(this.MainForm.LrWaveformName)
                && this.MainForm.Data.ContainsKey(this.MainForm.LrWaveformName))
            {
                ((MotionCustom)lrMotion).Load(this.MainForm.Data[this.MainForm.LrWaveformName]);
            }

            MotionBase motion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)(this.MainForm.RotStartPosition), (double)this.MainForm.RotTargetDistance);

            double maxDelta;
            double interval;

            // Check max slope
            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 220)
            {
                // The angle is captured before any amplitude changes, because the amplitude
                // handlers call UpdateRotStartPosition, which replaces MainForm.RotStartPosition.
                var beta = (double)this.MainForm.RotStartPosition;

                if (this.apAmplitudeControl.Value >= this.lrAmplitudeControl.Value)
                {
                    // Calculate and set new A/P amplitude
                    var newApAmplitude = (double)this.apAmplitudeControl.Value * (interval * 220 / maxDelta);
                    if (!this.IsWithinTolerance((double)this.apAmplitudeControl.Value, newApAmplitude, 0.5))
                    {
                        this.apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(newApAmplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateLrAmplitude(beta); // Use the old beta value when ap amplitude is maxed
                    }
                }
                else
                {
                    // Calculate and set new Lr amplitude
                    var newLrAmplitude = (double)this.lrAmplitudeControl.Value * (interval * 220 / maxDelta);
                    if (!this.IsWithinTolerance((double)this.lrAmplitudeControl.Value, newLrAmplitude, 0.5))
                    {
                        this.lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(newLrAmplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateApAmplitude(beta); // Use the old beta value when lr amplitude is maxed
                    }
                }
            }
        }

        /// <summary>
        /// Derives anterior/posterior from lateral amplitude and angle beta. Below 90 degrees in
        /// magnitude it is lateral * tan|beta|, so lateral 3 at -45 gives 3. Above 90 it is lateral
        /// / tan(|beta| - 90). An angle of 0 or exactly 90 yields 0.
        /// </summary>
        private void UpdateApAmplitude(double beta)
        {
            double apAmp;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                apAmp = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                apAmp = Math.Round((double)this.lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            }
            else
            {
                apAmp = Math.Round((double)this.lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);
            }

            this.apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(apAmp, 2), this.MainForm.Rod4DCT);
        }

        /// <summary>
        /// Inverse of UpdateApAmplitude. Below 90 degrees in magnitude the lateral amplitude is
        /// anterior/posterior / tan|beta|, so 2 at -30 gives about 3.46. Above 90 it is
        /// anterior/posterior * tan(|beta| - 90), and 0 or exactly 90 yields 0.
        /// </summary>
        private void UpdateLrAmplitude(double beta)
        {
            double lrAmp;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                lrAmp = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                lrAmp = Math.Round((double)this.apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            }
            else
            {
                lrAmp = Math.Round((double)this.apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);
            }

            this.lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(lrAmp, 2), this.MainForm.Rod4DCT);
        }


        /// <summary>
        /// Hands the stored parameters to MainForm; the button's enabled state is left unchanged
        /// here.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            this.MainForm.UpdateDynamicPhantom();
        }

        /// <summary>
        /// Reports every move to MainForm so it can keep track of where the window is.
        /// </summary>
        private void ParametersForm_LocationChanged(object sender, EventArgs e)
        {
            this.MainForm.UpdateParametersFormLocation(this.Location);
        }

        /// <summary>
        /// Tells MainForm the window is gone so its menu item no longer shows as checked.
        /// </summary>
        private void ParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.MainForm.UncheckMotionParametersMenuItem();
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Disposes the designer's component container only during explicit disposal, then lets the
        /// base class release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout and initial values; the constructor replaces each control's Minimum and
        /// Maximum afterwards. The tabs are added in inferior/superior, anterior/posterior, lateral
        /// order, with the first one selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.setButton = new System.Windows.Forms.Button();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.lrTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.parametersTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(218, 276);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 1;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // lrTabPage
            // 
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(358, 238);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            // 
            // lrAmplitudeControl
            // 
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.lrAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.lrAmplitudeControl.TabIndex = 80;
            this.lrAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lrCycleTimeControl
            // 
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.lrCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.lrCycleTimeControl.TabIndex = 81;
            this.lrCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // apTabPage
            // 
            this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.apTabPage.Controls.Add(this.apCycleTimeControl);
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 22);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.apTabPage.Size = new System.Drawing.Size(358, 238);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            // 
            // apAmplitudeControl
            // 
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.apAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.apAmplitudeControl.TabIndex = 74;
            this.apAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // apCycleTimeControl
            // 
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.apCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.apCycleTimeControl.TabIndex = 75;
            this.apCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // isTabPage
            // 
            this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.isTabPage.Controls.Add(this.isCycleTimeControl);
            this.isTabPage.Controls.Add(this.isAmplitudeControl);
            this.isTabPage.Location = new System.Drawing.Point(4, 22);
            this.isTabPage.Name = "isTabPage";
            this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.isTabPage.Size = new System.Drawing.Size(358, 238);
            this.isTabPage.TabIndex = 0;
            this.isTabPage.Text = "Inferior/Superior";
            this.isTabPage.UseVisualStyleBackColor = true;
            // 
            // isAmplitudeControl
            // 
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.isAmplitudeControl.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.isAmplitudeControl.TabIndex = 46;
            this.isAmplitudeControl.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // isCycleTimeControl
            // 
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.isCycleTimeControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.isCycleTimeControl.TabIndex = 47;
            this.isCycleTimeControl.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // parametersTabControl
            // 
            this.parametersTabControl.Controls.Add(this.isTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(366, 264);
            this.parametersTabControl.TabIndex = 0;
            // 
            // DynamicPizeoParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 311);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DynamicPizeoParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Motion Parameters";
            this.lrTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.parametersTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private Button setButton;
        private TabPage lrTabPage;
        private Classes.Controls.CycleTimeControl lrCycleTimeControl;
        private Classes.Controls.AmplitudeControl lrAmplitudeControl;
        private TabPage apTabPage;
        private Classes.Controls.CycleTimeControl apCycleTimeControl;
        private Classes.Controls.AmplitudeControl apAmplitudeControl;
        private TabPage isTabPage;
        private Classes.Controls.CycleTimeControl isCycleTimeControl;
        private Classes.Controls.AmplitudeControl isAmplitudeControl;
        private TabControl parametersTabControl;

        #endregion
    }
}
