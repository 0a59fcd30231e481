// Stand-in for SQL Server's generated ORM column type for a text column that may be NULL
// (Sage.SQL.NullableText): tells NULL apart from a value.
namespace Sage.SQL
{
    /// <summary>
    /// The value of a text column that may be NULL.
    /// </summary>
    public struct NullableText
    {
        private readonly string _value;

        /// <summary>
        /// Holds <paramref name="value"/>; null stands for NULL.
        /// </summary>
        public NullableText(string value)
        {
            _value = value;
        }

        /// <summary>
        /// Whether the column is not NULL.
        /// </summary>
        public bool HasValue => _value != null;

        /// <summary>
        /// The text; null when the column is NULL.
        /// </summary>
        public string Value => _value;

        /// <summary>
        /// The column value of a text.
        /// </summary>
        public static implicit operator NullableText(string value)
        {
            return new NullableText(value);
        }
    }
}
