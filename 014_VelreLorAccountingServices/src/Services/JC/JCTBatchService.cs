/*
 * Creates JC batch records for JC change-management activity, PJ change management and PJ field
 * reports, updates their running totals, and posts or lists postable batches. Each create method
 * builds a new JCBatch through the batch repository, fills in its origin, number, source and
 * descriptions, stores it, and records its number in LastBatch. Posting runs a fixed sequence of
 * checks (batch existence, JC post-task permission, then transaction types) before handing the
 * batch to a posting service from a caller-supplied factory. The same transaction-type rule
 * decides which batches PostableBatches returns.
 */
using VelreLor.Accounting;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Constants;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.Enums.JC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.JC
{
    //This was intended to be a singleton, but due to unknown stability issues with JCM and JobCost (need to reinitialize database connections) it is an instance service.
    public class JCTBatchService : IJCTBatchService
    {
        private readonly IJCBatchRepository _jcBatchRepository;
        private readonly IJCTransactionRepository _jcTransactionRepository;
        private readonly IJCMasterRepository _jcmProcessingSettingsRepository;
        /// <summary>
        /// Wrapped in Lazy so the PJ processing-controls repository is resolved only when a
        /// field-report batch is first created.
        /// </summary>
        private readonly Lazy<IPJMProcessingControlsRepository> _pjmProcessingControlsRepository;
        /// <summary>
        /// Resolved on first use, which happens only in CreateBatchForPJChangeManagement.
        /// </summary>
        private readonly Lazy<ICustomDescriptionService> _customDescriptionService;
        private readonly ITaskSecurityService _securityService;
        private readonly IPervasiveConnect _pervasiveConnect;

        /// <summary>
        /// Batch number of the most recent batch created by this instance; empty until one of the
        /// create methods runs.
        /// </summary>
        private string _lastBatch;
        public string LastBatch
        {
            get { return _lastBatch; }
        }

        public JCTBatchService(IJCBatchRepository jcBatchRepository,
            IJCTransactionRepository jcTransactionRepository,
            IJCMasterRepository jcmProcessingSettingsRepository,
            Lazy<IPJMProcessingControlsRepository> pjmProcessingControlsRepository,
            Lazy<ICustomDescriptionService> customDescriptionService,
            IPervasiveConnect pervasiveConnect,
            ITaskSecurityService securityService)
        {
            // Every dependency is required; a null one fails construction immediately with
            // ArgumentNullException.
            _jcBatchRepository = jcBatchRepository ?? throw new ArgumentNullException("jcBatchRepository");
            _jcTransactionRepository = jcTransactionRepository ?? throw new ArgumentNullException("jcTransactionRepository");
            _jcmProcessingSettingsRepository = jcmProcessingSettingsRepository ?? throw new ArgumentNullException("jcmProcessingSettingsRepository");
            _pjmProcessingControlsRepository = pjmProcessingControlsRepository ?? throw new ArgumentNullException("pjmProcessingControlsRepository");
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
            _pervasiveConnect = pervasiveConnect ?? throw new ArgumentNullException("pervasiveConnect");
            _securityService = securityService ?? throw new ArgumentNullException("securityService");
            _lastBatch = "";
        }

        public JCBatch CreateBatchForJCTransaction()
        {
            var jcBatch = new JCBatch();

            // The repository initializes the entity before the fields below are assigned, and Add
            // stores it afterward.
            _jcBatchRepository.Initialize(jcBatch);

            jcBatch.ApplicationofOrigin = "JC";
            // The number comes from the JC master settings, which advance their stored last batch
            // and return the new value.
            jcBatch.Batch = _jcmProcessingSettingsRepository.IncrementAndReturnLastBatch();
            jcBatch.Source = 21;
            jcBatch.SourceDescription = "Change Management Activity";
            jcBatch.BatchType = 1;
            jcBatch.BatchDescription = "Change Management Activity";
            jcBatch.Date = DateTime.Today;

            _jcBatchRepository.Add(jcBatch);
            // Recorded only after Add, so LastBatch names a batch already handed to the
            // repository.
            _lastBatch = jcBatch.Batch;
            return jcBatch;
        }

        /// <summary>
        /// Unlike the other create methods, the batch number is supplied by the caller rather than
        /// generated here.
        /// </summary>
        public JCBatch CreateBatchForPJChangeManagement(string batchID, int custDescConstantForChgMgmt)
        {
            var jcBatch = new JCBatch();
            _jcBatchRepository.Initialize(jcBatch);
            jcBatch.ApplicationofOrigin = "PJ";
            jcBatch.Batch = batchID;
            jcBatch.BatchType = 1;
            if (custDescConstantForChgMgmt == 682)
                jcBatch.Source = 7;
            else
                jcBatch.Source = 20;
            // The lookup key embeds the constant, so 682 becomes "PJ [682I]"; the result serves as
            // both source and batch description.
            jcBatch.SourceDescription = _customDescriptionService.Value.GetCustomDescription("PJ [" + custDescConstantForChgMgmt + "I]");
            jcBatch.BatchDescription = jcBatch.SourceDescription;
            jcBatch.Date = DateTime.Today;
            _jcBatchRepository.Add(jcBatch);
            _lastBatch = jcBatch.Batch;
            return jcBatch;
        }

        public JCBatch CreateBatchForJCTransactionForFieldReports()
        {
            var jcBatch = new JCBatch();

            _jcBatchRepository.Initialize(jcBatch);

            jcBatch.ApplicationofOrigin = "PJ";
            // Numbered from PJ processing controls rather than JC master settings, reading the
            // next batch and advancing the counter in one call.
            jcBatch.Batch = _pjmProcessingControlsRepository.Value.GetBatchAndIncrement();
            jcBatch.Source = 1;
            jcBatch.SourceDescription = "Field Reports";
            jcBatch.BatchType = 1;
            jcBatch.BatchDescription = "Field Reports";
            jcBatch.Date = DateTime.Today;

            _jcBatchRepository.Add(jcBatch);
            _lastBatch = jcBatch.Batch;

            return jcBatch;
        }

        /// <summary>
        /// Adds the counts to both the entered and the posted totals, so a batch at 3 transactions
        /// and 100.0 updated with 2 and 50.5 ends at 5 and 150.5 on both sides before the record is
        /// updated.
        /// </summary>
        public void UpdateBatchTotals(ref JCBatch jcBatch, uint numTrans, double totalAmount)
        {
            if (jcBatch == null)
            {
                throw new ArgumentNullException("jcBatch");
            }

            jcBatch.Transactions += numTrans;
            jcBatch.Amount += totalAmount;
            jcBatch.TransactionsPosted += numTrans;
            jcBatch.AmountPosted += totalAmount;

            _jcBatchRepository.Update(jcBatch);
        }

        /// <summary>
        /// Posts the JC batch.
        /// </summary>
        /// <param name="jctBatchKey">Defines the batch that will be posted.</param>
        /// <param name="jcPostingServiceFactory">Used to create instance of a posting service.</param>
        /// <param name="jcPostError">Error string if batch was not successfully posted.</param>
        /// <param name="jcPostJournalPath">Filepath and filename of the post journal if the batch was posted.</param>
        /// <returns>Enum that shows posting status.</returns>        
        public JCPostStatus PostJCBatch(JCBatchKey jctBatchKey, IJCPostingServiceFactory jcPostingServiceFactory, out String jcPostError, out String jcPostJournalPath)
        {
            // Starts as success and becomes Fail only if an error string is present after posting;
            // the earlier checks return their own statuses directly.
            JCPostStatus jcPostStatus = JCPostStatus.Succeed;
            jcPostError = string.Empty;
            jcPostJournalPath = string.Empty;
            if (jctBatchKey == null)
            {
                throw new ArgumentNullException("jctBatchKey");
            }

            //Validate batch exists.
            if (!_jcBatchRepository.Exists(jctBatchKey))
            {
                // A missing batch returns InvalidBatch before any security or transaction checks
                // run.
                jcPostError = "Batch " + jctBatchKey.Batch + " does not exist.";
                return JCPostStatus.InvalidBatch;
            }

            //Validate the user has rights to post the batch in JC
            string jcPostTask = "JC > Post Entries";
            // An exception from the security check is treated as a denial, but with its own
            // message.
            try
            {
                if (!_securityService.AccessAllowed(jcPostTask))
                {
                    jcPostError = "You do not have permission to perform the Post Entries task in JC.";
                    return JCPostStatus.NoSecurity;
                }
            }
            catch
            {
                jcPostError = "There was a problem checking security for the " + jcPostTask + " task.";
                return JCPostStatus.NoSecurity;
            }

            //validate the batch transactions are able to be programatically posted.
            var unpostableTransactions = _jcTransactionRepository.GetByBatchId(jctBatchKey.Batch).Any(t => t.TransactionType == JCTransactionTypes.NIL || Enum.IsDefined(typeof(JCTransactionTypes), t.TransactionType) == false);
            // A batch with a NIL type or a value outside the enum is refused outright, the same
            // rule PostableBatches uses to hide batches.
            if (unpostableTransactions)
            {
                jcPostError = "Batch contains transactions that can only be posted in the back office.";
                return JCPostStatus.InvalidBatch;
            }

            //Post the JC Batch.
            try
            {
                // The posting service is disposed after the single post call, whether or not that
                // call throws.
                using (IJCPostingService jcPostingService = jcPostingServiceFactory.GetService())
                {
                    jcPostingService.PostOneJCBatchWithJournal(jctBatchKey.ApplicationofOrigin, jctBatchKey.Batch, jctBatchKey.Source, out jcPostError, out jcPostJournalPath);
                }
            }
            catch (Exception)
            {
                // unable to load DLL, return error.
                jcPostError = "Could not load Sage.Business.ELNETIA.JobCost.dll when attempting to post to JC.";
            }

            // Both a service-reported error and a caught exception end up here, since either
            // leaves jcPostError non-empty.
            if (!String.IsNullOrEmpty(jcPostError))
            {
                jcPostStatus = JCPostStatus.Fail;
            }

            return jcPostStatus;
        }

        /// <summary>
        /// Provides all batches that can be posted to JC. Batches containing transactions
        /// with a transaction type of all zeroes or an undefined transaction type are left out.
        /// </summary>
        /// <param name="applicationOfOrigin">Allows filtering of batches on the application of origin (JC/PJ).</param>
        /// <returns>List of batches that are deemed post-able.</returns>
        public IEnumerable<JCBatch> PostableBatches(string applicationOfOrigin)
        {
            var allBatchesByAppOfOrigin = _jcBatchRepository.GetAll(applicationOfOrigin);

            // The filter is deferred: transactions are fetched per batch each time the result is
            // enumerated, not when this method returns.
            var batchesWithoutJCCTransactions = allBatchesByAppOfOrigin.Where(b =>
            {
                var transactionsInBatch = _jcTransactionRepository.GetByBatchId(b.Batch);
                var containsJCTransaction = transactionsInBatch.Any(t => t.TransactionType == JCTransactionTypes.NIL || Enum.IsDefined(typeof(JCTransactionTypes), t.TransactionType) == false);
                return !containsJCTransaction;
            });

            return batchesWithoutJCCTransactions;
        }
    }
}
