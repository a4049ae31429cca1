/*
 * Builds and runs a tool window for editing a dynamic phantom's motion on three axes
 * (inferior/superior, anterior/posterior, lateral), plus gating, and writes each accepted value
 * back to MainForm. Every control's change handler stores its value in MainForm and checks the
 * waveform's steepest step against a slope limit. Where the limit is exceeded, the handler
 * lengthens the cycle time or scales the amplitude, which raises further change handlers. AP and
 * LR share one cycle time, and outside research mode also one waveform and one phase shift.
 * UpdateParameters reloads every control from MainForm, and the Set button hands the result to
 * MainForm.UpdateDynamicPhantom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControl.Classes;
using MotionControl.Classes.Controls;
using MotionControl.Classes.Motion;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Validation;

namespace MotionControl
{
    /// <summary>
    /// Parameter form for the Pizeo phantom: three motion tabs and a gating tab, with the
    /// cross-field limits enforced in the event handlers below.
    /// </summary>
    public class DynamicPizeoAdvancedParametersForm : ParametersFormBase
    {
        /// <summary>
        /// Slope ceiling for the single inferior/superior motion; UpdateIsCycleTime and
        /// UpdateIsAmplitude both compare GetMaxSlope against it.
        /// </summary>
        private const double MaxSlope = 32;
        /// <summary>
        /// Slope ceiling for the combined rotational motion built from the AP and LR waveforms;
        /// UpdateApLrCycleTime and UpdateApLrAmplitude compare against it.
        /// </summary>
        private const double MaxSlopeRTIP = 220;
        /// <summary>
        /// Distance used with the tangent of the locked rotational start angle in
        /// UpdateApLrAmplitudeRanges to cap one of the AP or LR amplitudes.
        /// </summary>
        private const double RotOriginDistance = 5;

        /// <summary>
        /// Chains to the model constructor with DynamicPhantomModel.Pizeo, so designer and default
        /// creation get the same setup.
        /// </summary>
        public DynamicPizeoAdvancedParametersForm()
            : this(DynamicPhantomModel.Pizeo)
        {
        }

        /// <summary>
        /// Set only inside rotTargetDistance, where the using blocks dispose them at the end of
        /// each read.
        /// </summary>
        RegistryKey softwareKey;
        RegistryKey settingsKey;

        /// <summary>
        /// Reads RotTargetDistance from the current user's Software\CompanyName\ProductName
        /// registry key on every access, creating the company and product subkeys if they are
        /// missing. A missing value defaults to 0, and a value that does not parse also leaves 0.
        /// </summary>
        decimal rotTargetDistance
        {
            get
            {
                using (softwareKey = Registry.CurrentUser.OpenSubKey("Software", true))
                using (RegistryKey companyKey = softwareKey.CreateSubKey(Application.CompanyName))
                using (settingsKey = companyKey.CreateSubKey(Application.ProductName))
                {
                    decimal targetDistance = 0;
                    // GetValue falls back to the integer 0, so ToString always yields something
                    // TryParse can handle; on a parse failure targetDistance stays 0.
                    decimal.TryParse(settingsKey.GetValue("RotTargetDistance", 0).ToString(), out targetDistance);
                    return targetDistance;
                }
            }
        }

        /// <summary>
        /// Setup order matters: ranges are set before handlers are wired, and each phase-shift
        /// control takes its axis's cycle time. Handlers wired here stay attached for the form's
        /// lifetime.
        /// </summary>
        public DynamicPizeoAdvancedParametersForm(DynamicPhantomModel dynamicPhantomModel)
        {
            InitializeComponent();
            // Both rotational start-position controls are switched to Pizeo behaviour before their
            // ranges are set and UpdatePizeoStartPositionValues is called further down.
            lrRotStartPositionControl.Pizeo = true;
            apRotStartPositionControl.Pizeo = true;

            // Setup Inferior/Superior Controls
            List<MotionTypeItem> motionTypes = new List<MotionTypeItem>();
            motionTypes.Add(new MotionTypeItem("Sin", MotionType.Sin));
            motionTypes.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            motionTypes.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            motionTypes.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            motionTypes.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));
            // Only the built-in waveforms are offered here; UpdateParameters rebuilds the list and
            // adds one Custom entry per name in MainForm.Data.
            isWaveformControl.SetDataSource(motionTypes);
            isWaveformControl.SelectedValueChanged += new EventHandler(isWaveformControl_SelectedValueChanged);

            isAmplitudeControl.Minimum = DynamicPizeoAmplitudeRange.Minimum;
            isAmplitudeControl.Maximum = DynamicPizeoAmplitudeRange.Maximum;
            isAmplitudeControl.ValueChanged += new EventHandler(isAmplitudeControl_ValueChanged);

            isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            isCycleTimeControl.ValueChanged += new EventHandler(isCycleTimeControl_ValueChanged);

            // Seeds the phase-shift control with the initial cycle time; later cycle-time changes
            // reach it through UpdateIsPhaseShift.
            isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
            isPhaseShiftControl.ValueChanged += new EventHandler(isPhaseShiftControl_ValueChanged);

            // The start-position control is given the full amplitude maximum;
            // UpdateIsAmplitudeRange later narrows the amplitude by the chosen start position.
            isStartPositionControl.Amplitude = isAmplitudeControl.Maximum;
            isStartPositionControl.ValueChanged += new EventHandler(isStartPositionControl_ValueChanged);

            gateOnAmplitudeControl.ValueChanged += new EventHandler(amplitudeGateOnControl_ValueChanged);
            gateOffAmplitudeControl.ValueChanged += new EventHandler(amplitudeGateOffControl_ValueChanged);

            // antero posterior controls
            apWaveformControl.SetDataSource(motionTypes);
            apWaveformControl.SelectedValueChanged += new EventHandler(apWaveformControl_SelectedValueChanged);

            apAmplitudeControl.Minimum = DynamicPizeoApAmplitudeRange.Minimum;
            // AP and LR maxima depend on Rod4DCT, which reads the registry each time it is
            // evaluated.
            apAmplitudeControl.Maximum = DynamicPizeoApAmplitudeRange.GetMaximum(Rod4DCT);
            apAmplitudeControl.ValueChanged += new EventHandler(apAmplitudeControl_ValueChanged);

            // AP and LR both use the rotational cycle-time range, because the two handlers below
            // keep their cycle times equal.
            apCycleTimeControl.Minimum = DynamicPizeoRotCycleTimeRange.Minimum;
            apCycleTimeControl.Maximum = DynamicPizeoRotCycleTimeRange.Maximum;
            apCycleTimeControl.ValueChanged += new EventHandler(apCycleTimeControl_ValueChanged);

            apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
            apPhaseShiftControl.ValueChanged += new EventHandler(apPhaseShiftControl_ValueChanged);

            // lateral controls
            lrWaveformControl.SetDataSource(motionTypes);
            lrWaveformControl.SelectedValueChanged += new EventHandler(lrWaveformControl_SelectedValueChanged);

            lrAmplitudeControl.Minimum = DynamicPizeoLrAmplitudeRange.Minimum;
            lrAmplitudeControl.Maximum = DynamicPizeoLrAmplitudeRange.GetMaximum(Rod4DCT);
            lrAmplitudeControl.ValueChanged += new EventHandler(lrAmplitudeControl_ValueChanged);

            lrCycleTimeControl.Minimum = DynamicPizeoRotCycleTimeRange.Minimum;
            lrCycleTimeControl.Maximum = DynamicPizeoRotCycleTimeRange.Maximum;
            lrCycleTimeControl.ValueChanged += new EventHandler(lrCycleTimeControl_ValueChanged);

            lrPhaseShiftControl.CycleTime = lrCycleTimeControl.Value;
            lrPhaseShiftControl.ValueChanged += new EventHandler(lrPhaseShiftControl_ValueChanged);

            // rotational parameters
            apRotStartPositionControl.Minimum = DynamicPizeoRotStartPositionRange.Minimum;
            apRotStartPositionControl.Maximum = DynamicPizeoRotStartPositionRange.Maximum;
            apRotStartPositionControl.ValueChanged += new EventHandler(apRotStartPositionControl_ValueChanged);
            apRotStartPositionControl.LockedChanged += new EventHandler(apRotStartPositionControl_LockedChanged);
            // Called after Minimum and Maximum are set, so the control's Pizeo start values are
            // computed against the final range.
            apRotStartPositionControl.UpdatePizeoStartPositionValues();
            
            lrRotStartPositionControl.Minimum = DynamicPizeoRotStartPositionRange.Minimum;
            lrRotStartPositionControl.Maximum = DynamicPizeoRotStartPositionRange.Maximum;
            lrRotStartPositionControl.ValueChanged += new EventHandler(lrRotStartPositionControl_ValueChanged);
            lrRotStartPositionControl.LockedChanged += new EventHandler(lrRotStartPositionControl_LockedChanged);
            lrRotStartPositionControl.UpdatePizeoStartPositionValues();

            // research controls
            apResearchModeControl.ResearchModeEnabledChanged += new EventHandler(apResearchModeControl_ResearchModeEnabledChanged);

            lrResearchModeControl.ResearchModeEnabledChanged += new EventHandler(lrResearchModeControl_ResearchModeEnabledChanged);

            LocationChanged += new EventHandler(AdvancedParametersForm_LocationChanged);
            FormClosed += new FormClosedEventHandler(AdvancedParametersForm_FormClosed);
            // Leaves Set disabled until a parameter changes, even if any handler above ran during
            // setup and enabled it.
            DisableSetButton();
        }

        /// <summary>
        /// True when the stored registry target distance equals
        /// DynamicPizeoRotTargetDistanceRange.Rod4DCT; a missing or unparsable value reads as 0.
        /// </summary>
        public bool Rod4DCT
        {
            get
            {
                // Each evaluation reopens the registry through rotTargetDistance, so the result
                // follows external changes to the stored value.
                return rotTargetDistance == DynamicPizeoRotTargetDistanceRange.Rod4DCT;
            }
        }

        #region Inferior/Superior
        /// <summary>
        /// For a custom waveform loaded into MainForm.Data, amplitude and cycle time come from the
        /// data. For example, a per-sample value of 0.01 with 400 samples gives a cycle time of
        /// 0.01 × 400 = 4. The slope check then runs on the result.
        /// </summary>
        void isWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            MainForm.IsWaveform = isWaveformControl.SelectedValue;
            MainForm.IsWaveformName = isWaveformControl.SelectedName;

            // The three-part test guards the dictionary lookups: a Custom type with an empty name
            // or a name not in Data skips the data-driven values.
            if (MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                isAmplitudeControl.Value = (decimal)MainForm.DataAmplitude[MainForm.IsWaveformName];
                isCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[MainForm.IsWaveformName] * MainForm.Data[MainForm.IsWaveformName].Count;
            }

            // Runs after any data-driven values are applied, so the slope check sees the loaded
            // amplitude and cycle time.
            UpdateIsCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// UpdateIsCycleTime can change the cycle time, whose handler can in turn rescale this
        /// amplitude; MainForm.IsAmplitude is written last, from the control's settled value.
        /// </summary>
        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateIsCycleTime();
            EnableSetButton();
            MainForm.IsAmplitude = isAmplitudeControl.Value;
        }

        /// <summary>
        /// Builds a throwaway motion from the current waveform, amplitude and cycle time, and
        /// stretches the cycle time only when the steepest step exceeds MaxSlope.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            MotionBase isMotion;
            double maxDelta = 0;
            double interval = 0;

            isMotion = MotionFactory.Create(MainForm.IsWaveform);
            isMotion.Amplitude = (double)isAmplitudeControl.Value;
            isMotion.CycleTime = (double)isCycleTimeControl.Value;
            // Custom motions get their sample list loaded before GetMaxSlope runs, since the slope
            // depends on those samples.
            if (MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
                ((MotionCustom)isMotion).Load(MainForm.Data[MainForm.IsWaveformName]);

            if (isMotion.GetMaxSlope(0, isMotion.CycleTime, out maxDelta, out interval) > MaxSlope)
            {
                // GetMaxSlope reports the largest step between two samples in maxDelta, so
                // stretching the cycle to samples × maxDelta / MaxSlope brings the steepest step
                // down to the limit. For example, 400 samples with a maxDelta of 0.4 gives 400 ×
                // 0.4 / 32 = 5 seconds.
                double cycleTime = isMotion.CalculatedSamples * maxDelta / MaxSlope;
                // Differences within 0.05 are left alone, so a recomputed time that only nudges
                // the current value triggers no write and no further change event. Otherwise the
                // time is rounded to 3 decimals and normalized to IsCycleTimeRange.
                if (!IsWithinTolerance((double)isCycleTimeControl.Value, cycleTime, 0.05))
                    isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(cycleTime, 3));
            }
        }

        /// <summary>
        /// A new cycle time may force the amplitude down and changes the phase-shift control's
        /// reference cycle; MainForm sees the cycle time last.
        /// </summary>
        void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateIsAmplitude();
            UpdateIsPhaseShift();
            EnableSetButton();
            MainForm.IsCycleTime = isCycleTimeControl.Value;
        }

        /// <summary>
        /// Mirror of UpdateIsCycleTime: rather than stretching time, it shrinks the amplitude when
        /// the steepest step exceeds MaxSlope.
        /// </summary>
        private void UpdateIsAmplitude()
        {
            MotionBase isMotion;
            double maxDelta = 0;
            double interval = 0;

            isMotion = MotionFactory.Create(MainForm.IsWaveform);
            isMotion.Amplitude = (double)isAmplitudeControl.Value;
            isMotion.CycleTime = (double)isCycleTimeControl.Value;
            if (MainForm.IsWaveform == MotionType.Custom && !string.IsNullOrEmpty(MainForm.IsWaveformName) && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
                ((MotionCustom)isMotion).Load(MainForm.Data[MainForm.IsWaveformName]);

            if (isMotion.GetMaxSlope(0, isMotion.CycleTime, out maxDelta, out interval) > MaxSlope)
            {
                // This scales the amplitude by interval × MaxSlope / maxDelta
                // to pull the steepest step back under MaxSlope. If the ratio is 0.8, an amplitude
                // of 10 becomes 8.
                double amplitude = (double)isAmplitudeControl.Value * (interval * MaxSlope / maxDelta);
                // Amplitude uses a wider 0.5 tolerance and 2-decimal rounding before normalizing
                // to DynamicPizeoAmplitudeRange.
                if (!IsWithinTolerance((double)isAmplitudeControl.Value, amplitude, 0.5))
                    isAmplitudeControl.Value = DynamicPizeoAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2));
            }
        }

        private void UpdateIsPhaseShift()
        {
            // Keeps the phase-shift control working against the current cycle time.
            isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
        }

        void isPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            EnableSetButton();
            MainForm.IsPhaseShift = isPhaseShiftControl.Value;
        }

        /// <summary>
        /// Changing the start position narrows the allowed amplitude before the value is stored in
        /// MainForm.
        /// </summary>
        void isStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateIsAmplitudeRange();

            EnableSetButton();
            MainForm.IsStartPosition = isStartPositionControl.Value;
        }

        private void UpdateIsAmplitudeRange()
        {
            // The amplitude headroom shrinks by the size of the offset in either direction: if the
            // range maximum were 20, a start position of -5 or 5 leaves a maximum of 15.
            isAmplitudeControl.Maximum = DynamicPizeoAmplitudeRange.Maximum - Math.Abs(isStartPositionControl.Value);
        }

        void amplitudeGateOnControl_ValueChanged(object sender, EventArgs e)
        {
            // Gating values go straight to MainForm; unlike the motion handlers, these do not
            // enable the Set button.
            MainForm.GateOnAmplitude = gateOnAmplitudeControl.Value;
        }

        void amplitudeGateOffControl_ValueChanged(object sender, EventArgs e)
        {
            MainForm.GateOffAmplitude = gateOffAmplitudeControl.Value;
        }
        #endregion

        #region Anterior/Posterior
        /// <summary>
        /// Outside research mode, the LR waveform is forced to match, whose own handler may mirror
        /// back. Both rotational start controls then get the full AP and LR parameter set. Custom
        /// AP data can reset amplitude and cycle time before the combined slope check.
        /// </summary>
        void apWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!apResearchModeControl.ResearchModeIsEnabled)
                lrWaveformControl.SelectedValue = apWaveformControl.SelectedValue;

            // Both rotational start controls receive identical arguments, read straight from the
            // controls, so they hold the same motion state.
            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            MainForm.ApWaveform = apWaveformControl.SelectedValue;
            MainForm.ApWaveformName = apWaveformControl.SelectedName;

            string customWaveformName = MainForm.ApWaveformName;
            if (MainForm.ApWaveform == MotionType.Custom && !string.IsNullOrEmpty(customWaveformName) && MainForm.Data.ContainsKey(customWaveformName))
            { 
                apAmplitudeControl.Value = (decimal)MainForm.DataAmplitude[customWaveformName];

                // Setting the AP cycle time also sets the LR cycle time through
                // apCycleTimeControl_ValueChanged, so a custom AP waveform dictates the shared
                // cycle.
                apCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateApLrCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// Mirror of apWaveformControl_SelectedValueChanged with the LR side leading.
        /// </summary>
        void lrWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!lrResearchModeControl.ResearchModeIsEnabled)
                apWaveformControl.SelectedValue = lrWaveformControl.SelectedValue;

            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            MainForm.LrWaveform = lrWaveformControl.SelectedValue;
            MainForm.LrWaveformName = lrWaveformControl.SelectedName;
            
            // update the cycle time control
            string customWaveformName = MainForm.LrWaveformName;
            if (MainForm.LrWaveform == MotionType.Custom && !string.IsNullOrEmpty(customWaveformName) && MainForm.Data.ContainsKey(customWaveformName))
            { 
                lrAmplitudeControl.Value = (decimal)MainForm.DataAmplitude[customWaveformName];
                
                lrCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateApLrCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// When the rotational start angle is locked, the LR amplitude is recomputed from that
        /// angle to keep the AP/LR ratio; otherwise the rotational controls just get the new
        /// parameters. The combined slope check runs in both cases.
        /// </summary>
        void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            if (apRotStartPositionControl.IsLocked)
            {
                UpdateLrAmplitude((double)apRotStartPositionControl.Value);
            }
            else
            {
                apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
                lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            }

            UpdateApLrCycleTime();
            EnableSetButton();
            MainForm.ApAmplitude = apAmplitudeControl.Value;
        }

        /// <summary>
        /// Mirror of apAmplitudeControl_ValueChanged: a locked angle drives the AP amplitude from
        /// the new LR amplitude.
        /// </summary>
        void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            if (lrRotStartPositionControl.IsLocked)
            {
                UpdateApAmplitude((double)lrRotStartPositionControl.Value);
            }
            else
            {
                apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
                lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            }

            UpdateApLrCycleTime();
            EnableSetButton();
            MainForm.LrAmplitude = lrAmplitudeControl.Value;
        }

        /// <summary>
        /// Combines the AP and LR motions into one rotational motion using the stored start
        /// position and target distance. If its steepest step exceeds MaxSlopeRTIP, both cycle
        /// times are stretched together. For example, 1000 samples with a maxDelta of 0.5 give 1000
        /// × 0.5 / 220 ≈ 2.273.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            MotionBase motion;
            double maxDelta = 0;
            double interval = 0;
            double cycleTime;

            MotionBase apMotion = MotionFactory.Create(apWaveformControl.SelectedValue);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)apCycleTimeControl.Value;
            apMotion.PhaseShift = (double)apPhaseShiftControl.Value;
            // Each axis loads its own custom samples only when its type is Custom and its name
            // exists in MainForm.Data.
            if (apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(apWaveformControl.SelectedName) && MainForm.Data.ContainsKey(apWaveformControl.SelectedName))
                ((MotionCustom)apMotion).Load(MainForm.Data[apWaveformControl.SelectedName]);

            MotionBase lrMotion = MotionFactory.Create(lrWaveformControl.SelectedValue);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)lrCycleTimeControl.Value;
            lrMotion.PhaseShift = (double)lrPhaseShiftControl.Value;
            if (lrWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(lrWaveformControl.SelectedName) && MainForm.Data.ContainsKey(lrWaveformControl.SelectedName))
                ((MotionCustom)lrMotion).Load(MainForm.Data[lrWaveformControl.SelectedName]);

            // Start position and target distance come from MainForm, not from the controls, so
            // they reflect the last values stored there.
            motion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > MaxSlopeRTIP)
            {
                cycleTime = motion.CalculatedSamples * maxDelta / MaxSlopeRTIP;
                // Only the AP cycle time is compared; LR is set to the same value right after to
                // keep the shared cycle.
                if (!IsWithinTolerance((double)apCycleTimeControl.Value, cycleTime, 0.05))
                {
                    apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize((decimal)Math.Round(cycleTime, 3));
                    lrCycleTimeControl.Value = apCycleTimeControl.Value;
                }
            }
        }

        /// <summary>
        /// Derives the AP amplitude from LR and the angle beta in degrees. Below 90 it is LR ×
        /// tan|beta|; above 90 it is LR / tan(|beta| − 90). Exactly 0 or ±90 gives 0. For example,
        /// beta 30 and LR 3 give 3 × 0.577 ≈ 1.73.
        /// </summary>
        private void UpdateApAmplitude(double beta)
        {
            double apAmplitude;
            if (beta == 0 || Math.Abs(beta) == 90)
                apAmplitude = 0;
            else if (Math.Abs(beta) < 90)
                apAmplitude = Math.Round((double)lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            else
                apAmplitude = Math.Round((double)lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90.0) * Math.PI / 180.0), 2);
            // Rounded again and normalized with MainForm.Rod4DCT, so the result stays within the
            // AP amplitude range.
            apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(apAmplitude, 2), MainForm.Rod4DCT);
        }

        /// <summary>
        /// Inverse of UpdateApAmplitude: below 90 it is AP / tan|beta|, above 90 it is AP ×
        /// tan(|beta| − 90). For example, beta 60 and AP 3 give 3 / 1.732 ≈ 1.73.
        /// </summary>
        private void UpdateLrAmplitude(double beta)
        {
            // Note: RTIP limits not considered

            double lrAmplitude;
            if (beta == 0 || Math.Abs(beta) == 90)
                lrAmplitude = 0;
            else if (Math.Abs(beta) < 90)
                lrAmplitude = Math.Round((double)apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            else
                lrAmplitude = Math.Round((double)apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90.0) * Math.PI / 180.0), 2);
            lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(lrAmplitude, 2), MainForm.Rod4DCT);
        }

        /// <summary>
        /// Keeps the two cycle times equal; the inequality guard stops the LR handler from writing
        /// back once the values match. The combined slope is then checked by scaling amplitude, and
        /// the AP phase-shift control is refreshed.
        /// </summary>
        void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (lrCycleTimeControl.Value != apCycleTimeControl.Value)
                lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(apCycleTimeControl.Value);

            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            UpdateApLrAmplitude();
            UpdateApPhaseShift();

            EnableSetButton();
            MainForm.ApCycleTime = apCycleTimeControl.Value;
        }
        
        /// <summary>
        /// Mirror of apCycleTimeControl_ValueChanged with LR leading; only the LR phase-shift
        /// control is refreshed here.
        /// </summary>
        void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (apCycleTimeControl.Value != lrCycleTimeControl.Value)
                apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(lrCycleTimeControl.Value);

            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            UpdateApLrAmplitude();
            UpdateLrPhaseShift();

            EnableSetButton();
            MainForm.LrCycleTime = lrCycleTimeControl.Value;
        }

        /// <summary>
        /// When the combined rotational motion is too steep, the larger of the two amplitudes (AP
        /// on a tie) is scaled by interval × MaxSlopeRTIP / maxDelta. The other amplitude is then
        /// rederived from the stored start angle, so the AP/LR ratio set by the angle survives.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            MotionBase motion;
            double maxDelta = 0;
            double interval = 0;
            double amplitude;

            MotionBase apMotion = MotionFactory.Create(apWaveformControl.SelectedValue);
            apMotion.Amplitude = (double)apAmplitudeControl.Value;
            apMotion.CycleTime = (double)apCycleTimeControl.Value;
            apMotion.PhaseShift = (double)apPhaseShiftControl.Value;
            if (apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(apWaveformControl.SelectedName) && MainForm.Data.ContainsKey(apWaveformControl.SelectedName))
                ((MotionCustom)apMotion).Load(MainForm.Data[apWaveformControl.SelectedName]);

            MotionBase lrMotion = MotionFactory.Create(lrWaveformControl.SelectedValue);
            lrMotion.Amplitude = (double)lrAmplitudeControl.Value;
            lrMotion.CycleTime = (double)lrCycleTimeControl.Value;
            lrMotion.PhaseShift = (double)lrPhaseShiftControl.Value;
            if (lrWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(lrWaveformControl.SelectedName) && MainForm.Data.ContainsKey(lrWaveformControl.SelectedName))
                ((MotionCustom)lrMotion).Load(MainForm.Data[lrWaveformControl.SelectedName]);

            motion = MotionFactory.CreateRotational(apMotion, lrMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

            if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > MaxSlopeRTIP)
            {
                // Beta is taken from MainForm.RotStartPosition, the value last stored by the
                // rotational start handlers.
                var beta = (double)MainForm.RotStartPosition;
                if (apAmplitudeControl.Value >= lrAmplitudeControl.Value)
                {
                    amplitude = (double)apAmplitudeControl.Value * (interval * MaxSlopeRTIP / maxDelta);
                    if (!IsWithinTolerance((double)apAmplitudeControl.Value, amplitude, 0.5))
                    {
                        apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), MainForm.Rod4DCT);
                        UpdateLrAmplitude(beta);
                    }
                }
                else
                {
                    amplitude = (double)lrAmplitudeControl.Value * (interval * MaxSlopeRTIP / maxDelta);
                    if (!IsWithinTolerance((double)lrAmplitudeControl.Value, amplitude, 0.5))
                    {
                        lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(amplitude, 2), MainForm.Rod4DCT);
                        UpdateApAmplitude(beta);
                    }
                }
            }
        }

        private void UpdateApPhaseShift()
        {
            apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
        }

        private void UpdateLrPhaseShift()
        {
            lrPhaseShiftControl.CycleTime = lrCycleTimeControl.Value;
        }

        /// <summary>
        /// Outside research mode, the LR phase shift follows AP; both rotational controls then get
        /// the updated parameters.
        /// </summary>
        void apPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            if (!apResearchModeControl.ResearchModeIsEnabled)
                lrPhaseShiftControl.Value = apPhaseShiftControl.Value;

            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            EnableSetButton();
            MainForm.ApPhaseShift = apPhaseShiftControl.Value;
        }

        /// <summary>
        /// Mirror of apPhaseShiftControl_ValueChanged with LR leading.
        /// </summary>
        void lrPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            if (!lrResearchModeControl.ResearchModeIsEnabled)
                apPhaseShiftControl.Value = lrPhaseShiftControl.Value;

            apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

            EnableSetButton();
            MainForm.LrPhaseShift = lrPhaseShiftControl.Value;
        }
        #endregion

        /// <summary>
        /// Keeps the LR start position equal to AP. The LR handler is detached during the copy, so
        /// it does not echo the change back. When locked and the control reports zero for both
        /// amplitudes, the amplitude controls are zeroed and their ranges recomputed.
        /// </summary>
        void apRotStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            if (lrRotStartPositionControl.Value != apRotStartPositionControl.Value)
            {
                // Must be reattached right after the assignment; an exception between the two
                // lines would leave the LR handler unwired.
                lrRotStartPositionControl.ValueChanged -= new EventHandler(lrRotStartPositionControl_ValueChanged);
                // SetRotationalParameters is called before Value is assigned, presumably so the
                // control validates the new value against the current motion.
                lrRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
                lrRotStartPositionControl.Value = apRotStartPositionControl.Value;
                lrRotStartPositionControl.ValueChanged += new EventHandler(lrRotStartPositionControl_ValueChanged);
            }

            // ApAmplitude and LrAmplitude here are the rotational control's own values, not the
            // amplitude controls on this form.
            if (apRotStartPositionControl.IsLocked && apRotStartPositionControl.ApAmplitude == 0 && apRotStartPositionControl.LrAmplitude == 0)
            {
                apAmplitudeControl.Value = 0;
                lrAmplitudeControl.Value = 0;
                UpdateApLrAmplitudeRanges();
            }

            EnableSetButton();
            // AP and LR values are equal at this point, so either one can be stored as the single
            // MainForm.RotStartPosition.
            MainForm.RotStartPosition = apRotStartPositionControl.Value;
        }

        /// <summary>
        /// Mirror of apRotStartPositionControl_ValueChanged with the AP handler detached during the
        /// copy.
        /// </summary>
        void lrRotStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            if (apRotStartPositionControl.Value != lrRotStartPositionControl.Value)
            {
                apRotStartPositionControl.ValueChanged -= new EventHandler(apRotStartPositionControl_ValueChanged);
                apRotStartPositionControl.SetRotationalParameters(apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, lrWaveformControl.SelectedValue, lrWaveformControl.SelectedName, lrAmplitudeControl.Value, lrCycleTimeControl.Value, lrPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
                apRotStartPositionControl.Value = lrRotStartPositionControl.Value;
                apRotStartPositionControl.ValueChanged += new EventHandler(apRotStartPositionControl_ValueChanged);
            }

            if (lrRotStartPositionControl.IsLocked && lrRotStartPositionControl.ApAmplitude == 0 && lrRotStartPositionControl.LrAmplitude == 0)
            {
                apAmplitudeControl.Value = 0;
                lrAmplitudeControl.Value = 0;
                UpdateApLrAmplitudeRanges();
            }

            EnableSetButton();
            MainForm.RotStartPosition = lrRotStartPositionControl.Value;
        }

        /// <summary>
        /// Locking is shared: both rotational controls take the same Locked state, and the
        /// amplitude maxima are recomputed for the new state.
        /// </summary>
        void apRotStartPositionControl_LockedChanged(object sender, EventArgs e)
        {
            lrRotStartPositionControl.Locked = apRotStartPositionControl.Locked;
            UpdateApLrAmplitudeRanges();
        }

        void lrRotStartPositionControl_LockedChanged(object sender, EventArgs e)
        {
            apRotStartPositionControl.Locked = lrRotStartPositionControl.Locked;
            UpdateApLrAmplitudeRanges();
        }

        /// <summary>
        /// Research mode is shared by both tabs. Switching it off copies the LR waveform and phase
        /// shift onto AP, so the two axes match again.
        /// </summary>
        void apResearchModeControl_ResearchModeEnabledChanged(object sender, EventArgs e)
        {
            lrResearchModeControl.ResearchModeEnabled = apResearchModeControl.ResearchModeEnabled;

            if (!apResearchModeControl.ResearchModeIsEnabled)
            {
                apWaveformControl.SelectedValue = lrWaveformControl.SelectedValue;
                apPhaseShiftControl.Value = lrPhaseShiftControl.Value;
            }

            MainForm.ResearchMode = apResearchModeControl.ResearchModeEnabled;
        }

        /// <summary>
        /// Mirror of the AP handler: switching research mode off copies AP's waveform and phase
        /// shift onto LR.
        /// </summary>
        void lrResearchModeControl_ResearchModeEnabledChanged(object sender, EventArgs e)
        {
            apResearchModeControl.ResearchModeEnabled = lrResearchModeControl.ResearchModeEnabled;

            if (!lrResearchModeControl.ResearchModeIsEnabled)
            { 
                lrWaveformControl.SelectedValue = apWaveformControl.SelectedValue;
                lrPhaseShiftControl.Value = apPhaseShiftControl.Value;
            }

            MainForm.ResearchMode = lrResearchModeControl.ResearchModeEnabled;
        }
        
        /// <summary>
        /// With the angle locked, it caps the amplitude that the angle would otherwise push past
        /// RotOriginDistance. Up to half of PizeoRotStartMax, AP is capped at 5 × tan|beta| (30°
        /// gives 2.89). Up to PizeoRotStartMax, LR is capped at 5 / tan|beta| (60° gives 2.89).
        /// Beyond that, or when unlocked, both take their full range maxima.
        /// </summary>
        private void UpdateApLrAmplitudeRanges()
        {
            if (apRotStartPositionControl.IsLocked)
            {
                var beta = (double)apRotStartPositionControl.Value;
                double lrMax, apMax;
                if (Math.Abs(beta) <= (double)AppSettings.PizeoRotStartMax / 2)
                {
                    // Math.Min keeps the trigonometric cap from exceeding the range maximum for
                    // the current Rod4DCT setting.
                    apMax = Math.Min(Math.Round(RotOriginDistance * Math.Tan(Math.Abs(beta * Math.PI / 180)), 2), (double)DynamicPizeoApAmplitudeRange.GetMaximum(MainForm.Rod4DCT));
                    lrMax = (double)DynamicPizeoLrAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
                }
                else if (Math.Abs(beta) <= (double)AppSettings.PizeoRotStartMax)
                {
                    apMax = (double)DynamicPizeoApAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
                    lrMax = Math.Min(Math.Round(RotOriginDistance / Math.Tan(Math.Abs(beta * Math.PI / 180)), 2), (double)DynamicPizeoLrAmplitudeRange.GetMaximum(MainForm.Rod4DCT));
                }
                else
                {
                    apMax = (double)DynamicPizeoApAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
                    lrMax = (double)DynamicPizeoLrAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
                }
                // Maxima are assigned after both are computed; how the amplitude controls treat a
                // current value above a new maximum is up to those controls.
                lrAmplitudeControl.Maximum = (decimal)lrMax;
                apAmplitudeControl.Maximum = (decimal)apMax;
            }
            else
            {
                lrAmplitudeControl.Maximum = DynamicPizeoLrAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
                apAmplitudeControl.Maximum = DynamicPizeoApAmplitudeRange.GetMaximum(MainForm.Rod4DCT);
            }
        }

        /// <summary>
        /// Sends the values already stored in MainForm to the phantom; the form itself passes
        /// nothing.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            // update dyamic phantom
            MainForm.UpdateDynamicPhantom();
        }

        /// <summary>
        /// EnableSetButton is called by each motion-parameter handler, so Set lights up after any
        /// edit.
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
        /// Toggles the whole form, which disables every child control with it.
        /// </summary>
        public override void Disable()
        {
            Enabled = false;
        }

        public override void Enable()
        {
            Enabled = true;
        }

        /// <summary>
        /// Reloads every control from MainForm, including one Custom waveform entry per name in
        /// MainForm.Data. Amplitudes, phase shifts and the start position are read before any
        /// control is set, because setting cycle times and waveforms raises handlers that may
        /// rescale values and write them back to MainForm. With dontRecalc those originals are
        /// restored; otherwise the values as MainForm holds them after those handlers run are used.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            List<MotionTypeItem> motionTypes = new List<MotionTypeItem>();
            motionTypes.Add(new MotionTypeItem("Sin", MotionType.Sin));
            motionTypes.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            motionTypes.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            motionTypes.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            motionTypes.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));
            // Custom entries are appended after the built-ins in the dictionary's key order, all
            // with MotionType.Custom; the name tells them apart.
            foreach (string name in MainForm.Data.Keys)
            {
                motionTypes.Add(new MotionTypeItem(name, MotionType.Custom));
            }

            decimal isAmplitude;
            decimal isPhaseShift;
            decimal isStartPosition;
            isAmplitude = MainForm.IsAmplitude;
            isPhaseShift = MainForm.IsPhaseShift;
            isStartPosition = MainForm.IsStartPosition;
            //Inferior
            isWaveformControl.SetDataSource(motionTypes, MainForm.IsWaveformName);

            // Cycle time goes in before amplitude, so any slope-driven rescaling happens first and
            // the amplitude line can then choose between the original and rescaled value.
            isCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.IsCycleTime);

            isAmplitudeControl.Value = DynamicPizeoAmplitudeRange.Normalize(dontRecalc ? isAmplitude : MainForm.IsAmplitude);

            isPhaseShiftControl.Value = dontRecalc ? isPhaseShift : MainForm.IsPhaseShift;

            isStartPositionControl.Value = IsStartPositionRange.Normalize(dontRecalc ? isStartPosition : MainForm.IsStartPosition);


            decimal apAmplitude;
            decimal apPhaseShift;
            decimal lrAmplitude;
            decimal lrPhaseShift;

            apAmplitude = MainForm.ApAmplitude;
            apPhaseShift = MainForm.ApPhaseShift;
            lrAmplitude = MainForm.LrAmplitude;
            lrPhaseShift = MainForm.LrPhaseShift;

            apWaveformControl.SetDataSource(motionTypes, MainForm.ApWaveformName);

            apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(MainForm.ApCycleTime);

            // AP normalizes with this form's Rod4DCT, while LR below uses MainForm.Rod4DCT.
            apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize(dontRecalc ? apAmplitude : MainForm.ApAmplitude, Rod4DCT);

            apPhaseShiftControl.Value = dontRecalc ? apPhaseShift : MainForm.ApPhaseShift;

            // The rotational control gets parameters from MainForm before its Value is set, so it
            // works against the stored motion.
            apRotStartPositionControl.SetRotationalParameters(MainForm.ApWaveform, MainForm.ApWaveformName, MainForm.ApAmplitude, MainForm.ApCycleTime, MainForm.ApPhaseShift, MainForm.LrWaveform, MainForm.LrWaveformName, MainForm.LrAmplitude, MainForm.LrCycleTime, MainForm.LrPhaseShift, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            apRotStartPositionControl.Value = DynamicPizeoRotStartPositionRange.Normalize(MainForm.RotStartPosition);

            apResearchModeControl.ResearchModeEnabled = MainForm.ResearchMode;
            
            lrWaveformControl.SetDataSource(motionTypes, MainForm.LrWaveformName);

            lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(MainForm.LrCycleTime);

            lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize(dontRecalc ? lrAmplitude : MainForm.LrAmplitude, MainForm.Rod4DCT);

            lrPhaseShiftControl.Value = dontRecalc ? lrPhaseShift : MainForm.LrPhaseShift;

            lrRotStartPositionControl.SetRotationalParameters(MainForm.ApWaveform, MainForm.ApWaveformName, MainForm.ApAmplitude, MainForm.ApCycleTime, MainForm.ApPhaseShift, MainForm.LrWaveform, MainForm.LrWaveformName, MainForm.LrAmplitude, MainForm.LrCycleTime, MainForm.LrPhaseShift, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
            lrRotStartPositionControl.Value = DynamicPizeoRotStartPositionRange.Normalize(MainForm.RotStartPosition);
            
            lrResearchModeControl.ResearchModeEnabled = MainForm.ResearchMode;

            cbGatingOn.Checked = MainForm.GatingEnabled;
            cbInvertGating.Checked = MainForm.InvertGating;
            gateOnAmplitudeControl.Value = MainForm.GateOnAmplitude;
            gateOffAmplitudeControl.Value = MainForm.GateOffAmplitude;

            var radioButtonValue = MainForm.GateOnIncreasing;
            // Both radio buttons are set explicitly rather than relying on the group's automatic
            // unchecking.
            rbGateOnIncreasing.Checked = radioButtonValue;
            rbGateOnDecreasing.Checked = !radioButtonValue;
            
            radioButtonValue = MainForm.GateOffIncreasing;
            rbGateOffIncreasing.Checked = radioButtonValue;
            rbGateOffDecreasing.Checked = !radioButtonValue;
        }

        /// <summary>
        /// MainForm is told every time this window moves.
        /// </summary>
        void AdvancedParametersForm_LocationChanged(object sender, System.EventArgs e)
        {
            MainForm.UpdateParametersFormLocation(Location);
        }

        /// <summary>
        /// Closing the window clears the matching menu check in MainForm.
        /// </summary>
        void AdvancedParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.UncheckAdvancedMotionParametersMenuItem();
        }

        /// <summary>
        /// Only the Increasing buttons have handlers; because the paired radio buttons toggle
        /// together, this also fires when Decreasing is chosen and stores false.
        /// </summary>
        private void rbGateOnIncreasing_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.GateOnIncreasing = rbGateOnIncreasing.Checked;
        }

        private void rbGateOffIncreasing_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.GateOffIncreasing = rbGateOffIncreasing.Checked;
        }

        private void cbGatingOn_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.GatingEnabled = cbGatingOn.Checked;
        }

        private void cbInvertGating_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.InvertGating = cbInvertGating.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Left null in this form, so Dispose skips it and only the base class disposes the
        /// controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Ranges set here, such as the ±125 rotational start limits (the decimal
        /// constructor's sign bit makes the minimum -125) and an AP/LR amplitude maximum of 5, are
        /// replaced in the constructor by the range classes' values.
        /// </summary>
        private void InitializeComponent()
        {
            this.setButton = new System.Windows.Forms.Button();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isStartPositionControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.isPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apResearchModeControl = new MotionControl.Classes.Controls.ResearchModeControl();
            this.apRotStartPositionControl = new MotionControl.Classes.Controls.RotStartPositionControl();
            this.apPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrResearchModeControl = new MotionControl.Classes.Controls.ResearchModeControl();
            this.lrRotStartPositionControl = new MotionControl.Classes.Controls.RotStartPositionControl();
            this.lrPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.lrWaveformControl = new MotionControl.Classes.Controls.WaveformControl();
            this.gatingTabPage = new System.Windows.Forms.TabPage();
            this.cbInvertGating = new System.Windows.Forms.CheckBox();
            this.cbGatingOn = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gateOnAmplitudeControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.rbGateOnIncreasing = new System.Windows.Forms.RadioButton();
            this.rbGateOnDecreasing = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbGateOffDecreasing = new System.Windows.Forms.RadioButton();
            this.gateOffAmplitudeControl = new MotionControl.Classes.Controls.StartPositionControl();
            this.rbGateOffIncreasing = new System.Windows.Forms.RadioButton();
            this.parametersTabControl.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.lrTabPage.SuspendLayout();
            this.gatingTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(188, 499);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 2;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // parametersTabControl
            // 
            this.parametersTabControl.Controls.Add(this.isTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Controls.Add(this.gatingTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(332, 487);
            this.parametersTabControl.TabIndex = 1;
            // 
            // isTabPage
            // 
            this.isTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.isTabPage.Controls.Add(this.isStartPositionControl);
            this.isTabPage.Controls.Add(this.isPhaseShiftControl);
            this.isTabPage.Controls.Add(this.isCycleTimeControl);
            this.isTabPage.Controls.Add(this.isAmplitudeControl);
            this.isTabPage.Controls.Add(this.isWaveformControl);
            this.isTabPage.Location = new System.Drawing.Point(4, 22);
            this.isTabPage.Name = "isTabPage";
            this.isTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.isTabPage.Size = new System.Drawing.Size(324, 461);
            this.isTabPage.TabIndex = 0;
            this.isTabPage.Text = "Inferior/Superior";
            this.isTabPage.UseVisualStyleBackColor = true;
            // 
            // isStartPositionControl
            // 
            this.isStartPositionControl.Amplitude = new decimal(new int[] { 20, 0, 0, 0 });
            this.isStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.isStartPositionControl.LabelText = "Start Position:";
            this.isStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.isStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.isStartPositionControl.Name = "isStartPositionControl";
            this.isStartPositionControl.Size = new System.Drawing.Size(310, 64);
            this.isStartPositionControl.TabIndex = 53;
            this.isStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isPhaseShiftControl
            // 
            this.isPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.isPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.isPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.isPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.isPhaseShiftControl.Name = "isPhaseShiftControl";
            this.isPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.isPhaseShiftControl.TabIndex = 52;
            this.isPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isCycleTimeControl
            // 
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.isCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.isCycleTimeControl.TabIndex = 51;
            this.isCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // isAmplitudeControl
            // 
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.isAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.isAmplitudeControl.TabIndex = 50;
            this.isAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // isWaveformControl
            // 
            this.isWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.isWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.isWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.isWaveformControl.Name = "isWaveformControl";
            this.isWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.isWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.isWaveformControl.TabIndex = 49;
            // 
            // apTabPage
            // 
            this.apTabPage.BackColor = System.Drawing.SystemColors.Window;
            this.apTabPage.Controls.Add(this.apResearchModeControl);
            this.apTabPage.Controls.Add(this.apRotStartPositionControl);
            this.apTabPage.Controls.Add(this.apPhaseShiftControl);
            this.apTabPage.Controls.Add(this.apCycleTimeControl);
            this.apTabPage.Controls.Add(this.apAmplitudeControl);
            this.apTabPage.Controls.Add(this.apWaveformControl);
            this.apTabPage.Location = new System.Drawing.Point(4, 22);
            this.apTabPage.Name = "apTabPage";
            this.apTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.apTabPage.Size = new System.Drawing.Size(324, 461);
            this.apTabPage.TabIndex = 1;
            this.apTabPage.Text = "Anterior/Posterior";
            this.apTabPage.UseVisualStyleBackColor = true;
            // 
            // apResearchModeControl
            // 
            this.apResearchModeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apResearchModeControl.Description = "Enable the anterior/posterior and lateral waveform and phase shift to be set independently";
            this.apResearchModeControl.Location = new System.Drawing.Point(6, 384);
            this.apResearchModeControl.Margin = new System.Windows.Forms.Padding(4);
            this.apResearchModeControl.Name = "apResearchModeControl";
            this.apResearchModeControl.ResearchModeEnabled = false;
            this.apResearchModeControl.Size = new System.Drawing.Size(310, 61);
            this.apResearchModeControl.TabIndex = 82;
            // 
            // apRotStartPositionControl
            // 
            this.apRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.apRotStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.apRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.apRotStartPositionControl.Maximum = new decimal(new int[] { 125, 0, 0, 0 });
            this.apRotStartPositionControl.Minimum = new decimal(new int[] { 125, 0, 0, -2147483648 });
            this.apRotStartPositionControl.Name = "apRotStartPositionControl";
            this.apRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
            this.apRotStartPositionControl.TabIndex = 81;
            this.apRotStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apPhaseShiftControl
            // 
            this.apPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.apPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.apPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.apPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.apPhaseShiftControl.Name = "apPhaseShiftControl";
            this.apPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.apPhaseShiftControl.TabIndex = 80;
            this.apPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apCycleTimeControl
            // 
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.apCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.apCycleTimeControl.TabIndex = 79;
            this.apCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // apAmplitudeControl
            // 
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.apAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.apAmplitudeControl.TabIndex = 78;
            this.apAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // apWaveformControl
            // 
            this.apWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.apWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.apWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.apWaveformControl.Name = "apWaveformControl";
            this.apWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.apWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.apWaveformControl.TabIndex = 77;
            // 
            // lrTabPage
            // 
            this.lrTabPage.Controls.Add(this.lrResearchModeControl);
            this.lrTabPage.Controls.Add(this.lrRotStartPositionControl);
            this.lrTabPage.Controls.Add(this.lrPhaseShiftControl);
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Controls.Add(this.lrWaveformControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(324, 461);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            // 
            // lrResearchModeControl
            // 
            this.lrResearchModeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrResearchModeControl.Description = "Enable the anterior/posterior and lateral waveform and phase shift to be set independently";
            this.lrResearchModeControl.Location = new System.Drawing.Point(6, 384);
            this.lrResearchModeControl.Margin = new System.Windows.Forms.Padding(4);
            this.lrResearchModeControl.Name = "lrResearchModeControl";
            this.lrResearchModeControl.ResearchModeEnabled = false;
            this.lrResearchModeControl.Size = new System.Drawing.Size(310, 61);
            this.lrResearchModeControl.TabIndex = 96;
            // 
            // lrRotStartPositionControl
            // 
            this.lrRotStartPositionControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrRotStartPositionControl.Location = new System.Drawing.Point(6, 285);
            this.lrRotStartPositionControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrRotStartPositionControl.Maximum = new decimal(new int[] { 125, 0, 0, 0 });
            this.lrRotStartPositionControl.Minimum = new decimal(new int[] { 125, 0, 0, -2147483648 });
            this.lrRotStartPositionControl.Name = "lrRotStartPositionControl";
            this.lrRotStartPositionControl.Size = new System.Drawing.Size(310, 85);
            this.lrRotStartPositionControl.TabIndex = 95;
            this.lrRotStartPositionControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrPhaseShiftControl
            // 
            this.lrPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.lrPhaseShiftControl.Location = new System.Drawing.Point(6, 162);
            this.lrPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrPhaseShiftControl.Name = "lrPhaseShiftControl";
            this.lrPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.lrPhaseShiftControl.TabIndex = 94;
            this.lrPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrCycleTimeControl
            // 
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 135);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lrCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(310, 20);
            this.lrCycleTimeControl.TabIndex = 93;
            this.lrCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lrAmplitudeControl
            // 
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 61);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.lrAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.lrAmplitudeControl.TabIndex = 92;
            this.lrAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lrWaveformControl
            // 
            this.lrWaveformControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrWaveformControl.Location = new System.Drawing.Point(6, 9);
            this.lrWaveformControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrWaveformControl.Name = "lrWaveformControl";
            this.lrWaveformControl.SelectedValue = MotionControl.Classes.Motion.MotionType.Sin;
            this.lrWaveformControl.Size = new System.Drawing.Size(310, 38);
            this.lrWaveformControl.TabIndex = 91;
            // 
            // gatingTabPage
            // 
            this.gatingTabPage.Controls.Add(this.cbInvertGating);
            this.gatingTabPage.Controls.Add(this.cbGatingOn);
            this.gatingTabPage.Controls.Add(this.groupBox2);
            this.gatingTabPage.Controls.Add(this.groupBox1);
            this.gatingTabPage.Location = new System.Drawing.Point(4, 22);
            this.gatingTabPage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gatingTabPage.Name = "gatingTabPage";
            this.gatingTabPage.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.gatingTabPage.Size = new System.Drawing.Size(324, 461);
            this.gatingTabPage.TabIndex = 4;
            this.gatingTabPage.Text = "Gating";
            this.gatingTabPage.UseVisualStyleBackColor = true;
            // 
            // cbInvertGating
            // 
            this.cbInvertGating.AutoSize = true;
            this.cbInvertGating.Location = new System.Drawing.Point(235, 36);
            this.cbInvertGating.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbInvertGating.Name = "cbInvertGating";
            this.cbInvertGating.Size = new System.Drawing.Size(53, 17);
            this.cbInvertGating.TabIndex = 10;
            this.cbInvertGating.Text = "Invert";
            this.cbInvertGating.UseVisualStyleBackColor = true;
            this.cbInvertGating.CheckedChanged += new System.EventHandler(this.cbInvertGating_CheckedChanged);
            // 
            // cbGatingOn
            // 
            this.cbGatingOn.AutoSize = true;
            this.cbGatingOn.Location = new System.Drawing.Point(13, 36);
            this.cbGatingOn.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbGatingOn.Name = "cbGatingOn";
            this.cbGatingOn.Size = new System.Drawing.Size(93, 17);
            this.cbGatingOn.TabIndex = 9;
            this.cbGatingOn.Text = "Enable Gating";
            this.cbGatingOn.UseVisualStyleBackColor = true;
            this.cbGatingOn.CheckedChanged += new System.EventHandler(this.cbGatingOn_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gateOnAmplitudeControl);
            this.groupBox2.Controls.Add(this.rbGateOnIncreasing);
            this.groupBox2.Controls.Add(this.rbGateOnDecreasing);
            this.groupBox2.Location = new System.Drawing.Point(7, 79);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Size = new System.Drawing.Size(315, 127);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gate On";
            // 
            // gateOnAmplitudeControl
            // 
            this.gateOnAmplitudeControl.Amplitude = new decimal(new int[] { 25, 0, 0, 0 });
            this.gateOnAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gateOnAmplitudeControl.LabelText = "Amplitude";
            this.gateOnAmplitudeControl.Location = new System.Drawing.Point(3, 23);
            this.gateOnAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gateOnAmplitudeControl.Name = "gateOnAmplitudeControl";
            this.gateOnAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gateOnAmplitudeControl.TabIndex = 0;
            this.gateOnAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // rbGateOnIncreasing
            // 
            this.rbGateOnIncreasing.AutoSize = true;
            this.rbGateOnIncreasing.Location = new System.Drawing.Point(13, 98);
            this.rbGateOnIncreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOnIncreasing.Name = "rbGateOnIncreasing";
            this.rbGateOnIncreasing.Size = new System.Drawing.Size(74, 17);
            this.rbGateOnIncreasing.TabIndex = 3;
            this.rbGateOnIncreasing.Text = "Increasing";
            this.rbGateOnIncreasing.UseVisualStyleBackColor = true;
            this.rbGateOnIncreasing.CheckedChanged += new System.EventHandler(this.rbGateOnIncreasing_CheckedChanged);
            // 
            // rbGateOnDecreasing
            // 
            this.rbGateOnDecreasing.AutoSize = true;
            this.rbGateOnDecreasing.Checked = true;
            this.rbGateOnDecreasing.Location = new System.Drawing.Point(124, 98);
            this.rbGateOnDecreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOnDecreasing.Name = "rbGateOnDecreasing";
            this.rbGateOnDecreasing.Size = new System.Drawing.Size(79, 17);
            this.rbGateOnDecreasing.TabIndex = 4;
            this.rbGateOnDecreasing.TabStop = true;
            this.rbGateOnDecreasing.Text = "Decreasing";
            this.rbGateOnDecreasing.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbGateOffDecreasing);
            this.groupBox1.Controls.Add(this.gateOffAmplitudeControl);
            this.groupBox1.Controls.Add(this.rbGateOffIncreasing);
            this.groupBox1.Location = new System.Drawing.Point(7, 214);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(315, 131);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gate Off";
            // 
            // rbGateOffDecreasing
            // 
            this.rbGateOffDecreasing.AutoSize = true;
            this.rbGateOffDecreasing.Checked = true;
            this.rbGateOffDecreasing.Location = new System.Drawing.Point(124, 105);
            this.rbGateOffDecreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOffDecreasing.Name = "rbGateOffDecreasing";
            this.rbGateOffDecreasing.Size = new System.Drawing.Size(79, 17);
            this.rbGateOffDecreasing.TabIndex = 6;
            this.rbGateOffDecreasing.TabStop = true;
            this.rbGateOffDecreasing.Text = "Decreasing";
            this.rbGateOffDecreasing.UseVisualStyleBackColor = true;
            // 
            // gateOffAmplitudeControl
            // 
            this.gateOffAmplitudeControl.Amplitude = new decimal(new int[] { 25, 0, 0, 0 });
            this.gateOffAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gateOffAmplitudeControl.LabelText = "Amplitude";
            this.gateOffAmplitudeControl.Location = new System.Drawing.Point(5, 23);
            this.gateOffAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gateOffAmplitudeControl.Name = "gateOffAmplitudeControl";
            this.gateOffAmplitudeControl.Size = new System.Drawing.Size(310, 64);
            this.gateOffAmplitudeControl.TabIndex = 2;
            this.gateOffAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // rbGateOffIncreasing
            // 
            this.rbGateOffIncreasing.AutoSize = true;
            this.rbGateOffIncreasing.Location = new System.Drawing.Point(13, 105);
            this.rbGateOffIncreasing.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rbGateOffIncreasing.Name = "rbGateOffIncreasing";
            this.rbGateOffIncreasing.Size = new System.Drawing.Size(74, 17);
            this.rbGateOffIncreasing.TabIndex = 5;
            this.rbGateOffIncreasing.Text = "Increasing";
            this.rbGateOffIncreasing.UseVisualStyleBackColor = true;
            this.rbGateOffIncreasing.CheckedChanged += new System.EventHandler(this.rbGateOffIncreasing_CheckedChanged);
            // 
            // DynamicPizeoAdvancedParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 532);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DynamicPizeoAdvancedParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Motion Parameters";
            this.parametersTabControl.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.lrTabPage.ResumeLayout(false);
            this.gatingTabPage.ResumeLayout(false);
            this.gatingTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields are created in InitializeComponent, which the constructor calls before
        /// touching any of them.
        /// </summary>
        private System.Windows.Forms.TabControl parametersTabControl;
        private System.Windows.Forms.TabPage isTabPage;
        private System.Windows.Forms.TabPage apTabPage;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.TabPage lrTabPage;
        private WaveformControl isWaveformControl;
        private WaveformControl apWaveformControl;
        private WaveformControl lrWaveformControl;
        private AmplitudeControl isAmplitudeControl;
        private AmplitudeControl apAmplitudeControl;
        private AmplitudeControl lrAmplitudeControl;
        private CycleTimeControl isCycleTimeControl;
        private CycleTimeControl apCycleTimeControl;
        private CycleTimeControl lrCycleTimeControl;
        private PhaseShiftControl isPhaseShiftControl;
        private PhaseShiftControl apPhaseShiftControl;
        private PhaseShiftControl lrPhaseShiftControl;
        private StartPositionControl isStartPositionControl;
        private RotStartPositionControl apRotStartPositionControl;
        private RotStartPositionControl lrRotStartPositionControl;
        private ResearchModeControl apResearchModeControl;
        private ResearchModeControl lrResearchModeControl;
        private System.Windows.Forms.TabPage gatingTabPage;
        private StartPositionControl gateOffAmplitudeControl;
        private StartPositionControl gateOnAmplitudeControl;
        private System.Windows.Forms.RadioButton rbGateOffDecreasing;
        private System.Windows.Forms.RadioButton rbGateOffIncreasing;
        private System.Windows.Forms.RadioButton rbGateOnDecreasing;
        private System.Windows.Forms.RadioButton rbGateOnIncreasing;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbGatingOn;
        private System.Windows.Forms.CheckBox cbInvertGating;

        #endregion
    }
}
