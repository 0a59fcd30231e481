/*
 * Declares the job contract. It covers closed-job checks, sync and async list reads, a row-level
 * access check, full-record get, add, update and remove, custom fields and audits keyed by job
 * string, reads of a limited count around a job, and delete checks.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{

    public interface IJCJobService : IService
    {
        /// <summary>
        /// Returns two separate bools in one tuple rather than a single flag.
        /// </summary>
        Tuple<bool, bool> IsClosedJobEntryProhibited(string job);
        Task<JobListFields> GetSubsetAsync(string job);
        /// <summary>
        /// Synchronous counterpart of the parameterless GetSubsetAsync below.
        /// </summary>
        IEnumerable<JobListFields> GetSubset();
        Task<IEnumerable<JobListFields>> GetSubsetAsync();
        Task<bool> JobRLSAccessDeniedAsync(string job);
        /// <summary>
        /// Returns a Task like GetAsync, despite having no Async suffix.
        /// </summary>
        Task<JobAllFields> Get(string job);
        Task UpdateAsync(JobAllFields jobAllFields);
        String GetExampleFormat();
        String GetExampleFormatWithSectionNames();
        Task AddAsync(JobAllFields job);
        Task SetCustomFieldsAsync(string job, CustomFields customFields);
        Task AuditAddedAsync(String job, IList<Tuple<string, string>> addedvalues);
        Task AuditChangedAsync(String job, IList<Tuple<string, string, string>> changedvalues);
        Task<CustomFields> GetCustomFieldsAsync(string job);
        Task RemoveAsync(string key);
        Task RemoveCustomFieldsAsync(string job);
        Task AuditDeletedAsync(String job, IList<Tuple<string, string>> deletedvalues);
        Task<JobAllFields> GetAsync(string key);
        Task<int> GetInitialIndexValueAsync(string key);
        Task<IEnumerable<JobListFields>> GetGTAsync(string job, int take);
        Task<IEnumerable<JobListFields>> GetLTAsync(string job, int take);
        /// <summary>
        /// Takes no code, unlike the helper method that takes an int code.
        /// </summary>
        int GetUnformattedIDExpectedLength();
        Task<bool> CanDeleteJobAsync(string job);
        /// <summary>
        /// Takes no job argument, so the message does not depend on the job passed to
        /// CanDeleteJobAsync.
        /// </summary>
        Task<string> CanDeleteMessageAsync();
    }
}
