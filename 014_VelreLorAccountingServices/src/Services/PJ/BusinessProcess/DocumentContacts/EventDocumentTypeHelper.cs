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
    public class EventDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for EventDocument.
        private readonly IPJFREventRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EventDocumentTypeHelper(IPJFREventRepository repository) : base(PJDocumentType.FREvent) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJFREventKey { Event_Index = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJFREventKey { Event_Index = index })?.Field_Report_Index);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // Employee and labor usages are both accepted for an event entry. Every other usage
            // goes to the default branch and is rejected.
            switch (contactUsage)
            {
                // These two labels share one return. Removing either label would send that usage
                // to the default branch and reject it.
                case PJDocumentContactUsage.FREmployee:
                case PJDocumentContactUsage.FRLabor:
                    return true;
                default:
                    return false;
            }
        }
    }
}
