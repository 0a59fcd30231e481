/*
 * Saves, deletes, lists and fetches report groups, validating each request first. Reports that
 * belong to no group appear as an "Unassigned" pseudo-group whose id is Guid.Empty. Its reports
 * come from the report repository with ViewMode "GROUPED" and an empty group-name filter.
 * GetList(bool) appends it, and GetGroupById recognises the empty id and rebuilds it.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Services
{
    public class ReportGroupSQLService : IReportGroupSQLService
    {
        private IReportGroupSQLRepository _repository;
        private IReportSQLRepository _reportRepository;
        private IReportGroupSQLServiceValidator _validator;
        public ReportGroupSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IReportGroupSQLRepository>();
            _reportRepository = container.Resolve<IReportSQLRepository>();
            _validator = container.Resolve<IReportGroupSQLServiceValidator>();
        }

        public ReportGroupDefinition SaveGroup(ReportGroupSaveDTO dto)
        {
            _validator.ValidateSave(dto);
            return _repository.Save(dto);
        }

        public void DeleteReportGroup(ReportGroupDeleteDTO dto)
        {
            _validator.ValidateDelete(dto);

            // The repository's delete takes the entity rather than the id, so the group is loaded
            // first.
            ReportGroupDefinition existingEntity = _repository.GetReportGroup(dto.Id);

            _repository.DeleteReportGroup(existingEntity);
        }

        public IEnumerable<ReportGroupListDTO> GetList(bool excludeUnassigned)
        {
            var groups = _repository.GetList();

            // convert to DTO
            var returnList = new List<ReportGroupListDTO>();
            foreach (var group in groups)
            {
                // CountOfReports is the size of each group's loaded Reports collection.
                ReportGroupListDTO item = 
                    new ReportGroupListDTO() { ReportGroupId = group.ReportGroup._Id, Name = group.ReportGroup.Name, CountOfReports = group.Reports.Count };
                returnList.Add(item);
            }

            if (!excludeUnassigned)
            {
                // Add unassigned group
		        var unassignedReports = _reportRepository.GetReportList(new ReportListDTO() { ViewMode = "GROUPED", SortField = "Name" }, string.Empty).list;

                // new Guid() equals Guid.Empty, so passing this id to GetGroupById takes the
                // Unassigned branch; the count comes from the ungrouped report query above.
                ReportGroupListDTO unassignedItem = 
                    new ReportGroupListDTO() { ReportGroupId = new Guid(), Name = "Unassigned", CountOfReports = unassignedReports.Count };
                returnList.Add(unassignedItem);
            }

            return returnList;

        }

        public ReportGroupDefinition GetGroupById(Guid id)
        {
            // The Unassigned group is built in memory rather than loaded, and ValidateGetById is
            // skipped for it.
            if (id.Equals(Guid.Empty))  // Unassigned
            {
                ReportGroupDefinition groupDefinition = new ReportGroupDefinition();
                groupDefinition.ReportGroup = new ReportGroup() { Name = "Unassigned" };
                groupDefinition.Reports = _reportRepository.GetReportList(new ReportListDTO() { ViewMode = "GROUPED", SortField = "Name" }, string.Empty).list;
                return groupDefinition;
            }

            _validator.ValidateGetById(id);
            return _repository.GetReportGroup(id);
        }

        /// <summary>
        /// Overload that returns the repository's enhanced list for a search DTO, unlike
        /// GetList(bool), which maps groups to DTOs and may add Unassigned.
        /// </summary>
        public ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto)
        {
            _validator.ValidateGetList(dto);
            return _repository.GetList(dto);
        }

    }
}
