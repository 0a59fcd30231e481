/*
 * Declares mapping from the PJChangeOrder entity to an item DTO and to a save DTO, and from a save
 * DTO back to the entity.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IPJDChangeOrderMapper
    {
        PJDChangeOrderItemDTO MapEntityToDTO(PJChangeOrder pervasiveEntity);
        PJDChangeOrderSaveDTO MapEntityToSaveDTO(PJChangeOrder pervasiveEntity);
        PJChangeOrder MapSaveDTOToEntity(PJDChangeOrderSaveDTO dto);
    }
}
