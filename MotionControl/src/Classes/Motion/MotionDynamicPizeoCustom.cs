using System;
using System.Collections.Generic;

namespace MotionControl.Classes.Motion
{
  public class MotionDynamicPizeoCustom : MotionDataBase
  {
    public MotionDynamicPizeoCustom()
    {
      this.data = new List<double>();
    }

    /// <summary>
    /// Derives a rotation angle per sample from an AP and an LR motion, where targetDistance is the
    /// rotation radius. Both inputs are sampled over the shorter cycle time, at the larger sample
    /// count.
    /// </summary>
    public MotionDynamicPizeoCustom(MotionBase apMotion, MotionBase lrMotion, double startPosition, double targetDistance)
    {
      if (apMotion == null || lrMotion == null)
        throw new ArgumentNullException();
      if (targetDistance <= 0.0)
        throw new ArgumentOutOfRangeException("targetDistance", "The rotational target distance must be greater than zero.");
      this.data = new List<double>();
      int count = apMotion.CalculatedSamples > lrMotion.CalculatedSamples ? apMotion.CalculatedSamples : lrMotion.CalculatedSamples;
      double num1 = apMotion.CycleTime < lrMotion.CycleTime ? apMotion.CycleTime : lrMotion.CycleTime;
      this.calculatedSamples = count;
			MotionPointList points1 = apMotion.GetPoints(0.0, num1, count, false);
      MotionPointList points2 = lrMotion.GetPoints(0.0, num1, count, false);
      // A positive start position inverts the sign of every output angle.
      double num2 = startPosition > 0.0 ? -1.0 : 1.0;
      double num3 = double.PositiveInfinity;
      double num4 = double.NegativeInfinity;
      if (points1.Count >= count && points2.Count >= count)
      {
        // The start position is in degrees and is converted to radians here.
        double num5 = startPosition * 0.017453292519943295;
        double num6 = targetDistance * Math.Sin(num5);
        double num7 = targetDistance * Math.Cos(num5);
        // The slope is cot(start angle) and is forced to be non-positive. With targetDistance 100
        // and a start of 30°, num6 = 50, num7 = 86.6, and num8 = -1.732.
        double num8 = num6 == 0.0 ? 0.0 : num7 / num6;
        if (num8 > 0.0)
          num8 *= -1.0;
        double num9 = targetDistance;
        for (int index = 0; index < count; ++index)
        {
          double y1 = points2[index].Y;
          double y2 = points1[index].Y;
          double val1;
          double num10;
          if (num5 == 0.0)
          {
            val1 = y1;
            // If |LR| exceeds targetDistance, the square root gives NaN, and that NaN is stored as
            // the sample.
            num10 = Math.Sqrt(Math.Pow(num9, 2.0) - Math.Pow(val1, 2.0));
            if (val1 < 0.0)
              num10 *= -1.0;
          }
          else
          {
            double num11 = Math.Pow(y1, 2.0);
            double num13 = Math.Pow(num8, 2.0);
            double num14 = Math.Pow(num9, 2.0);
            val1 = (Math.Sqrt(num13 * Math.Pow(num9, 2.0) - num13 * num11 + 2.0 * num8 * y1 * y2 + num14 - Math.Pow(y2, 2.0)) + num13 * y1 - num8 * y2) / (num13 + 1.0);
            num10 = num8 * (val1 - y1) + y2;
          }
          double val2;
          // Atan is used when |cot| < 1. Otherwise asin of the offset over the radius is used.
          if (num5 != 0.0 && Math.Abs(num8) < 1.0)
            val2 = Math.Atan(num10 / val1) * num2;
          else
            val2 = Math.Asin(val1 / num9) * num2;
          // The extremes are taken from the raw angles, before Normalize runs.
          if (val2 <= num3)
            num3 = val2;
          if (val2 >= num4)
            num4 = val2;
          this.data.Add(val2);
        }
        this.Normalize();
      }
      // Half of the peak-to-peak angle, converted from radians to degrees. A range of -0.1..0.1
      // rad gives about 5.73°.
      this.amplitude = Math.Abs(num4 - num3) / 2.0 * 57.29577951308232;
      this.cycleTime = num1;
      this.phaseShift = 0.0;
      this.startPosition = startPosition;
    }
  }
}
