/*
 * Lets the user edit motion parameters for the phantom's four tabs and keeps them consistent with
 * the shared state on MainForm. Each control's ValueChanged handler writes the new value to
 * MainForm and enables the Set button. Changing any cycle time copies it to the other three tabs.
 * After each change the motion is rebuilt through MotionFactory, and if its maximum slope exceeds
 * a limit (32 for a single axis, 220 for the combined AP/LR rotational motion), the paired cycle
 * time or amplitude is adjusted. Those adjustments fire further ValueChanged handlers, so one edit
 * can cascade across tabs. UpdateParameters loads values back from MainForm, and the Set button
 * sends them to the phantom through MainForm.UpdateDynamicPhantom.
 */
using Microsoft.Win32;
using MotionControl.Classes;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;
using System;
using System.Windows.Forms;

namespace MotionControl
{
    public partial class ParametersForm : ParametersFormBase
    {
        /// <summary>
        /// Both keys are assigned by the using statements in the rotTargetDistance getter and
        /// disposed when it returns, so they only refer to an open key while that getter runs.
        /// </summary>
        private RegistryKey softwareKey;
        private RegistryKey settingsKey;

        /// <summary>
        /// The default constructor passes the Thorax model to the main constructor.
        /// </summary>
        public ParametersForm() :
            this(Classes.DynamicPhantom.DynamicPhantomModel.Thorax)
        {

        }

        public ParametersForm(Classes.DynamicPhantom.DynamicPhantomModel dynamicPhantomModel)
        {
            // Runs first so the controls exist. The designer's starting values (cycle time 4,
            // amplitude 0) are set before any handler below is attached, so they trigger no
            // recalculation.
            InitializeComponent();
            
            // Each control's Minimum and Maximum come from its range class, replacing the designer
            // limits. They are set before the handler is attached, so any clamping here does not
            // reach MainForm.
            isAmplitudeControl.Minimum = IsAmplitudeRange.Minimum;
            isAmplitudeControl.Maximum = IsAmplitudeRange.Maximum;
            isAmplitudeControl.ValueChanged += new EventHandler(isAmplitudeControl_ValueChanged);
            
            isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            isCycleTimeControl.ValueChanged += new EventHandler(isCycleTimeControl_ValueChanged);
            
            apAmplitudeControl.Minimum = ApAmplitudeRange.Minimum;
            // The AP and LR amplitude maximums depend on Rod4DCT, which this form reads from the
            // registry. UpdateParameters uses MainForm.Rod4DCT instead.
            apAmplitudeControl.Maximum = ApAmplitudeRange.GetMaximum(Rod4DCT);
            apAmplitudeControl.ValueChanged += new EventHandler(apAmplitudeControl_ValueChanged);
            
            // The AP and LR tabs share RotCycleTimeRange, because their cycle times feed a single
            // rotational motion.
            apCycleTimeControl.Minimum = RotCycleTimeRange.Minimum;
            apCycleTimeControl.Maximum = RotCycleTimeRange.Maximum;
            apCycleTimeControl.ValueChanged += new EventHandler(apCycleTimeControl_ValueChanged);

            lrAmplitudeControl.Minimum = LrAmplitudeRange.Minimum;
            lrAmplitudeControl.Maximum = LrAmplitudeRange.GetMaximum(Rod4DCT);
            lrAmplitudeControl.ValueChanged += new EventHandler(lrAmplitudeControl_ValueChanged);

            lrCycleTimeControl.Minimum = RotCycleTimeRange.Minimum;
            lrCycleTimeControl.Maximum = RotCycleTimeRange.Maximum;
            lrCycleTimeControl.ValueChanged += new EventHandler(lrCycleTimeControl_ValueChanged);

            gaAmplitudeControl.Minimum = GaAmplitudeRange.Minimum;
            gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum;
            gaAmplitudeControl.ValueChanged += new EventHandler(gaAmplitudeControl_ValueChanged);

            gaCycleTimeControl.Minimum = GaCycleTimeRange.Minimum;
            gaCycleTimeControl.Maximum = GaCycleTimeRange.Maximum;
            gaCycleTimeControl.ValueChanged += new EventHandler(gaCycleTimeControl_ValueChanged);

            // The phase-shift control is given the Surrogate cycle time so that it starts in step.
            // UpdateGaPhaseShift keeps it in step afterwards.
            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
            gaPhaseShiftControl.ValueChanged += new EventHandler(gaPhaseShiftControl_ValueChanged);

            LocationChanged += new EventHandler(ParametersForm_LocationChanged);
            FormClosed += new FormClosedEventHandler(ParametersForm_FormClosed);

            // The Set button stays disabled until the first edit, since every value handler calls
            // EnableSetButton.
            DisableSetButton();
        }

        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            // The cycle time may be raised before the amplitude is stored. A raised cycle time
            // fires its own handler, which stores the cycle time and syncs the other tabs.
            UpdateIsCycleTime();
            EnableSetButton();

