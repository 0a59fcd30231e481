using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sage.Data;
using Sage.Data.ELNETIA;
using Sage.AOF;
using Sage.Business.AOF;
using VelraZo.ApplicationAccessor;
using Sage.Diagnostics;
using Sage.Data.AOF;
using System.Data;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// This class is responsible for retrieving job cost data.
    /// </summary>
    public class JobCostData
    {
        /// <summary>
        /// The private static variable representing whether or not the static data has been retrieved.  
        /// Equals FALSE if static data has not been retrieved, TRUE otherwise.
        /// </summary>
        private static bool _staticDataInitialized = false;

        /// <summary>
        /// The private static variable representing whether or not job cost is installed.
        /// </summary>
        private static bool _jobCostInstalled = false;
        /// <summary>
        /// The private static variable that caches JCSettings objects by company data folder.
        /// </summary>
        private static Dictionary<string, JCSettings> _jobCostSettingsCache = new Dictionary<string, JCSettings>();

        /// <summary>
        /// The _session used for all processing by this JobCostData instance.
        /// </summary>
        private ELNETIASession _session;

        /// <summary>
        /// The _service used for all processing by this JobCostData instance.
        /// </summary>
        private IEntityService _service;

        /// <summary>
        /// Initializes this JobCostData instance with the ELNETIASession obtained from the ELNETIASessionFactory.
        /// </summary>
        public JobCostData()
        {
            // The session is taken once here, so the cached settings key and every lookup in this
            // instance use this session's company data folder.
            _session = ELNETIASessionFactory.GetELNETIASession();
            _service = EntityServiceFactory.Create(_session);
        }

        #region Cache
        /// <summary>
        /// The Dictionary that caches job status for this JobCostData instance.
        /// </summary>
        private Dictionary<string, short> cachedJobStatus = new Dictionary<string, short>();

        /// <summary>
        /// The Dictionary that caches daily entry (certified) for this JobCostData instance.
        /// </summary>
        private Dictionary<string, short> cachedJobCertified = new Dictionary<string, short>();

        /// <summary>
        /// The Dictionary that caches percent complete for this JobCostData instance.
        /// </summary>
        private Dictionary<string, double> cachedPC = new Dictionary<string, double>();

        /// <summary>
        /// The Dictionary that caches cost code description for this JobCostData instance.
        /// </summary>
        private Dictionary<string, string> cachedCCDesc = new Dictionary<string, string>();

        /// <summary>
        /// The Dictionary that caches production units in place for this JobCostData instance.
        /// </summary>
        private Dictionary<string, double> cachedPUIP = new Dictionary<string, double>();

        /// <summary>
        /// The Dictionary that caches production units UOM for this JobCostData instance.
        /// </summary>
        private Dictionary<string, string> cachedPUIPUOM = new Dictionary<string, string>();

        #endregion

        /// <summary>
        /// Clears the local cache.
        /// </summary>
        public void RefreshAllData()
        {
            // Job status and certified caches are not cleared here, so a job's status or daily
            // entry stays as first read for the life of this instance.
            cachedPC.Clear();
            cachedCCDesc.Clear();
            cachedPUIP.Clear();
            cachedPUIPUOM.Clear();
         }

        /// <summary>
        /// Checks the local cache of job cost data before going to the database.
        /// </summary>
        /// <param name="strJob">The Job whose information we want to verify.</param>
        /// <returns>TRUE if the Job is found, FALSE if the job is not found.</returns>
        public bool IsJobFound(string strJob)
        {
            // A job counts as found only when its status was cached, which needs a matching row
            // with a status above zero.
            bool bJobFound = false;

            //check the "cache" first
            if (cachedJobStatus.ContainsKey(strJob))
                bJobFound = true;
            else
            { 
                //not there?  Let's go get it and check again.
                _GetJobStatus(strJob);

                // After the fetch the cache is checked again because _GetJobStatus caches nothing
                // when no single matching row comes back or the status is zero or less.
                if (cachedJobStatus.ContainsKey(strJob))
                    bJobFound = true;
            }

            // When Job Cost is not installed nothing is ever cached, so every job reports as not
            // found.
            return bJobFound;
        }

        /// <summary>
        /// Checks the local cache of job cost data before going to the database.
        /// </summary>
        /// <param name="strJob">The Job whose information we want to check.</param>
        /// <returns>TRUE if the Job has a status of "Job Done", FALSE if the job has any other status or could not be determined.</returns>
        public bool IsJobClosed(string strJob)
        {
            // Starts as true so a job whose status cannot be read is treated as closed; only a
            // cached status of 3 keeps it true.
            bool bJobClosed = true;

            //check the "cache" first
            if (cachedJobStatus.ContainsKey(strJob))
                bJobClosed = cachedJobStatus[strJob] == 3;
            else
            {
                //not there?  Let's go get it and check again.
                _GetJobStatus(strJob);

                // Checked again after the fetch because a missing job, a mismatched row or a
                // status of zero or less is never cached.
                if (cachedJobStatus.ContainsKey(strJob))
                    bJobClosed = cachedJobStatus[strJob] == 3;
            }

            // Also true when Job Cost is not installed, since no status is fetched then.
            return bJobClosed;
        }

        /// <summary>
        /// Checks the local cache of job cost data before going to the database.
        /// </summary>
        /// <param name="strJob">The Job whose information we want to check.</param>
        /// <returns>TRUE if the Job is "daily entry" AKA certified, FALSE if the job is not or could not be determined.</returns>
        public bool IsJobCertified(string strJob)
        {
            // Starts as true so a job whose daily entry cannot be read is treated as certified; a
            // cached value other than 1 turns it false.
            bool bJobCertified = true;

            //check the "cache" first
            if (cachedJobCertified.ContainsKey(strJob))
                bJobCertified = cachedJobCertified[strJob] == 1;
            else
            {
                //not there?  Let's go get it and check again.
                _GetJobCertified(strJob);

                // Checked again after the fetch because a daily entry of zero or less is never
                // cached.
                if (cachedJobCertified.ContainsKey(strJob))
                    bJobCertified = cachedJobCertified[strJob] == 1;
            }

            // Also true when Job Cost is not installed, since the fetch does nothing then.
            return bJobCertified;
        }

        /// <summary>
        /// Retrieves percent complete at the job level.  Givens job, returns percent complete for that job.
        /// </summary>
        /// <param name="strJob">The Job whose information we want to retrieve.</param>
        /// <returns>The percent complete for the Job.</returns>
        public double GetPercentCompleteByJob(string strJob)
        {
            // Empty extra, cost code and category make GetPercentComplete pick the job entity.
            return GetPercentComplete(strJob, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Retrieves percent complete at the job level.  Givens job and extra, returns percent complete for that job/extra combination.
        /// </summary>
        /// <param name="strJob">The Job whose extra information we want to retrieve.</param>
        /// <param name="strExtra">The Extra whose information we want to retrieve.</param>
        /// <returns>The percent complete for the Extra.</returns>
        public double GetPercentCompleteByExtra(string strJob, string strExtra)
        {
            // An empty cost code with a non-empty extra selects the extra entity.
            return GetPercentComplete(strJob, strExtra, string.Empty, string.Empty);
        }

        /// <summary>
        /// Retrieves percent complete at the job level.  Givens job, extra and cost code, returns percent complete for that job/cost code combination.
        /// </summary>
        /// <param name="strJob">The Job whose extra information we want to retrieve.</param>
        /// <param name="strExtra">The Extra whose cost code information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        /// <returns>The percent complete for the Cost Code.</returns>
        public double GetPercentCompleteByCostCode(string strJob, string strExtra, string strCostCode)
        {
            // A non-empty cost code with an empty category selects the cost code entity, whether
            // or not an extra is given.
            return GetPercentComplete(strJob, strExtra, strCostCode, string.Empty);
        }

        /// <summary>
        /// Retrieves percent complete at the job level.  Givens job, extra, cost code and category, returns percent complete for that job/extra/cost code/category combination.
        /// </summary>
        /// <param name="strJob">The Job whose extra information we want to retrieve.</param>
        /// <param name="strExtra">The Extra whose cost code information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose category information we want to retrieve.</param>
        /// <param name="strCategory">The Category whose information we want to retrieve.</param>
        /// <returns>The percent complete for the Category.</returns>
        public double GetPercentCompleteByCategory(string strJob, string strExtra, string strCostCode, string strCategory)
        {
            // All four parts given selects the category entity; a category with an empty cost code
            // falls back to the job or extra level.
            return GetPercentComplete(strJob, strExtra, strCostCode, strCategory);
        }

        /// <summary>
        /// Retrieves percent complete given a job, extra, cost code, and category
        /// </summary>
        /// <param name="strJob">The Job whose information we want to retrieve.</param>
        /// <param name="strExtra">The Extra whose information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        /// <param name="strCategory">The Category whose information we want to retrieve.</param>
        /// <returns>The percent complete for the Job / Extra / Cost Code / Category</returns>
        public double GetPercentComplete(string strJob, string strExtra, string strCostCode, string strCategory)
        {
            // Without Job Cost the method returns 0 before validating, so an empty job is accepted
            // then.
            if (JobCostIsInstalled)//a work-around for the case where timecard was converted into ELNETIA from a company where JC was not installed.
            {
                // The job is required at every level; the other parts may be empty and choose the
                // level below.
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);

                //check the "cache" first
                string strCachedPCKey = strJob + strExtra + strCostCode + strCategory;

                // The key is a plain concatenation, so for example job "10" with extra "1" and job
                // "101" with no extra both give "101" and share one cached value.
                if(cachedPC.ContainsKey(strCachedPCKey))
                    return cachedPC[strCachedPCKey];

                // Entity and operation set are chosen together from which of extra, cost code and
                // category are empty.
                string strEntityName = string.Empty;
                string strOperationSet = string.Empty;

                // Compared with string.Empty, so a null extra, cost code or category counts as
                // given and selects a deeper level.
                if (strExtra != string.Empty)
                {
                    if (strCostCode != string.Empty)
                    {
                        //if category is not empty then we're going to grab category percent complete details
                        if (strCategory != string.Empty)
                        {
                            strEntityName = Constants.Entities.JCCategory.EntityName;
                            strOperationSet = Constants.Entities.JCCategory.PercentComplete;
                        }
                        else
                        {
                            strEntityName = Constants.Entities.JCCostCode.EntityName;
                            strOperationSet = Constants.Entities.JCCostCode.PercentComplete;
                        }
                    }
                    else
                    {
                        strEntityName = Constants.Entities.JCExtra.EntityName;
                        strOperationSet = Constants.Entities.JCExtra.PercentComplete;
                    }
                }
                else if (strCostCode != string.Empty)
                {
                    //if category is not empty then we're going to grab category percent complete details
                    if (strCategory != string.Empty)
                    {
                        strEntityName = Constants.Entities.JCCategory.EntityName;
                        strOperationSet = Constants.Entities.JCCategory.PercentComplete;
                    }
                    else
                    {
                        strEntityName = Constants.Entities.JCCostCode.EntityName;
                        strOperationSet = Constants.Entities.JCCostCode.PercentComplete;
                    }
                }
                else
                {
                    // Only the job is given, so the job level is used.
                    strEntityName = Constants.Entities.JCJob.EntityName;
                    strOperationSet = Constants.Entities.JCJob.PercentComplete;
                }

                // A result is cached only when exactly one row comes back; otherwise 0 is returned
                // and the next call queries again.
                return _RefreshPercentComplete(
                    strEntityName, strOperationSet, strJob, strExtra, strCostCode,
                    strCategory);
            }
            // 0 when Job Cost is not installed, the same value as an unfound percent complete.
            return 0;
        }

        /// <summary>
        /// Determines if Extras are used in Job Cost or not.
        /// </summary>
        /// <returns>True if Extras are used, False otherwise.</returns>
        public bool UsingExtras
        {
            get
            {
                // The settings are fetched once per company data folder and shared by every
                // instance.
                return this.JCSettings.UseExtras;
            }
        }

        /// <summary>
        /// Determines if Categories are used in Job Cost or not.
        /// </summary>
        /// <returns>True if Categories are used, False otherwise.</returns>
        public bool UsingCategories
        {
            get
            {
                return this.JCSettings.UseCategories;
            }
        }

        /// <summary>
        /// Indicates whether or not Job Cost is installed.
        /// </summary>
        public static bool JobCostIsInstalled
        {
            // The install check runs once per process; a later install or removal of Job Cost is
            // not seen until restart.
            get
            {
                if (!_staticDataInitialized)
                {
                    // The flag is set only after the lookup returns, so if the lookup throws the
                    // check is tried again next time.
                    _jobCostInstalled = ApplicationAccessor.IsApplicationInstalled("JC");                    
                    _staticDataInitialized = true;
                }
                return _jobCostInstalled;
            }
        }

        /// <summary>
        /// Recalculates the percent complete based on all timecard activities and returns the most current value.
        /// </summary>
        /// <param name="entityName">The "area" we're getting data from</param>
        /// <param name="operationSetName">How the entity use to get the data</param>
        /// <param name="strJob">The job id</param>
        /// <param name="strExtra">The extra</param>
        /// <param name="strCostCode">The cost code</param>
        /// <param name="strCategory">The cost category</param>
        /// <returns>The percent complete.</returns>
        private double _RefreshPercentComplete(
            string entityName, string operationSetName,string strJob,
            string strExtra, string strCostCode, string strCategory)
        {
            // Stays 0 when the query does not return exactly one row.
            double dPercentComplete = 0;

            if (JobCostIsInstalled)
            {
				// Each level sends the parameters for its own key parts only, and reads its own
				// percent complete column.
				string strPercentCompleteFieldName = string.Empty;
				Hashtable htParams = new Hashtable();

				if (entityName == Constants.Entities.JCJob.EntityName)
				{
					htParams.Clear();
					htParams.Add("@JOB", strJob);
					strPercentCompleteFieldName = Constants.JCJob.PercentComplete;
				}
				else if (entityName == Constants.Entities.JCExtra.EntityName)
				{
					htParams.Clear();
					htParams.Add("@JOB", strJob);
					htParams.Add("@EXTRA", strExtra);
					strPercentCompleteFieldName = Constants.JCExtra.PercentComplete;
				}
				else if (entityName == Constants.Entities.JCCostCode.EntityName)
				{
					htParams.Clear();
					htParams.Add("@JOB", strJob);
					htParams.Add("@EXTRA", strExtra);
					htParams.Add("@COSTCODE", strCostCode);
					strPercentCompleteFieldName = Constants.JCCostCode.PercentComplete;
				}
				else if (entityName == Constants.Entities.JCCategory.EntityName)
				{
					htParams.Clear();
					htParams.Add("@JOB", strJob);
					htParams.Add("@EXTRA", strExtra);
					htParams.Add("@COSTCODE", strCostCode);
					htParams.Add("@CATEGORY", strCategory);
					strPercentCompleteFieldName = Constants.JCCategory.PercentComplete;
				}
				else
				{
					// Only the four job cost entity names are accepted; any other name throws.
					throw new ApplicationException("Invalid entity name passed in GetPercentComplete: " + entityName);
				}

				// The table is looked up by the entity name, so the result set must name its table
				// after the entity.
				DataTable dt = _service.GetEntity(entityName, operationSetName, htParams, true, false).Tables[entityName];

				// No row or several rows leave the value at 0 and uncached.
				if (dt.Rows.Count == 1)
				{
					// The direct cast throws if the column holds DBNull or a type other than
					// double.
					dPercentComplete = (double)dt.Rows[0][strPercentCompleteFieldName];

					//add to the cache 
					string strCachedPCKey = strJob + strExtra + strCostCode + strCategory;
					// Add throws on a duplicate key; it is reached only after GetPercentComplete
					// found no cache entry for this key.
					cachedPC.Add(strCachedPCKey, dPercentComplete);
				}

            }

            return dPercentComplete;

        }

        /// <summary>
        /// Settings come from a static cache keyed by company data folder, so sessions for
        /// different companies keep separate settings.
        /// </summary>
        private JCSettings JCSettings
        {
            get
            {
                //use the company data folder name in lieu of the server or database URL
                if (!_jobCostSettingsCache.ContainsKey(_session.CompanyDataFolder))
                {
                    // The static dictionary is not locked, so two threads filling it for the same
                    // folder at once can fail on Add.
                    _jobCostSettingsCache.Add(_session.CompanyDataFolder, _CreateJCSettingsForCurrentSession());
                }
                
                // Once cached, a settings change in Job Cost is not seen until the process
                // restarts.
                return _jobCostSettingsCache[_session.CompanyDataFolder];
            }
        }

        /// <summary>
        /// Without Job Cost both flags stay false, and that result is cached for the folder too.
        /// </summary>
        private JCSettings _CreateJCSettingsForCurrentSession()
        {
            JCSettings jcSettings = new JCSettings();

            if (JobCostIsInstalled)
            {
                string strSettingsEntityName = "JcSettings";
                string strSettingsOperationSet = "GetJcSettings";

                //retrieve the JC settings through the AOF
                DataRow drSettingsRow = _service.GetEntity(strSettingsEntityName, strSettingsOperationSet, true).Tables["JcSettings"].Rows[0];

                //populate settings object
                jcSettings.UseExtras = drSettingsRow["PTRACKX"].ToString() == "2";
                // Extras are on only when PTRACKX reads "2", categories only when CCATUSG reads
                // "1"; any other value means off.
                jcSettings.UseCategories = drSettingsRow["CCATUSG"].ToString() == "1";
            }

            return jcSettings;
        }


        /// <summary>
        /// Retrieves the cost description for a given cost code
        /// </summary>
        /// <param name="strJob">The Job for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strExtra">The Extra for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        /// <returns>A string containing the cost code description.</returns>
        public string GetCostCodeDescription(string strJob, string strExtra, string strCostCode)
        {
            //we'll do this to be safe
            string strCostCodeDescription = "";

            // Without Job Cost the method returns an empty string before validating its arguments.
            if (JobCostIsInstalled)//a work-around for the case where timecard was converted into ELNETIA from a company where JC was not installed.
            {

                #region Validate
                // Job and cost code must be non-empty; the extra may be empty and is simply left
                // out of the key.
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);
                #endregion

                //check the cache first
                string strCostCodeKey = strJob + strExtra + strCostCode;

                //check the "cache" first
                if (cachedCCDesc.ContainsKey(strCostCodeKey))
                    strCostCodeDescription = cachedCCDesc[strCostCodeKey];
                else
                {
                    //not there?  Let's go get it and check again.
                    _GetCostCodeProductionUnitsData(strJob,strExtra,strCostCode);

                    // Checked again because the fetch caches nothing unless exactly one cost code
                    // row comes back.
                    if (cachedCCDesc.ContainsKey(strCostCodeKey))
                        strCostCodeDescription = cachedCCDesc[strCostCodeKey];
                }
            }

            // Empty when the cost code is not found, the same as a cost code with a blank
            // description.
            return strCostCodeDescription;
        }

        /// <summary>
        /// Retrieves the amount of production units in place for a given cost code
        /// </summary>
        /// <param name="strJob">The Job for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strExtra">The Extra for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        /// <returns>The production units in place for the Cost Code.</returns>
        public double GetProductionUnitsInPlace(string strJob, string strExtra, string strCostCode)
        {
            //we'll do this to be safe
            double dProductionUnits = 0;

            // Without Job Cost the method returns 0 before validating its arguments.
            if (JobCostIsInstalled)//a work-around for the case where timecard was converted into ELNETIA from a company where JC was not installed.
            {

                #region Validate
                // Job and cost code must be non-empty; the extra may be empty.
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);
                #endregion

                //check the cache first
                string strCostCodeKey = strJob + strExtra + strCostCode;

                //check the "cache" first
                if (cachedPUIP.ContainsKey(strCostCodeKey))
                    dProductionUnits = cachedPUIP[strCostCodeKey];
                else
                {
                    //not there?  Let's go get it and check again.
                    _GetCostCodeProductionUnitsData(strJob, strExtra, strCostCode);

                    // Checked again because the fetch caches nothing unless exactly one cost code
                    // row comes back.
                    if (cachedPUIP.ContainsKey(strCostCodeKey))
                        dProductionUnits = cachedPUIP[strCostCodeKey];
                }    
            }


            // 0 both for an unfound cost code and for one with no units in place.
            return dProductionUnits;
        }

        /// <summary>
        /// Retrieves the unit of measure for a given cost code's production units.
        /// </summary>
        /// <param name="strJob">The Job for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strExtra">The Extra for the Cost Code whose information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        /// <returns>The unit of measure for the Cost Code's production units in place.</returns>
        public string GetProductionUnitsUOM(string strJob, string strExtra, string strCostCode)
        {
            //we'll do this to be safe
            string strUOM = string.Empty;


            // Without Job Cost the method returns an empty string before validating its arguments.
            if (JobCostIsInstalled)//a work-around for the case where timecard was converted into ELNETIA from a company where JC was not installed.
            {
                #region Validate
                // Job and cost code must be non-empty; the extra may be empty.
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);
                #endregion

                //check the cache first
                string strCostCodeKey = strJob + strExtra + strCostCode;
                
                //check the "cache" first
                if (cachedPUIPUOM.ContainsKey(strCostCodeKey))
                    strUOM = cachedPUIPUOM[strCostCodeKey];
                else
                {
                    //not there?  Let's go get it and check again.
                    _GetCostCodeProductionUnitsData(strJob, strExtra, strCostCode);

                    // Checked again because the fetch caches nothing unless exactly one cost code
                    // row comes back.
                    if (cachedPUIPUOM.ContainsKey(strCostCodeKey))
                        strUOM = cachedPUIPUOM[strCostCodeKey];
                }
            }


            // Empty when the cost code is not found.
            return strUOM;
        }

        /// <summary>
        /// Fetches Production Units In Place and Production Units JOB details from JCCCodes.
        /// Description is fetched and cached here, too.
        /// Since they reside in the same JCCCodes table it does not make sense to make 
        /// 2 round trips to the database when we can get at them all at once!
        /// </summary>
        /// <param name="strJob">The Job whose cost code information we want to retrieve.</param>
        /// <param name="strExtra">The Extra whose cost code information we want to retrieve.</param>
        /// <param name="strCostCode">The Cost Code whose information we want to retrieve.</param>
        private void _GetCostCodeProductionUnitsData(string strJob, string strExtra, string strCostCode)
        {
            // Fills all three cost code caches from one query so description, units and unit of
            // measure always share the same keys.
            if (JobCostIsInstalled)//a work-around for the case where timecard was converted into ELNETIA from a company where JC was not installed.
            {

                string strCostCodeDescription = "";
                double dProductionUnits = 0;
                string strUOM = string.Empty;

                //validated the imcoming arguments
                ArgumentValidator.ValidateNonEmptyString(strJob, "Job", typeof(JobCostData).Name);
                // Repeats the caller's validation so the method throws on an empty job or cost
                // code wherever it is called from.
                ArgumentValidator.ValidateNonEmptyString(strCostCode, "CostCode", typeof(JobCostData).Name);
                

                // Same concatenated key as the public getters, so the caches stay in step with
                // them.
                string strCostCodeKey = strJob + strExtra + strCostCode;

                //only fetch if not already cached.
                if (!cachedCCDesc.ContainsKey(strCostCodeKey))
                {

                    // Extra is always sent, even when empty, so the query can match cost codes
                    // with no extra.
                    Hashtable hshParameters = new Hashtable();
                    hshParameters.Clear();
                    hshParameters.Add("@JOB", strJob);
                    hshParameters.Add("@EXTRA", strExtra);
                    hshParameters.Add("@COSTCODE", strCostCode);

                    //fetching all cost code data in one round-trip
                    DataTable dt = _service.GetEntity(Constants.Entities.JCCostCode.EntityName, Constants.Entities.JCCostCode.ProductionUnitsInPlace, hshParameters, true, false).Tables[Constants.Entities.JCCostCode.EntityName];
                    // No row or several rows cache nothing, so each later call queries again.
                    if (dt.Rows.Count == 1)
                    {
                        DataRow dr = dt.Rows[0];
                        strCostCodeDescription = dr[Constants.JCCostCode.Description].ToString();
                        // The direct cast throws if units in place is DBNull or not a double, and
                        // then none of the three caches is filled.
                        dProductionUnits = (double)dr[Constants.JCCostCode.ProductionUnitsInPlace];
                        strUOM = dr[Constants.JCCostCode.ProductionUnitsUOM].ToString();

                        //place the descriptions inside the "cache"

                        cachedCCDesc.Add(strCostCodeKey, strCostCodeDescription);
                        // The three Adds run together, so a key present in the description cache
                        // is also present in the other two.
                        cachedPUIP.Add(strCostCodeKey, dProductionUnits);
                        cachedPUIPUOM.Add(strCostCodeKey, strUOM);

                    }
                }

            }
        }


        /// <summary>
        /// Retrieves only the job status
        /// </summary>
        /// <param name="strJob">The Job whose status information we want to retrieve.</param>
        private void _GetJobStatus(string strJob)
        {
            // Without Job Cost nothing is cached, so IsJobFound reports false and IsJobClosed
            // reports true.
            if (JobCostIsInstalled)
            {
                Hashtable hshParameters = new Hashtable();
                hshParameters.Add("@JOB",strJob);

                DataTable dt = _service.GetEntity(Constants.Entities.JCJob.EntityName,
                                                    Constants.Entities.JCJob.GetJCJobStatusByJobNumber,
                                                    hshParameters, true, false).Tables[Constants.Entities.JCJob.EntityName];

                // No row or several rows leave the job uncached, so the next check queries again.
                if (dt.Rows.Count == 1)
                {
                    DataRow dr = dt.Rows[0];

                    //prevent bug where a job is found and the requested job is not that job
                    if (dr[Constants.JCJob.Job].ToString().Equals(strJob))
                    {
                        // The direct cast throws if the status column is DBNull or not a short.
                        short sJobStatus = (short)dr[Constants.JCJob.Status];

                        //if the value could not be determined then we don't want it cached
                        if(sJobStatus > 0)
                            cachedJobStatus.Add(strJob, sJobStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves only the job daily entry (certified)
        /// </summary>
        /// <param name="strJob">The Job whose status information we want to retrieve.</param>
        private void _GetJobCertified(string strJob)
        {
            // Without Job Cost nothing is cached, so IsJobCertified reports true.
            if (JobCostIsInstalled)
            {
                Hashtable hshParameters = new Hashtable();
                hshParameters.Add("@JOB", strJob);

                DataTable dt = _service.GetEntity(Constants.Entities.JCJob.EntityName,
                                                    Constants.Entities.JCJob.GetJCJobDailyEntryByJobNumber,
                                                    hshParameters, true, false).Tables[Constants.Entities.JCJob.EntityName];

                // Unlike the status query, the returned job number is not compared with the
                // requested one here.
                if (dt.Rows.Count == 1)
                {
                    // The direct cast throws if the daily entry column is DBNull or not a short.
                    short sJobDailyEntry = (short)dt.Rows[0][Constants.JCJob.DailyEntry];

                    //if the value could not be determined then we don't want it cached
                    if (sJobDailyEntry > 0)
                        cachedJobCertified.Add(strJob, sJobDailyEntry);
                }
            }
        }

    }

}
