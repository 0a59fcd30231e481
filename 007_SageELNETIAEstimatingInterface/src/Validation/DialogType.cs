namespace Sage.ELNETIA.EstimatingInterface.Validation
{
    /// <summary>
    /// What a fix or list dialog chooses.
    /// </summary>
    internal enum DialogType
    {
        /// <summary>A cost code.</summary>
        CostCode,

        /// <summary>A category.</summary>
        Category,
    }
}
