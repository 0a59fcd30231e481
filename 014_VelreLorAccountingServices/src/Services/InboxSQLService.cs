/*
 * Adds validation and an unread flag on top of an inbox repository, and lists, saves, fetches and
 * deletes inbox items. Reading the list clears the unread flag, and saving an item sets it again.
 * A save validates the request, looks up the stored item, validates the DTO against it, maps the
 * DTO onto it and persists it. It then links the item to the inbox and to an attachment and reads
 * it back. A delete first asks the worker engine to cancel any submitted or in-progress background
 * operation, then checks the status and removes the item.
 */
using System;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.WorkerEngineClient;
using VelreLor.WorkerEngineClient.Interfaces;
using Sage.GeneratedORM.Common;
using Sage.PersistentStorage.Interfaces;

namespace VelreLor.AccountingServices.Services
{
    public class InboxSQLService : IInboxSQLService
    {
        private readonly IInboxSQLRepository _repository;
        private readonly IInboxSQLServiceValidator _validator;
        private readonly IServer _server;

        public InboxSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IInboxSQLRepository>();
            _validator = container.Resolve<IInboxSQLServiceValidator>();
            _server = container.Resolve<IServer>();
        }

        public InboxListReturnDTO GetInboxList(InboxListSearchDTO searchDTO)
        {
            _validator.ValidateGetInboxListRequest(searchDTO);

            var returnDTO = _repository.GetInboxList(searchDTO);

            // Runs after the list is fetched, so fetching the list counts as having seen every
            // item; SaveInboxItem turns the flag back on.
            _repository.SetHasUnreadItems(false);

            return returnDTO;
        }

        public Sage.GeneratedORM.Common.InboxItem SaveInboxItem(InboxItemDTO inboxItemDTO)
        {
            _validator.ValidateSaveInboxItemRequest(inboxItemDTO);

            // A null Id is looked up as Guid.Empty; the result goes to both ValidateSaveInboxItem
            // and ToSUDA, which maps the DTO onto that entity.
            var inboxItem = _repository.GetInboxItemById(inboxItemDTO.Id ?? Guid.Empty);

            _validator.ValidateSaveInboxItem(inboxItemDTO, inboxItem);

            inboxItem = inboxItemDTO.ToSUDA(inboxItem);

            inboxItem = _repository.SaveInboxItem(inboxItem);

            // Both association calls need the saved entity's _Id, so they must follow
            // SaveInboxItem; a missing AttachmentId is passed on as Guid.Empty.
            _repository.AssociateInboxItemToInbox(inboxItem._Id);

            _repository.AssociateAttachmentToInboxItem(inboxItemDTO.AttachmentId ?? Guid.Empty, inboxItem._Id);

            _repository.SetHasUnreadItems(true);

            // Reads the item again by id instead of returning the saved object, so the caller gets
            // the stored state after the associations.
            return _repository.GetInboxItemById(inboxItem._Id);
        }

        /// <summary>
        /// Saves the entity directly, with no validation, association or change to the unread flag,
        /// unlike SaveInboxItem.
        /// </summary>
        public Sage.GeneratedORM.Common.InboxItem UpsertInboxItem(InboxItem inboxItem)
        {
            return _repository.SaveInboxItem(inboxItem);
        }

        public void DeleteInboxItem(Guid id)
        {
            _validator.ValidateDeleteInboxItemRequest(id);

            var item = _repository.GetInboxItemById(id);

            if (item != null)
            {
                // Enum.Parse is case-sensitive here and throws when Status is not an
                // InboxItemStatus name.
                InboxItemStatus status = (InboxItemStatus)Enum.Parse(typeof(InboxItemStatus), item.Status);

                // The cancel request goes out before ValidateDeleteInboxItemStatus, so it is sent
                // even when that validation then throws.
                if (item.OperationId != null && (status == InboxItemStatus.Submitted || status == InboxItemStatus.InProgress))
                {
                    this.CancelInboxItem(item.OperationId);
                }

                // validates whether the item should be deleted or not.
                this._validator.ValidateDeleteInboxItemStatus(item?.Status);

                _repository.DeleteInboxItem(item);
            }
        }

        public bool HasUnreadItems()
        {
            return _repository.HasUnreadItems();
        }

        public Sage.GeneratedORM.Common.InboxItem GetInboxItemById(Guid inboxItemId)
        {
            return _repository.GetInboxItemById(inboxItemId);
        }

        public InboxItemDTO GetInboxItemDtoById(Guid inboxItemId)
        {
            return _repository.GetInboxItemById(inboxItemId).ToItemDTO();
        }

        public void CancelInboxItem(string operationId)
        {
            // A new worker engine client is built on the shared server for each cancel request.
            IBackgroundOperation backgroundOperation = new WorkerEngineClient.WorkerEngineClient(_server);
            backgroundOperation.CancelOperation(operationId);
        }
    }
}
