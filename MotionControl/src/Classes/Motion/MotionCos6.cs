using System;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Cos6 motion: cos^6(π t / cycleTime) scaled to -1..1, a short peak of +amplitude at the
    /// start of each cycle and a long rest near -amplitude around the middle of it.
    /// </summary>
    public class MotionCos6 : MotionBase
    {
        #region Find X and Y

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal override double FindY(double x, bool useSin)
        {
            // cos^6 runs 0..1 with period cycleTime; 2 * c - 1 maps it to -1..1.
            double c = Math.Pow(Math.Cos(Math.PI * (x + phaseShift) / cycleTime), 6);

            return ((useSin) ? SinAmplitude : amplitude) * (2 * c - 1) + startPosition;
        }
        #endregion
    }
}
