using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Subcontractor Save record, with the fields the services use.
    /// </summary>
    public class PJFRSubcontractorSave : PJFRObservationBase<PJFRSubcontractor, PJFRSubcontractorKey>
    {
        /// <summary>Gets or sets the hours worked.</summary>
        public IEnumerable<PJFRSubcontractorHrsWorked> HoursWorked { get; set; }

        /// <summary>Gets or sets the subcontractor (the observation entity).</summary>
        public PJFRSubcontractor Subcontractor
        {
            get { return Entity; }
            set { Entity = value; }
        }

        /// <summary>Gets or sets the subcontractor contact.</summary>
        public ABContactKey SubcontractorContact { get; set; }
    }
}
