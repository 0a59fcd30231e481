/*
 * Answers document-contact questions for change request detail records, bound to the
 * ChangeRequestDetail document type; existence and parent lookups both go through the detail
 * repository, keyed by the detail index.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{    
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Helper class for <see cref="ChangeRequestDetailDocumentTypeHelper"/>
    /// </summary>
    public class ChangeRequestDetailDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {

        private readonly IPJChangeRequestDetailRepository _repository;

        public ChangeRequestDetailDocumentTypeHelper(IPJChangeRequestDetailRepository repository): base (PJDocumentType.ChangeRequestDetail)
        {
            _repository = repository;
        }
   
        /// <summary>
        /// Returns true if the change request detail index exists
        /// </summary>
        public bool DoesIndexExist(double index)
        {
            // Builds a key holding only the detail index and asks the repository whether that
            // record exists.
            return _repository.Exists(new PJChangeRequestDetailKey { Change_Request_Detail_Index = index });
        }
        public override double GetParentIndex(double index)
        {
            // Passes the base overload a lookup that loads the detail and yields its change
            // request index, or null when no record is found.
            return GetParentIndex(index, () => _repository.Get(new PJChangeRequestDetailKey {Change_Request_Detail_Index = index})?.Change_Request_Index);
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // ChangeOrderDetail is the one usage accepted for this type.
            return contactUsage == PJDocumentContactUsage.ChangeOrderDetail;
        }
    }
}
