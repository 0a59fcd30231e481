/*
 * Declares read, save, delete by index, and create-from-commitment operations for commitment
 * change orders.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;

    public interface IPJDCommitmentChangeOrderFullService
    {
        PJDCommitmentChangeOrderItemFullDTO GetByCCOIndex(double ccoIndex);

        /// <summary>
        /// Save returns a PJDCommitmentChangeOrderSaveDTO, not an index.
        /// </summary>
        PJDCommitmentChangeOrderSaveDTO Save(PJDCommitmentChangeOrderSaveDTO dto);

        void Delete(double ccoIndex);

        PJDCommitmentChangeOrderCreateFromCommitmentResponseDTO CreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto);
    }
}
