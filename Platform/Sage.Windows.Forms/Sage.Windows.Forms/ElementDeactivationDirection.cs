namespace Sage.Windows.Forms
{
    /// <summary>
    /// The direction in which the wizard leaves a page.
    /// </summary>
    public enum ElementDeactivationDirection
    {
        /// <summary>Back to the previous page.</summary>
        edirPrevious,
        /// <summary>On to the next page (or finish on the last one).</summary>
        edirNext,
    }
}
