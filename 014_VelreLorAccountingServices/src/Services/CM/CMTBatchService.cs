using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTBatchService : ICMTBatchService
    {
        private readonly ICMTBatchRepository _batchRepository;

        public CMTBatchService(ICMTBatchRepository batchRepository)
        {
            _batchRepository = batchRepository;
        }

        /// <summary>
        /// Creates a "source" CMT Batch for the given transaction
        /// </summary>
        /// <param name="transaction">Transaction to create the batch for</param>
        /// <param name="sourceDescription">Description of the batch</param>
        /// <returns>true or false</returns>
        public bool CreateBatchForTransaction(CMTTransaction transaction, string sourceDescription)
        {
            // A null transaction or any failure in Add gives false; the exception itself is
            // discarded.
            if (transaction != null)
            {
                var batch = new CMTBatch();
                batch.ApplicationofOrigin = transaction.ApplicationofOrigin;
                batch.Batch = transaction.Batch;
                batch.BatchSource = CMTBatch.Source.Client;
                batch.DPOriginalLocation = string.Empty;
                batch.SourceDescription = sourceDescription;
                // The batch is dated with local time, and the source description is also used as
                // the batch description.
                batch.Date = DateTime.Now;
                batch.BatchDescription = sourceDescription;

                try
                {
                    _batchRepository.Add(batch);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Get a batch using the batch key of an existing transaction
        /// </summary>
        /// <param name="key">CMTBatchKey of existing transaction</param>
        /// <returns>CMTBatch or null</returns>
        public CMTBatch Get(CMTBatchKey key)
        {
            return _batchRepository.Get(key);
        }
    }
}
