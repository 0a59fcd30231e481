// Stand-in for the Pervasive engine's transactions on a company folder.
using Sage.Data.ELNETIA.Provider;

namespace Sage.Data.ELNETIA
{
    /// <summary>A transaction on a company folder: its writes reach the data files only on Commit; disposing
    /// without Commit drops them.</summary>
    public class PervasiveTransaction : IPervasiveTransaction
    {
        private readonly CompanyStore _store;
        private bool _ended;

        /// <summary>Starts a transaction on a company folder.</summary>
        public PervasiveTransaction(string companyFolder)
        {
            _store = CompanyStore.Open(companyFolder);
            _store.BeginTransaction();
        }

        /// <inheritdoc/>
        public void Commit()
        {
            End(true);
        }

        /// <summary>Ends the transaction; without Commit its writes are dropped.</summary>
        public void Dispose()
        {
            End(false);
        }

        private void End(bool commit)
        {
            if (!_ended)
            {
                _ended = true;
                _store.EndTransaction(commit);
            }
        }
    }
}
