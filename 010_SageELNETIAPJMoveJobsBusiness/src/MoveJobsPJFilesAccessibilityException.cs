/*
 * Turns a file opener's failure into an exception whose message is the opener's error text, and
 * stores a title plus a status-dependent text fragment in the Data dictionary for whoever displays
 * the error. The other constructors are the usual message, inner-exception and serialization ones,
 * and they add no Data entries.
 */
using System;
using System.Runtime.Serialization;
using Sage.Business.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    [Serializable]
    public class MoveJobsPJFilesAccessibilityException : Exception
    {       
        #region MoveJobsPJFilesAccessibilityException constructor
        public MoveJobsPJFilesAccessibilityException() { }

        public MoveJobsPJFilesAccessibilityException(PervasiveFileOpener pjFileOpener) : base(pjFileOpener.GetError)
        {
            this.Data.Add(@"ErrorTitle", pjFileOpener.GetErrorTitle);
            var stringRetriever = new StringRetriever();
            // This default fragment stays in place for every status not matched below, including
            // UnhandledException.
            string preProcessingPageAddition = //DEFAULT
                stringRetriever.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel_CompleteTask);

            switch (pjFileOpener.GetStatus)
            {
                case PervasiveFileOpenerStatus.PervasiveFileTooBig:
                    preProcessingPageAddition = stringRetriever.GetString(
                        StringRetriever.ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel_MoveLater);
                    break;
                case PervasiveFileOpenerStatus.PervasiveFileCantBeOpenInUpdateMode:
                    preProcessingPageAddition = stringRetriever.GetString(
                        StringRetriever.ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel);
                    break;
                case PervasiveFileOpenerStatus.UnhandledException:
                    // An unhandled failure only gets a marker entry, and its fragment remains the
                    // default.
                    this.Data.Add(@"UnhandledError", @"UnhandledError");
                    break;
            }
            // Added after the switch so that each status, matched or not, ends with exactly one
            // PreProcessingPageAddition entry.
            this.Data.Add(@"PreProcessingPageAddition", preProcessingPageAddition);
        }

        public MoveJobsPJFilesAccessibilityException(string message) : base(message) { }

        public MoveJobsPJFilesAccessibilityException(string message, Exception innerException)
            : base(message, innerException) { }

        protected MoveJobsPJFilesAccessibilityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
