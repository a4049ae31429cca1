/*
 * Edits the motion settings for four phantom axes (IS, AP, LR and the surrogate GA) through pairs
 * of amplitude and cycle-time controls, and copies the values into properties on MainForm. For
 * each axis the handlers build a MotionBase from that axis's waveform, loading custom data when a
 * named entry exists in MainForm.Data. When GetMaxSlope returns more than the limit, they lower
 * the amplitude or lengthen the cycle time; the limit is 32 for IS and GA and 220 for the combined
 * AP/LR rotational motion. IS, AP and LR amplitudes are linked by DynamicSunAmplitudeRange
 * conversions that use PLAPAngle and PLLATAngle, and their cycle times are copied to one another.
 * Setting a control from code can run other handlers, so the _updating flag stops the amplitude
 * handlers from deriving one another in a loop. Any change enables the Set button, and
 * UpdateParameters reloads every control from MainForm and writes the results back.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using MotionControl.Classes.Controls;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

#endregion

namespace MotionControl
{
    /// <summary>
    /// this.MainForm and IsWithinTolerance are not declared in this class, so they are inherited
    /// from ParametersFormBase, whose Set-button, enable and UpdateParameters members are
    /// overridden here.
    /// </summary>
    public class SunParametersForm : MotionControl.ParametersFormBase
    {
        #region Public Constructors

        /// <summary>
        /// Passes DynamicPhantomModel.OO8PL as the model and forwards to the two-argument
        /// constructor.
        /// </summary>
        public SunParametersForm(MainForm parent)
            :
            this(DynamicPhantomModel.OO8PL, parent)
        {

        }

        /// <summary>
        /// Sets each control's limits from its range class, then attaches its handler. Amplitude
        /// maxima come from the parent's current angles: PLLATAngle for IS and LR, PLAPAngle for
        /// AP.
        /// </summary>
        public SunParametersForm(DynamicPhantomModel dynamicPhantomModel,
                                 MainForm parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize Inferior/Superior controls
            //
            this.isAmplitudeControl.Minimum = DynamicSunAmplitudeRange.Minimum;
            // The maximum reflects the angle at construction time only; UpdateParameters
            // recomputes it from MainForm, so later angle changes take effect there.
            this.isAmplitudeControl.Maximum = DynamicSunAmplitudeRange.GetMaximum(parent.PLLATAngle);
            // The handler is attached only after Minimum and Maximum are set, so setting the
            // limits cannot run it.
            this.isAmplitudeControl.ValueChanged += new EventHandler(this.isAmplitudeControl_ValueChanged);
            // The IS, AP and LR cycle-time controls all take their limits from IsCycleTimeRange.
            this.isCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            this.isCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            this.isCycleTimeControl.ValueChanged += new EventHandler(this.isCycleTimeControl_ValueChanged);

            //
            // Initialize Anterior/Posterior controls
            //
            this.apAmplitudeControl.Minimum = DynamicSunApAmplitudeRange.Minimum;
            // AP is the only amplitude maximum that depends on PLAPAngle.
            this.apAmplitudeControl.Maximum = DynamicSunApAmplitudeRange.GetMaximum(parent.PLAPAngle);
            this.apAmplitudeControl.ValueChanged += new EventHandler(this.apAmplitudeControl_ValueChanged);
            this.apCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            this.apCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            this.apCycleTimeControl.ValueChanged += new EventHandler(this.apCycleTimeControl_ValueChanged);

            //
            // Initialize Left/Right controls
            //
            this.lrAmplitudeControl.Minimum = DynamicSunLrAmplitudeRange.Minimum;
            this.lrAmplitudeControl.Maximum = DynamicSunLrAmplitudeRange.GetMaximum(parent.PLLATAngle);
            this.lrAmplitudeControl.ValueChanged += new EventHandler(this.lrAmplitudeControl_ValueChanged);
            this.lrCycleTimeControl.Minimum = IsCycleTimeRange.Minimum;
            this.lrCycleTimeControl.Maximum = IsCycleTimeRange.Maximum;
            this.lrCycleTimeControl.ValueChanged += new EventHandler(this.lrCycleTimeControl_ValueChanged);

            //
            // Initialize Gating Actuator controls
            //
            this.gaAmplitudeControl.Minimum = GaAmplitudeRange.Minimum;
            // GA limits are fixed values and do not depend on any angle.
            this.gaAmplitudeControl.Maximum = GaAmplitudeRange.Maximum;
            this.gaAmplitudeControl.ValueChanged += new EventHandler(this.gaAmplitudeControl_ValueChanged);

            // GA cycle time has its own GaCycleTimeRange, separate from the IS/AP/LR cycle times.
            this.gaCycleTimeControl.Minimum = GaCycleTimeRange.Minimum;
            this.gaCycleTimeControl.Maximum = GaCycleTimeRange.Maximum;
            this.gaCycleTimeControl.ValueChanged += new EventHandler(this.gaCycleTimeControl_ValueChanged);

            //
            // Initialize Phase Shift control
            //
            this.gaPhaseShiftControl.CycleTime = this.gaCycleTimeControl.Value;
            // The phase shift control already holds the GA cycle time from the line above;
            // UpdateGaPhaseShift keeps it current after that.
            this.gaPhaseShiftControl.ValueChanged += new EventHandler(this.gaPhaseShiftControl_ValueChanged);

            //
            // Register events
            //
            this.LocationChanged += new EventHandler(this.ParametersForm_LocationChanged);
            // Moving the form reports its location to MainForm, and closing it unchecks the menu
            // item in MainForm.
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParametersForm_FormClosed);

            // Called after all setup, so the Set button stays disabled until a value handler runs.
            this.DisableSetButton();
        }

        #endregion

        #region Private Event Handlers

        #region Inferior/Superior

        /// <summary>
        /// Only the outermost call, made while _updating is false, checks the IS slope and derives
        /// AP and LR from IS. Calls nested inside that work, raised when other code sets this
        /// control, only store the value in MainForm.IsAmplitude.
        /// </summary>
        private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            bool toUpdate = false;
            if (!_updating)
            {
                toUpdate = true;
                this._updating = true;
                // Runs while _updating is set. If lengthening the cycle time leads
                // UpdateIsAmplitude to lower the IS amplitude, the re-entered handler only stores
                // that value, and the AP/LR derivation below uses the lowered value.
                this.UpdateIsCycleTime();
                // Enable Set button
                this.EnableSetButton();
            }

            // Stored on every call, nested or not, so MainForm always receives the latest IS
            // value.
            this.MainForm.IsAmplitude = this.isAmplitudeControl.Value;
            if (toUpdate)
            {
                // AP and LR are set while _updating is still true, so their handlers only store
                // these values and do not derive IS from them again.
                this.apAmplitudeControl.Value = DynamicSunAmplitudeRange.APValueFromISValue(this.isAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
                this.lrAmplitudeControl.Value = DynamicSunAmplitudeRange.LATValueFromISValue(this.isAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
                this._updating = false;
            }
        }        

        /// <summary>
        /// Lengthens the IS cycle time, and leaves the amplitude alone, when the IS waveform at the
        /// current amplitude and cycle time is too steep.
        /// </summary>
        private void UpdateIsCycleTime()
        {
            MotionBase
                motion;

            double
                maxDelta = 0.0,
                interval = 0.0;

            // A new motion is built on every call from MainForm.IsWaveform, using the values the
            // controls show now.
            motion = MotionFactory.Create(this.MainForm.IsWaveform);
            motion.Amplitude = (double)this.isAmplitudeControl.Value;
            motion.CycleTime = (double)this.isCycleTimeControl.Value;

            // A Custom waveform stays unloaded unless IsWaveformName is non-empty and is a key in
            // MainForm.Data. The cast requires MotionFactory.Create to return a MotionCustom for
            // MotionType.Custom.
            if ((this.MainForm.IsWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.IsWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName)))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            // When the peak slope exceeds 32, the cycle time is stretched so the peak drops to 32:
            // minCycleTime = samples * maxDelta / 32. For example, 400 samples with maxDelta 0.4 give 160 / 32
            // = 5.0. The new value is only written when it is outside the 0.05 tolerance, which
            // keeps the control from being rewritten by rounding noise alone.
            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > 32.0)
            {
                double
                    minCycleTime = ((motion.CalculatedSamples * maxDelta) / 32.0);

                // Check tolerance
                if (!IsWithinTolerance((double)this.isCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    // Rounded to 3 decimals and normalized. Assigning the control runs
                    // isCycleTimeControl_ValueChanged, which copies the value to AP and LR.
                    this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Copies the IS cycle time to AP and LR only where it differs, so the three cycle-time
        /// handlers stop setting one another once all three agree.
        /// </summary>
        private void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.apCycleTimeControl.Value != this.isCycleTimeControl.Value)
            {
                this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.isCycleTimeControl.Value);
            }

            if (this.lrCycleTimeControl.Value != this.isCycleTimeControl.Value)
            {
                this.lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.isCycleTimeControl.Value);
            }

            // Runs after the copies, so a shorter cycle time can lower the IS amplitude to stay
            // under the slope limit.
            this.UpdateIsAmplitude();

            // Enable Set button
            this.EnableSetButton();

            // Written last, after any nested handlers, so MainForm holds the final IS cycle time.
            this.MainForm.IsCycleTime = this.isCycleTimeControl.Value;
        }

        /// <summary>
        /// Lowers the IS amplitude and keeps the cycle time when the slope limit of 32 is exceeded;
        /// isCycleTimeControl_ValueChanged calls this after the time changes.
        /// </summary>
        private void UpdateIsAmplitude()
        {
            MotionBase
                motion;

            double
                maxDelta = 0.0,
                interval = 0.0;

            motion = MotionFactory.Create(this.MainForm.IsWaveform);
            motion.Amplitude = (double)this.isAmplitudeControl.Value;
            motion.CycleTime = (double)this.isCycleTimeControl.Value;

            if ((this.MainForm.IsWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.IsWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.IsWaveformName)))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.IsWaveformName]);
            }

            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > 32.0)
            {
                // This scales the amplitude down by the ratio interval * 32 / maxDelta and leaves
                // the cycle time as it is. The 0.5 tolerance is wider than the 0.05 used for cycle
                // time, so small amplitude differences are left alone.
                double
                    maxIsAmplitude = (double)this.isAmplitudeControl.Value * (interval * 32.0 / maxDelta);

                // Check tolerance
                if (!IsWithinTolerance((double)this.isAmplitudeControl.Value, maxIsAmplitude, 0.5))
                {
                    // Example: amplitude 10 with interval 0.01 and maxDelta 0.4 gives 10 × 0.8 =
                    // 8.00. That is more than 0.5 from 10, so 8.00 is rounded and normalized
                    // against the range for the current PLLATAngle.
                    this.isAmplitudeControl.Value = DynamicSunAmplitudeRange.Normalize((decimal)Math.Round(maxIsAmplitude, 2), this.MainForm.PLLATAngle);
                }
            }
        }

        #endregion

        #region Anterior/Posterior

        /// <summary>
        /// Follows the IS handler's pattern: the outermost call derives IS and LR from AP through
        /// the angle conversions, and nested calls only store ApAmplitude.
        /// </summary>
        private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            bool toUpdate = false;
            if (!_updating)
            {
                toUpdate = true;
                this._updating = true;
                // Enable Set button
                this.EnableSetButton();
            }

            this.MainForm.ApAmplitude = this.apAmplitudeControl.Value;
            // When PLAPAngle is zero, IS and LR keep their current values and only ApAmplitude is
            // stored.
            if (toUpdate && (this.MainForm.PLAPAngle != System.Decimal.Zero))
            {
                this.isAmplitudeControl.Value = DynamicSunAmplitudeRange.ISValueFromAPValue(this.apAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
                this.lrAmplitudeControl.Value = DynamicSunAmplitudeRange.LRValueFromAPValue(this.apAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
            }

            // The flag is cleared separately because the derivation block above can be skipped
            // when the angle is zero. The flag must still be released in that case. The IS slope
            // is checked here, after IS is derived, so the limit applies to the new IS amplitude.
            if (toUpdate)
            {
                this.UpdateIsCycleTime();
                this._updating = false;
            }
        }

        
        #endregion


        #region Lateral

        /// <summary>
        /// Same pattern as the AP handler, but it derives IS and AP from LR and skips that step
        /// when PLLATAngle is zero.
        /// </summary>
        private void lrAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            bool toUpdate = false;
            if (!_updating)
            {
                toUpdate = true;
                this._updating = true;
                // Enable Set button
                this.EnableSetButton();
            }

            this.MainForm.LrAmplitude = this.lrAmplitudeControl.Value;

            if (toUpdate && (this.MainForm.PLLATAngle != System.Decimal.Zero))
            {
                this.isAmplitudeControl.Value = DynamicSunAmplitudeRange.ISValueFromLRValue(this.lrAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
                this.apAmplitudeControl.Value = DynamicSunAmplitudeRange.APValueFromLRValue(this.lrAmplitudeControl.Value,
                                                                                            this.MainForm.PLAPAngle,
                                                                                            this.MainForm.PLLATAngle);
            }

            // As in the AP handler, the IS slope check and the release of the flag happen whether
            // or not the angle let the derivation run.
            if (toUpdate)
            {
                this.UpdateIsCycleTime();
                this._updating = false;
            }
        }
        #endregion


        #region A/P, L/R

        /// <summary>
        /// Combines the AP and LR motions into one rotational motion, using MainForm's
        /// RotStartPosition and RotTargetDistance. Lengthens both cycle times when that motion's
        /// peak slope exceeds 220.
        /// </summary>
        private void UpdateApLrCycleTime()
        {
            MotionBase
                motion,
                motionAP,
                motionLR;

            // The combined AP/LR limit is 220, compared with 32 for the single-axis IS and GA
            // motions.
            const double
                maxSpeed = 220.0;

            double
                maxDelta = 0.0,
                interval = 0.0;

            double
                minCycleTime;

            motionAP = MotionFactory.Create(this.MainForm.ApWaveform);
            motionAP.Amplitude = (double)this.apAmplitudeControl.Value;
            motionAP.CycleTime = (double)this.apCycleTimeControl.Value;

            if ((this.MainForm.ApWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.ApWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.ApWaveformName)))
            {
                ((MotionCustom)motionAP).Load(this.MainForm.Data[this.MainForm.ApWaveformName]);
            }

            motionLR = MotionFactory.Create(this.MainForm.LrWaveform);
            motionLR.Amplitude = (double)this.lrAmplitudeControl.Value;
            motionLR.CycleTime = (double)this.lrCycleTimeControl.Value;

            if ((this.MainForm.LrWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.LrWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.LrWaveformName)))
            {
                ((MotionCustom)motionLR).Load(this.MainForm.Data[this.MainForm.LrWaveformName]);
            }

            motion = MotionFactory.CreateRotational(motionAP,
                                                    motionLR,
                                                    (double)this.MainForm.RotStartPosition,
                                                    (double)this.MainForm.RotTargetDistance);
            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > maxSpeed)
            {
                // Example: 500 samples with maxDelta 0.88 give 440 / 220 = 2.0.
                minCycleTime = (motion.CalculatedSamples * maxDelta / maxSpeed);

                // Check tolerance
                if (!IsWithinTolerance((double)this.apCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                    // LR receives the AP value after normalization, so the two controls end up
                    // with the same cycle time.
                    this.lrCycleTimeControl.Value = this.apCycleTimeControl.Value;
                }
            }
        }

        /// <summary>
        /// Copies the AP cycle time to IS, normalized with IsCycleTimeRange, and to LR, normalized
        /// with DynamicPizeoRotCycleTimeRange. Then checks the combined AP/LR amplitude against the
        /// 220 limit.
        /// </summary>
        private void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.isCycleTimeControl.Value != this.apCycleTimeControl.Value)
            {
                this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.apCycleTimeControl.Value);
            }

            if (this.lrCycleTimeControl.Value != this.apCycleTimeControl.Value)
            {
                this.lrCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.apCycleTimeControl.Value);
            }

            // Only the AP/LR amplitude check runs here. If the copy above changed the IS control,
            // the IS handler runs its own UpdateIsAmplitude.
            this.UpdateApLrAmplitude();

            // Enable Set button
            this.EnableSetButton();

            this.MainForm.ApCycleTime = this.apCycleTimeControl.Value;
        }

        /// <summary>
        /// Mirror of the AP cycle-time handler, with LR as the source value.
        /// </summary>
        private void lrCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            if (this.isCycleTimeControl.Value != this.lrCycleTimeControl.Value)
            {
                this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.lrCycleTimeControl.Value);
            }

            if (this.apCycleTimeControl.Value != this.lrCycleTimeControl.Value)
            {
                this.apCycleTimeControl.Value = DynamicPizeoRotCycleTimeRange.Normalize(this.lrCycleTimeControl.Value);
            }

            this.UpdateApLrAmplitude();

            // Enable Set button
            this.EnableSetButton();

            this.MainForm.LrCycleTime = this.lrCycleTimeControl.Value;
        }

        /// <summary>
        /// When the combined rotational motion is too steep, scales the larger of AP and LR by
        /// interval × 220 / maxDelta. The other amplitude is then recomputed from beta, so the
        /// ratio between them follows the start position.
        /// </summary>
        private void UpdateApLrAmplitude()
        {
            MotionBase
                motion,
                motionAP,
                motionLR;

            const double
                maxSpeed = 220.0;

            double
                maxDelta = 0.0,
                interval = 0.0;

            double maxAmplitude;

            motionAP = MotionFactory.Create(this.MainForm.ApWaveform);
            motionAP.Amplitude = (double)this.apAmplitudeControl.Value;
            motionAP.CycleTime = (double)this.apCycleTimeControl.Value;

            if ((this.MainForm.ApWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.ApWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.ApWaveformName)))
            {
                ((MotionCustom)motionAP).Load(this.MainForm.Data[this.MainForm.ApWaveformName]);
            }

            motionLR = MotionFactory.Create(this.MainForm.LrWaveform);
            motionLR.Amplitude = (double)this.lrAmplitudeControl.Value;
            motionLR.CycleTime = (double)this.lrCycleTimeControl.Value;

            if ((this.MainForm.LrWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.LrWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.LrWaveformName)))
            {
                ((MotionCustom)motionLR).Load(this.MainForm.Data[this.MainForm.LrWaveformName]);
            }

            motion = MotionFactory.CreateRotational(motionAP,
                                                    motionLR,
                                                    (double)this.MainForm.RotStartPosition,
                                                    (double)this.MainForm.RotTargetDistance);
            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > maxSpeed)
            {
                // beta is used in degrees: the helpers convert it to radians with PI / 180.
                double
                    beta = (double)this.MainForm.RotStartPosition;

                // When the amplitudes are equal, AP is the one scaled.
                if (this.apAmplitudeControl.Value >= this.lrAmplitudeControl.Value)
                {
                    maxAmplitude = ((double)this.apAmplitudeControl.Value * (interval * maxSpeed / maxDelta));

                    // Check tolerance
                    if (!IsWithinTolerance((double)this.apAmplitudeControl.Value, maxAmplitude, 0.5))
                    {
                        // Rounded to 2 decimals and normalized for Rod4DCT; LR is then recomputed
                        // from the new AP value.
                        this.apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(maxAmplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateLrAmplitude(beta);
                    }
                }
                else
                {
                    maxAmplitude = ((double)this.lrAmplitudeControl.Value * (interval * maxSpeed / maxDelta));
                    // Check tolerance
                    if (!IsWithinTolerance((double)this.lrAmplitudeControl.Value, maxAmplitude, 0.5))
                    {
                        // Same as the AP branch, but LR is scaled and AP is recomputed from it.
                        this.lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(maxAmplitude, 2), this.MainForm.Rod4DCT);
                        this.UpdateApAmplitude(beta);
                    }
                }
            }
        }

        /// <summary>
        /// Sets AP from LR: LR × tan(|beta|) when |beta| is below 90, and LR / tan(|beta| − 90)
        /// when it is above 90. Example: beta 30 and LR 2.00 give 2 × 0.577 = 1.15, while beta 120
        /// gives 2 / 0.577 = 3.46.
        /// </summary>
        private void UpdateApAmplitude(double beta)
        {
            double
                newApAmplitude;

            // Exact 0 and ±90 are handled first and give 0. At ±90 the last branch would otherwise
            // divide by tan(0).
            if ((beta == 0.0) || (Math.Abs(beta) == 90.0))
            {
                newApAmplitude = 0.0;
            }
            else if (Math.Abs(beta) < 90.0)
            {
                newApAmplitude = Math.Round((double)this.lrAmplitudeControl.Value * Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            }
            else
            {
                newApAmplitude = Math.Round((double)this.lrAmplitudeControl.Value / Math.Tan((Math.Abs(beta) - 90.0) * Math.PI / 180.0), 2);
            }

            // Normalized against the AP range for Rod4DCT before it reaches the control.
            this.apAmplitudeControl.Value = DynamicPizeoApAmplitudeRange.Normalize((decimal)Math.Round(newApAmplitude, 2), this.MainForm.Rod4DCT);
        }

        /// <summary>
        /// Inverse of UpdateApAmplitude: AP / tan(|beta|) below 90 and AP × tan(|beta| − 90) above.
        /// Example: beta 30 and AP 1.15 give 1.15 / 0.577 ≈ 1.99.
        /// </summary>
        private void UpdateLrAmplitude(double beta)
        {
            double
                newLrAmplitude;

            // Here the beta 0 case matters, because the branch for |beta| below 90 would divide by
            // tan(0).
            if ((beta == 0.0) || (Math.Abs(beta) == 90.0))
            {
                newLrAmplitude = 0.0;
            }
            else if (Math.Abs(beta) < 90.0)
            {
                newLrAmplitude = Math.Round((double)this.apAmplitudeControl.Value / Math.Tan(Math.Abs(beta) * Math.PI / 180.0), 2);
            }
            else
            {
                newLrAmplitude = Math.Round((double)this.apAmplitudeControl.Value * Math.Tan((Math.Abs(beta) - 90.0) * Math.PI / 180.0), 2);
            }

            this.lrAmplitudeControl.Value = DynamicPizeoLrAmplitudeRange.Normalize((decimal)Math.Round(newLrAmplitude, 2), this.MainForm.Rod4DCT);
        }
        #endregion

        #region Gating Actuator

        /// <summary>
        /// GA has no _updating guard. If UpdateGaCycleTime changes the cycle time, the cycle-time
        /// handler may lower the amplitude, which runs this handler again. The chain ends when a
        /// recomputed value is within tolerance or the slope is at most 32.
        /// </summary>
        private void gaAmplitudeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGaCycleTime();
            // Enable Set button
            this.EnableSetButton();

            this.MainForm.GaAmplitude = this.gaAmplitudeControl.Value;
        }

        private void UpdateGaCycleTime()
        {
            MotionBase
                motion;

            const double
                maxSpeed = 32.0;

            double
                maxDelta = 0.0,
                interval = 0.0;

            double
                minCycleTime;

            motion = MotionFactory.Create(this.MainForm.GaWaveform);
            motion.Amplitude = (double)this.gaAmplitudeControl.Value;
            motion.CycleTime = (double)this.gaCycleTimeControl.Value;

            if ((this.MainForm.GaWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.GaWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.GaWaveformName)))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.GaWaveformName]);
            }

            // The surrogate is a single axis and uses the same limit of 32 as IS. Its cycle time
            // is raised to samples * maxDelta / 32 when the peak slope is too high.
            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > maxSpeed)
            {
                minCycleTime = (motion.CalculatedSamples * maxDelta / maxSpeed);

                // Check tolerance
                if (!IsWithinTolerance((double)this.gaCycleTimeControl.Value, minCycleTime, 0.05))
                {
                    this.gaCycleTimeControl.Value = GaCycleTimeRange.Normalize((decimal)Math.Round(minCycleTime, 3));
                }
            }
        }

        /// <summary>
        /// Checks the amplitude against the new cycle time, then passes the new cycle time to the
        /// phase shift control before both values are stored.
        /// </summary>
        private void gaCycleTimeControl_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGaAmplitude();

            this.UpdateGaPhaseShift();

            // Enable Set button
            this.EnableSetButton();

            this.MainForm.GaCycleTime = this.gaCycleTimeControl.Value;
            // The phase shift is stored here as well, after its control has received the new cycle
            // time.
            this.MainForm.GaPhaseShift = this.gaPhaseShiftControl.Value;
        }

        /// <summary>
        /// When the limit of 32 is exceeded, lowers the GA amplitude by interval × 32 / maxDelta
        /// and keeps the cycle time.
        /// </summary>
        private void UpdateGaAmplitude()
        {
            MotionBase
                motion;

            const double
                maxSpeed = 32.0;

            double
                maxDelta = 0.0,
                interval = 0.0;

            motion = MotionFactory.Create(this.MainForm.GaWaveform);
            motion.Amplitude = (double)this.gaAmplitudeControl.Value;
            motion.CycleTime = (double)this.gaCycleTimeControl.Value;

            if ((this.MainForm.GaWaveform == MotionType.Custom) &&
                (!String.IsNullOrEmpty(this.MainForm.GaWaveformName)) &&
                (this.MainForm.Data.ContainsKey(this.MainForm.GaWaveformName)))
            {
                ((MotionCustom)motion).Load(this.MainForm.Data[this.MainForm.GaWaveformName]);
            }

            if ((motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval)) > maxSpeed)
            {
                double
                    maxGaAmplitude = (double)this.gaAmplitudeControl.Value * (interval * maxSpeed / maxDelta);

                // Check tolerance
                if (!IsWithinTolerance((double)this.gaAmplitudeControl.Value, maxGaAmplitude, 0.5))
                {
                    // GaAmplitudeRange.Normalize takes no angle, unlike the IS, AP and LR ranges.
                    this.gaAmplitudeControl.Value = GaAmplitudeRange.Normalize((decimal)Math.Round(maxGaAmplitude, 2));
                }
            }
        }

        /// <summary>
        /// Changes only the control's CycleTime; the callers write its Value to MainForm.
        /// </summary>
        private void UpdateGaPhaseShift()
        {
            this.gaPhaseShiftControl.CycleTime = this.gaCycleTimeControl.Value;
        }

        private void gaPhaseShiftControl_ValueChanged(object sender, EventArgs e)
        {
            // Enable Set button
            this.EnableSetButton();

            // Only a phase shift change stores GaPhaseShift without any slope check.
            this.MainForm.GaPhaseShift = this.gaPhaseShiftControl.Value;
        }
        #endregion

        /// <summary>
        /// Calls MainForm.UpdateDynamicPhantom. This form never applies values itself; it relies on
        /// the values its handlers have already stored on MainForm.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            this.MainForm.UpdateDynamicPhantom();
        }

        #region Parameters Form events

        private void ParametersForm_LocationChanged(object sender, EventArgs e)
        {
            // Sends every move to MainForm along with the form's new Location.
            this.MainForm.UpdateParametersFormLocation(this.Location);
        }

        private void ParametersForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets MainForm uncheck its menu item for this form whenever the form closes.
            this.MainForm.UncheckMotionParametersMenuItem();
        }
        #endregion
        #endregion

        #region Protected and internal methods
        public override void DisableSetButton()
        {
            this.setButton.Enabled = false;
        }

        public override void EnableSetButton()
        {
            this.setButton.Enabled = true;
        }

        /// <summary>
        /// In WinForms, disabling the form also disables every child control, so no value can be
        /// edited.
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
        /// Reloads every control from MainForm, then writes the final control values back.
        /// </summary>
        public override void UpdateParameters(bool dontRecalc)
        {
            // Read before any control is set, because setting a control runs handlers that can
            // overwrite these MainForm properties partway through.
            decimal
                isAmplitude = this.MainForm.IsAmplitude,
                gaAmplitude = this.MainForm.GaAmplitude;

            // Setting the IS cycle time first also copies it to AP and LR through the handler, and
            // may lower the IS amplitude. The snapshot in isAmplitude replaces that amplitude
            // below.
            this.isCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.MainForm.IsCycleTime);
            // The maximum is set before the value, so that the normalized IS value is not clamped
            // against an old maximum.
            this.isAmplitudeControl.Maximum = DynamicSunAmplitudeRange.GetMaximum(this.MainForm.PLLATAngle);
            this.isAmplitudeControl.Value = DynamicSunAmplitudeRange.Normalize(isAmplitude, this.MainForm.PLLATAngle);
            // AP and LR are derived from the IS control rather than read from MainForm. They are
            // kept in locals because setting the cycle-time controls below can run
            // UpdateApLrAmplitude and change the amplitude controls first.
            decimal
                apAmplitude = DynamicSunAmplitudeRange.APValueFromISValue(this.isAmplitudeControl.Value,
                                                                  this.MainForm.PLAPAngle,
                                                                  this.MainForm.PLLATAngle);
            decimal
                lrAmplitude = DynamicSunAmplitudeRange.LATValueFromISValue(this.isAmplitudeControl.Value,
                                                                   this.MainForm.PLAPAngle,
                                                                   this.MainForm.PLLATAngle);

            // The AP and LR cycle times are read from MainForm and normalized with
            // IsCycleTimeRange, the same range used for their limits in the constructor.
            this.apCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.MainForm.ApCycleTime);
            this.apAmplitudeControl.Maximum = DynamicSunApAmplitudeRange.GetMaximum(this.MainForm.PLAPAngle);
            this.apAmplitudeControl.Value = DynamicSunApAmplitudeRange.Normalize(apAmplitude, this.MainForm.PLAPAngle);

            this.lrCycleTimeControl.Value = IsCycleTimeRange.Normalize(this.MainForm.LrCycleTime);
            this.lrAmplitudeControl.Maximum = DynamicSunLrAmplitudeRange.GetMaximum(this.MainForm.PLLATAngle);
            this.lrAmplitudeControl.Value = DynamicSunLrAmplitudeRange.Normalize(lrAmplitude, this.MainForm.PLLATAngle);

            this.gaCycleTimeControl.Value = GaCycleTimeRange.Normalize(this.MainForm.GaCycleTime);

            // When dontRecalc is true, the GA amplitude read at the start is used. Otherwise
            // MainForm.GaAmplitude is read now, after setting the GA cycle time may already have
            // lowered it through UpdateGaAmplitude.
            this.gaAmplitudeControl.Value = GaAmplitudeRange.Normalize(dontRecalc ? gaAmplitude : this.MainForm.GaAmplitude);
            this.gaPhaseShiftControl.Value = this.MainForm.GaPhaseShift;

            // Written back last, so MainForm matches what the controls show after all the handlers
            // above have run.
            this.MainForm.ApCycleTime = this.apCycleTimeControl.Value;
            this.MainForm.ApAmplitude = this.apAmplitudeControl.Value;

            this.MainForm.LrCycleTime = this.lrCycleTimeControl.Value;
            this.MainForm.LrAmplitude = this.lrAmplitudeControl.Value;

            this.MainForm.GaAmplitude = this.gaAmplitudeControl.Value;
            this.MainForm.GaCycleTime = this.gaCycleTimeControl.Value;
            this.MainForm.GaPhaseShift = this.gaPhaseShiftControl.Value;

            this.MainForm.IsAmplitude = this.isAmplitudeControl.Value;
            this.MainForm.IsCycleTime = this.isCycleTimeControl.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.setButton = new System.Windows.Forms.Button();
            this.lrTabPage = new System.Windows.Forms.TabPage();
            this.lrCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.lrAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.apTabPage = new System.Windows.Forms.TabPage();
            this.apCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.apAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.isTabPage = new System.Windows.Forms.TabPage();
            this.isCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.isAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.parametersTabControl = new System.Windows.Forms.TabControl();
            this.gaTabPage = new System.Windows.Forms.TabPage();
            this.gaPhaseShiftControl = new MotionControl.Classes.Controls.PhaseShiftControl();
            this.gaCycleTimeControl = new MotionControl.Classes.Controls.CycleTimeControl();
            this.gaAmplitudeControl = new MotionControl.Classes.Controls.AmplitudeControl();
            this.lrTabPage.SuspendLayout();
            this.apTabPage.SuspendLayout();
            this.isTabPage.SuspendLayout();
            this.parametersTabControl.SuspendLayout();
            this.gaTabPage.SuspendLayout();
            this.SuspendLayout();
            this.setButton.Location = new System.Drawing.Point(218, 276);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(150, 23);
            this.setButton.TabIndex = 1;
            this.setButton.Text = "Set Phantom Position";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            this.lrTabPage.Controls.Add(this.lrCycleTimeControl);
            this.lrTabPage.Controls.Add(this.lrAmplitudeControl);
            this.lrTabPage.Location = new System.Drawing.Point(4, 22);
            this.lrTabPage.Name = "lrTabPage";
            this.lrTabPage.Size = new System.Drawing.Size(358, 238);
            this.lrTabPage.TabIndex = 3;
            this.lrTabPage.Text = "Lateral";
            this.lrTabPage.UseVisualStyleBackColor = true;
            this.lrCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.lrCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.lrCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.lrCycleTimeControl.Name = "lrCycleTimeControl";
            this.lrCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.lrCycleTimeControl.TabIndex = 81;
            this.lrCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.lrAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.lrAmplitudeControl.LabelText = "Amplitude:";
            this.lrAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.lrAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.lrAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.lrAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.lrAmplitudeControl.Name = "lrAmplitudeControl";
            this.lrAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.lrAmplitudeControl.TabIndex = 80;
            this.lrAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.apCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.apCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.apCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.apCycleTimeControl.Name = "apCycleTimeControl";
            this.apCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.apCycleTimeControl.TabIndex = 75;
            this.apCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.apAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.apAmplitudeControl.LabelText = "Amplitude:";
            this.apAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.apAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.apAmplitudeControl.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.apAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.apAmplitudeControl.Name = "apAmplitudeControl";
            this.apAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.apAmplitudeControl.TabIndex = 74;
            this.apAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.isCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.isCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.isCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.isCycleTimeControl.Name = "isCycleTimeControl";
            this.isCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.isCycleTimeControl.TabIndex = 47;
            this.isCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.isAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.isAmplitudeControl.LabelText = "Amplitude:";
            this.isAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.isAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.isAmplitudeControl.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.isAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.isAmplitudeControl.Name = "isAmplitudeControl";
            this.isAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.isAmplitudeControl.TabIndex = 46;
            this.isAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.parametersTabControl.Controls.Add(this.isTabPage);
            this.parametersTabControl.Controls.Add(this.apTabPage);
            this.parametersTabControl.Controls.Add(this.lrTabPage);
            this.parametersTabControl.Controls.Add(this.gaTabPage);
            this.parametersTabControl.Location = new System.Drawing.Point(6, 6);
            this.parametersTabControl.Name = "parametersTabControl";
            this.parametersTabControl.SelectedIndex = 0;
            this.parametersTabControl.Size = new System.Drawing.Size(366, 264);
            this.parametersTabControl.TabIndex = 0;
            this.gaTabPage.Controls.Add(this.gaPhaseShiftControl);
            this.gaTabPage.Controls.Add(this.gaCycleTimeControl);
            this.gaTabPage.Controls.Add(this.gaAmplitudeControl);
            this.gaTabPage.Location = new System.Drawing.Point(4, 22);
            this.gaTabPage.Name = "gaTabPage";
            this.gaTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.gaTabPage.Size = new System.Drawing.Size(358, 238);
            this.gaTabPage.TabIndex = 4;
            this.gaTabPage.Text = "Surrogate";
            this.gaTabPage.UseVisualStyleBackColor = true;
            this.gaPhaseShiftControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaPhaseShiftControl.CycleTime = new decimal(new int[] { 4, 0, 0, 0 });
            this.gaPhaseShiftControl.Location = new System.Drawing.Point(6, 110);
            this.gaPhaseShiftControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaPhaseShiftControl.Name = "gaPhaseShiftControl";
            this.gaPhaseShiftControl.Size = new System.Drawing.Size(310, 107);
            this.gaPhaseShiftControl.TabIndex = 86;
            this.gaPhaseShiftControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.gaCycleTimeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaCycleTimeControl.Location = new System.Drawing.Point(6, 83);
            this.gaCycleTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaCycleTimeControl.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.gaCycleTimeControl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.gaCycleTimeControl.Name = "gaCycleTimeControl";
            this.gaCycleTimeControl.Size = new System.Drawing.Size(306, 20);
            this.gaCycleTimeControl.TabIndex = 85;
            this.gaCycleTimeControl.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.gaAmplitudeControl.BackColor = System.Drawing.SystemColors.Window;
            this.gaAmplitudeControl.LabelText = "Amplitude:";
            this.gaAmplitudeControl.Location = new System.Drawing.Point(6, 9);
            this.gaAmplitudeControl.Margin = new System.Windows.Forms.Padding(0);
            this.gaAmplitudeControl.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.gaAmplitudeControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.gaAmplitudeControl.Name = "gaAmplitudeControl";
            this.gaAmplitudeControl.Size = new System.Drawing.Size(305, 63);
            this.gaAmplitudeControl.TabIndex = 84;
            this.gaAmplitudeControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 311);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.parametersTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SunParametersForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Motion Parameters";
            this.lrTabPage.ResumeLayout(false);
            this.apTabPage.ResumeLayout(false);
            this.isTabPage.ResumeLayout(false);
            this.parametersTabControl.ResumeLayout(false);
            this.gaTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Private fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enabled by any value handler and by EnableSetButton; only DisableSetButton disables it.
        /// </summary>
        private System.Windows.Forms.Button setButton;
        /// <summary>
        /// True while an outermost amplitude handler is deriving the other axes. Amplitude handlers
        /// entered during that time only store their own value, and only the call that set the flag
        /// clears it.
        /// </summary>
        private bool _updating = false;
        #endregion

        /// <summary>
        /// Each axis page holds a CycleTimeControl and an AmplitudeControl.
        /// </summary>
        private System.Windows.Forms.TabPage lrTabPage;

        private MotionControl.Classes.Controls.CycleTimeControl lrCycleTimeControl;
        private MotionControl.Classes.Controls.AmplitudeControl lrAmplitudeControl;

        private System.Windows.Forms.TabPage apTabPage;

        private MotionControl.Classes.Controls.CycleTimeControl apCycleTimeControl;
        private MotionControl.Classes.Controls.AmplitudeControl apAmplitudeControl;

        private System.Windows.Forms.TabPage isTabPage;

        private MotionControl.Classes.Controls.CycleTimeControl isCycleTimeControl;
        private MotionControl.Classes.Controls.AmplitudeControl isAmplitudeControl;
        /// <summary>
        /// Holds the IS, AP, LR and GA (Surrogate) pages, in that order.
        /// </summary>
        private System.Windows.Forms.TabControl parametersTabControl;
        private System.Windows.Forms.TabPage gaTabPage;
        /// <summary>
        /// Its CycleTime follows gaCycleTimeControl, and its Value is stored on MainForm as
        /// GaPhaseShift.
        /// </summary>
        private MotionControl.Classes.Controls.PhaseShiftControl gaPhaseShiftControl;
        private MotionControl.Classes.Controls.CycleTimeControl gaCycleTimeControl;
        private MotionControl.Classes.Controls.AmplitudeControl gaAmplitudeControl;
    }
}
