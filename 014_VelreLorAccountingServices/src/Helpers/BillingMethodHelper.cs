using Constants = VelreLor.AcctgInfrastructure.Constants;
namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Converts between the billing-method constants and the text shown to users. The two string
    /// constants must stay identical to the case labels below.
    /// </summary>
    public class BillingMethodHelper
    {
        private const string useQuickBillAsString = "Use Quick Bill";

        private const string useContactsAsString = "Use Contracts";

        /// <summary>
        /// Any value other than the quick-bill constant, including unknown or negative numbers,
        /// returns the contracts text, so an unknown value does not survive a round trip.
        /// </summary>
        public string ConstantToString(int billingMethod)
        {
            //if none of the other constant values then default to use contracts since that is what most of the business rules are for the application.
            if(billingMethod == ((int)Constants.JCMConstants.eBillingMethod.BillingMethodQuick))
            {
                return useQuickBillAsString;
            }
            return useContactsAsString;
        }

        public int StringToConstant(string billingMethod)
        {
            // The switch uses exact, case-sensitive matching, so null, surrounding spaces or any
            // other casing fall to the default case.
            switch(billingMethod)
            {
                case useQuickBillAsString:
                    return ((int)Constants.JCMConstants.eBillingMethod.BillingMethodQuick);
                case useContactsAsString:
                    return ((int)Constants.JCMConstants.eBillingMethod.BillingMethodContract);
                default:
                    // -1 marks text that matched neither label, and callers must check for it
                    // before using the result as a constant.
                    return -1;
            }
            
        }
    }
}
