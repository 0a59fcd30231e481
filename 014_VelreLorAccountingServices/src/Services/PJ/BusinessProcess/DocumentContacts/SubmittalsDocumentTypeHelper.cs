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
    public class SubmittalsDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJDSubmittal.
        private readonly IPJDSubmittalRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SubmittalsDocumentTypeHelper(IPJDSubmittalRepository repository) : base(PJDocumentType.Submittal) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJDSubmittalKey { SubmittalIndex = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A submittal accepts To, Company, Contractor and both return contractor usages. Every
            // other usage goes to the default branch and is rejected.
            switch (contactUsage)
            {
                // This class does not override IsQuantityValidForUsageAndType, so any limit on the
                // number of contacts per usage comes from the base class.
                case PJDocumentContactUsage.To:
                case PJDocumentContactUsage.Company:
                case PJDocumentContactUsage.Contractor:
                case PJDocumentContactUsage.ReturnContractor1:
                case PJDocumentContactUsage.ReturnContractor2:
                    return true;

                default:
                    return false;
            }
        }
    }
}
