/*
 * Lets the user edit the pelvis phantom's inferior/superior (IS) and anterior/posterior (AP)
 * amplitudes and cycle times; each value-change handler stores its result in MainForm and enables
 * the set button. An amplitude change renormalizes the other axis against the rotation target
 * distance, may lengthen the shared cycle time and recomputes the rotation start angle. A
 * cycle-time change copies the value to the other axis and may shrink the larger amplitude. Both
 * checks build a combined rotational motion from the current waveforms and compare its maximum
 * slope with 32. The set button pushes the stored values to the phantom through
 * MainForm.UpdateDynamicPhantom.
 */
using System;
using System.Windows.Forms;

using MotionControl.Classes.DynamicPhantom;
using MotionControl.Classes.Motion;
using MotionControl.Classes.Validation;

namespace MotionControl
{
	/// <summary>
	/// This class represents a dynamic parameter form
	/// for the dynamic pelvis phantom.
	/// </summary>
	public partial class DynamicPelvisParametersForm : ParametersFormBase
	{
		/// <summary>
		/// Creates a dynamic pelvis parameters form.
		/// </summary>
		public DynamicPelvisParametersForm() : this(DynamicPhantomModel.Pelvis)
		{
		}

		/// <summary>
		/// Creates a new DynamicPelvisParameters form.
		/// </summary>
		/// <param name="dynamicPhantomModel"></param>
		public DynamicPelvisParametersForm(DynamicPhantomModel dynamicPhantomModel)
		{
			// InitializeComponent must run first because it creates the controls; the designer's
			// minimum and maximum values are then replaced by the range classes' limits.
			InitializeComponent();

			isAmplitudeControl.Minimum = DynamicPelvisIsAmplitudeRange.Minimum;
			isAmplitudeControl.Maximum = DynamicPelvisIsAmplitudeRange.Maximum;
			isAmplitudeControl.ValueChanged += isAmplitudeControl_ValueChanged;

			isCycleTimeControl.Minimum = DynamicPelvisRotCycleTimeRange.Minimum;
			isCycleTimeControl.Maximum = DynamicPelvisRotCycleTimeRange.Maximum;
			isCycleTimeControl.ValueChanged += isCycleTimeControl_ValueChanged;

			apAmplitudeControl.Minimum = DynamicPelvisApAmplitudeRange.Minimum;
			apAmplitudeControl.Maximum = DynamicPelvisApAmplitudeRange.Maximum;
			apAmplitudeControl.ValueChanged += apAmplitudeControl_ValueChanged;

			// Both cycle-time controls use one range because the handlers keep the two axes on a
			// single cycle time.
			apCycleTimeControl.Minimum = DynamicPelvisRotCycleTimeRange.Minimum;
			apCycleTimeControl.Maximum = DynamicPelvisRotCycleTimeRange.Maximum;
			apCycleTimeControl.ValueChanged += apCycleTimeControl_ValueChanged;

			LocationChanged += ParametersForm_LocationChanged;
			FormClosed += ParametersForm_FormClosed;

			// The button starts disabled and each handled value change re-enables it.
			DisableSetButton();
		}

		#region Event Handlers
		void isAmplitudeControl_ValueChanged(object sender, EventArgs e)
		{
			// The AP handler is detached while AP is rewritten so that it cannot renormalize IS
			// back into this handler.
			apAmplitudeControl.ValueChanged -= apAmplitudeControl_ValueChanged;
			// The AP range's Normalize gets both amplitudes and the target distance, so the AP
			// limit here can depend on the new IS value.
			apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(isAmplitudeControl.Value, apAmplitudeControl.Value, MainForm.RotTargetDistance);
			apAmplitudeControl.ValueChanged += apAmplitudeControl_ValueChanged;
			MainForm.ApAmplitude = apAmplitudeControl.Value;

			// The cycle-time check runs before the start angle is recomputed, so it builds the
			// motion from the previous MainForm.RotStartPosition.
			UpdateIsApCycleTime();
			UpdateRotStartPosition();

			EnableSetButton();
			MainForm.IsAmplitude = isAmplitudeControl.Value;
		}

		void apAmplitudeControl_ValueChanged(object sender, EventArgs e)
		{
			// Mirror of the IS handler: IS is detached, renormalized against the new AP value and
			// reattached.
			isAmplitudeControl.ValueChanged -= isAmplitudeControl_ValueChanged;
			isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize(isAmplitudeControl.Value, apAmplitudeControl.Value, MainForm.RotTargetDistance);
			isAmplitudeControl.ValueChanged += isAmplitudeControl_ValueChanged;
			MainForm.IsAmplitude = isAmplitudeControl.Value;

			UpdateIsApCycleTime();
			UpdateRotStartPosition();

			EnableSetButton();
			MainForm.ApAmplitude = apAmplitudeControl.Value;
		}

