/*
 * Returns every JCMCommitmentBusEntityForList row, with no filter or paging parameter.
 */
using VelreLor.AccountingCore.BusinessEntity;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCCommitmentsListService : IService
    {
        IEnumerable<JCMCommitmentBusEntityForList> GetList();
    }
}
