using System.Collections.Generic;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The logged-on user's favourite reports in the GLOBAL database (GLB_COMMON_USER_FAVORITE_REPORT).
    /// </summary>
    public class UserFavoriteReportSQLRepository : IUserFavoriteReportSQLRepository
    {
        private readonly GlobalDatabase _database;
        private readonly PervasiveTable _favorites;

        /// <summary>Opens the table in the container's GLOBAL database.</summary>
        public UserFavoriteReportSQLRepository(IUnityContainer container)
        {
            _database = new GlobalDatabase(container);
            _favorites = _database.Table("USER_FAVORITE_REPORT", "User", "ReportId");
        }

        /// <summary>Makes the report one of the user's favourites (once).</summary>
        public void Create(UserFavoriteReportDTO favorite)
        {
            if (_favorites.Find(_database.User, favorite.ReportId.ToString()) == null)
            {
                _favorites.Insert(new Dictionary<string, object> { { "User", _database.User }, { "ReportId", favorite.ReportId } });
            }
        }

        /// <summary>Takes the report out of the user's favourites.</summary>
        public void Delete(UserFavoriteReportDTO favorite)
        {
            _favorites.Delete(_database.User, favorite.ReportId.ToString());
        }
    }
}
