/*
 * Declares delete, retrieve and associate operations for a document's contact entries. Each is
 * keyed by a double document index and can be narrowed by a PJDocumentContactUsage.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    using VelreLor.AccountingCore.BusinessEntity;
    using VelreLor.AccountingCore.Enums.PJ;
    using System;
    using System.Collections.Generic;

    public interface IPJDocumentContactService
    {
        void Delete(double documentIndex);

        void Delete(double documentIndex, PJDocumentContactUsage contactUsage);

        /// <summary>
        /// If contactUsage is omitted, the enum's default value is passed.
        /// </summary>
        IEnumerable<PJDocumentContactEntry> Retrieve(double documentIndex, PJDocumentContactUsage contactUsage = default(PJDocumentContactUsage));

        void AssociateContacts(double documentIndex, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex);
    }
}
