namespace Sage.Windows.Forms.Controls
{
    /// <summary>
    /// Options of a task message box. The callers use the default options.
    /// </summary>
    public class TaskMessageBoxOptions
    {
    }
}
