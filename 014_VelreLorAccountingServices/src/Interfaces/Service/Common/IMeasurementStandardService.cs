/*
 * Extends IService with a parameterless Get that returns a string.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    public interface IMeasurementStandardService : IService
    {
        string Get();
    }
}
