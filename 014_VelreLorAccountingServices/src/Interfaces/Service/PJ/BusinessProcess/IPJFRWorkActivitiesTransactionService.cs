/*
 * Declares the steps for turning work activity data into JC postings. One call processes a
 * PJFRWorkActivities into a JCPostStatus, and another posts a JCBatch.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess
{
    using VelreLor.AccountingCore.Constants;
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

    /// <summary>
    /// Service to handle PJFR Work Activities Transactions
    /// </summary>
    public interface IPJFRWorkActivitiesTransactionService
    {
        JCPostStatus ProcessWorkActivitiesForJCPost(PJFRWorkActivities saveEntity, double currentPercentComplete, double currentProductionUnitsInPlace, PJFRFieldReport fieldReport, IJCPostingServiceFactory jcPostingServiceFactory, JCBatchDataDTO batch);

        /// <summary>
        /// Both methods take the posting service factory from the caller instead of holding one.
        /// </summary>
        JCPostResponseDTO PostBatch(JCBatch jctBatch, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
