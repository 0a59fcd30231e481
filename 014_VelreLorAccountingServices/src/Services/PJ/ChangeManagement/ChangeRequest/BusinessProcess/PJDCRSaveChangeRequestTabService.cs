/*
 * Saves the editable fields of an existing change request from the same DTO type used at creation,
 * and returns the index taken from the DTO. After validation, the stored record is loaded by
 * index. A transaction then copies the fields across, refreshes the sort key only if the number
 * changed, sets the status through the inherited helper, and reconciles the To, From and CC
 * contacts before updating and committing. Concurrency failures, whether a
 * DataConflictWithObjectException or a marshal error carrying the concurrency code, are raised as
 * ConcurrencyException with the change request number formatted into the message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Unity;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Inherits UpdateChangeRequestStatus from PJDCRChangeRequestServiceBase.
    /// </summary>
    public class PJDCRSaveChangeRequestTabService : PJDCRChangeRequestServiceBase, IPJDCRSaveChangeRequestTabService
    {
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDCRSaveChangeRequestTabServiceValidator _pjdcrSaveChangeRequestTabServiceValidator;
        private readonly IPJDCRChangeRequestContactService _pjdcrChangeRequestContactService;
        private readonly ICustomDescriptionService _customDescriptionService;
        /// <summary>
        /// Same value the create service passes, so both services build the sort-key service
        /// identically.
        /// </summary>
        private readonly int m_MaxLength = 12;

        /// <summary>
        /// Only the sectioned number service is constructed directly; everything else is resolved
        /// from the container.
        /// </summary>
        public PJDCRSaveChangeRequestTabService(IUnityContainer container)
        {
            NullGuard(container, "container");
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
            _pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            _pervasiveTransactionFactory = container.Resolve<IPervasiveTransactionFactory>();
            _pjDocumentContactRepository = container.Resolve<IPJDocumentContactRepository>();
            _pjdcrSaveChangeRequestTabServiceValidator = container.Resolve<IPJDCRSaveChangeRequestTabServiceValidator>();
            _pjdcrChangeRequestContactService = container.Resolve<IPJDCRChangeRequestContactService>();
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
        }

        /// <summary>
        /// The null check and the validator both run before any read or transaction.
        /// </summary>
        public double SaveChangeRequestTab(PJDBaseChangeRequestDTO changeRequestToSave)
        {
            NullGuard(changeRequestToSave, "changeRequestToSave");
            _pjdcrSaveChangeRequestTabServiceValidator.Validate(changeRequestToSave);

            //// Values needed for potential concurrency error message
            var originalCrNumber = changeRequestToSave.ChangeRequestNumber;
            var originalCrIndex = changeRequestToSave.ChangeRequestIndex;

            try
            {
                // The stored record is read before the transaction is opened. The DTO's fields are
                // then written onto this instance.
                var savedChangeRequest = _pjChangeRequestRepository.Get(
                    new PJChangeRequestKey
                    {
                        Change_Request_Index = changeRequestToSave.ChangeRequestIndex,
                    });

                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // Only the fields assigned below change; totals, contract, job and pricing
                    // method keep their stored values.
                    UpdateNumber(changeRequestToSave, savedChangeRequest);
                    savedChangeRequest.Description = changeRequestToSave.Description;
                    savedChangeRequest.Date = changeRequestToSave.Date;
                    savedChangeRequest.Source_Type = changeRequestToSave.Source;
                    savedChangeRequest.Source_Type_Number = changeRequestToSave.SourceNumber;
                    savedChangeRequest.Schedule_Impact = changeRequestToSave.ScheduleImpact;
                    savedChangeRequest.Scope = changeRequestToSave.Scope;
                    // The timestamp comes from the DTO rather than from the freshly loaded record.
                    savedChangeRequest.DateTimeStamp = changeRequestToSave.DateTimeStamp;
                    UpdateChangeRequestStatus(savedChangeRequest, changeRequestToSave.Status);
                    
                    // Save Contacts
                    List<PJDocumentContact> contactList = _pjDocumentContactRepository.GetContactsByChangeRequest(
                            savedChangeRequest.Change_Request_Index)
                            .Where(c => c.Document_Type == (short) Enums.PJDocumentType.ChangeRequest &&
                                        c.Display_Sequence == 1).ToList();

                    // contactList holds only change request contacts with Display_Sequence 1. At
                    // creation that set covers To, From and the first CC. The contact service
                    // handles To and From one usage at a time, and then the CC contacts.
                    _pjdcrChangeRequestContactService.UpdateContact(
                        contactList, changeRequestToSave, savedChangeRequest, (short) Enums.ContactUsage.To);
                    _pjdcrChangeRequestContactService.UpdateContact(contactList, changeRequestToSave, 
                        savedChangeRequest,(short) Enums.ContactUsage.From);
                    _pjdcrChangeRequestContactService.UpdateCcContacts(contactList, changeRequestToSave,  
                        savedChangeRequest);

                    // Update
                    _pjChangeRequestRepository.Update(savedChangeRequest);
                    // Commit follows Update, so the record and contact changes are committed
                    // together.
                    transaction.Commit();
                }
            }
            catch (TSMarshalDataException exception)
            {
                // ReportConcurrencyError always throws, so the rethrow runs only for other error
                // codes, which keep their original exception.
                if (exception.GetErrorCode().Equals(tsErrorCodes.TSE_CONCURRENCY)) ReportConcurrencyError(originalCrNumber);
                throw;
            }
            catch (DataConflictWithObjectException)
            {
                // ReportConcurrencyError always throws, so this path never reaches the return.
                ReportConcurrencyError(originalCrNumber);
            }

            // Returns the index taken from the DTO, not one read back from storage.
            return originalCrIndex;
        }

        /// <summary>
        /// string.Equals is ordinal, so a number that differs only in letter case still counts as
        /// changed and gets a new sort key.
        /// </summary>
        private void UpdateNumber(PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest)
        {
            if (!savedChangeRequest.Number.Equals(changeRequestToSave.ChangeRequestNumber))
            {
                savedChangeRequest.Number = changeRequestToSave.ChangeRequestNumber;
                savedChangeRequest.Number_Sort_Key = _pjSectionedNumberService.SortKey(changeRequestToSave.ChangeRequestNumber);
            }
        }

        /// <summary>
        /// Used for both the constructor's container and the DTO, and throws ArgumentNullException
        /// with the given name.
        /// </summary>
        private static void NullGuard(object parameter, string name)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        /// <summary>
        /// Formats the message with the invariant culture and applies custom descriptions. It
        /// always throws and never returns.
        /// </summary>
        private void ReportConcurrencyError(string crNumber)
        {
            throw new ConcurrencyException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CRConcurrencyError, crNumber).ApplyCustomDescriptions(_customDescriptionService));
        }
    }
}
