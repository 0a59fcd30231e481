namespace VelreLor.AccountingCore
{
    /// <summary>
    /// The amount comparisons of <see cref="AcctgMath"/> as extension methods (the setup windows call them on amounts;
    /// AcctgMath's own methods stay plain, as the services import them with <c>using static</c>).
    /// </summary>
    public static class AcctgMathExtensions
    {
        /// <summary>True when the amount is zero within the rounding tolerance.</summary>
        public static bool IsZero(this double value)
        {
            return AcctgMath.IsZero(value);
        }

        /// <summary>True when the amount is not zero within the rounding tolerance.</summary>
        public static bool IsNotZero(this double value)
        {
            return AcctgMath.IsNotZero(value);
        }

        /// <summary>True when the amounts differ beyond the rounding tolerance.</summary>
        public static bool IsNotEqual(this double first, double second)
        {
            return AcctgMath.IsNotEqual(first, second);
        }
    }
}
