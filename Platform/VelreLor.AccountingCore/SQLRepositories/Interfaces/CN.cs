// The SQL repositories (VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN) that read
// active contracts and their items from the replica views.
using System.Collections.Generic;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN
{
    /// <summary>Reads active contracts.</summary>
    public interface ICNCContractSQLRepository
    {
        /// <summary>The contract <paramref name="contract"/>; null when none.</summary>
        CNC_ACTIVE__CONTRACT_Thin GetContract(string contract);

        /// <summary>The active contracts of the job.</summary>
        IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job);
    }

    /// <summary>Reads items of active contracts.</summary>
    public interface ICNCContractItemSQLRepository
    {
        /// <summary>Whether the contract item exists.</summary>
        bool CheckExisting(CheckContractItemDTO request);

        /// <summary>The item of the contract for the job to prefill from; null when none.</summary>
        CNC_ACTIVE__CONTRACT_ITEM_Thin GetContractItemForPrefill(string contract, string job);

        /// <summary>The items of a contract.</summary>
        IEnumerable<CNC_ACTIVE__CONTRACT_ITEM_Thin> GetContractItems(CNGetContractItemListDTO request);
    }
}
