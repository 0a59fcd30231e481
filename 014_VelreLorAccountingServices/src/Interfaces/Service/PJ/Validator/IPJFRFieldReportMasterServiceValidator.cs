/*
 * Declares void observation removal checks on a delete DTO, one general and one for the DPP path.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRFieldReportMasterServiceValidator
    {
        void ValidateRemove(PJFObservationDeleteDTO deleteDto);
        void ValidateRemoveFromDpp(PJFObservationDeleteDTO deleteDto);
    }
}
