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
    /// The JCMExtra records of table JCM_MASTER_EXTRA.
    /// </summary>
    public class JCMExtraRepository : PervasiveRepository<JCMExtra, JCMExtraKey>, IJCMExtraRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JCMExtra), "JCM_MASTER_EXTRA")
            .Key("XJOB", "PrimaryKey.Job")
            .Key("EXTRA", "PrimaryKey.Extra")
            .Column("XJOB", "Job")
            .Column("EXTRA", "Extra")
            .Column("XDESC", "Description")
            .Column("XSTATUS", "Status")
            .Column("XFINCHG", "FinanceChargeType");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JCMExtraRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The length of a column's values (its data file's definition, else the schema's text width).</summary>
        public int GetFieldLength<T>(string column)
        {
            return FieldLengths.Of(Map, column);
        }

        /// <summary>The extras of a job.</summary>
        public IEnumerable<JCMExtra> GetListByJob(string job)
        {
            return Where(e => PervasiveTable.SameValue(e.Job, job));
        }

        /// <summary>Up to <paramref name="limit"/> extras of a job.</summary>
        public IEnumerable<JCMExtra> GetListByJob(string job, int limit)
        {
            return GetListByJob(job).Take(limit);
        }
    }
}
