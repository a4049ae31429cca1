/*
 * Turns an antero-posterior and a left-right waveform into one rotational signal held as a table
 * of angles. The rotational constructor samples both sources over the shorter cycle and projects
 * each (LR, AP) pair onto a circle of radius targetDistance set by the start angle. It then
 * normalizes the angles and keeps their half range in degrees as the amplitude, so the inherited
 * FindY can rebuild the motion around startPosition.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MotionControl.Classes.DynamicPhantom;

namespace MotionControl.Classes.Motion
{
    public class MotionCustom : MotionDataBase
    {
        #region Constructors
        /// <summary>
        /// Data stays empty, so FindY returns startPosition until data is loaded.
        /// </summary>
        public MotionCustom()
        {
            data = new List<double>();
        }

        /// <summary>
        /// Construct and load sets for the custom motion from any provided two single axis waveforms
        /// </summary>
        /// <param name="apMotion">Motion signal for antero-posterior axis</param>
        /// <param name="lrMotion">Motion signal for left-right axis</param>
        /// <param name="startPosition">Home position of single axis waveform in degrees</param>
        /// <param name="targetDistance">Distance from scanner isocenter to phantom in microns</param>
        public MotionCustom(MotionBase apMotion, MotionBase lrMotion, double startPosition, double targetDistance)
        {
            if (apMotion == null || lrMotion == null)
            {
                throw new ArgumentNullException();
            }

            if(targetDistance <= 0)
            {
                throw new ArgumentOutOfRangeException("targetDistance", "The rotational target distance must be greater than zero.");
            }

            data = new List<double>();
            // For example, 200 and 400 samples with cycles of 4 s and 5 s give 400 samples over 4
            // s. When sampling succeeds, data then holds exactly that many angles, so FindY's step
            // matches the sampling.
            int sampleLength = apMotion.CalculatedSamples > lrMotion.CalculatedSamples ? apMotion.CalculatedSamples : lrMotion.CalculatedSamples;
            double cycle = apMotion.CycleTime < lrMotion.CycleTime ? apMotion.CycleTime : lrMotion.CycleTime;

            calculatedSamples = sampleLength;

            MotionPointList ap = apMotion.GetPoints(0, cycle, sampleLength);
            MotionPointList lr = lrMotion.GetPoints(0, cycle, sampleLength);

            int angleSign = startPosition > 0 ? -1 : 1;
            double theta, angle, lrf, apf, rho, circleLr, apY, slope, lrY, max = double.NegativeInfinity, min = double.PositiveInfinity;

            // If either sampling comes back short, such as empty for a non-positive cycle, data
            // stays empty.
            if (ap.Count >= sampleLength && lr.Count >= sampleLength)
            {
                theta = startPosition * (Math.PI / 180);
                lrf = targetDistance * Math.Sin(theta);
                apf = targetDistance * Math.Cos(theta);

                // slope is the start angle's cotangent forced non-positive: 45 and -45 degrees
                // both give -1, and 0 degrees gives 0.
                slope = lrf == 0 ? 0 : apf / lrf;

                if (slope > 0)
                    slope *= -1;

                rho = targetDistance;

                for (int i = 0; i < sampleLength; i++)
                {
                    lrY = lr[i].Y;
                    apY = ap[i].Y;

                    if (theta == 0)
                    {
                        circleLr = lrY;
                        lrf = Math.Sqrt(Math.Pow(rho, 2) - Math.Pow(circleLr, 2));

                        if (circleLr < 0)
                            lrf *= -1;
                    }
                    else
                    {
                        Double lrYSquared = Math.Pow(lrY, 2);
                        Double apYSquared = Math.Pow(apY, 2);
                        Double slopeSquared = Math.Pow(slope, 2);
                        Double rhoSquared = Math.Pow(rho, 2);
                        // circleLr is the larger root of the quadratic for where the line through
                        // (lrY, apY) with this slope meets the circle of radius rho; lrf is that
                        // line's value there.
                        circleLr = (Math.Sqrt(slopeSquared * rhoSquared - slopeSquared * lrYSquared + 2 * slope * lrY * apY + rhoSquared - apYSquared) + slopeSquared * lrY - slope * apY) / (slopeSquared + 1);
                        lrf = slope * (circleLr - lrY) + apY;
                    }
                    if ((theta != 0) && (Math.Abs(slope) < 1))
                    {
                        //AP theta sharkfin wave
                        angle = Math.Atan(lrf / circleLr) * angleSign;
                    }
                    else
                    {
                        //LR theta sharkfin wave
                        angle = Math.Asin(circleLr / rho) * angleSign;
                    }

                    if (angle <= min)
                        min = angle;

                    if (angle >= max)
                        max = angle;

                    data.Add(angle);
                }

                Normalize();
            }

            // Angles are in radians; with data normalized to -1..1, angles from -0.01 to 0.03 give
            // an amplitude of about 1.146 degrees.
            amplitude = (Math.Abs(max - min) / 2) * (180 / Math.PI);
            cycleTime = cycle;
            phaseShift = 0;
            this.startPosition = startPosition;
        }
        #endregion
    }
}
