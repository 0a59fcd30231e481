using System.Runtime.InteropServices;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// COM interface of <see cref="EstimateBrowser"/>: lets the user pick an estimate file.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEstimateBrowser
    {
        /// <summary>Shows the file dialog; true with the chosen path, false with an empty one.</summary>
        bool SelectEstimate(ref string fileName);
    }
}
