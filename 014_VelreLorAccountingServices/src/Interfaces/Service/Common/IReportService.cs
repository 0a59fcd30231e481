/*
 * Declares report operations: generating a report for an entity reference through a remote print
 * endpoint, generating a SQL report directly to an output file with credentials and a generation
 * type, listing a report design's parameters, and validating a design against an endpoint.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using RemotePrintCommonInterface;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IReportService
    {
        void GenerateReport(EntityReferenceDTO dto, string reportDesignPath, string reportFileName, string remotePrintEndpoint, string folder, string user, string token);

        void GenerateSQLReportDirect(string dataFolder, string reportDesignPath, string outputFile, IList<ReportParameterDTO> parameters, string uid, string pwd, ReportGenerationType reportGenerationType);

        IList<ReportParameterDTO> GetParameterList(string dataFolder, string reportDesignPath, string remotePrintEndpoint);

        bool ValidateReport(string reportDesignPath, string remotePrintEndpoint);
    }
}
