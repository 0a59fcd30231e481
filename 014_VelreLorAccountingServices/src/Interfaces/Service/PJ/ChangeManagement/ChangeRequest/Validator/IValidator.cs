/*
 * Declares a generic void check over any DTO type, with no constraint on that type.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IValidator<TDto>
    {
        void Validate(TDto dto);
    }

}
