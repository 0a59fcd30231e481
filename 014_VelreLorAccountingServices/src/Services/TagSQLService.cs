/*
 * Validates a tag search DTO and returns the repository's enhanced tag list for it, resolving both
 * dependencies from the Unity container at construction.
 */
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    public class TagSQLService : ITagSQLService
    {
        private ITagSQLRepository _repository;
        private ITagSQLServiceValidator _validator;

        public TagSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<ITagSQLRepository>();
            _validator = container.Resolve<ITagSQLServiceValidator>();
        }

        public Sage.SQL.Common.Tag.EnhancedList GetList(TagSearchDTO dto)
        {
            // Validation runs before the repository query, so a failing validator stops the
            // search.
            _validator.ValidateGetList(dto);
            return _repository.GetList(dto);
        }
    }
}
