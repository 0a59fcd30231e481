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
    public class DrawingLogDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJDrawing.
        private readonly IPJDrawingRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DrawingLogDocumentTypeHelper(IPJDrawingRepository repository) : base(PJDocumentType.DrawingLog) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJDrawingKey { Drawing_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // With no case labels, every usage goes to the default branch. No contact usage is
            // valid for a drawing log, and any usage-based check built on this rejects them all.
            switch (contactUsage)
            {
                default:
                    return false;
            }
        }
    }
}
