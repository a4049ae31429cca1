using System;
using MotionControl.Classes.Validation;
using Xunit;

namespace MotionControl.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void NormalizeClampsIntoEachRange()
        {
            // Plain range.
            Assert.Equal(20m, IsAmplitudeRange.Normalize(25m));

            // The 4D CT QA rod raises the AP limit.
            Assert.Equal(5m, ApAmplitudeRange.Normalize(8m, false));
            Assert.Equal(8m, ApAmplitudeRange.Normalize(8m, true));

            // OO8PL: the limit follows the platform angle (20 mm of travel).
            Assert.Equal(20 * Math.Tan(15 * Math.PI / 180), (double)DynamicSunApAmplitudeRange.Normalize(9m, 15m), 9);
            Assert.Equal(10d, (double)DynamicSunAmplitudeRange.Normalize(25m, 60m), 9);

            // Pelvis: IS and AP form a chord, at most the diameter 2 * 2 = 4, so AP 3 leaves sqrt(7).
            Assert.Equal(Math.Sqrt(7), (double)DynamicPelvisIsAmplitudeRange.Normalize(4m, 3m, 2m), 9);
            Assert.Equal(4.5m, DynamicPelvisApAmplitudeRange.Normalize(1m, 6m, 50m));
        }

        [Fact]
        public void PlatformConversionsFollowTheTiltAndRoundTrip()
        {
            // Platform travel 10 at AP 10 and LAT 30 degrees: IS 10 cos 30, AP 10 tan 10, LR 10 sin 30.
            decimal apAngle = 10m, latAngle = 30m;
            decimal isValue = (decimal)(10 * Math.Cos(Math.PI / 6));

            decimal ap = DynamicSunAmplitudeRange.APValueFromISValue(isValue, apAngle, latAngle);
            decimal lr = DynamicSunAmplitudeRange.LATValueFromISValue(isValue, apAngle, latAngle);
            Assert.Equal(10 * Math.Tan(Math.PI / 18), (double)ap, 9);
            Assert.Equal(5d, (double)lr, 9);
            Assert.Equal(10d, (double)DynamicSunAmplitudeRange.GetISinValue(isValue, latAngle), 9);

            Assert.Equal((double)isValue, (double)DynamicSunAmplitudeRange.ISValueFromAPValue(ap, apAngle, latAngle), 9);
            Assert.Equal((double)isValue, (double)DynamicSunAmplitudeRange.ISValueFromLRValue(lr, apAngle, latAngle), 9);
            Assert.Equal((double)lr, (double)DynamicSunAmplitudeRange.LRValueFromAPValue(ap, apAngle, latAngle), 9);
            Assert.Equal((double)ap, (double)DynamicSunAmplitudeRange.APValueFromLRValue(lr, apAngle, latAngle), 9);

            // A zero tilt moves nothing on that axis, so nothing can be derived from it.
            Assert.Equal(0m, DynamicSunAmplitudeRange.ISValueFromLRValue(3m, apAngle, 0m));
        }
    }
}
