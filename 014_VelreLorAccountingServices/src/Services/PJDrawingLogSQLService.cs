using System;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;
using SageData = Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using System.Linq;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.SUDA;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    /// <summary>
    /// Concrete class for ProjectManager functions
    /// </summary>
    public class PJDrawingLogSQLService : IPJDrawingLogSQLService
    {

        #region Field
        /// <summary>
        /// Drawing log queries; both dependencies are required by the constructor.
        /// </summary>
        private IPJDrawingLogSQLRepository _repository;
        private readonly IPJDrawingLogSQLServiceValidator _validator;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PJDrawingLogSQLService" /> class.
        /// </summary>
        /// <param name="drawingLogSQLRepository"></param>
        /// <param name="drawingLogSQLServiceValidator"></param>
        public PJDrawingLogSQLService(IPJDrawingLogSQLRepository drawingLogSQLRepository,
            IPJDrawingLogSQLServiceValidator drawingLogSQLServiceValidator)
        {
            // Throws at construction when a dependency is null, so GetList never meets a missing
            // repository or validator.
            this._repository = drawingLogSQLRepository ?? throw new ArgumentNullException(nameof(drawingLogSQLRepository));
            this._validator = drawingLogSQLServiceValidator ?? throw new ArgumentNullException(nameof(drawingLogSQLServiceValidator));
        }
        #endregion

        /// <summary>
        /// Get the list of drawings by search criteria
        /// </summary>
        /// <param name="selectProperties">search criteria for applying the filter for the returned document list.
        /// </param>
        /// <exception cref="ArgumentException">Input parameters are not valid"</exception>
        /// <returns>list of drawings.</returns>
        public PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties)
        {
            var validationErrors = this._validator.ValidateGetList(selectProperties);

            if (validationErrors.Any())
            {
                // All validation errors are carried together in one ValidationException.
                throw new ValidationException(string.Empty, string.Empty, validationErrors.ToList());
            }

            // The null check keeps a null request that passed validation from failing here; the
            // request is modified in place, so the caller sees the new sort field.
            if (selectProperties != null && string.IsNullOrWhiteSpace(selectProperties.SortField))
            {
                // With no sort field given, the sixth entry of the drawing column list becomes the
                // default sort.
                selectProperties.SortField = PJD_DOCUMENT__DRAWING_Thin.SQLColumnNames[5];
            }

            return this._repository.GetList(selectProperties);
        }

    }
}
