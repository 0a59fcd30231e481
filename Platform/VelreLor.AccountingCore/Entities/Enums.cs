using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Value lists of the change request pages (statuses, contact usages, custom lists, document types).
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// The change request statuses as stored: 1 not issued (draft), 2 to 4 the company's own (potential, submitted,
        /// verbal okay), 5 to 7 approved, 8 denied, 9 voided.
        /// </summary>
        public enum CRStatus
        {
            /// <summary>Approved.</summary>
            Approved = 7,
            /// <summary>Approved Not Released.</summary>
            ApprovedNotReleased = 5,
            /// <summary>Approved Released.</summary>
            ApprovedReleased = 6,
            /// <summary>Custom1.</summary>
            Custom1 = 2,
            /// <summary>Custom2.</summary>
            Custom2 = 3,
            /// <summary>Custom3.</summary>
            Custom3 = 4,
            /// <summary>Denied.</summary>
            Denied = 8,
            /// <summary>Draft.</summary>
            Draft = 1,
            /// <summary>Voided.</summary>
            Voided = 9,
        }

        /// <summary>
        /// The change request type values the services name.
        /// </summary>
        public enum ChangeRequestType
        {
            /// <summary>Normal.</summary>
            Normal = 0,
        }

        /// <summary>
        /// The contact usage values the services name.
        /// </summary>
        public enum ContactUsage
        {
            /// <summary>CC.</summary>
            CC = 2,
            /// <summary>From.</summary>
            From = 3,
            /// <summary>To.</summary>
            To = 1,
        }

        /// <summary>
        /// The pj custom list values the services name (the custom status terms are field codes 536 to 538).
        /// </summary>
        public enum PJCustomList
        {
            /// <summary>CR Misc.</summary>
            CRMisc = 0,
            /// <summary>CR Status Custom1.</summary>
            CRStatusCustom1 = 536,
            /// <summary>CR Status Custom2.</summary>
            CRStatusCustom2 = 537,
            /// <summary>CR Status Custom3.</summary>
            CRStatusCustom3 = 538,
            /// <summary>Reason.</summary>
            Reason = 4,
            /// <summary>Urgency.</summary>
            Urgency = 5,
        }

        /// <summary>
        /// The pj document type values the services name.
        /// </summary>
        public enum PJDocumentType
        {
            /// <summary>Change Request.</summary>
            ChangeRequest = 9,
        }

        /// <summary>
        /// The pricing methods of a change request (0 is unset; lump sum with markup percentages is 1, time and
        /// materials 2, as BilpLiteralsMD numbers them).
        /// </summary>
        public enum PricingMethod
        {
            /// <summary>Markup Percentage (lump sum).</summary>
            MarkupPercentage = 1,
        }

        /// <summary>
        /// The revenue status values the services name.
        /// </summary>
        public enum RevenueStatus
        {
            /// <summary>None.</summary>
            None = 0,
        }
    }
}
