/*
 * Checks a batch of payroll-time entries before they are sent to payroll and throws at the first
 * problem. An empty or null batch fails outright. Otherwise each entry must have a PayrollTime, a
 * Pay ID, positive units, a cost code and a field report context. An entry with any of the last
 * four missing throws with all of its messages and its primary key attached, and later entries are
 * not checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// Validations on relevant operations for send to payroll.
	/// </summary>
	public class PJFRSendToPayrollServiceValidator : IPJFRSendToPayrollServiceValidator
	{
		private readonly INamedFileHelper _namedFileHelper;
		private readonly ISQLCustomDescriptionService _customDescriptionService;

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFRSendToPayrollServiceValidator" /> class.
		/// </summary>
		/// <param name="namedFileHelper">The named file helper.</param>
		/// <param name="customDescriptionService">Gets custom description by key.</param>
		/// <exception cref="ArgumentNullException"></exception>
		public PJFRSendToPayrollServiceValidator(
			INamedFileHelper namedFileHelper,
			ISQLCustomDescriptionService customDescriptionService)
		{
			_namedFileHelper = namedFileHelper ?? throw new ArgumentNullException(nameof(namedFileHelper));
			_customDescriptionService =
				customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
		}

		/// <inheritdoc />
		public void ValidateSendToPayroll(IEnumerable<PJFRPayrollTimeFull> entitiesToSend, DateTime? periodBeginDate, DateTime periodEndDate)
		{
			// Any() reads the sequence once and the loop reads it again, so a sequence that can
			// only be enumerated once would reach the loop already consumed.
			if (entitiesToSend == null || !entitiesToSend.Any())
			{
				throw new ServiceValidationException(null, null, ValidationMessages.NoPayrollEntriesForSendToPayroll,
					(int)ServiceProblemType.Validation);
			}

			foreach (var payrollTimeFull in entitiesToSend)
			{
				if (payrollTimeFull.PayrollTime == null)
				{
					throw new ServiceValidationException(string.Empty, string.Empty,
						string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid,
							@"Payroll Time"),
						(int)ServiceProblemType.Validation);
				}

				var entityErrors = new List<string>();
				if (string.IsNullOrWhiteSpace(payrollTimeFull.PayrollTime.Payroll_Pay_ID))
				{
					entityErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalidPleaseInput,
						"Pay ID"));
				}

				// Zero counts as missing: units of 0 add the "Units" message, as does any negative
				// value.
				if (payrollTimeFull.PayrollTime.Units_of_Work <= 0)
				{
					entityErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalidPleaseInput,
						"Units"));
				}

				// IsNullOrEmpty lets a whitespace-only cost code pass, whereas the Pay ID check
				// above rejects whitespace.
				if (string.IsNullOrEmpty(payrollTimeFull.PayrollTime.Cost_Code))
				{
					entityErrors.Add(string.Format(CultureInfo.CurrentCulture,
						ValidationMessages.NullInvalidPleaseInput, "[18I]"));
				}

				if (payrollTimeFull.FieldReportParentContext == null)
				{
					entityErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Field Report"));
				}

				if (entityErrors.Any())
				{
					var exception =
						new ServiceValidationException(string.Empty, string.Empty, entityErrors.Select(m => m.ApplyCustomDescriptions(_customDescriptionService)), (int)ServiceProblemType.Validation);
					// The entry's primary key is attached under "RecordKey" so the caller can tell
					// which record in the batch failed.
					exception.ErrorInfo.Add("RecordKey", payrollTimeFull.PayrollTime.PrimaryKey);
					throw exception;
				}
			}
		}
	}
}
