using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace Sage.Business.ELNETIA.JobCost
{
    /// <summary>
    /// Gives the JC posting service of the host's company folder: entered batches in the new JCT file
    /// ("new.jct" unless set), posted into the current JCT file ("current.jct" unless set).
    /// </summary>
    public class JCPostingServiceFactory : IJCPostingServiceFactory
    {
        private readonly string _folder;
        private string _newFileName = "new";
        private string _currentFileName = "current";

        /// <summary>Posts in the host's data folder.</summary>
        public JCPostingServiceFactory(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
        }

        /// <inheritdoc/>
        public IJCPostingService GetService()
        {
            return new JCPostingService(_folder, _newFileName, _currentFileName);
        }

        /// <summary>Names the new and the current JCT files.</summary>
        public void SetFileNames(string newFileName, string currentFileName)
        {
            _newFileName = newFileName;
            _currentFileName = currentFileName;
        }
    }
}
