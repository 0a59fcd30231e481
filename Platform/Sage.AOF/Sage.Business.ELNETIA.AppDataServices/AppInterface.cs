namespace Sage.Business.ELNETIA.AppDataServices
{
    /// <summary>
    /// The interface of one application to another (e.g. PR to GL), as the application data services give it.
    /// </summary>
    public class AppInterface : IAppInterface
    {
        /// <summary>Creates the interface of an application to another.</summary>
        public AppInterface(string sourceApplication, string targetApplication)
        {
            SourceApplication = sourceApplication;
            TargetApplication = targetApplication;
        }

        /// <inheritdoc/>
        public string SourceApplication { get; private set; }

        /// <inheritdoc/>
        public string TargetApplication { get; private set; }
    }
}
