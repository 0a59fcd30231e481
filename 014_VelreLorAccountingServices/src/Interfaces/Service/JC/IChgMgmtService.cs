using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingCore.Models;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// This interface is used to separate out the chgMgmt code from the PJController.
    /// It handles incrementing the batch number, and does the project level processing necessary 
    /// for a batch which has been sent to change management from the PJC
    /// </summary>
    public interface IChgMgmtService
    {
        /// <summary>
        /// Contract that drives change management processing for a batch and tracks its run number.
        /// </summary>
        string LastSuccessfulBatchNumber { get; }

        /// <summary>
        /// Unsigned, so the run number is never negative.
        /// </summary>
        uint IncrementAndReturnLastRun();

        /// <summary>
        /// The posting factory is passed in per call rather than held by the service.
        /// </summary>
        JCPostStatus ProcessChangeManagement(ChangeManagement chgMgmtEntity, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
