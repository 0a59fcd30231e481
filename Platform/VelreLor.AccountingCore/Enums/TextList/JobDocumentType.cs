using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.TextList
{
    /// <summary>
    /// The job document type values the services name.
    /// </summary>
    public enum JobDocumentType
    {
        /// <summary>Change Request.</summary>
        ChangeRequest = 1,
    }
}
