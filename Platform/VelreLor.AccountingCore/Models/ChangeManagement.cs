using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The change management.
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
        /// Gets or sets the JC post error.
        /// </summary>
        public string JCPostError { get; set; }

        /// <summary>
        /// Gets or sets the JC post journal path.
        /// </summary>
        public string JCPostJournalPath { get; set; }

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
