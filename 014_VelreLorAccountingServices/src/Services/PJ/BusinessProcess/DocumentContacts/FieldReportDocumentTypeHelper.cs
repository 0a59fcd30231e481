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
    public class FieldReportDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for FieldReportDocument.
        private readonly IPJFRFieldReportRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FieldReportDocumentTypeHelper(IPJFRFieldReportRepository repository) : base(PJDocumentType.FRFieldReport) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJFRFieldReportKey { Field_Report_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A field report accepts only the MMOrignator usage. Every other usage goes to the
            // default branch and returns false.
            switch (contactUsage)
            {
                // This is the same enum member that the meeting minutes helper accepts, so both
                // document types check against one shared value.
                case PJDocumentContactUsage.MMOrignator:
                    return true;

                default:
                    return false;
            }
        }
    }
}
