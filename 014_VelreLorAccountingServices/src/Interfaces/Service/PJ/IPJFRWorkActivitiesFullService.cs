/*
 * Extends the shared observation service for work activities, whose saves take
 * PJFRWorkActivitiesSave values, with reads by key or by index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

    public interface IPJFRWorkActivitiesFullService : IPJFRObservationService<PJFRWorkActivitiesFull, PJFRWorkActivitiesSave>
    {
        PJFRWorkActivitiesFull Get(PJFRWorkActivitiesKey key);

        PJFRWorkActivitiesFull GetByWorkActivitiesIndex(double waid);

        /// <summary>
        /// Adds a save overload that also takes the JC posting factory.
        /// </summary>
        PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
