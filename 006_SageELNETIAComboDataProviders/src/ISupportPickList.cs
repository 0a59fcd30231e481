using System.Windows.Forms;

namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// A pick list a <see cref="PickListButton"/> opens.
    /// </summary>
    public interface ISupportPickList
    {
        /// <summary>
        /// Lets the user pick an entry for a control; gives the picked id, empty when nothing was picked.
        /// </summary>
        string PickListPressed(Control sender);
    }
}
