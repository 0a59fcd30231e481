using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Services.Common.Logging;
using System;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    /// <summary>
    /// Provides a mechanism to create audit log entries when SAVING a Field Reporting entity. This class is intended
    /// to be derived from for other Field Report Entities. Derived classes will be responsible for IComparing Curr 
    /// to orig entity and creating audit log entries. Inheritors are responsible for populating the value of 
    /// the AuditSetupRepository.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class PJFieldReportLoggingServiceBaseModel<TEntity>
        : LoggingServiceBaseModel<TEntity>
    {
        /// <summary>
        /// Must be implemented by a derived class, this method returns the Field Report Index of the specified
        /// entity.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>The Field Report Index of the entity</returns>
        protected abstract double GetFieldReportIndex(TEntity entity);

        /// <summary>
        /// Overrides the base class's title formatting so that the title also names the Field Report Index
        /// of the entity.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="logChangeType"></param>
        /// <returns>A title for the log entry customized to slightly different explain its context.</returns>
        protected sealed override string FormatLogTitleMessage(TEntity entity, AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType logChangeType)
        {
            // The timestamp uses local time and the current culture's short date and time formats.
            // Only the outer format string is invariant.
            var title = AcctgInfrastructure.Repositories.AuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(logChangeType);
            var now = DateTime.Now;
            return string.Format(CultureInfo.InvariantCulture,  "{0} {1} on {2} at {3} for Field Report {4}", PervasiveTableHumanReadableName, title,
                now.ToShortDateString(), now.ToShortTimeString(), GetFieldReportIndex(entity));
        }
    }
}
