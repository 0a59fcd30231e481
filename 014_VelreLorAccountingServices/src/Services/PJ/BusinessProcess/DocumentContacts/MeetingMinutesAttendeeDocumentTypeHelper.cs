using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.PJ.DocumentContacts;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts
{
    /// <summary>
    /// The class represents a helper that can check whether a document exists.
    /// </summary>
    public class MeetingMinutesAttendeeDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJDMeetingMinutesAttendee.
        private readonly IPJDMeetingMinutesAttendeeRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MeetingMinutesAttendeeDocumentTypeHelper(IPJDMeetingMinutesAttendeeRepository repository) : base(PJDocumentType.MeetingMinutesAttendee) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJDMeetingMinutesAttendeeKey { AttendeeSequence = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJDMeetingMinutesAttendeeKey { AttendeeSequence = index })?.MeetingMinutesIndex);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // An attendee record accepts only the MMAttendee usage. Every other usage, including
            // the meeting originator usages, goes to the default branch and is rejected.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.MMAttendee:
                    return true;

                default:
                    return false;
            }
        }
    }
}
