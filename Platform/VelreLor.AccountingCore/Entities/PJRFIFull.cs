using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJRFI Full record, with the fields the services use.
    /// </summary>
    public class PJRFIFull
    {
        /// <summary>Gets or sets the answered by contact.</summary>
        public PJContact AnsweredByContact { get; set; }

        /// <summary>Gets or sets the cc contacts.</summary>
        public IEnumerable<PJContact> CCContacts { get; set; }

        /// <summary>Gets or sets the custom fields.</summary>
        public CustomFields CustomFields { get; set; }

        /// <summary>Gets or sets the forwarded to contacts.</summary>
        public IEnumerable<PJContact> ForwardedToContacts { get; set; }

        /// <summary>Gets or sets the pj job.</summary>
        public PJJob PJJob { get; set; }

        /// <summary>Gets or sets the pjrfi.</summary>
        public PJRFI PJRFI { get; set; }

        /// <summary>Gets or sets the received from contact.</summary>
        public PJContact ReceivedFromContact { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public TSCustomList Status { get; set; }

        /// <summary>Gets or sets the submitted by contact.</summary>
        public PJContact SubmittedByContact { get; set; }

        /// <summary>Gets or sets the to contact.</summary>
        public PJContact ToContact { get; set; }

        /// <summary>Gets or sets the urgency.</summary>
        public TSCustomList Urgency { get; set; }
    }
}
