/*
 * Reads active contracts from the CNC_ACTIVE_CONTRACT table through a PervasiveTable keyed on
 * CCONTRACT, turning each row into a thin contract or a by-job view that carries its
 * change-management flag.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica's active CN contracts (CNC_ACTIVE_CONTRACT), each with the job it bills.
    /// </summary>
    public class CNCContractSQLRepository : ICNCContractSQLRepository
    {
        private readonly PervasiveTable _contracts;

        /// <summary>Reads the contracts of the host's data folder.</summary>
        public CNCContractSQLRepository(IVirtualDataFolder dataFolder)
        {
            _contracts = new PervasiveTable(dataFolder.Folder, "CNC_ACTIVE_CONTRACT", "CCONTRACT");
        }

        /// <summary>The contract, or null.</summary>
        public CNC_ACTIVE__CONTRACT_Thin GetContract(string contract)
        {
            // Find takes the one key value CCONTRACT and compares it with SameValue, so trailing
            // blanks on either side don't matter.
            DataRow row = _contracts.Find(contract);
            return row == null ? null : new CNC_ACTIVE__CONTRACT_Thin { Contract = Text(row["CCONTRACT"]), UsePJChangeManagement = (bool)ColumnMap.ConvertValue(row["CUSEPJCM"], typeof(bool)) };
        }

        /// <summary>The contracts of the job.</summary>
        public IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job)
        {
            // SameValue also lets a null job match rows whose CJOB is null, DBNull or blank; the
            // result is ordered by the trimmed contract text.
            return _contracts.Rows().Where(r => PervasiveTable.SameValue(r["CJOB"], job))
                .Select(r => new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW { Contract = Text(r["CCONTRACT"]), Use_PJ_Change_Management = (bool)ColumnMap.ConvertValue(r["CUSEPJCM"], typeof(bool)) })
                .OrderBy(c => c.Contract).ToList();
        }

        private static string Text(object value)
        {
            // A null conversion becomes an empty string, and trailing blanks are trimmed so padded
            // store text reads cleanly.
            return ((string)ColumnMap.ConvertValue(value, typeof(string)) ?? string.Empty).TrimEnd();
        }
    }
}
