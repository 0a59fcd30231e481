/*
 * Runs report work in three ways. GenerateReport, GetParameterList and ValidateReport hand the
 * report design to a remote print service at a given endpoint, with a new client created and
 * pointed at that URI on every call. GenerateSQLReportDirect loads the design in-process, applies
 * the caller's parameters, and exports to a file in the requested format. GetParameterList also
 * fills in "AskName" parameters from the server's list of named files for the current database, so
 * the caller gets a ready list of choices and a default value.
 */
using Unity;
using Sage.BISQL;
using Sage.Business.Reporting;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Properties;
using Sage.PersistentStorage.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RemotePrintCommonInterface;

namespace VelreLor.AccountingServices.Services.Common
{
    public class ReportService : IReportService
    {
        private readonly ISQLConnection _sqlConnection;
        private readonly IServer server;

        public ReportService(IUnityContainer container)
        {
            _sqlConnection = container.Resolve<ISQLConnection>();
            server = container.Resolve<IServer>();
        }

        /// <summary>
        /// Every string argument must be non-empty and the design file must exist on this machine
        /// before anything is sent to the remote service. The PDF itself is produced remotely for
        /// the given entity id.
        /// </summary>
        public void GenerateReport(EntityReferenceDTO dto, string reportDesignPath, string reportFileName,
            string remotePrintEndpoint, string folder,
            string user, string token)
        {
            if (dto == null || String.IsNullOrEmpty(dto.EntityId))
            {
                throw new ArgumentNullException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalidPleaseInput, nameof(dto)));
            }
            if (String.IsNullOrEmpty(reportDesignPath))
            {
                throw new ArgumentNullException(nameof(reportDesignPath));
            }
            if (String.IsNullOrEmpty(reportFileName))
            {
                throw new ArgumentNullException(nameof(reportFileName));
            }
            if (String.IsNullOrEmpty(remotePrintEndpoint))
            {
                throw new ArgumentNullException(nameof(remotePrintEndpoint));
            }
            if (String.IsNullOrEmpty(folder))
            {
                throw new ArgumentNullException(nameof(folder));
            }
            if (String.IsNullOrEmpty(user))
            {
                throw new ArgumentNullException(nameof(user));
            }
            if (String.IsNullOrEmpty(token))
            {
                throw new ArgumentNullException(nameof(token));
            }
            if (!File.Exists(reportDesignPath))
            {
                throw new SageReportException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.ReportDesignNotExists, reportDesignPath));
            }

            IRemotePrintClient client = new RemotePrintCommon.RemotePrintClient();
            client.SetURI(remotePrintEndpoint);
            client.GeneratePdf(folder, user, token, dto.EntityId, reportDesignPath, reportFileName);
        }

        /// <summary>
        /// Only null is rejected here; empty strings pass through to the report engine. Any failure
        /// while applying a single parameter is rewrapped as a ValidationException that names the
        /// parameter and its value.
        /// </summary>
        public void GenerateSQLReportDirect(string dataFolder, string reportDesignPath, string outputFile, IList<ReportParameterDTO> parameters, string uid, string pwd, ReportGenerationType reportGenerationType)
        {
            if (dataFolder == null)
            {
                throw new ArgumentNullException(nameof(dataFolder));
            }
            if (reportDesignPath == null)
            {
                throw new ArgumentNullException(nameof(reportDesignPath));
            }
            if (outputFile == null)
            {
                throw new ArgumentNullException(nameof(outputFile));
            }
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            using (var report = new Report())
            {
                if (!report.Load(reportDesignPath))
                {
                    throw new SageReportException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.CantLoadCrystalDesign, reportDesignPath));
                }
                // If either uid or pwd is missing, both are replaced with empty strings and the
                // shorter Configure overload is used.
                if (string.IsNullOrEmpty(uid) || string.IsNullOrEmpty(pwd))
                {
                    report.Configure(dataFolder, String.Empty, String.Empty, true, true);
                }
                else
                {
                    report.Configure(dataFolder, uid, pwd, true, true, true, true);
                }
                foreach (var param in parameters) {
                    try
                    {
                        // For "AskName", Value and Name are joined as "Value.Name", so Value
                        // "Server1" with Name "Customers" sets table location "Server1.Customers"
                        // for table "Customers".
                        if (param.ParameterType == "AskName")
                        {
                            var wholeName = FormattableString.Invariant($"{param.Value}.{param.Name}");
                            report.SetTableLocation(param.Name, wholeName);
                        }
                        else if (param.ParameterType == "range")
                        {
                            report.Parameters.SetParameterRange(param.Name, param.RangeStartValue, param.RangeEndValue);
                        }
                        else
                        {
                            // A null string value is replaced with an empty string before being
                            // set as the parameter's current value; the DTO itself is changed as
                            // well.
                            if (param.ValueType == "string" && param.Value == null)
                            {
                                param.Value = string.Empty;
                            }
                            report.Document.ReportClientDocument.DataDefController.ParameterFieldController.SetCurrentValue(string.Empty, param.Name, param.Value);
                        }
                    }
                    catch (Exception e)
                    {
                        throw new ValidationException(String.Format(CultureInfo.CurrentCulture, ValidationMessages.ParseParameterFailed, param.Name, param.Value), e);
                    }
                }

                // The enum member's name picks the export format, so a member named "Pdf"
                // lowercases to "pdf" and exports as PDFDirect.
                report.Export(
                    ConvertExportFormat(reportGenerationType.ToString()),
                    outputFile);
            }
        }

        /// <summary>
        /// Parameters come from the remote service and are then changed in place. For each
        /// "AskName" entry, the incoming Value is taken as a server name and Name as a file type,
        /// and the server is asked which named files of that type exist in the current database.
        /// </summary>
        public IList<ReportParameterDTO> GetParameterList(string dataFolder, string reportDesignPath, string remotePrintEndpoint)
        {
            if (String.IsNullOrEmpty(reportDesignPath))
            {
                throw new ArgumentNullException(nameof(reportDesignPath));
            }
            if (String.IsNullOrEmpty(remotePrintEndpoint))
            {
                throw new ArgumentNullException(nameof(remotePrintEndpoint));
            }

            IRemotePrintClient client = new RemotePrintCommon.RemotePrintClient();
            client.SetURI(remotePrintEndpoint);
            IList<ReportParameterDTO> parameters = client.RetrieveReportParamters(dataFolder, reportDesignPath);
            foreach (var askNameParam in parameters.Where(r => r.ParameterType == "AskName"))
            {
                var servername = askNameParam.Value;
                var useSpecificTable = server.AskNameCheckedForTableName(_sqlConnection.Database, servername);
                var filetype = askNameParam.Name;
                var fullList = server.GetNamedFilesByExtension(_sqlConnection.Database, filetype, useSpecificTable).ToList();
                //Check names against those already populated
                if (askNameParam.List.Count > 0)
                    askNameParam.List = askNameParam.List.Where(p => fullList.Contains(p)).ToList();
                else
                    askNameParam.List = fullList;
                // A list with one entry or none leaves nothing to choose, so the parameter is
                // hidden. Value then becomes the first entry, or null when the list is empty.
                if (askNameParam.List.Count <= 1)
                    askNameParam.Hidden = true;
                askNameParam.Prompt = this.GetParameterPrompt(filetype);
                askNameParam.Value = askNameParam.List.FirstOrDefault();
            }
            return parameters;
        }

        public bool ValidateReport(string reportDesignPath, string remotePrintEndpoint)
        {
            if (String.IsNullOrEmpty(reportDesignPath))
            {
                throw new ArgumentNullException(nameof(reportDesignPath));
            }
            if (String.IsNullOrEmpty(remotePrintEndpoint))
            {
                throw new ArgumentNullException(nameof(remotePrintEndpoint));
            }

            IRemotePrintClient client = new RemotePrintCommon.RemotePrintClient();
            client.SetURI(remotePrintEndpoint);
            // The result is whatever the remote service reports for the design path; nothing is
            // checked locally.
            return client.ValidateReport(reportDesignPath);
        }

        /// <summary>
        /// Matching lowercases the name first, so "PDF", "Pdf" and "pdf" all map to PDFDirect. Any
        /// unmatched name falls back to plain text rather than throwing.
        /// </summary>
        private ReportPrintOptions.ExportFormat ConvertExportFormat(string formatString)
        {
            switch (formatString.ToLower(CultureInfo.CurrentCulture))
            {
                case "excel":
                    return ReportPrintOptions.ExportFormat.Excel;
                case "text":
                    return ReportPrintOptions.ExportFormat.Text;
                case "rtf":
                    return ReportPrintOptions.ExportFormat.RTF;
                case "word":
                    return ReportPrintOptions.ExportFormat.WordForWindows;
                case "html":
                    return ReportPrintOptions.ExportFormat.HTML32;
                case "pdf":
                    return ReportPrintOptions.ExportFormat.PDFDirect;
                case "xlsx":
                    return ReportPrintOptions.ExportFormat.XLSX;
                default:
                    return ReportPrintOptions.ExportFormat.Text;
            }
        }

        /// <summary>
        /// For example, file type "Customer" gives "Select a Cus data source", and "GL" gives
        /// "Select a GL data source".
        /// </summary>
        private string GetParameterPrompt(string fileType)
        {
            // Uses the first three characters of the file type. A file type shorter than three
            // characters is used whole.
            return String.Format(CultureInfo.CurrentCulture, "Select a {0} data source", fileType.Substring(0, Math.Min(3, fileType.Length)));
        }
    }
}
