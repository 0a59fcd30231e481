/*
 * Keeps a change request's status and its per-stage price fields in step. A caller passes either a
 * status label, which is mapped to a numeric code, or the code itself. Status is then set, and
 * Total_Price is copied into the price field that matches the new code. A move to a lower code
 * also clears the price fields of later stages, while Denied and Voided copy a price only from
 * certain prior codes.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    public abstract class PJDCRChangeRequestServiceBase
    {
        #region Protected Methods
        protected void UpdateChangeRequestStatus(PJChangeRequest changeRequest, string newCRStatus)
        {
            // The label is mapped to its code first, so both overloads run the same price logic.
            UpdateChangeRequestStatus(changeRequest, MapChangeRequestStatus(newCRStatus));
        }

        protected void UpdateChangeRequestStatus(PJChangeRequest changeRequest, short newCRStatus)
        {
            // This is computed before Status is overwritten, so it holds old minus new. A move
            // from 4 to 2 gives 2, a backward move; keeping the same status gives 0, so no field
            // is cleared.
            int oldStatus = changeRequest.Status - newCRStatus;
            if (changeRequest.Status != newCRStatus)
            {
                changeRequest.Status = newCRStatus;
            }

            switch (newCRStatus)
            {
                case 1: //Not Issued 
                    changeRequest.Not_Issued_Price = changeRequest.Total_Price;
                    // Only a backward move clears the later-stage prices; a forward move leaves
                    // them as they were.
                    if (oldStatus > 0)
                    {
                        changeRequest.Potential_CO_Price = 0;
                        changeRequest.CO_Request_Price = 0;
                        changeRequest.Verbal_Okay_Price = 0;
                        changeRequest.Approved_Price = 0;

                    }
                    break;
                case 2: //Potential
                    changeRequest.Potential_CO_Price = changeRequest.Total_Price;
                    if (oldStatus > 0)
                    {
                        changeRequest.CO_Request_Price = 0;
                        changeRequest.Verbal_Okay_Price = 0;
                        changeRequest.Approved_Price = 0;
                    }
                    break;
                case 3://Submitted
                    changeRequest.CO_Request_Price = changeRequest.Total_Price;
                    if (oldStatus > 0)
                    {
                        changeRequest.Verbal_Okay_Price = 0;
                        changeRequest.Approved_Price = 0;
                    }
                    break;
                case 4://Verbal okay
                    changeRequest.Verbal_Okay_Price = changeRequest.Total_Price;
                    if (oldStatus > 0)
                    {
                        changeRequest.Approved_Price = 0;
                    }
                    break;
                case 8://Denied
                    // With new code 8, a difference of -7 means the old code was 1, and -1 means
                    // it was 7. Any other prior code leaves all prices unchanged.
                    if (oldStatus == -7)
                    {
                        changeRequest.Not_Issued_Price = changeRequest.Total_Price;
                    }
                    if (oldStatus == -1)
                    {
                        changeRequest.Not_Issued_Price = changeRequest.Total_Price;
                    }
                    break;
                case 9://Voided
                    // With new code 9, a difference of -8 means the old code was 1, and -5 means
                    // it was 4.
                    if (oldStatus == -8)
                    {
                        changeRequest.Not_Issued_Price = changeRequest.Total_Price;
                    }
                    if (oldStatus == -5)
                    {
                        changeRequest.Approved_Price = changeRequest.Total_Price;
                    }
                    break;
                // Codes 5, 6 and 7 set Approved_Price without clearing any other field, whatever
                // the direction of the move.
                case 5:
                case 6:
                case 7://Approved statuses
                    changeRequest.Approved_Price = changeRequest.Total_Price;
                    break;
                // Codes outside 1 to 9 change Status only.
                default:
                    break;

            }

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Matching is exact and case-sensitive, so any unlisted label, null included, maps to 1.
        /// </summary>
        private short MapChangeRequestStatus(string status)
        {
            switch(status)
            {
                case "Approved":
                    return 7;
                case "Apprvd./Not released":
                    return 5;
                case "Approved/Released":
                    return 6;
                case "Denied":
                    return 8;
                case "Voided":
                    return 9;
                case "Potential":
                    return 2;
                case "Submitted":
                    return 3;
                case "Verbal okay":
                    return 4;
                default:
                    return 1;
            }
        }
        #endregion
    }
}
