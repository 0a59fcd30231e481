using System;

namespace VelreLor.AccountingCore
{
    /// <summary>
    /// Comparisons and rounding of accounting amounts that ignore the tiny differences left by
    /// floating point arithmetic.
    /// </summary>
    public static class AcctgMath
    {
        private const double Tolerance = 0.0000001;

        /// <summary>True when the value is zero within the tolerance.</summary>
        public static bool IsZero(double value)
        {
            return Math.Abs(value) < Tolerance;
        }

        /// <summary>True when the value is not zero within the tolerance.</summary>
        public static bool IsNotZero(double value)
        {
            return !IsZero(value);
        }

        /// <summary>True when the two values differ by more than the tolerance.</summary>
        public static bool IsNotEqual(double first, double second)
        {
            return !IsZero(first - second);
        }

        /// <summary>True when first exceeds second by more than the tolerance.</summary>
        public static bool IsGreaterThan(double first, double second)
        {
            return first - second >= Tolerance;
        }

        /// <summary>True when first is below second by more than the tolerance.</summary>
        public static bool IsLessThan(double first, double second)
        {
            return second - first >= Tolerance;
        }

        /// <summary>Rounds half away from zero to the given number of decimals.</summary>
        public static double Round(double value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
