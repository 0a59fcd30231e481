/*
 * Supplies the base-account details that LoggingServiceBaseModel<GLMBaseAccount> asks for through
 * its overridden members: the injected audit setup repository, a readable table name and a stored
 * table name, a formatted title, the key field list and the list of fields to log. Each override
 * works only from the GLMBaseAccount passed in, and the class keeps no state besides the
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using Sage.SQL.Models.Request;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AccountingServices.Services.Common.Logging;

namespace VelreLor.AccountingServices.GL.Logging
{
    public class GLBaseAccountLoggingService : LoggingServiceBaseModel<GLMBaseAccount>
    {
        #region private variables
        /// <summary>
        /// Set once by the constructor and returned unchanged by the AuditSetupRepository override;
        /// nothing here checks it for null.
        /// </summary>
        private IAuditSetupRepository _auditSetupRepository;
        #endregion private variables
        #region constructors
        public GLBaseAccountLoggingService(AccountingCore.Interfaces.Repository_Interfaces.IAuditSetupRepository auditSetupRepository)
        {
            _auditSetupRepository = auditSetupRepository;
        }

        #endregion constructors

        #region abstract member class implementations
        protected override IAuditSetupRepository AuditSetupRepository
        {
            get
            {
                return _auditSetupRepository;
            }
        }

        protected override string PervasiveTableHumanReadableName
        {
            get { return "GLBaseAccount"; }
        }

        protected override string PervasiveTableName
        {
            get { return "GLM_MASTER_BASE_ACCOUNT"; }
        }

        /// <summary>
        /// AuditSetupRepository turns the change type into text, and both values then fill the
        /// template with invariant culture, so key 1000 with the description added gives Base
        /// account 1000 was added.
        /// </summary>
        protected override string FormatLogTitleMessage(GLMBaseAccount entity, AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType logChangeType)
        {
            string logChangeTypeText = AcctgInfrastructure.Repositories.AuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(logChangeType);
            string templateMessage = "Base account {0} was {1}.";
            return string.Format(CultureInfo.InvariantCulture, templateMessage, entity.PrimaryKey, logChangeTypeText);
        }

        protected override IList<Tuple<string, string>> GetKeyFields(GLMBaseAccount entity)
        {
            // Returns exactly one key pair: the column name BSBASE with the entity's PrimaryKey as
            // its value.
            return new List<Tuple<string, string>>() { new Tuple<string, string>("BSBASE", entity.PrimaryKey) };
        }

        protected override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(GLMBaseAccount entity)
        {
            var changedFields = new Dictionary<int, Tuple<string, string, string>>();
            // The counter starts at 0, so the only entry is stored under key 0; a second field
            // added with the same post-increment would take key 1.
            int counter = 0;
            changedFields.Add(counter++, new Tuple<string, string, string>("Description", entity.Base_Account_Title, String.Empty));
            return changedFields;
        }

        #endregion abstract member class implementations
    }
}
