/*
 * Declares two-way mapping between the JCMCommitmentItem entity and JCMCommitmentItemPassedDTO,
 * with one Map overload for each direction.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Helpers
{
    public interface IJCMCommitmentItemMapper
    {
        JCMCommitmentItemPassedDTO Map(JCMCommitmentItem entity);
        JCMCommitmentItem Map(JCMCommitmentItemPassedDTO dto);
    }
}
