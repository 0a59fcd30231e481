using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJDCR Detail Tab Data record, with the fields the services use.
    /// </summary>
    public class PJDCRDetailTabData
    {
        /// <summary>Gets or sets the change order number.</summary>
        public string ChangeOrderNumber { get; set; }

        /// <summary>Gets or sets the cr misc contact.</summary>
        public string CrMiscContact { get; set; }

        /// <summary>Gets or sets the detail tab.</summary>
        public PJDCRDetailTab DetailTab { get; set; }

        /// <summary>Gets or sets the given by contact.</summary>
        public string GivenByContact { get; set; }

        /// <summary>Gets or sets the initiated by contact.</summary>
        public string InitiatedByContact { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public string Status { get; set; }
    }
}
