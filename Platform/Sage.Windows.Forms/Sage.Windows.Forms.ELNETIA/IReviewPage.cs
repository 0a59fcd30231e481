using System.Collections.Specialized;
using System.Data;

namespace Sage.Windows.Forms.ELNETIA
{
    /// <summary>
    /// What a task gives the wizard's review page: a summary of the records the task will work on, and the last
    /// confirmation before it runs.
    /// </summary>
    public interface IReviewPage
    {
        /// <summary>A description of the criteria the records were chosen by (null when there is none).</summary>
        string CriteriaDescription { get; }

        /// <summary>The name of the kind of record the task works on.</summary>
        string DataType { get; }

        /// <summary>Whether the page offers the user a confirmation option.</summary>
        bool DisplayConfirmationOption { get; }

        /// <summary>The number of records the task will work on.</summary>
        int NumberOfEntities { get; }

        /// <summary>The number of records above which the page advises against running the task at once.</summary>
        int RecommendedMax { get; }

        /// <summary>
        /// The records to show: the grid's caption, and its columns (name: the view's column, value: its heading).
        /// </summary>
        DataView CriteriaSummaryGridData(out string gridLabel, out NameValueCollection columns);

        /// <summary>
        /// Asks whether the task may run; false stops the wizard before anything changes.
        /// </summary>
        bool Validate(object workingSetObject);
    }
}
