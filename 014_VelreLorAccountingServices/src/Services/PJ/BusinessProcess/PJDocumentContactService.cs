namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingCore.BusinessEntity;

    /// <summary>
    /// A service class for handling PJDocumentContact object instances
    /// </summary>
    public class PJDocumentContactService : IPJDocumentContactService
    {
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IDocumentTypeHelper _documentTypeHelper;
        private readonly IABContactRepository _abContactRepository;

        public PJDocumentContactService(
            IPJDocumentContactRepository pjDocumentContactRepository,
            IDocumentTypeHelper documentTypeHelper,
            IABContactRepository abContactRepository)
        {
            _pjDocumentContactRepository = pjDocumentContactRepository;
            _documentTypeHelper = documentTypeHelper;
            _abContactRepository = abContactRepository;
        }

        /// <summary>
        /// Delete all document contacts of a document
        /// </summary>
        /// <param name="documentIndex">Document Index</param>
        public void Delete(double documentIndex)
        {
            this._pjDocumentContactRepository.RemoveMany(documentIndex);
        }

        /// <summary>
        /// Delete the document contacts of a document for a contact usage
        /// </summary>
        /// <param name="documentIndex">Document Index</param>
        /// <param name="contactUsage">The contact usage</param>
        public void Delete(double documentIndex, PJDocumentContactUsage contactUsage)
        {
            this._pjDocumentContactRepository.RemoveMany(documentIndex, (short)contactUsage);
        }

        /// <summary>
        /// Get a list of document contact entries for the specified document index
        /// </summary>
        /// <param name="documentIndex">Document index</param>
        /// <param name="contactUsage">The contact usage</param>
        /// <returns>a list of document contact entries for the specified document index</returns>
        public IEnumerable<PJDocumentContactEntry> Retrieve(
            double documentIndex,
            PJDocumentContactUsage contactUsage = PJDocumentContactUsage.AllUsage)
        {
            PJDocumentContactKey key = new PJDocumentContactKey
            {
                Document_Index = documentIndex,
                Contact_Usage = (short)contactUsage
            };

            var contacts = _pjDocumentContactRepository.GetList(key);

            var output = new List<PJDocumentContactEntry>();

            foreach (var documentContact in contacts)
            {
                output.Add(new PJDocumentContactEntry(documentContact));
            }

            return output;
        }

        /// <summary>
        /// Method to associate contacts to the given document
        /// </summary>
        /// <param name="documentIndex">document's index</param>
        /// <param name="contactUsage">contact usage</param>
        /// <param name="contactIndexes">contacts targeted for association</param>
        /// <param name="pjJobIndex">the index of the pj job</param>
        public void AssociateContacts(
            double documentIndex,
            PJDocumentContactUsage contactUsage,
            IReadOnlyCollection<Guid> contactIndexes,
            double pjJobIndex)
        {
            IEnumerable<string> validationResults = ValidateABContacts(contactIndexes);

            if (validationResults.Any())
            {
                throw new ValidationException(
                    ValidationMessages.InvalidContacts,
                    "PJDocumentContactService",
                    validationResults);
            }

            // An unknown document is only rejected when contacts are supplied, so an empty list
            // for a missing document gets past this check.
            if (!_documentTypeHelper.DoesIndexExist(documentIndex) && contactIndexes.Any())
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidDocument, documentIndex),
                    documentIndex.ToString(CultureInfo.CurrentCulture),
                    ValidationMessages.SpecifyValidDocument);
            }

            if (!_documentTypeHelper.IsContactUsageValidForType(contactUsage))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContactUsage, documentIndex, contactUsage),
                    documentIndex.ToString(CultureInfo.CurrentCulture),
                    ValidationMessages.SpecifyValidContactUsage);
            }

            // The count check gets the length of the whole requested list, duplicates included, so
            // two copies of one Guid count as two.
            if (!_documentTypeHelper.IsQuantityValidForUsageAndType(
                    contactIndexes.Count,
                    contactUsage))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidContactQuantity, documentIndex),
                    documentIndex.ToString(CultureInfo.CurrentCulture),
                    ValidationMessages.SpecifyValidContactQuantities);
            }

            // Only entries for this usage are read; entries under other usages of the document are
            // never touched here.
            IEnumerable<PJDocumentContactEntry> entries = Retrieve(documentIndex, contactUsage);

            bool deletedAll = false;

            // if the quantity and UUIDs don't match, delete all and start over
            if (!(entries.Count().Equals(contactIndexes.Count) && entries.All(dbGuid => contactIndexes.Contains(dbGuid.ContactId))))
            {
                // Delete all
                Delete(documentIndex, contactUsage);
                deletedAll = true;
            }

            // get a list of any existing contact Indexes that need not be changed
            IEnumerable<Guid> existingIndexes = deletedAll
                ? Enumerable.Empty<Guid>()
                : entries
                .ToList()
                .Select(a => a.ContactId);

            // check for any contact Indexes that do not already exist
            if (contactIndexes.Except(existingIndexes).Any())
            {
                // The helper gets the full requested list, not just the missing ones; that is fine
                // here only because the stored set was deleted first whenever any contact was new.
                foreach (var entry in
                    _documentTypeHelper.CreateDocumentContactEntries(
                        documentIndex,
                        contactUsage,
                        contactIndexes,
                        pjJobIndex))
                {
                    // save each new document contact entry
                    this._pjDocumentContactRepository.Add(entry.ToPJDocumentContact());
                }
            }
        }

        /// <summary>
        /// One message is added per missing contact, so two bad Guids give two identical messages;
        /// an empty input gives no messages.
        /// </summary>
        private IEnumerable<string> ValidateABContacts(IEnumerable<Guid> contactIndexes)
        {
            Collection<string> messages = new Collection<string>();

            foreach (Guid contactIndex in contactIndexes)
            {
                if (!_abContactRepository.Exists(new ABContactKey { Contact_ID = contactIndex.ToString() }))
                {
                    messages.Add(ValidationMessages.ABContactInvalidOrDoesNotExist);
                }
            }

            return messages;
        }
    }
}
