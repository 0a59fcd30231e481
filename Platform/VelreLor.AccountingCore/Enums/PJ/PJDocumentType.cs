using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The pj document type values the services name.
    /// </summary>
    public enum PJDocumentType
    {
        /// <summary>Change Order.</summary>
        ChangeOrder = 11,
        /// <summary>Change Request.</summary>
        ChangeRequest = 9,
        /// <summary>Change Request Detail.</summary>
        ChangeRequestDetail = 10,
        /// <summary>Commitment Change Order.</summary>
        CommitmentChangeOrder = 12,
        /// <summary>Commitment Change Order Detail.</summary>
        CommitmentChangeOrderDetail = 13,
        /// <summary>Correspondence.</summary>
        Correspondence = 8,
        /// <summary>Drawing Log.</summary>
        DrawingLog = 7,
        /// <summary>FR Equipment.</summary>
        FREquipment = 15,
        /// <summary>FR Event.</summary>
        FREvent = 16,
        /// <summary>FR Extra.</summary>
        FRExtra = 17,
        /// <summary>FR Field Report.</summary>
        FRFieldReport = 14,
        /// <summary>FR Labor.</summary>
        FRLabor = 18,
        /// <summary>FR Material.</summary>
        FRMaterial = 19,
        /// <summary>FR Subcontractor.</summary>
        FRSubcontractor = 20,
        /// <summary>Meeting Minutes.</summary>
        MeetingMinutes = 4,
        /// <summary>Meeting Minutes Attendee.</summary>
        MeetingMinutesAttendee = 6,
        /// <summary>Meeting Minutes Item.</summary>
        MeetingMinutesItem = 5,
        /// <summary>RFI.</summary>
        RFI = 1,
        /// <summary>Submittal.</summary>
        Submittal = 2,
        /// <summary>Transmittal.</summary>
        Transmittal = 3,
        /// <summary>Visitor.</summary>
        Visitor = 21,
        /// <summary>Work Activity.</summary>
        WorkActivity = 22,
    }
}
