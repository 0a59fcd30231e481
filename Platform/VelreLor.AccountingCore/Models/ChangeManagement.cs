using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// A change management run: the activities to post to Job Cost and the outcome of the posting.
    /// </summary>
    public class ChangeManagement
    {
        /// <summary>
        /// Gets or sets the chg mgmt activities.
        /// </summary>
        public IEnumerable<ChgMgmtActivity> ChgMgmtActivities { get; set; }

        /// <summary>
        /// Gets or sets the current JCT raw name.
        /// </summary>
        public string CurrentJCTRawName { get; set; }

        /// <summary>
        /// Gets or sets the JC cost code category added.
        /// </summary>
        public bool JCCostCodeCategoryAdded { get; set; }

        /// <summary>
        /// The error of the Job Cost posting (a field: the posting writes it as an out argument).
        /// </summary>
        public string JCPostError;

        /// <summary>
        /// The journal file of the Job Cost posting (a field: the posting writes it as an out argument).
        /// </summary>
        public string JCPostJournalPath;

        /// <summary>
        /// Gets or sets the new JCT raw name.
        /// </summary>
        public string NewJCTRawName { get; set; }

        /// <summary>
        /// Gets or sets the post activity.
        /// </summary>
        public bool PostActivity { get; set; }
    }
}
