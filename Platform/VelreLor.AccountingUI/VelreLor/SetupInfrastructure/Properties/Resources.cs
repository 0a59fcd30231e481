namespace VelreLor.SetupInfrastructure.Properties
{
    /// <summary>
    /// The texts of the setup windows.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The message shown when a setup window's data cannot be loaded.
        /// </summary>
        public static string IDS_LOAD_DATA_FAILED
        {
            get { return "The data could not be loaded."; }
        }
    }
}
