namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Cardiac IS motion with breathing added: the breathing signal's excursion from its start
    /// position rides on the cardiac signal. Each signal keeps its own cycle time and phase shift.
    /// </summary>
    public class MotionCardiacISCombined : MotionBase
    {
        #region Public Properties

        /// <summary>
        /// Cardiac IS signal; its start position is the start position of the combined motion
        /// </summary>
        public MotionBase CardiacSignal { get; set; }

        /// <summary>
        /// Breathing signal added to the cardiac signal
        /// </summary>
        public MotionBase BreathingSignal { get; set; }
        #endregion

        #region Find X and Y

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal override double FindY(double x, bool useSin)
        {
            // Both signals include a start position; the breathing one is taken off so it counts
            // once.
            return CardiacSignal.FindY(x, useSin) + BreathingSignal.FindY(x, useSin) - BreathingSignal.StartPosition;
        }
        #endregion
    }
}
