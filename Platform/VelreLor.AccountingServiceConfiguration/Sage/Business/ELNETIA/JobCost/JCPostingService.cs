using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace Sage.Business.ELNETIA.JobCost
{
    /// <summary>
    /// Posts entered JC batches through the JC posting engine (stubs/JCPostingEngine) of one company folder.
    /// </summary>
    public class JCPostingService : IJCPostingService
    {
        private readonly global::JCPostingEngine.JCPostingEngine _engine;

        /// <summary>Posts from the new JCT file into the current JCT file of a company folder.</summary>
        public JCPostingService(string companyFolder, string newFileName, string currentFileName)
        {
            _engine = new global::JCPostingEngine.JCPostingEngine(companyFolder, newFileName, currentFileName);
        }

        /// <summary>Posts one batch and writes its journal; the reason it was not posted goes to <paramref name="error"/>.</summary>
        public void PostOneJCBatchWithJournal(string applicationOfOrigin, string batch, string source, out string error, out string journalPath)
        {
            _engine.PostBatch(applicationOfOrigin, batch, source, out journalPath, out error);
        }

        /// <summary>Nothing to release.</summary>
        public void Dispose()
        {
        }
    }
}
