/*
 * Declares three Map overloads: detail entity to save DTO, save DTO back to detail entity, and
 * change request detail entity to the same save DTO type.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJDCommitmentChangeOrderDetailMapper
    {
        PJDCommitmentChangeOrderDetailSaveDTO Map(PJDCommitmentChangeOrderDetail entity);
        PJDCommitmentChangeOrderDetail Map(PJDCommitmentChangeOrderDetailSaveDTO dto);
        PJDCommitmentChangeOrderDetailSaveDTO Map(PJChangeRequestDetail entity);
    }
}
