/*
 * Reads production units and percent complete for a job, extra and cost code, and fills job-cost
 * values into work-activity and job DTOs.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCPercentCompleteAndProductionUnitsInPlaceService
    {
        JCPercentCompleteAndProductionUnitsInPlaceByCostCode GetProductionUnitsInPlace(string job, string extra, string costCode);
        /// <summary>
        /// GetPercentComplete should be called when char(06)='Y'
        /// </summary>
        double GetPercentComplete(string job, string extra, string costCode, String category);
        /// <summary>
        /// Takes and returns the same entity type, so callers should use the returned object.
        /// </summary>
        PJFRWorkActivitiesFull GetJCValuesForWorkActivity(PJFRWorkActivitiesFull entity);
        JCPercentAndProductionDTO GetJCValuesForJCJobDTO(JCJobDTO jobValues);
    }
}
