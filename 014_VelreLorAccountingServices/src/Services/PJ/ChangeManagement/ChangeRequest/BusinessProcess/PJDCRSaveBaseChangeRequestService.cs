/*
 * Creates a new change request for a job inside one transaction and returns the index it was
 * given. The request is validated first. The code then reads the job settings and picks a contract
 * and contract item only when the job bills by contract and exactly one of each exists. It
 * reserves a new index from the "PJ Document" key factory and builds the change request from the
 * request plus defaults. The add-on rows, a totals row and the To, From and CC document contacts
 * are then added, all keyed on that index. The add-on totals are computed once and copied into
 * both the change request and its totals row. Commit runs only after every add, and data conflicts
 * are rethrown as ConcurrencyException.
 */
using System;
using System.Globalization;
using System.Linq;
using Unity;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Services.CN;
using VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess;
using Sage.Data.ELNETIA;
using VelreLor.AccountingServices.Interfaces.Helpers;
using System.Threading.Tasks;
using SUDA = Sage.SUDA;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    public class PJDCRSaveBaseChangeRequestService : IPJDCRSaveBaseChangeRequestService
    {
        private readonly IFormattingThreadSafeService _formattingThreadSafeService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IJCMJobSQLService _jcmJobSQLService;
        private readonly IPJMJobSQLService _pjmJobSQLService;
        private readonly ICNCContractSQLService _cncContractSQLService;
        private readonly ICNCContractItemSQLService _cncContractItemSQLService;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly IPJDCRSaveBaseChangeRequestServiceValidator _pjdcrSaveBaseChangeRequestServiceValidator;
        private readonly IPJDAddOnService _pjdAddOnService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDCRCalculator _pjdCRCalculator;
        /// <summary>
        /// Passed to the PJSectionedNumberService constructor, which produces Number_Sort_Key from
        /// the change request number.
        /// </summary>
        private readonly int m_MaxLength = 12;

        /// <summary>
        /// Every dependency comes from the Unity container except the sectioned number service,
        /// which is built directly with m_MaxLength.
        /// </summary>
        public PJDCRSaveBaseChangeRequestService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _formattingThreadSafeService = container.Resolve<IFormattingThreadSafeService>();
            _pjKeyFactoryRepository = container.Resolve<IPJKeyFactoryRepository>();
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjChangeRequestTotalRepository = container.Resolve<IPJChangeRequestTotalRepository>();
            _jcmJobSQLService = container.Resolve<IJCMJobSQLService>();
            _pjmJobSQLService = container.Resolve<IPJMJobSQLService>();
            _cncContractSQLService = container.Resolve<ICNCContractSQLService>();
            _cncContractItemSQLService = container.Resolve<ICNCContractItemSQLService>();
            _pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            _pjdcrSaveBaseChangeRequestServiceValidator = container.Resolve<IPJDCRSaveBaseChangeRequestServiceValidator>();
            _pjdAddOnService = container.Resolve<IPJDAddOnService>();
            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();
            _pjContactService = container.Resolve<IPJContactService>();
            _pjDocumentContactRepository = container.Resolve<IPJDocumentContactRepository>();
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
            _pjdCRCalculator = container.Resolve<IPJDCRCalculator>();
        }

        /// <summary>
        /// A null request raises ValidationException rather than ArgumentNullException. The
        /// validator then runs before the transaction opens, so input it rejects never reaches
        /// IncrementIndex and consumes no key-factory index.
        /// </summary>
        public double SaveBaseChangeRequest(PJDBaseChangeRequestDTO request)
        {
            if (request == null)
            {
                string error = string.Format(CultureInfo.CurrentCulture, Properties.ValidationMessages.NullInvalid, "request");
                throw new ValidationException(error);
            }

            _pjdcrSaveBaseChangeRequestServiceValidator.ValidateSaveBaseChangeRequest(request);

            try
            {
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // Both settings lookups use JobNumber. The JCM settings supply Billing_Method,
                    // and the PJM settings supply Job_Index and the job code used for the contract
                    // lookup.
                    SUDA.dbo.JCM_MASTER__JOB_SETTINGS jobSettings = _jcmJobSQLService.GetJobSettings(request.JobNumber);
                    var pjmJobSettings = _pjmJobSQLService.GetJobSettings(request.JobNumber);
                    var jobIndex = Convert.ToDouble(pjmJobSettings.Job_Index, CultureInfo.InvariantCulture);
                    var contractID = string.Empty;
                    var contractItemID = string.Empty;

                    // Contract and Contract_Item stay empty unless the billing method is exactly
                    // "Use Contracts" and the job has exactly one contract. The item is set only
                    // when that contract has exactly one item. For example, two contracts leave
                    // both empty, while one contract with three items sets Contract and leaves
                    // Contract_Item empty.
                    if (jobSettings.Billing_Method == "Use Contracts")
                    {
                        var contracts = _cncContractSQLService.GetContractsByJob(pjmJobSettings.Job);
                        if (contracts.Count() == 1)
                        {
                            contractID = contracts.Single().Contract;
                            var contractItems = _cncContractItemSQLService
                                .GetContractItems(new CNGetContractItemListDTO { Contract = contractID });
                            if (contractItems.Count() == 1)
                            {
                                contractItemID = contractItems.Single().ContractItem;
                            }
                        }
                    }

                    ////PJ Document Keyfactory
                    var keyFactoryKey = new PJKeyFactoryKey
                    {
                        Name = "PJ Document"
                    };
                    // IncrementIndex returns the factory whose LastIndex becomes
                    // Change_Request_Index. That value is the shared key for the add-ons, totals
                    // and contact rows added below.
                    var keyFactory = _pjKeyFactoryRepository.IncrementIndex(keyFactoryKey);

                    // Builds a comma-separated list of contact names in request order. For
                    // example, GUIDs for Ann and Bob give "Ann, Bob". The same CCContacts list
                    // later produces the CC document contact rows.
                    string cc = string.Empty;
                    if (request.CCContacts != null)
                    {
                        foreach (string contactGuid in request.CCContacts)
                        {
                            cc = string.IsNullOrEmpty(cc) ?
                                _pjContactService.GetContactByGuid(contactGuid).ABContact.Contact_name :
                                cc + ", " + _pjContactService.GetContactByGuid(contactGuid).ABContact.Contact_name;
                        }
                    }
                    // The prefill list is read once and used twice: the calculator turns it into
                    // price and cost totals for the new record, and it is passed to
                    // CreateAddOnDataFromAddOnPrefills after the change request is added.
                    var addOnPrefills = _pjdAddOnService.GetPrefillList(jobIndex);
                    var pjdAddOnTotalsDTO = _pjdCRCalculator.CalculateAndPrefillAddOnTotals(addOnPrefills);
                    
                    // The revenue-related statuses start at None, and Type is Normal. A
                    // PricingMethod of 0 falls back to MarkupPercentage. A blank or whitespace
                    // number gives an empty sort key. Start_On_Date is today's UTC date.
                    // Total_Price and Not_Issued_Price both take the add-on price, and
                    // Total_Estimate takes the add-on cost.
                    var baseChangeRequest = new PJChangeRequest
                    {
                        Actual_Revenue_Status = (short)Enums.RevenueStatus.None,
                        Change_Request_Index = keyFactory.LastIndex,
                        Contract = contractID,
                        Contract_Item = contractItemID,
                        Cc = cc,
                        Cr_Misc = false,
                        Cr_Misc_List = GetCRMiscListDefault(),
                        Date = request.Date,
                        Description = request.Description,
                        Estimate_Status = (short)Enums.RevenueStatus.None,
                        Internal = false,
                        Job = request.JobNumber,
                        Job_Index = jobIndex,
                        Number = request.ChangeRequestNumber,
                        Number_Sort_Key = !string.IsNullOrWhiteSpace(request.ChangeRequestNumber)
                        ? _pjSectionedNumberService.SortKey(request.ChangeRequestNumber)
                        : String.Empty,
                        Preapproved_Rev_Status = (short)Enums.RevenueStatus.None,
                        Prelink_Status = (short)Enums.RevenueStatus.None,
                        Pricing_Method = request.PricingMethod == 0 
                        ? (short)Enums.PricingMethod.MarkupPercentage 
                        : request.PricingMethod,
                        Scope = request.Scope,
                        Schedule_Impact = request.ScheduleImpact,
                        Source_Type_Number = request.SourceNumber,
                        Reason = GetReasonListDefault(),
                        Sequence = GetChangeRequestNextSequence(jobIndex),
                        Source_Type = request.Source,
                        Start_On_Date = DateTime.UtcNow.Date,
                        Status = MapCRSTatus(request.Status),
                        Type = (short)Enums.ChangeRequestType.Normal,
                        Urgency = GetUrgencyDefault(),
                        Total_Price = pjdAddOnTotalsDTO.Price,
                        Total_Estimate = pjdAddOnTotalsDTO.Cost,
                        Not_Issued_Price = pjdAddOnTotalsDTO.Price
                    };

                    // Added before the add-on data, totals and contacts, which all refer to its
                    // Change_Request_Index.
                    _pjChangeRequestRepository.Add(baseChangeRequest);

                    _pjdAddOnService.CreateAddOnDataFromAddOnPrefills(
                        addOnPrefills,
                        baseChangeRequest.Job, 
                        baseChangeRequest.Job_Index, 
                        baseChangeRequest.Change_Request_Index, 
                        baseChangeRequest.Contract, 
                        baseChangeRequest.Contract_Item);

                    // At creation the overall totals equal the add-on totals, so the same price
                    // and cost fill both pairs of columns.
                    _pjChangeRequestTotalRepository.Add(new PJChangeRequestTotal
                    {
                        Change_Request_Index = baseChangeRequest.Change_Request_Index,
                        Total_Price = pjdAddOnTotalsDTO.Price,
                        Total_Cost = pjdAddOnTotalsDTO.Cost,
                        Total_Addon_Price = pjdAddOnTotalsDTO.Price,
                        Total_Addon_Cost = pjdAddOnTotalsDTO.Cost
                    });

                    ////For Create and Save with Contacts
                    if (request.ToContact != null)
                    {
                        // To and From use the default seq of 0, which AddContact stores as
                        // Display_Sequence 1.
                        AddContact(request.ToContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)Enums.ContactUsage.To);
                    }

                    if (request.FromContact != null)
                    {
                        AddContact(request.FromContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)Enums.ContactUsage.From);
                    }

                    if (request.CCContacts != null)
                    {
                        // CC rows get Display_Sequence 1, 2, 3 and so on in list order. The first
                        // CC therefore shares sequence 1 with To and From, and the tab save later
                        // reads only contacts with sequence 1.
                        uint seq = 1;
                        request.CCContacts.ToList().ForEach(contact =>
                        {
                            AddContact(contact, baseChangeRequest.Change_Request_Index, jobIndex, (short)Enums.ContactUsage.CC, seq++);
                        });
                    }
                    // Commit is the last step, after every row for this change request has been
                    // added. The returned value is the key-factory index.
                    transaction.Commit();
                    return baseChangeRequest.Change_Request_Index;
                }
            }
            catch (DataConflictWithObjectException ex)
            {
                // Only DataConflictWithObjectException is translated here, and its message is
                // kept. Other exceptions propagate unchanged.
                throw new ConcurrencyException(ex.Message);
            }
        }       

        /// <summary>
        /// Matches the status text exactly and case-sensitively, first against fixed texts and then
        /// against three custom descriptions. These are looked up on each call with keys of the
        /// form "[" + list number + "I]". Any text that matches none of them maps to Draft.
        /// </summary>
        private short MapCRSTatus(string status)
        {
            if (status == "Approved")
            {
                return (short) Enums.CRStatus.Approved;
            }
            if (status == "Approvd./Not released")
            {
                return (short) Enums.CRStatus.ApprovedNotReleased;
            }
            if (status == "Approved/Released")
            {
                return (short) Enums.CRStatus.ApprovedReleased;
            }
            if (status == "Denied")
            {
                return (short) Enums.CRStatus.Denied;
            }
            if (status == "Voided")
            {
                return (short) Enums.CRStatus.Voided;
            }
            if (status == _customDescriptionService.GetCustomDescription("[" + (int)Enums.PJCustomList.CRStatusCustom1 + "I]"))
            {
                return (short)Enums.CRStatus.Custom1;
            }
            if (status == _customDescriptionService.GetCustomDescription("[" + (int)Enums.PJCustomList.CRStatusCustom2 + "I]"))
            {
                return (short)Enums.CRStatus.Custom2;
            }
            if (status == _customDescriptionService.GetCustomDescription("[" + (int)Enums.PJCustomList.CRStatusCustom3 + "I]"))
            {
                return (short)Enums.CRStatus.Custom3;
            }
            return (short) Enums.CRStatus.Draft;
        }

        /// <summary>
        /// A seq of 0 is stored as 1. Document_Index and Change_Request_Index both receive the
        /// change request index, and Document_Type marks the row as a change request contact.
        /// </summary>
        private void AddContact(string contactID, double changeRequestIndex, double jobIndex, short contactUsage, uint seq = 0)
        {
            var documentContact = new PJDocumentContact();
            documentContact.Document_Index = changeRequestIndex;
            documentContact.Contact_Usage = contactUsage;
            documentContact.Display_Sequence = seq == 0 ? 1 : seq;
            documentContact.Contact_ID = contactID;
            documentContact.Document_Type = (short)Enums.PJDocumentType.ChangeRequest;
            documentContact.Job_Index = jobIndex;
            documentContact.Change_Request_Index = changeRequestIndex;
            _pjDocumentContactRepository.Add(documentContact);
        }

        /// <summary>
        /// Takes the highest Sequence among the job's change requests and adds 1, or uses 1 when
        /// there are none. For example, existing sequences 1, 2 and 5 give 6.
        /// </summary>
        private double GetChangeRequestNextSequence(double jobIndex)
        {
            var changeRequestsCollection = _pjChangeRequestRepository.GetByJobIndexAndSequence(jobIndex);
            return changeRequestsCollection.Any() ? changeRequestsCollection.Max(o => o.Sequence) + 1 : 1;
        }

        /// <summary>
        /// Task.Run starts the async lookup on the thread pool and .Result blocks until it
        /// finishes, so the await does not need the caller's synchronization context. Any failure
        /// surfaces wrapped in an AggregateException.
        /// </summary>
        private string GetCRMiscListDefault()
        {
            //// Below lines of Code used to avoid Deadlock when calling GetListDefaultValue from Crystal Reports
            return Task.Run(async () => await _formattingThreadSafeService.GetCustomListDefaultValueAsync((int) Enums.PJCustomList.CRMisc)).Result;
        }

        /// <summary>
        /// Same blocking pattern as GetCRMiscListDefault, applied to the Reason custom list.
        /// </summary>
        private string GetReasonListDefault()
        {
            //// Below lines of Code used to avoid Deadlock when calling GetListDefaultValue from Crystal Reports
            return Task.Run(async () => await _formattingThreadSafeService.GetCustomListDefaultValueAsync((int) Enums.PJCustomList.Reason)).Result;
        }

        /// <summary>
        /// Same blocking pattern again, for the Urgency custom list.
        /// </summary>
        private string GetUrgencyDefault()
        {
            //// Below lines of Code used to avoid Deadlock when calling GetListDefaultValue from Crystal Reports
            return Task.Run(async () => await _formattingThreadSafeService.GetCustomListDefaultValueAsync((int) Enums.PJCustomList.Urgency)).Result;
        }
    }
}
