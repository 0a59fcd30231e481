using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PRM Employee record, with the fields the services use.
    /// </summary>
    public class PRMEmployee : EntityBase<string>
    {
        /// <summary>Gets or sets the employee.</summary>
        public string Employee { get; set; }

        /// <summary>Gets or sets the rehire date.</summary>
        public DateTime? Rehire_Date { get; set; }

        /// <summary>Gets or sets the termination date.</summary>
        public DateTime? Termination_Date { get; set; }

        /// <summary>Gets or sets the employee name.</summary>
        public string Employee_Name { get; set; }
    }
}
