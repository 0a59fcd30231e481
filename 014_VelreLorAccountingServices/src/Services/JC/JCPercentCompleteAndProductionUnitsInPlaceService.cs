using System;
using System.Collections.ObjectModel;
using System.Globalization;

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads percent complete and production units in place. For percent complete, the most
    /// specific level given is the only one read: category, then cost code, then extra, then job.
    /// </summary>
    public class JCPercentCompleteAndProductionUnitsInPlaceService : IJCPercentCompleteAndProductionUnitsInPlaceService
    {
        #region Members
        private readonly IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository _jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository;
        private readonly IJCPercentCompleteByCategoryRepository _jcPercentCompleteByCategoryRepository;
        private readonly IJCPercentCompleteByExtraRepository _jcPercentCompleteByExtraRepository;
        private readonly IJCPercentCompleteByJobRepository _jcPercentCompleteByJobRepository;
        #endregion Members
        #region Constructors
        public JCPercentCompleteAndProductionUnitsInPlaceService(IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository,
            IJCPercentCompleteByCategoryRepository jcPercentCompleteByCategoryRepository,
            IJCPercentCompleteByExtraRepository jcPercentCompleteByExtraRepository,
            IJCPercentCompleteByJobRepository jcPercentCompleteByJobRepository)
        {
            _jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository = jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository ?? throw new ArgumentNullException("jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository");
            _jcPercentCompleteByCategoryRepository = jcPercentCompleteByCategoryRepository ?? throw new ArgumentNullException("jcPercentCompleteByCategoryRepository");
            _jcPercentCompleteByExtraRepository = jcPercentCompleteByExtraRepository ?? throw new ArgumentNullException("jcPercentCompleteByExtraRepository");
            _jcPercentCompleteByJobRepository = jcPercentCompleteByJobRepository ?? throw new ArgumentNullException("jcPercentCompleteByJobRepository");
        }
        #endregion Constructors
        #region Methods

        /// <summary>
        ///Gets the JCPercentAndProductionDTO for a given JCJobDTO.
        ///Use this method instead of binding to the JCPercentCompleteAndProductionUnitsInPlaceByCostCode
        ///table directly. This method will query on all job cost tables.
        ///Use any of the following fields on the JCJobDTO; Job Top, Cost Code Top, Extra Top
        /// </summary>
        /// <param name="jobValues"> An DTO that describes the top of the form where the current percent (and further records if blank)
        /// should be returned from.</param>
        /// <returns>An DTO that contains the Production and Percent information based on
        ///the top of the form.</returns>
        public JCPercentAndProductionDTO GetJCValuesForJCJobDTO(JCJobDTO jobValues)
        {
            if (jobValues == null)
            {
                var nullMessage = string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Job Values");
                throw new ValidationException(nullMessage, string.Empty, new Collection<string> { nullMessage });
            }

            // Percent complete is always set. Production fields stay at their defaults when there
            // is no cost code or no record.
            var PercentAndProductionDTO = new JCPercentAndProductionDTO();
            PercentAndProductionDTO.CurrentPercentComplete = GetPercentComplete(jobValues.Job, jobValues.Extra, jobValues.CostCode, jobValues.Category);
            var productionUnitsInPlace = GetProductionUnitsInPlace(jobValues.Job, jobValues.Extra, jobValues.CostCode);

            if (productionUnitsInPlace != null)
            {
                PercentAndProductionDTO.CurrentProductionUnitsInPlace = productionUnitsInPlace.JTD_Production_Units;
                PercentAndProductionDTO.ProductionUoM = productionUnitsInPlace.Production_Unit_Desc;
            }
            return PercentAndProductionDTO;
        }

        public PJFRWorkActivitiesFull GetJCValuesForWorkActivity(PJFRWorkActivitiesFull entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            var category = entity.WorkActivities.Category;
            var extra = entity.WorkActivities.Extra;
            var costCode = entity.WorkActivities.Cost_Code;
            var job = entity.FieldReportParentContext.Job;
            var productionUnitsInPlace = GetProductionUnitsInPlace(job, extra, costCode);
            // With no record, the units become 0 and the unit of measure becomes null, so values
            // from an earlier read are overwritten.
            entity.CurrentProductionUnitsInPlace = productionUnitsInPlace?.JTD_Production_Units ?? 0;
            entity.ProductionUoM = productionUnitsInPlace?.Production_Unit_Desc;
            entity.CurrentPercentComplete = GetPercentComplete(job, extra, costCode, category);
            return entity;
        }

        /// <summary>
        /// Gets the Percent Complete for a given job, extra, costcode, and category.
        /// Job will check the job/extra/costcode/category, then the job/extra/costcode, 
        /// then the job/extra, then just the job for items with a blank job/extra/costcode/category. 
        /// Returns zero percent when no record is found.
        /// </summary>
        public double GetPercentComplete(string job, string extra, string costCode, string category)
        {
            if (string.IsNullOrEmpty(category))
            {
                return GetPercentComplete(job, extra, costCode);
            }
            var items = _jcPercentCompleteByCategoryRepository.Get(new JCPercentCompleteByCategoryKey() { Category = category, Cost_Code = costCode, Extra = extra, Job = job });
            return items?.Percent_Complete ?? 0;
        }

        /// <summary>
        /// Gets a JCPercentCompleteandProductionUnitsInPlace object for a job, extra, and cost code.
        /// </summary>
        /// <returns>JCPercentCompleteandProductionUnitsInPlace with the production unit information filled 
        /// in, if it exists, or null for no information.</returns>
        public JCPercentCompleteAndProductionUnitsInPlaceByCostCode GetProductionUnitsInPlace(string job, string extra, string costCode)
        {
            // An empty cost code returns null without a query. GetProductionUnitsOfMeasurement has
            // no such check and queries with whatever cost code it is given.
            if (string.IsNullOrEmpty(costCode))
            {
                return null;
            }
            else
            {
                return _jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository.Get(new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey() { Cost_Code = costCode, Extra = extra, Job = job });
            }
        }

        /// <summary>
        /// Gets the production unit of measurement for a job, extra, and cost code.
        /// </summary>
        /// <returns>Returns the description of the unit of measurement, or null for no value.</returns>
        public string GetProductionUnitsOfMeasurement(string job, string extra, string costCode)
        {
            return _jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository.Get(new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey() { Cost_Code = costCode, Extra = extra, Job = job })?.Production_Unit_Desc;
        }

        private double GetPercentComplete(string job, string extra, string costCode)
        {
            if (string.IsNullOrEmpty(costCode))
            {
                return GetPercentComplete(job, extra);
            }
            var items = _jcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository.Get(new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey() { Cost_Code = costCode, Extra = extra, Job = job });
            return items?.Percent_Complete ?? 0;
        }

        /// <summary>
        /// An empty extra falls through to the job-level record. The job is never checked, so a
        /// null job is passed on in the key.
        /// </summary>
        private double GetPercentComplete(string job, string extra)
        {
            if (string.IsNullOrEmpty(extra))
            {
                return GetPercentComplete(job);
            }
            var items = _jcPercentCompleteByExtraRepository.Get(new JCPercentCompleteByExtraKey() { Job = job, Extra = extra });
            return items?.Percent_Complete ?? 0;
        }

        private double GetPercentComplete(string job)
        {
            var items = _jcPercentCompleteByJobRepository.Get(new JCPercentCompleteByJobKey() { Job = job });
            return items?.Percent_Complete ?? 0;
        }
        #endregion Methods
    }
}
