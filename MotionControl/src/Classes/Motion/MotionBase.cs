using System;
using System.Linq;

namespace MotionControl.Classes.Motion
{
    /// <summary>
    /// Base class for all motion signals
    /// </summary>
    public abstract class MotionBase
    {
        #region Protected Fields

        protected double amplitude;
        protected double sinAmplitude;
        protected double cycleTime;
        protected double phaseShift;
        protected double startPosition;
        protected int calculatedSamples;

        #endregion

        #region Private Fields

        private MotionPointList gatePoints;
        private MotionPointList gateSwitchPoints;

        #endregion

        #region Public Properties

        /// <summary>
        /// Amplitude of this motion signal. If inverted this reduces the start position 
        /// instead of increasing it.
        /// </summary>
        public double Amplitude
        {
            get
            {
                return amplitude;
            }

            set
            {
                amplitude = value;
            }
        }

        /// <summary>
        /// Amplitude of this motion signal when adding a sin depth displacement. If inverted this reduces the start position 
        /// instead of increasing it.
        /// </summary>
        public double SinAmplitude
        {
            get
            {
                return sinAmplitude;
            }

            set
            {
                sinAmplitude = value;
            }
        }

        /// <summary>
        /// Cycle time for this motion signal in seconds
        /// </summary>
        public double CycleTime
        {
            get
            {
                return cycleTime;
            }

            set
            {
                cycleTime = value;
            }
        }

        /// <summary>
        /// Phase shift for this motion signal in seconds.
        /// </summary>
        public double PhaseShift
        {
            get
            {
                return phaseShift;
            }

            set
            {
                phaseShift = value;
            }
        }

        /// <summary>
        /// Start position for this motion signal in microns
        /// </summary>
        public double StartPosition
        {
            get
            {
                return startPosition;
            }

            set
            {
                startPosition = value;
            }
        }

        /// <summary>
        /// Number of samples to be calculated for this motion signal
        /// </summary>
        public virtual int CalculatedSamples
        {
            get
            {
                return calculatedSamples;
            }
        }
        #endregion

        #region MotionBase Constructors

        /// <summary>
        /// Instance a new motion signal base class with default motion values
        /// </summary>
        public MotionBase()
        {
            amplitude = 0;
            cycleTime = 4;
            phaseShift = 0;
            startPosition = 0;
            calculatedSamples = 200;
        }
        #endregion

        #region Rotational Amplitude

        /// <summary>
        /// Calculate the new rotational amplitude based on the orthogonal amplitude of AP and LR
        /// </summary>
        public void SetRotationalAmplitude(double apAmplitude, double lrAmplitude, double targetDistance)
        {
            // Worked example: apAmplitude = 3000, lrAmplitude = 4000 and targetDistance = 100000 give sqrt(6000² +
            // 8000²) = 10000, so Asin(10000 / 200000) = Asin(0.05), about 2.87 degrees. The result
            // is in degrees, and if the combined excursion exceeds targetDistance the ratio passes
            // 1 and Math.Asin returns NaN.
            amplitude = Math.Asin(Math.Sqrt(Math.Pow(2 * apAmplitude, 2) + Math.Pow(2 * lrAmplitude, 2)) / (targetDistance * 2)) * (180 / Math.PI);
        }
        #endregion

        #region Get Points

        /// <summary>
        /// Get a motion point from the motion signal at the provided X value on the cycle
        /// </summary>
        /// <param name="x">X value for a point on the cycle</param>
        /// <returns>Cycle point corresponding with the provided X value</returns>
        public virtual MotionPoint GetPoint(double x)
        {
            MotionPoint p = new MotionPoint();

            double y = FindY(x, false);

            p.X = x;
            p.Y = y;

            return p;
        }

