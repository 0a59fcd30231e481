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
    public class EquipmentDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for EquipmentDocument.
        private readonly IPJFREquipmentRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EquipmentDocumentTypeHelper(IPJFREquipmentRepository repository) : base(PJDocumentType.FREquipment) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJFREquipmentKey { Equipment_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJFREquipmentKey { Equipment_Index = index })?.Field_Report_Index);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // FREquipment is the only contact usage accepted for an equipment entry. Every other
            // usage, including new enum values, is rejected by the default branch.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.FREquipment:
                    return true;

                default:
                    return false;
            }
        }
    }
}
