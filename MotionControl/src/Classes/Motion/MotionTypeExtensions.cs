namespace MotionControl.Classes.Motion
{
    public static class MotionTypeExtensions
    {
        /// <summary>
        /// The name a waveform shows in the menus and waveform lists. Without spaces and hyphens it
        /// is the enum name, which is how WaveformControl matches a saved name to a list item.
        /// </summary>
        /// <param name="motionType">Motion waveform</param>
        /// <returns>Display name of the waveform</returns>
        public static string ToFriendlyString(this MotionType motionType)
        {
            switch (motionType)
            {
                case MotionType.CardiacIS:
                    return "Cardiac IS";
                case MotionType.CardiacAP:
                    return "Cardiac AP";
                case MotionType.CardiacLAT:
                    return "Cardiac LAT";
                case MotionType.CardiacECG:
                    return "Cardiac ECG";
                case MotionType.ContinuousDrift:
                    return "Continuous Drift";
                case MotionType.TransientExcursion:
                    return "Transient Excursion";
                case MotionType.PersistentExcursion:
                    return "Persistent Excursion";
                case MotionType.HighFrequencyExcursion:
                    return "High-Frequency Excursion";
                case MotionType.IrregularMovement:
                    return "Irregular Movement";
                default:
                    return motionType.ToString();
            }
        }
    }
}
