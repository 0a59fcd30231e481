/*
 * Declares field report checks for existence, add, update, save, remove, get, paging and
 * concurrency, plus conversion of a full entity into the parent context that the context checks
 * take.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRFieldReportFullServiceValidator
    {
        PJFRFieldReportParentContext ConvertFullFieldReportEntityToParent(PJFRFieldReport pjFRFieldReport);
        void FieldReportExists(PJFRFieldReportKey key);
        /// <summary>
        /// This overload also hands back the loaded record through an out parameter, which every
        /// normal return must assign.
        /// </summary>
        void FieldReportExists(PJFRFieldReportKey key, out PJFRFieldReport dbEntity);
        void FieldReportExists(double frid);
        void ValidateAdd(PJFRFieldReportSave entity);
        void ValidateConcurrency(PJFRFieldReportParentContext entityFieldReportParentContext);
        void ValidateFieldReportParentContext(PJFRFieldReportParentContext fieldReportParentContext, PJFRFieldReportParentContext dbFieldParentContext);
        void ValidateFieldReportParentContextExistsAndMatchesDB(PJFRFieldReportParentContext fieldReportParentContext);
        void ValidateGet(PJFRFieldReportKey key);
        void ValidateRemove(PJFRFieldReportFull entity);
        void ValidateSave(PJFRFieldReportSave entity);
        void ValidateUpdate(PJFRFieldReportSave entity);
        /// <summary>
        /// Takes the loaded entity alongside the save entity, so the caller loads it first, for
        /// example through the out overload of FieldReportExists.
        /// </summary>
        void ValidateUpdateForDPP(PJFRFieldReportSave entity, PJFRFieldReport dbEntity);
        /// <summary>
        /// Take is nullable while skip is not.
        /// </summary>
        void ValidateGetList(int? take, int skip);
    }
}
