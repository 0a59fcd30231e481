/*
 * Sets the wait cursor when created and restores the default cursor when Dispose is called.
 */
namespace Sage.ELNETIA.EstimatingInterface
{
    using System.Windows.Forms;

    internal class WaitCursor
    {
        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
