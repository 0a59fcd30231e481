using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.FieldReports.Entities;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// This class is a simple service used to add to and retrieve unique
    /// values from the KeyFactory table.
    /// </summary>
    public class KeyFactoryService
    {
        public KeyFactoryService()
        {
        }

        /// <summary>
        /// This function takes a input key factory name to find the row in the table with the unique identifier 
        /// and retrieves the next consecutive KFId in the table for this unique key. It then updates the table
        /// and resumbits it.
        /// </summary>
        /// <param name="keyName">Name of the unique row in the KeyFactory table</param>
        /// <param name="sessionState">A WorkingSet instance of for the session</param>
        /// <returns>Next unique numeric value for the keyName row</returns>
        public double GetNextId(String keyName, WorkingSet sessionState)
        {
            double returnNextId = 0;

            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            IEntityService service = EntityServiceFactory.Create(session);

            try
            {
                //Setup data objects
                KeyFactoryDataSet keyFactory = new KeyFactoryDataSet();
                Hashtable entityParameters = new Hashtable();
                entityParameters.Add("@KFNAME", keyName);
                Dictionary<String, String> opSets = new Dictionary<String, String>();
                opSets.Add(Resources.KeyFactoryEntity, Resources.KeyFactoryByNameOperationSet);

                //Start transaction
                service.BeginTransaction(IsolationLevel.RepeatableRead);

                //Retrieve data
                service.FillTypedEntitySet(keyFactory, opSets, entityParameters, sessionState);

                //if the row for the name does not exist yet, create it
                if (keyFactory.KeyFactory.Rows.Count == 0)
                {
                    KeyFactoryDataSet.KeyFactoryRow row = keyFactory.KeyFactory.NewKeyFactoryRow();
                    row.KFNAME = keyName;
                    row.KFID = 1;
                    keyFactory.KeyFactory.AddKeyFactoryRow(row);
                    returnNextId = row.KFID;
                }
                else
                {
                    KeyFactoryDataSet.KeyFactoryRow row = keyFactory.KeyFactory.Rows[0] as KeyFactoryDataSet.KeyFactoryRow;
                    row.KFID += 1;
                    returnNextId = row.KFID;
                }

                //Save the row and then commit it
                service.UpdateEntity(keyFactory);
                service.CommitTransaction();
            }
            catch (Exception e)
            {
                service.RollbackTransaction();
                // "throw e" resets the stack trace to this line.
                throw e;
            }

            return returnNextId;
        }
    }
}
