// Stand-in for SQL Server's query operators of the generated ORM (Sage.SQL): how the terms of a
// WHERE clause are joined and compared.
namespace Sage.SQL
{
    /// <summary>
    /// How the terms of a WHERE clause are joined.
    /// </summary>
    public enum DyadicOperator
    {
        /// <summary>All terms must hold.</summary>
        And,

        /// <summary>One term must hold.</summary>
        Or
    }

    /// <summary>
    /// How a column is compared with a value in a WHERE term.
    /// </summary>
    public enum ComparisonOperator
    {
        /// <summary>Column equals the value.</summary>
        Equals,

        /// <summary>Column differs from the value.</summary>
        NotEquals,

        /// <summary>Column is less than the value.</summary>
        LessThan,

        /// <summary>Column is at most the value.</summary>
        LessThanOrEquals,

        /// <summary>Column is greater than the value.</summary>
        GreaterThan,

        /// <summary>Column is at least the value.</summary>
        GreaterThanOrEquals
    }
}
