namespace VelreLor.Mobile.RolesProviderService
{
    /// <summary>
    /// Tells whether the user of the current request may perform a security task.
    /// </summary>
    public interface IRolesProviderService
    {
        /// <summary>
        /// True when the current user is allowed the task (e.g. "MP > Finalize Field Reports").
        /// </summary>
        bool AuthorizeForCurrentUser(string task);
    }
}
