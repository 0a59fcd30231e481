using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Drawing Log.
    /// </summary>
    public interface IPJDrawingLogSQLService
    {
        /// <summary>
        /// Gets the drawing log list.
        /// </summary>
        /// <param name="selectProperties"></param>
        /// <returns>PJD_DOCUMENT__DRAWING_Thin.EnhancedList</returns>
        Sage.SUDA.dbo.PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties);
    }
}
