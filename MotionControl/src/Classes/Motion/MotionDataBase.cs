using System;
using System.Linq;
using System.Collections.Generic;
using MotionControl.Classes.DynamicPhantom;

namespace MotionControl.Classes.Motion
{
    public abstract class MotionDataBase : MotionBase
    {
        #region Protected Fields


        /// <summary>
        /// This holds one cycle of samples, spaced evenly across cycleTime.
        /// </summary>
        protected List<double> data;


        #endregion

        #region Public Properties

        /// <summary>
        /// Data points from a data based signal.
        /// </summary>
        public List<double> Data
        {
            get
            {
                return data;
            }
        }
        #endregion

        #region Load and Calculate Sets

        /// <summary>
        /// Load a list of doubles to be used as the motion signal within the normalized (-1,1) range
        /// </summary>
        /// <param name="data">double list of cycle data points</param>
        public virtual void Load(List<double> data, int axisMemSize)
        {
            // The list is stored by reference, so later changes by the caller also change this
            // signal.
            this.data = data;
            CalculateSamples(axisMemSize);
        }

        /// <summary>
        /// Load a list of doubles to be used as the motion signal within the normalized (-1,1) range
        /// using the standard method for minimum axis memory as defined in 
        /// <see cref="DynamicPhantom.DynamicPhantom.MinAxisMemSize">DynamicPhantom.MinAxisMemSize</see>
        /// </summary>
        /// <param name="data">double list of cycle data points</param>
        public virtual void Load(List<double> data)
        {
            Load(data, DynamicPhantom.DynamicPhantom.MinAxisMemSize);
        }

        /// <summary>
        /// Load an array of doubles to be used as the motion signal within the normalized (-1,1) range
        /// </summary>
        /// <param name="data">double array of cycle data points</param>
        /// <param name="axisMemSize">provided axis memory size</param>
        public virtual void Load(double[] data, int axisMemSize)
        {
            this.data = new List<double>();

            for (int i = 0; i < data.Length; i++)
            {
                this.data.Add(data[i]);
            }

            CalculateSamples(axisMemSize);
        }

        /// <summary>
        /// Load an array of doubles to be used as the motion signal within the normalized (-1,1) range
        /// using the standard method for minimum axis memory as defined in 
        /// <see cref="DynamicPhantom.DynamicPhantom.MinAxisMemSize">DynamicPhantom.MinAxisMemSize</see>
        /// </summary>
        /// <param name="data">double array of cycle data points</param>
        public virtual void Load(double[] data)
        {
            Load(data, DynamicPhantom.DynamicPhantom.MinAxisMemSize);
        }

        /// <summary>
        /// Calculate the number of samples to return for this data set. If more than 3600 for a data based signal then reduce
        /// the sample count depending on the samples per second of motion cycle; otherwise calculate all samples as provided. CalculatedSamples are capped at the axis
        /// memory size of the current controller.
        /// </summary>
        protected void CalculateSamples(int axisMemSize)
        {
            // Reduction only applies to tables longer than 3600 when axis memory is not above the
            // minimum. Larger memories keep every sample, subject to the cap.
            if (data.Count > 3600 && axisMemSize <= DynamicPhantom.DynamicPhantom.MinAxisMemSize)
            {
                // The ratio is samples per second. For example, 4000 samples over a 4 s cycle
                // gives 1000/s, which falls in the first branch and yields round(500 * 4) = 2000
                // samples.
                double ratio = data.Count / cycleTime;

                if (ratio > 20)
                {
                    calculatedSamples = (int)Math.Round((ratio / 2) * cycleTime);
                }
                else if (ratio > 10)
                {
                    calculatedSamples = (int)Math.Round((ratio / 1.75) * cycleTime);
                }
                else
                {
                    calculatedSamples = (int)Math.Round((ratio / 1.5) * cycleTime);
                }
            }
            else
            {
                calculatedSamples = data.Count;
            }

            //Cap the cycle sample count to the axis memory size
            if (calculatedSamples > axisMemSize)
            {
                calculatedSamples = axisMemSize;
            }
        }

        /// <summary>
        /// Calculate the number of samples to return for this data set. If more than 3600 for a data based signal then reduce
        /// the sample count depending on the samples per second of motion cycle; otherwise calculate all samples as provided. CalculatedSamples are capped at the axis
        /// memory size of the current controller.
        /// </summary>
        protected void CalculateSamples()
        {
            CalculateSamples(DynamicPhantom.DynamicPhantom.MinAxisMemSize);
        }

