/*
 * Metadata service for commitment change order details, built on MetaDataServiceBase and
 * constructed from an injected detail repository and custom description service. Five private
 * properties each fetch one custom description through GetCustomDescription on first use. Each
 * keeps the result in its own backing field, so later reads return the cached string without
 * another lookup.
 */
using System;
using System.Runtime.CompilerServices;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.MetaData
{
    public class PJDCommitmentChangeOrderDetailMetaDataService : MetaDataServiceBase, IPJDCommitmentChangeOrderDetailMetaDataService
    {
        #region Variables & Properties

        private readonly IPJDCommitmentChangeOrderDetailRepository _pjdCommitmentChangeOrderDetailRepository;
        /// <summary>
        /// Backing fields for the lazily loaded descriptions. A null value means the description
        /// has not been loaded yet.
        /// </summary>
        private string _jCCommitmentCustomDescription;
        private string _pjChangeOrderCustomDescription;
        private string _pjChangeRequestCustomDescription;
        private string _pJCommitmentCoCustomDescription;
        private string _tXTaxCustomDescription;

        /// <summary>
        /// The ?? pattern fetches only while the field is null, so a null result from
        /// GetCustomDescription is requested again on the next read. The key text is built with
        /// FormattableString.Invariant so the number is written the same way in every culture.
        /// </summary>
        private string JcCommitmentCustomDescription
        {
            get
            {
                return _jCCommitmentCustomDescription ?? (_jCCommitmentCustomDescription = GetCustomDescription(FormattableString.Invariant($"[{20}I]")));
            }
        }
        
        /// <summary>
        /// Follows the same lazy, cache-on-first-read pattern with its own key and backing field.
        /// </summary>
        private string PjChangeOrderCustomDescription
        {
            get { return _pjChangeOrderCustomDescription ?? (_pjChangeOrderCustomDescription = GetCustomDescription(FormattableString.Invariant($"[{652}I]"))); }
        }
        private string PjChangeRequestCustomDescription
        {
            get { return _pjChangeRequestCustomDescription ?? (_pjChangeRequestCustomDescription = GetCustomDescription(FormattableString.Invariant($"[{650}I]"))); }
        }
        private string PjCommitmentCoCustomDescription
        {
            get { return _pJCommitmentCoCustomDescription ?? (_pJCommitmentCoCustomDescription = GetCustomDescription(FormattableString.Invariant($"[{682}I]"))); }

        }
        /// <summary>
        /// Each property caches independently, so reading one never loads any of the others.
        /// </summary>
        private string TxTaxCustomDescription
        {
            get { return _tXTaxCustomDescription ?? (_tXTaxCustomDescription = GetCustomDescription(FormattableString.Invariant($"[{36}I]"))); }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The description service reaches the base constructor before the body validates it. Both
        /// arguments are then checked before the repository is stored.
        /// </summary>
        public PJDCommitmentChangeOrderDetailMetaDataService(IPJDCommitmentChangeOrderDetailRepository pjdCommitmentChangeOrderDetailRepository, ISQLCustomDescriptionService customDescriptionService) : base(customDescriptionService)
        {
            ValidateParameter.IsNotNull(pjdCommitmentChangeOrderDetailRepository, nameof(pjdCommitmentChangeOrderDetailRepository));
            ValidateParameter.IsNotNull(customDescriptionService, nameof(customDescriptionService));

            _pjdCommitmentChangeOrderDetailRepository = pjdCommitmentChangeOrderDetailRepository;
        }
        #endregion
    }
}
