/*
 * Declares a report contract with two methods: one produces a report from an attachment ID,
 * parameters, folder paths and a generation type and returns a string; the other uploads a
 * generated report file as an attachment.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.DTO.Enum;
using System;
using RemotePrintCommonInterface;

namespace VelreLor.AccountingServices.Interfaces.Common
{
    public interface IReportFullService
    {
        string GenerateSQLReportDirect(Guid reportAttachmentId, ReportParameterDTO[] parms, string appDataTempPath, string appDataPath, string pervasiveDataFolderPath, ReportGenerationType generationType);
        AttachmentDTO UploadGeneratedReportAttachment(string generatedReportFileName, string reportName, string reportFileType);
    }
}
