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
    public class MaterialDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for MaterialDocument.
        private readonly IPJFRMaterialRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MaterialDocumentTypeHelper(IPJFRMaterialRepository repository) : base(PJDocumentType.FRMaterial) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJFRMaterialKey { Material_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJFRMaterialKey { Material_Index = index })?.Field_Report_Index);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A material entry accepts three usages: requested by, received by and location. Every
            // other usage goes to the default branch and is rejected.
            switch (contactUsage)
            {
                // These three labels share one return. Dropping any one of them would make that
                // usage invalid for materials.
                case PJDocumentContactUsage.FRRequestedBy:
                case PJDocumentContactUsage.FRReceivedBy:
                case PJDocumentContactUsage.FRLocation:
                    return true;

                default:
                    return false;
            }
        }
    }
}
