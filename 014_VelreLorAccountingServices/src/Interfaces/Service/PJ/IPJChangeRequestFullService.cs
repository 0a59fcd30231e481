/*
 * Deletes change requests and reads or saves header, detail and tab DTOs addressed by a double
 * index.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJChangeRequestFullService
    {
        void DeleteChangeRequest(PJDChangeRequestDeleteDTO entity);
        PJDCRHeaderDTO GetCRHeader(double changeRequestIndex);
        PJDCRDetailTabDTO GetCRDetailTab(double changeRequestIndex);
        PJDCRChangeRequestTabDTO GetCRChangeRequestTabData(double index);
        /// <summary>
        /// Returns a double, the same type as the read indexes.
        /// </summary>
        double SaveCRDetailTab(PJDCRDetailTabDTO detailTabDto);
    }
}
