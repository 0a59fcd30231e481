using VelreLor.AccountingCore.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    /// <summary>
    /// Each member comes as an async and sync pair; both take table and field names to pick the
    /// format.
    /// </summary>
    public interface IFormattingThreadSafeService : IService
    {
        /// <summary>
        /// Removes formatting from a value stored in tableName.fieldName.
        /// </summary>
        Task<string> GetUnformattedTextAsync(string tableName, string fieldName, string input);

        string GetUnformattedText(string tableName, string fieldName, string input);
        
        Task<string> GetFormattedTextAsync(string tableName, string fieldName, string input);

        string GetFormattedText(string tableName, string fieldName, string input);

        /// <summary>
        /// Obtains section description from various sources (depending on type of section).
        /// Formats description, including padding to length of section, if needed.
        /// </summary>
        /// <param name="text">the full value (code)</param>
        string GetSectionByFieldCodeAndSectionNumber(int fieldcode, int sectionNumber, int section, string text);

        Task<string> GetSectionDescriptionAsync(int code, int section);
        string GetSectionDescription(int code, int section);
        /// <summary>
        /// Obtains section length from various sources (depending on type of section).
        /// </summary>
        Task<int> GetSectionLengthAsync(int code, int section);
        int GetSectionLength(int code, int section);

        /// <summary>
        /// Custom list values for a section code, plus its default value.
        /// </summary>
        Task<IList<string>> GetCustomListAsync(int code);

        IList<string> GetCustomList(int code);

        Task<string> GetCustomListDefaultValueAsync(int code);
        string GetCustomListDefaultValue(int code);

        /// <summary>
        /// One example format includes section names and the other does not.
        /// </summary>
        string GetCostCodeExampleFormatWithSectionNames();
        string GetCostCodeExampleFormat();
    }
}
