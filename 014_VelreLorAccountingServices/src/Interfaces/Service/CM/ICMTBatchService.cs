/*
 * Declares creating a batch for a CM transaction from a source description, which returns a bool,
 * and lookup by batch key.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.CM
{
    public interface ICMTBatchService
    {
        bool CreateBatchForTransaction(CMTTransaction transaction, string sourceDescription);

        CMTBatch Get(CMTBatchKey key);
    }
}
