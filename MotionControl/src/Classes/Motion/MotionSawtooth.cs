using System;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Sawtooth motion: straight ramps at constant speed, from -amplitude at the start of the cycle
    /// up to +amplitude at half the cycle and back down, so the phantom never has to jump.
    /// </summary>
    public class MotionSawtooth : MotionBase
    {
        #region Find X and Y

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal override double FindY(double x, bool useSin)
        {
            x += phaseShift;

            // x is wrapped into one cycle, and negative times wrap backward.
            if (x >= 0) { x = x % cycleTime; }
            else { x = cycleTime - Math.Abs(x % cycleTime); }

            // Fraction of the cycle 0..1: 0 gives -1, 0.25 gives 0, 0.5 gives 1.
            double u = x / cycleTime;

            return ((useSin) ? SinAmplitude : amplitude) * (1 - 4 * Math.Abs(u - 0.5)) + startPosition;
        }
        #endregion
    }
}
