/*
 * Declares saving one commitment change order detail, and creating several from a commitment item
 * or from CR details.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;
    using System.Collections.Generic;

    public interface IPJDCommitmentChangeOrderDetailService
    {
        PJDCommitmentChangeOrderDetailSaveDTO Save(PJDCommitmentChangeOrderDetailSaveDTO pjdCCODSaveDTO);

        IList<PJDCommitmentChangeOrderDetailSaveDTO> CreateCCODsFromCommitmentItem(PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO saveDTO);

        /// <summary>
        /// Unlike the commitment item path, this path returns a response DTO rather than a list.
        /// </summary>
        PJDCommitmentChangeOrderDetailCreateFromCRDetailResponseDTO CreateCCODsFromCRDetails(PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO requestDTO);
    }
}
