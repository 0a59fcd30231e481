/*
 * Validates payroll-time observations on field reports before they are fetched, listed, removed,
 * saved or finalized. Most checks use helpers inherited from the observation base class, which
 * gets the payroll-time repository and the payroll metadata alias. ValidateSave gathers every
 * problem into one list and throws a single ServiceValidationException at the end, so the caller
 * sees all issues at once. The job-cost and payroll lookups are held as Lazy services, so each one
 * is resolved only on the branch that needs it. ValidateUpdate runs only when the saved record
 * already carries a Payroll_Index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// Validations relevant to invoking payroll time full services
	/// </summary>
	/// <seealso cref="PJFRObservationServiceValidatorBase{VelreLor.AccountingCore.Entities.PJFRPayrollTime, VelreLor.AccountingCore.Entities.PJFRPayrollTimeKey, VelreLor.AccountingCore.Entities.PJFRPayrollTimeFull}" />
	/// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.PJ.Validator.IPJFRPayrollTimeFullServiceValidator" />
	/// <seealso cref="VelreLor.AccountingServices.Interfaces.Service.PJ.Validator.IPJFRObservationServiceValidator{VelreLor.AccountingCore.Entities.PJFRPayrollTime, VelreLor.AccountingCore.Entities.PJFRPayrollTimeKey, VelreLor.AccountingCore.Entities.PJFRPayrollTimeFull}" />
	public class PJFRPayrollTimeFullServiceValidator : PJFRObservationServiceValidatorBase
		<PJFRPayrollTime, PJFRPayrollTimeKey, PJFRPayrollTimeFull>,
		IPJFRPayrollTimeFullServiceValidator
	{
		/// <summary>
		/// Lazy wrappers delay building each service until its Value is first read, so a save with
		/// no Pay ID never touches the pay service, job-cost master or category service.
		/// </summary>
		private readonly Lazy<IPRMEmployeeRepository> _employeeRepository;
		private readonly Lazy<IPRPayService> _prPayService;
		private readonly Lazy<IJCMasterService> _jcMasterService;
		private readonly Lazy<IJCCategoryService> _jcCategoryService;
		private readonly Lazy<IJCJobThinRepository> _jcJobThinRepository;
		private readonly Lazy<IJCCostCodeService> _jcCostCodeService;
		private readonly Lazy<IJCExtraService> _jcExtraService;
		private readonly Lazy<ISQLCustomDescriptionService> _customDescriptionService;
		private readonly IPJFRPayrollTimeRepository _payrollTimeRepository;

		/// <summary>
		/// Initializes a new instance of the <see cref="PJFRPayrollTimeFullServiceValidator" /> class.
		/// </summary>
		/// <param name="pjFRFieldReportRepository">The pj field report repository.</param>
		/// <param name="pjFRFieldReportParentContextRepository">The pj field report parent context repository.</param>
		/// <param name="rolesProviderService">The roles provider service.</param>
		/// <param name="masterSQLMetaDataService">The master SQL meta data service.</param>
		/// <param name="pjFRPayrollTimeRepository">The pj FR payroll time repository.</param>
		public PJFRPayrollTimeFullServiceValidator(
			IPJFRFieldReportRepository pjFRFieldReportRepository,
			IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
			IRolesProviderService rolesProviderService,
			IMasterSQLMetaDataService masterSQLMetaDataService,
			IPJFRPayrollTimeRepository pjFRPayrollTimeRepository,
			Lazy<IPRMEmployeeRepository> employeeRepository,
			Lazy<IPRPayService> prPayService,
			Lazy<IJCMasterService> jcMasterService,
			Lazy<IJCCategoryService> jcCategoryService,
			Lazy<IJCJobThinRepository> jcJobThinRepository,
			Lazy<IJCCostCodeService> jcCostCodeService,
			Lazy<IJCExtraService> jcExtraService,
			Lazy<ISQLCustomDescriptionService> customDescriptionService)
			: base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, masterSQLMetaDataService, pjFRPayrollTimeRepository, MasterSQLMetaDataService.MetaDataAlias.PJ_Payroll)
		{
			_employeeRepository = employeeRepository ?? throw new ArgumentNullException(nameof(employeeRepository));
			_prPayService = prPayService ?? throw new ArgumentNullException(nameof(prPayService));
			_jcMasterService = jcMasterService ?? throw new ArgumentNullException(nameof(jcMasterService));
			_jcCategoryService = jcCategoryService ?? throw new ArgumentNullException(nameof(jcCategoryService));
			_jcJobThinRepository = jcJobThinRepository ?? throw new ArgumentNullException(nameof(jcJobThinRepository));
			_jcCostCodeService = jcCostCodeService ?? throw new ArgumentNullException(nameof(jcCostCodeService));
			_jcExtraService = jcExtraService ?? throw new ArgumentNullException(nameof(jcExtraService));
			_customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
			// The same repository instance also goes to the base constructor; this copy is kept
			// for the AllSentToPayroll query in ValidToFinalize.
			_payrollTimeRepository = pjFRPayrollTimeRepository ?? throw new ArgumentNullException(nameof(pjFRPayrollTimeRepository));
		}

		/// <summary>
		/// Exists the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="minimumCheck">if set to <c>true</c> [minimum check].</param>
		/// <returns>return the entity</returns>
		/// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException"></exception>
		public PJFRPayrollTime Exists(PJFRPayrollTimeKey key, bool minimumCheck = false)
		{
			// Hands the base lookup the key's property name, a getter for its Payroll_Index value
			// and the invalid-payroll-time message, and returns the stored entity the base lookup
			// finds.
			return Exists(key, nameof(key.Payroll_Index), () => key.Payroll_Index, ValidationMessages.InvalidPayrollTime, minimumCheck);
		}

		/// <inheritdoc />
		public void ValidateGet(PJFRPayrollTimeKey key)
		{
			// The entity is discarded; only the lookup's checks matter here.
			Exists(key);
		}

		/// <inheritdoc />
		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			if (observationListDTO == null)
			{
				throw new ArgumentNullException(nameof(observationListDTO));
			}

			// The requested sort column must name a property of the entity, compared
			// case-insensitively; then the field report given by frid must exist.
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
		}

		/// <inheritdoc />
		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			if (observationDeleteDTO == null)
			{
				throw new ServiceValidationException(string.Empty, string.Empty,
					string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid,
						nameof(PJFObservationDeleteDTO)));
			}

			// The stored record is loaded first, so the base removal checks and the
			// Sent_to_Payroll test below run against persisted values, not the DTO.
			var dbEntity = Exists(new PJFRPayrollTimeKey { Payroll_Index = observationDeleteDTO.ObservationIndex });

			// The base check takes a lookup that returns the entity already loaded, plus a
			// selector for its Field_Report_Index.
			ValidateRemoveObservation(_ => dbEntity, prt => prt.Field_Report_Index, observationDeleteDTO);

			// This runs after the base checks, so a record that fails those is reported for that
			// reason first; a record already sent to payroll can't be removed.
			if (dbEntity.Sent_to_Payroll)
			{
				throw new ServiceValidationException(string.Empty, string.Empty,
					string.Format(CultureInfo.CurrentCulture, ValidationMessages.PayrollTimeRemoveSentToPayroll),
					(int)ServiceProblemType.Validation);
			}
		}

		/// <inheritdoc />
		public override void ValidateSave(PJFRPayrollTimeFull fullEntity)
		{
			// A plain save is treated as not coming from the prefill-previous action, which
			// affects the daily-date rule further down.
			ValidateSave(fullEntity, false);
		}

		/// <summary>
		/// Method that is used to validate saving FRPayroll times
		/// </summary>
		/// <param name="fullEntity">The full entity object.</param>
		/// <param name="isPrefillPrevious">Determines if Prefill Previous button is being used.</param>
		/// <exception cref="ServiceValidationException"></exception>
		public void ValidateSave(PJFRPayrollTimeFull fullEntity, bool isPrefillPrevious)
		{
			// Base observation problems start the list; every later check appends to it rather
			// than throwing.
			var exceptions = ValidateSaveObservation(fullEntity).ToList();

			var entity = fullEntity.PayrollTime;
			// A missing PayrollTime throws at once, without the messages gathered so far, because
			// every following check reads its fields.
			if (entity == null)
			{
				throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRPayrollTime)));
			}

			exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.App_of_Origin_Batch)));
			exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.Category)));
			exceptions.AddRange(MetadataFormattedFieldLengthCheck(entity, nameof(entity.Cost_Code)));
			// The numeric fields are checked against their formatted metadata only when FieldIsSet
			// reports them as set.
			exceptions.AddRange(VerifyFieldIsSetThenRunCheck(entity,
				nameof(entity.FR_PRT_UD_Num),
				MetadataFormattedDoubleFieldCheck));
			exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.FR_PRT_UD_Txt)));
			exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.Payroll_Pay_ID)));
			exceptions.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(entity.PR_Employee_ID)));
			exceptions.AddRange(VerifyFieldIsSetThenRunCheck(entity,
				nameof(entity.Units_of_Work),
				MetadataFormattedDoubleFieldCheck));

			// The employee must exist only when one is given; a blank employee is caught later,
			// and only when a pay is selected.
			if (FieldIsSet(entity, nameof(entity.PR_Employee_ID)) &&
				!_employeeRepository.Value.Exists(entity.PR_Employee_ID))
			{
				exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, nameof(entity.PR_Employee_ID)));
			}

			var isPaySelected = !string.IsNullOrWhiteSpace(entity.Payroll_Pay_ID);
			if (isPaySelected)
			{
				// Only pays that are hourly and not salaried, or lump-sum, count as valid. For
				// example, an hourly pay marked Salary is filtered out, so choosing it gives the
				// "Pay ID does not exist" message.
				var paySetUp = _prPayService.Value.GetList()
					.Where(p => ((p.Pay_Type == (byte)PayrollPayType.Hourly) && !p.Salary) || p.Pay_Type == (byte)PayrollPayType.Lump_Sum);
				var isCategoryUsageProject = _jcMasterService.Value.CategoryUsage == JCCategoryUsage.Project;
				// When categories are tracked per project, a pay without a job-cost category is
				// also dropped, because the category match below needs one.
				if (isCategoryUsageProject)
				{
					paySetUp = paySetUp.Where(p => !string.IsNullOrEmpty(p.JC_Category));
				}

				// Matching uses plain string equality, so case and padding must agree with the
				// stored Pay ID.
				var pay = paySetUp.FirstOrDefault(payId => payId.Pay_ID == entity.Payroll_Pay_ID);

				if (pay == null)
				{
					exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Pay ID"));
				}
				else
				{
					// A usable pay makes the date, employee and cost code required; each missing
					// one adds its own message.
					if (!entity.Payroll_Date.HasValue)
					{
						exceptions.Add(string.Format(CultureInfo.CurrentCulture,
							ValidationMessages.RequiredField,
							"Date"));
					}

					if (!FieldIsSet(entity, nameof(entity.PR_Employee_ID)))
					{
						exceptions.Add(string.Format(CultureInfo.CurrentCulture,
							ValidationMessages.RequiredField,
							"Payroll Employee"));
					}

					if (string.IsNullOrWhiteSpace(entity.Cost_Code))
					{
						exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, "[18I]"));
					}
					else if (isCategoryUsageProject)
					{
						// Categories are fetched for the report's job, the entry's cost code and
						// its extra, with an empty string standing in for no extra.
						var categoriesOnJobFromCostCode = _jcCategoryService.Value.GetListByJobAndExtraAndCostCode(fullEntity.FieldReportParentContext.Job, entity.Extra ?? string.Empty, entity.Cost_Code);
						// The flag is true when no category on that job, extra and cost code
						// equals the pay's category, and only then is the long message built.
						var isCategoryMatching = categoriesOnJobFromCostCode.All(c => c.Category != pay.JC_Category);
						if (isCategoryMatching)
						{
							var categoryCheckMessage = new System.Text.StringBuilder();
							_ = categoryCheckMessage.Append("Pay ID " + entity.Payroll_Pay_ID + " uses [12] " + entity.Category + ".");
							_ = categoryCheckMessage.Append("This [12] does not exist on");
							_ = categoryCheckMessage.Append(" [16] " + fullEntity.FieldReportParentContext.Job);
							// The extra is named in the message only when one was entered, so a
							// job without extras reads as job and cost code only.
							if (!string.IsNullOrWhiteSpace(entity.Extra))
							{
								_ = categoryCheckMessage.Append(", [15] " + entity.Extra + ",");
							}

							_ = categoryCheckMessage.Append(" and [18] " + entity.Cost_Code + ".");
							_ = categoryCheckMessage.Append(" Add the [12] to the [18]");
							_ = categoryCheckMessage.Append(" for this [16]");
							if (!string.IsNullOrWhiteSpace(entity.Extra))
							{
								_ = categoryCheckMessage.Append(" and [15]");
							}

							_ = categoryCheckMessage.Append(" in Job Cost.");

							exceptions.Add(categoryCheckMessage.ToString());
						}
					}
				}
			}

			// The job's daily entry control decides whether a payroll date is required even when
			// no pay was matched.
			var jobDailyEntryControl = _jcJobThinRepository.Value.Get(new JCJobThinKey
			{
				Job = fullEntity.FieldReportParentContext.Job
			});
			var requireDailyDateEntry = jobDailyEntryControl.Daily_Entry_Control == (byte)DailyEntryControl.Required;
			// A date equal to DateTime.MinValue counts as not set here, unlike the HasValue check
			// used when a pay is matched.
			var payrollDateIsSet = entity.Payroll_Date.HasValue && entity.Payroll_Date.Value != DateTime.MinValue;
			var payrollPayIdIsSet = !string.IsNullOrEmpty(entity.Payroll_Pay_ID);
			// For example, Required control, a normal save, no date and Pay ID set gives the
			// "Payroll Date" message. The same entry with no Pay ID, or during prefill-previous,
			// gives none.
			var shouldPrefillPreviousDateBeSet = requireDailyDateEntry && !isPrefillPrevious && !payrollDateIsSet;
			var shouldDisplayPayrollDateError = shouldPrefillPreviousDateBeSet && payrollPayIdIsSet;

			if (shouldDisplayPayrollDateError)
			{
				exceptions.Add(string.Format(
					CultureInfo.CurrentCulture,
					ValidationMessages.RequiredField,
					"Payroll Date"));
			}

			// A given extra must exist on the report's job.
			var extra = !string.IsNullOrEmpty(entity.Extra);
			if (extra && !_jcExtraService.Value.Exists(fullEntity.FieldReportParentContext.Job, entity.Extra))
			{
				exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Extra"));
			}

			// Whether an extra is given decides which lookup checks the cost code: the job alone,
			// or the job and the extra together. Even an extra that failed the check above is used
			// for the cost code lookup.
			if (!string.IsNullOrEmpty(entity.Cost_Code))
			{
				if (!extra)
				{
					if (!_jcCostCodeService.Value.Exists(fullEntity.FieldReportParentContext.Job, entity.Cost_Code))
					{
						exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, nameof(entity.Cost_Code)));
					}
				}
				else if (!_jcCostCodeService.Value.Exists(fullEntity.FieldReportParentContext.Job, entity.Extra, entity.Cost_Code))
				{
					exceptions.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, nameof(entity.Cost_Code)));
				}
			}

			// A set Payroll_Index marks an update of an existing row, so the read-only fields are
			// compared against the stored copy.
			if (FieldIsSet(entity, nameof(entity.Payroll_Index)))
			{
				exceptions.AddRange(ValidateUpdate(entity));
			}

			if (exceptions.Any())
			{
				// Each message goes through ApplyCustomDescriptions with the custom description
				// service before being thrown as one validation exception.
				throw new ServiceValidationException(string.Empty, string.Empty, exceptions
					.Select(m => m.ApplyCustomDescriptions(_customDescriptionService.Value)),
					(int)ServiceProblemType.Validation);
			}
		}

		/// <summary>
		/// Validates the database entity prior to finalizing - if a problem is found, the list of validation issues will be returned
		/// </summary>
		/// <param name="frid">Identifies the field report associated with the observation</param>
		/// <returns>Returns a list of all validation issues found, or an empty list if no issues were found</returns>
		public IEnumerable<string> ValidToFinalize(double frid)
		{
			// The only problem returned is added when the repository reports that not every
			// payroll time on the report has been sent; otherwise the list is empty.
			var problems = new List<string>();

			if (!_payrollTimeRepository.AllSentToPayroll(frid))
			{
				problems.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldReportFinalizePayrollTimesSent));
			}

			return problems;
		}

		/// <summary>
		/// Validates conditions specific to updating the database
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>Returns a list of all validation issues found, or an empty list if no issues were found</returns>
		private IEnumerable<string> ValidateUpdate(PJFRPayrollTime entity)
		{
			var problems = new List<string>();

			// The stored row is loaded by the incoming entity's primary key and gives the baseline
			// for the read-only comparisons.
			var dbEntity = Exists(entity.PrimaryKey);

			problems.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Field_Report_Index)));
			problems.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Operator_Stamp)));
			// The timestamp has its own check instead of the generic read-only comparison used for
			// the other fields.
			problems.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(entity.DateTimeStamp)));
			problems.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Row_ID)));
			problems.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(entity.Row_Version)));
			return problems;
		}
	}
}
