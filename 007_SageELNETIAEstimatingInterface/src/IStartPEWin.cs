using System;
using System.Runtime.InteropServices;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// COM interface of <see cref="StartPEWin"/>: starts or activates the estimating window.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IStartPEWin
    {
        /// <summary>Starts the estimating window with an estimate and tells it which window to call back.</summary>
        void Start(string estimateToLoad, bool newEstimate, IntPtr owner, IntPtr frame, string userId, string password);
    }
}
