/*
 * Declares a contract for one PJDocumentType that answers questions about indexes, contact usages
 * and quantities, and builds PJDocumentContactEntry values from a collection of contact Guids.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts
{
    using VelreLor.AccountingCore.BusinessEntity;
    using VelreLor.AccountingCore.Enums.PJ;
    using System;
    using System.Collections.Generic;

    public interface IDocumentTypeHelper
    {
        PJDocumentType Type { get; }

        double GetParentIndex(double index);

        bool DoesIndexExist(double index);

        bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage);

        /// <summary>
        /// The count is checked together with a usage, so the allowed quantity for the same Type
        /// can depend on the usage.
        /// </summary>
        bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage);

        IEnumerable<PJDocumentContactEntry> CreateDocumentContactEntries(double index, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex);
    }
}
