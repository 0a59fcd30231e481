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
    public class MeetingMinutesItemDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJDMeetingMinutesItem.
        private readonly IPJDMeetingMinutesItemRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MeetingMinutesItemDocumentTypeHelper(IPJDMeetingMinutesItemRepository repository) : base(PJDocumentType.MeetingMinutesItem) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJDMeetingMinutesItemKey { MeetingMinutesItmSeqnc = index.ToString(System.Globalization.CultureInfo.CurrentCulture) });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => this.GetParentIndex(index, () => this._repository.Get(new PJDMeetingMinutesItemKey { MeetingMinutesItmSeqnc = index.ToString(System.Globalization.CultureInfo.CurrentCulture) })?.MeetingMinutesIndex);

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // A meeting minutes item accepts only MMItemOriginator. Every other usage, including
            // the attendee and minutes originator usages, goes to the default branch and returns
            // false.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.MMItemOriginator:
                    return true;

                default:
                    return false;
            }
        }
    }
}
