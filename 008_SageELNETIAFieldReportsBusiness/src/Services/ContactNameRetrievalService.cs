using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    /// <summary>
    /// Simple service class to retrieve and cache contact
    /// names
    /// </summary>
    public class ContactNameRetrievalService
    {
        /// <summary>
        /// Cache keyed by contact guid. It holds found names and the not-found text, but never load
        /// failures, so a failed lookup is retried on the next call.
        /// </summary>
        private Dictionary<String, String> _contactGuidToNameCache;
        private IEntityService _entityService;
        private const String ABContactEntityName = "ABContact";
        private const String ABOperationSetContactByIdName = "GetContactByID";

        public ContactNameRetrievalService()
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            _entityService = EntityServiceFactory.Create(session);
            _contactGuidToNameCache = new Dictionary<String, String>();
        }

        /// <summary>
        /// This function retrieves the name of a contact based on the guid of the contact.
        /// This value is cached so once retrieved for a specific unique identifier, it will
        /// be stored in a dictionary for future look ups.
        /// </summary>
        /// <param name="contactGuid">Guid of the contact</param>
        /// <returns>The name of the contact</returns>
        public String RetrieveContactName(String contactGuid)
        {
            String response = "";
            // A cached entry wins even when it holds the not-found text. Null input throws here,
            // before the length check runs.
            if (_contactGuidToNameCache.ContainsKey(contactGuid))
            {
                response = _contactGuidToNameCache[contactGuid];
            }
            else if (0 < contactGuid.Length)
            {
                try
                {
                    Hashtable parms = new Hashtable();
                    parms.Add("@ID", contactGuid);

                    DataSet data = _entityService.GetEntity(ABContactEntityName, ABOperationSetContactByIdName, parms, new WorkingSet());
                    if (data.Tables[0].Rows.Count == 0)
                    {
                        response = String.Format(Resources.ContactNotFound, contactGuid);
                    }
                    else
                    {
                        response = data.Tables[0].Rows[0]["CTNAME"].ToString();
                    }

                    // Add throws on a duplicate key. That cannot happen here because the key was
                    // checked above, but the throw would land in the catch below.
                    _contactGuidToNameCache.Add(contactGuid, response);
                }
                catch (Exception)
                {
                    // Failures are not cached, so a transient error does not stick for the life of
                    // this instance.
                    response = String.Format(Resources.ContactCouldNotBeLoaded, contactGuid);
                }
            }

            return response;
        }
    }
}