        /// <summary>
        /// Normalize the set of double data points specified by the user or preset to within a range of -1 to 1
        /// </summary>
        protected virtual void Normalize()
        {
            List<double> normData = new List<double>();
            double max = double.NaN, min = double.NaN, rangeFactor;

            foreach (double d in data)
            {
                // NaN marks the first element. Because the branches use else-if, the first value
                // seeds both max and min.
                if (double.IsNaN(max))
                {
                    max = d;
                    min = d;
                }
                else if (d > max)
                {
                    max = d;
                }
                else if (d < min)
                {
                    min = d;
                }

                normData.Add(d);
            }

            // Rounding to 10 decimal places makes a nearly flat table count as flat.
            rangeFactor = Math.Round(Math.Abs(max - min), 10);

            if (rangeFactor > 0)
            {
                for (int i = 0; i < normData.Count; i++)
                {
                    // Values are mapped linearly so min becomes -1 and max becomes 1. For example,
                    // with min 2 and max 6, a value of 4 maps to 0.
                    normData[i] = ((normData[i] - min) * 2 / rangeFactor) - 1;
                }
            }
            else
            {
                for (int i = 0; i < normData.Count; i++)
                {
                    // A flat table is shifted to all zeros.
                    normData[i] = normData[i] - min;
                }
            }

            data = normData;
        }
        #endregion

        #region Find X and Y

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal override double FindY(double x, bool useSin)
        {
            //No data, still helpful for initializing points
            if (data.Count == 0)
            {
                return startPosition;
            }

            x += phaseShift;

            // x is wrapped into one cycle, and negative times wrap backward. For example, with
            // cycleTime 4, x = -1 becomes 3.
            if (x >= 0) { x = x % cycleTime; }
            else { x = cycleTime - Math.Abs(x % cycleTime); }

            double interval = cycleTime / data.Count;
            int lowerIndex = (int)Math.Floor(x / interval);
            // Floor and ceiling pick the table samples on either side of x. They are equal when x
            // falls exactly on a sample.
            int upperIndex = (int)Math.Ceiling(x / interval);

            double x1, x2, y1;
            if (lowerIndex < 0)
            {
                x1 = lowerIndex * interval;
                y1 = data[0];
            }
            else if (lowerIndex > (data.Count - 1))
            {
                x1 = (lowerIndex * data.Count) - 1;
                y1 = data[data.Count - 1];
            }
            else
            {
                x1 = lowerIndex * interval;
                y1 = data[lowerIndex];
            }

            double y2;
            if (upperIndex < 0)
            {
                x2 = upperIndex * interval;
                y2 = data[0];
            }
            else if (upperIndex > (data.Count - 1))
            {
                x2 = upperIndex * interval;
                y2 = data[0];
            }
            else
            {
                x2 = upperIndex * interval;
                y2 = data[upperIndex];
            }

            // On an exact sample no interpolation is needed.
            if (x1 == x2)
            {
                return ((useSin) ? SinAmplitude : amplitude) * y1 + startPosition;
            }

            double rise = y2 - y1;

            double yOffset;
            double run = x2 - x1;

            double radians = Math.Atan(rise / run);
            double xPrime = x - x1;

            // tan(atan(rise/run)) is rise/run, so this is ordinary linear interpolation between y1
            // and y2.
            yOffset = Math.Tan(radians) * xPrime;

            return ((useSin) ? SinAmplitude : amplitude) * (y1 + yOffset) + startPosition;
        }
        #endregion

        #region Normalize

        /// <summary>
        /// Tailored specifically for normalizing cardiac motion signals
        /// </summary>
        protected void NormalizeCardiac()
        {
            List<double> normData = new List<double>();
            double max = double.NaN, min = double.NaN;

            foreach (double d in data)
            {
                if (double.IsNaN(max))
                {
                    max = d;
                    min = d;
                }
                else if (d > max)
                {
                    max = d;
                }
                else if (d < min)
                {
                    min = d;
                }

                normData.Add(d);
            }

            for (int i = 0; i < normData.Count; i++)
            {
                // Each value is divided by the maximum and scaled by 10, so the maximum becomes
                // 10. A maximum of zero produces infinities or NaN.
                normData[i] = (normData[i] / max) * 10;
            }

            data = normData;
        }
        #endregion
    }
}
