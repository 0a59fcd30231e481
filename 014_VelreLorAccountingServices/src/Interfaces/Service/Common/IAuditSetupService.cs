/*
 * Declares asynchronous audit calls for setup records that are added, changed or deleted. Each
 * takes the key fields as a name-value dictionary and a key field name. Added and deleted values
 * come as string pairs, and changed values as string triples.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IAuditSetupService : IService
    {
        Task AuditSetupAddedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<System.Tuple<string,string>> addedvalues);

        Task AuditSetupChangedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<System.Tuple<string, string, string>> changedvalues);

        Task AuditSetupDeletedAsync(Dictionary<string, string> keyFields, string objectNameKeyField, IList<System.Tuple<string, string>> deletedvalues);
    }
}
