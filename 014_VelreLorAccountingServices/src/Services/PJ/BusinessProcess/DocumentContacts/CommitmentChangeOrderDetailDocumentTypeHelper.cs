/*
 * Answers document-contact questions for commitment change order detail records, bound to that
 * document type, with existence and parent lookups made through the commitment change order detail
 * repository.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{    
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Helper class for <see cref="CommitmentChangeOrderDetailDocumentTypeHelper"/>
    /// </summary>
    public class CommitmentChangeOrderDetailDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {

        /// <summary>
        /// Repository for detail records, used for existence checks and for loading a detail to
        /// read its parent commitment change order index.
        /// </summary>
        private readonly IPJCommitmentCoDetailRepository _repository;
        public CommitmentChangeOrderDetailDocumentTypeHelper(IPJCommitmentCoDetailRepository repository): base (PJDocumentType.CommitmentChangeOrderDetail)
        {
            _repository = repository;
        }
   
        /// <summary>
        /// Returns true if the commitment change order detail index exists
        /// </summary>
        public bool DoesIndexExist(double index)
        {
            return _repository.Exists(new PJCommitmentCoDetailKey { CommitmentCODetailIndx = index });
        }

        public override double GetParentIndex(double index)
        {
            // Hands the base overload a lookup that loads the detail and returns its
            // CommitmentCOIndex, or null if the detail is not found.
            return GetParentIndex(index, () => _repository.Get(new PJCommitmentCoDetailKey {CommitmentCODetailIndx = index})?.CommitmentCOIndex);
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.CommitmentChangeOrderDetail;
        }

        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            if (!IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // The first check already restricts usage to CommitmentChangeOrderDetail, so the
            // second clause is false here and only counts of 0 or 1 pass.
            return (count <= 1 || contactUsage != PJDocumentContactUsage.CommitmentChangeOrderDetail);
        }
    }
}
