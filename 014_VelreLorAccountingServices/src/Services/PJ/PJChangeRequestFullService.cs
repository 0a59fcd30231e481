/*
 * Reads, saves and deletes the change request records of a job. It reads the header, detail tab
 * and change request tab of one change request into DTOs, saves the detail tab, and deletes a
 * change request together with the rows tied to it. Every public method first passes its input to
 * the injected validator, then works through repositories resolved once from the Unity container.
 * Both writes run inside one transaction from the transaction factory and reach Commit only after
 * every step succeeds; data-conflict errors come out as ConcurrencyException. Document contact
 * rows, matched by change request index and a usage code, hold the initiated-by, given-by, misc,
 * to, from and cc contacts, and private mappers turn numeric status codes into display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.Mobile.RolesProviderService;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJChangeRequestFullService : PJDCRChangeRequestServiceBase, IPJChangeRequestFullService
    {
        /// <summary>
        /// Usage codes stored on document contact rows, used to find and write the initiated-by,
        /// given-by and misc contacts of the detail tab.
        /// </summary>
        private const short InitiatedByContactUsage = 13;
        private const short GivenByContactUsage = 14;
        private const short CRMiscContactUsage = 15;
        /// <summary>
        /// Document type written on each contact row this class adds, and required when matching an
        /// existing row on save.
        /// </summary>
        private const short ChangeRequestDocumentType = 9;
        /// <summary>
        /// Add-ons of this type are left out of the contract and extra updates in SaveAddOn.
        /// </summary>
        private const short CommitmentAddOnType = 3;

        private readonly IPJChangeRequestDetailRepository _pjChangeRequestDetailRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJJobFullService _pjJobFullService;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJRFIRepository _pjrfiRepository;
        private readonly IPJChangeOrderRepository _pjChangeOrderRepository;
        private readonly IPJDCRHeaderRepository _pjCRHeaderRepository;
        private readonly IPJDCRDetailTabRepository _pjCRDetailTabRepository;
        private readonly IPJChangeRequestFullServiceValidator _pjChangeRequestFullServiceValidator;
        private readonly IPJDCRChangeRequestTabRepository _pjCRChangeRequestTabRepository;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDAddOnRepository _pjdAddOnRepository;
        private readonly IPJCommitmentCoDetailRepository _pjCommitmentCoDetailRepository;
        private readonly IRolesProviderService _rolesProviderService;

        /// <summary>
        /// Resolves every dependency eagerly, so a missing registration fails here rather than at
        /// first use; a null container throws ArgumentNullException.
        /// </summary>
        public PJChangeRequestFullService(IUnityContainer container)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));

            _pjDocumentContactRepository = container.Resolve<IPJDocumentContactRepository>();
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjChangeRequestDetailRepository = container.Resolve<IPJChangeRequestDetailRepository>();
            _pjChangeRequestTotalRepository = container.Resolve<IPJChangeRequestTotalRepository>();
            _pjrfiRepository = container.Resolve<IPJRFIRepository>();
            _pjChangeOrderRepository = container.Resolve<IPJChangeOrderRepository>();
            _pjCRHeaderRepository = container.Resolve<IPJDCRHeaderRepository>();
            _pjCRDetailTabRepository = container.Resolve<IPJDCRDetailTabRepository>();
            _pjChangeRequestFullServiceValidator = container.Resolve<IPJChangeRequestFullServiceValidator>();
            _pjCRChangeRequestTabRepository = container.Resolve<IPJDCRChangeRequestTabRepository>();
            _pjJobFullService = container.Resolve<IPJJobFullService>();
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();
            _pjdAddOnRepository = container.Resolve<IPJDAddOnRepository>();
            _pjCommitmentCoDetailRepository = container.Resolve<IPJCommitmentCoDetailRepository>();
            _rolesProviderService = container.Resolve<IRolesProviderService>();
        }

        /// <summary>
        /// Validation runs before the transaction opens, so a rejected request touches no data.
        /// </summary>
        public void DeleteChangeRequest(PJDChangeRequestDeleteDTO entity)
        {
            _pjChangeRequestFullServiceValidator.ValidateChangeRequestDelete(entity);

            try
            {
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // The change request row is removed first, and the removed entity is kept
                    // because its RFI_Index is needed later to unlink the RFI.
                    var pjChangeRequestRemovedEntity = _pjChangeRequestRepository.Remove(entity);
                    _pjChangeRequestTotalRepository.Remove(new PJChangeRequestTotalKey { Change_Request_Index = entity.ChangeRequestIndex });
                    _pjdAddOnRepository.RemoveMany(entity.ChangeRequestIndex);
                    // The removed detail rows are kept: their indexes select the detail-level
                    // contact rows to delete, and their Commitment_CO_Detail_Index values select
                    // the commitment change order details to unlink.
                    var pjChangeRequestDetailRemovedEntityList = _pjChangeRequestDetailRepository.RemoveMany(entity.ChangeRequestIndex);
                    _pjDocumentContactRepository.RemoveMany(entity.ChangeRequestIndex,
                                    pjChangeRequestDetailRemovedEntityList.Select(d => d.Change_Request_Detail_Index).ToList());
                    // Unlinking happens inside the same transaction, so a failure here means
                    // Commit is never reached.
                    ClearChangeRequestIndexFromCommitmentCODetail(pjChangeRequestDetailRemovedEntityList);
                    ClearChangeRequestIndexFromRFI(pjChangeRequestRemovedEntity);

                    transaction.Commit();
                }
            }
            catch (DataConflictWithObjectException dataConflictWithObjectException)
            {
                throw new ConcurrencyException(dataConflictWithObjectException.Message);
            }
        }


        /// <summary>
        /// Throws ItemNotFoundException when no header exists for the index; otherwise maps it with
        /// the job name, status text and edit permission of the current user.
        /// </summary>
        public PJDCRHeaderDTO GetCRHeader(double changeRequestIndex)
        {
            _pjChangeRequestFullServiceValidator.ValidateGet(changeRequestIndex);
            var key = new PJDCRHeaderKey { Change_Request_Index = changeRequestIndex };
            PJDCRHeader CRHeader = _pjCRHeaderRepository.Get(key);
            if (CRHeader == null)
                throw new ItemNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist,  "Change Request"));
            return MapCRHeader(CRHeader);
        }


        /// <summary>
        /// Builds the detail tab from four sources: the detail tab row, the linked change order
        /// number, job and status from the header, and the contacts stored by usage code.
        /// </summary>
        public PJDCRDetailTabDTO GetCRDetailTab(double changeRequestIndex)
        {
            _pjChangeRequestFullServiceValidator.ValidateGet(changeRequestIndex);
            var key = new PJDCRDetailTabKey { Change_Request_Index = changeRequestIndex };
            PJDCRDetailTab detailTab = _pjCRDetailTabRepository.Get(key);
            if (detailTab == null)
                throw new ItemNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Change Request"));

            var data = new PJDCRDetailTabData();

            // Change_Order_Index is a double, so it is tested against a small tolerance rather
            // than for exact zero. For example 0.0 skips the lookup and 12.0 loads change order
            // 12, whose Number is shown; a missing order throws ItemNotFoundException.
            if (Math.Abs(detailTab.Change_Order_Index) > 0.01)
            {
                PJChangeOrder changeOrder = _pjChangeOrderRepository.Get(detailTab.Change_Order_Index);
                if (changeOrder == null)
                    throw new ItemNotFoundException(
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Change Order"));


                data.ChangeOrderNumber = changeOrder.Number;
            }

            // This call validates the index again, reads the header row a second time and asks the
            // roles provider for the approval privilege, although only job and status are taken
            // from it here.
            var crHeader = GetCRHeader(changeRequestIndex);

            data.Job_Index = crHeader.Job_Index;
            data.Job = crHeader.Job;
            data.Status = crHeader.Status;
            data.DetailTab = detailTab;


            var documentContactEntities = _pjDocumentContactRepository.GetContactsByChangeRequest(detailTab.Change_Request_Index).ToList();

            // FirstOrDefault leaves the contact null when no row with this usage exists; several
            // rows with the same usage yield the first.
            var initiatedByEntity = documentContactEntities.Where(c => c.Contact_Usage == InitiatedByContactUsage);
            data.InitiatedByContact = initiatedByEntity.FirstOrDefault()?.Contact_ID;


            var givenByEntity = documentContactEntities.Where(c => c.Contact_Usage == GivenByContactUsage);
            data.GivenByContact = givenByEntity.FirstOrDefault()?.Contact_ID;

            
            // The misc contact is read only when the misc flag is set; otherwise CrMiscContact
            // stays null in the DTO.
            if (detailTab.Cr_Misc)
            {
                var crMiscEntity = documentContactEntities.Where(c => c.Contact_Usage == CRMiscContactUsage);
                data.CrMiscContact = crMiscEntity.FirstOrDefault()?.Contact_ID;
            }

            return MapCRDetails(data);
        }

        /// <summary>
        /// Returns the change request index of the validated entity. Steps run in one transaction:
        /// contacts, then add-ons and detail lines, then the change request row.
        /// </summary>
        public double SaveCRDetailTab(PJDCRDetailTabDTO detailTabDto)
        {
            // The validator returns the stored change request, and the DTO is compared against it
            // below before SaveChangeRequestDetail overwrites its fields.
            var crEntity = _pjChangeRequestFullServiceValidator.ValidateCRDetailTabDto(detailTabDto);

            try
            {
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    SaveDocumentContact(detailTabDto, crEntity);

                    // Contract counts as changed on any difference, including to empty. Contract
                    // item and extra count only when the new value is not empty. For example,
                    // stored item "1" and new item "" is no change, while "1" to "2" is a change.
                    var isContractChanged = detailTabDto.Contract != crEntity.Contract;
                    var isContractItemChanged = !string.IsNullOrEmpty(detailTabDto.Contract_Item) && detailTabDto.Contract_Item != crEntity.Contract_Item;
                    var isExtraChanged = !string.IsNullOrEmpty(detailTabDto.Extra) && detailTabDto.Extra != crEntity.Extra;
                    SaveAddOn(detailTabDto, isContractChanged, isContractItemChanged, isExtraChanged);
                    SaveCRDetail(detailTabDto, isContractChanged, isContractItemChanged, isExtraChanged);
                    
                    // The change request row itself is written last, after its dependants have
                    // taken the new contract values.
                    SaveChangeRequestDetail(crEntity, detailTabDto);


                    transaction.Commit();
                }
            }
            catch (Sage.Data.ELNETIA.Transactional.TSMarshalDataException transactionalException)
            {
                // ReportConcurrencyError always throws, so the rethrow below only runs for other
                // error codes.
                if (transactionalException.GetErrorCode().Equals(tsErrorCodes.DataChanged))
                    ReportConcurrencyError(crEntity.Number);
                throw;
            }
            catch (DataConflictWithObjectException)
            {
                // This also throws, so the return below is reached only when the save succeeds.
                ReportConcurrencyError(crEntity.Number);
            }
            return crEntity.Change_Request_Index;
        }

        /// <summary>
        /// Exist is checked first; the tab row is then read and mapped together with its contacts
        /// and job.
        /// </summary>
        public PJDCRChangeRequestTabDTO GetCRChangeRequestTabData(double index)
        {
            _pjChangeRequestFullServiceValidator.Exist(index);
            var key = new PJDCRChangeRequestTabKey { Change_Request_Index = index };
            PJDCRChangeRequestTab pjdCRChangeRequestTabEntity = _pjCRChangeRequestTabRepository.Get(key);
            return MapCRTab(pjdCRChangeRequestTabEntity);
        }

        #region Private Methods

        /// <summary>
        /// The to and from contacts come from usage codes 1 and 3, and the cc contacts from every
        /// row with usage 2; all of them are empty when the change request has no contact rows.
        /// </summary>
        private PJDCRChangeRequestTabDTO MapCRTab(PJDCRChangeRequestTab pjdCRChangeRequestTab)
        {
            var documentContacts = _pjDocumentContactRepository.GetContactsByChangeRequest(pjdCRChangeRequestTab.Change_Request_Index);

            var toContact = documentContacts.Any() ?
                documentContacts.Where(c => c.Contact_Usage == 1).FirstOrDefault() : null;

            var fromContact = documentContacts.Any() ?
                documentContacts.Where(c => c.Contact_Usage == 3).FirstOrDefault() : null;

            var ccContact = documentContacts.Any() ?
                documentContacts.Where(c => c.Contact_Usage == 2) : null;

            // The job is looked up by its number to supply both the row id and the job index for
            // the DTO.
            var job = _pjJobFullService.GetPJJob(pjdCRChangeRequestTab.Job);

            var crTabDTO = new PJDCRChangeRequestTabDTO
            {
                Actual_Revenue_Status = pjdCRChangeRequestTab.Actual_Revenue_Status,
                Approved_Price = pjdCRChangeRequestTab.Approved_Price,
                ToContact = toContact?.Contact_ID,
                FromContact = fromContact?.Contact_ID,
                CcContacts = ccContact != null ? ccContact.Select(f => f.Contact_ID) : new List<string>(),
                Job = new Guid(job.RowID),
                Status = MapChangeRequestStatus(pjdCRChangeRequestTab.Status),
                Change_Order_Index = pjdCRChangeRequestTab.Change_Order_Index,
                Change_Request_Index = pjdCRChangeRequestTab.Change_Request_Index,
                Date = pjdCRChangeRequestTab.Date,
                DateTimeStamp = pjdCRChangeRequestTab.DateTimeStamp,
                Description = pjdCRChangeRequestTab.Description,
                Job_Number =pjdCRChangeRequestTab.Job,
                Job_Index = job.JobIndex,
                Links = pjdCRChangeRequestTab.Links,
                Notes = pjdCRChangeRequestTab.Notes,
                Number = pjdCRChangeRequestTab.Number,
                Operator_Stamp = pjdCRChangeRequestTab.Operator_Stamp,
                Preapproved_Rev_Status = pjdCRChangeRequestTab.Preapproved_Rev_Status,
                Prelink_Est_Sent_Date = pjdCRChangeRequestTab.Prelink_Est_Sent_Date,
                Prelink_Status = pjdCRChangeRequestTab.Prelink_Status,
                Row_ID = pjdCRChangeRequestTab.Row_ID,
                Row_Version = pjdCRChangeRequestTab.Row_Version,
                Schedule_Impact = pjdCRChangeRequestTab.Schedule_Impact,
                Scope = pjdCRChangeRequestTab.Scope,
                Source_Type = pjdCRChangeRequestTab.Source_Type,
                Source_Type_Number = pjdCRChangeRequestTab.Source_Type_Number,
                Type = pjdCRChangeRequestTab.Type,

            };

            return crTabDTO;
        }

        /// <summary>
        /// Copies the editable detail tab fields onto the stored change request, applies the status
        /// change, then writes the row through the repository.
        /// </summary>
        private void SaveChangeRequestDetail(PJChangeRequest crEntity, PJDCRDetailTabDTO crDetailTabDto)
        {
            crEntity.Contract = crDetailTabDto.Contract;
            crEntity.Contract_Item = crDetailTabDto.Contract_Item;
            crEntity.Extra  = crDetailTabDto.Extra;
            crEntity.Response_Due_Date = crDetailTabDto.Response_Due_Date;
            crEntity.Urgency = crDetailTabDto.Urgency;
            crEntity.Start_On_Date = crDetailTabDto.Start_On_Date;
            crEntity.Reason = crDetailTabDto.Reason;
            crEntity.Internal = crDetailTabDto.Internal;
            crEntity.Proceed_or_Approval_Date = crDetailTabDto.Proceed_or_Approval_Date;
            crEntity.Completed_On = crDetailTabDto.Completed_On;
            crEntity.Spec_Section = crDetailTabDto.Spec_Section;
            crEntity.Work_Order = crDetailTabDto.Work_Order;
            crEntity.Cr_Misc = crDetailTabDto.Cr_Misc;
            crEntity.Cr_Misc_Date = crDetailTabDto.Cr_Misc_Date;
            crEntity.Cr_Misc_Text = crDetailTabDto.Cr_Misc_Text;
            crEntity.Cr_Misc_List = crDetailTabDto.Cr_Misc_List;
            crEntity.Cr_Misc_Amount = crDetailTabDto.Cr_Misc_Amount;

            UpdateChangeRequestStatus(crEntity, crDetailTabDto.Status);

            _pjChangeRequestRepository.Update(crEntity);
        }

        /// <summary>
        /// Editing is allowed when the change request is not approved, or when the current user
        /// holds the named privilege. For example, status 6 with no privilege gives
        /// AllowApprovedCREditing false, and status 2 gives true.
        /// </summary>
        private PJDCRHeaderDTO MapCRHeader(PJDCRHeader pJDCRHeader)
        {
            var job = _pjJobFullService.GetPJJob(pJDCRHeader.Job);

            var isStatusApproved = StatusApproved(pJDCRHeader.Status);
            var hasSecurityPrivilege = _rolesProviderService.AuthorizeForCurrentUser("MP > Edit Approved Change Requests");
            var allowApprovedCREditing = !isStatusApproved || hasSecurityPrivilege;

            return new PJDCRHeaderDTO
            {
                Actual_Revenue_Status = pJDCRHeader.Actual_Revenue_Status,
                Cc = pJDCRHeader.Cc,
                Change_Order_Index = pJDCRHeader.Change_Order_Index,
                Change_Request_Index = pJDCRHeader.Change_Request_Index,
                Date = pJDCRHeader.Date,
                DateTimeStamp = pJDCRHeader.DateTimeStamp,
                Description = pJDCRHeader.Description,
                Estimate_Path = pJDCRHeader.Estimate_Path,
                Estimate_Send_Date = pJDCRHeader.Estimate_Send_Date,
                Estimate_Status = MapEstimateStatus(pJDCRHeader.Estimate_Status),
                Job = pJDCRHeader.Job,
                Job_Name = job.JobName,
                Job_Index = pJDCRHeader.Job_Index,
                Links = pJDCRHeader.Links,
                Notes = pJDCRHeader.Notes,
                Number = pJDCRHeader.Number,
                Operator_Stamp = pJDCRHeader.Operator_Stamp,
                Pricing_Method = pJDCRHeader.Pricing_Method,
                PrimaryKey = pJDCRHeader.PrimaryKey,
                Row_ID = pJDCRHeader.Row_ID,
                Row_Version = pJDCRHeader.Row_Version,
                SoV_Send_Date = pJDCRHeader.SoV_Send_Date,
                Status = MapChangeRequestStatus(pJDCRHeader.Status),
                Total_Estimate = pJDCRHeader.Total_Estimate,
                Total_Price = pJDCRHeader.Total_Price,
                Type = pJDCRHeader.Type,
                CRStatusApproved = isStatusApproved,
                AllowApprovedCREditing = allowApprovedCREditing,
                EstimatesSentToJobCost = pJDCRHeader.Estimate_Status > 1,
                CRLinkedToChangeOrder = pJDCRHeader.Change_Order_Index > 0,
            };
        }

        private PJDCRDetailTabDTO MapCRDetails(PJDCRDetailTabData detail)
        {

            var dto = new PJDCRDetailTabDTO
            {        
                Change_Request_Index = detail.DetailTab.Change_Request_Index,
                Contract = detail.DetailTab.Contract,
                Contract_Item = detail.DetailTab.Contract_Item,
                Job = detail.Job,
                Job_Index = detail.Job_Index,
                Status = detail.Status,
                Extra = detail.DetailTab.Extra,
                ChangeOrderNumber = detail.ChangeOrderNumber,
                Response_Due_Date = detail.DetailTab.Response_Due_Date,
                Urgency = detail.DetailTab.Urgency,
                Sequence = detail.DetailTab.Sequence,
               
                Start_On_Date = detail.DetailTab.Start_On_Date,
                Internal = detail.DetailTab.Internal,
                Proceed_or_Approval_Date = detail.DetailTab.Proceed_or_Approval_Date,
                Completed_On = detail.DetailTab.Completed_On,
                Reason = detail.DetailTab.Reason,
                
                InitiatedBy = detail.InitiatedByContact,
                GivenBy = detail.GivenByContact,
        
                Spec_Section = detail.DetailTab.Spec_Section,
                Work_Order = detail.DetailTab.Work_Order,

                Cr_Misc = detail.DetailTab.Cr_Misc,
                Cr_Misc_Date = detail.DetailTab.Cr_Misc_Date,
                Cr_Misc_Text = detail.DetailTab.Cr_Misc_Text,
                Cr_Misc_List = detail.DetailTab.Cr_Misc_List,
                Cr_Misc_Contact = detail.CrMiscContact,
                Cr_Misc_Amount = detail.DetailTab.Cr_Misc_Amount,

                DateTimeStamp = detail.DetailTab.DateTimeStamp,
            };

            return dto;
        }

        /// <summary>
        /// Codes 3 and 2 have their own text; 1 and any unknown code fall back to "Not issued".
        /// </summary>
        private string MapEstimateStatus(short status)
        {
            var statusString = "Not issued";
            switch (status)
            {
                case 3:
                    statusString = "Approved";
                    break;
                case 2:
                    statusString = "Pending";
                    break;
                case 1:
                default:
                    break;
            }
            return statusString;
        }

        /// <summary>
        /// Codes 5 to 9 map to fixed text, codes 2 to 4 take their text from the custom description
        /// service by key, and 1 or any unknown code gives "Not issued".
        /// </summary>
        private string MapChangeRequestStatus(short status)
        {
           var statusString = "Not issued";
            switch (status)
            {
                case 7:
                    statusString = "Approved";
                    break;
                case 5:
                    statusString = "Approvd./Not released";
                    break;
                case 6:
                    statusString = "Approved/Released";
                    break;
                case 8:
                    statusString = "Denied";
                    break;
                case 2:
                    statusString = _customDescriptionService.GetCustomDescription("[" + 536 + "I]");
                break;
                case 3:
                    statusString = _customDescriptionService.GetCustomDescription("[" + 537 + "I]");
                break;
                case 4:
                    statusString = _customDescriptionService.GetCustomDescription("[" + 538 + "F]");
                    break;
                case 9:
                    statusString = "Voided";
                    break;
                case 1:
                default:
                    break;
            }
            return statusString;
        }

        /// <summary>
        /// Codes 5, 6 and 7 count as approved; these are the three approved texts in
        /// MapChangeRequestStatus.
        /// </summary>
        private bool StatusApproved(short status)
        {
            switch (status)
            {
                case 5:
                case 6:
                case 7:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For each removed detail line linked to a commitment change order detail, clears both
        /// link indexes on that detail. Index 0 and details that are no longer found are skipped.
        /// </summary>
        private void ClearChangeRequestIndexFromCommitmentCODetail(IList<PJChangeRequestDetail> pjChangeRequestDetailRemovedEntityList)
        {
            foreach (PJChangeRequestDetail removedEntity in pjChangeRequestDetailRemovedEntityList)
            {
                if (removedEntity.Commitment_CO_Detail_Index != 0)
                {                   
                    var entity = _pjCommitmentCoDetailRepository.Get(removedEntity.Commitment_CO_Detail_Index);
                    if (entity != null)
                    {
                        entity.ChangeRequestIndex = 0;
                        entity.ChangeRequestDetlIndex = 0;
                        try
                        {
                            _pjCommitmentCoDetailRepository.Update(entity);
                        }
                        catch
                        {
                            throw new DataException("Unable to unlink the Commitment Change Order");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the link from the RFI back to the deleted change request; nothing happens when
        /// the request has no RFI or the RFI is not found.
        /// </summary>
        private void ClearChangeRequestIndexFromRFI(PJChangeRequest pjChangeRequestRemovedEntity)
        {
            if (pjChangeRequestRemovedEntity.RFI_Index == 0)
                return;

            var entity = _pjrfiRepository.Get(pjChangeRequestRemovedEntity.RFI_Index);
            if (entity == null)
                return;

            entity.Change_Request_Index = 0;
            try
            {
                _pjrfiRepository.Update(entity);
            }
            catch
            {
                throw new DataException("Unable to unlink the Request For Information");
            }
        }

        /// <summary>
        /// Reads the contact rows once and reconciles each of the three detail tab contacts against
        /// that same list.
        /// </summary>
        private void SaveDocumentContact(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            var existingDocumentContactEntityList = _pjDocumentContactRepository.GetContactsByChangeRequest(detailTabDto.Change_Request_Index);

            UpdateDocumentContact(detailTabDto.InitiatedBy, InitiatedByContactUsage, existingDocumentContactEntityList, crEntity);
            UpdateDocumentContact(detailTabDto.GivenBy, GivenByContactUsage, existingDocumentContactEntityList, crEntity);
            UpdateDocumentContact(detailTabDto.Cr_Misc_Contact, CRMiscContactUsage, existingDocumentContactEntityList, crEntity);
        }

        /// <summary>
        /// Decides per usage code: an existing row is removed when the new id is empty and updated
        /// otherwise, and a missing row is added only when an id is given. SingleOrDefault throws
        /// InvalidOperationException if more than one row matches usage, document type and display
        /// sequence 1.
        /// </summary>
        private void UpdateDocumentContact(string contactId, short contact_usage, IEnumerable<PJDocumentContact> documentContactEntityList, PJChangeRequest crEntity)
        {
            var documentContactEntity = documentContactEntityList.SingleOrDefault(e => e.Contact_Usage == contact_usage && e.Document_Type == ChangeRequestDocumentType && e.Display_Sequence == 1);

            if (documentContactEntity != null)
            {
                if (string.IsNullOrEmpty(contactId))
                {
                    RemoveDocumentContact(documentContactEntity);
                }
                else
                {
                    UpdateDocumentContact(contactId, documentContactEntity);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(contactId))
                {
                    AddDocumentContact(contactId, contact_usage, crEntity);
                }
            }
        }

        /// <summary>
        /// The key is built from document index, usage and display sequence, the three values that
        /// identify the row to remove.
        /// </summary>
        private void RemoveDocumentContact(PJDocumentContact documentContactEntity)
        {
            var key = new PJDocumentContactKey
            {
                Document_Index = documentContactEntity.Document_Index,
                Contact_Usage = documentContactEntity.Contact_Usage,
                Display_Sequence = documentContactEntity.Display_Sequence
            };
            _pjDocumentContactRepository.Remove(key);
        }

        private void UpdateDocumentContact(string contactId, PJDocumentContact documentContactEntity)
        {
            documentContactEntity.Contact_ID = contactId;
            _pjDocumentContactRepository.Update(documentContactEntity);
        }

        /// <summary>
        /// New rows use display sequence 1 and the change request document type, the same values
        /// UpdateDocumentContact matches on, so later saves find and update them.
        /// </summary>
        private void AddDocumentContact(string contactId, short contact_usage, PJChangeRequest crEntity)
        {
            var documentContactEntity = new PJDocumentContact()
            {
                Document_Index = crEntity.Change_Request_Index,
                Contact_Usage = contact_usage,
                Display_Sequence = 1,
                Contact_ID = contactId,
                Job_Index = crEntity.Job_Index,
                Document_Type = ChangeRequestDocumentType,
                Change_Request_Index = crEntity.Change_Request_Index
            };

            _pjDocumentContactRepository.Add(documentContactEntity);
        }

        /// <summary>
        /// Spreads the header contract values to the add-ons of the change request. A changed
        /// contract overwrites both contract and item on every add-on; a changed item or extra
        /// fills only add-ons where that field is empty. For example, item "1" to "2" updates
        /// add-ons with an empty item and leaves those holding "5".
        /// </summary>
        private void SaveAddOn(PJDCRDetailTabDTO detailTabDto, bool isContractChanged, bool isContractItemChanged, bool isExtraChanged)
        {
            var addOnList = _pjdAddOnRepository.GetAddOnList(detailTabDto.Change_Request_Index)
                .Where(a => a.Type != CommitmentAddOnType).ToList();

            foreach (var existingAddOnEntity in addOnList)
            {
                var isUpdated = false;

                if (isContractChanged)
                {
                    existingAddOnEntity.Contract = detailTabDto.Contract;
                    existingAddOnEntity.Contract_Item = detailTabDto.Contract_Item;
                    isUpdated = true;
                }
                else if (isContractItemChanged && string.IsNullOrEmpty(existingAddOnEntity.Contract_Item))
                {
                    existingAddOnEntity.Contract_Item = detailTabDto.Contract_Item;
                    isUpdated = true;
                }

                if (isExtraChanged && string.IsNullOrEmpty(existingAddOnEntity.Extra))
                {
                    existingAddOnEntity.Extra = detailTabDto.Extra;
                    isUpdated = true;
                }

                // Only add-ons that took a new value are written back.
                if (isUpdated)
                    _pjdAddOnRepository.Update(existingAddOnEntity);
            }
        }

        /// <summary>
        /// Applies the same rules as SaveAddOn to the change request detail lines; a null or empty
        /// list returns without any write.
        /// </summary>
        private void SaveCRDetail(PJDCRDetailTabDTO detailTabDto, bool isContractChanged, bool isContractItemChanged, bool isExtraChanged)
        {
            var crDetailEntityList = _pjChangeRequestDetailRepository.GetByChangeRequestIndex(detailTabDto.Change_Request_Index);
            if (crDetailEntityList == null || !crDetailEntityList.Any())
                return;

            foreach (var crDetailEntity in crDetailEntityList)
            {
                var isUpdated = false;
                if (isContractChanged)
                {
                    crDetailEntity.Contract = detailTabDto.Contract;
                    crDetailEntity.Contract_Item = detailTabDto.Contract_Item;
                    isUpdated = true;
                }
                else if (isContractItemChanged && string.IsNullOrEmpty(crDetailEntity.Contract_Item))
                {
                    crDetailEntity.Contract_Item = detailTabDto.Contract_Item;
                    isUpdated = true;
                }

                if (isExtraChanged && string.IsNullOrEmpty(crDetailEntity.Extra))
                {
                    crDetailEntity.Extra = detailTabDto.Extra;
                    isUpdated = true;
                }

                if (isUpdated)
                    _pjChangeRequestDetailRepository.Update(crDetailEntity);
            }
        }

        /// <summary>
        /// Always throws: the message names the change request number and then has its custom
        /// description keys replaced.
        /// </summary>
        private void ReportConcurrencyError(string crNumber)
        {
            throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, crNumber).ApplyCustomDescriptions(_customDescriptionService));
        }

        #endregion
    }
}
