using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AcctgInfrastructure.Constants;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the JC jobs from the replica.
    /// </summary>
    public class JCMJobSQLRepository : ReplicaRepository, IJCMJobSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMJobSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <inheritdoc/>
        public bool Exists(string job)
        {
            return Read<JCM_MASTER__JOB_Thin>(j => Same(j.Job, job)).Any();
        }

        /// <summary>Whether the job has its JC settings (the job's record).</summary>
        public bool CheckIfJobSettingsExist(string job)
        {
            return GetJobSettings(job) != null;
        }

        /// <inheritdoc/>
        public IEnumerable<JCM_MASTER__JOB_Thin> GetList()
        {
            return Read<JCM_MASTER__JOB_Thin>(j => true).OrderBy(j => j.Job, System.StringComparer.Ordinal).ToList();
        }

        /// <summary>The jobs (the request names no filter).</summary>
        public IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO request)
        {
            return GetList();
        }

        /// <summary>
        /// The job's JC settings with the texts the services compare: billing method "Use Quick Bill" (code 1) or
        /// "Use Contracts", extras "Tracking extras" (code 2) or "Not tracking extras".
        /// </summary>
        public JCM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            JCM_MASTER__JOB_SETTINGS settings = Read<JCM_MASTER__JOB_SETTINGS>(j => Same(j.Job, job)).FirstOrDefault();
            if (settings != null)
            {
                settings.BillingMethod = settings.Billing_Method = settings.Billing_Method == ((int)JCMConstants.eBillingMethod.BillingMethodQuick).ToString() ? "Use Quick Bill" : "Use Contracts";
                settings.Extras = settings.Extras == "2" ? "Tracking extras" : "Not tracking extras";
            }

            return settings;
        }
    }
}
