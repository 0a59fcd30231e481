/*
 * Turns changes to a field report work activity into job cost transactions and posts them.
 * ProcessWorkActivitiesForJCPost works inside a database transaction: it reuses the batch, run and
 * sequence carried in the batch DTO or creates a new batch and run, writes a percent-complete
 * transaction and a production-units transaction when those values changed, updates batch totals
 * and commits, then posts the batch if a posting factory was given. The batch DTO is written back
 * so later calls can keep adding to the same batch; PostBatch posts an existing batch on its own.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    using System;
    using VelreLor.AccountingCore.Constants;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Interfaces.Service.JC;
    using VelreLor.AccountingServices.Services.JC;
    /// <summary>
    /// Provides Methods for processing fieldreport work activities in the JCT table
    /// </summary>
    public class PJFRWorkActivitiesTransactionService : IPJFRWorkActivitiesTransactionService
    {
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        /// <summary>
        /// The job cost collaborators are wrapped in Lazy, so each is created on first use through
        /// Value.
        /// </summary>
        private readonly Lazy<IJCTransactionService> _jcTransactionService;
        private readonly Lazy<IJCTBatchService> _jctBatchService;
        private readonly Lazy<IJCTGeneralSettingsRepository> _jctGeneralSettingsRepository;

        /// <summary>
        /// Constructor Method
        /// </summary>
        /// <param name="jcTransactionService">Jc Transaction Service</param>
        /// <param name="jctBatchService">JCT Batch Service</param>
        /// <param name="pervasiveTransactionFactory">Pervasive Transaction Factory</param>
        /// <param name="jctGeneralSettingsRepository">JCT General Setting Repository Service</param>
        public PJFRWorkActivitiesTransactionService(Lazy<IJCTransactionService> jcTransactionService, Lazy<IJCTBatchService> jctBatchService,
            IPervasiveTransactionFactory pervasiveTransactionFactory, Lazy<IJCTGeneralSettingsRepository> jctGeneralSettingsRepository)
        {
            _jcTransactionService = jcTransactionService ?? throw new ArgumentNullException(nameof(jcTransactionService));
            _jctBatchService = jctBatchService ?? throw new ArgumentNullException(nameof(jctBatchService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _jctGeneralSettingsRepository = jctGeneralSettingsRepository ?? throw new ArgumentNullException(nameof(jctGeneralSettingsRepository));
        }

        /// <summary>
        /// Processes work activies for fieldreports by posting and passing them to JCT table.
        /// </summary>
        /// <param name="saveEntity">Saved Entity</param>
        /// <param name="currentPercentComplete">Current Percent Complete</param>
        /// <param name="currentProductionUnitsInPlace">Current Production Units In Place</param>
        /// <param name="fieldReport">FieldReport</param>
        /// <param name="jcPostingServiceFactory">Posting Service Factory</param>
        /// <param name="batch">Batch Wrapper DTO</param>
        /// <returns>The JC Posting Status</returns>
        public JCPostStatus ProcessWorkActivitiesForJCPost(PJFRWorkActivities saveEntity, double currentPercentComplete, double currentProductionUnitsInPlace, PJFRFieldReport fieldReport, IJCPostingServiceFactory jcPostingServiceFactory, JCBatchDataDTO batch)
        {
            if (saveEntity == null)
            {
                throw new ArgumentNullException(nameof(saveEntity));
            }

            if (batch == null)
            {
                throw new ArgumentNullException(nameof(batch));
            }

            if (fieldReport == null)
            {
                throw new ArgumentNullException(nameof(fieldReport));
            }

            var jcStatus = JCPostStatus.Empty;

            // Clears the cost code/category added flag on the transaction service before any
            // transaction is created in this call.
            _jcTransactionService.Value.Set_JCCostCodeCategoryAdded(false);

            // Local copies of the batch state; they are written back to the DTO only after
            // everything, including any posting, succeeds.
            var batchKey = batch.Batch;

            var lastRun = batch.TransactionRun;

            var lastTransactionSeq = batch.TransactionSequence;

            using (var tran = _pervasiveTransactionFactory.CreateTransaction())
            {
                var totalTransactionAmount = 0.0;


                // With no batch in the DTO a new one is created and given a fresh run number, and
                // numbering restarts at sequence 0.
                if (batchKey == null)
                {
                    batchKey = _jctBatchService.Value.CreateBatchForJCTransactionForFieldReports();

                    lastRun = IncrementAndReturnLastRun();
                    lastTransactionSeq = 0;
                }

                // Exact double comparison: any difference from the current percent complete,
                // however small, creates a transaction.
                if (!saveEntity.Percent_Complete.Equals(currentPercentComplete))
                {
                    // Only the percent complete value is added to the batch total; the production
                    // units change adds nothing.
                    totalTransactionAmount += saveEntity.Percent_Complete;

                    try
                    {
                        _jcTransactionService.Value.CreateJCTransactionForPJFRPercentComplete(saveEntity, fieldReport.Job,
                        fieldReport.Date, batchKey, lastRun, ref lastTransactionSeq);
                    }
                    catch (JCTranException e)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        // Any other failure is wrapped with the batch's line number so the caller
                        // can tell which line failed; a JCTranException is rethrown as is.
                        throw new JCTranException(batch.LineNumber, e.Message, e);
                    }


                }

                // Production units are posted only for an activity with a cost code, and only when
                // the value changed.
                if (!string.IsNullOrEmpty(saveEntity.Cost_Code) && !saveEntity.Production_Units_in_Place.Equals(currentProductionUnitsInPlace))
                {               
                    try
                    {
                        // The transaction records the change, not the new total: for example, 120
                        // saved against 100 current gives 20, and 80 against 100 gives -20.
                        double productionUnitsInPlaceAmountChanged = saveEntity.Production_Units_in_Place - currentProductionUnitsInPlace;

                        _jcTransactionService.Value.CreateJCTransactionForPJFRProductionUnitsInPlace(saveEntity, fieldReport.Job,
                       fieldReport.Date, productionUnitsInPlaceAmountChanged, batchKey, lastRun, ref lastTransactionSeq);
                    }
                    catch (JCTranException e)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        throw new JCTranException(batch.LineNumber, e.Message, e);
                    }
                }


                // Guards against the batch service returning no batch, so no totals are updated
                // for a missing batch.
                if (batchKey == null)
                {
                    throw new Exception("An error occurred during JC Transaction. No JCBatch was received.");
                }
                // Counts the records added in this call as the sequence advance; for example, a
                // sequence passed in as 4 and ending at 6 gives 2.
                var recordCount = lastTransactionSeq - batch.TransactionSequence;

                this._jctBatchService.Value.UpdateBatchTotals(ref batchKey, recordCount, totalTransactionAmount);

                // Any exception before this point leaves the using block without committing.
                tran.Commit();
            }

            // Posting runs after the transaction is committed and closed, and is skipped when no
            // posting factory is supplied, leaving the status Empty.
            if (batchKey != null &&  jcPostingServiceFactory != null)
            {
                jcStatus = this._jctBatchService.Value.PostJCBatch(batchKey.PrimaryKey, jcPostingServiceFactory,
                    out string postError, out string journalPath);

                // A failed post is raised as an exception naming the status, so the batch DTO
                // below is not updated.
                if (jcStatus != JCPostStatus.Success)
                {
                    throw new Exception($"JC Post failed: {jcStatus}");
                }
            }

            batch.TransactionRun = lastRun;
            batch.TransactionSequence = lastTransactionSeq;
            batch.Batch = batchKey;

            return jcStatus;
        }

        /// <summary>
        /// Posts batch for jct.
        /// </summary>
        /// <param name="jctBatch">Batch Entity</param>
        /// <param name="jcPostingServiceFactory">Posting Service Factory</param>
        /// <returns>JC Post Response DTO</returns>
        public JCPostResponseDTO PostBatch(JCBatch jctBatch, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            // A missing batch yields an Empty status instead of an exception.
            if (jctBatch == null)
            {
                return new JCPostResponseDTO()
                {
                    PostStatus = JCPostStatus.Empty
                };
            }

            // Unlike the processing method, a failed post is not thrown here; status, journal path
            // and error are all returned to the caller.
            var jcPostStatus = this._jctBatchService.Value.PostJCBatch(jctBatch.PrimaryKey, jcPostingServiceFactory,
                    out string postJCError, out string journalPath);

            return new JCPostResponseDTO()
            {
                PostStatus = jcPostStatus,
                JournalPath = journalPath,
                PostError = postJCError
            };
        }

        private uint IncrementAndReturnLastRun()
        {
            return this._jctGeneralSettingsRepository.Value.IncrementAndReturnLastRun();
        }
    }
}
