using System;
using System.Diagnostics.CodeAnalysis;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using JetBrains.Annotations;


namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// An interface for the JC Viewmodels to act as contracts.
    /// </summary>
    /// <remarks>
    /// The purpose of making and relying on such an interface is to
    /// hide the inheritance details from this project given the project is a shared project.
    /// </remarks>
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    public interface IJCViewModel
    {
        #region Properties
        /// <summary>
        /// Configuration View.
        /// </summary>
        /// <value>
        /// The view.
        /// </value>
        ISetupViewModelView View
        {
            // The getter is part of the contract every JC view model must supply, so setup code
            // that works only through this interface can reach the bound view without knowing the
            // concrete view model type.
            get;
            [UsedImplicitly]
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        bool IsDirty { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is creating new record.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        bool IsNewRecord { get; [UsedImplicitly] set; }

        #region Setup Framework Interface

        /// <summary>
        /// Sets the busy status indicator.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        void SetBusy(bool state);

        /// <summary>
        /// Called when [handle exception].
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="message">The message.</param>
        void OnHandleException(Exception ex, String message);

        /// <summary>
        /// Called when [show confirmation dialog].
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        bool OnShowConfirmationDialog(String title, String message);

        /// <summary>
        /// Called when [show message].
        /// </summary>
        /// <param name="message">The message.</param>
        void OnShowMessage(String message);
        #endregion
        #endregion
    }
}
