namespace Sage.ELNETIA.EstimatingInterface.Validation
{
    /// <summary>
    /// What the validation does with a problem it finds.
    /// </summary>
    internal enum ValidationMode
    {
        /// <summary>Asks the user to fix it.</summary>
        Fix,

        /// <summary>Only reports it.</summary>
        ReportOnly,
    }
}
