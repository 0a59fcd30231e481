/*
 * Declares adding contacts to a job from a DTO with a bool result, listing a job's ABGroupMember
 * records, and removing one contact.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using System.Collections.Generic;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;

    public interface IPJJCLGroupService
    {
        bool AddContactsToJob(PJJobJCLAddDTO pjJobJCLAddDTO);

        IEnumerable<ABGroupMember> GetContactsForJob(double pjJobIndex);

        void DeleteContactFromJob(long pjJob, string contactId);
    }
}
