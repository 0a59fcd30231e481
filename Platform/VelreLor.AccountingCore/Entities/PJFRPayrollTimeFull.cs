using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Payroll Time Full record, with the fields the services use.
    /// </summary>
    public class PJFRPayrollTimeFull : PJFRObservationBase<PJFRPayrollTime, PJFRPayrollTimeKey>
    {
        /// <summary>Gets or sets the employee.</summary>
        public PRMEmployee Employee { get; set; }

        /// <summary>Gets or sets the payroll time (the observation entity).</summary>
        public PJFRPayrollTime PayrollTime
        {
            get { return Entity; }
            set { Entity = value; }
        }
    }
}