        /// <summary>
        /// Get a point list for the motion based on any provided start and end marks in time (x).
        /// </summary>
        /// <param name="start">Start time on the cycle</param>
        /// <param name="end">End time on the cycle</param>
        /// <returns>Point list for the cycle</returns>
        public virtual MotionPointList GetPoints(double start, double end, int samples, bool useSin = false)
        {
            MotionPointList pointList = new MotionPointList();
            gatePoints = new MotionPointList();

            double x = start;
            double y = 0;
            // The step is the span divided by the sample count, so points sit at start, start +
            // step, and so on, and end itself is never sampled. For 0 to 4 with 200 samples the
            // step is 0.02 and the last x is 3.98. When samples is zero the step is infinite and
            // the loop is skipped.
            double increment = Math.Abs(end - start) / samples;
            int i = 0;

            // An empty list comes back when start >= end or the step is zero. This holds even
            // though gatePoints was already reset just above.
            if ((start < end) && increment > 0)
            {

                // The count limit stops the loop even if floating-point rounding leaves x just
                // below end after the last step.
                while (x < end && pointList.Count < samples)
                {
                    x = start + (increment * i);
                    y = FindY(x, useSin);
                    pointList.Add(new MotionPoint(x, y));
                    i++;
                }
            }

            return pointList;
        }

        /// <summary>
        /// Get the list of cycle points from the start position defined to the end position defined and fill an
        /// additional point list with the corresponding gating points which define the duty cycle for gating on and off during each
        /// gating transition.
        /// </summary>
        /// <param name="start">Start time on the cycle</param>
        /// <param name="end">End time on the cycle</param>
        /// <param name="samples">Number of samples to calculate</param>
        /// <param name="gatingOn">Value to specify whether cycle or gating signals are calculated</param>
        /// <param name="inverted">Value to specify whether the gating point list signal is inverted or not</param>
        /// <param name="switchValueOn">On-switch position at which the gating signal is turned on</param>
        /// <param name="switchValueOff">Off-switch position at which the gating signal is turned off</param>
        /// <param name="switchOnIncreasing">True if switchOn threshold is reached on increasing Y position</param>
        /// <param name="switchOffIncreasing">True if switchOff threshold is reached on increasing Y position</param>
        /// <returns>The filled motion point list </returns>
        public virtual MotionPointList GetPointsAndCacheGatePoints(double start, double end, int samples, bool gatingOn, bool inverted, double switchValueOn, double switchValueOff, bool switchOnIncreasing, bool switchOffIncreasing)
        {
            if (!gatingOn)
            {
                gateSwitchPoints = new MotionPointList();
                return GetPoints(start, end, samples);
            }

            MotionPointList pointList = new MotionPointList();

            gatePoints = new MotionPointList();
            gateSwitchPoints = new MotionPointList();

            double x = start;
            double y = 0;
            double lastY = FindY(start, false);
            // This uses the same step rule as GetPoints, so gate points share x values with the
            // returned motion points.
            double increment = Math.Abs(end - start) / samples;

            //Values for detecting increase or decrease of y between points
            bool increasing = true;
            int i = 0;

            //Gating light values
            bool gateOn = false;
            bool chaseState = false;

            //Used for chasing above threshold
            double switchValue = 0.0;

            if ((start < end) && increment > 0)
            {

                while (x < end && pointList.Count < samples)
                {
                    x = start + (increment * i);
                    y = FindY(x, false);

                    // The first sample is compared with itself, so it counts as increasing and
                    // crosses no threshold.
                    increasing = y >= lastY;

                    pointList.Add(new MotionPoint(x, y));
                    i++;

                    //Gating section
                    //Calculate the next gate signal depending on the motion signal above or below amplitude threshold and whether inverted
                    //If not chasing, reverses the gating signal on transition. If chasing and the chasing
                    //state is currently off, if the motion signal goes above threshold and is on increasing cycle, then turn on.
                    //Keep chasing state on until the motion signal drops below threshold and is on decreasing cycle.
                    //This creates a 50% duty cycle for breath holds.
                    bool nextGateState = false;
                    // The gate stays in its chase state until the matching threshold crossing
                    // occurs, which gives the on/off latch its hysteresis.
                    nextGateState = chaseState;

                    if (!chaseState)
                    {
                        // The switch-on is accepted only when the sample steps across
                        // switchValueOn in the configured direction. A signal that starts beyond
                        // the threshold does not switch on until it crosses it.
                        if ((switchOnIncreasing && increasing && lastY < switchValueOn && y >= switchValueOn) ||
                            (!switchOnIncreasing && !increasing && lastY >= switchValueOn && y < switchValueOn))
                        {
                            nextGateState = true;
                            switchValue = switchValueOn;
                        }
                    } else
                    {
                        if ((switchOffIncreasing && increasing && y >= switchValueOff && lastY < switchValueOff) ||
                            (!switchOffIncreasing && !increasing && y < switchValueOff && lastY >= switchValueOff))
                        {
                            nextGateState = false;
                            switchValue = switchValueOff;
                        }
                    }

                    // The latch is stored before inversion, so inverted only changes the output
                    // level and not the crossing logic.
                    chaseState = nextGateState;

                    if (inverted)
                    {
                        //invert the next state signal
                        nextGateState = !nextGateState;
                    }

                    // 5 and 0 are the on and off output levels for the gate trace.
                    double nextState = nextGateState ? 5 : 0;

                    // Two points at the same x are added on each change, one at the old level and
                    // one at the new. This makes the plotted gate trace a vertical square edge
                    // instead of a ramp.
                    if (gateOn != nextGateState)
                    {
                        //if the next state is different from the current, add a switch point

                        //first stage switch at last x value and current gate value
                        gatePoints.Add(new MotionPoint()
                        {
                            X = x,
                            Y = gateOn ? 5 : 0,
                        });

                        //cache the actual switch point for graphing
                        gateSwitchPoints.Add(new MotionPoint(x, switchValue));
                    }

                    //update current state to state machine calculated next state signal
                    gateOn = nextGateState;

                    //add switch at current x and next state signal
                    gatePoints.Add(new MotionPoint()
                    {
                        X = x,
                        Y = nextState,
                    });

                    //cache the current y analog value used to track cycle changes for the next loop iteration
                    lastY = y;
                }
            }
            //End of gating section

            return pointList;
        }

