using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JobAllFields records of table JCM_MASTER_JOB.
    /// </summary>
    public class JobAllFieldsRepository : PervasiveRepository<JobAllFields, string>, IJobAllFieldsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JobAllFields), "JCM_MASTER_JOB")
            .Key("JOB", "Job")
            .Column("JDESC", "Description")
            .Column("JSTATUS", "Status")
            .Column("JBILLMTH", "BillingMethod")
            .Column("JCOMETH", "UsePJChangeManagement")
            .Column("JEXTRAS", "Extras")
            .Column("JTYPE", "Type")
            .Column("JSPHN", "SitePhoneNumber")
            .Column("JFPHN", "FaxPhoneNumber")
            .Column("JPHN", "MiscPhoneNumber")
            .Column("JPRJMGR", "ProjectManager")
            .Column("JTITL1", "MiscTitle1")
            .Column("JTITL2", "MiscTitle2")
            .Column("JTITL3", "MiscTitle3")
            .Column("JTITL4", "MiscTitle4")
            .Column("JPMEML", "ProjectManagerEmail")
            .Column("JSPEML", "SuperintendentEmail")
            .Column("JREVACC", "RevenueAccountJREVACC")
            .Column("JRETPCT", "RetainagePercentJRETPCT");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JobAllFieldsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the job (no row-level security stands in the way in this store).</summary>
        public void AddAndIgnoreAuthFailure(JobAllFields job)
        {
            Add(job);
        }

        /// <summary>Row-level security on jobs is not in force in this store.</summary>
        public void EnableRLS(System.Collections.ArrayList access)
        {
        }

        /// <summary>False: no row-level security denies a job in this store.</summary>
        public bool JobRLSAccessDenied(string job)
        {
            return false;
        }

        /// <summary>Writes the job back.</summary>
        public void Update(object job)
        {
            base.Update((JobAllFields)job);
        }
    }
}
