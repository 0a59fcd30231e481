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
    public class MeetingMinutesDocumentTypeHelper : DocumentTypeHelperBase, IDocumentTypeHelper
    {
        // The repository for PJDMeetingMinutes.
        private readonly IPJDMeetingMinutesRepository _repository;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MeetingMinutesDocumentTypeHelper(IPJDMeetingMinutesRepository repository) : base(PJDocumentType.MeetingMinutes) => this._repository = repository;

        /// <summary>
        /// Checks whether an instance of a document with the given index exists.
        /// </summary>
        public bool DoesIndexExist(double index) => this._repository.Exists(new PJDMeetingMinutesKey { MeetingMinutesIndex = index });

        /// <summary>
        /// Provides the parent index.
        /// </summary>
        public override double GetParentIndex(double index) => 0;

        /// <summary>
        /// Indicates whether the contact usage is valid for the document type.
        /// </summary>
        public override bool IsContactUsageValidForType(PJDocumentContactUsage contactUsage)
        {
            // Meeting minutes accept only the MMOrignator usage. Attendee and item originator
            // usages are rejected here, because those usages belong to the attendee and item
            // helpers.
            switch (contactUsage)
            {
                case PJDocumentContactUsage.MMOrignator:
                    return true;

                default:
                    return false;
            }
        }
    }
}
