/*
 * Edits the rotational motion of a dynamic pelvis phantom as two linked axes, IS and AP, each with
 * its own tab of waveform, amplitude, cycle time, phase shift and start-position controls. Each
 * change handler copies the shared setting to the other tab and hands the full parameter set of
 * both axes to both start-position controls. It then writes the result into MainForm's properties
 * and enables the Set button, which calls MainForm.UpdateDynamicPhantom. Amplitudes are tied
 * through the tangent of the start angle while locked, and otherwise through the range classes'
 * Normalize. When the combined motion's peak slope exceeds 32, cycle time or amplitude is scaled
 * down. UpdateParameters reloads every control from MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
	public partial class DynamicPelvisAdvancedParametersForm : ParametersFormBase
	{
		/// <summary>
		/// Chains to the main constructor with the Pelvis model, so both constructors run the same
		/// setup.
		/// </summary>
		public DynamicPelvisAdvancedParametersForm() : this(DynamicPhantomModel.Pelvis) { }

		/// <summary>
		/// Each control gets its Minimum and Maximum before its ValueChanged handler is attached,
		/// so those range assignments run with no handler of this form wired up.
		/// </summary>
		public DynamicPelvisAdvancedParametersForm(DynamicPhantomModel dynamicPhantomModel)
		{
			InitializeComponent();

			// Only the five built-in motion types are listed here. Custom names from MainForm.Data
			// are added later by UpdateParameters.
			List<MotionTypeItem> motionTypeItems = new List<MotionTypeItem>();
			motionTypeItems.Add(new MotionTypeItem("Continuous Drift", MotionType.ContinuousDrift));
			motionTypeItems.Add(new MotionTypeItem("Transient Excursion", MotionType.TransientExcursion));
			motionTypeItems.Add(new MotionTypeItem("Persistent Excursion", MotionType.PersistentExcursion));
			motionTypeItems.Add(new MotionTypeItem("High-Frequency Excursion", MotionType.HighFrequencyExcursion));
			motionTypeItems.Add(new MotionTypeItem("Irregular Movement", MotionType.IrregularMovement));

			// This list instance is also passed to the AP waveform control below.
			isWaveformControl.SetDataSource(motionTypeItems);
			isWaveformControl.SelectedValueChanged += new EventHandler(isWaveformControl_SelectedValueChanged);

			isAmplitudeControl.Minimum = DynamicPelvisIsAmplitudeRange.Minimum;
			isAmplitudeControl.Maximum = DynamicPelvisIsAmplitudeRange.Maximum;
			isAmplitudeControl.ValueChanged += new EventHandler(isAmplitudeControl_ValueChanged);

			isCycleTimeControl.Minimum = DynamicPelvisRotCycleTimeRange.Minimum;
			isCycleTimeControl.Maximum = DynamicPelvisRotCycleTimeRange.Maximum;
			isCycleTimeControl.ValueChanged += new EventHandler(isCycleTimeControl_ValueChanged);

			// Seeds the phase shift control with the cycle time control's current value; from then
			// on UpdateIsPhaseShift passes each new cycle time along.
			isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
			isPhaseShiftControl.ValueChanged += new EventHandler(isPhaseShiftControl_ValueChanged);

			// Both start-position controls share one range, and their values and lock states are
			// mirrored by the handlers below.
			isDynamicPelvisRotStartPositionControl.Minimum = DynamicPelvisRotStartPositionRange.Minimum;
			isDynamicPelvisRotStartPositionControl.Maximum = DynamicPelvisRotStartPositionRange.Maximum;
			isDynamicPelvisRotStartPositionControl.ValueChanged += new EventHandler(isRotStartPositionControl_ValueChanged);
			isDynamicPelvisRotStartPositionControl.LockedChanged += new EventHandler(isRotStartPositionControl_LockedChanged);

			apWaveformControl.SetDataSource(motionTypeItems);
			apWaveformControl.SelectedValueChanged += new EventHandler(apWaveformControl_SelectedValueChanged);

			apAmplitudeControl.Minimum = DynamicPelvisApAmplitudeRange.Minimum;
			apAmplitudeControl.Maximum = DynamicPelvisApAmplitudeRange.Maximum;
			apAmplitudeControl.ValueChanged += new EventHandler(apAmplitudeControl_ValueChanged);

			apCycleTimeControl.Minimum = DynamicPelvisRotCycleTimeRange.Minimum;
			apCycleTimeControl.Maximum = DynamicPelvisRotCycleTimeRange.Maximum;
			apCycleTimeControl.ValueChanged += new EventHandler(apCycleTimeControl_ValueChanged);

			apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
			apPhaseShiftControl.ValueChanged += new EventHandler(apPhaseShiftControl_ValueChanged);

			apDynamicPelvisRotStartPositionControl.Minimum = DynamicPelvisRotStartPositionRange.Minimum;
			apDynamicPelvisRotStartPositionControl.Maximum = DynamicPelvisRotStartPositionRange.Maximum;
			apDynamicPelvisRotStartPositionControl.ValueChanged += new EventHandler(apRotStartPositionControl_ValueChanged);
			apDynamicPelvisRotStartPositionControl.LockedChanged += new EventHandler(apRotStartPositionControl_LockedChanged);

			// Moving or closing the form is reported to MainForm so it can track the position and
			// the menu check state.
			this.LocationChanged += new EventHandler(AdvancedParametersForm_LocationChanged);
			this.FormClosed += new FormClosedEventHandler(AdvancedParametersForm_FormClosed);

			// The button starts disabled; every edit handler enables it, so it is only usable
			// after a change.
			this.DisableSetButton();
		}

		/// <summary>
		/// Copies the choice to the AP tab, and the AP handler copies it the other way, so both
		/// axes keep one waveform type.
		/// </summary>
		private void isWaveformControl_SelectedValueChanged(object sender, EventArgs e)
		{
			apWaveformControl.SelectedValue = isWaveformControl.SelectedValue;
			// Both start-position controls receive every parameter of both axes plus the target
			// distance, size and custom data, and the copy above has already run, so they see the
			// mirrored selection.
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			// Only the IS waveform is recorded here; the AP handler records its own value.
			MainForm.IsWaveform = isWaveformControl.SelectedValue;
			MainForm.IsWaveformName = isWaveformControl.SelectedName;

			// A new waveform can change the peak slope, so the cycle time is checked again.
			UpdateIsApCycleTime();

			this.EnableSetButton();
		}

		private void apWaveformControl_SelectedValueChanged(object sender, EventArgs e)
		{
			isWaveformControl.SelectedValue = apWaveformControl.SelectedValue;
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			MainForm.ApWaveform = apWaveformControl.SelectedValue;
			MainForm.ApWaveformName = apWaveformControl.SelectedName;

			UpdateIsApCycleTime();

			this.EnableSetButton();
		}

		/// <summary>
		/// When the start position is locked, AP follows from IS through the tangent of the locked
		/// angle. Otherwise AP is renormalized against the new IS value.
		/// </summary>
		private void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
		{
			if (isDynamicPelvisRotStartPositionControl.IsLocked)
			{
				// Example: at a locked angle of 30 degrees and an IS amplitude of 10, AP becomes
				// round(10 × tan 30°, 2) = 5.77.
				UpdateApAmplitude((double)isDynamicPelvisRotStartPositionControl.Value);
			}
			else
			{
				// The AP handler is detached while AP is written, so it does not adjust IS in
				// return. Removing a new delegate works because delegates with the same target and
				// method compare equal.
				apAmplitudeControl.ValueChanged -= new EventHandler(apAmplitudeControl_ValueChanged);
				apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(isAmplitudeControl.Value, apAmplitudeControl.Value, MainForm.RotTargetDistance);
				apAmplitudeControl.ValueChanged += new EventHandler(apAmplitudeControl_ValueChanged);
				// AP is stored in MainForm here because the detached AP handler did not run to
				// store it.
				MainForm.ApAmplitude = apAmplitudeControl.Value;

				isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
				apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			}

			// A changed amplitude can raise the peak slope, so the cycle time is checked after the
			// amplitudes settle.
			UpdateIsApCycleTime();

			this.EnableSetButton();

			// IS is stored last, after any changes made by the steps above.
			MainForm.IsAmplitude = isAmplitudeControl.Value;
		}

		/// <summary>
		/// Mirror of the IS amplitude handler. When locked, IS follows from AP; otherwise IS is
		/// renormalized and its handler is detached while the value is written.
		/// </summary>
		private void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
		{
			if (apDynamicPelvisRotStartPositionControl.IsLocked)
			{
				UpdateIsAmplitude((double)apDynamicPelvisRotStartPositionControl.Value);
			}
			else
			{
				isAmplitudeControl.ValueChanged -= new EventHandler(isAmplitudeControl_ValueChanged);
				isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize(isAmplitudeControl.Value, apAmplitudeControl.Value, MainForm.RotTargetDistance);
				isAmplitudeControl.ValueChanged += new EventHandler(isAmplitudeControl_ValueChanged);
				MainForm.IsAmplitude = isAmplitudeControl.Value;

				isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
				apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			}

			UpdateIsApCycleTime();

			this.EnableSetButton();

			MainForm.ApAmplitude = apAmplitudeControl.Value;
		}

		/// <summary>
		/// Builds one motion per axis from the current control values and combines them with the
		/// start position and target distance. It then samples one cycle of the combined motion and
		/// lengthens or shortens the shared cycle time when the peak slope is above 32.
		/// </summary>
		private void UpdateIsApCycleTime()
		{
			MotionBase isMotion = MotionFactory.Create(isWaveformControl.SelectedValue);
			isMotion.Amplitude = (double)isAmplitudeControl.Value;
			isMotion.CycleTime = (double)isCycleTimeControl.Value;
			isMotion.PhaseShift = (double)isPhaseShiftControl.Value;
			// A custom motion is loaded only when the name is non-empty and present in
			// MainForm.Data; otherwise it stays unloaded. Short-circuiting keeps ContainsKey from
			// being called with a null or empty name.
			if (isWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(isWaveformControl.SelectedName) && MainForm.Data.ContainsKey(isWaveformControl.SelectedName))
				((MotionCustom)isMotion).Load(MainForm.Data[isWaveformControl.SelectedName]);

			MotionBase apMotion = MotionFactory.Create(apWaveformControl.SelectedValue);
			apMotion.Amplitude = (double)apAmplitudeControl.Value;
			apMotion.CycleTime = (double)apCycleTimeControl.Value;
			apMotion.PhaseShift = (double)apPhaseShiftControl.Value;
			if (apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(apWaveformControl.SelectedName) && MainForm.Data.ContainsKey(apWaveformControl.SelectedName))
				((MotionCustom)apMotion).Load(MainForm.Data[apWaveformControl.SelectedName]);

			// The start position and target distance come from MainForm, not from this form's
			// controls.
			MotionBase motion = MotionFactory.CreateDynamicPelvisRotational(isMotion, apMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

			double maxDelta = 0.0d;

			double interval = 0.0d;
			// GetMaxSlope scans from zero to one full cycle and returns the peak slope. It also
			// passes back maxDelta and interval, which the scaling below uses.
			if (motion.GetMaxSlope(0.0d, motion.CycleTime, out maxDelta, out interval) > 32.0d)
			{
				// Worked example: 1000 calculated samples and a maxDelta of 0.064 give 1000 *
				// 0.064 / 32 = 2.0 as the new cycle time. The result is rounded to three places
				// and clamped to the cycle time range.
				double newCycleTime = motion.CalculatedSamples * maxDelta / 32.0d;
				// A computed cycle time within 0.05 of the current one leaves the controls
				// untouched.
				if (!IsWithinTolerance((double)isCycleTimeControl.Value, newCycleTime, 0.05d))
				{
					// Both axes get the same rounded, range-clamped cycle time. The cycle-time
					// handlers compare the two values before copying, which keeps them from
					// writing each other in a loop.
					isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize((decimal)Math.Round(newCycleTime, 3));
					apCycleTimeControl.Value = isCycleTimeControl.Value;
				}
			}
		}

		/// <summary>
		/// Inverse of UpdateApAmplitude: IS = AP / tan(beta), with beta in degrees and the result
		/// rounded to two places. Example: beta 60 and AP 3 give 3 / 1.732 = 1.73.
		/// </summary>
		private void UpdateIsAmplitude(double beta)
		{
			// Multiplying by pi/180 converts the angle to the radians Math.Tan expects.
			double isAmplitude = Math.Round((double)apAmplitudeControl.Value / Math.Tan(beta * (Math.PI / 180)), 2);
			isAmplitudeControl.Value = (decimal)isAmplitude;
		}

		/// <summary>
		/// AP = IS × tan(beta), rounded to two places. Example: beta 45 gives tan 1, so AP equals
		/// IS.
		/// </summary>
		private void UpdateApAmplitude(double beta)
		{
			double apAmplitude = Math.Round((double)isAmplitudeControl.Value * Math.Tan(beta * (Math.PI / 180)), 2);
			apAmplitudeControl.Value = (decimal)apAmplitude;
		}

		/// <summary>
		/// Copies the cycle time to AP only when the two differ, and refreshes both start-position
		/// controls. It then checks the amplitude against the slope limit and gives the phase shift
		/// control the new cycle time.
		/// </summary>
		private void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
		{
			if (apCycleTimeControl.Value != isCycleTimeControl.Value)
			{
				apCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(isCycleTimeControl.Value);
			}
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			// After a cycle time change, UpdateIsApAmplitude shrinks the larger amplitude instead
			// of changing the cycle time again.
			UpdateIsApAmplitude();
			UpdateIsPhaseShift();

			this.EnableSetButton();

			// The Lr and Ga cycle times in MainForm are set to the same value as IS.
			MainForm.IsCycleTime = isCycleTimeControl.Value;
			MainForm.LrCycleTime = isCycleTimeControl.Value;
			MainForm.GaCycleTime = isCycleTimeControl.Value;
		}

		/// <summary>
		/// Mirror of the IS cycle time handler, with the AP phase shift control updated instead.
		/// </summary>
		private void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
		{
			if (isCycleTimeControl.Value != apCycleTimeControl.Value)
			{
				isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(apCycleTimeControl.Value);
			}
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			UpdateIsApAmplitude();
			UpdateApPhaseShift();

			this.EnableSetButton();

			MainForm.ApCycleTime = apCycleTimeControl.Value;
			MainForm.LrCycleTime = apCycleTimeControl.Value;
			MainForm.GaCycleTime = apCycleTimeControl.Value;
		}

		/// <summary>
		/// Builds the same combined motion as UpdateIsApCycleTime. When the peak slope exceeds 32,
		/// it scales down the larger of the two amplitudes and derives the other from it through
		/// the tangent of the start angle.
		/// </summary>
		private void UpdateIsApAmplitude()
		{
			MotionBase isMotion = MotionFactory.Create(isWaveformControl.SelectedValue);
			isMotion.Amplitude = (double)isAmplitudeControl.Value;
			isMotion.CycleTime = (double)isCycleTimeControl.Value;
			isMotion.PhaseShift = (double)isPhaseShiftControl.Value;
			if (isWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(isWaveformControl.SelectedName) && MainForm.Data.ContainsKey(isWaveformControl.SelectedName))
				((MotionCustom)isMotion).Load(MainForm.Data[isWaveformControl.SelectedName]);

			MotionBase apMotion = MotionFactory.Create(apWaveformControl.SelectedValue);
			apMotion.Amplitude = (double)apAmplitudeControl.Value;
			apMotion.CycleTime = (double)apCycleTimeControl.Value;
			apMotion.PhaseShift = (double)apPhaseShiftControl.Value;
			if (apWaveformControl.SelectedValue == MotionType.Custom && !string.IsNullOrEmpty(apWaveformControl.SelectedName) && MainForm.Data.ContainsKey(apWaveformControl.SelectedName))
				((MotionCustom)apMotion).Load(MainForm.Data[apWaveformControl.SelectedName]);

			MotionBase motion = MotionFactory.CreateDynamicPelvisRotational(isMotion, apMotion, (double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

			double maxDelta = 0.0d;

			double interval = 0.0d;
			if (motion.GetMaxSlope(0.0d, motion.CycleTime, out maxDelta, out interval) > 32.0d)
			{
				// The angle is read from MainForm.RotStartPosition, which the start-position
				// handlers update.
				double beta = (double)MainForm.RotStartPosition;

				// On a tie the IS amplitude is the one scaled.
				if (isAmplitudeControl.Value >= apAmplitudeControl.Value)
				{
					// The scale factor is interval * 32 / maxDelta. Worked example: interval 0.5
					// and maxDelta 40 give 0.4, so an amplitude of 10 becomes 4. A maxDelta of zero
					// cannot reach this branch, because the peak slope must be above 32 to get
					// here.
					double isAmplitude = (double)isAmplitudeControl.Value * (interval * 32.0d / maxDelta);
					// Changes within 0.5 of the current amplitude are ignored.
					if (!IsWithinTolerance((double)isAmplitudeControl.Value, isAmplitude, 0.5d))
					{
						isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize((decimal)isAmplitude, apAmplitudeControl.Value, MainForm.RotTargetDistance);
						// AP is then recomputed from the new IS value by tangent, whether or not
						// the start position is locked.
						UpdateApAmplitude(beta);
					}
				}
				else
				{
					double apAmplitude = (double)apAmplitudeControl.Value * (interval * 32.0d / maxDelta);
					if (!IsWithinTolerance((double)apAmplitudeControl.Value, apAmplitude, 0.5d))
					{
						// Here the scaled AP value goes through Normalize together with the
						// current IS value, and IS is then derived from it.
						apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(isAmplitudeControl.Value, (decimal)apAmplitude, MainForm.RotTargetDistance);
						UpdateIsAmplitude(beta);
					}
				}
			}
		}

		/// <summary>
		/// The phase shift control receives the cycle time set on the IS side.
		/// </summary>
		private void UpdateIsPhaseShift()
		{
			isPhaseShiftControl.CycleTime = isCycleTimeControl.Value;
		}

		private void UpdateApPhaseShift()
		{
			apPhaseShiftControl.CycleTime = apCycleTimeControl.Value;
		}

		/// <summary>
		/// Keeps both phase shifts equal; the AP handler copies in the other direction.
		/// </summary>
		private void isPhaseShiftControl_ValueChanged(object sender, EventArgs e)
		{
			apPhaseShiftControl.Value = isPhaseShiftControl.Value;
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			this.EnableSetButton();

			MainForm.IsPhaseShift = isPhaseShiftControl.Value;
		}

		private void apPhaseShiftControl_ValueChanged(object sender, EventArgs e)
		{
			isPhaseShiftControl.Value = apPhaseShiftControl.Value;
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			this.EnableSetButton();

			MainForm.ApPhaseShift = apPhaseShiftControl.Value;
		}

		/// <summary>
		/// When the values differ, the AP handler is detached, the AP control is given current
		/// parameters first, and only then is the value copied. The AP handler therefore neither
		/// echoes the value back nor runs its own amplitude checks.
		/// </summary>
		private void isRotStartPositionControl_ValueChanged(object sender, EventArgs e)
		{
			if (apDynamicPelvisRotStartPositionControl.Value != isDynamicPelvisRotStartPositionControl.Value)
			{
				apDynamicPelvisRotStartPositionControl.ValueChanged -= new EventHandler(apRotStartPositionControl_ValueChanged);
				apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
				apDynamicPelvisRotStartPositionControl.Value = isDynamicPelvisRotStartPositionControl.Value;
				apDynamicPelvisRotStartPositionControl.ValueChanged += new EventHandler(apRotStartPositionControl_ValueChanged);
			}
			// When locked and the control reports zero for both its IS and AP amplitudes, both
			// amplitude controls are zeroed and the locked maxima are recomputed.
			if (isDynamicPelvisRotStartPositionControl.IsLocked && isDynamicPelvisRotStartPositionControl.IsAmplitude == 0.0M && isDynamicPelvisRotStartPositionControl.ApAmplitude == 0.0M)
			{
				isAmplitudeControl.Value = 0.0M;
				apAmplitudeControl.Value = 0.0M;
				UpdateIsApAmplitudeRanges();
			}

			this.EnableSetButton();

			// Stored last, so MainForm holds the value both controls now show.
			MainForm.RotStartPosition = isDynamicPelvisRotStartPositionControl.Value;
		}

		/// <summary>
		/// Mirror of the IS start-position handler with the roles of the two controls swapped.
		/// </summary>
		private void apRotStartPositionControl_ValueChanged(object sender, EventArgs e)
		{
			if (isDynamicPelvisRotStartPositionControl.Value != apDynamicPelvisRotStartPositionControl.Value)
			{
				isDynamicPelvisRotStartPositionControl.ValueChanged -= new EventHandler(isRotStartPositionControl_ValueChanged);
				isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveformControl.SelectedValue, isWaveformControl.SelectedName, isAmplitudeControl.Value, isCycleTimeControl.Value, isPhaseShiftControl.Value, apWaveformControl.SelectedValue, apWaveformControl.SelectedName, apAmplitudeControl.Value, apCycleTimeControl.Value, apPhaseShiftControl.Value, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);
				isDynamicPelvisRotStartPositionControl.Value = apDynamicPelvisRotStartPositionControl.Value;
				isDynamicPelvisRotStartPositionControl.ValueChanged += new EventHandler(isRotStartPositionControl_ValueChanged);
			}
			if (apDynamicPelvisRotStartPositionControl.IsLocked && apDynamicPelvisRotStartPositionControl.IsAmplitude == 0.0M && apDynamicPelvisRotStartPositionControl.ApAmplitude == 0.0M)
			{
				isAmplitudeControl.Value = 0.0M;
				apAmplitudeControl.Value = 0.0M;
				UpdateIsApAmplitudeRanges();
			}

			this.EnableSetButton();

			MainForm.RotStartPosition = apDynamicPelvisRotStartPositionControl.Value;
		}

		/// <summary>
		/// Mirrors the lock to the AP control; the AP lock handler mirrors it back, so both
		/// controls keep one lock state. The amplitude maxima are then rebuilt for the new state.
		/// </summary>
		private void isRotStartPositionControl_LockedChanged(object sender, EventArgs e)
		{
			apDynamicPelvisRotStartPositionControl.Locked = isDynamicPelvisRotStartPositionControl.Locked;
			UpdateIsApAmplitudeRanges();
		}

		private void apRotStartPositionControl_LockedChanged(object sender, EventArgs e)
		{
			isDynamicPelvisRotStartPositionControl.Locked = apDynamicPelvisRotStartPositionControl.Locked;
			UpdateIsApAmplitudeRanges();
		}

		/// <summary>
		/// When locked, finds the largest amplitude pair that keeps AP = IS × tan(beta) and that
		/// the leading axis's Normalize leaves unchanged, and uses it as the two maxima. When
		/// unlocked, the full range maxima are restored.
		/// </summary>
		private void UpdateIsApAmplitudeRanges()
		{
			if (isDynamicPelvisRotStartPositionControl.IsLocked)
			{
				double beta = (double)isDynamicPelvisRotStartPositionControl.Value;
				double apAmplitude = 0.0d;
				double isAmplitude = 0.0d;

				// Up to 45 degrees tan(beta) is at most 1, so AP is no larger than IS and IS leads
				// the search. Above 45 degrees AP leads instead.
				if (beta <= 45.0d)
				{
					isAmplitude = (double)DynamicPelvisIsAmplitudeRange.Maximum;
					// Steps down by 0.01 from the range maximum. Example: beta 30 and IS 5.00 give
					// AP 2.89; if Normalize returns 2.89 the loop stops, otherwise IS drops to
					// 4.99 and AP is tried again.
					for (; isAmplitude > 0.0d; isAmplitude -= 0.01d)
					{
						apAmplitude = Math.Round(isAmplitude * Math.Tan(beta * (Math.PI / 180)), 2);
						if (apAmplitude == (double)DynamicPelvisApAmplitudeRange.Normalize((decimal)isAmplitude, (decimal)apAmplitude, MainForm.RotTargetDistance)) break;
					}
				}
				else
				{
					apAmplitude = (double)DynamicPelvisApAmplitudeRange.Maximum;
					for (; apAmplitude > 0.0d; apAmplitude -= 0.01d)
					{
						isAmplitude = Math.Round(apAmplitude / Math.Tan(beta * (Math.PI / 180)), 2);
						if (isAmplitude == (double)DynamicPelvisIsAmplitudeRange.Normalize((decimal)isAmplitude, (decimal)apAmplitude, MainForm.RotTargetDistance)) break;
					}
				}

				// Both maxima come from the same step of the search, so the pair keeps the tangent
				// ratio of the locked angle.
				apAmplitudeControl.Maximum = (decimal)apAmplitude;
				isAmplitudeControl.Maximum = (decimal)isAmplitude;
			}
			else
			{
				apAmplitudeControl.Maximum = DynamicPelvisApAmplitudeRange.Maximum;
				isAmplitudeControl.Maximum = DynamicPelvisIsAmplitudeRange.Maximum;
			}
		}

		/// <summary>
		/// Pushes the values already stored in MainForm to the phantom.
		/// </summary>
		private void setButton_Click(object sender, EventArgs e)
		{
			MainForm.UpdateDynamicPhantom();
		}

		/// <summary>
		/// Overrides from ParametersFormBase. The constructor calls DisableSetButton and each edit
		/// handler calls EnableSetButton; Disable and Enable switch the whole form.
		/// </summary>
		public override void DisableSetButton()
		{
			this.setButton.Enabled = false;
			return;
		}

		public override void EnableSetButton()
		{
			this.setButton.Enabled = true;
			return;
		}

		public override void Disable()
		{
			this.Enabled = false;
			return;
		}

		public override void Enable()
		{
			this.Enabled = true;
			return;
		}

		/// <summary>
		/// Every value is read from MainForm into locals before any control is touched. Assigning
		/// the controls can run the handlers attached in the constructor, and they write back into
		/// MainForm.
		/// </summary>
		public override void UpdateParameters(bool dontRecalc)
		{
			MotionType isWaveform = MainForm.IsWaveform;
			string isWaveformName = MainForm.IsWaveformName;
			decimal isAmplitude = MainForm.IsAmplitude;
			decimal isCycleTime = MainForm.IsCycleTime;
			decimal isPhaseShift = MainForm.IsPhaseShift;

			MotionType apWaveform = MainForm.ApWaveform;
			string apWaveformName = MainForm.ApWaveformName;
			decimal apAmplitude = MainForm.ApAmplitude;
			decimal apCycleTime = MainForm.ApCycleTime;
			decimal apPhaseShift = MainForm.ApPhaseShift;

			decimal rotStartPosition = MainForm.RotStartPosition;

			List<MotionTypeItem> motionTypeItems = new List<MotionTypeItem>();
			motionTypeItems.Add(new MotionTypeItem("Continuous Drift", MotionType.ContinuousDrift));
			motionTypeItems.Add(new MotionTypeItem("Transient Excursion", MotionType.TransientExcursion));
			motionTypeItems.Add(new MotionTypeItem("Persistent Excursion", MotionType.PersistentExcursion));
			motionTypeItems.Add(new MotionTypeItem("High-Frequency Excursion", MotionType.HighFrequencyExcursion));
			motionTypeItems.Add(new MotionTypeItem("Irregular Movement", MotionType.IrregularMovement));
			// Each key in MainForm.Data becomes a Custom entry under its own name, so a saved
			// custom waveform can be selected by name.
			foreach (string name in MainForm.Data.Keys)
				motionTypeItems.Add(new MotionTypeItem(name, MotionType.Custom));

			// The stored waveform name is passed along with the list, so the control can select
			// that entry.
			isWaveformControl.SetDataSource(motionTypeItems, isWaveformName);
			// The stored cycle time and amplitude pass through their range classes' Normalize
			// before assignment. The phase shift is assigned as stored.
			isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(isCycleTime);
			isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize(isAmplitude);
			isPhaseShiftControl.Value = isPhaseShift;
			// The start-position controls receive the snapshot taken above, not the control
			// values, which handlers may have adjusted during the assignments.
			isDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveform, isWaveformName, isAmplitude, isCycleTime, isPhaseShift, apWaveform, apWaveformName, apAmplitude, apCycleTime, apPhaseShift, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			apWaveformControl.SetDataSource(motionTypeItems, apWaveformName);
			apCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(apCycleTime);
			apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(apAmplitude);
			apPhaseShiftControl.Value = apPhaseShift;
			apDynamicPelvisRotStartPositionControl.SetRotationalParameters(isWaveform, isWaveformName, isAmplitude, isCycleTime, isPhaseShift, apWaveform, apWaveformName, apAmplitude, apCycleTime, apPhaseShift, MainForm.RotTargetDistance, MainForm.RotTargetSize, MainForm.Data);

			// The start position is set last, after both controls have their parameters, and both
			// get the same normalized value.
			isDynamicPelvisRotStartPositionControl.Value = DynamicPelvisRotStartPositionRange.Normalize(rotStartPosition);
			apDynamicPelvisRotStartPositionControl.Value = DynamicPelvisRotStartPositionRange.Normalize(rotStartPosition);
		}

		/// <summary>
		/// Reports each move to MainForm with the new location.
		/// </summary>
		private void AdvancedParametersForm_LocationChanged(object sender, EventArgs e)
		{
			MainForm.UpdateParametersFormLocation(this.Location);
			return;
		}

		/// <summary>
		/// Closing the form clears the matching menu check in MainForm.
		/// </summary>
		private void AdvancedParametersForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			MainForm.UncheckAdvancedMotionParametersMenuItem();
		}
	}
}
