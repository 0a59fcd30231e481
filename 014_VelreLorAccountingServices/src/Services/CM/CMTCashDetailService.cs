/*
 * Stamps a cash detail with its transaction's accounting date, bank account, batch, application of
 * origin and sequence, then stores it. The outcome is reported as a message and a success flag.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTCashDetailService : ICMTCashDetailService
    {
        private readonly ICMTCashDetailRepository _cashDetailRepository;

        public CMTCashDetailService(ICMTCashDetailRepository cashDetailRepository)
        {
            _cashDetailRepository = cashDetailRepository;
        }

        public Tuple<string, bool> AddCashDetailForTransaction(CMTTransaction cmtTran, CMTCashDetail cmtCashDetail)
        {
            if (cmtTran != null && cmtCashDetail != null)
            {
                // These fields are overwritten from the transaction, so any values the caller set
                // on them beforehand are lost.
                cmtCashDetail.AccountingDate = cmtTran.AccountingDate;
                cmtCashDetail.BankAccount = cmtTran.BankAccount;
                cmtCashDetail.Batch = cmtTran.Batch;
                cmtCashDetail.ApplicationofOrigin = cmtTran.ApplicationofOrigin;
                cmtCashDetail.TranSequence = cmtTran.Sequence;
 
                try
                {
                    _cashDetailRepository.Add(cmtCashDetail);
                }
                catch (Exception ex)
                {
                    // A failed add returns the exception's message with false; otherwise the
                    // message is empty and the flag true.
                    return new Tuple<string, bool>(ex.Message, false);
                }
            }
            return new Tuple<string, bool>(string.Empty, true);
        }
    }
}
