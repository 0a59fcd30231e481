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
    public class TransmittalsDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJTransmittal.
        private readonly IPJTransmittalRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TransmittalsDocumentTypeHelper(IPJTransmittalRepository repository) : base(PJDocumentType.Transmittal) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJTransmittalKey { TransmittalIndex = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A transmittal accepts the same three usages as correspondence. Every other usage,
            // including new enum values, goes to the default branch and is rejected.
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
            // An unaccepted usage fails here whatever the count, so the multiplicity rule below
            // only ever sees the three accepted usages.
            if (!this.IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // To and ThruReceiver may hold several contacts, and only PreparedBy is limited to
            // one. A count of 3 for ThruReceiver returns true, and 2 for PreparedBy returns false.
            return count <= 1 || contactUsage == PJDocumentContactUsage.To || contactUsage == PJDocumentContactUsage.ThruReceiver;
        }
    }
}
