/*
 * Declares one void save of a user favorite report DTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IUserFavoriteReportSQLService
    {
        void Save(UserFavoriteReportDTO dto);
    }
}
