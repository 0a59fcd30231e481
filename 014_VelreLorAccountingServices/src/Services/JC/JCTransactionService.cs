using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.Business.ELNETIA;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelraZo.ApplicationAccessor;
using VelreLor.AcctgInfrastructure.Services;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// This class provides service methods for managing transactions to be associated with
    /// Job Cost Activity.
    /// </summary>
    public class JCTransactionService : IJCTransactionService
    {
        /// <summary>
        /// Inclusive limits enforced by _VerifyAmountLength; at their call sites units and unit
        /// cost are allowed four decimal places and the amount two.
        /// </summary>
        private const double MinJCTUnits = -99999999.9999;
        private const double MaxJCTUnits = 99999999.9999;
        private const double MinJCTUnitCost = -999999.9999;
        private const double MaxJCTUnitCost = 999999.9999;
        private const double MinJCTAmount = -999999999.99;
        private const double MaxJCTAmount = 999999999.99;

        /// <summary>
        /// Held as Lazy so the repository is resolved through Value only when a contract-based
        /// scheduled value change needs a contract item lookup.
        /// </summary>
        private readonly Lazy<ICNContractItemRepository> _cnContractItemRepository;
        private readonly ICustomDescriptionsRepository _custDesc;
        private readonly IJCCostCodeService _jcCostCodeService;
        private readonly IJCJobCategoryRepository _jcJobCategoryRepository;
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCTransactionRepository _jcTransactionRepository;
        private readonly IJCTBatchService _batchService;
        private readonly IPervasiveConnect _pervasiveConnect;

        /// <summary>
        /// Key of the last combination accepted by _ValidateCategory; a repeat of the same job,
        /// extra, cost code and category, compared ignoring case, skips the cost code service call.
        /// </summary>
        private string _catCategory = String.Empty;
        private string _catCostCode = String.Empty;
        private string _catExtra = String.Empty;
        private string _catJob = String.Empty;
        /// <summary>
        /// Key of the last job, extra and cost code accepted by _ValidateCostCode, checked by
        /// _ccValidated in the same way.
        /// </summary>
        private string _ccCostCode = String.Empty;
        private string _ccExtra = String.Empty;
        private string _ccJob = String.Empty;
        /// <summary>
        /// Backing fields for the lazily built contract labels used in messages.
        /// </summary>
        private string _contractCustDesc;
        private string _contractItemCustDesc;
        /// <summary>
        /// Cached per instance by JobCostControls, JCValidationHelper and GetJobDetail
        /// respectively.
        /// </summary>
        private IJCCostControls _jcHeaderCostControls;
        private JCValidationHelper _jcValidationHelper;
        private IJobDetail _lastJobDetail;

        #region Constructors

        /// <summary>
        /// Each dependency is required and a null argument throws ArgumentNullException naming that
        /// parameter; the contract item repository arrives as Lazy so its creation is deferred
        /// until first use.
        /// </summary>
        public JCTransactionService(IPervasiveConnect pervasiveConnect, IJCTransactionRepository jcTransactionRepository,
            IJCMasterRepository jcMasterRepository, IJCJobExtraRepository jcJobExtraRepository,
            IJCJobCostCodeRepository jcJobCostCodeRepository, IJCJobCategoryRepository jcJobCategoryRepository,
            Lazy<ICNContractItemRepository> cnContractItemRepository, IJCCostCodeService jcCostCodeService,
            IJCTBatchService batchService, ICustomDescriptionsRepository custDesc)
        {
            _pervasiveConnect = pervasiveConnect ?? throw new ArgumentNullException("pervasiveConnect");
            _jcTransactionRepository = jcTransactionRepository ?? throw new ArgumentNullException("jcTransactionRepository");
            _jcMasterRepository = jcMasterRepository ?? throw new ArgumentNullException("jcMasterRepository");
            _jcJobExtraRepository = jcJobExtraRepository ?? throw new ArgumentNullException("jcJobExtraRepository");
            _jcJobCostCodeRepository = jcJobCostCodeRepository ?? throw new ArgumentNullException("jcJobCostCodeRepository");
            _jcJobCategoryRepository = jcJobCategoryRepository ?? throw new ArgumentNullException("jcJobCategoryRepository");
            _cnContractItemRepository = cnContractItemRepository ?? throw new ArgumentNullException("cnContractItemRepository");
            _batchService = batchService ?? throw new ArgumentNullException("batchService");

            JCCostCodeCategoryAdded = false;     // set to true in CreateJCTransaction if cost code/category was added.
                                                 // This supresses the message that nothing has been added.

            _jcCostCodeService = jcCostCodeService ?? throw new ArgumentNullException("jcCostCodeService");
            _custDesc = custDesc ?? throw new ArgumentNullException("custDesc");
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set to true by _ValidateCostCode and _ValidateCategory for each warning string the cost
        /// code service returns; those methods never set it back to false.
        /// </summary>
        public bool JCCostCodeCategoryAdded { get; set; }

        /// <summary>
        /// The label is built from the contract custom description placeholder and cached; an empty
        /// result is not cached, so the lookup repeats on each read until it yields text.
        /// </summary>
        private string ContractCustDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_contractCustDesc))
                {
                    _contractCustDesc = _custDesc.ReplaceCustomDescriptions("[" + (int)CustomDescriptionPropertyIds.ContractLabel + "F]");
                }
                return _contractCustDesc;
            }
        }

        /// <summary>
        /// Same caching as ContractCustDesc, with a placeholder that combines the contract and
        /// contract item labels.
        /// </summary>
        private string ContractItemCustDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_contractItemCustDesc))
                {
                    _contractItemCustDesc = _custDesc.ReplaceCustomDescriptions("[" + (int)CustomDescriptionPropertyIds.ContractLabel + "F] [" + (int)CustomDescriptionPropertyIds.ContractItemLabel + "]");
                }
                return _contractItemCustDesc;
            }
        }

        #endregion Properties

        #region Helper Methods

        /// <summary>
        /// Returns true only when all four values match the cached key ignoring case; the initial
        /// empty category never matches, because _ValidateCategory calls this only for nonblank
        /// categories.
        /// </summary>
        private bool _catValidated(string job, string extra, string costCode, string category)
        {
            if (String.Compare(job, _catJob, true) != 0)
                return false;
            if (String.Compare(extra, _catExtra, true) != 0)
                return false;
            if (String.Compare(costCode, _catCostCode, true) != 0)
                return false;
            return (String.Compare(category, _catCategory, true) == 0);
        }

        /// <summary>
        /// Same comparison for the cost code cache: with cached job "J1", extra "" and code "100",
        /// a call with "j1", "" and "100" returns true.
        /// </summary>
        private bool _ccValidated(string job, string extra, string costCode)
        {
            if (String.Compare(job, _ccJob, true) != 0)
                return false;
            if (String.Compare(extra, _ccExtra, true) != 0)
                return false;
            return (String.Compare(costCode, _ccCostCode, true) == 0);
        }

        /// <summary>
        /// Unlike the prohibitions in the estimate and scheduled value validators, these checks
        /// only add Advisory messages, for a closed job and for an extra, cost code or category
        /// stored as Completed; records that cannot be found produce no message, though
        /// GetJobDetail still throws for an unreadable job.
        /// </summary>
        private List<Message> _CheckClosedOrCompleted(JCTransaction jct)
        {
            List<Message> msgList = new List<Message>();

            // Check if job has a status of completed 
            if (GetJobDetail(jct.Job).Status == (int)JCJobStatuses.Closed)
            {
                msgList.Add(new Message(JCValidationHelper().JobCustDesc + " '" + jct.Job + "' is closed.", JCWarningCodes.JobClosed.ToString(), Message.MessageLevelEnum.Advisory));
            }

            // Check if extra has a status of completed 
            if (!String.IsNullOrEmpty(jct.Extra))
            {
                // An empty extra skips this lookup entirely; otherwise the key uses the extra
                // exactly as entered.
                JCJobExtra jobExtra = _jcJobExtraRepository.Get(new JCJobExtraKey() { Job = jct.Job, Extra = jct.Extra });
                if (jobExtra != null && jobExtra.Status == (int)JCObjectStatus.Completed)
                    msgList.Add(new Message(JCValidationHelper().ExtraCustDesc + " '" + jct.Job + ", " + jct.Extra + "' has a status of Complete.", JCWarningCodes.ExtraIsComplete.ToString(), Message.MessageLevelEnum.Advisory));
            }

            // Check if cost code has a status of completed 
            if (!String.IsNullOrEmpty(jct.CostCode))
            {
                // The cost code is looked up under the transaction's job and extra, so the same
                // code under a different extra is a separate record.
                var jobCostCode = _jcJobCostCodeRepository.Get(new JCJobCostCodeKey()
                {
                    Job = jct.Job,
                    Extra = jct.Extra,
                    CostCode = jct.CostCode
                });
                if (jobCostCode != null && jobCostCode.Status == (int)JCObjectStatus.Completed)
                    msgList.Add(new Message(JCValidationHelper().CostCodeCustDesc + " '" + jct.Job + ", " + jct.Extra + ", " + jct.CostCode + "' has a status of Complete.", JCWarningCodes.CostCodeIsComplete.ToString(), Message.MessageLevelEnum.Advisory));
            }
            
            // Check if category has a status of completed 
            if (!String.IsNullOrEmpty(jct.Category))
            {
                var jcJobCategory = _jcJobCategoryRepository.Get(new JCJobCategoryKey()
                {
                    Job = jct.Job,
                    Extra = jct.Extra,
                    CostCode = jct.CostCode,
                    Category = jct.Category
                });
                if (jcJobCategory != null && jcJobCategory.Status == (int)JCObjectStatus.Completed)
                    msgList.Add(new Message("Category '" + jct.Job + ", " + jct.Extra + ", " + jct.CostCode + ", " + jct.Category + "' has a status of Complete.", JCWarningCodes.CategoryIsComplete.ToString(), Message.MessageLevelEnum.Advisory));
            }

            return msgList;
        }

        /// <summary>
        /// Runs only when units or unit cost is nonzero. If the job tracks units, the cost code,
        /// and the category unless categories mirror cost codes, are validated and their
        /// AccumulateAs value decides whether units are allowed; otherwise both fields are zeroed
        /// with an informational message for each nonzero one.
        /// </summary>
        private List<Message> _CheckTrackingUnits(JCTransaction jct)
        {
            MessageContainer mc = new MessageContainer();
            bool bTrackUnits = false;

            // if user is entering any unit or unit price values, validate that the job is configured to accept them
            if (AcctgMath.IsNotZero(jct.Units) || AcctgMath.IsNotZero(jct.UnitCost))
            {
                if (JobCostControls().TrackingUnits) // do we track units and have we added cost code and/or category yet?
                {
                    // Stays -1 when no cost code or standard category record is found, and is
                    // passed unchanged to TrackingCostTypeUnits.
                    int accumulateAs = -1;
                    if (JobCostControls().CategoryUsage == JCCategoryUsage.CategoryIsCostCode) // use cost code
                    {
                        // Validating here also fills the validation cache, so the later calls in
                        // CreateJCTransaction for the same key skip the cost code service;
                        // AccumulateAs is then read from the job cost code record.
                        mc.Add(_ValidateCostCode(jct));
                        JCJobCostCode jcjobCostCode = _jcJobCostCodeRepository.Get(new JCJobCostCodeKey() { Job = jct.Job, Extra = jct.Extra, CostCode = jct.CostCode });
                        if (jcjobCostCode != null)
                            accumulateAs = jcjobCostCode.AccumulateAs;
                    }
                    else
                    {
                        mc.Add(_ValidateCostCode(jct));
                        mc.Add(_ValidateCategory(jct));
                        // In this path AccumulateAs comes from the standard category, not from the
                        // job-specific category record.
                        JCStandardCategory jcCategory = _jcCostCodeService.GetCategoryFromStandardCategory(jct.Category);
                        if (jcCategory != null)
                            accumulateAs = jcCategory.AccumulateAs;
                    }

                    // When this returns false, the block below clears units and unit cost even
                    // though the job tracks units in general.
                    bTrackUnits = JobCostControls().TrackingCostTypeUnits(accumulateAs);
                }

                // blank out the units if we don't track units for this job; if we're tracking units but not for this cost code type or category, blank out and send a warning
                if (bTrackUnits == false)
                {
                    // Example: units 5 and unit cost 0 on a job without unit tracking give one
                    // message, for Units, and both fields end up 0.
                    jct.Units = _EntryNotAllowedMsg(jct.Units, "Units", mc.Messages);
                    jct.UnitCost = _EntryNotAllowedMsg(jct.UnitCost, "Unit cost", mc.Messages);
                }
            }

            return (mc.Messages);
        }

        private Message _EntryNotAllowedInfoMsg(string strFieldName)
        {
            return new Message(strFieldName + " entry not allowed.  Value ignored.", JCWarningCodes.InformationalEntryNotAllowed.ToString(), Message.MessageLevelEnum.Informational);
        }

        /// <summary>
        /// Clears a text field the transaction type does not accept; the informational message is
        /// added only if the field held non-whitespace text, and the return value is always empty
        /// for callers to assign back.
        /// </summary>
        private string _EntryNotAllowedMsg(string strField, string strFieldName, System.Collections.Generic.List<Message> msgs)
        {
            if (!string.IsNullOrWhiteSpace(strField))
                msgs.Add(_EntryNotAllowedInfoMsg(strFieldName));

            return string.Empty;
        }

        /// <summary>
        /// Numeric counterpart: always returns 0, adding a message only when the incoming value is
        /// nonzero by AcctgMath.IsNotZero.
        /// </summary>
        private double _EntryNotAllowedMsg(double amtField, string strFieldName, System.Collections.Generic.List<Message> msgs)
        {
            if (AcctgMath.IsNotZero(amtField))
                msgs.Add(_EntryNotAllowedInfoMsg(strFieldName));

            return 0;
        }

        /// <summary>
        /// Blank or whitespace categories are normalized to empty. Otherwise, unless the same key
        /// was just validated, GetValidCategory may adjust job, extra and cost code through its ref
        /// arguments and returns the category to store; each warning string becomes an
        /// informational ComplianceCategoryAdded message.
        /// </summary>
        private List<Message> _ValidateCategory(JCTransaction jct)
        {
            List<Message> msgList = new List<Message>();
            if (!string.IsNullOrWhiteSpace(jct.Category))
            {
                var job = jct.Job;
                var extra = jct.Extra;
                var costcode = jct.CostCode;
                if (!_catValidated(job, extra, costcode, jct.Category))
                {
                    IList<String> jobConfigWarnMsgs = new List<String>();
                    jct.Category = _jcCostCodeService.GetValidCategory(ref job, ref extra, ref costcode, jct.Category, ref jobConfigWarnMsgs, true);
                    if (jobConfigWarnMsgs != null)
                    {
                        foreach (String warnMsg in jobConfigWarnMsgs)
                        {
                            msgList.Add(new Message(warnMsg, JCWarningCodes.ComplianceCategoryAdded.ToString(), Message.MessageLevelEnum.Informational));
                            JCCostCodeCategoryAdded = true;
                        }
                    }
                    
                    // The cache stores the values as they stand after the service call, so it
                    // matches the normalized result rather than the raw input.
                    _catJob = job;
                    _catExtra = extra;
                    _catCostCode = costcode;
                    _catCategory = jct.Category;
                }
            }
            else
            {
                jct.Category = String.Empty;
            }

            return msgList;
        }

        /// <summary>
        /// Same pattern as _ValidateCategory, storing the CostCode of the object GetValidCostCode
        /// returns; estimated and committed transactions also pass through
        /// ValidateCostCodeLevelIsCorrect, but only on a cache miss.
        /// </summary>
        private List<Message> _ValidateCostCode(JCTransaction jct)
        {
            List<Message> msgList = new List<Message>();
            if (!string.IsNullOrWhiteSpace(jct.CostCode))
            {
                var job = jct.Job;
                var extra = jct.Extra;
                if (!_ccValidated(job, extra, jct.CostCode))
                {
                    IList<String> jobConfigWarnMsgs = new List<String>();
                    jct.CostCode = _jcCostCodeService.GetValidCostCode(ref job, ref extra, jct.CostCode, ref jobConfigWarnMsgs, true).CostCode;
                    if (jobConfigWarnMsgs != null)
                    {
                        foreach (String warnMsg in jobConfigWarnMsgs)
                        {
                            msgList.Add(new Message(warnMsg, JCWarningCodes.JobCostCodeAdded.ToString(), Message.MessageLevelEnum.Informational));
                            JCCostCodeCategoryAdded = true;
                        }
                    }

                    // The cache key takes the job and extra as returned through the ref arguments.
                    _ccJob = job;
                    _ccExtra = extra;
                    _ccCostCode = jct.CostCode;

                    // validate cost code level
                    if (jct.TransactionType == JCTransactionTypes.Estimated || jct.TransactionType == JCTransactionTypes.Committed)
                        _jcCostCodeService.ValidateCostCodeLevelIsCorrect(jct.CostCode);
                }
            }
            else
            {
                jct.CostCode = String.Empty;
            }

            return msgList;
        }

        /// <summary>
        /// Checks a numeric field through its ToString text: when decimalplaces is above 0 the
        /// digits after the first '.' are counted, so 12.345 with 2 places throws; then the value
        /// is compared with the inclusive range through AcctgMath. The dollar sign affects only the
        /// message text, such as "$1000000000 is too large".
        /// </summary>
        private void _VerifyAmountLength(double amtField, string entityDesc, string strLimitSentence, double minLength, double maxLength, bool bAddDollarSign, short decimalplaces = 0)
        {
            string strValidateMe = amtField.ToString();
            if (bAddDollarSign)
                strValidateMe = strValidateMe.Insert(0, "$");

            // check for number of decimal places
            if (decimalplaces > 0)
            {
                // A value whose text has no '.', such as 5, passes the decimal check.
                string[] amtValues = amtField.ToString().Split('.');
                if (amtValues.Length > 1)
                {
                    if (amtValues[1].Length > decimalplaces)
                        throw new System.Data.DataException(string.Format(CultureInfo.InvariantCulture, "{0} cannot be used for the {1}. There cannot be more than {2} digits to the right of the decimal point.", strValidateMe, entityDesc, decimalplaces));
                }
            }


            string strErrorMsg = string.Empty;
            // At most one of the two conditions can hold, since minLength is below maxLength at
            // every call site.
            if (AcctgMath.IsLessThan(amtField, minLength))
                strErrorMsg = strValidateMe + " is too small";
            if (AcctgMath.IsGreaterThan(amtField, maxLength))
                strErrorMsg = strValidateMe + " is too large";

            if (!string.IsNullOrEmpty(strErrorMsg))
                throw new System.Data.DataException(string.Format(CultureInfo.InvariantCulture, "{0}. {1}", strErrorMsg, strLimitSentence));
        }

        /// <summary>
        /// Null or empty fields pass; otherwise a length above maxLength throws, so a 31-character
        /// description fails against the limit of 30.
        /// </summary>
        private void _VerifyMaxFieldLength(string field, string fieldName, int maxLength)
        {
            if (!string.IsNullOrEmpty(field))
            {
                if (field.Length > maxLength)
                    throw new System.Data.DataException("For " + fieldName + ", enter " + maxLength + " characters or less.");
            }
        }

        // Only GetJobDetail can be used here - this object has protected members that alter the content.  
        // Several of these members need to be accessed at various stages, without overwriting the content. 
        // To use GetJob, the object would be recreated later, overwriting this content.
        private IJobDetail GetJobDetail(string job)
        {
            // Re-reads only when the requested job differs, ignoring case, from the cached one, so
            // repeated calls for one job share a single object.
            if (_lastJobDetail == null || String.Compare(_lastJobDetail.Job, job, true) != 0)
                _lastJobDetail = _jcMasterRepository.GetJobDetail(job);

            // A job the repository cannot return stops validation with DataException, and so does
            // every caller that reads job detail.
            if (_lastJobDetail == null)
                throw new System.Data.DataException("Could not read job record for job " + job + ".");

            return _lastJobDetail;
        }

        /// <summary>
        /// Created on first use with the four JC repositories and two null arguments, then reused
        /// for the life of the instance.
        /// </summary>
        private JCValidationHelper JCValidationHelper()
        {
            if (_jcValidationHelper == null)
            {
                _jcValidationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository, _jcJobCostCodeRepository, _jcJobCategoryRepository, null, null);
            }
            return _jcValidationHelper;
        }

        private IJCCostControls JobCostControls()
        {
            // The cost controls for a job can never change, so we can initialize the field
            // the first time this is called and return the field from now on.
            if (_jcHeaderCostControls == null)
            {
                // GetJobCostControls takes no job, so one set of controls serves every job this
                // instance validates.
                _jcHeaderCostControls = _jcMasterRepository.GetJobCostControls();
            }

            return _jcHeaderCostControls;
        }

        /// <summary>
        /// Only None is rejected here; types that neither switch below names pass through without
        /// type-specific clearing or validation.
        /// </summary>
        private void _ValidateJCTTranType(JCTransaction jct)
        {
            if (jct.TransactionType == JCTransactionTypes.None)
                throw new DataException("Transaction Type is invalid.");
        }

        /// <summary>
        /// Returns null for transaction types outside the estimate and scheduled value groups.
        /// </summary>
        private List<Message> _ClearFieldsBasedOnTranType(JCTransaction jct)
        {
            _ValidateJCTTranType(jct);

            List<Message> mc = null;
            switch (jct.TransactionType)
            {
                case JCTransactionTypes.Estimated:
                case JCTransactionTypes.Committed:
                    mc = _ClearColumnsNotNeededForEstimate(jct);                // estimated and committed activity
                    break;
                case JCTransactionTypes.ScheduledValue:
                case JCTransactionTypes.ScheduledValueChange:
                case JCTransactionTypes.RetainageOnEstimated:
                case JCTransactionTypes.RetainageOnScheduledValue:
                    mc = _ClearColumnsNotNeededForScheduledValue(jct);          // scheduled value related activity
                    break;
            }
            return mc;
        }

        /// <summary>
        /// Requires a nonblank job, runs the group-specific column checks, and always appends the
        /// advisory closed and completed messages.
        /// </summary>
        private List<Message> _ValidateBasedOnTranType(JCTransaction jct)
        {
            MessageContainer mc = new MessageContainer();
            if (string.IsNullOrWhiteSpace(jct.Job))
                throw new System.Data.DataException("You must specify a Job.");

            switch (jct.TransactionType)
            {
                case JCTransactionTypes.Estimated:
                case JCTransactionTypes.Committed:
                    mc.Add(_ValidateEstimateColumns(jct));
                    break;
                case JCTransactionTypes.ScheduledValue:
                case JCTransactionTypes.ScheduledValueChange:
                case JCTransactionTypes.RetainageOnEstimated:
                case JCTransactionTypes.RetainageOnScheduledValue:
                    mc.Add(_ValidateScheduledValueColumns(jct));
                    break;
            }

            mc.Add(_CheckClosedOrCompleted(jct));
            return mc.Messages;
        }

        /// <summary>
        /// Category is rejected only when categories mirror cost codes; contract and contract item
        /// never apply to estimated or committed activity.
        /// </summary>
        private List<Message> _ClearColumnsNotNeededForEstimate(JCTransaction jct)
        {
            List<Message> mc = new List<Message>();

            if (JobCostControls().CategoryUsage == JCCategoryUsage.CategoryIsCostCode)
                jct.Category = _EntryNotAllowedMsg(jct.Category, "Category", mc);

            jct.Contract = _EntryNotAllowedMsg(jct.Contract, ContractCustDesc, mc);
            jct.ContractItem = _EntryNotAllowedMsg(jct.ContractItem, ContractItemCustDesc, mc);

            return mc;
        }

        /// <summary>
        /// The amount check runs first, then the closed-job prohibition, the required cost code,
        /// the required category when categories differ from cost codes and the cost code level
        /// check, before unit tracking is evaluated.
        /// </summary>
        private List<Message> _ValidateEstimateColumns(JCTransaction jct)
        {
            _ValidateAmount(jct, 0);

            // Check if the job/extra has a status of completed, and prohibit if the profile says so
            if (GetJobDetail(jct.Job).Status == (int)JCJobStatuses.Closed && JobCostControls().ProhibitClosedJob)
            {
                throw new System.Data.DataException(String.Format(CultureInfo.CurrentCulture, JCValidationHelper().JobCustDesc + " '" + "{0}" + "' is closed.", jct.Job));
            }

            if (string.IsNullOrWhiteSpace(jct.CostCode))
                throw new System.Data.DataException("You must specify a " + JCValidationHelper().CostCodeCustDesc + ".");

            if (string.IsNullOrWhiteSpace(jct.Category) && (JobCostControls().CategoryUsage == JCCategoryUsage.DifferentFromCostCode))
                throw new System.Data.DataException("You must specify a Category.");

            _jcCostCodeService.ValidateCostCodeLevelIsCorrect(jct.CostCode);

            return _CheckTrackingUnits(jct);
        }

        /// <summary>
        /// Cost code is blanked for contract-based billing or a TopCostCode billing level, category
        /// is always blanked and unit cost always zeroed.
        /// </summary>
        private List<Message> _ClearColumnsNotNeededForScheduledValue(JCTransaction jct)
        {
            List<Message> mc = new List<Message>();

            // if contract or cost code contract-based, blank out the entered cost code
            if (GetJobDetail(jct.Job).BillingMethod == (int)JCBillingMethods.ContractBased ||
                GetJobDetail(jct.Job).BillingLevel == (int)JCBillingLevels.TopCostCode)
                jct.CostCode = _EntryNotAllowedMsg(jct.CostCode, JCValidationHelper().CostCodeCustDesc, mc);

            jct.Category = _EntryNotAllowedMsg(jct.Category, "Category", mc);


            // contract, contract item and units are kept only for schedule value changes on jobs not billed in progress
            if (GetJobDetail(jct.Job).BillingMethod == (int)JCBillingMethods.InProgress || 
                jct.TransactionType != JCTransactionTypes.ScheduledValueChange)
            {
                jct.Contract = _EntryNotAllowedMsg(jct.Contract, ContractCustDesc, mc);
                jct.ContractItem = _EntryNotAllowedMsg(jct.ContractItem, ContractItemCustDesc, mc);
                jct.Units = _EntryNotAllowedMsg(jct.Units, "Units", mc);
            }

            jct.UnitCost = _EntryNotAllowedMsg(jct.UnitCost, "Unit cost", mc);

            return mc;
        }

        /// <summary>
        /// For contract-based jobs a scheduled value change needs a contract and item; when CN and
        /// its ACTIVE.CNC file are reachable, the item must exist, be approved and be linked to
        /// this job. Unit price items supply the price used by _ValidateAmount and other billing
        /// types drop units. Non-contract jobs and other types validate only the amount.
        /// </summary>
        private List<Message> _ValidateScheduledValueColumns(JCTransaction jct)
        {
            List<Message> mc = new List<Message>();
            
            // Check if the job has a status of completed, and prohibit if the profile says so
            if (GetJobDetail(jct.Job).Status == (int)JCJobStatuses.Closed && JobCostControls().ProhibitClosedJob)
            {
                throw new System.Data.DataException(String.Format(CultureInfo.CurrentCulture, JCValidationHelper().JobCustDesc + " '" + "{0}" + "' is closed.", jct.Job));
            }

            // contract-based jobs validate the contract item
            if (GetJobDetail(jct.Job).BillingMethod == (int)JCBillingMethods.ContractBased)
            {
                // Stays 0 unless a unit-price contract item is found, which makes _ValidateAmount
                // skip the units-times-price check.
                double unitPrice = 0;

                // a contract-based schedvalue change must have a contract item, and it must belong to the job
                if (jct.TransactionType == JCTransactionTypes.ScheduledValueChange)
                {
                    if (string.IsNullOrWhiteSpace(jct.Contract))
                        throw new System.Data.DataException("You must specify a " + ContractCustDesc + ".");

                    if (string.IsNullOrWhiteSpace(jct.ContractItem))
                        throw new System.Data.DataException("You must specify a " + ContractItemCustDesc + ".");

                    PervasiveFileOpener po = new PervasiveFileOpener(false);
                    // True only when CN is installed, the file opener reaches ACTIVE.CNC and the
                    // connection returns a nonzero file number; otherwise the contract item checks
                    // are skipped entirely.
                    bool bCnInstalled = false;
                    if (ApplicationAccessor.IsApplicationInstalled("CN"))
                    {
                        if (po.EnsureSingleFileAccessibility("ACTIVE.CNC", true))
                            if (_pervasiveConnect.GetFileNum("ACTIVE.CNC", 0) != 0)
                                bCnInstalled = true;
                    }

                    // CN must be available to check for a valid contract-item number
                    if (bCnInstalled)
                    {
                        CNContractItem cnContractItem = _cnContractItemRepository.Value.Get(new CNContractItemKey() { Contract = jct.Contract, ContractItem = jct.ContractItem });
                        if (cnContractItem == null)
                            throw new System.Data.DataException(ContractItemCustDesc + " '" + jct.Contract + "/" + jct.ContractItem + "' does not exist. Specify a valid " + ContractItemCustDesc + ".");

                        // Any status numerically below Approved is rejected.
                        if (cnContractItem.Status < (int)CNObjectStatus.Approved)
                            throw new System.Data.DataException(ContractItemCustDesc + " '" + jct.Contract + "/" + jct.ContractItem + "' is not approved. This " + ContractItemCustDesc + " must be approved before you can make changes to it.");

                        // This job comparison is case-sensitive, unlike the cache comparisons
                        // elsewhere in this class.
                        if (String.Compare(cnContractItem.Job, jct.Job) != 0)
                            throw new System.Data.DataException(ContractItemCustDesc + " '" + jct.Contract + "/" + jct.ContractItem + "' is not linked to job " + jct.Job + ". Correct the Job and/or " + ContractItemCustDesc + " and try again.");

                        if (cnContractItem.BillingType == (int)CNBillingTypes.BilledByUnitPrice)
                        {
                            unitPrice = cnContractItem.UnitPrice;
                            if (AcctgMath.IsZero(unitPrice))
                                throw new System.Data.DataException("You cannot enter activity for " + ContractItemCustDesc + " '" + jct.Contract + "/" + jct.ContractItem + "' because its unit price is zero.");
                        }
                        else
                            jct.Units = _EntryNotAllowedMsg(jct.Units, "Units", mc);

                        // if user's job & extra don't match the CN extra link, log a warning and blank out the field
                        string jobExtraCustDesc = "job/" + JCValidationHelper().ExtraCustDesc.ToLower();
                        // When the CN item's extra differs from the entered one, the transaction
                        // takes the CN extra, so entered J1/E2 against a link of J1/E1 becomes E1
                        // with an advisory ExtraChanged message; a blank CN extra is kept without
                        // further validation.
                        if (String.Compare(cnContractItem.Extra, jct.Extra) != 0)
                        {
                            Message msg = new Message("For " + ContractItemCustDesc + " '" + jct.Contract + "/" + jct.ContractItem + "', " +
                                                        "the " + JCValidationHelper().ExtraCustDesc.ToLower() + " was changed from '" + jct.Job + "/" + jct.Extra + "' to match the " + jobExtraCustDesc + " link of " +
                                                        "'" + cnContractItem.Job + "/" + cnContractItem.Extra + "'.", JCWarningCodes.ExtraChanged.ToString(), Message.MessageLevelEnum.Advisory);

                            jct.Extra = cnContractItem.Extra;
                            if (!String.IsNullOrEmpty(cnContractItem.Extra))
                            {
                                var job = jct.Job;
                                // ValidateExtra receives a copy of the job, so any change it makes
                                // through ref is not applied to jct.Job.
                                jct.Extra = JCValidationHelper().ValidateExtra(ref job, jct.Extra);
                            }
                            mc.Add(msg);
                        }
                    }
                }

                // validate amount
                _ValidateAmount(jct, unitPrice);
            }
            else
            {
                // validate amount
                _ValidateAmount(jct, 0);
            }

            return mc;
        }

        /// <summary>
        /// Amount must fit two decimals and the amount range and be nonzero. With a nonzero unit
        /// price, units are required and units times price rounded to two places must equal the
        /// amount: 3 units at 12.50 gives 37.50, so 37.5 passes and 37 throws.
        /// </summary>
        private void _ValidateAmount(JCTransaction jct, double unitPrice = 0)
        {
            // validate amount - must have no more than 2 decimal places in a 2-10 digit double (7-15 total chrs) -999999999.99 <= x <= 999999999.99
            _VerifyAmountLength(jct.Amount, "amount", "Enter a nonzero amount between -999,999,999.99 and 999,999,999.99.", MinJCTAmount, MaxJCTAmount, true, 2);

            // Zero is rejected after the range check, so a zero amount never reaches the
            // unit-price comparison.
            if (AcctgMath.IsZero(jct.Amount))
                throw new System.Data.DataException("You must enter an Amount.");

            // validate Units and Amount for unit-based billing (qty * price = amt)
            if (AcctgMath.IsNotEqual(unitPrice, 0))
            {
                if (AcctgMath.IsZero(jct.Units))
                    throw new System.Data.DataException("You must enter the number of units for a " + ContractItemCustDesc + " with a Billing type of Unit Price.");

                double calcAmt = AcctgMath.Round((jct.Units * unitPrice), 2);

                if (AcctgMath.IsNotZero(jct.Amount))
                    if (AcctgMath.IsNotEqual(calcAmt, jct.Amount))
                        throw new System.Data.DataException("The amount you entered does not match the calculated Units (" + jct.Units + ") * Unit price ($" + unitPrice + ") = $" + calcAmt + ".  Correct the amount and try again.");

                // The rounded value replaces the amount so the stored amount equals the
                // calculation, then it is range checked again without a decimal-place check.
                jct.Amount = calcAmt;

                string calcAmtLimitMsg = "The number of units that you entered results in an incorrect calculated amount for a " + ContractItemCustDesc + " with a Billing type of Unit Price. " +
                                            "The calculated amount must be between -999,999,999.99 and 999,999,999.99. Correct the number of units and try again.";

                _VerifyAmountLength(jct.Amount, "calculated amount", calcAmtLimitMsg, MinJCTAmount, MaxJCTAmount, true, 0);
            }
        }

        /// <summary>
        /// Applies only to in-progress jobs with scheduled value or retainage transactions. Without
        /// the AR Master.ARM file only the cost code level is validated; with it,
        /// CheckAndSetCostCodeLevel may replace the cost code and hand back a message.
        /// </summary>
        private List<Message> _QuickBillJobCostCodeLevelCheck(JCTransaction jct)
        {
            List<Message> msgList = new List<Message>();

            bool billingMgtInstalled = false;
            if (ApplicationAccessor.IsApplicationInstalled("AR"))
            {
                PervasiveFileOpener po = new PervasiveFileOpener(false);
                po.EnsureSingleFileAccessibility("Master.ARM", true);
                // Any opener status other than FileDoesNotExist counts as installed.
                billingMgtInstalled = (po.GetStatus != PervasiveFileOpenerStatus.FileDoesNotExist);
            }

            if (GetJobDetail(jct.Job).BillingMethod == (int)JCBillingMethods.InProgress && _SchedValueTran(jct.TransactionType))
            {
                if (string.IsNullOrWhiteSpace(jct.CostCode))
                {
                    // A blank cost code is allowed only when the billing level is at or below
                    // TopCostCode.
                    if (GetJobDetail(jct.Job).BillingLevel > (int)JCBillingLevels.TopCostCode)
                        throw new System.Data.DataException("You must specify a " + JCValidationHelper().CostCodeCustDesc + ".");
                }

                Message message = null;
                if (!string.IsNullOrWhiteSpace(jct.CostCode))
                {
                    if (!billingMgtInstalled)
                    {
                        // just check to see if level is correct
                        _jcCostCodeService.ValidateCostCodeLevelIsCorrect(jct.CostCode);
                    }
                    else
                    {
                        // if the cost code is at a different level then the job billing level, add or break out as necessary, or throw an error,
                        // depending on whether the job has any activity
                        int expectedJobCostCodeLevel = (int)GetJobDetail(jct.Job).BillingLevel - 1;
                        JCJobCostCodeKey jcKey = new JCJobCostCodeKey() { Job = jct.Job, Extra = jct.Extra, CostCode = jct.CostCode };
                        // The returned cost code replaces the entered one, and the transaction
                        // type goes in as its user-facing text; a non-null message comes back
                        // through ref.
                        jct.CostCode = _jcCostCodeService.CheckAndSetCostCodeLevel(jcKey, _jcTransactionRepository.ConvertTranTypeToUserFacingString(jct.TransactionType), expectedJobCostCodeLevel, ref message);
                        if (message != null)
                        {
                            msgList.Add(message);
                        }
                    }
                }
            }

            return msgList;
        }

        /// <summary>
        /// Matches the same four types as the scheduled value group in the switch statements above.
        /// </summary>
        private bool _SchedValueTran(JCTransactionTypes jcType)
        {

            if (jcType == JCTransactionTypes.ScheduledValue
                || jcType == JCTransactionTypes.ScheduledValueChange
                || jcType == JCTransactionTypes.RetainageOnScheduledValue
                || jcType == JCTransactionTypes.RetainageOnEstimated)
                return true;
            else
                return false;
        }


        #endregion

        #region IJCTransactionService Functions

        /// <summary>
        /// Job is validated first because the clearing rules read job detail; fields are blanked
        /// before length, range and type checks so discarded values cannot fail them; cost code and
        /// category resolve after the type checks, which may already have cached them. Validation
        /// problems throw DataException before the repository Add, and advisories and informational
        /// notes are returned.
        /// </summary>
        public MessageContainer CreateJCTransaction(JCTransaction jct, JCBatch jctBatch)
        {
            // validate the job
            jct.Job = JCValidationHelper().ValidateJob(jct.Job);

            MessageContainer mc = new MessageContainer();
            mc.Add(_ClearFieldsBasedOnTranType(jct));

            // validate the extra and quickbill job cost code level
            string job = jct.Job;
            // ValidateExtra takes the job by ref, but only the returned extra is stored; jct.Job
            // keeps the value from ValidateJob.
            jct.Extra = JCValidationHelper().ValidateExtra(ref job, jct.Extra);
            mc.Add(_QuickBillJobCostCodeLevelCheck(jct));

            // validate column lengths
            _VerifyMaxFieldLength(jct.Description, "Description", 30);
            // Units and unit cost are range checked here for every type, after any clearing has
            // set them to 0.
            _VerifyAmountLength(jct.Units, "units", "Enter the number of units between -99,999,999.9999 and 99,999,999.9999.", MinJCTUnits, MaxJCTUnits, false, 4);
            _VerifyAmountLength(jct.UnitCost, "unit cost", "Enter a unit cost between -999,999.9999 and 999,999.9999.", MinJCTUnitCost, MaxJCTUnitCost, true, 4);

            // Field names in these messages come from custom descriptions; the two reference
            // fields take their limit from the configured field width, the URL a fixed 260.
            _VerifyMaxFieldLength(jct.ChangeMgmtURL, _custDesc.ReplaceCustomDescriptions("[" + (int)CustomDescriptionPropertyIds.ChangeMgmtURL + "F]"), 260);
            _VerifyMaxFieldLength(jct.ChangeMgmtRef1, _custDesc.ReplaceCustomDescriptions("[" + (int)CustomDescriptionPropertyIds.ChangeMgmtRef1 + "F]"), _custDesc.GetFieldWidth((int)CustomDescriptionPropertyIds.ChangeMgmtRef1));
            _VerifyMaxFieldLength(jct.ChangeMgmtRef2, _custDesc.ReplaceCustomDescriptions("[" + (int)CustomDescriptionPropertyIds.ChangeMgmtRef2 + "F]"), _custDesc.GetFieldWidth((int)CustomDescriptionPropertyIds.ChangeMgmtRef2));

            // if the transaction date is blank, default it to today
            if (!jct.TransactionDate.HasValue)
                jct.TransactionDate = DateTime.Today;

            // take the application of origin from the batch
            jct.ApplicationofOrigin = jctBatch.ApplicationofOrigin.TrimStart();

            // Leading spaces are trimmed from the batch identifiers before they are copied.
            jct.Batch = jctBatch.Batch.TrimStart();

            // The batch source is narrowed to short for the transaction record.
            jct.Source = (short)jctBatch.Source;

            // Type-specific checks see the job, extra, batch values and defaulted date already in
            // place.
            mc.Add(_ValidateBasedOnTranType(jct));

            // These run for every type; a key already validated through unit tracking hits the
            // cache and returns without calling the service.
            mc.Add(_ValidateCostCode(jct));
            mc.Add(_ValidateCategory(jct));

            // Uppercasing follows the custom description capitalization setting of each reference
            // field.
            if (_custDesc.GetCapitals((short)CustomDescriptionPropertyIds.ChangeMgmtRef1))
            {
                jct.ChangeMgmtRef1 = jct.ChangeMgmtRef1.ToUpper();
            }

            if (_custDesc.GetCapitals((short)CustomDescriptionPropertyIds.ChangeMgmtRef2))
            {
                jct.ChangeMgmtRef2 = jct.ChangeMgmtRef2?.ToUpper();
            }

            // IMPORTANT: this does NOT save the transaction.  Hit SAVE LAST in the code that calls this.
            _jcTransactionRepository.Add(jct);

            return mc;
        }

        /// <summary>
        /// Copies trimmed activity fields into a freshly initialized transaction, validates and
        /// queues it through CreateJCTransaction, and writes the normalized values and messages
        /// back onto the activity. The counter is advanced before use: with tranSeq 4 the
        /// transaction gets 5 and the caller's counter becomes 5.
        /// </summary>
        public void CreateJCTransactionForChgMgmtActivity(ChgMgmtActivity chgMgmtActivity, JCBatch jctBatch, uint tranRun, ref uint tranSeq)
        {
            JCTransaction jct = new JCTransaction();
            // Initialize applies repository defaults before any field is assigned, so the explicit
            // assignments below take precedence.
            _jcTransactionRepository.Initialize(jct);

            jct.Run = tranRun;
            tranSeq = tranSeq + 1;
            jct.Sequence = tranSeq;
            // The activity and contract price types are converted from their short values by the
            // repository.
            jct.TransactionType = _jcTransactionRepository.ConvertTranType((short) chgMgmtActivity.ActivityType);
            jct.Job = chgMgmtActivity.Job.Trim();
            jct.Extra = chgMgmtActivity.Extra.Trim();
            jct.CostCode = chgMgmtActivity.CostCode.Trim();
            jct.Category = chgMgmtActivity.Category.Trim();
            jct.Description = chgMgmtActivity.Description.Trim();
            jct.Contract = chgMgmtActivity.Contract?.Trim();
            jct.ContractItem = chgMgmtActivity.ContractItem?.Trim();
            jct.AmountType = _jcTransactionRepository.ConvertAmountType((short)chgMgmtActivity.ContractPriceType);
            jct.Units = chgMgmtActivity.Units;
            jct.UnitCost = chgMgmtActivity.UnitCost;
            jct.Amount = chgMgmtActivity.Amount;
            jct.ChangeMgmtRef1 = chgMgmtActivity.ChangeMgmtRef1.Trim();
            jct.ChangeMgmtRef2 = chgMgmtActivity.ChangeMgmtRef2?.Trim();
            jct.ChangeMgmtURL = chgMgmtActivity.ChangeMgmtURL.Trim();
            jct.TransactionDate = chgMgmtActivity.TransactionDate;

            // If CreateJCTransaction throws, nothing is written back and the transaction is not
            // added.
            chgMgmtActivity.WarningsAndInformation = CreateJCTransaction(jct, jctBatch);

            // write them back to the chgMgmtActivity object
            chgMgmtActivity.Job = jct.Job;
            // The write-back carries cost code, category and extra as replaced by validation, and
            // the amount as recomputed for unit price items.
            chgMgmtActivity.Extra = jct.Extra;
            chgMgmtActivity.CostCode = jct.CostCode;
            chgMgmtActivity.Category = jct.Category;
            chgMgmtActivity.TransactionDate = jct.TransactionDate;
            chgMgmtActivity.Description = jct.Description;
            chgMgmtActivity.Contract = jct.Contract;
            chgMgmtActivity.ContractItem = jct.ContractItem;
            chgMgmtActivity.ContractPriceType = jct.AmountType;
            chgMgmtActivity.Units = jct.Units;
            chgMgmtActivity.UnitCost = jct.UnitCost;
            chgMgmtActivity.Amount = jct.Amount;
            chgMgmtActivity.ChangeMgmtRef1 = jct.ChangeMgmtRef1;
            chgMgmtActivity.ChangeMgmtRef2 = jct.ChangeMgmtRef2;
            chgMgmtActivity.ChangeMgmtURL = jct.ChangeMgmtURL;
        }

        /// <summary>
        /// Required arguments are checked first. The percent complete is carried in Amount with
        /// zero units and unit cost; returned messages are discarded, and CreateJCTransaction
        /// replaces the PJ origin and module source set here with the batch's values.
        /// </summary>
        public void CreateJCTransactionForPJFRPercentComplete(PJFRWorkActivities workActivities, string job, DateTime? transactionDate, JCBatch jctBatch, uint tranRun, ref uint tranSeq)
        {
            if (workActivities == null)
                throw new ArgumentNullException("workActivities");
            if (string.IsNullOrEmpty(job))
                throw new ArgumentNullException("job");
            if (!transactionDate.HasValue)
                throw new ArgumentNullException("transactionDate");
            if (jctBatch == null)
                throw new ArgumentNullException("jctBatch");

            JCTransaction jct = new JCTransaction();
            _jcTransactionRepository.Initialize(jct);

            jct.Run = tranRun;
            tranSeq = tranSeq + 1;
            jct.Sequence = tranSeq;
            // This type belongs to neither group in the type switches of CreateJCTransaction, so
            // no clearing, amount rule or closed-job prohibition applies; only the generic checks
            // run.
            jct.TransactionType = JCTransactionTypes.FieldRevenueEstimatedProductionUnits;
            jct.Job = job.Trim();
            jct.Extra = workActivities.Extra.Trim();
            jct.CostCode = workActivities.Cost_Code.Trim();
            jct.Category = workActivities.Category.Trim();
            jct.Description = workActivities.Description.Trim();
            jct.Contract = string.Empty;
            jct.ContractItem = string.Empty;
            jct.AmountType = JCAmountTypes.Total;
            jct.Units = 0;
            jct.UnitCost = 0;
            jct.Amount = workActivities.Percent_Complete;
            jct.ApplicationofOrigin = "PJ";
            jct.Source = (short)Source.Module;
            jct.TransactionDate = transactionDate;

            CreateJCTransaction(jct, jctBatch);
        }

        /// <summary>
        /// Same flow as the percent complete method, with the unit difference carried in Units,
        /// amount 0, category left as Initialize set it, and the accounting date also set to the
        /// transaction date.
        /// </summary>
        public void CreateJCTransactionForPJFRProductionUnitsInPlace(PJFRWorkActivities workActivities, string job, DateTime? transactionDate, double unitDifference, JCBatch jctBatch, uint tranRun, ref uint tranSeq)
        {
            if (workActivities == null)
                throw new ArgumentNullException("workActivities");
            if (string.IsNullOrEmpty(job))
                throw new ArgumentNullException("job");
            if (!transactionDate.HasValue)
                throw new ArgumentNullException("transactionDate");
            if (jctBatch == null)
                throw new ArgumentNullException("jctBatch");

            JCTransaction jct = new JCTransaction();
            _jcTransactionRepository.Initialize(jct);

            jct.Run = tranRun;
            tranSeq = tranSeq + 1;
            jct.Sequence = tranSeq;
            jct.TransactionType = JCTransactionTypes.FieldRevenueProductionUnitsInPlace;
            jct.Job = job.Trim();
            jct.Extra = workActivities.Extra.Trim();
            jct.CostCode = workActivities.Cost_Code.Trim();
            jct.Description = workActivities.Description.Trim();
            jct.Contract = string.Empty;
            jct.ContractItem = string.Empty;
            jct.AmountType = JCAmountTypes.Total;
            jct.Units = unitDifference;
            jct.UnitCost = 0;
            jct.Amount = 0;
            jct.ApplicationofOrigin = "PJ";
            jct.Source = (short)Source.Module;
            jct.TransactionDate = transactionDate;
            jct.AccountingDate = transactionDate;

            CreateJCTransaction(jct, jctBatch);
        }

        // Gets whether or not the JC code and category have been added via validation
        public bool Get_JCCostCodeCategoryAdded()
        {
            return JCCostCodeCategoryAdded;
        }

        /// <summary>
        /// Validates the contract, job, AmountType fields for an Sched Value/Retainage transaction
        /// if the selected job is contract based
        /// </summary>
        /// <param name="lineNo">Line number of the JCT in SOA ICTransactionRepository.ReadJCTLineIntoObject INOUT</param>
        /// <param name="job">Job of the JCT</param>
        /// <param name="contract">Contract of the JCT</param>
        /// <param name="contractItem">Contract item of the JCT</param>
        /// <param name="jctTranType">Transaction type of the JCT</param>
        /// <param name="jctAmountType">Amount type of the the JCT</param>
        /// <param name="bIsContractBasedSchedValueChange">Whether this is a billing by sched value change transaction</param>
        public void PreValidateApprovedSchedValueForContract(int lineNo, ref string job, string contract, string contractItem, short jctTranType, ref short jctAmountType, ref bool bIsContractBasedSchedValueChange)
        {
            // Reset first; it becomes true before the contract checks below, so an exception
            // raised by them leaves it true.
            bIsContractBasedSchedValueChange = false;

            // validate job
            job = JCValidationHelper().ValidateJob(job);
            // After ValidateJob the job may still be blank, which is reported with the caller's
            // line number.
            if (String.IsNullOrWhiteSpace(job))
                throw new JCTranException(lineNo, "You must specify a Job.");

            // Check if the job has a status of completed, and prohibit if the profile says so
            if (GetJobDetail(job).Status == (int)JCJobStatuses.Closed && JobCostControls().ProhibitClosedJob)
            {
                throw new JCTranException(lineNo, String.Format(CultureInfo.CurrentCulture, "{0} '" + "{1}" + "' is closed. Specify an open '" + "{2}" + "' instead.", JCValidationHelper().JobCustDesc, job, JCValidationHelper().JobCustDescLower));
            }

            // if AmountType is blank, make it Total
            if (jctAmountType == (int)JCAmountTypes.None)
                jctAmountType = (int)JCAmountTypes.Total;

            // Only contract-based jobs with a scheduled value change keep the caller's price type;
            // every other case forces Total below.
            if (GetJobDetail(job).BillingMethod == (int)JCBillingMethods.ContractBased && 
                jctTranType == (int)JCTransactionTypes.ScheduledValueChange)
            {
                bIsContractBasedSchedValueChange = true;
                if (_cnContractItemRepository == null)
                {
                    string strMsg = String.Format(CultureInfo.CurrentCulture, "The contract file associated with contract-based {0} '" +
                        "{1}" + "' does not exist or it is inaccessible, so you cannot create {2} activity.", JCValidationHelper().JobCustDesc, job,
                        _jcTransactionRepository.ConvertTranTypeToUserFacingString(JCTransactionTypes.ScheduledValueChange));
                    throw new JCTranException(lineNo, strMsg);
                }

                // Accepts values from just above None through Other inclusive, compared as
                // numbers; the message lists each allowed value with its number.
                if (jctAmountType <= (int)JCAmountTypes.None || jctAmountType > (int)JCAmountTypes.Other)
                {
                    string strMsg ="Contract Price Type is invalid. Use one of the following for Contract Price Type:\r" +
                                     "   "+ ((int)JCAmountTypes.Total).ToString() + "=Total\r"+
                                     "   " + ((int)JCAmountTypes.Labor).ToString() + "=Labor\r" +
                                     "   " + ((int)JCAmountTypes.Material).ToString() + "=Material\r" +
                                     "   " + ((int)JCAmountTypes.Subcontract).ToString() + "=Subcontract\r" +
                                     "   " + ((int)JCAmountTypes.Equipment).ToString() + "=Equipment\r" +
                                     "   " + ((int)JCAmountTypes.Overhead).ToString() + "=Overhead\r" +
                                     "   " + ((int)JCAmountTypes.Other).ToString() + "=Other";
                    throw new JCTranException(lineNo, strMsg);
                }

                // cost code is not mandatory here, because the user can simply leave it blank when he's creating a batch; it defaults
                // to top cost code - but we can't have blank cost code when we post so we'll look for a cost code later before we post

                if (String.IsNullOrWhiteSpace(contract))
                {
                    // The job is substituted into placeholder {0} through String.Format below.
                    string strMsg ="For contract-based " + JCValidationHelper().JobCustDesc + " '" + "{0}" +
                        "', specify the " + ContractCustDesc + " that has " + _jcTransactionRepository.ConvertTranTypeToUserFacingString(JCTransactionTypes.ScheduledValueChange) + " activity.";
                    throw new JCTranException(lineNo, String.Format(CultureInfo.CurrentCulture, strMsg, job));
                }

                if (String.IsNullOrWhiteSpace(contractItem))
                {
                    string strMsg = "For contract-based " + JCValidationHelper().JobCustDesc + " '" + "{0}" + "', specify the " + ContractItemCustDesc + " that has " + _jcTransactionRepository.ConvertTranTypeToUserFacingString(JCTransactionTypes.ScheduledValueChange) + " activity.";
                    throw new JCTranException(lineNo, String.Format(CultureInfo.CurrentCulture, strMsg, job));
                }
            }
            else
            {
                // if job not contract-based, set column to Total - we don't display anything in the column on SOA order batch grids
                jctAmountType = (int)JCAmountTypes.Total;
            }
        }

        /// <summary>
        /// Lets callers set or reset the added flag between transactions.
        /// </summary>
        public void Set_JCCostCodeCategoryAdded(bool value)
        {
            JCCostCodeCategoryAdded = value;
        }

        /// <summary>
        /// Used by other modules and apps to validate that the transaction type is correct.
        /// Throws an exception if it is not valid.
        /// </summary>
        /// <param name="jctType">The transaction type to convert to user facing string.</param>
        public void ValidateJCTTranType(short jctType)
        {
            // Rejects any short value that the repository maps to None.
            if (_jcTransactionRepository.ConvertTranType(jctType) == JCTransactionTypes.None)
                throw new System.Data.DataException("Transaction Type of " + jctType + " is invalid.");
        }

        #endregion
    }
}
