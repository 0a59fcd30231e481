/*
 * Gives callers on several threads the formatting service's mask operations and the custom
 * description service's section names, custom lists and cost code example formats. Every
 * synchronous method takes one shared lock before calling either service, so no two calls into
 * these services overlap, even when each goes to a different service. Each Async method only runs
 * its synchronous partner on the thread pool with Task.Run. It therefore waits on the same lock
 * there and holds a pool thread while it waits. The class keeps no state besides the two services
 * and the lock.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sage.Formatting;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// The company's masks, section descriptions and custom lists for callers on several threads: every call
    /// runs under one lock over the formatting and custom description services.
    /// </summary>
    public class FormattingThreadSafeService : IFormattingThreadSafeService
    {
        /// <summary>
        /// Field code passed to GetKeyFieldInfo by both cost code example methods, always with 0 as
        /// the second argument.
        /// </summary>
        private const int CostCodeFieldCode = 18;
        /// <summary>
        /// One lock for both services, so calls to one service are serialized with calls to the
        /// other.
        /// </summary>
        private readonly object _lock = new object();
        private readonly IFormattingService _formattingService;
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        /// <summary>Creates the service over the formatting and custom description services.</summary>
        public FormattingThreadSafeService(IFormattingService formattingService, ISQLCustomDescriptionService customDescriptionService)
        {
            _formattingService = formattingService;
            _customDescriptionService = customDescriptionService;
        }

        /// <inheritdoc/>
        public Task<string> GetUnformattedTextAsync(string tableName, string fieldName, string input) => Task.Run(() => GetUnformattedText(tableName, fieldName, input));

        /// <inheritdoc/>
        public string GetUnformattedText(string tableName, string fieldName, string input)
        {
            lock (_lock)
            {
                return _formattingService.UnformatText(tableName, fieldName, input);
            }
        }

        /// <inheritdoc/>
        public Task<string> GetFormattedTextAsync(string tableName, string fieldName, string input) => Task.Run(() => GetFormattedText(tableName, fieldName, input));

        /// <inheritdoc/>
        public string GetFormattedText(string tableName, string fieldName, string input)
        {
            lock (_lock)
            {
                return _formattingService.FormatText(tableName, fieldName, input);
            }
        }

        /// <summary>The unformatted characters of the sections up to <paramref name="section"/> of a value.</summary>
        public string GetSectionByFieldCodeAndSectionNumber(int fieldcode, int sectionNumber, int section, string text)
        {
            lock (_lock)
            {
                // A null result becomes empty, so the Substring and TrimEnd below never see null.
                string unformatted = _customDescriptionService.UnformatText(fieldcode, sectionNumber, text) ?? string.Empty;
                // Adds up the lengths of sections 1 through section: for section lengths 3 and 4
                // and section 2 this gives 7. A section of 0 gives an empty range and a length of
                // 0, so the result is empty. A negative section makes Enumerable.Range throw.
                int length = Enumerable.Range(1, section).Sum(s => _formattingService.GetSectionLength(fieldcode, s));
                // Cuts only when the text is longer than that length, then drops trailing spaces:
                // "ABC1234XY" with length 7 gives "ABC1234", and "AB  " gives "AB".
                return (unformatted.Length > length ? unformatted.Substring(0, length) : unformatted).TrimEnd();
            }
        }

        /// <inheritdoc/>
        public Task<string> GetSectionDescriptionAsync(int code, int section) => Task.Run(() => GetSectionDescription(code, section));

        /// <summary>The name of a section of a field code's mask (empty when there is none).</summary>
        public string GetSectionDescription(int code, int section)
        {
            lock (_lock)
            {
                // section is 1-based. A section of 0, a section past the end, or a null name all
                // yield empty through ElementAtOrDefault and the ?? fallback.
                return _customDescriptionService.GetSectionsForFieldCode(code, 0).ElementAtOrDefault(section - 1) ?? string.Empty;
            }
        }

        /// <inheritdoc/>
        public Task<int> GetSectionLengthAsync(int code, int section) => Task.Run(() => GetSectionLength(code, section));

        /// <inheritdoc/>
        public int GetSectionLength(int code, int section)
        {
            lock (_lock)
            {
                return _formattingService.GetSectionLength(code, section);
            }
        }

        /// <inheritdoc/>
        public Task<IList<string>> GetCustomListAsync(int code) => Task.Run(() => GetCustomList(code));

        /// <inheritdoc/>
        public IList<string> GetCustomList(int code)
        {
            lock (_lock)
            {
                // ToList builds a new list inside the lock, and that list is what the caller gets
                // back.
                return _customDescriptionService.GetCustomListWithDefault(code).Item2.ToList();
            }
        }

        /// <inheritdoc/>
        public Task<string> GetCustomListDefaultValueAsync(int code) => Task.Run(() => GetCustomListDefaultValue(code));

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
