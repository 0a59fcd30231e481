/*
 * Sends a field report's unsent payroll time entries to payroll. It loads entries not yet flagged
 * as sent, validates them against the period dates, maps each to a PRTransaction and submits them
 * all through the time entry service. Results are paired back to entries by position and keyed by
 * payroll index. Entries whose transaction was processed get the batch stamped, are flagged sent
 * and saved; errors from unprocessed transactions are raised only after those saves. The report's
 * full list is then reloaded and returned.
 */
namespace VelreLor.AccountingServices.Services.PJ
    {
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingCore.Properties;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
    using VelreLor.AccountingServices.Interfaces.Helpers;
    using VelreLor.AccountingServices.PR.Interfaces.Services;

    /// <summary>
    /// PJFRSendToPayrollService class
    /// </summary>
    public class PJFRSendToPayrollService : IPJFRSendToPayrollService
    {
        #region Local Variable
        /// <summary>
        /// Used both to read a report's time entries and to save each sent entry.
        /// </summary>
        private readonly IPJFRPayrollTimeFullService _mainService;
        private readonly IPJFRSendToPayrollMapper _mapper;
        private readonly IPJFRSendToPayrollServiceValidator _pjfrSendToPayrollServiceValidator;
        /// <summary>
        /// Receives the mapped transactions on submit and the Presubmit call made by
        /// PreTransaction.
        /// </summary>
        private readonly IPRInterfaceTimeEntryService _prInterfaceTimeEntryService; 
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRSendToPayrollService" /> class.
        /// </summary>
        /// <param name="pjfrSendToPayrollServiceValidator">The PJFR send to payroll service validator.</param>
        /// <param name="mapper">PJFR send to payroll mapper.</param>
        public PJFRSendToPayrollService(IPJFRSendToPayrollServiceValidator pjfrSendToPayrollServiceValidator
            , IPJFRSendToPayrollMapper mapper
            , IPJFRPayrollTimeFullService payrollTimeFullService
            , IPRInterfaceTimeEntryService timeEntryService)
        {
            _pjfrSendToPayrollServiceValidator = pjfrSendToPayrollServiceValidator ?? throw new ArgumentNullException(nameof(pjfrSendToPayrollServiceValidator));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _mainService = payrollTimeFullService ?? throw new ArgumentNullException(nameof(payrollTimeFullService));
            _prInterfaceTimeEntryService = timeEntryService ?? throw new ArgumentNullException(nameof(timeEntryService));
        } 
        #endregion

        #region Public Methods
        /// <summary>
        /// PreTransaction is used to initialize structures and make them ready for an operation such as SendToPayroll. 
        /// </summary>
        public void PreTransaction()
        {
            // Does nothing but forward to the time entry service's Presubmit.
            _prInterfaceTimeEntryService.Presubmit();
        }

        /// <summary>
        /// Send Time entries to Payroll.
        /// </summary>
        /// <param name="fieldReportIndex">Entry index of Parent Job Site field report.</param>
        /// <param name="periodBeginDate">Payroll period begin date.</param>
        /// <param name="periodEndDate">Payroll period end date.</param>
        /// <returns>Returns all PJFRPayrollTime entries.</returns>
        public IEnumerable<PJFRPayrollTimeFull> SendToPayroll(double fieldReportIndex, DateTime? periodBeginDate, DateTime periodEndDate)
        {
            // Retrieve PJFR payroll time entries that aren't yet submitted to Payroll
            var pjfrPayrollTimeEntities = GetPayrollTimeNotSentToPayroll(fieldReportIndex)?.ToList();

            // Validate PJFR payroll time list
            _pjfrSendToPayrollServiceValidator.ValidateSendToPayroll(pjfrPayrollTimeEntities, periodBeginDate, periodEndDate);

            var prTransactions = new List<PRTransaction>();

            // One transaction per entry, in list order, so result index i answers entry i.
            for (var index = 0; index < pjfrPayrollTimeEntities.Count; index++)
            {
                prTransactions.Add(_mapper.MapToPRTransaction(pjfrPayrollTimeEntities[index], periodBeginDate, periodEndDate));
            }

            var result = _prInterfaceTimeEntryService.SubmitTransactions(prTransactions)?.ToList();

            // The count check protects the positional pairing below; when it fails, nothing has
            // been saved yet.
            if (result == null || !result.Count.Equals(pjfrPayrollTimeEntities.Count))
            {
                throw new InvalidOperationException(ValidationMessages.SendToPayrollFailed);
            }

            var transactionDictionary = new Dictionary<double, PRTransaction>();
            for (var index = 0; index < pjfrPayrollTimeEntities.Count; index++)
            {
                // Dictionary.Add throws ArgumentException if two entries share a Payroll_Index.
                transactionDictionary.Add(pjfrPayrollTimeEntities[index].PayrollTime.Payroll_Index, result[index]);
            }

            var processedEntities = new List<PJFRPayrollTimeFull>();
            var batch = string.Empty;

            var validationMessages = ExtractValidationMessages(transactionDictionary);
            // An entry counts as processed only when its transaction has a non-null Validation
            // with Processed true. A null Validation puts the entry in neither this list nor the
            // messages.
            processedEntities.AddRange(pjfrPayrollTimeEntities.Where(entity => transactionDictionary[entity.PayrollTime.Payroll_Index].Validation != null && transactionDictionary[entity.PayrollTime.Payroll_Index].Validation.Processed));

            var dbTransactionWithBatch = result.FirstOrDefault();
            // The batch is read from the first result only, preferring Batch over
            // ApplicationOfOriginBatch. An empty result list leaves it null.
            batch = dbTransactionWithBatch?.Batch ?? dbTransactionWithBatch?.ApplicationOfOriginBatch;

            // AssignBatch throws before any save if a processed entity would get a null or empty
            // batch.
            processedEntities = AssignBatch(processedEntities, batch).ToList();

            // Saves run one at a time, so an exception partway through leaves the earlier entries
            // saved as sent.
            foreach (var processedEntity in processedEntities)
            {
                processedEntity.PayrollTime.Sent_to_Payroll = true;

                _mainService.Save(processedEntity);
            }

            // Processed entries are already saved here, so a partial send persists while the
            // caller gets the errors for the rest.
            if (validationMessages.Any())
            {
                throw new ValidationException(string.Empty, validationMessages);
            }

            // The reloaded list holds sent and unsent entries alike.
            return _mainService.GetListByFieldReport(new PJFObservationListDTO() { frid = fieldReportIndex })
                  .List?.ToList();
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// Changes the given entities in place. ToList runs the Select once, so the batch is
        /// written before the emptiness check reads it.
        /// </summary>
        private IEnumerable<PJFRPayrollTimeFull> AssignBatch(IEnumerable<PJFRPayrollTimeFull> processedEntities, string batch)
        {
            processedEntities = processedEntities.Select(x =>
            {
                x.PayrollTime.App_of_Origin_Batch = batch;
                return x;
            }).ToList();

            if (processedEntities.Any(x => string.IsNullOrEmpty(x.PayrollTime.App_of_Origin_Batch)))
            {
                throw new InvalidOperationException(ValidationMessages.SendToPayrollFailed);
            }
            return processedEntities;
        }

        /// <summary>
        /// Yields null when the list is null. An entry with a null PayrollTime is excluded, because
        /// its null flag does not equal false.
        /// </summary>
        private IEnumerable<PJFRPayrollTimeFull> GetPayrollTimeNotSentToPayroll(double fieldReportIndex) =>
                _mainService.GetListByFieldReport(new PJFObservationListDTO { frid = fieldReportIndex })
                    ?.List?.Where(x => x.PayrollTime?.Sent_to_Payroll == false);

        /// <summary>
        /// Adds one message per error string, keyed by the payroll index in the current culture.
        /// For example, 12.5 becomes "12.5" under en-US and "12,5" under de-DE.
        /// </summary>
        private IEnumerable<ValidationMessage> ExtractValidationMessages(IDictionary<double, PRTransaction> transactions)
        {
            var messages = new List<ValidationMessage>();

            foreach (var entity in transactions.Where(x => x.Value.Validation != null && !x.Value.Validation.Processed))
            {
                foreach (var errorMessage in entity.Value.Validation.ErrorMessages)
                {
                    messages.Add(new ValidationMessage(entity.Key.ToString(System.Globalization.CultureInfo.CurrentCulture), errorMessage));
                }
            }
            return messages;
        }

        #endregion
    }
}
