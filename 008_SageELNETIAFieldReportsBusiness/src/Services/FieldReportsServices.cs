/*
 * COM-visible service that reports whether any field report header references a job. It runs the
 * header entity's headers-for-job operation with the job number and an empty where clause, and
 * returns true when the first result table has at least one row.
 */
using System;
using Sage.Data.ELNETIA;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness;
using System.Runtime.InteropServices;
using System.Collections;

namespace Sage.ELNETIA.FieldReportsBusiness.Services    
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AF69956B-A597-4602-B254-3A17B8883230"), ProgId("FieldReportsServices")]
    public class FieldReportsServices : IFieldReportsServices    
    {
        public bool IsJobUsedOnFieldReport(string JobNumber)
        {
            bool Ret = false;
            IEntityService service = EntityServiceFactory.Create(ELNETIASessionFactory.GetELNETIASession());
            Hashtable entityParameters = new Hashtable();
            entityParameters.Add("@Job", JobNumber);
            entityParameters.Add("@WhereClause", "");
            var res = service.GetEntity(Sage.ELNETIA.FieldReportsBusiness.Constants.Entities.Header.EntityName, Sage.ELNETIA.FieldReportsBusiness.Constants.Entities.Header.HeadersForJob, entityParameters);
            // Any row counts; the number of matching reports is not returned.
            if(res.Tables[0].Rows.Count != 0)
            {
                Ret = true;
            }
            return Ret;
        }
    }
}
