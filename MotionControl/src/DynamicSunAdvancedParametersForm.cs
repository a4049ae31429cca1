/*
 * Edits per-axis motion parameters for a dynamic phantom on four tabs, IS, AP, LR and GA, and
 * copies every change into MainForm's properties. The IS, AP and LR tabs are coupled. A waveform
 * choice, cycle time or phase shift set on one of them is copied to the other two. Amplitudes and
 * start positions are converted between these axes through DynamicSunAmplitudeRange, using the
 * MainForm tilt angles. Slope checks rebuild the motion through MotionFactory and shrink any cycle
 * time or amplitude whose peak slope passes 32 for a single axis or 220 for the combined AP/LR
 * rotation. Two flags stop the cross-updates from re-entering each other, and the Set button sends
 * the stored values with MainForm.UpdateDynamicPhantom.
 */
namespace MotionControl
{
    using MotionControl.Classes.DynamicPhantom;
    using MotionControl.Classes.Motion;
    using MotionControl.Classes.Validation;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class DynamicSunAdvancedParametersForm : ParametersFormBase
    {
        /// <summary>
        /// Set while one waveform handler copies its selection into the other IS/AP/LR waveform
        /// controls. If SetDataSource raises those controls' SelectedValueChanged, their handlers
        /// see the flag and skip their own copying, so the change spreads only one level deep.
        /// </summary>
        bool _blockWaveformUpdates = false;

        /// <summary>
        /// Uses DynamicPhantomModel.OO8PL as the model and passes on to the full constructor.
        /// </summary>
        public DynamicSunAdvancedParametersForm(MainForm parent)
            : this(DynamicPhantomModel.OO8PL, parent)
        { }

        public DynamicSunAdvancedParametersForm(DynamicPhantomModel dynamicPhantomModel, MainForm parent)
        {
            // The designer controls must exist before any range or handler below can be set on
            // them.
            InitializeComponent();

            // Only the five built-in waveforms are listed here. Custom waveform names from
            // MainForm.Data are added later by UpdateParameters.
            List<MotionTypeItem> itemSource = new List<MotionTypeItem>();

            itemSource.Add(new MotionTypeItem("Sin", MotionType.Sin));
            itemSource.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            itemSource.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            itemSource.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            itemSource.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));

            // The data source is set before the handler is attached, so the first selection does
            // not write to MainForm or run a slope check.
            isWaveformControl.SetDataSource(itemSource);
            isWaveformControl.SelectedValueChanged += isWaveformControl_SelectedValueChanged;

            // The IS amplitude ceiling depends on the parent's PLLATAngle. UpdateIsAmplitudeRange
            // later lowers it by the size of the start position.
            isAmplitudeControl.Minimum = DynamicSunAmplitudeRange.Minimum;
            isAmplitudeControl.Maximum = DynamicSunAmplitudeRange.GetMaximum(parent.PLLATAngle);
            isAmplitudeControl.ValueChanged += isAmplitudeControl_ValueChanged;

            isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            isCycleTimeControl.ValueChanged += isCycleTimeControl_ValueChanged;

            // The phase shift control is given the cycle time in force now. The cycle-time handler
            // updates it on later changes.
            isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
            isPhaseShiftControl.ValueChanged += isPhaseShiftControl_ValueChanged;

            // The start position control gets the full amplitude ceiling as its own span.
            isStartPositionControl.Amplitude = isAmplitudeControl.Maximum;
            isStartPositionControl.ValueChanged += isStartPositionControl_ValueChanged;



            apWaveformControl.SetDataSource(itemSource);
            apWaveformControl.SelectedValueChanged += apWaveformControl_SelectedValueChanged;

            // AP uses its own range class and PLAPAngle for its ceiling, while LR below uses
            // PLLATAngle.
            apAmplitudeControl.Minimum = DynamicSunApAmplitudeRange.Minimum;
            apAmplitudeControl.Maximum = DynamicSunApAmplitudeRange.GetMaximum(parent.PLAPAngle);
            apAmplitudeControl.ValueChanged += apAmplitudeControl_ValueChanged;

            // AP and LR take the IS cycle-time range, because the cycle-time handlers keep all
            // three values equal.
            apCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            apCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            apCycleTimeControl.ValueChanged += apCycleTimeControl_ValueChanged;

            apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
            apPhaseShiftControl.ValueChanged += apPhaseShiftControl_ValueChanged;

            apStartPositionControl.Amplitude = apAmplitudeControl.Maximum;
            apStartPositionControl.ValueChanged += apStartPositionControl_ValueChanged;



            lrWaveformControl.SetDataSource(itemSource);
            lrWaveformControl.SelectedValueChanged += lrWaveformControl_SelectedValueChanged;

            lrAmplitudeControl.Minimum = DynamicSunLrAmplitudeRange.Minimum;
            lrAmplitudeControl.Maximum = DynamicSunLrAmplitudeRange.GetMaximum(parent.PLLATAngle);
            lrAmplitudeControl.ValueChanged += lrAmplitudeControl_ValueChanged;

            lrCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            lrCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            lrCycleTimeControl.ValueChanged += lrCycleTimeControl_ValueChanged;

            lrPhaseShiftControl.CycleTime = lrCycleTimeControl.Value;
            lrPhaseShiftControl.ValueChanged += lrPhaseShiftControl_ValueChanged;

            lrStartPositionControl.Amplitude = lrAmplitudeControl.Maximum;
            lrStartPositionControl.ValueChanged += lrStartPositionControl_ValueChanged;


            gaWaveformControl.SetDataSource(itemSource);
            gaWaveformControl.SelectedValueChanged += gaWaveformControl_SelectedValueChanged;

