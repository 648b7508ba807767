/*
 * Tolerance comparisons for doubles and floats, all through one shared epsilon of 0.0001; the
 * float overloads widen to double first.
 */
using System;

namespace System
{
	public static class MoreMathExtensions
	{
		private static readonly Epsilon DefaultEpsilon = new Epsilon(0.0001);
		
		public static bool AlmostEqual(this double a, double b) => DefaultEpsilon.IsEqual(a, b);
		public static bool NotTheLeastEqual(this double a, double b) => DefaultEpsilon.IsNotEqual(a, b);
		public static bool IsZero(this double value) => AlmostEqual(value, 0);
		public static bool IsNotZero(this double value) => NotTheLeastEqual(value, 0);
		public static bool IsZero(this float value) => IsZero((double)value);
		public static bool IsNotZero(this float value) => IsNotZero((double)value);

		struct Epsilon
		{
			private readonly double Value;

			public Epsilon(double value) { Value = value; }

			internal bool IsEqual(double a, double b)
			{
				// The exact check lets equal infinities match, since subtracting them gives NaN.
				return a == b || Math.Abs(a - b) < Value;
			}
			
			internal bool IsNotEqual(double a, double b)
			{
				// A difference of exactly 0.0001 returns false both here and in IsEqual, so the
				// two are not strict opposites.
				return !(a == b) && Math.Abs(a - b) > Value;
			}
		}
	}
}
