/*
 * Supplies field layouts for record kinds and enum-typed setters for two of them. Each
 * Definition() builds a new string array on every call, with the record code in element 0 and
 * field names after it in order, so a caller may change its copy without affecting other callers.
 * ESIMap and GENMap turn an enum member into its name and hand it to the string-keyed SetData
 * inherited from AssemblerMap.
 */
namespace VelraZo.AatrixIntegration.Assemblers
{
    internal class EMP
    {
        internal static string[] Definition()
        {
            // Holds 67 field names after "EMP", in the same order as eEMP members 0 to 66.
            return new string[] { "EMP", "FirstName", "MiddleName", "LastName", "NameSuffix", "SSN", "AddressLine1", "City", "County", "CountyCode", "State", "ZIPCode", "Country", "CountryCode", "ForeignPostalCode", "Weeks", "Days", "GrossPay", "NetPay", "PP121", "PP122", "PP123", "Female", "Disabled", "HireDate", "FireDate", "MedicalCoverageDate", "BirthDate", "PayRate", "Exemptions", "PayType", "Fulltime", "Title", "StateOfHire", "WorkType", "Hours", "HealthBenefits", "PhoneNumber", "Seasonal", "WorkersCompClass", "WorkersCompSubclass", "SUTAState", "MaritalStatus", "EmployeeID", "StatutoryEmployee", "RetirementPlan", "ThirdPartySickPay", "DirectDeposit", "AddressLine2", "Changed", "EmailAddress", "ElectronicW2", "ForeignStateProvince", "RehireDate", "EmploymentCode", "OccupationTitleOrCode", "GeographicCode", "PensionDate", "NationalIDNumber", "InternalID", "CPPExempt", "EIExempt", "PPIPExempt", "StateExemptions", "Ethnicity", "SortText", "StandardOccupationCode", "AlaskaGeographicCode" };
        }
    }

    public class ESIMap : AssemblerMap
    {
        public void SetData(eESI fieldName, string value)
        {
            // Enum.ToString yields the member name, so eESI.Commissions arrives as "Commissions",
            // the same text found in ESI.Definition(). Renaming an eESI member without renaming
            // the array entry makes the two texts differ.
            SetData(fieldName.ToString(), value);
        }
    }

    internal class ESI
    {
        internal static string[] Definition()
        {
            return new string[] { "ESI", "State", "CheckDate", "PIM_ID", "TotalWagesAndTips", "TaxableWagesAndTips", "Tips", "Amount", "Hours", "Days", "Weeks", "PayPeriodStart", "PayPeriodEnd", "Commissions", "Allowances", "AccountNumber" };
        }
    }

    public class GENMap : AssemblerMap
    {
        public void SetData(eGEN fieldName, string value)
        {
            SetData(fieldName.ToString(), value);
        }
    }

    internal class GEN
    {
        internal static string[] Definition()
        {
            // "Unused" appears four times here and has no eGEN member, so GENMap has no way to
            // address those slots. Because of them, positions differ from eGEN numbers: NetPay is
            // eGEN 2 but sits at index 4.
            return new string[] { "GEN", "CheckDate", "GrossPay", "Unused", "NetPay", "SSWages", "SSWithheld", "MedicareWages", "MedicareWithheld", "FedWages", "FedWithheld", "TaxableFUTAWages", "Unused", "Unused", "Unused", "EIC", "SSTips", "FUTALiability", "TotalFUTAWages", "PayPeriodStart", "PayPeriodEnd", "SSEmployerMatch", "MedicareEmployerMatch", "AdditionalMedicareTax", "AdditionalMedicareWages" };
        }
    }
}