        /// <summary>
        /// Get a motion point list from the motion cycle based on the calculated sample size using the provided
        /// start and end cycle times. See related definition <see cref="GetPoints(double, double, int, bool)">GetPoints</see>
        /// in base motion class.
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="useSin">Boolean to indicate that the sin amplitude should be used for the calculated points.</param>
        /// <returns>Point list for the cycle</returns>
        public virtual MotionPointList GetPoints(double start, double end, bool useSin = false)
        {
            // CalculatedSamples is virtual, so subclasses decide the default resolution here.
            return GetPoints(start, end, CalculatedSamples, useSin);
        }

        /// <summary>
        /// Specialized motion retrieval function.
        /// Get motion points from the cycle based on start and end x cycle values
        /// and x is only included in those bounded by the provided upper and lower bounds.
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Point list for the cycle within the upper and lower bounds</returns>
        public virtual MotionPointList GetPoints(double start, double end, double upperBound, double lowerBound, int samples)
        {
            MotionPointList pointList = new MotionPointList();

            double x = start;
            double y = 0;
            double increment = Math.Abs(end - start) / samples;
            int i = 0;

            if ((start < end) && increment > 0)
            {

                while (x < end && pointList.Count < samples)
                {
                    x = start + (increment * i);
                    y = FindY(x, false);

                    /**
                     * Here we are getting only points between the upper and lower bound. Notice the test is set to be inclusive.
                     * Ths is intentional, once this method is called we are assuming we have overall gated in the motion control
                     * state machine and would like the start and end positions included. We also do this to accommodate software limitation
                     * when gating into waveforms. <DEV079/>
                     */
                    if (y <= upperBound && y >= lowerBound)
                    {
                        pointList.Add(new MotionPoint(x, y));
                    }

                    // i moves forward for every sample, kept or not, so the x spacing stays
                    // uniform and skipped points leave gaps instead of shifting later points.
                    i++;
                }
            }

            return pointList;
        }

        /// <summary>
        /// Get a motion point list from the motion cycle based on the calculated sample size using the provided
        /// start and end cycle times and provided upper and lower bounds. Only those points which are inclusive of the
        /// bounds specified are included in the returned list. See related definition
        /// <see cref="GetPoints(double, double, double, double, int)">GetPoints</see> in base motion class.
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Point list for the cycle within the upper and lower bounds</returns>
        public virtual MotionPointList GetPoints(double start, double end, double upperBound, double lowerBound)
        {
            return GetPoints(start, end, upperBound, lowerBound, calculatedSamples);
        }

