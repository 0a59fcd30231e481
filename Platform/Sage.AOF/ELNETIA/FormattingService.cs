using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Business.ELNETIA
{
    /// <summary>Mask codes (field codes) of masks named by type.</summary>
    public enum MaskType
    {
        /// <summary>The cost code mask.</summary>
        PJCostCode = 18,
    }

    /// <summary>Segments of a mask: 0 is the whole mask, n the first n sections.</summary>
    public enum MaskSegment
    {
        /// <summary>The whole mask.</summary>
        Entire = 0,
        /// <summary>The phase (the cost code): its whole mask.</summary>
        Phase = 0,
    }

    /// <summary>Applications whose field lengths can be asked for.</summary>
    public enum FileType
    {
        /// <summary>Job Cost.</summary>
        JobCost,
    }

    /// <summary>Masked fields of Job Cost; the value is the field code.</summary>
    public enum JobCostAttribute
    {
        /// <summary>The cost code (field code 18).</summary>
        CostCode = 18,
    }

    /// <summary>
    /// The company's masks and terms. A field code's mask is its sections in table CTL_TS_SECTIONS of ts.ctl
    /// (SECTION 1..n: CSLEN the length, CNPUNCT the punctuation after it, CNTRJ right-justified, CNTCAP capitals);
    /// an unformatted value is its sections, each padded to its length, one after the other. The row with
    /// SECTION 0 of a field code holds the company's term for it (CNDESC), used by <see cref="ReplaceDescriptions"/>.
    /// </summary>
    public partial class FormattingService
    {
        private static readonly Dictionary<string, int> _maskedColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "PJM_MASTER_JOB.JNUM", 16 },
            { "JCM_MASTER_JOB.JOB", 16 },
            { "JCM_MASTER_EXTRA.EXTRA", 15 },
            { "JCM_MASTER_COST_CODE.PHASE", 18 },
            { "JCM_MASTER_STANDARD_COST_CODE.SPHASE", 18 },
            { "JCM_MASTER_CATEGORY.CAT", 12 },
            { "GLM_MASTER_ACCOUNT.AACCT", 9 },
        };

        private static readonly Dictionary<int, string> _defaultTerms = new Dictionary<int, string>
        {
            { 12, "Category" },
            { 15, "Extra" },
            { 16, "Job" },
            { 18, "Cost Code" },
        };

        // The field codes of the field names of <G$NAME> tokens.
        private static readonly Dictionary<string, int> _namedFields = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "JOB", 16 },
            { "JOBNUM", 16 },
            { "EXTRA", 15 },
            { "COSTCODE", 18 },
            { "PHASE", 18 },
            { "CATEGORY", 12 },
        };

        private static readonly Regex _token = new Regex(@"\[(\d+)([FILP]*)\]");

        private static readonly Regex _namedToken = new Regex(@"<G\$(\w+)\s*(?:;\((.*?)\))?>");

        private readonly string _folder;
        private Dictionary<int, List<DataRow>> _sections;
        private Dictionary<int, string> _terms;

        /// <summary>
        /// Creates the service for the company of the logon session.
        /// </summary>
        public FormattingService()
            : this(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolderConnection)
        {
        }

        /// <summary>
        /// Creates the service for the company of a connection.
        /// </summary>
        public FormattingService(AccountingConnectionInfo connection)
        {
            _folder = connection.Database;
        }

        /// <summary>
        /// Creates the service for a company data folder, as the logon session gives it.
        /// </summary>
        public FormattingService(string companyDataFolder, string userName, string password)
            : this(new AccountingConnectionInfo(companyDataFolder, userName, password))
        {
        }

        /// <summary>
        /// Reads the company's masks and terms again.
        /// </summary>
        public void Refresh()
        {
            _sections = null;
            _terms = null;
        }

        /// <summary>
        /// Formats a value of a table's column with the column's mask; a column without a mask gives the value back.
        /// </summary>
        public string FormatText(string table, string column, string value)
        {
            int fieldCode;
            return _maskedColumns.TryGetValue(table + "." + column, out fieldCode) ? FormatText(fieldCode, 0, value) : value;
        }

        /// <summary>
        /// Unformats a value of a table's column with the column's mask; a column without a mask gives the value back.
        /// </summary>
        public string UnformatText(string table, string column, string value)
        {
            int fieldCode;
            return _maskedColumns.TryGetValue(table + "." + column, out fieldCode) ? UnformatText(fieldCode, 0, value) : value;
        }

        /// <summary>
        /// Formats a value (formatted or not) with a segment of a field code's mask: each section followed by its
        /// punctuation, empty trailing sections left out. Throws <see cref="DataException"/> when the value does not fit.
        /// </summary>
        public string FormatText(int fieldCode, int segment, string value)
        {
            List<DataRow> sections = GetSections(fieldCode, segment);
            if (sections.Count == 0 || value == null)
            {
                return value;
            }

            string unformatted = Unformat(sections, value, true);
            List<string> parts = Split(sections, unformatted);
            int last = parts.Count - 1;
            while (last >= 0 && parts[last].Trim().Length == 0)
            {
                last--;
            }

            StringBuilder formatted = new StringBuilder();
            for (int i = 0; i <= last; i++)
            {
                formatted.Append(Convert.ToBoolean(sections[i]["CNTRJ"]) ? parts[i] : parts[i].TrimEnd());
                if (i < last)
                {
                    formatted.Append(Convert.ToString(sections[i]["CNPUNCT"]));
                }
            }

            return formatted.ToString();
        }

        /// <summary>
        /// Unformats a value with a segment of a field code's mask: the sections without punctuation, each padded
        /// to its length (right-justified sections on the left), trailing blanks dropped. Characters past the
        /// mask stay at the end, so a value that does not fit is left to the checks that format it.
        /// </summary>
        public string UnformatText(int fieldCode, int segment, string value)
        {
            List<DataRow> sections = GetSections(fieldCode, segment);
            if (sections.Count == 0 || value == null)
            {
                return value;
            }

            return Unformat(sections, value, false);
        }

        /// <summary>
        /// The unformatted characters of sections 1 to <paramref name="section"/> of an unformatted value,
        /// laid out by a segment of a field code's mask.
        /// </summary>
        public string GetSectionByFieldCodeAndSectionNumber(int fieldCode, int segment, int section, string value)
        {
            List<DataRow> sections = GetSections(fieldCode, segment);
            List<string> parts = Split(sections, value ?? string.Empty);
            return string.Concat(parts.GetRange(0, Math.Min(section, parts.Count)).ToArray()).TrimEnd();
        }

        /// <summary>
        /// The number of sections after the first in the mask of a table's column (0 for a column without a mask).
        /// </summary>
        public int GetSectionCount(string table, string column)
        {
            int fieldCode;
            return _maskedColumns.TryGetValue(table + "." + column, out fieldCode) ? Math.Max(0, GetSections(fieldCode, 0).Count - 1) : 0;
        }

        /// <summary>
        /// Section <paramref name="section"/> (from 1) of a value of a table's column, padded to the section's
        /// length; empty past the last section or for a column without a mask.
        /// </summary>
        public string GetSection(string table, string column, int section, string value)
        {
            int fieldCode;
            if (!_maskedColumns.TryGetValue(table + "." + column, out fieldCode))
            {
                return string.Empty;
            }

            List<DataRow> sections = GetSections(fieldCode, 0);
            List<string> parts = Split(sections, Unformat(sections, value ?? string.Empty, true));
            return section >= 1 && section <= parts.Count ? parts[section - 1] : string.Empty;
        }

        /// <summary>
        /// The formatted length of a field: its sections' lengths and punctuation.
        /// </summary>
        public int GetCustomLength(FileType fileType, JobCostAttribute attribute)
        {
            int length = 0;
            foreach (DataRow section in GetSections((int)attribute, 0))
            {
                length += Convert.ToInt32(section["CSLEN"]) + Convert.ToString(section["CNPUNCT"]).Length;
            }

            return length;
        }

        /// <summary>
        /// Replaces each <c>[code]</c> token with the company's term for the field code: <c>F</c> after the code gives
        /// the term as it stands, <c>I</c> with an initial capital, <c>L</c> lower case, <c>P</c> the plural. A
        /// <c>&lt;G$NAME&gt;</c> token gives the term of the named field, <c>&lt;G$NAME ;(value)&gt;</c> the value.
        /// Tokens of unknown codes or names stay as they are.
        /// </summary>
        public string ReplaceDescriptions(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = _namedToken.Replace(text, match =>
            {
                int fieldCode;
                string term;
                if (match.Groups[2].Success)
                {
                    return match.Groups[2].Value;
                }

                return _namedFields.TryGetValue(match.Groups[1].Value, out fieldCode) && Terms.TryGetValue(fieldCode, out term) ? term : match.Value;
            });
            return _token.Replace(text, match =>
            {
                string term;
                if (!Terms.TryGetValue(int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture), out term))
                {
                    return match.Value;
                }

                string forms = match.Groups[2].Value;
                if (forms.Contains("P"))
                {
                    term = Plural(term);
                }

                if (forms.Contains("L"))
                {
                    term = term.ToLower(CultureInfo.CurrentCulture);
                }

                if (forms.Contains("I"))
                {
                    term = char.ToUpper(term[0], CultureInfo.CurrentCulture) + term.Substring(1);
                }

                return term;
            });
        }

        private Dictionary<int, string> Terms
        {
            get
            {
                if (_terms == null)
                {
                    Dictionary<int, string> terms = new Dictionary<int, string>(_defaultTerms);
                    foreach (KeyValuePair<int, List<DataRow>> code in Sections)
                    {
                        foreach (DataRow row in code.Value)
                        {
                            if (Convert.ToInt32(row["SECTION"]) == 0 && Convert.ToString(row["CNDESC"]).Trim().Length > 0)
                            {
                                terms[code.Key] = Convert.ToString(row["CNDESC"]).Trim();
                            }
                        }
                    }

                    _terms = terms;
                }

                return _terms;
            }
        }

        private Dictionary<int, List<DataRow>> Sections
        {
            get
            {
                if (_sections == null)
                {
                    Dictionary<int, List<DataRow>> sections = new Dictionary<int, List<DataRow>>();
                    DataTable table = CompanyStore.Open(_folder).GetTable("CTL_TS_SECTIONS", false);
                    if (table != null)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            int fieldCode = Convert.ToInt32(row["FLDCODE"]);
                            if (!sections.ContainsKey(fieldCode))
                            {
                                sections.Add(fieldCode, new List<DataRow>());
                            }

                            sections[fieldCode].Add(row);
                        }
                    }

                    foreach (List<DataRow> rows in sections.Values)
                    {
                        rows.Sort((a, b) => Convert.ToInt32(a["SECTION"]).CompareTo(Convert.ToInt32(b["SECTION"])));
                    }

                    _sections = sections;
                }

                return _sections;
            }
        }

        private List<DataRow> GetSections(int fieldCode, int segment)
        {
            List<DataRow> sections = new List<DataRow>();
            List<DataRow> all;
            if (Sections.TryGetValue(fieldCode, out all))
            {
                foreach (DataRow row in all)
                {
                    int number = Convert.ToInt32(row["SECTION"]);
                    if (number > 0 && (segment == 0 || number <= segment))
                    {
                        sections.Add(row);
                    }
                }
            }

            return sections;
        }

        private static string Unformat(List<DataRow> sections, string value, bool mustFit)
        {
            StringBuilder unformatted = new StringBuilder();
            string rest = value;
            for (int i = 0; i < sections.Count; i++)
            {
                int length = Convert.ToInt32(sections[i]["CSLEN"]);
                string punctuation = i < sections.Count - 1 ? Convert.ToString(sections[i]["CNPUNCT"]) : string.Empty;
                int end = punctuation.Length > 0 ? rest.IndexOf(punctuation, StringComparison.Ordinal) : -1;
                string part;
                if (end >= 0 && end <= length)
                {
                    part = rest.Substring(0, end);
                    rest = rest.Substring(end + punctuation.Length);
                }
                else
                {
                    part = rest.Length > length ? rest.Substring(0, length) : rest;
                    rest = rest.Substring(part.Length);
                }

                if (Convert.ToBoolean(sections[i]["CNTCAP"]))
                {
                    part = part.ToUpper(CultureInfo.CurrentCulture);
                }

                bool right = Convert.ToBoolean(sections[i]["CNTRJ"]);
                part = part.Trim();
                unformatted.Append(right ? part.PadLeft(length) : part.PadRight(length));
            }

            if (rest.Trim().Length > 0 && mustFit)
            {
                throw new DataException("The value '" + value + "' does not fit its mask.");
            }

            return (unformatted.ToString() + rest).TrimEnd();
        }

        private static List<string> Split(List<DataRow> sections, string unformatted)
        {
            List<string> parts = new List<string>();
            int position = 0;
            foreach (DataRow section in sections)
            {
                int length = Convert.ToInt32(section["CSLEN"]);
                int take = Math.Max(0, Math.Min(length, unformatted.Length - position));
                parts.Add(unformatted.Substring(position, take).PadRight(length));
                position += take;
            }

            return parts;
        }

        private static string Plural(string term)
        {
            if (term.EndsWith("y", StringComparison.OrdinalIgnoreCase) && term.Length > 1 && "aeiou".IndexOf(char.ToLowerInvariant(term[term.Length - 2])) < 0)
            {
                return term.Substring(0, term.Length - 1) + "ies";
            }

            if (term.EndsWith("s", StringComparison.OrdinalIgnoreCase) || term.EndsWith("x", StringComparison.OrdinalIgnoreCase) || term.EndsWith("ch", StringComparison.OrdinalIgnoreCase) || term.EndsWith("sh", StringComparison.OrdinalIgnoreCase))
            {
                return term + "es";
            }

            return term + "s";
        }
    }
}
