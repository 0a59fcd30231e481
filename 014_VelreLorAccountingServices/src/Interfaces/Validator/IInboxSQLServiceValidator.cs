/*
 * Validation contract for inbox list, save and delete requests. A save is checked twice: once on
 * the DTO alone, and once against an original InboxItem. A delete is checked by Guid and by status
 * string.
 */
using VelreLor.AccountingCore.DTO;
using Sage.GeneratedORM.Common;
using System;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
	public interface IInboxSQLServiceValidator
	{
		void ValidateGetInboxListRequest(InboxListSearchDTO request);
		void ValidateSaveInboxItemRequest(InboxItemDTO inboxItemDTO);
		void ValidateSaveInboxItem(InboxItemDTO inboxItemDTO, InboxItem originalInboxItem);
		void ValidateDeleteInboxItemRequest(Guid id);
		void ValidateDeleteInboxItemStatus(string status);
	}
}
