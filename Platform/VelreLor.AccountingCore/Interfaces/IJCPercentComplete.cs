namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The percent complete of a job, extra or category, as the percent complete repositories return it.
    /// </summary>
    public interface IJCPercentComplete
    {
        /// <summary>The percent complete.</summary>
        double Percent_Complete { get; }
    }
}
