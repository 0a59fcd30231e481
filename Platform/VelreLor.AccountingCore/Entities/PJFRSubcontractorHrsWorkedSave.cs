using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Subcontractor Hrs Worked Save record, with the fields the services use.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedSave : PJFRObservationBase<PJFRSubcontractorHrsWorked, PJFRSubcontractorHrsWorkedKey>
    {
        /// <summary>Gets or sets the field report is finalized.</summary>
        public bool FieldReportIsFinalized { get; set; }

        /// <summary>Gets or sets the subcontractor hrs worked (the observation entity).</summary>
        public PJFRSubcontractorHrsWorked SubcontractorHrsWorked
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}
