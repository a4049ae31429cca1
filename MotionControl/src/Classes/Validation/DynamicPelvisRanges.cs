using System;

namespace MotionControl.Classes.Validation
{
    /// <summary>
    /// Pelvis inferior/superior amplitude in mm. The IS and AP offsets together form a chord of the
    /// circle of radius rotTargetDistance that the pelvic rotation is worked out on, and a chord
    /// cannot be longer than the diameter: IS² + AP² ≤ (2 · rotTargetDistance)².
    /// </summary>
    public static class DynamicPelvisIsAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return 4.5m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }

        /// <summary>
        /// Returns the IS amplitude clamped to its range and to the chord the AP amplitude leaves.
        /// </summary>
        public static decimal Normalize(decimal isAmplitude, decimal apAmplitude, decimal rotTargetDistance)
        {
            double diameter = 2 * (double)rotTargetDistance;
            decimal limit = (decimal)Math.Sqrt(Math.Max(0d, diameter * diameter - (double)(apAmplitude * apAmplitude)));
            return Math.Min(Normalize(isAmplitude), limit);
        }
    }

    /// <summary>
    /// Pelvis anterior/posterior amplitude in mm, limited like the IS amplitude by the chord rule.
    /// </summary>
    public static class DynamicPelvisApAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return 4.5m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }

        /// <summary>
        /// Returns the AP amplitude clamped to its range and to the chord the IS amplitude leaves.
        /// </summary>
        public static decimal Normalize(decimal isAmplitude, decimal apAmplitude, decimal rotTargetDistance)
        {
            double diameter = 2 * (double)rotTargetDistance;
            decimal limit = (decimal)Math.Sqrt(Math.Max(0d, diameter * diameter - (double)(isAmplitude * isAmplitude)));
            return Math.Min(Normalize(apAmplitude), limit);
        }
    }

    /// <summary>
    /// Pelvis rotational cycle time in seconds; long enough for the excursion presets (2100 s).
    /// </summary>
    public static class DynamicPelvisRotCycleTimeRange
    {
        public static decimal Minimum
        {
            get { return 1m; }
        }

        public static decimal Maximum
        {
            get { return 2100m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Pelvis rotational start angle in degrees, atan(AP / IS): 45 for equal amplitudes, as the
    /// start position control's track bar (20 to 70, centred on 45) shows it.
    /// </summary>
    public static class DynamicPelvisRotStartPositionRange
    {
        public static decimal Minimum
        {
            get { return 20m; }
        }

        public static decimal Maximum
        {
            get { return 70m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Distance in mm from the centre of pelvic rotation to the target, within the distances the
    /// options allow.
    /// </summary>
    public static class DynamicPelvisRotTargetDistanceRange
    {
        public static decimal Minimum
        {
            get { return RotTargetDistanceRange.Minimum; }
        }

        public static decimal Normalize(decimal value)
        {
            return RotTargetDistanceRange.Normalize(value);
        }
    }

    /// <summary>
    /// Pelvis target diameter in mm.
    /// </summary>
    public static class DynamicPelvisRotTargetSizeRange
    {
        public static decimal Minimum
        {
            get { return RotTargetSizeRange.Minimum; }
        }
    }
}
