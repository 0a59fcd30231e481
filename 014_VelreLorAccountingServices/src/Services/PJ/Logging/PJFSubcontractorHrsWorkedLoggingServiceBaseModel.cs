/*
 * Base class for logging services whose log titles name a subcontractor. It seals the title format
 * and leaves derived classes to supply only the subcontractor index through GetSubcontractorIndex.
 */
using System;
using System.Globalization;
using VelreLor.AccountingServices.Services.Common.Logging;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    public abstract class PJFSubcontractorHrsWorkedLoggingServiceBaseModel<TEntity>:LoggingServiceBaseModel<TEntity>
    {
        #region Protected Methods

        /// <summary>
        /// The date and time come from DateTime.Now in short form, so they follow the server's
        /// local clock and current culture. InvariantCulture governs only the template and the
        /// index, so an index of 12.5 prints as 12.5, not 12,5.
        /// </summary>
        protected override sealed string FormatLogTitleMessage(TEntity entity, AuditSetupRepository.LogChangeType logChangeType)
        {
            string changeTypeDescription = AuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(logChangeType);
            DateTime date = DateTime.Now;

            return string.Format(    // no translation required
                CultureInfo.InvariantCulture,
                "{0} {1} on {2} at {3} for Subcontractor {4}",
                PervasiveTableHumanReadableName,
                changeTypeDescription,
                date.ToShortDateString(),
                date.ToShortTimeString(),
                GetSubcontractorIndex(entity));
        }

        protected abstract double GetSubcontractorIndex(TEntity entity);

        #endregion
    }
}
