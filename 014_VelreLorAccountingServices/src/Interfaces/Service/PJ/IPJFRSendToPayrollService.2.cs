namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Moves field report time into payroll.
    /// </summary>
    public interface IPJFRSendToPayrollService
    {
        /// <summary>
        /// A null periodBeginDate leaves the period open at the start.
        /// </summary>
        IEnumerable<PJFRPayrollTimeFull> SendToPayroll(double fieldReportIndex, DateTime? periodBeginDate, DateTime periodEndDate);

        /// <summary>
        /// Setup run before the send transaction begins.
        /// </summary>
        void PreTransaction();
    }
}
