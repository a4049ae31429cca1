using System;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Sine motion: sin(2π t / cycleTime), from the start position up to +amplitude at a quarter
    /// cycle and down to -amplitude at three quarters.
    /// </summary>
    public class MotionSin : MotionBase
    {
        #region Find X and Y

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal override double FindY(double x, bool useSin)
        {
            return ((useSin) ? SinAmplitude : amplitude) * Math.Sin(2 * Math.PI * (x + phaseShift) / cycleTime) + startPosition;
        }
        #endregion
    }
}