        /// <summary>
        /// The gate points calculated from the motion signal
        /// </summary>
        public MotionPointList GatePoints
        {
            get
            {
                return gatePoints;
            }
        }

        /// <summary>
        /// The gate switch points calculated from the motion signal
        /// </summary>
        public MotionPointList GateSwitchPoints
        {
            get
            {
                return gateSwitchPoints;
            }
        }
        #endregion

        #region Point Operations

        /// <summary>
        /// Calculate whether a sample is between a left and right boundary. Accepts
        /// data input with a negative slope but monotonic per recommended usage.
        /// </summary>
        /// <param name="sample">Sample for location detection</param>
        /// <param name="left">Lower bound of condition</param>
        /// <param name="right">Upper bound of condition</param>
        /// <returns></returns>
        private bool isBetween(double sample, double left, double right)
        {
            bool result = false;

            // Only the far endpoint counts as inside, so a sample equal to left is false in either
            // direction. For example, isBetween(2, 1, 3) and isBetween(2, 3, 1) are true, while
            // isBetween(1, 1, 3) is false.
            if ((sample > left && sample <= right) ||
                (sample < left && sample >= right))
            {

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Calculate the average position for the provided start and end cycle times using the total available samples
        /// taken from the point list generated in the base class method <see cref="GetPoints(double, double, int, bool)">GetPoints</see>
        /// </summary>
        /// <param name="start">Start time of the cycle</param>
        /// <param name="end">End time of the cycle</param>
        /// <returns>Average position of the cycle</returns>
        public virtual double GetAveragePosition(double start, double end, int samples)
        {
            MotionPointList pointList = GetPoints(start, end, samples);
            double average = 0;

            // An empty list returns 0 rather than dividing by zero.
            if (pointList.Count > 0)
            {
                for (int i = 0; i < pointList.Count; i++)
                {
                    average += pointList[i].Y;
                }

                average /= pointList.Count;
            }
            return average;
        }

        /// <summary>
        /// Calculate the average position for the provided start and end cycle times using the total available samples.
        /// Resulting average position is calculated from the point list defined in the provided
        /// method <see cref="GetPoints(double, double, int, bool)">GetPoints</see> in base motion class.
        /// </summary>
        /// <param name="start">Start time of the cycle</param>
        /// <param name="end">End time of the cycle</param>
        /// <returns>Average position of the cycle</returns>
        public virtual double GetAveragePosition(double start, double end)
        {
            return GetAveragePosition(start, end, calculatedSamples);
        }

        /// <summary>
        /// Calculate the average position for the provided start and end cycle times using
        /// upper and lower bound where only points internal to those bounds are considered and user specified sample count.
        /// Resulting average position is calculated from the point list defined in the provided
        /// method <see cref="GetPoints(double, double, double, double, int)">GetPoints</see> in base motion class.
        /// </summary>
        /// <param name="start">Start time of the cycle</param>
        /// <param name="end">End time of the cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Average position of the cycle within the upper and lower bounds</returns>
        public virtual double GetAveragePosition(double start, double end, double upperBound, double lowerBound, int samples)
        {
            MotionPointList pointList = GetPoints(start, end, upperBound, lowerBound, samples);
            double average = 0;

            if (pointList.Count > 0)
            {
                for (int i = 0; i < pointList.Count; i++)
                {
                    average += pointList[i].Y;
                }

                average /= pointList.Count;
            }
            return average;
        }

        /// <summary>
        /// Calculate the average position for the provided start and end cycle times using available
        /// upper and lower bound where only points internal to those bounds are considered.
        /// Resulting average position is calculated from the point list defined in the provided
        /// method <see cref="GetPoints(double, double, double, double, int)">GetPoints</see> in base motion class.
        /// </summary>
        /// <param name="start">Start time of the cycle</param>
        /// <param name="end">End time of the cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Average position of the cycle within the upper and lower bounds</returns>
        public virtual double GetAveragePosition(double start, double end, double upperBound, double lowerBound)
        {
            return GetAveragePosition(start, end, upperBound, lowerBound, calculatedSamples);
        }

        /// <summary>
        /// Calculate the total cycle time based on the provided start and end cycle times
        /// with the respect to an upper and lower bound. <br/> The total time for this duty
        /// cycle is the number of points derived from the calculated point
        /// list method of <see cref="GetPoints(double, double, double, double, int)">GetPoints</see>
        /// in this class times the cycle time per sample.
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Total time of cycle properly bounded</returns>
        public virtual double GetTotalTime(double start, double end, double upperBound, double lowerBound, int samples)
        {
            MotionPointList pointList = GetPoints(start, end, upperBound, lowerBound, samples);
            double total = 0.0;

            if (pointList.Count > 0)
            {
                // Each point is charged CycleTime / samples seconds, whatever span start..end
                // covers. For example, with CycleTime 4 and 200 samples, 50 in-range points give 1
                // second.
                total = pointList.Count * (CycleTime / samples);
            }

            return total;
        }

        /// <summary>
        /// Calculate the total cycle time based on the provided start and end cycle times
        /// with the respect to an upper and lower bound. <br/> The total time for this duty
        /// cycle is the number of points derived from the calculated point
        /// list method of <see cref="GetPoints(double, double, double, double)">GetPoints</see>
        /// in this class times the cycle time per sample.
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="upperBound">Y value upper bound of cycle</param>
        /// <param name="lowerBound">Y value lower bound of cycle</param>
        /// <returns>Total time of cycle properly bounded</returns>
        public virtual double GetTotalTime(double start, double end, double upperBound, double lowerBound)
        {
            return GetTotalTime(start, end, upperBound, lowerBound, calculatedSamples);
        }

        /// <summary>
        /// Calculate the maximum slope of the motion signal<br/>
        /// Calculated by finding the largest absolute difference between consecutive points in the calculated motion cycle then
        /// dividing by the interval.
        /// (interval = cycleTime / point count, maxSlope = maxDelta / interval)
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="samples">Sample count for calculated sets</param>
        /// <param name="maxDelta">Measured maximum delta between two consecutive points</param>
        /// <param name="interval">Time interval between consecutive points</param>
        /// <returns></returns>
        public virtual double GetMaxSlope(double start, double end, int samples, out double maxDelta, out double interval)
        {
            MotionPointList pointList = GetPoints(start, end, samples, false);
            double delta = 0;
            double maxSlope = 0;
            maxDelta = 0.0;
            interval = 0.0;

            // At least two points are needed to form a difference. Otherwise maxSlope, maxDelta
            // and interval all stay 0.
            if (pointList.Count > 1)
            {
                for (int i = 1; i < pointList.Count; i++)
                {
                    delta = Math.Abs(pointList[i].Y - pointList[i - 1].Y);

                    if (delta > maxDelta)
                    {
                        maxDelta = delta;
                    }
                }

                //Overall interval of the total time in seconds / number of points = real time interval in seconds
                interval = CycleTime / pointList.Count;
                maxSlope = maxDelta / interval;
            }

            return maxSlope;
        }

        /// <summary>
        /// Calculate the maximum slope of the motion signal<br/>
        /// Calculated by finding the largest absolute difference between consecutive points in the calculated motion cycle then
        /// dividing by the interval of time between the consecutive points.
        /// (interval = cycleTime / point count, maxSlope = maxDelta / interval)
        /// </summary>
        /// <param name="start">Start time of cycle</param>
        /// <param name="end">End time of cycle</param>
        /// <param name="maxDelta">Measured maximum delta between two consecutive points</param>
        /// <param name="interval">Time interval between consecutive points</param>
        /// <returns>Calculated maximum slope of the signal</returns>
        public virtual double GetMaxSlope(double start, double end, out double maxDelta, out double interval)
        {
            return GetMaxSlope(start, end, calculatedSamples, out maxDelta, out interval);
        }

        #endregion

        #region Protected Abstract Methods

        /// <summary>
        /// Find a Y position for the provided X time
        /// </summary>
        /// <param name="x">X time in seconds for which to find the Y position</param>
        /// <returns>Y position value for provided X time</returns>
        protected internal abstract double FindY(double x, bool useSin);
        #endregion
    }
}
