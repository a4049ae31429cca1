namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// One point of a motion signal: time in seconds (X) and position (Y)
    /// </summary>
    public class MotionPoint
    {
        #region Public Properties

        /// <summary>
        /// Time on the cycle in seconds
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Position at time X
        /// </summary>
        public double Y { get; set; }
        #endregion

        #region Constructors

        public MotionPoint()
        {
        }

        public MotionPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
        #endregion
    }
}
