using System;

namespace MotionControl.Classes.Validation
{
    /// <summary>
    /// Pizeo inferior/superior amplitude in mm, sharing its travel with the start position.
    /// </summary>
    public static class DynamicPizeoAmplitudeRange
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
    /// Pizeo inferior/superior start position in mm, ± the amplitude maximum.
    /// </summary>
    public static class DynamicPizeoStartPositionRange
    {
        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, -DynamicPizeoAmplitudeRange.Maximum), DynamicPizeoAmplitudeRange.Maximum);
        }
    }

    /// <summary>
    /// Pizeo anterior/posterior amplitude in mm: Pizeo.AP.Max from the settings, or the larger
    /// limit with the 4D CT QA rod.
    /// </summary>
    public static class DynamicPizeoApAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(bool rod4DCT)
        {
            return rod4DCT ? 5m : AppSettings.PizeoAPMax;
        }

        public static decimal Normalize(decimal value, bool rod4DCT)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(rod4DCT));
        }
    }

    /// <summary>
    /// Pizeo lateral amplitude in mm: Pizeo.Lr.Max from the settings, or the larger limit with
    /// the 4D CT QA rod.
    /// </summary>
    public static class DynamicPizeoLrAmplitudeRange
    {
        public static decimal Minimum
        {
            get { return 0m; }
        }

        public static decimal GetMaximum(bool rod4DCT)
        {
            return rod4DCT ? 5m : AppSettings.PizeoLrMax;
        }

        public static decimal Normalize(decimal value, bool rod4DCT)
        {
            return Math.Min(Math.Max(value, Minimum), GetMaximum(rod4DCT));
        }
    }

    /// <summary>
    /// Pizeo rotational cycle time in seconds.
    /// </summary>
    public static class DynamicPizeoRotCycleTimeRange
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
    /// Pizeo rotational start angle in degrees, Pizeo.Rot.StartMin to Pizeo.Rot.StartMax from the
    /// settings.
    /// </summary>
    public static class DynamicPizeoRotStartPositionRange
    {
        public static decimal Minimum
        {
            get { return AppSettings.PizeoRotStartMin; }
        }

        public static decimal Maximum
        {
            get { return AppSettings.PizeoRotStartMax; }
        }

        public static decimal Normalize(decimal value)
        {
            return Math.Min(Math.Max(value, Minimum), Maximum);
        }
    }

    /// <summary>
    /// Pizeo target distance in mm, within the distances the options allow; Rod4DCT is the Pizeo
    /// 4D CT QA rod radius from the settings (Pizeo.Rod.Radius).
    /// </summary>
    public static class DynamicPizeoRotTargetDistanceRange
    {
        public static decimal Rod4DCT
        {
            get { return AppSettings.PizeoRodRadius; }
        }

        public static decimal Normalize(decimal value)
        {
            return RotTargetDistanceRange.Normalize(value);
        }
    }
}
