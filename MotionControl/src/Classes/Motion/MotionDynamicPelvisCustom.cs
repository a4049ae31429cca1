/*
 * Combines an IS motion and an AP motion into one rotational motion. Both inputs are sampled over
 * one shared cycle, using the larger sample count and the shorter cycle of the two. The length of
 * each (IS, AP) offset pair is treated as a chord on a circle of radius targetDistance and turned
 * into degrees, negated, and then normalized. Amplitude is half the range of the raw samples, and
 * the start position comes from 45 minus the given start.
 */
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

    public MotionDynamicPelvisCustom(MotionBase isMotion, MotionBase apMotion, double startPosition, double targetDistance)
    {
      if (isMotion == null || apMotion == null)
        throw new ArgumentNullException();
      if (targetDistance <= 0.0)
        throw new ArgumentOutOfRangeException("targetDistance", "The rotational target distance must be greater then zero.");
      this.data = new List<double>();
      int count = isMotion.CalculatedSamples > apMotion.CalculatedSamples ? isMotion.CalculatedSamples : apMotion.CalculatedSamples;
      double cycle = isMotion.CycleTime < apMotion.CycleTime ? isMotion.CycleTime : apMotion.CycleTime;
			MotionPointList isPoints = isMotion.GetPoints(0.0, cycle, count, false);
      MotionPointList apPoints = apMotion.GetPoints(0.0, cycle, count, false);
      double min = double.PositiveInfinity;
      double max = double.NegativeInfinity;
      // If either point list is shorter than count, no samples are added and Normalize is not
      // called.
      if (isPoints.Count >= count && apPoints.Count >= count)
      {
        for (int index = 0; index < count; ++index)
        {
          double isY = isPoints[index].Y;
          double apY = apPoints[index].Y;
          double chord = Math.Sqrt(Math.Pow(isY, 2.0) + Math.Pow(apY, 2.0));
          // Asin needs chord / (2 × radius) to be at most 1; a chord of 250 with radius 100 gives
          // NaN.
          double angle = 2.0 * Math.Asin(chord / (2.0 * targetDistance));
          double opposite = targetDistance * Math.Sin(angle);
          double degreesPerRadian = 0.00302 * Math.Pow(angle, 2.0) - 0.00141 * angle + 57.29793;
          // Example: chord 10 and radius 100 give angle ≈ 0.10004, opposite ≈ 9.988, degreesPerRadian ≈ 57.2978,
          // and a result of ≈ 5.723.
          double degrees = opposite * degreesPerRadian / targetDistance;
          // The sign follows the IS offset and the whole value is then negated, so isY = 3 gives a
          // negative sample.
          if (isY < 0.0)
            degrees *= -1.0;
          double sample = degrees * -1.0;
          if (sample <= min)
            min = sample;
          if (sample >= max)
            max = sample;
          this.data.Add(sample);
        }
        this.Normalize();
      }
      // The range uses the samples before normalization: a minimum of -4 and a maximum of 6 give
      // an amplitude of 5.
      this.amplitude = Math.Abs(max - min) / 2.0;
      this.cycleTime = cycle;
      this.phaseShift = 0.0;
      // A start of 10 passes 35 to IsStartPositionRange.Normalize.
      this.startPosition = (double) IsStartPositionRange.Normalize(45M - (decimal) startPosition);
    }
  }
}
