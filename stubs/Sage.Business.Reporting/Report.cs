// Stand-in for the report engine (Crystal Reports): a report design with its data location,
// table locations and parameter values. No engine that renders report designs runs with this
// build: a text export writes the run as plain text (design, data folder, table locations,
// parameter values); any other format is refused.
using System;
using System.Collections.Generic;
using System.IO;
using VelreLor.AccountingCore.DTO.Enum;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// A report design loaded for one run.
    /// </summary>
    public class Report : IDisposable
    {
        private readonly Dictionary<string, string> _tableLocations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private string _designPath;
        private string _dataFolder;

        /// <summary>The parameter ranges of the run.</summary>
        public ReportParameters Parameters { get; } = new ReportParameters();

        /// <summary>The design's document, through which parameter values are set.</summary>
        public ReportDocument Document { get; } = new ReportDocument();

        /// <summary>
        /// Loads the report design; false when the file does not exist.
        /// </summary>
        public bool Load(string designPath)
        {
            if (!File.Exists(designPath))
            {
                return false;
            }
            _designPath = designPath;
            return true;
        }

        /// <summary>
        /// Points the report at the company data folder with the given logon.
        /// </summary>
        public void Configure(string dataFolder, string user, string password, bool useDataFolder, bool useLogon)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// Points the report at the company data folder with the given logon and SQL options.
        /// </summary>
        public void Configure(string dataFolder, string user, string password, bool useDataFolder, bool useLogon, bool useSql, bool integrated)
        {
            _dataFolder = dataFolder;
        }

        /// <summary>
        /// Sets where the design's table is read from.
        /// </summary>
        public void SetTableLocation(string table, string location)
        {
            _tableLocations[table] = location;
        }

        /// <summary>
        /// Writes the run to the file as plain text; other formats are refused, as no report engine runs here.
        /// </summary>
        public void Export(ReportPrintOptions.ExportFormat format, string outputFile)
        {
            if (format != ReportPrintOptions.ExportFormat.Text)
            {
                throw new NotSupportedException("No report engine is available to export '" + _designPath + "' for '" + _dataFolder + "' as " + format + ".");
            }

            var lines = new List<string> { "Report: " + _designPath, "Data folder: " + _dataFolder };
            foreach (KeyValuePair<string, string> location in _tableLocations)
            {
                lines.Add("Table " + location.Key + ": " + location.Value);
            }

            foreach (KeyValuePair<string, Tuple<string, string>> range in Parameters.Ranges)
            {
                lines.Add(range.Key + ": " + range.Value.Item1 + " to " + range.Value.Item2);
            }

            foreach (KeyValuePair<string, object> value in Document.ReportClientDocument.DataDefController.ParameterFieldController.Values)
            {
                lines.Add(value.Key.TrimStart('|') + ": " + value.Value);
            }

            File.WriteAllLines(outputFile, lines);
        }

        /// <summary>
        /// Releases the design.
        /// </summary>
        public void Dispose()
        {
            _tableLocations.Clear();
        }
    }

    /// <summary>
    /// The range parameters of a report run.
    /// </summary>
    public class ReportParameters
    {
        private readonly Dictionary<string, Tuple<string, string>> _ranges = new Dictionary<string, Tuple<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The ranges set, by parameter.</summary>
        internal IDictionary<string, Tuple<string, string>> Ranges => _ranges;

        /// <summary>Sets the start and end of a range parameter.</summary>
        public void SetParameterRange(string name, string start, string end)
        {
            _ranges[name] = Tuple.Create(start, end);
        }
    }

    /// <summary>
    /// The document of a report design.
    /// </summary>
    public class ReportDocument
    {
        /// <summary>The client document of the design.</summary>
        public ReportClientDocument ReportClientDocument { get; } = new ReportClientDocument();
    }

    /// <summary>
    /// The client document of a report design.
    /// </summary>
    public class ReportClientDocument
    {
        /// <summary>The controller of the design's data definitions.</summary>
        public DataDefController DataDefController { get; } = new DataDefController();
    }

    /// <summary>
    /// The controller of a design's data definitions.
    /// </summary>
    public class DataDefController
    {
        /// <summary>The controller of the design's parameter fields.</summary>
        public ParameterFieldController ParameterFieldController { get; } = new ParameterFieldController();
    }

    /// <summary>
    /// Sets the current values of a design's parameter fields.
    /// </summary>
    public class ParameterFieldController
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The values set, by subreport and parameter.</summary>
        internal IDictionary<string, object> Values => _values;

        /// <summary>Sets the current value of a parameter field of the report or of a subreport.</summary>
        public void SetCurrentValue(string subreport, string name, object value)
        {
            _values[subreport + "|" + name] = value;
        }
    }
}
