/*
 * Declares logging of entity additions, removals and updates, each with a task description; an
 * update receives both the original and the new entity.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.Common.Logging
{
    public interface ILoggingService<in TEntity>
    {
        void LogAdd(TEntity newEntity, string logTaskDescription);
        void LogRemove(TEntity originalEntity, string logTaskDescription);
        void LogUpdate(TEntity originalEntity, TEntity newEntity, string logTaskDescription);
    }
}
