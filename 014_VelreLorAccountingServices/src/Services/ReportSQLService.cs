/*
 * Validates and forwards report operations to the report repository. GetReportList turns a filter
 * group id into a group name for the grouped view. Save enforces unique report names and creates
 * any new groups the report names before the report itself is saved. New groups are created
 * through the report group service, so they pass its validation.
 */
using System;
using System.Globalization;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Services
{
    public class ReportSQLService : IReportSQLService
    {
        private IReportSQLRepository _repository;
        private IReportSQLServiceValidator _validator;
        private IReportGroupSQLRepository _reportGroupRepository;
        private IReportGroupSQLService _reportGroupService;

        public ReportSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IReportSQLRepository>();
            _validator = container.Resolve<IReportSQLServiceValidator>();
            _reportGroupRepository = container.Resolve<IReportGroupSQLRepository>();
            _reportGroupService = container.Resolve<IReportGroupSQLService>();
        }

        public void Delete(ReportDeleteDTO dto)
        {
            _validator.ValidateDelete(dto);
            _repository.Delete(dto.Id);
        }

        public ReportDefinition GetById(Guid id)
        {
            _validator.ValidateGetById(id);
            return _repository.GetReportById(id);
        }

        public bool IsNameExisting(string reportName)
        {
            return _repository.IsNameExisting(reportName);
        }

        public bool CanUserAccessReport(Guid id)
        {
            return _repository.CanUserAccessReport(id);
        }

        public Report_List.EnhancedList GetReportList(ReportListDTO dto)
        {
            string filterGroupName = string.Empty;
            _validator.ValidateGetReportList(dto);

            // ViewMode is matched case-insensitively; a null ViewMode skips the lookup. If the
            // group is not found, the filter name stays empty, which is the same filter
            // ReportGroupSQLService uses to fetch unassigned reports.
            if (dto.ViewMode?.ToUpperInvariant() == "GROUPED")
            {
                ReportGroupDefinition reportGroup = _reportGroupRepository.GetReportGroup(dto.FilterGroupId);

                if (reportGroup?.ReportGroup != null)
                {
                    filterGroupName = reportGroup.ReportGroup.Name; 
                }
            }

            return this._repository.GetReportList(dto, filterGroupName);
        }

        public ReportDefinition Save(ReportDefinition dto)
        {

            _validator.ValidateSave(dto);

            // An update requires the stored report to exist, otherwise a concurrency
            // ValidationException is thrown.
            if (dto.ID.HasValue)
            {
                var existing = GetById(dto.ID.Value);

                if (existing == null)
                {
                    throw new ValidationException(string.Format(
                        CultureInfo.CurrentCulture, ValidationMessages.ConcurrencyDeletedOrNotFound, "Report"));
                }

                // Uniqueness is checked only when the name changes, so saving under the current
                // name passes; e.g. renaming to "Costs" throws when "Costs" already exists.
                if ((dto.Name != existing.Name) && IsNameExisting(dto.Name))
                {
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "{0} already exists.", dto.Name));
                }
            }
            else if (IsNameExisting(dto.Name))
            {
                // A new report, with no ID, must use a name that is not yet taken.
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, "{0} already exists.", dto.Name));
            }

            if (dto.Groups != null)
            {
                foreach (ReportGroupDTO rptGroup in dto.Groups)
                {
                    // An empty id marks a group to create; its new id is written back into the
                    // DTO, so the repository Save receives real group ids.
                    if (rptGroup.Id == Guid.Empty)
                    {
                        ReportGroupSaveDTO createdNewGroup = new ReportGroupSaveDTO() { Name = rptGroup.Name};

                        ReportGroupDefinition reportGroup = _reportGroupService.SaveGroup(createdNewGroup);

                        rptGroup.Id = reportGroup.ReportGroup._Id;
                    }
                }
            }

            return _repository.Save(dto);
        }
    }
}
