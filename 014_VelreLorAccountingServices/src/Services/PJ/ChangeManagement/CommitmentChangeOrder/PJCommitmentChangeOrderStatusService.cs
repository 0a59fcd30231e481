using VelreLor.AccountingServices.Interfaces.Services.PJ.CommitmentChangeOrder.BusinessProcess;
using System;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.Mobile.RolesProviderService;


namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.CommitmentChangeOrder
{
	/// <summary>
	/// Decides edit access to a commitment change order from three role checks and the order's
	/// Revise_Commitment and Release_to_Accounting flags; true means read only.
	/// </summary>
	public class PJCommitmentChangeOrderStatusService : IPJCommitmentChangeOrderStatusService
    {
      
        private readonly IRolesProviderService _rolesProviderService;
        private readonly IPJDCommitmentChangeOrderFullServiceValidator _pjCommitmentChangeOrderValidator;
        private readonly IPJDCommitmentChangeOrderRepository _pjdCommitmentChangeOrderRepository;

        public PJCommitmentChangeOrderStatusService(IPJDCommitmentChangeOrderFullServiceValidator pjCommitmentChangeOrderValidator, IRolesProviderService rolesProviderService, IPJDCommitmentChangeOrderRepository pjdCommitmentChangeOrderRepository)
        {
            _pjCommitmentChangeOrderValidator = pjCommitmentChangeOrderValidator;
            _rolesProviderService = rolesProviderService;
            _pjdCommitmentChangeOrderRepository = pjdCommitmentChangeOrderRepository;
        }
     
        /// <summary>
        /// This function take CCO Index as input parameter and return true if it is read only for using permissions and CCO's status.
        /// </summary>
        /// <param name="ccoIndex">Index received from UI</param>
        /// <returns></returns>
        public bool IsReadOnlyForCurrentUser(double ccoIndex)
        {
           
            // Validation runs before the lookup, so a rejected index throws instead of returning a
            // read-only answer.
            _pjCommitmentChangeOrderValidator.ValidateGet(ccoIndex);
            var ccoEntity = GetCCOEntityByIndex(ccoIndex);
            if (ccoEntity == null)
            {
                // A missing order is treated as read only rather than raising an error, so callers
                // cannot tell "not found" from "locked".
                return true;
            }
            var commitmentCOPermissionFlag = this._rolesProviderService.AuthorizeForCurrentUser("MP > Commitment COs");
            var reviseCommitmentPermissinosFlag = this._rolesProviderService.AuthorizeForCurrentUser("MP > Revise Commitment");
            var releaseCommitmentPermissionsFlag = this._rolesProviderService.AuthorizeForCurrentUser("MP > Release Commitment COs to Accounting");
            var ccoReviseCommitmentFlag = ccoEntity.Revise_Commitment;
            var ccoReleaseToAccoutingFlag = ccoEntity.Release_to_Accounting;

            //A user without the revise or release permissions cannot edit the CCO once it is flagged for revision or released.
            if (commitmentCOPermissionFlag
                && !releaseCommitmentPermissionsFlag
                && !reviseCommitmentPermissinosFlag
                && (ccoReleaseToAccoutingFlag || ccoReviseCommitmentFlag))
            {
                // Example: a user holding only the Commitment COs role sees an order with either
                // flag set as read only.
                return true;
            }

            //PM User with drafted CCO should be readonly
            if (commitmentCOPermissionFlag
                && releaseCommitmentPermissionsFlag
                && !reviseCommitmentPermissinosFlag
                && ccoReviseCommitmentFlag)
            {
                return true;
            }

            //PE/PE1 One with checked "RevisedCommitment Flag and has the [MP > Revise Commitment]role can revise commitment.
            if (commitmentCOPermissionFlag && reviseCommitmentPermissinosFlag && !releaseCommitmentPermissionsFlag && !ccoReviseCommitmentFlag && !ccoReleaseToAccoutingFlag)
            {
                return true;
            }


            // Every combination not matched above is editable, including a user with no Commitment
            // COs role at all, since each rule requires that role.
            return false;
        }
        private PJDCommitmentChangeOrder GetCCOEntityByIndex(double ccoIndex)
        {
            return _pjdCommitmentChangeOrderRepository.Get(new PJDCommitmentChangeOrderKey()
            {
                Commitment_CO_Index = ccoIndex
            });
        }
    }
}
