using System.Collections.Generic;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// List of the points of a motion signal in time order
    /// </summary>
    public class MotionPointList : List<MotionPoint>
    {
    }
}
