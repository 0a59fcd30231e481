/*
 * Declares the generic contract shared by observation services. TEntity is what reads and saves
 * return, and TEntitySave is what saves accept.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using System.Collections.Generic;

    public interface IPJFRObservationService<TEntity, TEntitySave>
    {
        PJFObservationList<TEntity> GetListByFieldReport(PJFObservationListDTO observationListDTO);

        void Remove(PJFObservationDeleteDTO observationDeleteDTO);

        /// <summary>
        /// doReconcileTotals lets the caller choose whether totals are reconciled after a batch
        /// removal.
        /// </summary>
        void RemoveList(IEnumerable<double> indexList, bool doReconcileTotals);

        TEntity Save(TEntitySave fullEntity);

        TEntity Save(TEntitySave fullEntity, bool isNewObservation);
    }
}
