/*
 * Declares mapping from the PJDCommitmentChangeOrder entity to an item DTO and to a save DTO, and
 * from a save DTO back to the entity; the item DTO has no reverse mapping.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJDCommitmentChangeOrderMapper
    {
        PJDCommitmentChangeOrderItemDTO Map(PJDCommitmentChangeOrder pervasiveEntity);
        PJDCommitmentChangeOrder MapSaveDtoToEntity(PJDCommitmentChangeOrderSaveDTO saveDTO);
        PJDCommitmentChangeOrderSaveDTO MapEntityToSaveDto(PJDCommitmentChangeOrder pervasiveEntity);
    }
}
