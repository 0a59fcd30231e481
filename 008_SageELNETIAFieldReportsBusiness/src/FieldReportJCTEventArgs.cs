using System;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// FieldReportJCT event args.
    /// </summary>
    public class FieldReportJCTEventArgs : System.EventArgs
    {
        /*Public Fields*/
        public string HelpTopic;

        /// <summary>
        /// Constructor requiring help topic arg.
        /// </summary>
        /// <param name="helpTopic"></param>
        public FieldReportJCTEventArgs(string helpTopic)
        {
            // The topic is stored as given, and null or empty is accepted, so handlers must check
            // it before use.
            this.HelpTopic = helpTopic;
        }
    }
}
