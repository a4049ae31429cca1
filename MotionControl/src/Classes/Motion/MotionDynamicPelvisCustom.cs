using MotionControl.Classes.Validation;
using System;
using System.Collections.Generic;

namespace MotionControl.Classes.Motion
{
  public class MotionDynamicPelvisCustom : MotionDataBase
  {
    public MotionDynamicPelvisCustom()
    {
      this.data = new List<double>();
    }

    /// <summary>
    /// Derives a pelvic angle per sample from IS and AP motions. Both are sampled over the shorter
    /// cycle time, at the larger sample count.
    /// </summary>
    public MotionDynamicPelvisCustom(MotionBase isMotion, MotionBase apMotion, double startPosition, double targetDistance)
    {
      if (isMotion == null || apMotion == null)
        throw new ArgumentNullException();
      if (targetDistance <= 0.0)
        throw new ArgumentOutOfRangeException("targetDistance", "The rotational target distance must be greater then zero.");
      this.data = new List<double>();
      int count = isMotion.CalculatedSamples > apMotion.CalculatedSamples ? isMotion.CalculatedSamples : apMotion.CalculatedSamples;
      double num1 = isMotion.CycleTime < apMotion.CycleTime ? isMotion.CycleTime : apMotion.CycleTime;
			MotionPointList points1 = isMotion.GetPoints(0.0, num1, count, false);
      MotionPointList points2 = apMotion.GetPoints(0.0, num1, count, false);
      double num2 = double.PositiveInfinity;
      double num3 = double.NegativeInfinity;
      if (points1.Count >= count && points2.Count >= count)
      {
        for (int index = 0; index < count; ++index)
        {
          double y1 = points1[index].Y;
          double y2 = points2[index].Y;
          // The combined offset, taken as a chord on a circle of radius targetDistance.
          double num4 = Math.Sqrt(Math.Pow(y1, 2.0) + Math.Pow(y2, 2.0));
          // The angle that subtends that chord. If the chord exceeds 2 × targetDistance, the
          // result is NaN.
          double num5 = 2.0 * Math.Asin(num4 / (2.0 * targetDistance));
          double num6 = targetDistance * Math.Sin(num5);
          double num7 = 0.00302 * Math.Pow(num5, 2.0) - 0.00141 * num5 + 57.29793;
          // Example: chord 10 and radius 100 give angle ≈ 0.10004, num6 ≈ 9.988, num7 ≈ 57.2978,
          // and a result of ≈ 5.723.
          double num8 = num6 * num7 / targetDistance;
          // The sign follows IS and is then inverted, so a negative IS offset yields a positive
          // value.
          if (y1 < 0.0)
            num8 *= -1.0;
          double val = num8 * -1.0;
          if (val <= num2)
            num2 = val;
          if (val >= num3)
            num3 = val;
          this.data.Add(val);
        }
        this.Normalize();
      }
      // Half of the peak-to-peak value, with no unit conversion here.
      this.amplitude = Math.Abs(num3 - num2) / 2.0;
      this.cycleTime = num1;
      this.phaseShift = 0.0;
      // The stored start position is 45 minus the given value, passed through
      // IsStartPositionRange.Normalize.
      this.startPosition = (double) IsStartPositionRange.Normalize(45M - (decimal) startPosition);
    }
  }
}