            // GA has fixed ranges that do not depend on any angle, and its handlers never touch
            // the other tabs.
            gaAmplitudeControl.Minimum = GaAmplitudeRange.Minimum;
            gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum;
            gaAmplitudeControl.ValueChanged += gaAmplitudeControl_ValueChanged;

            gaCycleTimeControl.Minimum = GaCycleTimeRange.Minimum;
            gaCycleTimeControl.Maximum = GaCycleTimeRange.Maximum;
            gaCycleTimeControl.ValueChanged += gaCycleTimeControl_ValueChanged;

            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
            gaPhaseShiftControl.ValueChanged += gaPhaseShiftControl_ValueChanged;

            gaStartPositionControl.Amplitude = gaAmplitudeControl.Maximum;
            gaStartPositionControl.ValueChanged += gaStartPositionControl_ValueChanged;

            // The form's position and closing are reported to MainForm so it can track them.
            LocationChanged += AdvancedParametersForm_LocationChanged;
            FormClosed += AdvancedParametersForm_FormClosed;

            // The button stays off until a handler sees a change, since nothing has been edited
            // yet.
            DisableSetButton();
        }

        /// <summary>
        /// Stores the IS waveform, mirrors it to AP and LR, loads custom-waveform timing, then
        /// checks the IS slope.
        /// </summary>
        private void isWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            // MainForm is updated before mirroring, so any handler that the mirroring triggers
            // already reads the new IS waveform.
            MainForm.IsWaveform = isWaveformControl.SelectedValue;
            MainForm.IsWaveformName = isWaveformControl.SelectedName;

            if (!_blockWaveformUpdates)
            {
                _blockWaveformUpdates = true;

                // Only a control that shows a different name is reset. It gets the IS list with
                // the IS name selected, so all three controls share one list and one selection.
                if (MainForm.IsWaveformName != lrWaveformControl.SelectedName)
                {
                    lrWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)isWaveformControl.GetDataSource(),
                        isWaveformControl.SelectedName);
                }
                if (MainForm.IsWaveformName != apWaveformControl.SelectedName)
                {
                    apWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)isWaveformControl.GetDataSource(),
                        isWaveformControl.SelectedName);
                }

                _blockWaveformUpdates = false;
            }

            var customWaveformName = MainForm.IsWaveformName;
            // A custom waveform counts only when its name exists in MainForm.Data. Otherwise the
            // controls keep their values and only the slope check runs.
            if (MainForm.IsWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(customWaveformName)
                && MainForm.Data.ContainsKey(customWaveformName))
            {
                // The stored custom amplitude is scaled by the cosine of PLLATAngle. For example,
                // amplitude 10 at 60° gives 10 × 0.5 = 5.
                isAmplitudeControl.Value = (decimal)(MainForm.DataAmplitude[customWaveformName] * Math.Cos(MainForm.PLLATAngle.ToRadians()));
                // Cycle time is the sample rate times the sample count. For example, 0.01 × 400
                // samples gives 4.
                isCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateIsCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// Shared by the IS, AP and LR amplitude and start-position handlers. The first handler to
        /// run sets it, so the values it pushes into the other axes do not push back again.
        /// </summary>
        private bool _updating;

        /// <summary>
        /// Stores the IS amplitude and, when this handler starts the change, derives the AP and LR
        /// amplitudes from it.
        /// </summary>
        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            var update = false;

            // When this runs nested inside another amplitude handler, it only stores the value.
            // The slope check and the Set button are left to the handler that started the change.
            if (!_updating)
            {
                update = true;
                _updating = true;

                UpdateIsCycleTime();
                EnableSetButton();
            }

            // Stored in every case, so MainForm follows the control even during a nested update.
            MainForm.IsAmplitude = isAmplitudeControl.Value;

            if (update)
            {
                // Both values are converted from IS using the two tilt angles. While _updating is
                // set, their handlers only store their values.
                apAmplitudeControl.Value = DynamicSunAmplitudeRange.APValueFromISValue(isAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                lrAmplitudeControl.Value = DynamicSunAmplitudeRange.LATValueFromISValue(isAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);

                // Cleared only by the handler that set it, after both cross-updates are done.
                _updating = false;
            }
        }

        /// <summary>
        /// Rebuilds the IS motion from the current controls and lengthens the cycle time if the
        /// peak slope over one cycle is above 32.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;


            // The waveform type comes from MainForm, so the waveform handler must store it before
            // calling this.
            motion = MotionFactory.Create(MainForm.IsWaveform);
            motion.Amplitude = (double)isAmplitudeControl.Value;
            motion.CycleTime = (double)isCycleTimeControl.Value;


            // A custom waveform only has a shape once its samples are loaded. Without matching
            // data, the bare motion from MotionFactory is used.
            if (MainForm.IsWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.IsWaveformName)
                && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                ((MotionCustom)motion).Load(MainForm.Data[MainForm.IsWaveformName]);
            }

            // Scans one full cycle. maxDelta comes back as the largest step, interval as the sample spacing.
            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);

            // At or below 32 nothing changes.
            if (maxSlope > 32)
            {
                // Rescales the cycle time so the peak reaches 32. For example, 200 calculated
                // samples with maxDelta 0.8 gives 200 × 0.8 / 32 = 5.
                double adjustedCycleTime = motion.CalculatedSamples * maxDelta / 32;

                // Writing only outside the 0.05 tolerance stops small rounding differences from
                // rewriting the value again and again through the cycle-time handler.
                if (!IsWithinTolerance((double)isCycleTimeControl.Value, adjustedCycleTime, 0.05))
                {
                    // Rounded to three decimals and clamped to the IS cycle-time range, so the
                    // written value can still differ from adjustedCycleTime.
                    isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(adjustedCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Copies an AP cycle time to IS and LR, checks the rotational slope, and stores the value.
        /// </summary>
        private void apCycleTimeControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            // The inequality checks end the chain: once all three cycle times match, a handler
            // called again has nothing to write.
            if (isCycleTimeControl.Value != apCycleTimeControl.Value)
            {
                isCycleTimeControl.Value = IsCycleTimeRange.Normalize(apCycleTimeControl.Value);
            }
            if (lrCycleTimeControl.Value != apCycleTimeControl.Value)
            {
                lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(apCycleTimeControl.Value);
            }

            // Any change to the cycle time changes the AP/LR slope, so the amplitudes are checked
            // again here.
            UpdateApLrAmplitude();
            EnableSetButton();

            MainForm.ApCycleTime = apCycleTimeControl.Value;

            // The AP phase shift control is given the new cycle time it works in.
            apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
        }

        /// <summary>
        /// Copies an LR cycle time to IS and AP, then does the same checks as the AP handler.
        /// </summary>
        private void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (isCycleTimeControl.Value != lrCycleTimeControl.Value)
            {
                isCycleTimeControl.Value = IsCycleTimeRange.Normalize(lrCycleTimeControl.Value);
            }
            if (apCycleTimeControl.Value != lrCycleTimeControl.Value)
            {
                apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(lrCycleTimeControl.Value);
            }

            UpdateApLrAmplitude();
            EnableSetButton();

            MainForm.LrCycleTime = lrCycleTimeControl.Value;

            lrPhaseShiftControl.CycleTime = lrCycleTimeControl.Value;
        }

        /// <summary>
        /// Combines the AP and LR motions into a rotational motion and scales the larger amplitude
        /// down if the peak slope passes 220.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;

            // Waveform types and custom names are read from MainForm, while amplitudes and cycle
            // times come from the controls.
            MotionBase motionAP = MotionFactory.Create(MainForm.ApWaveform);
            motionAP.Amplitude = (double)apAmplitudeControl.Value;
            motionAP.CycleTime = (double)apCycleTimeControl.Value;
            if (MainForm.ApWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.ApWaveformName)
                && MainForm.Data.ContainsKey(MainForm.ApWaveformName))
            {
                ((MotionCustom)motionAP).Load(MainForm.Data[MainForm.ApWaveformName]);
            }

            MotionBase motionLR = MotionFactory.Create(MainForm.LrWaveform);
            motionLR.Amplitude = (double)lrAmplitudeControl.Value;
            motionLR.CycleTime = (double)lrCycleTimeControl.Value;
            if (MainForm.LrWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.LrWaveformName)
                && MainForm.Data.ContainsKey(MainForm.LrWaveformName))
            {
                ((MotionCustom)motionLR).Load(MainForm.Data[MainForm.LrWaveformName]);
            }
            // The combination also uses MainForm's rotation start position and target distance, so
            // the limit depends on them too.
            motion = MotionFactory.CreateRotational(
                motionAP,
                motionLR,
                (double)MainForm.RotStartPosition,
                (double)MainForm.RotTargetDistance);


            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);
            // At or below 220 both amplitudes stay as they are.
            if (maxSlope > 220)
            {
                // The rotation start position is the angle used to derive the other axis after one
                // axis is scaled.
                double rotStartPos = (double)MainForm.RotStartPosition;
                // When the two amplitudes are equal, AP is the one that gets scaled.
                if (apAmplitudeControl.Value >= lrAmplitudeControl.Value)
                {
                    // Scale factor interval × 220 / maxDelta. For example, AP 4 with interval 1 and maxDelta 440
                    // gives 4 × 0.5 = 2.
                    double newAp = (double)apAmplitudeControl.Value * (interval * 220 / maxDelta);
                    // A change under 0.5 is ignored, so tiny corrections do not loop through the
                    // amplitude handlers.
                    if (!IsWithinTolerance((double)apAmplitudeControl.Value, newAp, 0.5))
                    {
                        apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(newAp, 2), MainForm.Rod4DCT);
                        // LR is then derived from the new AP value and the angle, so their ratio
                        // follows the rotation angle.
                        UpdateLrAmplitude(rotStartPos);
                    }
                }
                else
                {
                    // Same scale factor as the AP branch, applied to LR. AP is then derived from
                    // it.
                    double newLr = (double)lrAmplitudeControl.Value * (interval * 220 / maxDelta);
                    if (!IsWithinTolerance((double)lrAmplitudeControl.Value, newLr, 0.5))
                    {
                        lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(newLr, 2), MainForm.Rod4DCT);
                        UpdateApAmplitude(rotStartPos);
                    }
                }
            }

        }

        /// <summary>
        /// Derives the LR amplitude from the AP amplitude and the angle beta in degrees.
        /// </summary>
        private void UpdateLrAmplitude(double beta)
        {
            double lrAmplitude;
            // At 0° and ±90° the result is forced to 0. This also keeps tan(0) out of the division
            // in the next branch.
            if (beta == 0 || Math.Abs(beta) == 90)
                lrAmplitude = 0;
            else if (Math.Abs(beta) < 90)
                lrAmplitude = Math.Round((double)apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            else
                lrAmplitude = Math.Round((double)apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);

            // Clamped with the Rod4DCT setting from MainForm, so the written value may be smaller
            // than the computed one.
            lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(lrAmplitude, 2), MainForm.Rod4DCT);
        }

        /// <summary>
        /// Copies an IS cycle time to AP and LR, checks the IS amplitude against the slope limit,
        /// and stores the value.
        /// </summary>
        private void isCycleTimeControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            // AP and LR are clamped with DynamicPizeoRotCycleTimeRange, so they only match IS when
            // IS lies inside that range.
            if (apCycleTimeControl.Value != isCycleTimeControl.Value)
            {
                apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(isCycleTimeControl.Value);
            }
            if (lrCycleTimeControl.Value != isCycleTimeControl.Value)
            {
                lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(isCycleTimeControl.Value);
            }

            // A new cycle time changes the IS slope, so here the amplitude is adjusted, not the
            // cycle time.
            UpdateIsAmplitude();
            EnableSetButton();

            MainForm.IsCycleTime = isCycleTimeControl.Value;

            isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
        }

        /// <summary>
        /// Rebuilds the IS motion and scales the amplitude down if the peak slope over one cycle is
        /// above 32.
        /// </summary>
        private void UpdateIsAmplitude()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;

            motion = MotionFactory.Create(MainForm.IsWaveform);
            motion.Amplitude = (double)isAmplitudeControl.Value;
            motion.CycleTime = (double)isCycleTimeControl.Value;

            if (MainForm.IsWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.IsWaveformName)
                && MainForm.Data.ContainsKey(MainForm.IsWaveformName))
            {
                ((MotionCustom)motion).Load(MainForm.Data[MainForm.IsWaveformName]);
            }

            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);
            if (maxSlope > 32)
            {
                // Factor interval × 32 / maxDelta. For example, amplitude 10 with interval 1 and maxDelta 40 gives
                // 10 × 0.8 = 8.
                double adjustedAmplitude = (double)isAmplitudeControl.Value * (interval * 32 / maxDelta);

                // A change under 0.5 is ignored. The result is rounded to two decimals and clamped
                // by DynamicPizeoAmplitudeRange.
                if (!IsWithinTolerance((double)isAmplitudeControl.Value, adjustedAmplitude, 0.5))
                {
                    isAmplitudeControl.Value = DynamicPizeoAmplitudeRange.Normalize((decimal)Math.Round(adjustedAmplitude, 2));
                }
            }
        }

        /// <summary>
        /// Passes the IS cycle time to its phase shift control.
        /// </summary>
        private void UpdateIsPhaseShift()
        {
            isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
        }

        /// <summary>
        /// Copies an IS phase shift to AP and LR and stores it.
        /// </summary>
        private void isPhaseShiftControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            // Each phase-shift handler checks for inequality before writing, so the three controls
            // settle on one value without looping.
            if (apPhaseShiftControl.Value != isPhaseShiftControl.Value)
            {
                apPhaseShiftControl.Value = isPhaseShiftControl.Value;
            }
            if (lrPhaseShiftControl.Value != isPhaseShiftControl.Value)
            {
                lrPhaseShiftControl.Value = isPhaseShiftControl.Value;
            }

            EnableSetButton();

            MainForm.IsPhaseShift = isPhaseShiftControl.Value;
        }

        /// <summary>
        /// Stores the IS start position, lowers the IS amplitude ceiling to match, and, when this
        /// handler starts the change, converts the position to AP and LR.
        /// </summary>
        private void isStartPositionControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            var update = false;

            if (!_updating)
            {
                update = true;
                _updating = true;

                EnableSetButton();
            }

            // The ceiling is updated even during a nested call, so each axis's amplitude limit
            // always follows its own start position.
            UpdateIsAmplitudeRange();
            MainForm.IsStartPosition = isStartPositionControl.Value;

            if (update)
            {
                // Uses the same IS-to-AP and IS-to-LR conversions as the amplitude handler, so
                // amplitudes and start positions map between axes the same way.
                apStartPositionControl.Value = DynamicSunAmplitudeRange.APValueFromISValue(isStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                lrStartPositionControl.Value = DynamicSunAmplitudeRange.LATValueFromISValue(isStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);

                _updating = false;
            }

            MainForm.IsStartPosition = isStartPositionControl.Value;
        }

        /// <summary>
        /// Stores the LR start position, lowers the LR amplitude ceiling, and converts the position
        /// to IS and AP when this handler starts the change.
        /// </summary>
        private void lrStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            var update = false;

            if (!_updating)
            {
                update = true;
                _updating = true;

                EnableSetButton();
            }

            MainForm.LrStartPosition = lrStartPositionControl.Value;
            UpdateLrAmplitudeRange();

            if (update)
            {
                isStartPositionControl.Value = DynamicSunAmplitudeRange.ISValueFromLRValue(lrStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                apStartPositionControl.Value = DynamicSunAmplitudeRange.APValueFromLRValue(lrStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);

                _updating = false;
            }
        }

        /// <summary>
        /// Stores the AP start position, lowers the AP amplitude ceiling, and converts the position
        /// to IS and LR when this handler starts the change.
        /// </summary>
        private void apStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            var update = false;

            if (!_updating)
            {
                update = true;
                _updating = true;

                EnableSetButton();
            }

            MainForm.ApStartPosition = apStartPositionControl.Value;
            UpdateApAmplitudeRange();

            if (update)
            {
                isStartPositionControl.Value = DynamicSunAmplitudeRange.ISValueFromAPValue(apStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                lrStartPositionControl.Value = DynamicSunAmplitudeRange.LRValueFromAPValue(apStartPositionControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);

                _updating = false;
            }
        }

        /// <summary>
        /// The start position is taken from the tilt-dependent ceiling by size. For example, a
        /// ceiling of 20 with start position −5 leaves 15.
        /// </summary>
        private void UpdateIsAmplitudeRange()
        {
            isAmplitudeControl.Maximum = DynamicSunAmplitudeRange.GetMaximum(MainForm.PLLATAngle) - Math.Abs(isStartPositionControl.Value);
        }

        /// <summary>
        /// LR ceiling from PLLATAngle less the size of the LR start position.
        /// </summary>
        private void UpdateLrAmplitudeRange()
        {
            lrAmplitudeControl.Maximum = DynamicSunLrAmplitudeRange.GetMaximum(MainForm.PLLATAngle) - Math.Abs(lrStartPositionControl.Value);
        }

        /// <summary>
        /// AP ceiling from PLAPAngle less the size of the AP start position.
        /// </summary>
        private void UpdateApAmplitudeRange()
        {
            apAmplitudeControl.Maximum = DynamicSunApAmplitudeRange.GetMaximum(MainForm.PLAPAngle) - Math.Abs(apStartPositionControl.Value);
        }

        /// <summary>
        /// Stores the AP waveform, mirrors it to IS and LR, loads custom timing, then checks the
        /// combined AP/LR slope.
        /// </summary>
        private void apWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            MainForm.ApWaveform = apWaveformControl.SelectedValue;
            MainForm.ApWaveformName = apWaveformControl.SelectedName;

            if (!_blockWaveformUpdates)
            {
                _blockWaveformUpdates = true;

                if (MainForm.ApWaveformName != isWaveformControl.SelectedName)
                {
                    isWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)apWaveformControl.GetDataSource(),
                        apWaveformControl.SelectedName);
                }
                if (MainForm.ApWaveformName != lrWaveformControl.SelectedName)
                {
                    lrWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)apWaveformControl.GetDataSource(),
                        apWaveformControl.SelectedName);
                }

                _blockWaveformUpdates = false;
            }

            var customWaveformName = MainForm.ApWaveformName;

            if (MainForm.ApWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(customWaveformName)
                && MainForm.Data.ContainsKey(customWaveformName))
            {
                // For AP, the stored custom amplitude is scaled by the tangent of PLAPAngle. For
                // example, 10 at 45° gives 10.
                apAmplitudeControl.Value = (decimal)(MainForm.DataAmplitude[customWaveformName] * Math.Tan(MainForm.PLAPAngle.ToRadians()));
                apCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            // AP feeds the rotational motion, so the 220 check runs on the AP and LR cycle times.
            UpdateApLrCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// Stores the LR waveform, mirrors it to IS and AP, loads custom timing, then checks the
        /// combined AP/LR slope.
        /// </summary>
        private void lrWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            MainForm.LrWaveform = lrWaveformControl.SelectedValue;
            MainForm.LrWaveformName = lrWaveformControl.SelectedName;

            if (!_blockWaveformUpdates)
            {
                _blockWaveformUpdates = true;

                if (MainForm.LrWaveformName != isWaveformControl.SelectedName)
                {
                    isWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)lrWaveformControl.GetDataSource(),
                        lrWaveformControl.SelectedName);
                }
                if (MainForm.LrWaveformName != apWaveformControl.SelectedName)
                {
                    apWaveformControl.SetDataSource(
                        (List<MotionTypeItem>)lrWaveformControl.GetDataSource(),
                        lrWaveformControl.SelectedName);
                }

                _blockWaveformUpdates = false;
            }

            var customWaveformName = MainForm.LrWaveformName;

            if (MainForm.LrWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(customWaveformName)
                && MainForm.Data.ContainsKey(customWaveformName))
            {
                // For LR, the stored custom amplitude is scaled by the sine of PLLATAngle. For
                // example, 10 at 30° gives 5.
                lrAmplitudeControl.Value = (decimal)(MainForm.DataAmplitude[customWaveformName] * Math.Sin(MainForm.PLLATAngle.ToRadians()));
                lrCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateApLrCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// Stores the AP amplitude and, when this handler starts the change, derives IS and LR from
        /// it.
        /// </summary>
        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            var update = false;

            if (!_updating)
            {
                update = true;
                _updating = true;

                EnableSetButton();
            }

            MainForm.ApAmplitude = apAmplitudeControl.Value;

            if (update)
            {
                // At a PLAPAngle of zero, IS and LR are left unchanged and only the IS slope check
                // runs.
                if (MainForm.PLAPAngle != 0)
                {
                    isAmplitudeControl.Value = DynamicSunAmplitudeRange.ISValueFromAPValue(apAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                    lrAmplitudeControl.Value = DynamicSunAmplitudeRange.LRValueFromAPValue(apAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                }

                // Checked after IS is derived, so the slope limit applies to the new IS amplitude.
                UpdateIsCycleTime();
                _updating = false;
            }
        }

        /// <summary>
        /// Stores the LR amplitude and, when this handler starts the change, derives IS and AP from
        /// it.
        /// </summary>
        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            var update = false;

            if (!_updating)
            {
                update = true;
                _updating = true;

                EnableSetButton();
            }

            MainForm.LrAmplitude = lrAmplitudeControl.Value;

            if (update)
            {
                // At a PLLATAngle of zero, IS and AP are left unchanged.
                if (MainForm.PLLATAngle != 0)
                {
                    isAmplitudeControl.Value = DynamicSunAmplitudeRange.ISValueFromLRValue(lrAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                    apAmplitudeControl.Value = DynamicSunAmplitudeRange.APValueFromLRValue(lrAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
                }

                // The IS slope is checked again after the derived IS value is written.
                UpdateIsCycleTime();
                _updating = false;
            }
        }

        /// <summary>
        /// Rebuilds the rotational AP/LR motion and lengthens both cycle times if the peak slope
        /// passes 220.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;
            double rotStartPos, rotTargetDist;
            rotStartPos = (double)MainForm.RotStartPosition;
            rotTargetDist = (double)MainForm.RotTargetDistance;

            // Unlike UpdateApLrAmplitude, the waveforms and names here come from the controls, and
            // phase shifts are included in the motion.
            MotionBase motionAP = MotionFactory.Create(apWaveformControl.SelectedValue);
            motionAP.Amplitude = (double)apAmplitudeControl.Value;
            motionAP.CycleTime = (double)apCycleTimeControl.Value;
            motionAP.PhaseShift = (double)apPhaseShiftControl.Value;
            if (apWaveformControl.SelectedValue == MotionType.Custom
                && !String.IsNullOrEmpty(apWaveformControl.SelectedName)
                && MainForm.Data.ContainsKey(apWaveformControl.SelectedName))
            {
                ((MotionCustom)motionAP).Load(MainForm.Data[apWaveformControl.SelectedName]);
            }

            MotionBase motionLR = MotionFactory.Create(lrWaveformControl.SelectedValue);
            motionLR.Amplitude = (double)lrAmplitudeControl.Value;
            motionLR.CycleTime = (double)lrCycleTimeControl.Value;
            motionLR.PhaseShift = (double)lrPhaseShiftControl.Value;
            if (lrWaveformControl.SelectedValue == MotionType.Custom
                && !String.IsNullOrEmpty(lrWaveformControl.SelectedName)
                && MainForm.Data.ContainsKey(lrWaveformControl.SelectedName))
            {
                ((MotionCustom)motionLR).Load(MainForm.Data[lrWaveformControl.SelectedName]);
            }
            motion = MotionFactory.CreateRotational(motionAP, motionLR, rotStartPos, rotTargetDist);


            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);
            if (maxSlope > 220)
            {
                // For example, 300 calculated samples with maxDelta 2.2 gives 300 × 2.2 / 220 = 3.
                double adjustedCycleTime = motion.CalculatedSamples * maxDelta / 220;

                // The tolerance is checked against AP alone, because the AP and LR cycle times are
                // kept equal.
                if (!IsWithinTolerance((double)apCycleTimeControl.Value, adjustedCycleTime, 0.05))
                {
                    apCycleTimeControl.Value =
                        RotCycleTimeRange.Normalize((decimal)Math.Round(adjustedCycleTime, 3));
                    // LR is given AP's clamped value, so the two stay equal even if the range
                    // changed the rounded number.
                    lrCycleTimeControl.Value = apCycleTimeControl.Value;
                }

            }

        }

        /// <summary>
        /// Derives the AP amplitude from the LR amplitude and beta, the reverse of
        /// UpdateLrAmplitude.
        /// </summary>
        private void UpdateApAmplitude(double beta)
        {
            double apAmplitude;
            // 0° and ±90° give 0, which also avoids dividing by tan(0) in the above-90 branch.
            if (beta == 0 || Math.Abs(beta) == 90)
                apAmplitude = 0;
            else if (Math.Abs(beta) < 90)
                apAmplitude = Math.Round((double)lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180), 2);
            else
                apAmplitude = Math.Round((double)lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90) * Math.PI / 180), 2);

            // Clamped with ApAmplitudeRange and MainForm's Rod4DCT setting.
            apAmplitudeControl.Value = ApAmplitudeRange.Normalize((decimal)Math.Round(apAmplitude, 2), MainForm.Rod4DCT);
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
        /// Copies an AP phase shift to LR and IS and stores it. The inequality checks end the
        /// chain.
        /// </summary>
        private void apPhaseShiftControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            if (lrPhaseShiftControl.Value != apPhaseShiftControl.Value)
            {
                lrPhaseShiftControl.Value = apPhaseShiftControl.Value;
            }
            if (isPhaseShiftControl.Value != apPhaseShiftControl.Value)
            {
                isPhaseShiftControl.Value = apPhaseShiftControl.Value;
            }

            EnableSetButton();

            MainForm.ApPhaseShift = apPhaseShiftControl.Value;
        }

        /// <summary>
        /// Copies an LR phase shift to AP and IS and stores it.
        /// </summary>
        private void lrPhaseShiftControl_ValueChanged(
            object sender,
            EventArgs e)
        {
            if (apPhaseShiftControl.Value != lrPhaseShiftControl.Value)
            {
                apPhaseShiftControl.Value = lrPhaseShiftControl.Value;
            }
            if (isPhaseShiftControl.Value != lrPhaseShiftControl.Value)
            {
                isPhaseShiftControl.Value = lrPhaseShiftControl.Value;
            }

            EnableSetButton();

            MainForm.LrPhaseShift = lrPhaseShiftControl.Value;
        }

        /// <summary>
        /// Stores the GA waveform and loads custom timing. GA is not mirrored to other tabs.
        /// </summary>
        private void gaWaveformControl_SelectedValueChanged(object sender, EventArgs e)
        {
            MainForm.GaWaveform = gaWaveformControl.SelectedValue;
            MainForm.GaWaveformName = gaWaveformControl.SelectedName;

            var customWaveformName = MainForm.GaWaveformName;

            if (MainForm.GaWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(customWaveformName)
                && MainForm.Data.ContainsKey(customWaveformName))
            {
                // GA uses the stored custom amplitude as it is, with no angle scaling.
                gaAmplitudeControl.Value = (decimal)MainForm.DataAmplitude[customWaveformName];
                gaCycleTimeControl.Value = (decimal)MainForm.DataSampleRate[customWaveformName] * MainForm.Data[customWaveformName].Count;
            }

            UpdateGaCycleTime();
            EnableSetButton();
        }

        /// <summary>
        /// A new GA amplitude changes its slope, so the cycle time is checked. There is no guard
        /// flag, because GA does not cross-update other axes.
        /// </summary>
        private void gaAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateGaCycleTime();
            EnableSetButton();

            MainForm.GaAmplitude = gaAmplitudeControl.Value;
        }

        /// <summary>
        /// Same 32 limit as IS. For example, 100 calculated samples with maxDelta 0.64 gives 100 ×
        /// 0.64 / 32 = 2.
        /// </summary>
        private void UpdateGaCycleTime()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;


            motion = MotionFactory.Create(MainForm.GaWaveform);
            motion.Amplitude = (double)gaAmplitudeControl.Value;
            motion.CycleTime = (double)gaCycleTimeControl.Value;


            if (MainForm.GaWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.GaWaveformName)
                && MainForm.Data.ContainsKey(MainForm.GaWaveformName))
            {
                ((MotionCustom)motion).Load(MainForm.Data[MainForm.GaWaveformName]);
            }

            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);

            if (maxSlope > 32)
            {
                double adjustedCycleTime = motion.CalculatedSamples * maxDelta / 32;

                // A change under 0.05 is ignored. Otherwise the value is rounded to three decimals
                // and clamped to the GA cycle-time range.
                if (!IsWithinTolerance((double)gaCycleTimeControl.Value, adjustedCycleTime, 0.05))
                {
                    gaCycleTimeControl.Value = GaCycleTimeRange.Normalize((decimal)Math.Round(adjustedCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// A new GA cycle time triggers an amplitude check rather than a cycle-time check. This
        /// stops the two GA slope fixes from calling each other.
        /// </summary>
        private void gaCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateGaAmplitude();
            UpdateGaPhaseShift();
            EnableSetButton();

            MainForm.GaCycleTime = gaCycleTimeControl.Value;

            gaPhaseShiftControl.CycleTime = gaCycleTimeControl.Value;
        }

        /// <summary>
        /// Scales the GA amplitude by interval × 32 / maxDelta. For example, 5 with interval 1 and
        /// maxDelta 64 gives 2.5.
        /// </summary>
        private void UpdateGaAmplitude()
        {
            MotionBase motion;
            double maxDelta, interval;
            double maxSlope;


            motion = MotionFactory.Create(MainForm.GaWaveform);
            motion.Amplitude = (double)gaAmplitudeControl.Value;
            motion.CycleTime = (double)gaCycleTimeControl.Value;

            if (MainForm.GaWaveform == MotionType.Custom
                && !String.IsNullOrEmpty(MainForm.GaWaveformName)
                && MainForm.Data.ContainsKey(MainForm.GaWaveformName))
            {
                ((MotionCustom)motion).Load(MainForm.Data[MainForm.GaWaveformName]);
            }

            maxSlope = motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval);
            if (maxSlope > 32)
            {
                double adjustedAmplitude = (double)gaAmplitudeControl.Value * (interval * 32 / maxDelta);

                // A change under 0.5 is ignored, and the result is clamped to the GA amplitude
                // range.
                if (!IsWithinTolerance((double)gaAmplitudeControl.Value, adjustedAmplitude, 0.5))
                {
                    gaAmplitudeControl.Value = GaAmplitudeRange.Normalize((decimal)Math.Round(adjustedAmplitude, 2));
                }
            }
        }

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
        /// Lowers the GA amplitude ceiling by the start position, then stores it.
        /// </summary>
        private void gaStartPositionControl_ValueChanged(object sender, EventArgs e)
        {
            UpdateGaAmplitudeRange();
            EnableSetButton();

            MainForm.GaStartPosition = gaStartPositionControl.Value;
        }

        private void UpdateGaAmplitudeRange()
        {
            // Unlike the angle-based ceilings of the other axes, this uses the fixed GA maximum.
            // For example, 20 with start −3 leaves 17.
            gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum - Math.Abs(gaStartPositionControl.Value);
        }

        /// <summary>
        /// Sends the values stored in MainForm to the phantom. The form's own controls are not read
        /// here.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            MainForm.UpdateDynamicPhantom();
        }

        public override void DisableSetButton()
        {
            setButton.Enabled = false;
        }

        public override void EnableSetButton()
        {
            setButton.Enabled = true;
        }

        public override void Disable()
        {
            Enabled = false;
        }

        public override void Enable()
        {
            Enabled = true;
        }

        /// <summary>
        /// Reloads every control from MainForm, rebuilding the waveform list with custom names, and
        /// writes the clamped results back.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            List<MotionTypeItem> itemSource = new List<MotionTypeItem>();

            itemSource.Add(new MotionTypeItem("Sin", MotionType.Sin));
            itemSource.Add(new MotionTypeItem("Cos4", MotionType.Cos4));
            itemSource.Add(new MotionTypeItem("Cos6", MotionType.Cos6));
            itemSource.Add(new MotionTypeItem("Sawtooth", MotionType.Sawtooth));
            itemSource.Add(new MotionTypeItem("Sharkfin", MotionType.Sharkfin));

            // Each entry in MainForm.Data becomes a Custom item named by its key.
            foreach (string name in MainForm.Data.Keys)
            {
                itemSource.Add(new MotionTypeItem(name, MotionType.Custom));
            }

            // Values are copied before any control is set, because setting controls runs handlers
            // that write back to MainForm. With dontRecalc, these copies are restored in place of
            // the values those handlers leave behind.
            var isAmplitude = MainForm.IsAmplitude;
            var isPhaseShift = MainForm.IsPhaseShift;
            var isStartPosition = MainForm.IsStartPosition;
            var gaAmplitude = MainForm.GaAmplitude;
            decimal apAmplitude;
            decimal lrAmplitude;

            // The cycle time is set first, so the slope checks run by the amplitude handler use
            // the stored cycle time.
            isCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.IsCycleTime);
            // The IS maximum is reset to the full tilt limit before the value is written, which
            // removes any reduction left by an earlier start position.
            isAmplitudeControl.Maximum = DynamicSunAmplitudeRange.GetMaximum(MainForm.PLLATAngle);
            isAmplitudeControl.Value = DynamicSunAmplitudeRange.Normalize(isAmplitude, MainForm.PLLATAngle);
            // AP and LR amplitudes are taken from the clamped IS value, not from their own stored
            // values.
            lrAmplitude = DynamicSunAmplitudeRange.LATValueFromISValue(isAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);
            apAmplitude = DynamicSunAmplitudeRange.APValueFromISValue(isAmplitudeControl.Value, MainForm.PLAPAngle, MainForm.PLLATAngle);

            apCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.ApCycleTime);
            apAmplitudeControl.Maximum = DynamicSunApAmplitudeRange.GetMaximum(MainForm.PLAPAngle);
            apAmplitudeControl.Value = DynamicSunApAmplitudeRange.Normalize(apAmplitude, MainForm.PLAPAngle);

            lrCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.LrCycleTime);
            lrAmplitudeControl.Maximum = DynamicSunLrAmplitudeRange.GetMaximum(MainForm.PLLATAngle);
            lrAmplitudeControl.Value = DynamicSunLrAmplitudeRange.Normalize(lrAmplitude, MainForm.PLLATAngle);

            // AP and LR are reloaded with the IS waveform name, so all three show the same
            // waveform.
            var customWaveformName = MainForm.IsWaveformName;

            isWaveformControl.SetDataSource(itemSource, customWaveformName);

            // Set again after the waveform reload, since a waveform handler can replace the cycle
            // time with custom-waveform timing.
            isCycleTimeControl.Value = IsCycleTimeRange.Normalize(MainForm.IsCycleTime);
            isAmplitudeControl.Value = IsAmplitudeRange.Normalize(dontRecalc ? isAmplitude : MainForm.IsAmplitude);
            isPhaseShiftControl.Value = dontRecalc ? isPhaseShift : MainForm.IsPhaseShift;
            isStartPositionControl.Value = IsStartPositionRange.Normalize(dontRecalc ? isStartPosition : MainForm.IsStartPosition);

            var apPhaseShift = MainForm.ApPhaseShift;
            var lrPhaseShift = MainForm.LrPhaseShift;

            // AP and LR are only reloaded when their selection differs from IS. Their handlers may
            // already have changed it through mirroring.
            if (apWaveformControl.SelectedName != customWaveformName)
            {
                apWaveformControl.SetDataSource(itemSource, customWaveformName);
            }

            apCycleTimeControl.Value = RotCycleTimeRange.Normalize(MainForm.ApCycleTime);
            apPhaseShiftControl.Value = dontRecalc ? apPhaseShift : MainForm.ApPhaseShift;

            if (lrWaveformControl.SelectedName != customWaveformName)
            {
                lrWaveformControl.SetDataSource(itemSource, customWaveformName);
            }

            lrCycleTimeControl.Value = RotCycleTimeRange.Normalize(MainForm.LrCycleTime);
            lrPhaseShiftControl.Value = dontRecalc ? lrPhaseShift : MainForm.LrPhaseShift;

            // GA keeps its own waveform name.
            gaWaveformControl.SetDataSource(itemSource, MainForm.GaWaveformName);

            var gaPhaseShift = MainForm.GaPhaseShift;
            var gaStartPosition = MainForm.GaStartPosition;

            gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(MainForm.GaCycleTime);
            gaAmplitudeControl.Value = GaAmplitudeRange.Normalize(dontRecalc ? gaAmplitude : MainForm.GaAmplitude);
            gaPhaseShiftControl.Value = dontRecalc ? gaPhaseShift : MainForm.GaPhaseShift;
            gaStartPositionControl.Value = GaStartPositionRange.Normalize(dontRecalc ? gaStartPosition : MainForm.GaStartPosition);

            // Writes the final control values back, so MainForm holds the clamped values the
            // controls actually show.
            MainForm.ApCycleTime = apCycleTimeControl.Value;
            MainForm.ApAmplitude = apAmplitudeControl.Value;
            MainForm.LrCycleTime = lrCycleTimeControl.Value;
            MainForm.LrAmplitude = lrAmplitudeControl.Value;

            MainForm.GaAmplitude = gaAmplitudeControl.Value;
            MainForm.GaCycleTime = gaCycleTimeControl.Value;
            MainForm.GaPhaseShift = gaPhaseShiftControl.Value;

            MainForm.IsAmplitude = isAmplitudeControl.Value;
            MainForm.IsCycleTime = isCycleTimeControl.Value;
            MainForm.IsStartPosition = isStartPositionControl.Value;
            MainForm.ApStartPosition = apStartPositionControl.Value;
            MainForm.LrStartPosition = lrStartPositionControl.Value;
            MainForm.IsPhaseShift = isPhaseShiftControl.Value;
            MainForm.ApPhaseShift = apPhaseShiftControl.Value;
            MainForm.LrPhaseShift = lrPhaseShiftControl.Value;
            MainForm.GaStartPosition = gaStartPositionControl.Value;
        }

        private void AdvancedParametersForm_LocationChanged(object sender, EventArgs e)
        {
            MainForm.UpdateParametersFormLocation(Location);
        }

        private void AdvancedParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm.UncheckAdvancedMotionParametersMenuItem();
        }
    }
}
