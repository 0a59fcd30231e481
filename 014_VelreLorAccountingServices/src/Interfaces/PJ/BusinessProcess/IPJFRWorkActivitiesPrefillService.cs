/*
 * Declares SavePrefillPrevious for an FRID; unlike the other prefill contracts, the caller also
 * supplies a JC posting service factory.
 */
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.PJ.BusinessProcess
{
    public interface IPJFRWorkActivitiesPrefillService
    {
        void SavePrefillPrevious(int FRID, IJCPostingServiceFactory jcPostingServiceFactory);
    }
}
