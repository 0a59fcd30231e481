using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    /// <summary>
    /// Data access service for the views associated with documents contacts.
    /// </summary>
    public class VisitorDocumentTypeHelper : AccountingServices.PJ.DocumentContacts.DocumentTypeHelperBase,
        IDocumentTypeHelper
    {
        /// <summary>
        /// Only the index fields of the keys built below are set, so every lookup goes through this
        /// repository by Visitor_Index alone.
        /// </summary>
        private readonly IPJFRVisitorRepository _repository;

        /// <summary>
        /// The constructor for the VisitorDocumentTypeHelper.
        /// </summary>
        /// <param name="repository">The repository</param>
        public VisitorDocumentTypeHelper(IPJFRVisitorRepository repository)
            : base(PJDocumentType.Visitor)
        {
            _repository = repository;
        }

        /// <summary>
        /// Determines if the index exist
        /// </summary>
        /// <param name="index">The index</param>
        /// <returns>True if the index exist</returns>
        public bool DoesIndexExist(double index)
        {
            var key = new PJFRVisitorKey {Visitor_Index = index};
            return _repository.Exists(key);
        }

        /// <summary>
        /// Gets the parent index if exist
        /// </summary>
        /// <param name="index">The index</param>
        /// <returns>The index of the parent</returns>
        public override double GetParentIndex(double index)
        {
            // The base overload receives a delegate that yields null when no visitor row exists,
            // so a missing row is handled by the base rather than by a lookup failure here.
            return GetParentIndex(index, () =>
            {
                var key = new PJFRVisitorKey { Visitor_Index = index };
                return _repository.Get(key)?.Field_Report_Index;
            });
        }

        /// <summary>
        /// Determines if a usage is valid for the type
        /// </summary>
        /// <param name="contactUsage">The usage</param>
        /// <returns>True if valid</returns>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // Only these three usages are accepted for a visitor; any other usage, including
            // work-activity vendor contacts, is rejected.
            return (contactUsage == PJDocumentContactUsage.VisitorPrimary ||
                   contactUsage == PJDocumentContactUsage.VisitorPTPVisited ||
                   contactUsage == PJDocumentContactUsage.VisitorVendor);
        }
    }
}
