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
    public class RFIDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for RFI.
        private readonly IPJRFIRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RFIDocumentTypeHelper(IPJRFIRepository repository) : base(PJDocumentType.RFI) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJRFIKey { RFI_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // An RFI accepts six usages: the three used by correspondence and transmittals plus
            // Company, Design and Contractor. Every other usage goes to the default branch and is
            // rejected.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.To:
                case PJDocumentContactUsage.ThruReceiver:
                case PJDocumentContactUsage.PreparedBy:
                case PJDocumentContactUsage.Company:
                case PJDocumentContactUsage.Design:
                case PJDocumentContactUsage.Contractor:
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
            // An unaccepted usage fails here whatever the count, so the multiplicity rule below
            // only ever sees the six accepted usages.
            if (!this.IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // ThruReceiver and Contractor may hold several contacts. To, PreparedBy, Company and
            // Design allow at most one, so a count of 2 for Design returns false and 2 for
            // Contractor returns true.
            return count <= 1 || contactUsage == PJDocumentContactUsage.ThruReceiver || contactUsage == PJDocumentContactUsage.Contractor;
        }
    }
}
