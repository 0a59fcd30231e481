/*
 * Answers document-contact questions for commitment change orders, bound to that document type;
 * existence is checked through the commitment change order repository, the parent index is always
 * 0, and only Originator and Person contacts are accepted.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{    
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Helper class for <see cref="CommitmentChangeOrderDocumentTypeHelper"/>
    /// </summary>
    public class CommitmentChangeOrderDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {

        private readonly IPJCommitmentCoRepository _repository;
        public CommitmentChangeOrderDocumentTypeHelper(IPJCommitmentCoRepository repository): base (PJDocumentType.CommitmentChangeOrder)
        {
            _repository = repository;
        }
   
        /// <summary>
        /// Returns true if the commitment change order index exists
        /// </summary>
        public bool DoesIndexExist(double index)
        {
            // The key carries only CommitmentCOIndex; no other field takes part in the lookup.
            return _repository.Exists(new PJCommitmentCoKey { CommitmentCOIndex = index });
        }

        public override double GetParentIndex(double index)
        {
            // Commitment change orders have no parent, so 0 is returned for any index.
            return 0;
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            return contactUsage == PJDocumentContactUsage.Originator || contactUsage == PJDocumentContactUsage.Person;
        }

        public override bool IsQuantityValidForUsageAndType(int count, PJDocumentContactUsage contactUsage)
        {
            if (!IsContactUsageValidForType(contactUsage))
            {
                return false;
            }

            // Since only Originator or Person get past the usage check, the right-hand clause
            // never holds, so a count of 2 fails and 0 or 1 passes.
            return (count <= 1 || contactUsage != PJDocumentContactUsage.Originator && contactUsage != PJDocumentContactUsage.Person);
        }
    }
}
