/*
 * Answers document-contact questions for change requests, bound to the ChangeRequest document
 * type, with existence checked through the change request repository. It accepts six contact
 * usages, and its quantity rule lets CoApplicant repeat while every other accepted usage is held
 * to one contact.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{    
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Helper class for <see cref="ChangeRequestDocumentTypeHelper"/>
    /// </summary>
    public class ChangeRequestDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {

        private readonly IPJChangeRequestRepository _repository;

        public ChangeRequestDocumentTypeHelper(IPJChangeRequestRepository repository): base (PJDocumentType.ChangeRequest)
        {
            _repository = repository;
        }
   
        /// <summary>
        /// Returns true if the change request index exists
        /// </summary>
        public bool DoesIndexExist(double index)
        {
            return _repository.Exists(new PJChangeRequestKey { Change_Request_Index = index });
        }

        public override double GetParentIndex(double index)
        {
            // Change requests are treated as top level, so the parent index is always 0.
            return 0;
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.Originator || contactUsage == PJDocumentContactUsage.Person || contactUsage == PJDocumentContactUsage.RequestType || contactUsage == PJDocumentContactUsage.Internal || contactUsage == PJDocumentContactUsage.CoApplicant || contactUsage == PJDocumentContactUsage.CommitmentChangeOrderDetail;
        }

        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            // An unaccepted usage fails whatever the count.
            if (!IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // For example, three CoApplicant contacts pass while two Person contacts fail; a count
            // of 0 or 1 passes for any accepted usage.
            return (count <= 1 || contactUsage == PJDocumentContactUsage.CoApplicant);
        }
    }
}
