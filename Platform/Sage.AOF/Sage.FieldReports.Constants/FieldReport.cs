namespace Sage.FieldReports.Constants
{
    /// <summary>
    /// Names of the field report header in the field report entities: its table and its job column.
    /// </summary>
    public static class FieldReport
    {
        /// <summary>The header table's name.</summary>
        public static string TableName
        {
            get { return "FieldReport"; }
        }

        /// <summary>The job column.</summary>
        public static string Job
        {
            get { return "FRJOB"; }
        }
    }
}
