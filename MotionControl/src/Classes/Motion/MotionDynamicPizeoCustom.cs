/*
 * Combines an AP motion and an LR motion into one rotation angle per sample. Both inputs are
 * sampled over one shared cycle, using the larger sample count and the shorter cycle. Each (LR,
 * AP) point is projected onto a circle of radius targetDistance, along a line whose slope comes
 * from the start angle, and the angle of that circle point is stored in radians. Amplitude is
 * reported in degrees, from half the range of the raw angles.
 */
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

    public MotionDynamicPizeoCustom(MotionBase apMotion, MotionBase lrMotion, double startPosition, double targetDistance)
    {
      if (apMotion == null || lrMotion == null)
        throw new ArgumentNullException();
      if (targetDistance <= 0.0)
        throw new ArgumentOutOfRangeException("targetDistance", "The rotational target distance must be greater than zero.");
      this.data = new List<double>();
      int count = apMotion.CalculatedSamples > lrMotion.CalculatedSamples ? apMotion.CalculatedSamples : lrMotion.CalculatedSamples;
      double cycle = apMotion.CycleTime < lrMotion.CycleTime ? apMotion.CycleTime : lrMotion.CycleTime;
      this.calculatedSamples = count;
			MotionPointList apPoints = apMotion.GetPoints(0.0, cycle, count, false);
      MotionPointList lrPoints = lrMotion.GetPoints(0.0, cycle, count, false);
      // A positive start position flips the sign of every angle.
      double angleSign = startPosition > 0.0 ? -1.0 : 1.0;
      double min = double.PositiveInfinity;
      double max = double.NegativeInfinity;
      if (apPoints.Count >= count && lrPoints.Count >= count)
      {
        // The start position is taken as degrees and converted to radians.
        double theta = startPosition * (Math.PI / 180);
        double lrf = targetDistance * Math.Sin(theta);
        double apf = targetDistance * Math.Cos(theta);
        // The slope is cot(start angle) and is forced to be non-positive. With targetDistance 100
        // and a start of 30°, lrf = 50, apf = 86.6, and slope = -1.732.
        double slope = lrf == 0.0 ? 0.0 : apf / lrf;
        if (slope > 0.0)
          slope *= -1.0;
        double rho = targetDistance;
        for (int index = 0; index < count; ++index)
        {
          double lrY = lrPoints[index].Y;
          double apY = apPoints[index].Y;
          double circleLr;
          double circleAp;
          // At a zero start angle, the LR offset is used directly and AP comes from Pythagoras
          // with the LR sign: lrY = 60 with rho 100 gives 80. If |lrY| is greater than rho, the
          // result is NaN.
          if (theta == 0.0)
          {
            circleLr = lrY;
            circleAp = Math.Sqrt(Math.Pow(rho, 2.0) - Math.Pow(circleLr, 2.0));
            if (circleLr < 0.0)
              circleAp *= -1.0;
          }
          else
          {
            double lrYSquared = Math.Pow(lrY, 2.0);
            double slopeSquared = Math.Pow(slope, 2.0);
            double rhoSquared = Math.Pow(rho, 2.0);
            // This is the intersection of the line through (lrY, apY) with this slope and the
            // circle x² + y² = rho², taking the positive root. A negative discriminant gives NaN.
            circleLr = (Math.Sqrt(slopeSquared * Math.Pow(rho, 2.0) - slopeSquared * lrYSquared + 2.0 * slope * lrY * apY + rhoSquared - Math.Pow(apY, 2.0)) + slopeSquared * lrY - slope * apY) / (slopeSquared + 1.0);
            circleAp = slope * (circleLr - lrY) + apY;
          }
          double angle;
          // When |slope| is below 1, for example at a start of 60°, the angle comes from atan(AP /
          // LR); otherwise it comes from asin(LR / rho).
          if (theta != 0.0 && Math.Abs(slope) < 1.0)
            angle = Math.Atan(circleAp / circleLr) * angleSign;
          else
            angle = Math.Asin(circleLr / rho) * angleSign;
          if (angle <= min)
            min = angle;
          if (angle >= max)
            max = angle;
          this.data.Add(angle);
        }
        this.Normalize();
      }
      // A raw range of 0.2 rad gives 0.1 × 57.2958 ≈ 5.73 degrees.
      this.amplitude = Math.Abs(max - min) / 2.0 * (180 / Math.PI);
      this.cycleTime = cycle;
      this.phaseShift = 0.0;
      // The start position is stored as given, in degrees.
      this.startPosition = startPosition;
    }
  }
}
