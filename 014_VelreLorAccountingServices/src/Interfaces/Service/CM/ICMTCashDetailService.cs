/*
 * Declares adding a cash detail to a CM transaction, with the result returned as a string and bool
 * pair.
 */
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    /// <summary>
    /// Cash Detail Service methods
    /// </summary>
    public interface ICMTCashDetailService
    {
        Tuple<string, bool> AddCashDetailForTransaction(CMTTransaction cmtTran, CMTCashDetail cmtCashDetail);
    }
}
