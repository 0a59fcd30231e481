using Sage.Data.ELNETIA;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Starts transactions on the host's company data folder: the repositories' writes inside one reach the
    /// data files only when it commits.
    /// </summary>
    public class PervasiveTransactionFactory : IPervasiveTransactionFactory
    {
        private readonly IVirtualDataFolder _dataFolder;

        /// <summary>Starts transactions on a data folder.</summary>
        public PervasiveTransactionFactory(IVirtualDataFolder dataFolder)
        {
            _dataFolder = dataFolder;
        }

        /// <inheritdoc/>
        public IPervasiveTransaction CreateTransaction()
        {
            return new PervasiveTransaction(_dataFolder.Folder);
        }
    }
}
