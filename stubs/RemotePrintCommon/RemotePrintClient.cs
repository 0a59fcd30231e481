// Stand-in for the remote print web service client (RemotePrintCommon.RemotePrintClient). No
// remote print service runs with this build, so every request fails as it would against an
// address where no service answers.
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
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
            throw NoService();
        }

        /// <inheritdoc />
        public IList<ReportParameterDTO> RetrieveReportParamters(string dataFolder, string reportDesignPath)
        {
            throw NoService();
        }

        /// <inheritdoc />
        public bool ValidateReport(string reportDesignPath)
        {
            throw NoService();
        }

        private Exception NoService()
        {
            return new InvalidOperationException("No remote print service answers at '" + _uri + "'.");
        }
    }
}
