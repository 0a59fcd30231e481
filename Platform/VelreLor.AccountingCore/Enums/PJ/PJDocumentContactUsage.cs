using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The usages of a PJ document's contacts as stored (DCTYPE): the codes of each document type, named as the
    /// services name them (To 1, Cc 2, From 3, received from 4, returned 5, answered 6, forwarded 7, held 8,
    /// attendee 9, responsible 10, prepared by 11, initiated by 13, given by 14, misc 15, renting party 17, employee 18,
    /// party involved 19, subcontractor 20, received by 21, freight company 22, purchased from 23, visiting company 24,
    /// person visited 25, internal follow-up 26).
    /// </summary>
    public enum PJDocumentContactUsage
    {
        /// <summary>All Usage.</summary>
        AllUsage = 0,
        /// <summary>Change Order Detail.</summary>
        ChangeOrderDetail = 15,
        /// <summary>Change Order From.</summary>
        ChangeOrderFrom = 3,
        /// <summary>Change Order To.</summary>
        ChangeOrderTo = 1,
        /// <summary>Co Applicant.</summary>
        CoApplicant = 2,
        /// <summary>Commitment Change Order Detail.</summary>
        CommitmentChangeOrderDetail = 15,
        /// <summary>Company.</summary>
        Company = 4,
        /// <summary>Contractor.</summary>
        Contractor = 7,
        /// <summary>Design.</summary>
        Design = 6,
        /// <summary>FR Employee.</summary>
        FREmployee = 19,
        /// <summary>FR Equipment.</summary>
        FREquipment = 17,
        /// <summary>FR Extra.</summary>
        FRExtra = 20,
        /// <summary>FR Labor.</summary>
        FRLabor = 18,
        /// <summary>FR Location.</summary>
        FRLocation = 22,
        /// <summary>FR Received By.</summary>
        FRReceivedBy = 21,
        /// <summary>FR Requested By.</summary>
        FRRequestedBy = 23,
        /// <summary>Internal.</summary>
        Internal = 14,
        /// <summary>JC Vendor Contact.</summary>
        JCVendorContact = 10,
        /// <summary>MM Attendee.</summary>
        MMAttendee = 9,
        /// <summary>MM Item Originator.</summary>
        MMItemOriginator = 10,
        /// <summary>MM Orignator.</summary>
        MMOrignator = 11,
        /// <summary>Originator.</summary>
        Originator = 3,
        /// <summary>Person.</summary>
        Person = 1,
        /// <summary>Prepared By.</summary>
        PreparedBy = 3,
        /// <summary>Primary.</summary>
        Primary = 3,
        /// <summary>Request Type.</summary>
        RequestType = 13,
        /// <summary>Return Contractor1.</summary>
        ReturnContractor1 = 5,
        /// <summary>Return Contractor2.</summary>
        ReturnContractor2 = 8,
        /// <summary>Secondary.</summary>
        Secondary = 1,
        /// <summary>Thru Receiver.</summary>
        ThruReceiver = 2,
        /// <summary>To.</summary>
        To = 1,
        /// <summary>Visitor Primary.</summary>
        VisitorPrimary = 26,
        /// <summary>Visitor PTP Visited.</summary>
        VisitorPTPVisited = 25,
        /// <summary>Visitor Vendor.</summary>
        VisitorVendor = 24,
    }
}
