namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// IPJFRSendToPayrollService interface which defines contracts that are exposed by the send to payroll service
    /// </summary>
    public interface IPJFRSendToPayrollService : IMobileService
    {
        /// <summary>
        /// Send Time entries to Payroll.
        /// </summary>
        /// <param name="fieldReportIndex">Entry index of Parent Job Site field report.</param>
        /// <param name="periodBeginDate">Payroll period begin date.</param>
        /// <param name="periodEndDate">Payroll period end date.</param>
        /// <returns>Returns all PJFRPayrollTime entries.</returns>
        IEnumerable<PJFRPayrollTimeFull> SendToPayroll(double fieldReportIndex, DateTime? periodBeginDate, DateTime periodEndDate);

        /// <summary>
        /// Setup run before the send transaction begins.
        /// </summary>
        void PreTransaction();
    }
}
