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
    public class SubcontractorDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for SubcontractorDocument.
        private readonly IPJFRSubcontractorRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SubcontractorDocumentTypeHelper(IPJFRSubcontractorRepository repository) : base(PJDocumentType.FRSubcontractor) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJFRSubcontractorKey { Subcontractor_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJFRSubcontractorKey { Subcontractor_Index = index })?.Field_Report_Index);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // FRExtra is the only contact usage accepted for a subcontractor entry. Every other
            // usage goes to the default branch and returns false.
            switch (contactUsage)
            {
                // This is the same enum member that the extra helper accepts, so both field report
                // entry types check against one shared value.
                case PJDocumentContactUsage.FRExtra:
                    return true;

                default:
                    return false;
            }
        }
    }
}
