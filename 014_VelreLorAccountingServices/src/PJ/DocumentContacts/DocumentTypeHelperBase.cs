/*
 * Builds contact entries that link one document to a set of contact ids, and checks how many
 * contacts of a given usage a document type accepts. Subclasses fix the document type and supply
 * the parent lookup and the usage rule. The protected GetParentIndex overload wraps a lookup
 * delegate and turns a missing parent into a validation error.
 */
namespace VelreLor.AccountingServices.PJ.DocumentContacts
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using VelreLor.AccountingCore.BusinessEntity;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Properties;

    public abstract class DocumentTypeHelperBase
    {
        public abstract double GetParentIndex(double index);

        public abstract bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage);

        protected DocumentTypeHelperBase(PJDocumentType type)
        {
            this.Type = type;
        }

        public PJDocumentType Type { get; }

        public IEnumerable<PJDocumentContactEntry> CreateDocumentContactEntries(double index, PJDocumentContactUsage contactUsage,
            IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex)
        {
            // Null or empty input returns null, not an empty sequence, so callers must check for
            // null.
            if (contactIndexes == null || !contactIndexes.Any())
            {
                return null;
            }

            // Sequence starts at 1 and follows the collection's enumeration order, so three ids
            // get sequences 1, 2 and 3.
            int sequenceUpdate = 1;
            var pjDocumentContactEntryList = new List<PJDocumentContactEntry>();
            foreach (var value in contactIndexes)
            {
                // ParentIndex is looked up again for every entry through the abstract
                // GetParentIndex. A failing lookup throws before any list is returned.
                PJDocumentContactEntry pjDocumentContactEntry = new PJDocumentContactEntry
                {
                    DocumentIndex = index,
                    ContactId = value,
                    ContactUsage = contactUsage,
                    DocumentType = this.Type,
                    PJJobIndex = pjJobIndex,
                    ParentIndex = this.GetParentIndex(index),
                    Sequence = sequenceUpdate
                };

                pjDocumentContactEntryList.Add(pjDocumentContactEntry);

                sequenceUpdate += 1;
            }

            return pjDocumentContactEntryList;
        }

        public virtual bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            var isValidUsage = this.IsContactUsageValidForType(contactUsage);
            if (!isValidUsage)
            {
                return false;
            }

            // A count of zero passes. With a valid usage, a count of 2 returns false. Overrides
            // can change this limit.
            return count <= 1;
        }

        protected double GetParentIndex(double childIndex, Func<double?> getParentIndexFunc)
        {
            if (getParentIndexFunc == null)
            {
                throw new ArgumentNullException(nameof(getParentIndexFunc));
            }

            // The delegate runs once. A null result throws a ValidationException that carries the
            // child index.
            double? index = getParentIndexFunc();
            if (!index.HasValue)
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidDocument, childIndex),
                    childIndex.ToString(CultureInfo.CurrentCulture),
                    ValidationMessages.SpecifyValidDocument);
            }

            return index.Value;
        }
    }
}
