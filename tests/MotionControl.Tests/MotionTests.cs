/*
 * Tests the motion classes directly, without a form. It checks known points of each waveform, the
 * effect of phase shift, start position and SinAmplitude, the cardiac IS signal combined with
 * breathing, and the rotational motion built from AP and LR. Create gives every motion amplitude
 * 10 and a 4 s cycle, the values the theory's expected points assume.
 */
using System;
using MotionControl.Classes.Motion;
using Xunit;

namespace MotionControl.Tests
{
    public class MotionTests
    {
        private static MotionBase Create(MotionType type)
        {
            MotionBase motion = MotionFactory.Create(type);
            motion.Amplitude = 10;
            motion.CycleTime = 4;
            return motion;
        }

        // Amplitude 10, cycle 4 s; the tables have 200 entries, 0.02 s apart.
        [Theory]
        [InlineData(MotionType.Sin, 1, 10)]
        [InlineData(MotionType.Cos4, 1, -5)]       // 2 * cos^4(pi/4) - 1 = -0.5
        [InlineData(MotionType.Cos6, 1, -7.5)]     // 2 * cos^6(pi/4) - 1 = -0.75
        [InlineData(MotionType.Sawtooth, 1, 0)]
        [InlineData(MotionType.Sawtooth, 3.5, -5)]
        [InlineData(MotionType.Sharkfin, 1, 5.546)] // fast rise: past the middle at a quarter cycle
        [InlineData(MotionType.Sharkfin, 3, -5.546)]
        [InlineData(MotionType.ContinuousDrift, 1.7, 0)]
        [InlineData(MotionType.ContinuousDrift, 3.4, 10)]
        [InlineData(MotionType.TransientExcursion, 1.6, 10)]
        [InlineData(MotionType.TransientExcursion, 2.4, -10)]
        [InlineData(MotionType.PersistentExcursion, 0.8, -10)]
        [InlineData(MotionType.PersistentExcursion, 3.6, 10)]
        public void WaveformsPassTheirKnownPoints(MotionType type, double x, double expected)
        {
            // Compared to three decimal places.
            Assert.Equal(expected, Create(type).GetPoint(x).Y, 3);
        }

        [Fact]
        public void PhaseShiftStartPositionAndSinAmplitudeApply()
        {
            MotionBase motion = Create(MotionType.Sawtooth);
            motion.PhaseShift = 1;
            motion.StartPosition = 5;
            motion.SinAmplitude = 2;

            Assert.Equal(15, motion.GetPoint(1).Y, 6);      // 1 + 1 s: the top
            Assert.Equal(5, motion.GetPoint(-2).Y, 6);      // -2 + 1 s wraps back to 3 s
            Assert.Equal(7, motion.GetPoints(1, 2, 1, true)[0].Y, 6);
        }

        [Fact]
        public void CardiacIsCombinedAddsTheBreathingExcursionOnce()
        {
            MotionCardiacISCombined combined = (MotionCardiacISCombined)MotionFactory.CreateCardiacISCombined(CardiacIsView.Apex, MotionType.Sin);
            MotionBase cardiac = MotionFactory.CreateCardiacIS(CardiacIsView.Apex);
            foreach (MotionBase m in new[] { combined.CardiacSignal, cardiac })
            {
                m.CycleTime = 1;
                m.StartPosition = 5;
                m.Amplitude = 4;
            }
            // The breathing sine has a 4 s cycle against the cardiac 1 s, so at whole seconds the
            // cardiac part is back at its 0 s point.
            combined.BreathingSignal.CycleTime = 4;
            combined.BreathingSignal.StartPosition = 5;
            combined.BreathingSignal.Amplitude = 3;

            // 1 s and 3 s: the same cardiac point, breathing at its top and its bottom.
            Assert.Equal(cardiac.GetPoint(0).Y + 3, combined.GetPoint(1).Y, 6);
            Assert.Equal(cardiac.GetPoint(0).Y - 3, combined.GetPoint(3).Y, 6);
        }

        [Fact]
        public void RotationalMotionFollowsTheAngleOfLr()
        {
            MotionBase ap = Create(MotionType.Sin);
            MotionBase lr = Create(MotionType.Sin);
            lr.Amplitude = 1;

            // Start angle 0 and target distance 100, so the LR amplitude of 1 gives a ratio of
            // 0.01.
            MotionBase rot = MotionFactory.CreateRotational(ap, lr, 0, 100);

            // At start angle 0 the angle is asin(LR / targetDistance): asin(0.01) = 0.57296 degrees.
            double degrees = Math.Asin(0.01) * 180 / Math.PI;
            Assert.Equal(degrees, rot.Amplitude, 6);
            // The LR sine is at its top at 1 s and at its bottom at 3 s, so the angle is positive,
            // then negative.
            Assert.Equal(degrees, rot.GetPoint(1).Y, 6);
            Assert.Equal(-degrees, rot.GetPoint(3).Y, 6);
        }
    }
}
