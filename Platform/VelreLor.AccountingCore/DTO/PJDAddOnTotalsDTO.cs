using System;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Running price and cost totals of change request add-ons, rounded to a number of decimals.
    /// </summary>
    public class PJDAddOnTotalsDTO
    {
        private readonly int _decimals;

        /// <summary>
        /// Creates totals that start at zero.
        /// </summary>
        /// <param name="decimals">The decimals the rounded totals keep.</param>
        public PJDAddOnTotalsDTO(int decimals)
            : this(decimals, 0, 0)
        {
        }

        /// <summary>
        /// Creates totals that start at a price and a cost.
        /// </summary>
        /// <param name="decimals">The decimals the rounded totals keep.</param>
        /// <param name="price">The starting price.</param>
        /// <param name="cost">The starting cost.</param>
        public PJDAddOnTotalsDTO(int decimals, double price, double cost)
        {
            _decimals = decimals;
            Price = price;
            Cost = cost;
        }

        /// <summary>
        /// Gets or sets the price total.
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Gets or sets the cost total.
        /// </summary>
        public double Cost { get; set; }

        /// <summary>
        /// Gets the price total rounded to the decimals.
        /// </summary>
        public double RoundedPrice => Math.Round(Price, _decimals, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Gets the cost total rounded to the decimals.
        /// </summary>
        public double RoundedCost => Math.Round(Cost, _decimals, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Adds an amount to the price total.
        /// </summary>
        /// <param name="amount">The amount.</param>
        public void IncrementPrice(double amount)
        {
            Price += amount;
        }

        /// <summary>
        /// Adds an amount to the cost total.
        /// </summary>
        /// <param name="amount">The amount.</param>
        public void IncrementCost(double amount)
        {
            Cost += amount;
        }

        /// <summary>
        /// Sets both totals back to zero.
        /// </summary>
        public void Reset()
        {
            Price = 0;
            Cost = 0;
        }
    }
}
