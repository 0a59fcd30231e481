/*
 * Exposes job cost master settings and per-job billing details. The constructor reads the cost
 * controls once and keeps that snapshot, so the properties never re-read them. When the snapshot
 * is null, each property falls back to a fixed default: Category usage, Detail billing level,
 * Standard billing method, Monthly periods, summarizing by cost code, and false for every flag.
 * The per-job methods instead ask the repository for the job's detail record on each call.
 */
using System;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;

namespace VelreLor.AccountingServices.JC.Common
{
	public class JCMasterService : IJCMasterService
	{
        #region Fields

        private readonly IJCCostControls _jcCostControls;
		private readonly IJCMasterRepository _jcMasterRepository;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="jcMasterRepository">The master settings repository.</param>
		/// <exception cref="ArgumentNullException"></exception>
		public JCMasterService(IJCMasterRepository jcMasterRepository)
		{
			ValidateParameter.IsNotNull(jcMasterRepository, "jcMasterRepository");

			// Cost controls are fetched only here. A null result is allowed, and the properties
			// below then return their defaults instead of dereferencing it.
			_jcCostControls = jcMasterRepository.GetJobCostControls();
			_jcMasterRepository = jcMasterRepository;
		}

		#endregion
		#region Public Properties

		public JCCategoryUsage CategoryUsage
		{
			get
			{
                if (_jcCostControls == null)
                {
                    // defualt to category
                    return JCCategoryUsage.Category;
				}
			    return _jcCostControls.CategoryUsage;
			}
		}

		public BillingLevels DefaultBillingLevel
        {
            get
            {
                if (_jcCostControls==null)
                {
                    // default to Detail.
                    return BillingLevels.Detail;
                }
                return _jcCostControls.BillingLevel;
            }
        }

        public BillingMethods DefaultBillingMethod
        {
            get
            {
                if (_jcCostControls == null)
                {
                    // default to Standard
                    return BillingMethods.Standard;
                }
                return _jcCostControls.BillingMethod;
            }
        }

        public PeriodSizes DefaultPeriodSize
        {
            get
            {
                if (_jcCostControls == null)
                {
                    // defaul to monthly
                    return PeriodSizes.Monthly;
                }
                return _jcCostControls.PeriodSize;
            }
        }

        public GLRetrievalMethod GLRetrievalMethod
		{
			get
			{
                if (_jcCostControls == null)
                {
                    // default to summarize by cost code
                    return GLRetrievalMethod.SummarizingByCostCode;
                }
				return _jcCostControls.GLRetrievalMethod;
			}
		}

		public bool GLUsePrefix
		{
            get
            {
                if (_jcCostControls == null)
                {
                    return false;
                }
                return _jcCostControls.GLUsePrefix;
            }
		}

		/// <summary>
		/// Returns the cached controls as they are, which may be null, unlike the other properties
		/// that substitute defaults.
		/// </summary>
		public IJCCostControls JCCostControls
		{
			get
			{
				return _jcCostControls;
			}
		}

		public bool TrackingEquipmentUnits
		{
			get
			{
				if (_jcCostControls == null)
				{
					return false;
				}
				return _jcCostControls.TrackEquipmentUnits;
			}
		}

		public bool TrackingExtrasEnabled
		{
			get
			{
                if (_jcCostControls == null)
                {
                    // Default to disabled.
                    return false;
                }
				// Only EnabledForAllJobs counts as enabled; any other TrackingExtras value yields
				// false.
				return _jcCostControls.TrackExtras == TrackingExtras.EnabledForAllJobs;
			}
		}

		public bool TrackingLaborUnits
		{
			get
			{
				if (_jcCostControls == null)
				{
					// Default to false
					return false;
				}

				return _jcCostControls.TrackLaborUnits;
			}
		}

		public bool UseAlternateKey1
		{
            get
            {
                if (_jcCostControls == null)
                {
                    return false;
                }
                return _jcCostControls.UseAlternateKey1;
            }
		}

		public bool UseAlternateKey2
		{
		    get
		    {
		        if (_jcCostControls == null)
		        {
                    return false;
		        }
		        return _jcCostControls.UseAlternateKey2;
		    }
		}
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// A job whose billing method is 1 reports its own billing level; any other method, for
        /// example 0 or 2, reports Detail regardless of the stored level. The detail record is used
        /// directly, so the job must exist in the repository.
        /// </summary>
        public BillingLevels GetJobBillingLevel(string job)
		{
			IJobDetail jobDetailModel = _jcMasterRepository.GetJobDetail(job);

			if (jobDetailModel.BillingMethod != 1)
			{
				return BillingLevels.Detail;
			}
			return jobDetailModel.BillingLevel;
		}

		/// <summary>
		/// Like GetJobCostAccountGroup, this re-reads the job detail on every call; no per-job
		/// value is cached.
		/// </summary>
		public Int16 GetJobBillingMethod(string job)
		{
			IJobDetail jobDetailModel = _jcMasterRepository.GetJobDetail(job);
			return jobDetailModel.BillingMethod;
		}

		public Int16 GetJobCostAccountGroup(string job)
		{
			IJobDetail jobDetailModel = _jcMasterRepository.GetJobDetail(job);
			return jobDetailModel.CostAccountGroup;
		}

		public bool TrackingCostTypeUnits(int costType)
		{
			// Short-circuits to false when no controls were loaded; otherwise the controls decide
			// for the given cost type.
			return _jcCostControls != null && _jcCostControls.TrackingCostTypeUnits(costType);
		}

		#endregion
	}
}
