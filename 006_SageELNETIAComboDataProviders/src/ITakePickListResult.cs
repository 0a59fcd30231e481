using System.Windows.Forms;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Puts the entry picked in a pick list on a control.
    /// </summary>
    public interface ITakePickListResult
    {
        /// <summary>
        /// Sets the picked id on the control.
        /// </summary>
        void SetResultFromPickList(string selection, Control c);
    }
}
