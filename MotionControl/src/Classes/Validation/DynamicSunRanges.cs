using System;

namespace MotionControl.Classes.Validation
{
    /// <summary>
    /// OO8PL platform. Its single axis travels along a platform tilted by the lateral (LAT) and
    /// anterior/posterior (AP) angles of the options, in degrees; a travel t shows as IS = t ·
    /// cos(LAT), AP = t · tan(AP) and LR = t · sin(LAT). The travel is at most the IS amplitude
    /// maximum. The conversions go through the travel; from an axis whose factor is 0 (a zero
    /// angle) the travel, and so the result, is 0.
    /// </summary>
    public static class DynamicSunAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(decimal plLatAngle)
        {
            return IsAmplitudeRange.Maximum * (decimal)IsFactor(plLatAngle);
        }

        public static decimal Normalize(decimal value, decimal plLatAngle)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(plLatAngle));
        }

        /// <summary>
        /// Travel along the platform axis for an IS amplitude; the controller's table uses it.
        /// </summary>
        public static decimal GetISinValue(decimal amplitude, decimal plLatAngle)
        {
            return Convert(amplitude, IsFactor(plLatAngle), 1d);
        }

        public static decimal APValueFromISValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, IsFactor(plLatAngle), ApFactor(plApAngle));
        }

        public static decimal LATValueFromISValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, IsFactor(plLatAngle), LrFactor(plLatAngle));
        }

        public static decimal ISValueFromAPValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, ApFactor(plApAngle), IsFactor(plLatAngle));
        }

        public static decimal LRValueFromAPValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, ApFactor(plApAngle), LrFactor(plLatAngle));
        }

        public static decimal ISValueFromLRValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, LrFactor(plLatAngle), IsFactor(plLatAngle));
        }

        public static decimal APValueFromLRValue(decimal value, decimal plApAngle, decimal plLatAngle)
        {
            return Convert(value, LrFactor(plLatAngle), ApFactor(plApAngle));
        }

        internal static double IsFactor(decimal plLatAngle)
        {
            return Math.Cos(plLatAngle.ToRadians());
        }

        internal static double ApFactor(decimal plApAngle)
        {
            return Math.Tan(plApAngle.ToRadians());
        }

        internal static double LrFactor(decimal plLatAngle)
        {
            return Math.Sin(plLatAngle.ToRadians());
        }

        private static decimal Convert(decimal value, double fromFactor, double toFactor)
        {
            return fromFactor == 0d ? 0m : (decimal)((double)value / fromFactor * toFactor);
        }
    }

    /// <summary>
    /// OO8PL anterior/posterior amplitude in mm: the platform travel times tan(AP angle).
    /// </summary>
    public static class DynamicSunApAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(decimal angle)
        {
            return IsAmplitudeRange.Maximum * (decimal)DynamicSunAmplitudeRange.ApFactor(angle);
        }

        public static decimal Normalize(decimal value, decimal angle)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(angle));
        }
    }

    /// <summary>
    /// OO8PL lateral amplitude in mm: the platform travel times sin(LAT angle).
    /// </summary>
    public static class DynamicSunLrAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(decimal angle)
        {
            return IsAmplitudeRange.Maximum * (decimal)DynamicSunAmplitudeRange.LrFactor(angle);
        }

        public static decimal Normalize(decimal value, decimal angle)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(angle));
        }
    }
}
