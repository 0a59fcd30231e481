/*
 * Marks or unmarks a report as a user favorite: after validation, the DTO's IsFavorite flag
 * chooses between creating and deleting the favorite record.
 */
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    public class UserFavoriteReportSQLService : IUserFavoriteReportSQLService
    {
        private IUserFavoriteReportSQLRepository _repository;
        private IUserFavoriteReportSQLServiceValidator _validator;

        public UserFavoriteReportSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IUserFavoriteReportSQLRepository>();
            _validator = container.Resolve<IUserFavoriteReportSQLServiceValidator>();
        }

        public void Save(UserFavoriteReportDTO dto)
        {
            _validator.ValidateSave(dto);

            // The same DTO goes to Create when true and to Delete when false, so unmarking is done
            // by deleting the record rather than updating a flag.
            if (dto.IsFavorite)
            {
                _repository.Create(dto);
            }
            else
            {
                _repository.Delete(dto);
            }
        }
    }
}
