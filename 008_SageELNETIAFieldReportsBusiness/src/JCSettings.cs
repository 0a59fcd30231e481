namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Holds the two job cost flags read from the settings row; a new instance leaves both false.
    /// </summary>
    class JCSettings
    {

        /// <summary>
        /// indicates whether or not using extras
        /// </summary>
        internal bool UseExtras;

        /// <summary>
        /// indicates whether or not using categories
        /// </summary>
        internal bool UseCategories;

    }
}
