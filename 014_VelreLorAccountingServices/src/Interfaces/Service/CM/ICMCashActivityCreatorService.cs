/*
 * Declares processing of a CM cash activity model, taking a process flag and returning one of
 * three statuses.
 */
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    public interface ICMCashActivityCreatorService
    {
        CMTransactionProcessStatus ProcessCMActivity(CMCashActivityModel cmActivityInfo, bool process);
    }

    /// <summary>
    /// Values start at 1, so the default enum value 0 matches no member.
    /// </summary>
    public enum CMTransactionProcessStatus
    {
        NoSecurityAccessToProcess = 1,
        ProcessingIncomplete = 2,
        ProcessingSuccessful = 3
    }

}
