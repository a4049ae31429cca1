/*
 * Converts a decimal angle in degrees to radians as double.
 */
using System;

namespace MotionControl
{
	public static class NumericExtensions
	{
		public static double ToRadians(this decimal degrees)
		{
			return (Math.PI / 180) * (double)degrees;
		}
	}
}
