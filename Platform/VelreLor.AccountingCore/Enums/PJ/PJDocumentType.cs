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
        ChangeOrder = 0,
        /// <summary>Change Request.</summary>
        ChangeRequest = 1,
        /// <summary>Change Request Detail.</summary>
        ChangeRequestDetail = 2,
        /// <summary>Commitment Change Order.</summary>
        CommitmentChangeOrder = 3,
        /// <summary>Commitment Change Order Detail.</summary>
        CommitmentChangeOrderDetail = 4,
        /// <summary>Correspondence.</summary>
        Correspondence = 5,
        /// <summary>Drawing Log.</summary>
        DrawingLog = 6,
        /// <summary>FR Equipment.</summary>
        FREquipment = 7,
        /// <summary>FR Event.</summary>
        FREvent = 8,
        /// <summary>FR Extra.</summary>
        FRExtra = 9,
        /// <summary>FR Field Report.</summary>
        FRFieldReport = 10,
        /// <summary>FR Labor.</summary>
        FRLabor = 11,
        /// <summary>FR Material.</summary>
        FRMaterial = 12,
        /// <summary>FR Subcontractor.</summary>
        FRSubcontractor = 13,
        /// <summary>Meeting Minutes.</summary>
        MeetingMinutes = 14,
        /// <summary>Meeting Minutes Attendee.</summary>
        MeetingMinutesAttendee = 15,
        /// <summary>Meeting Minutes Item.</summary>
        MeetingMinutesItem = 16,
        /// <summary>RFI.</summary>
        RFI = 17,
        /// <summary>Submittal.</summary>
        Submittal = 18,
        /// <summary>Transmittal.</summary>
        Transmittal = 19,
        /// <summary>Visitor.</summary>
        Visitor = 20,
        /// <summary>Work Activity.</summary>
        WorkActivity = 21,
    }
}
