using VelreLor.AccountingCore.DTO;
using Sage.SQL.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Tag.
    /// </summary>
    public interface ITagSQLService
    {
        /// <summary>
        /// Gets a list of Tags.
        /// </summary>
        /// <param name="dto">The search criteria as a Tag Search DTO.</param>
        /// <returns>Tag.EnhancedList</returns>
        Tag.EnhancedList GetList(TagSearchDTO dto);
    }
}
