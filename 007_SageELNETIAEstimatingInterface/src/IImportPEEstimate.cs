using System.Runtime.InteropServices;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// COM interface of <see cref="ImportPEEstimate"/>: imports an estimate into a change request.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImportPEEstimate
    {
        /// <summary>Runs the import of an estimate for a job; true with the posting XML when it is valid.</summary>
        bool StartImportProcess(string estimateToImport, string jcJobId, string estXml, ref string pjXml);
    }
}
