// Stand-in for the remote print web service client (RemotePrintCommon.RemotePrintClient). No
// remote print service runs with this build: a request to an address of this machine (localhost,
// 127.0.0.1, ::1 or the machine's name) is served in-process, any other fails as it would against
// an address where no service answers. A report design here is a text file whose lines
// "parameter <Name> <Type> [<Value>]" declare its parameters (Type AskName, range or a value type);
// a generated report is the plain-text run of the report engine stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sage.Business.Reporting;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using RemotePrintCommonInterface;

namespace RemotePrintCommon
{
    /// <summary>
    /// Client of the remote print service.
    /// </summary>
    public class RemotePrintClient : IRemotePrintClient
    {
        private string _uri;

        /// <inheritdoc />
        public void SetURI(string uri)
        {
            _uri = uri;
        }

        /// <inheritdoc />
        public void GeneratePdf(string folder, string user, string token, object entityId, string reportDesignPath, string reportFileName)
        {
            Serve();
            using (var report = new Report())
            {
                if (!report.Load(reportDesignPath))
                {
                    throw new FileNotFoundException("The report design does not exist.", reportDesignPath);
                }

                report.Configure(folder, user, token, true, true);
                report.Document.ReportClientDocument.DataDefController.ParameterFieldController.SetCurrentValue(string.Empty, "EntityId", entityId);
                report.Export(ReportPrintOptions.ExportFormat.Text, Path.Combine(folder, reportFileName));
            }
        }

        /// <inheritdoc />
        public IList<ReportParameterDTO> RetrieveReportParamters(string dataFolder, string reportDesignPath)
        {
            Serve();
            return File.ReadAllLines(reportDesignPath)
                .Select(l => l.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries))
                .Where(w => w.Length >= 3 && string.Equals(w[0], "parameter", StringComparison.OrdinalIgnoreCase))
                .Select(w => new ReportParameterDTO { Name = w[1], ParameterType = w[2], ValueType = w[2], Value = w.Length > 3 ? w[3] : null, List = new List<string>() })
                .ToList();
        }

        /// <inheritdoc />
        public bool ValidateReport(string reportDesignPath)
        {
            Serve();
            return File.Exists(reportDesignPath);
        }

        // Refuses a request to an address that is not this machine's.
        private void Serve()
        {
            Uri uri;
            string[] local = { "localhost", "127.0.0.1", "[::1]", Environment.MachineName };
            if (!Uri.TryCreate(_uri, UriKind.Absolute, out uri) || !local.Contains(uri.Host, StringComparer.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("No remote print service answers at '" + _uri + "'.");
            }
        }
    }
}