            MainForm.IsAmplitude = isAmplitudeControl.Value;
        }

        /// <summary>
        /// Raises the Inferior/Superior cycle time when the current amplitude would make the
        /// waveform slope exceed 32.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            MotionBase motion = MotionFactory.Create(MainForm.IsWaveform);
            motion.Amplitude = (double)isAmplitudeControl.Value;
            motion.CycleTime = (double)isCycleTimeControl.Value;

            // A custom waveform is loaded only if its name is set and present in MainForm.Data.
            // Otherwise the motion keeps whatever the factory produced.
            if (MainForm.IsWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                (motion as MotionCustom).Load(MainForm.Data[MainForm.IsWaveformName]);
            }

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            // GetMaxSlope scans one full cycle, from 0 to CycleTime. It reports the largest step
            // in maxDelta and the matching interval in interval.
            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32d)
            {
                // This is the cycle time at which the slope reaches 32. For example, 100 samples
                // with a maxDelta of 0.4 gives 100 * 0.4 / 32 = 1.25.
                double minCycleTime = motion.CalculatedSamples * maxDelta / 32d;

                // Small differences (within 0.05) are ignored, so near-equal values do not keep
                // rewriting the control.
                if (!IsWithinTolerance((double)isCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    // The value is rounded to 3 decimals and clamped into range. Assigning it
                    // fires isCycleTimeControl_ValueChanged, which copies it to the other tabs.
                    isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Copies the new cycle time to the AP, LR and Surrogate tabs, each normalized to its own
        /// range. Every assignment fires that tab's handler in turn.
        /// </summary>
        private void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            // The inequality checks end the chain of handlers once all tabs hold the same value.
            if (apCycleTimeControl.Value != isCycleTimeControl.Value)
            {
                apCycleTimeControl.Value = RotCycleTimeRange.Normalize(isCycleTimeControl.Value);
            }

            if (lrCycleTimeControl.Value != isCycleTimeControl.Value)
            {
                lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(isCycleTimeControl.Value);
            }

            if (gaCycleTimeControl.Value != isCycleTimeControl.Value)
            {
                gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(isCycleTimeControl.Value);
            }
            
            // These run after syncing, so the amplitude and phase-shift checks see the final cycle
            // time.
            UpdateIsAmplitude();
            UpdateGaPhaseShift();
            EnableSetButton();

            MainForm.IsCycleTime = isCycleTimeControl.Value;
        }

        /// <summary>
        /// Lowers the Inferior/Superior amplitude when the current cycle time would make the slope
        /// exceed 32. It uses the same motion setup as UpdateIsCycleTime.
        /// </summary>
        private void UpdateIsAmplitude()
        {
            MotionBase motion = MotionFactory.Create(MainForm.IsWaveform);
            motion.Amplitude = (double)isAmplitudeControl.Value;
            motion.CycleTime = (double)isCycleTimeControl.Value;

            if (MainForm.IsWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                (motion as MotionCustom).Load(MainForm.Data[MainForm.IsWaveformName]);
            }

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32d)
            {
                // The amplitude is scaled by interval * 32 / maxDelta. For example, amplitude 10,
                // interval 0.5 and maxDelta 20 give 10 * 0.5 * 32 / 20 = 8.
                double maxIsAmplitude = (double)isAmplitudeControl.Value * (interval * 32d / maxDelta);

                // Differences within 0.5 are left alone. Otherwise the amplitude is rounded to 2
                // decimals and normalized.
                if (!IsWithinTolerance((double)isAmplitudeControl.Value, maxIsAmplitude, 0.5))
                {
                    isAmplitudeControl.Value = IsAmplitudeRange.Normalize((decimal)Math.Round(maxIsAmplitude, 2));
                }
            }
        }

        /// <summary>
        /// The cycle-time check runs before the start angle is recomputed. So UpdateApLrCycleTime
        /// still builds the rotational motion with the previous RotStartPosition.
        /// </summary>
        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateApLrCycleTime();
            UpdateRotStartPosition();
            EnableSetButton();

            MainForm.ApAmplitude = apAmplitudeControl.Value;
        }

        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateApLrCycleTime();
            UpdateRotStartPosition();
            EnableSetButton();

            MainForm.LrAmplitude = lrAmplitudeControl.Value;
        }

        /// <summary>
        /// Raises the shared AP/LR cycle time when the rotational motion built from both axes would
        /// exceed a slope of 220.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            MotionBase apMotion = MotionFactory.Create(MainForm.ApWaveform);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)apCycleTimeControl.Value;

            if (MainForm.ApWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.ApWaveformName) && MainForm.Data.ContainsKey(MainForm.ApWaveformName))
            {
                (apMotion as MotionCustom).Load(MainForm.Data[MainForm.ApWaveformName]);
            }

            MotionBase lrMotion = MotionFactory.Create(MainForm.LrWaveform);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)lrCycleTimeControl.Value;

            if (MainForm.LrWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.LrWaveformName) && MainForm.Data.ContainsKey(MainForm.LrWaveformName))
            {
                (lrMotion as MotionCustom).Load(MainForm.Data[MainForm.LrWaveformName]);
            }

            // The rotational motion combines the AP and LR motions with MainForm's stored start
            // angle and target distance. The slope check therefore applies to the combined
            // movement, not to either axis alone.
            MotionBase rotMotion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            if (rotMotion.GetMaxSlope(0, rotMotion.CycleTime, out maxDelta, out interval) > 220d)
            {
                // For example, 500 samples with a maxDelta of 0.88 gives 500 * 0.88 / 220 = 2.
                double minCycleTime = rotMotion.CalculatedSamples * maxDelta / 220d;

                if (!IsWithinTolerance((double)apCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    apCycleTimeControl.Value = RotCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                    // Keeps the two rotational cycle times identical after the adjustment.
                    lrCycleTimeControl.Value = apCycleTimeControl.Value;
                }
            }
        }

        /// <summary>
        /// Derives the rotation start angle from the AP/LR amplitude ratio and stores it in
        /// MainForm.RotStartPosition.
        /// </summary>
        private void UpdateRotStartPosition()
        {
            double angle;

            // A zero LR amplitude is fixed at -90 so that the division below never has a zero
            // denominator.
            if (lrAmplitudeControl.Value == 0)
            {
                angle = -90;
            }
            else
            {
                // The factors of 2 cancel, so this is -atan(ap / lr) in degrees, rounded to 2
                // places. For example, ap 2.5 and lr 5 give -26.57.
                angle = Math.Round(Math.Atan(2 * (double)apAmplitudeControl.Value / (2 * (double)lrAmplitudeControl.Value)) * (180 / Math.PI), 2) * -1;
            }

            MainForm.RotStartPosition = (decimal)angle;
        }

        /// <summary>
        /// Does the same as isCycleTimeControl_ValueChanged, but starts from the AP tab and
        /// rechecks the AP/LR amplitudes.
        /// </summary>
        private void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (isCycleTimeControl.Value != apCycleTimeControl.Value)
            {
                isCycleTimeControl.Value = IsCycleTimeRange.Normalize(apCycleTimeControl.Value);
            }

            if (lrCycleTimeControl.Value != apCycleTimeControl.Value)
            {
                lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(apCycleTimeControl.Value);
            }

            if (gaCycleTimeControl.Value != apCycleTimeControl.Value)
            {
                gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(apCycleTimeControl.Value);
            }

            UpdateApLrAmplitude();
            UpdateGaPhaseShift();
            EnableSetButton();

            MainForm.ApCycleTime = apCycleTimeControl.Value;
        }

        private void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (isCycleTimeControl.Value != lrCycleTimeControl.Value)
            {
                isCycleTimeControl.Value = IsCycleTimeRange.Normalize(lrCycleTimeControl.Value);
            }

            if (apCycleTimeControl.Value != lrCycleTimeControl.Value)
            {
                apCycleTimeControl.Value = RotCycleTimeRange.Normalize(lrCycleTimeControl.Value);
            }

            if (gaCycleTimeControl.Value != lrCycleTimeControl.Value)
            {
                gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(lrCycleTimeControl.Value);
            }

            UpdateApLrAmplitude();
            UpdateGaPhaseShift();
            EnableSetButton();

            MainForm.LrCycleTime = lrCycleTimeControl.Value;
        }

        /// <summary>
        /// Lowers the AP/LR amplitudes when the rotational slope exceeds 220. Only the larger axis
        /// is scaled, and the other is rebuilt from the start angle so that the direction is kept.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            MotionBase apMotion = MotionFactory.Create(MainForm.ApWaveform);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)apCycleTimeControl.Value;

            if (MainForm.ApWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.ApWaveformName) && MainForm.Data.ContainsKey(MainForm.ApWaveformName))
            {
                (apMotion as MotionCustom).Load(MainForm.Data[MainForm.ApWaveformName]);
            }

            MotionBase lrMotion = MotionFactory.Create(MainForm.LrWaveform);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)lrCycleTimeControl.Value;

            if (MainForm.LrWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.LrWaveformName) && MainForm.Data.ContainsKey(MainForm.LrWaveformName))
            {
                (lrMotion as MotionCustom).Load(MainForm.Data[MainForm.LrWaveformName]);
            }

            MotionBase rotMotion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            if (rotMotion.GetMaxSlope(0, rotMotion.CycleTime, out maxDelta, out interval) > 220d)
            {
                // The angle is captured before any amplitude changes. Each amplitude assignment
                // fires a handler that recomputes RotStartPosition from the new values.
                double beta = (double)MainForm.RotStartPosition;

                // On a tie, AP is the axis that gets scaled.
                if (apAmplitudeControl.Value >= lrAmplitudeControl.Value)
                {
                    double maxApAmplitude = (double)apAmplitudeControl.Value * (interval * 220d / maxDelta);

                    if (!IsWithinTolerance((double)apAmplitudeControl.Value, maxApAmplitude, 0.5))
                    {
                        apAmplitudeControl.Value = ApAmplitudeRange.Normalize((decimal)Math.Round(maxApAmplitude, 2), MainForm.Rod4DCT);

                        // Rebuilds LR from the captured angle, so the AP/LR ratio matches the
                        // angle from before the scaling.
                        UpdateLrAmplitude(beta);
                    }
                }
                else
                {
                    double maxLrAmplitude = (double)lrAmplitudeControl.Value * (interval * 220d / maxDelta);

                    if (!IsWithinTolerance((double)lrAmplitudeControl.Value, maxLrAmplitude, 0.5))
                    {
                        lrAmplitudeControl.Value = LrAmplitudeRange.Normalize((decimal)Math.Round(maxLrAmplitude, 2), MainForm.Rod4DCT);

                        UpdateApAmplitude(beta);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the AP amplitude from the LR amplitude and angle beta in degrees. A beta of
        /// 0, 90 or -90 yields 0.
        /// </summary>
        private void UpdateApAmplitude(double beta)
        {
            double newApAmplitude;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                newApAmplitude = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                // For example, beta -45 and LR 4 give 4 * tan 45° = 4.
                newApAmplitude = Math.Round((double)lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            }
            else
            {
                // For angles beyond 90 degrees, the tangent of the angle past 90 divides instead
                // of multiplying.
                newApAmplitude = Math.Round((double)lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);
            }

            apAmplitudeControl.Value = ApAmplitudeRange.Normalize((decimal)Math.Round(newApAmplitude, 2), MainForm.Rod4DCT);
        }

        /// <summary>
        /// Recomputes the LR amplitude from the AP amplitude and angle beta. It mirrors
        /// UpdateApAmplitude, with the roles of tan swapped.
        /// </summary>
        private void UpdateLrAmplitude(double beta)
        {
            double newLrAmplitude;

            if (beta == 0 || Math.Abs(beta) == 90)
            {
                newLrAmplitude = 0;
            }
            else if (Math.Abs(beta) < 90)
            {
                // For example, beta -26.57 and AP 2.5 give 2.5 / tan 26.57° ≈ 5, which inverts
                // UpdateRotStartPosition.
                newLrAmplitude = Math.Round((double)apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            }
            else
            {
                newLrAmplitude = Math.Round((double)apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);
            }

            lrAmplitudeControl.Value = LrAmplitudeRange.Normalize((decimal)Math.Round(newLrAmplitude, 2), MainForm.Rod4DCT);
        }

        private void gaAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateGaCycleTime();
            EnableSetButton();

            MainForm.GaAmplitude = gaAmplitudeControl.Value;
        }

        /// <summary>
        /// Raises the Surrogate cycle time when the slope exceeds 32. The assignment fires
        /// gaCycleTimeControl_ValueChanged, which syncs the other tabs.
        /// </summary>
        private void UpdateGaCycleTime()
        {
            MotionBase motion = MotionFactory.Create(MainForm.GaWaveform);
            motion.Amplitude = (double)gaAmplitudeControl.Value;
            motion.CycleTime = (double)gaCycleTimeControl.Value;

            if (MainForm.GaWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.GaWaveformName) && MainForm.Data.ContainsKey(MainForm.GaWaveformName))
            {
                (motion as MotionCustom).Load(MainForm.Data[MainForm.GaWaveformName]);
            }

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32d)
            {
                double minCycleTime = motion.CalculatedSamples * maxDelta / 32d;

                if (!IsWithinTolerance((double)gaCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    gaCycleTimeControl.Value = GaCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Copies the Surrogate cycle time to the other three tabs, then rechecks the Surrogate
        /// amplitude.
        /// </summary>
        private void gaCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (isCycleTimeControl.Value != gaCycleTimeControl.Value)
            {
                isCycleTimeControl.Value = IsCycleTimeRange.Normalize(gaCycleTimeControl.Value);
            }

            if (apCycleTimeControl.Value != gaCycleTimeControl.Value)
            {
                apCycleTimeControl.Value = RotCycleTimeRange.Normalize(gaCycleTimeControl.Value);
            }

            if (lrCycleTimeControl.Value != gaCycleTimeControl.Value)
            {
                lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(gaCycleTimeControl.Value);
            }

            UpdateGaAmplitude();
            UpdateGaPhaseShift();
            EnableSetButton();

            MainForm.GaCycleTime = gaCycleTimeControl.Value;
            // The phase shift is stored again because UpdateGaPhaseShift has just given its
            // control a new cycle time.
            MainForm.GaPhaseShift = gaPhaseShiftControl.Value;
        }

        /// <summary>
        /// Lowers the Surrogate amplitude by interval * 32 / maxDelta when the slope exceeds 32.
        /// Differences within 0.5 are ignored.
        /// </summary>
        private void UpdateGaAmplitude()
        {
            MotionBase motion = MotionFactory.Create(MainForm.GaWaveform);
            motion.Amplitude = (double)gaAmplitudeControl.Value;
            motion.CycleTime = (double)gaCycleTimeControl.Value;

            if (MainForm.GaWaveform == MotionType.Custom && !String.IsNullOrEmpty(MainForm.GaWaveformName) && MainForm.Data.ContainsKey(MainForm.GaWaveformName))
            {
                (motion as MotionCustom).Load(MainForm.Data[MainForm.GaWaveformName]);
            }

            double maxDelta, interval;
            maxDelta = 0;
            interval = 0;

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32d)
            {
                double maxGaAmplitude = (double)gaAmplitudeControl.Value * (interval * 32d / maxDelta);

                if (!IsWithinTolerance((double)gaAmplitudeControl.Value, maxGaAmplitude, 0.5))
                {
                    gaAmplitudeControl.Value = GaAmplitudeRange.Normalize((decimal)Math.Round(maxGaAmplitude, 2));
                }
            }
        }

        /// <summary>
        /// Keeps the phase-shift control's cycle time equal to the Surrogate tab's cycle time.
        /// </summary>
        private void UpdateGaPhaseShift()
        {
            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
        }

        private void gaPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            EnableSetButton();

            MainForm.GaPhaseShift = gaPhaseShiftControl.Value;
        }

        /// <summary>
        /// Applies whatever MainForm currently holds. The handlers have already written each edit
        /// there.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            MainForm.UpdateDynamicPhantom();
        }

        #region Methods

        /// <summary>
        /// Overrides of the base form's hooks, so other forms can gate the Set button.
        /// </summary>
        public override void DisableSetButton()
        {
            setButton.Enabled = false;
        }

        public override void EnableSetButton()
        {
            setButton.Enabled = true;	
        }

        /// <summary>
        /// Turns the whole form, and so every control on it, off or on.
        /// </summary>
        public override void Disable()
        {
            Enabled = false;
        }

        public override void Enable()
        {
            Enabled = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads RotTargetDistance from HKCU\Software\&lt;company&gt;\&lt;product&gt;, creating the
        /// subkeys if absent. A value that is missing or cannot be parsed gives 0.
        /// </summary>
        private decimal rotTargetDistance
        {
            get
            {
                using (softwareKey = Registry.CurrentUser.OpenSubKey("Software", true))
                using (RegistryKey companyKey = softwareKey.CreateSubKey(Application.CompanyName))
                using (settingsKey = companyKey.CreateSubKey(Application.ProductName))
                {
                    decimal value = 0M;
                    // TryParse leaves value at 0 when parsing fails, so failure quietly gives 0.
                    decimal.TryParse(settingsKey.GetValue("RotTargetDistance", 0).ToString(), out value);

                    return value;
                }
            }
        }

        /// <summary>
        /// True only when the stored target distance equals RotTargetDistanceRange.Rod4DCT. The
        /// registry is read again on each access.
        /// </summary>
        public bool Rod4DCT
        {
            get
            {
                return rotTargetDistance == RotTargetDistanceRange.Rod4DCT;
            }
        }

        #endregion

        /// <summary>
        /// Update the parameters with new values.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            // Amplitudes are captured before any control changes. Setting the cycle times below
            // fires handlers that may rescale amplitudes and write them back to MainForm.
            decimal isAmp = MainForm.IsAmplitude;
            decimal gaAmp = MainForm.GaAmplitude;
            decimal apAmp = MainForm.ApAmplitude;
            decimal lrAmp = MainForm.LrAmplitude;

            isCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.IsCycleTime);
            // When dontRecalc is true, the captured amplitudes are restored. When false, whatever
            // MainForm holds after the cascade is used.
            isAmplitudeControl.Value = IsAmplitudeRange.Normalize(dontRecalc ? isAmp : MainForm.IsAmplitude);

            apCycleTimeControl.Value = RotCycleTimeRange.Normalize(MainForm.ApCycleTime);
            // Maximum is set before Value, so the value is checked against the limit for the
            // current rod setting.
            apAmplitudeControl.Maximum = ApAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
            apAmplitudeControl.Value = ApAmplitudeRange.Normalize(dontRecalc ? apAmp : MainForm.ApAmplitude, MainForm.Rod4DCT);

            lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(MainForm.LrCycleTime);
            lrAmplitudeControl.Maximum = LrAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
            lrAmplitudeControl.Value = LrAmplitudeRange.Normalize(dontRecalc ? lrAmp : MainForm.LrAmplitude, MainForm.Rod4DCT);

            gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(MainForm.GaCycleTime);
            gaAmplitudeControl.Value = GaAmplitudeRange.Normalize(dontRecalc ? gaAmp : MainForm.GaAmplitude);

            // The phase shift is set last, after the Surrogate cycle time has updated the
            // control's CycleTime.
            gaPhaseShiftControl.Value = MainForm.GaPhaseShift;
        }

        #region Event Handling

        /// <summary>
        /// Reports each move to MainForm.
        /// </summary>
        private void ParametersForm_LocationChanged(object sender, EventArgs e)
        {
            MainForm.UpdateParametersFormLocation(Location);
        }

        /// <summary>
        /// Tells MainForm to uncheck the menu item that shows this form.
        /// </summary>
        private void ParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.UncheckMotionParametersMenuItem();
        }

        #endregion
    }
}
