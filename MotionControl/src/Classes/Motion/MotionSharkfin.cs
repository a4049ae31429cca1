using System;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Sharkfin motion: a square wave through an RC filter. The first half of the cycle rises fast
    /// from -amplitude and slows exponentially towards +amplitude; the second half falls the same
    /// way back to -amplitude.
    /// </summary>
    public class MotionSharkfin : MotionBase
    {
        #region Constants

        /// <summary>
        /// Exponential time constant as a fraction of the cycle time. Each half cycle then spans
        /// 2.5 time constants and ends within 8% of its target, which the scaling below closes.
        /// </summary>
        private const double TimeConstant = 0.2;
        #endregion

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

            double u = x / cycleTime;
            // Each half is scaled by its full-half value, so it ends exactly on ±1 and the wave is
            // continuous at the half and at the wrap.
            double full = 1 - Math.Exp(-0.5 / TimeConstant);
            double y = (u < 0.5)
                ? -1 + 2 * (1 - Math.Exp(-u / TimeConstant)) / full
                : 1 - 2 * (1 - Math.Exp(-(u - 0.5) / TimeConstant)) / full;

            return ((useSin) ? SinAmplitude : amplitude) * y + startPosition;
        }
        #endregion
    }
}
