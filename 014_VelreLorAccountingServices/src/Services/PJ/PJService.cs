/*
 * Asynchronous job service that wraps synchronous repository calls in Task.Run. Adding a job draws
 * indexes from the "PJ Job" counter until an insert succeeds without a duplicate-key error. Reads
 * and existence checks pass straight through. Updates require an index that is already positive.
 */
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingCore.Entities;
using System;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJService : IPJService, Interfaces.IService
    {
        /// <summary>
        /// Used for inserts, reads, updates and the access check.
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;
        /// <summary>
        /// Used only by PJJobExistsAsync.
        /// </summary>
        private readonly IPJJobListRepository _pjJobListRepository;
        /// <summary>
        /// Supplies fresh indexes for AddPJJobAsync.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Any null dependency throws ArgumentNullException.
        /// </summary>
        public PJService(IPJJobRepository pjJobRepository, IPJJobListRepository pjJobListRepository, IPJKeyFactoryRepository pjKeyFactoryRepository)
        {
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _pjJobListRepository = pjJobListRepository ?? throw new ArgumentNullException(nameof(pjJobListRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
        }

        public async Task AddPJJobAsync(PJJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // A positive index is refused with DataException, so a new job's index always comes
            // from the counter; for example, 5 is rejected while 0 is accepted.
            if (job.JobIndex > 0)
            {
                throw new DataException("Invalid job index");
            }

            // All attempts draw from the same named counter, so each retry gets the next value.
            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };
            // Drives the loop; it is set only by the duplicate branch below.
            bool dupeKeyError = false;
            // Takes a fresh index for each attempt. If the insert throws a ConstraintException
            // whose message contains "Duplicate", the loop retries with the next counter value.
            // Any other ConstraintException propagates to the caller, as do
            // other exception types.
            do
            {
                // Incremented again on each pass; after two duplicate failures the third attempt
                // uses the counter's third new value.
                var pjKey2 = _pjKeyFactoryRepository.IncrementIndex(pjKey);
                job.JobIndex = pjKey2.LastIndex;
                // Cleared before each insert, so a successful insert ends the loop even after
                // earlier duplicates.
                dupeKeyError = false;
                try
                {
                    // Awaiting the task rethrows the repository's exception here, where the catch
                    // below can inspect it.
                    await Task.Run(() => _pjJobRepository.AddAndIgnoreAuthFailure(job));
                }
                catch (ConstraintException dke)
                {
                    // An ordinal substring test on the message, so the casing of "Duplicate" must
                    // match exactly.
                    if (dke.Message.Contains("Duplicate"))
                    {
                        dupeKeyError = true;
                    }
                    else
                    {
                        throw;
                    }
                }
            } while (dupeKeyError);
        }
        public async Task<PJJob> GetPJJobAsync(string key)
        {
            // The key is passed on without a null or empty check.
            return await Task.Run(() => _pjJobRepository.GetPJJob(key));
        }
        public async Task<bool> PJJobExistsAsync(string jobId)
        {
            // Goes to the job list repository rather than the job repository.
            return await Task.Run(() => _pjJobListRepository.PJJobExists(jobId));
        }
        public async Task<bool> PJJobRLSAccessDeniedAsync(string job)
        {
            return await Task.Run(() => _pjJobRepository.JobRLSAccessDenied(job));
        }
        public async Task UpdatePJJobAsync(PJJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // The opposite rule from adding: an index of 0 or below throws DataException, so only
            // jobs that already have a counter index can be updated.
            if (job.JobIndex <= 0)
            {
                throw new DataException("Invalid job index");
            }

            // Runs the synchronous update on the thread pool; its exceptions surface to the caller
            // through the await.
            await Task.Run(() => _pjJobRepository.Update(job));            
        }
    }
}
