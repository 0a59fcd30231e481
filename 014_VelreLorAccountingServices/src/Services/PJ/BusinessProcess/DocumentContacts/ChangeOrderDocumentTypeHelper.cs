/*
 * Answers document-contact questions for change orders: it is bound to the ChangeOrder document
 * type, checks through the change order repository whether an index exists, and limits contacts to
 * two usages.
 */
namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{    
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
    using VelreLor.AccountingServices.PJ.DocumentContacts;

    /// <summary>
    /// Helper class for <see cref="ChangeOrderDocumentTypeHelper"/>
    /// </summary>
    public class ChangeOrderDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {

        /// <summary>
        /// Repository used only to test whether a change order key exists.
        /// </summary>
        private readonly IPJChangeOrderRepository _repository;

        public ChangeOrderDocumentTypeHelper(IPJChangeOrderRepository repository): base (PJDocumentType.ChangeOrder)
        {
            _repository = repository;
        }
   
        /// <summary>
        /// Returns true if changeOrderIndex exists
        /// </summary>
        public bool DoesIndexExist(double index)
        {
            return _repository.Exists(new PJChangeOrderKey { Change_Order_Index = index });
        }

        /// <summary>
        /// Change orders have no parent here, so every index maps to 0.
        /// </summary>
        public override double GetParentIndex(double index)
        {
            return 0;
        }

        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // Only Originator and Person usages are accepted; any other usage returns false.
            return contactUsage == PJDocumentContactUsage.Originator || contactUsage == PJDocumentContactUsage.Person;
        }
    }
}
