using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The pj document contact usage values the services name.
    /// </summary>
    public enum PJDocumentContactUsage
    {
        /// <summary>All Usage.</summary>
        AllUsage = 0,
        /// <summary>Change Order Detail.</summary>
        ChangeOrderDetail = 1,
        /// <summary>Change Order From.</summary>
        ChangeOrderFrom = 2,
        /// <summary>Change Order To.</summary>
        ChangeOrderTo = 3,
        /// <summary>Co Applicant.</summary>
        CoApplicant = 4,
        /// <summary>Commitment Change Order Detail.</summary>
        CommitmentChangeOrderDetail = 5,
        /// <summary>Company.</summary>
        Company = 6,
        /// <summary>Contractor.</summary>
        Contractor = 7,
        /// <summary>Design.</summary>
        Design = 8,
        /// <summary>FR Employee.</summary>
        FREmployee = 9,
        /// <summary>FR Equipment.</summary>
        FREquipment = 10,
        /// <summary>FR Extra.</summary>
        FRExtra = 11,
        /// <summary>FR Labor.</summary>
        FRLabor = 12,
        /// <summary>FR Location.</summary>
        FRLocation = 13,
        /// <summary>FR Received By.</summary>
        FRReceivedBy = 14,
        /// <summary>FR Requested By.</summary>
        FRRequestedBy = 15,
        /// <summary>Internal.</summary>
        Internal = 16,
        /// <summary>JC Vendor Contact.</summary>
        JCVendorContact = 17,
        /// <summary>MM Attendee.</summary>
        MMAttendee = 18,
        /// <summary>MM Item Originator.</summary>
        MMItemOriginator = 19,
        /// <summary>MM Orignator.</summary>
        MMOrignator = 20,
        /// <summary>Originator.</summary>
        Originator = 21,
        /// <summary>Person.</summary>
        Person = 22,
        /// <summary>Prepared By.</summary>
        PreparedBy = 23,
        /// <summary>Primary.</summary>
        Primary = 24,
        /// <summary>Request Type.</summary>
        RequestType = 25,
        /// <summary>Return Contractor1.</summary>
        ReturnContractor1 = 26,
        /// <summary>Return Contractor2.</summary>
        ReturnContractor2 = 27,
        /// <summary>Secondary.</summary>
        Secondary = 28,
        /// <summary>Thru Receiver.</summary>
        ThruReceiver = 29,
        /// <summary>To.</summary>
        To = 30,
        /// <summary>Visitor Primary.</summary>
        VisitorPrimary = 31,
        /// <summary>Visitor PTP Visited.</summary>
        VisitorPTPVisited = 32,
        /// <summary>Visitor Vendor.</summary>
        VisitorVendor = 33,
    }
}
