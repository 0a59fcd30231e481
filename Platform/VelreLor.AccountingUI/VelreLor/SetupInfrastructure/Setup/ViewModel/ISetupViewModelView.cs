namespace VelreLor.SetupInfrastructure.Setup.ViewModel
{
    /// <summary>
    /// The window that shows a setup view model.
    /// </summary>
    public interface ISetupViewModelView
    {
        /// <summary>
        /// Asks the user to confirm; true when the user does.
        /// </summary>
        bool ShowConfirmationDialog(string title, string message);

        /// <summary>
        /// Closes the window; the flag is the dialog's result.
        /// </summary>
        void CloseWindow(bool result);
    }
}
