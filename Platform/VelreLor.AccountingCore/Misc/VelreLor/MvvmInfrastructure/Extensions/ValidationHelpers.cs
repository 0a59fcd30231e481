using System;
using System.Globalization;

namespace VelreLor.MvvmInfrastructure.Extensions
{
    /// <summary>
    /// Checks of values typed into the setup windows.
    /// </summary>
    public static class ValidationHelpers
    {
        /// <summary>
        /// Parses an amount and checks its range and decimals: gives the error text (empty when the amount is
        /// accepted) and the amount.
        /// </summary>
        public static Tuple<string, double> ValidateDouble(this string value, double min, double max, int decimals)
        {
            double amount;
            if (String.IsNullOrWhiteSpace(value))
            {
                amount = 0;
            }
            else if (!Double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
            {
                return Tuple.Create("Enter a number.", 0.0);
            }

            if (amount < min || amount > max)
            {
                return Tuple.Create(String.Format(CultureInfo.CurrentCulture, "Enter a number from {0} to {1}.", min, max), amount);
            }

            if (Math.Round(amount, decimals) != amount)
            {
                return Tuple.Create(String.Format(CultureInfo.CurrentCulture, "Enter at most {0} decimal places.", decimals), amount);
            }

            return Tuple.Create(String.Empty, amount);
        }
    }
}
