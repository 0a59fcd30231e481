/*
 * Exposes estimating operations to COM clients through a dispatch interface, so clients bind to
 * members by name at run time. The class keeps no state. Each member passes its arguments
 * unchanged to the matching static member of EstimatingWrapper and returns that member's result.
 * Version selection, prompting and failure values are therefore decided in the wrapper, and every
 * instance shares the wrapper's single proxy.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Sage.ELNETIA.EstimatingInterface
{
    #region IEstimatingInterface
    /// <summary>
    /// Description of IEstimatingInterface.
    /// </summary>
    [ComVisible(true)]
    [Guid("ECEA9356-3C2C-41dc-83C7-A096F17B87DC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEstimatingInterface
    {
        /// <summary>
        /// Gives false and an empty path when no estimating version can be selected, or when the
        /// user selects nothing.
        /// </summary>
        bool SelectEstimate(out string ostrFileName);
        /// <summary>
        /// Returns the proxy's result, or an empty string when no version can be selected.
        /// </summary>
        string CreateEstimate(string strInitialName, string strJobId, string strProjectName);
        bool EstimateExists(string fullEstimateName);
        void OpenEstimatingWindow(string fullEstimateName);
        /// <summary>
        /// On success, ostrXML holds the change-request data for the estimate. On any failure it
        /// stays an empty string and the result is false.
        /// </summary>
        bool ImportEstimate(string strEstimateName, string strJobID, out string ostrXML);
        /// <summary>
        /// True when at least one estimating version is reported. Reading it never prompts the user
        /// or selects a version.
        /// </summary>
        bool IsEstimatingInstalled { get; }
    }
    #endregion IEstimatingInterface

    /// <summary>
    /// Implementation of IEstimatingInterface.
    /// </summary>
    [Guid("F679369C-C1C5-4AB1-BFC4-377C85B0D1B7")]
    [ComVisible(true)]
    [ProgId("EstimatingInterface")]
    public class EstimatingInterface : IEstimatingInterface
    {
        #region Public Methods
        public bool SelectEstimate(out string ostrFileName) {
            return EstimatingWrapper.SelectEstimate(out ostrFileName);
        }

        public string CreateEstimate(string strInitialName, string strJobID, string strProjectName) {
            return EstimatingWrapper.CreateEstimate(strInitialName, strJobID, strProjectName);
        }

        public bool EstimateExists(string fullEstimateName) {
            return EstimatingWrapper.EstimateExists(fullEstimateName);
        }

        /// <summary>
        /// Any failure text that comes back from opening the estimate reaches the COM caller as an
        /// exception.
        /// </summary>
        public void OpenEstimatingWindow(string fullEstimateName) {
            EstimatingWrapper.OpenEstimatingWindow(fullEstimateName);
        }

        public bool ImportEstimate(string strEstimateName, string strJobID, out string ostrXML) {
            return EstimatingWrapper.ImportEstimate(strEstimateName, strJobID, out ostrXML);
        }

        public bool IsEstimatingInstalled => EstimatingWrapper.IsEstimatingInstalled;
        #endregion
    }
}
