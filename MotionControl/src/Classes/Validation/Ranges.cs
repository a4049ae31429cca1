using System;

namespace MotionControl.Classes.Validation
{
    /// <summary>
    /// Inferior/superior amplitude in mm. Amplitude and start position share this travel, so the
    /// advanced forms lower the amplitude maximum by the start position.
    /// </summary>
    public static class IsAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return 20m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Inferior/superior cycle time in seconds.
    /// </summary>
    public static class IsCycleTimeRange
    {
        public static decimal Minimum
        {
            get { return 1m; }
        }

        public static decimal Maximum
        {
            get { return 1000m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Inferior/superior start position in mm, ± the amplitude maximum as the start position
    /// control shows it.
    /// </summary>
    public static class IsStartPositionRange
    {
        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, -IsAmplitudeRange.Maximum), IsAmplitudeRange.Maximum);
        }
    }

    /// <summary>
    /// Anterior/posterior amplitude in mm; the 4D CT QA rod allows the larger maximum.
    /// </summary>
    public static class ApAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(bool rod4DCT)
        {
            return rod4DCT ? 10m : 5m;
        }

        public static decimal Normalize(decimal value, bool rod4DCT)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(rod4DCT));
        }
    }

    /// <summary>
    /// Left/right amplitude in mm; the 4D CT QA rod allows the larger maximum.
    /// </summary>
    public static class LrAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(bool rod4DCT)
        {
            return rod4DCT ? 10m : 5m;
        }

        public static decimal Normalize(decimal value, bool rod4DCT)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(rod4DCT));
        }
    }

    /// <summary>
    /// Rotational (AP/LR) cycle time in seconds.
    /// </summary>
    public static class RotCycleTimeRange
    {
        public static decimal Minimum
        {
            get { return 1m; }
        }

        public static decimal Maximum
        {
            get { return 1000m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Rotational start angle in degrees.
    /// </summary>
    public static class RotStartPositionRange
    {
        public static decimal Minimum
        {
            get { return -125m; }
        }

        public static decimal Maximum
        {
            get { return 125m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Distance in mm from the rotation axis to the target. The minimum keeps the largest AP/LR
    /// amplitude inside the circle the rotation is computed on; Rod4DCT is the 4D CT QA rod radius
    /// from the settings (Cardiac.Rod.Radius).
    /// </summary>
    public static class RotTargetDistanceRange
    {
        public static decimal Minimum
        {
            get { return 10m; }
        }

        public static decimal Maximum
        {
            get { return 100m; }
        }

        public static decimal RodStandard
        {
            get { return 100m; }
        }

        public static decimal Rod4DCT
        {
            get { return AppSettings.CardiacRodRadius; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Target diameter in mm; the coverage calculation knows sizes from 5 up.
    /// </summary>
    public static class RotTargetSizeRange
    {
        public static decimal Minimum
        {
            get { return 5m; }
        }

        public static decimal Maximum
        {
            get { return 20m; }
        }

        public static decimal TargetStandard
        {
            get { return 10m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Gating (surrogate) amplitude in mm, sharing its travel with the start position.
    /// </summary>
    public static class GaAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return 20m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Gating (surrogate) cycle time in seconds.
    /// </summary>
    public static class GaCycleTimeRange
    {
        public static decimal Minimum
        {
            get { return 1m; }
        }

        public static decimal Maximum
        {
            get { return 1000m; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Gating (surrogate) start position in mm, ± the gating amplitude maximum.
    /// </summary>
    public static class GaStartPositionRange
    {
        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, -GaAmplitudeRange.Maximum), GaAmplitudeRange.Maximum);
        }
    }
}
