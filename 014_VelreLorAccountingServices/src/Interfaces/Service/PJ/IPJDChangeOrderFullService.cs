/*
 * Declares a read by change order index and a save that returns a double.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;

    public interface IPJDChangeOrderFullService
    {
        PJDChangeOrderItemDTO GetByCOIndex(double coIndex);

        double Save(PJDChangeOrderSaveDTO dto);
    }
}
