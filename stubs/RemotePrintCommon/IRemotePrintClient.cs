// Stand-in for the remote print web service client (RemotePrintCommonInterface): its interface.
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;

namespace RemotePrintCommonInterface
{
    /// <summary>
    /// Client of the remote print service that renders report designs to PDF.
    /// </summary>
    public interface IRemotePrintClient
    {
        /// <summary>Sets the address of the remote print service.</summary>
        void SetURI(string uri);

        /// <summary>Renders the report design for the entity to a PDF file.</summary>
        void GeneratePdf(string folder, string user, string token, object entityId, string reportDesignPath, string reportFileName);

        /// <summary>Returns the parameters the report design asks for.</summary>
        IList<ReportParameterDTO> RetrieveReportParamters(string dataFolder, string reportDesignPath);

        /// <summary>True when the report design can be loaded.</summary>
        bool ValidateReport(string reportDesignPath);
    }
}
