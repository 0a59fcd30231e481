using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Sage.Formatting;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;

namespace VelreLor.AccountingServices.Services.Common
{
    /// <summary>
    /// The company's masks, sections and custom lists, read one caller at a time.
    /// </summary>
    public class FormattingThreadSafeService : IFormattingThreadSafeService
    {
        /// <summary>The field code of a JC cost code.</summary>
        private const int CostCodeFieldCode = 18;

        private static readonly object _lock = new object();
        private readonly IFormattingService _formattingService;
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        /// <summary>Creates the service over the company's formatting and custom descriptions.</summary>
        public FormattingThreadSafeService(IFormattingService formattingService, ISQLCustomDescriptionService customDescriptionService)
        {
            _formattingService = formattingService;
            _customDescriptionService = customDescriptionService;
        }

        /// <inheritdoc/>
        public Task<string> GetUnformattedTextAsync(string tableName, string fieldName, string input)
        {
            return Task.Run(() => GetUnformattedText(tableName, fieldName, input));
        }

        /// <inheritdoc/>
        public string GetUnformattedText(string tableName, string fieldName, string input)
        {
            lock (_lock)
            {
                return _formattingService.UnformatText(tableName, fieldName, input);
            }
        }

        /// <inheritdoc/>
        public Task<string> GetFormattedTextAsync(string tableName, string fieldName, string input)
        {
            return Task.Run(() => GetFormattedText(tableName, fieldName, input));
        }

        /// <inheritdoc/>
        public string GetFormattedText(string tableName, string fieldName, string input)
        {
            lock (_lock)
            {
                return _formattingService.FormatText(tableName, fieldName, input);
            }
        }

        /// <inheritdoc/>
        public string GetSectionByFieldCodeAndSectionNumber(int fieldcode, int sectionNumber, int section, string text)
        {
            lock (_lock)
            {
                string unformatted = _customDescriptionService.UnformatText(fieldcode, sectionNumber, text) ?? string.Empty;
                int start = Enumerable.Range(1, Math.Max(0, section - 1)).Sum(s => _formattingService.GetSectionLength(fieldcode, s));
                int length = _formattingService.GetSectionLength(fieldcode, section);
                return start >= unformatted.Length ? string.Empty : unformatted.Substring(start, Math.Min(length, unformatted.Length - start));
            }
        }

        /// <inheritdoc/>
        public Task<string> GetSectionDescriptionAsync(int code, int section)
        {
            return Task.Run(() => GetSectionDescription(code, section));
        }

        /// <inheritdoc/>
        public string GetSectionDescription(int code, int section)
        {
            lock (_lock)
            {
                DataRow row = _formattingService.GetSectionsForFieldCode(code, section).Rows.Cast<DataRow>().FirstOrDefault();
                return row == null ? string.Empty : Convert.ToString(row["CNDESC"]).Trim();
            }
        }

        /// <inheritdoc/>
        public Task<int> GetSectionLengthAsync(int code, int section)
        {
            return Task.Run(() => GetSectionLength(code, section));
        }

        /// <inheritdoc/>
        public int GetSectionLength(int code, int section)
        {
            lock (_lock)
            {
                return _formattingService.GetSectionLength(code, section);
            }
        }

        /// <inheritdoc/>
        public Task<IList<string>> GetCustomListAsync(int code)
        {
            return Task.Run(() => GetCustomList(code));
        }

        /// <inheritdoc/>
        public IList<string> GetCustomList(int code)
        {
            lock (_lock)
            {
                return _customDescriptionService.GetCustomListWithDefault(code).Item2.ToList();
            }
        }

        /// <inheritdoc/>
        public Task<string> GetCustomListDefaultValueAsync(int code)
        {
            return Task.Run(() => GetCustomListDefaultValue(code));
        }

        /// <inheritdoc/>
        public string GetCustomListDefaultValue(int code)
        {
            lock (_lock)
            {
                return _customDescriptionService.GetCustomListWithDefault(code).Item1;
            }
        }

        /// <inheritdoc/>
        public string GetCostCodeExampleFormatWithSectionNames()
        {
            lock (_lock)
            {
                return _customDescriptionService.GetKeyFieldInfo(CostCodeFieldCode, 0).ExampleFormatWithSectionNames;
            }
        }

        /// <inheritdoc/>
        public string GetCostCodeExampleFormat()
        {
            lock (_lock)
            {
                return _customDescriptionService.GetKeyFieldInfo(CostCodeFieldCode, 0).ExampleFormat;
            }
        }
    }
}
