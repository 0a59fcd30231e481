/*
 * Sits between callers and the field report repository, and every method validates its input
 * before reading. Three methods collect validation messages and, if any exist, throw a
 * ValidationException that carries them all with an empty message and key. The two single-report
 * lookups call validators that return nothing, so those validators must throw to stop the call.
 * GetPreviousFieldReport is also used by equipment prefill to find the report whose rows are
 * copied forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFieldReportSQLService : IPJFieldReportSQLService
    {
        private readonly IPJFieldReportSQLRepository _repository;
        private readonly IPJFieldReportSQLServiceValidator _validator;

        public PJFieldReportSQLService(
            IPJFieldReportSQLRepository repository,
            IPJFieldReportSQLServiceValidator validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO selectProperties)
        {
            IEnumerable<string> messages = _validator.ValidateRequest(selectProperties);

            if (messages.Any())
            {
                // The messages are copied with ToList, so the exception holds a fixed list and not
                // a deferred query over the validator's result.
                throw new ValidationException(string.Empty, string.Empty, messages.ToList());
            }

            return _repository.GetFieldReports(selectProperties);
        }

        public FieldReportWithJobInfo GetByFieldReportId(double fieldReportId)
        {
            // ValidateGet returns nothing, so the repository read is skipped only if this call
            // throws.
            _validator.ValidateGet(fieldReportId);

            return _repository.GetByFieldReportId(fieldReportId);
        }

        public long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO)
        {
            IEnumerable<string> messages = _validator.ValidateCount(pjFieldReportCountDTO);

            if (messages.Any())
            {
                throw new ValidationException(
                        string.Empty,
                        string.Empty,
                        messages.ToList());
            }

            return _repository.GetFieldReportCount(pjFieldReportCountDTO);
        }

        public long GetUnsentToPayrollFieldReportCount(string job)
        {
            IEnumerable<string> messages = _validator.ValidateUnsentToPayrollRequest(job);

            if (messages.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, messages.ToList());
            }

            return _repository.GetUnsentToPayrollFieldReportCount(job);
        }

        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(double fieldReportIndex)
        {
            // The previous report is found in two reads. The current report is loaded by its
            // index, and the repository then uses that row, not the index, to pick its
            // predecessor.
            _validator.ValidateFRIDExists(fieldReportIndex);

            PJF_FIELDREPORTS__FIELD_REPORT_VIEW currentFieldReportResult = _repository.GetFieldReport(fieldReportIndex);

            // calculate and return the result
            return _repository.GetPreviousFieldReport(currentFieldReportResult);
        }
    }
}
