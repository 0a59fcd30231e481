using System;
using System.Diagnostics.CodeAnalysis;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingServices.Interfaces.Service.GL;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using Unity;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// ServiceContainer for JC F4 Look-up Files.
    /// </summary> 
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Genuine acronym")]
    [CLSCompliant(false)]
    public interface IF4SharedSearchServiceContainer
    {
        #region Properties

        /// <summary>
        /// Gets or sets the configuration container.
        /// </summary>
        /// <value>
        /// The configuration container.
        /// </value>
        UnityContainer ConfigurationContainer { get; set; }

        /// <summary>
        /// Gets a value indicating whether [audit activity].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [audit activity]; otherwise, <c>false</c>.
        /// </value>
        bool AuditActivity { get; }

        /// <summary>
        /// Gets the cost code service.
        /// </summary>
        /// <value>
        /// The cost code service.
        /// </value>
        ICostCodeService CostCodeService { get; }
        /// <summary>
        /// Gets the job service.
        /// </summary>
        /// <value>
        /// The job service.
        /// </value>
        IJCJobService JobService { get; }

        /// <summary>
        /// Gets the extra service.
        /// </summary>
        /// <value>
        /// The extra service.
        /// </value>
        IExtraService ExtraService { get; }

        /// <summary>
        /// Gets the category service.
        /// </summary>
        /// <value>
        /// The category service.
        /// </value>
        ICategoryService CategoryService { get; }

        /// <summary>
        /// Gets the G l service.
        /// </summary>
        /// <value>
        /// The G l service.
        /// </value>
        IGLService GLService { get; }
        /// <summary>
        /// Gets the custom description service.
        /// </summary>
        /// <value>
        /// The custom description service.
        /// </value>
        ICustomDescriptionService CustomDescriptionService { get; }
        /// <summary>
        /// Gets the formatting thread safe service.
        /// </summary>
        /// <value>
        /// The formatting thread safe service.
        /// </value>
        IFormattingThreadSafeService FormattingThreadSafeService { get; }

        /// <summary>
        /// Gets the JC master service.
        /// </summary>
        /// <value>
        /// The JC master service.
        /// </value>
        IJCMasterService JCMasterService { get; }

        /// <summary>
        /// Gets the standard category service.
        /// </summary>
        /// <value>
        /// The standard category service.
        /// </value>
        IStandardCategoryService StandardCategoryService { get; }

        /// <summary>
        /// Gets the standard cost code service.
        /// </summary>
        /// <value>
        /// The standard cost code service.
        /// </value>
        IStandardCostCodeService StandardCostCodeService { get; }

        /// <summary>
        /// Gets a value indicating whether [client runs with instance rls enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [client runs with instance rls enabled]; otherwise, <c>false</c>.
        /// </value>
        bool UsingJobRLS { get; }

        #endregion
    }
}
