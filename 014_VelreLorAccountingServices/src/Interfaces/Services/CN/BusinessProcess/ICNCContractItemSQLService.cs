using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Services.CN.BusinessProcess
{
    /// <summary>
    /// Read access to contract items, used for lists, existence checks and prefill.
    /// </summary>
    public interface ICNCContractItemSQLService
    {
        /// <summary>
        /// Filtering and paging come entirely from the request DTO.
        /// </summary>
        IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request);

        /// <summary>
        /// Checks whether a contract item exists in CNC ACTIVE . CONTRACT ITEM table.
        /// </summary>
        /// <remarks>
        /// Single record retrieval.
        /// For multiple records retrieval, go to
        /// <see cref="ICNCContractItemSQLServiceValidator.CheckExistingValidation(VelreLor.AccountingCore.DTO.CheckContractItemDTO)"/> .
        /// </remarks>
        /// <param name="request"></param>
        /// <returns></returns>
        CheckContractItemOutputDTO CheckExisting(CheckContractItemDTO request);

        /// <summary>
        /// Gets a contract item.
        /// Used in prefill retrieval.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        CNGetContractItemForPrefillReturnDTO GetContractItemForPrefill(CNGetContractItemForPrefillDTO request);
    }
}
