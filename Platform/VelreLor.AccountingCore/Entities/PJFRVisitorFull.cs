using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Visitor Full record, with the fields the services use.
    /// </summary>
    public class PJFRVisitorFull : PJFRObservationBase<PJFRVisitor, PJFRVisitorKey>
    {
        /// <summary>Gets or sets the internal follow up contact.</summary>
        public PJContact InternalFollowUpContact { get; set; }

        /// <summary>Gets or sets the person visited.</summary>
        public PJContact PersonVisited { get; set; }

        /// <summary>Gets or sets the visiting company.</summary>
        public PJContact VisitingCompany { get; set; }

        /// <summary>Gets or sets the visitor (the observation entity).</summary>
        public PJFRVisitor Visitor
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}
