using System;
using System.Runtime.InteropServices;
using Sage.Business.ELNETIA.AppDataServices;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// The GUID identifies the interface to COM clients, so changing it or the member signatures
    /// breaks existing callers.
    /// </summary>
    [Guid("15DA75F8-8B94-42d9-AF9C-62263F6D343D")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [AutomationProxy(true)]
    public interface IFieldReportsServices
    {
        /// <summary>
        ///     If the job number is used on a field report, this returns true,
        ///     otherwise false (in COM-compatible fashion).
        /// </summary>
        bool IsJobUsedOnFieldReport(string JobNumber);
    }
}