		/// <summary>
		/// Lengthens the shared cycle time when the combined IS/AP motion's maximum slope exceeds
		/// 32.
		/// </summary>
		private void UpdateIsApCycleTime()
		{
			MotionBase motion;
			double maxDelta = 0, interval = 0, newCycleTime;

			var isMotion = MotionFactory.Create(MainForm.IsWaveform);
			isMotion.Amplitude = (double)isAmplitudeControl.Value;
			isMotion.CycleTime = (double)isCycleTimeControl.Value;

			// A custom waveform is loaded only when its name is set and found in MainForm.Data;
			// otherwise the motion is used as the factory created it.
			if (MainForm.IsWaveform == MotionType.Custom &&
				!String.IsNullOrEmpty(MainForm.IsWaveformName) &&
				MainForm.Data.ContainsKey(MainForm.IsWaveformName))
			{
				((MotionCustom)isMotion).Load(MainForm.Data[MainForm.IsWaveformName]);
			}

			var apMotion = MotionFactory.Create(MainForm.ApWaveform);
			apMotion.Amplitude = (double)apAmplitudeControl.Value;
			apMotion.CycleTime = (double)apCycleTimeControl.Value;

			if (MainForm.ApWaveform == MotionType.Custom &&
				!String.IsNullOrEmpty(MainForm.ApWaveformName) &&
				MainForm.Data.ContainsKey(MainForm.ApWaveformName))
			{
				((MotionCustom)apMotion).Load(MainForm.Data[MainForm.ApWaveformName]);
			}

			// create motion object
			motion = MotionFactory.CreateDynamicPelvisRotational(isMotion, apMotion,
				(double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

			if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
			{
				// Stretches the cycle in proportion to the excess slope, e.g. 100 samples with
				// maxDelta 40 gives 100 * 40 / 32 = 125.
				newCycleTime = motion.CalculatedSamples * maxDelta / 32.0;
				// The cycle time is rewritten only when IsWithinTolerance reports the new value as
				// differing beyond 0.05.
				if (!IsWithinTolerance((double)isCycleTimeControl.Value, newCycleTime, 0.05))
				{
					// Rounded to three decimals and clamped before assignment; both cycle-time
					// handlers are attached, so a change here can lead into UpdateIsApAmplitude.
					isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize((decimal)Math.Round(newCycleTime, 3));
					apCycleTimeControl.Value = isCycleTimeControl.Value;
				}
			}
		}

		/// <summary>
		/// Start angle beta = atan(AP / IS) in degrees, rounded to two places; e.g. AP 1 and IS 1
		/// give 45.00. IS 0 is set straight to 90, which also avoids NaN from 0/0 when both are
		/// zero.
		/// </summary>
		private void UpdateRotStartPosition()
		{
			double beta;

			if (isAmplitudeControl.Value == 0.0m)
			{
				beta = 90.0;
			}
			else
			{
				beta = Math.Round(Math.Atan((double)apAmplitudeControl.Value / (double)isAmplitudeControl.Value) * (180 / Math.PI), 2);
			}

			beta = (double)DynamicPelvisRotStartPositionRange.Normalize((decimal)beta);
			MainForm.RotStartPosition = (decimal)beta;
		}

		void isCycleTimeControl_ValueChanged(object sender, EventArgs e)
		{
			// The inequality check ends the copy once both controls match, since the AP handler
			// copies back the other way.
			if (apCycleTimeControl.Value != isCycleTimeControl.Value)
			{
				apCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(isCycleTimeControl.Value);
			}
			UpdateIsApAmplitude();

			EnableSetButton();

			MainForm.IsCycleTime = isCycleTimeControl.Value;
			// Both cycle-time handlers take the LR and GA cycle times from the IS control.
			MainForm.LrCycleTime = isCycleTimeControl.Value;
			MainForm.GaCycleTime = isCycleTimeControl.Value;
		}

		void apCycleTimeControl_ValueChanged(object sender, EventArgs e)
		{
			if (isCycleTimeControl.Value != apCycleTimeControl.Value)
			{
				isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(apCycleTimeControl.Value);
			}
			UpdateIsApAmplitude();

			EnableSetButton();

			MainForm.ApCycleTime = apCycleTimeControl.Value;
			MainForm.LrCycleTime = isCycleTimeControl.Value;
			MainForm.GaCycleTime = isCycleTimeControl.Value;
		}

		void setButton_Click(object sender, EventArgs e)
		{
			MainForm.UpdateDynamicPhantom();
		}

		/// <summary>
		/// When the combined slope exceeds 32, scales the larger amplitude by interval * 32 /
		/// maxDelta, e.g. interval 1 and maxDelta 40 give 0.8, so IS 4 becomes 3.2, then rebuilds
		/// the other amplitude from the start angle.
		/// </summary>
		private void UpdateIsApAmplitude()
		{
			MotionBase motion;
			double maxDelta = 0, interval = 0;
			double beta;

			var isMotion = MotionFactory.Create(MainForm.IsWaveform);
			isMotion.Amplitude = (double)isAmplitudeControl.Value;
			isMotion.CycleTime = (double)isCycleTimeControl.Value;

			if (MainForm.IsWaveform == MotionType.Custom &&
				!String.IsNullOrEmpty(MainForm.IsWaveformName) &&
				MainForm.Data.ContainsKey(MainForm.IsWaveformName))
			{
				((MotionCustom)isMotion).Load(MainForm.Data[MainForm.IsWaveformName]);
			}

			var apMotion = MotionFactory.Create(MainForm.ApWaveform);
			apMotion.Amplitude = (double)apAmplitudeControl.Value;
			apMotion.CycleTime = (double)apCycleTimeControl.Value;

			if (MainForm.ApWaveform == MotionType.Custom &&
				!String.IsNullOrEmpty(MainForm.ApWaveformName) &&
				MainForm.Data.ContainsKey(MainForm.ApWaveformName))
			{
				((MotionCustom)apMotion).Load(MainForm.Data[MainForm.ApWaveformName]);
			}

			// create motion object
			motion = MotionFactory.CreateDynamicPelvisRotational(isMotion, apMotion,
				(double)MainForm.RotStartPosition, (double)MainForm.RotTargetDistance);

			if (motion.GetMaxSlope(0, motion.CycleTime, out maxDelta, out interval) > 32.0)
			{
				// Beta is read before any amplitude is assigned, since the amplitude handlers
				// triggered below can overwrite MainForm.RotStartPosition.
				beta = (double)MainForm.RotStartPosition;

				if (isAmplitudeControl.Value >= apAmplitudeControl.Value)
				{
					var isAmp = (double)isAmplitudeControl.Value;
					var scale = (interval * 32.0 / maxDelta);
					isAmp = isAmp * scale;

					// Changes within 0.5 by IsWithinTolerance are ignored to avoid small
					// corrections.
					if (!IsWithinTolerance((double)isAmplitudeControl.Value, isAmp, 0.5))
					{
						isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize((decimal)isAmp, apAmplitudeControl.Value, MainForm.RotTargetDistance);
						UpdateApAmplitude(beta);
					}
				}
				else
				{
					var apAmp = (double)apAmplitudeControl.Value;
					var scale = (interval * 32.0 / maxDelta);
					apAmp = apAmp * scale;

					if (!IsWithinTolerance((double)apAmplitudeControl.Value, apAmp, 0.5))
					{
						apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(isAmplitudeControl.Value, (decimal)apAmp, MainForm.RotTargetDistance);
						UpdateIsAmplitude(beta);
					}
				}
			}
		}

		private void UpdateIsAmplitude(double beta)
		{
			// IS = AP / tan(beta), rounded to two places; e.g. AP 2 at beta 45 gives 2.00.
			var isAmp = Math.Round((double)apAmplitudeControl.Value / Math.Tan(beta * (Math.PI / 180)), 2);
			isAmplitudeControl.Value = (decimal)isAmp;
		}

		private void UpdateApAmplitude(double beta)
		{
			// AP = IS * tan(beta), rounded to two places; e.g. IS 3.2 at beta 45 gives 3.20.
			var apAmp = Math.Round((double)isAmplitudeControl.Value * Math.Tan(beta * (Math.PI / 180)), 2);
			apAmplitudeControl.Value = (decimal)apAmp;
		}
		#endregion

		#region Membervariable Methods
		public override void DisableSetButton()
		{
			setButton.Enabled = false;
		}

		public override void EnableSetButton()
		{
			setButton.Enabled = true;
		}

		/// <summary>
		/// Disables the whole form, not only the set button.
		/// </summary>
		public override void Disable()
		{
			Enabled = false;
		}

		public override void Enable()
		{
			Enabled = true;
		}

		public override void UpdateParameters(bool dontRecalc)
		{
			// All four values are read before any control is set, because the assignments can fire
			// handlers that write other amplitudes and cycle times back into MainForm.
			var isAmplitude = MainForm.IsAmplitude;
			var isCycleTime = MainForm.IsCycleTime;
			var apAmplitude = MainForm.ApAmplitude;
			var apCycleTime = MainForm.ApCycleTime;

			isCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(isCycleTime);
			isAmplitudeControl.Value = DynamicPelvisIsAmplitudeRange.Normalize(isAmplitude);
			apCycleTimeControl.Value = DynamicPelvisRotCycleTimeRange.Normalize(apCycleTime);
			apAmplitudeControl.Value = DynamicPelvisApAmplitudeRange.Normalize(apAmplitude);
		}
		#endregion

		#region Event Handlers
		private void ParametersForm_LocationChanged(object sender, System.EventArgs e)
		{
			// MainForm is told of every move so it can keep the form's position.
			MainForm.UpdateParametersFormLocation(this.Location);
		}

		private void ParametersForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the form unchecks MainForm's motion-parameters menu item.
			MainForm.UncheckMotionParametersMenuItem();
		}
		#endregion
	}
}
