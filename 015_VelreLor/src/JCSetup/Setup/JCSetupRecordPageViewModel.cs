using System;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// A setup page that shows the record's own fields through its view (the setup view model is its data).
    /// </summary>
    [CLSCompliant(false)]
    public class JCSetupRecordPageViewModel : JCSetupPageViewModelBase
    {
        /// <summary>
        /// Creates the page with its name, its help topic and the model properties it audits.
        /// </summary>
        public JCSetupRecordPageViewModel(string name, string helpTopic, params string[] auditedProperties)
            : base(name, helpTopic, auditedProperties)
        {
        }
    }
}
