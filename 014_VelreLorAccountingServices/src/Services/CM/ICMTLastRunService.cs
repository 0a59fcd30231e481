/*
 * Two parameterless calls, each returning an unsigned integer for a run counter.
 */
namespace VelreLor.AccountingServices.Services.CM
{
    public interface ICMTLastRunService
    {
        uint GetAndIncrementLastRun();
        uint GetAndIncrementLastCashDetailRun();
    }
}
