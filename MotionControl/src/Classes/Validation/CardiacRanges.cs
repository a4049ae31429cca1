using System;
using MotionControl.Classes.Cache;
using MotionControl.Classes.Motion;

namespace MotionControl.Classes.Validation
{
    /// <summary>
    /// Cardiac anterior/posterior amplitude in mm, up to Cardiac.AP.Max from the settings.
    /// </summary>
    public static class CardiacApAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return AppSettings.CardiacAPMax; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Cardiac lateral amplitude in mm, up to Cardiac.Lat.Max from the settings.
    /// </summary>
    public static class CardiacLATAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return AppSettings.CardiacLatMax; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Cardiac inferior/superior amplitude in mm, up to Cardiac.IS.Max from the settings.
    /// </summary>
    public static class CardiacIsAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return AppSettings.CardiacISMax; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Breathing amplitude in mm that is combined with the cardiac IS motion; the breathing IS
    /// range.
    /// </summary>
    public static class CardiacIsCombinedAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal Maximum
        {
            get { return IsAmplitudeRange.Maximum; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Cardiac cycle time in seconds: 60 s over the beats per minute the BPM control allows.
    /// </summary>
    public static class BpmCycleTimeRange
    {
        public static decimal Minimum
        {
            get { return 60m / CardiacDataCache.BPMMaximum; }
        }

        public static decimal Maximum
        {
            get { return 60m / CardiacDataCache.BPMMinimum; }
        }
    }

    /// <summary>
    /// ECG trace scale: the ECG data is stored divided by its 50 AU full scale.
    /// </summary>
    public static class EcgAmplitudeRange
    {
        public static decimal Maximum
        {
            get { return MotionCardiacECG.AMPLITUDE_FACTOR; }
        }
    }

    /// <summary>
    /// ECG scale of the cardiac model's second Y axis, the same 50 AU full scale.
    /// </summary>
    public static class CardiacECGAmplitudeRange
    {
        public static decimal Maximum
        {
            get { return MotionCardiacECG.AMPLITUDE_FACTOR; }
        }
    }
}
