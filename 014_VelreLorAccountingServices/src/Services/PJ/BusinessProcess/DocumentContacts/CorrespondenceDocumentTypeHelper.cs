using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.PJ.DocumentContacts;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    /// <summary>
    /// The class represents a helper that can check whether a document exists.
    /// </summary>
    public class CorrespondenceDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJCorrespondence.
        private readonly IPJCorrespondenceRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CorrespondenceDocumentTypeHelper(IPJCorrespondenceRepository repository) : base(PJDocumentType.Correspondence) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJCorrespondenceKey { Correspondence_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // Only To, ThruReceiver and PreparedBy are accepted for correspondence. Any other
            // usage, including values added to the enum later, falls to the default branch and is
            // rejected.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.To:
                case PJDocumentContactUsage.ThruReceiver:
                case PJDocumentContactUsage.PreparedBy:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Indicates whether the count is valid for the usage.
        /// </summary>
        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            // An unaccepted usage fails here whatever the count, so a count of 0 or 1 cannot make
            // it pass.
            if (!this.IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // To may hold any number of contacts. ThruReceiver and PreparedBy allow at most one,
            // so a count of 2 for PreparedBy returns false. Counts of 0 or below always pass for
            // an accepted usage.
            return count <= 1 || contactUsage == PJDocumentContactUsage.To;
        }
    }
}
