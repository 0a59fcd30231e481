/*
 * Reads one commitment business entity by a string and lists its items by a commitment id.
 */
using VelreLor.AccountingCore.BusinessEntity;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCCommitmentService : IService
    {
        JCMCommitmentBusEntity GetCommitment (string commitment);
        IEnumerable<JCMCommitmentItemForList> GetCommitmentItemList(string commitmentId);
    }
}
