/*
 * Validates read, delete and create-from-commitment requests for commitment change orders. Every
 * permission check first calls ReloadUserCCOPermissions, which stores three role flags for the
 * current user in instance fields, and then reads those fields, so the decision uses a fresh
 * lookup. ValidateDelete turns a false result from CheckIfUserHasPermission into an
 * AuthorizationException. Creation gathers input problems into one ValidationException.
 * ValidateGet checks the index range and then asks the repository whether the record exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using Unity;
using AcctCoreProperties = VelreLor.AccountingCore.Properties;

using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    ///     Important notes:
    ///             Business Rules for this Validator:
    ///              - User must have the "Commitment COs" permission to interact with these entities
    ///              - User must have the "Revise Commitment" permission to delete Commitment COs when the Revise_Commitment flag is checked
    /// </summary>
    public class PJDCommitmentChangeOrderFullServiceValidator : IPJDCommitmentChangeOrderFullServiceValidator
    {
        private readonly IPJDCommitmentChangeOrderRepository _commitmentChangeOrderRepository;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
        private readonly IRolesProviderService _rolesProviderService;
        private readonly IJCCommitmentService _jcCommitmentService;

        /// <summary>
        /// These flags are written only by ReloadUserCCOPermissions and read by the checks that
        /// follow it, so any new check must reload them before reading or it will see stale values
        /// from an earlier call.
        /// </summary>
        private bool _userHasCommitmentCoPermission;
        private bool _userHasCommitmentCoReviseCommitmentPermission;
        private bool _userHasCommitmentCoReleaseToAccountingPermission;

        public PJDCommitmentChangeOrderFullServiceValidator(IUnityContainer container)
        {
            // A null container throws before any dependency is resolved, so a half-built validator
            // is never returned.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _commitmentChangeOrderRepository = container.Resolve<IPJDCommitmentChangeOrderRepository>();
            _sqlCustomDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
            _rolesProviderService = container.Resolve<IRolesProviderService>();
            _jcCommitmentService = container.Resolve<IJCCommitmentService>();
        }

        public PJDCommitmentChangeOrderFullServiceValidator(IPJDCommitmentChangeOrderRepository commitmentChangeOrderRepository, ISQLCustomDescriptionService sqlCustomDescriptionService, IRolesProviderService rolesProviderService, IJCCommitmentService jcCommitmentService)
        {
            _sqlCustomDescriptionService = sqlCustomDescriptionService;
            _commitmentChangeOrderRepository = commitmentChangeOrderRepository;
            _rolesProviderService = rolesProviderService;
            _jcCommitmentService = jcCommitmentService;
        }

        public void ValidateGet(double ccoIndex)
        {
            // Indexes below 1 are rejected without a repository call. For example, 0 and 0.5 fail
            // here, while 1 goes on to the existence lookup.
            if (ccoIndex < 1)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.InvalidGeneric, "Commitment Change Order"));

            // Only Commitment_CO_Index is set on the key, so existence depends on that value
            // alone.
            var key = new PJDCommitmentChangeOrderKey
            {
                Commitment_CO_Index = ccoIndex
            };
            if (!_commitmentChangeOrderRepository.Exists(key))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.InvariantCulture,
                        ValidationMessages.DoesNotExist, "400 - Commitment CO with Index " + ccoIndex));
            }
        }

        public void ValidateDelete(PJDCommitmentChangeOrder cco)
        {
            if (!CheckIfUserHasPermission(cco))
            {
                throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.DeleteCCONoPermission));
            }
        }

        public bool CheckIfUserHasPermission(PJDCommitmentChangeOrder cco)
        {
            // The result starts as allowed and each branch below can only deny it; the first
            // branch that matches decides. A null cco counts as having neither Revise_Commitment
            // nor Release_to_Accounting set.
            bool userHasPermission = true;

            ReloadUserCCOPermissions();

            bool doesReviseCommitment = (cco != null && cco.Revise_Commitment);
            bool doesReleaseToAccounting = (cco != null && cco.Release_to_Accounting);

            if (!_userHasCommitmentCoPermission)
            {
                // Without the base Commitment COs role, the other two roles are never consulted.
                userHasPermission = false;
            }
            else if (!_userHasCommitmentCoReviseCommitmentPermission && !_userHasCommitmentCoReleaseToAccountingPermission)
            {
                // The base role alone is not enough; the user also needs Revise Commitment or
                // Release to Accounting.
                userHasPermission = false;
            }
            else if (_userHasCommitmentCoReleaseToAccountingPermission && !_userHasCommitmentCoReviseCommitmentPermission && doesReviseCommitment)
            {
                // A user with Release but not Revise is denied only when the change order revises
                // the commitment. For example, roles (release=true, revise=false) with
                // cco.Revise_Commitment=true lands here.
                userHasPermission = false;
            }
            else if (_userHasCommitmentCoReviseCommitmentPermission && !_userHasCommitmentCoReleaseToAccountingPermission && !doesReviseCommitment && !doesReleaseToAccounting)
            {
                // A user with Revise but not Release is denied only when the change order has
                // neither flag set. A user holding both sub-roles reaches no deny branch and is
                // allowed.
                userHasPermission = false;
            }

            return userHasPermission;
        }

        public void ValidateCreateCCOFromCommitment(PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO dto)
        {
            var errors = new List<string>();

            // Authorization runs before the null test on dto, so a caller without the role gets
            // AuthorizationException even when dto is null.
            ReloadUserCCOPermissions();

            if (!_userHasCommitmentCoPermission)
            {
                throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages
                    .PJCCOPermissionError).ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }

            if (dto == null)
            {
                throw new ArgumentNullException(AcctCoreProperties.ValidationMessages.PassedArgumentNull);
            }

            // A blank or whitespace commitment is reported and the service lookup is skipped.
            // Otherwise the commitment service must return a non-null record for that value.
            if (string.IsNullOrWhiteSpace(dto.Commitment))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.PJCCOCommitmentRequired)
                    .ApplyCustomDescriptions(_sqlCustomDescriptionService));
            }
            else
            {
                var jcCommitment = _jcCommitmentService.GetCommitment(dto.Commitment);
                if (jcCommitment == null)
                {
                    errors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.PJCCOCommitmentNotFound,
                        dto.Commitment ?? "").ApplyCustomDescriptions(_sqlCustomDescriptionService));
                }
            }

            // Messages are thrown together. Because the two checks are in an either-or branch,
            // this list holds at most one message.
            if (errors.Any())
            {
                throw new ValidationException(string.Empty, string.Empty, errors);
            }
        }

        /// <summary>
        /// The roles provider is queried for all three role names on every call; no result is kept
        /// across calls except in the fields themselves.
        /// </summary>
        private void ReloadUserCCOPermissions()
        {
            _userHasCommitmentCoPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Commitment COs");
            _userHasCommitmentCoReviseCommitmentPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Revise Commitment");
            _userHasCommitmentCoReleaseToAccountingPermission = _rolesProviderService.AuthorizeForCurrentUser("MP > Release Commitment COs to Accounting");
        }
    }
}
