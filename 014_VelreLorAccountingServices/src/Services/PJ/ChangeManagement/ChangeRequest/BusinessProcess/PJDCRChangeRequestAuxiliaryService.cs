/*
 * Provides the change request status choices. It reads the combo items named "Status" from the
 * change request repository and maps each item's ID and description into a
 * PJChangeRequestStatusDTO. The repository is resolved once from the Unity container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    ///<inheritdoc/>
    public class PJDCRChangeRequestAuxiliaryService : IPJDCRChangeRequestAuxiliaryService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;

        /// <summary>
        /// Constructor to initialize PJDCRChangeRequestAuxiliaryService
        /// </summary>
        /// <param name="container">Unity container</param>
        public PJDCRChangeRequestAuxiliaryService(Unity.IUnityContainer container)
        {
            // A null container throws before resolving.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
        }

        ///<inheritdoc/>
        public IList<PJChangeRequestStatusDTO> GetStatusValues()
        {
            // ToList returns a fixed list in the order the repository gives the items.
            return _pjChangeRequestRepository.GetComboItems("Status")
                .Select(i => new PJChangeRequestStatusDTO { Id = i.ItemID, Description = i.ItemDesc }).ToList();
        }
    }
}
