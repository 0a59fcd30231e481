/*
 * Declares the integer codes this integration works with. Small option sets cover country,
 * category, company and employee tiers, form type, report period, history filter, operation mode
 * and update-check result. A long run of e-prefixed enums each lists the fields of one record
 * kind, numbered from zero in a fixed order. RegCodeDll holds kernel32 interop for loading a
 * native library at run time. None of these types carries logic; meaning rests on the fixed
 * numbers and, for eESI, eEMP and eGEN, on the member names, which the map classes pass on as
 * strings. So renumbering or renaming a member changes what an existing int or name refers to.
 */
using System;
using Sage.ELNETIA.ObjectModel;
using System.Runtime.InteropServices;

namespace VelraZo.AatrixIntegration
{
    /// <summary>
    /// These attributes expose the enum to COM under a fixed Guid, and it is the only enum here
    /// that carries them. A COM client that recorded this identifier and these numbers depends on
    /// both staying as they are, so changing either one means updating those clients too.
    /// </summary>
    [CLSCompliant(true),
	ComVisible(true),
    Guid("652EBADA-58CE-44FD-AC7B-F14A22CD271F")]
    public enum AatrixCountryCode
    {
        /// <summary>
        /// UNDEFINED is 0, so it is also the value a newly declared AatrixCountryCode field holds
        /// before anything is assigned to it.
        /// </summary>
        UNDEFINED = 0,
        UNITED_STATES = 1,
        CANADA = 2,
        /// <summary>
        /// COUNTRY_CODE_COUNT is not a country. Its value 3 equals the number of members before it
        /// (0, 1, 2), so it can serve as a loop bound or array length. A country added before it
        /// needs the count raised along with it, or the new code would fall outside that bound.
        /// </summary>
        COUNTRY_CODE_COUNT = 3
    }


    /// <summary>
    /// None at 0 doubles as the default for an unassigned field. The real categories run 1 to 9
    /// with no gaps, so a plain range check of 1..9 accepts exactly the defined categories.
    /// </summary>
    public enum CategoryEnum : int
    {
        None = 0,
        Federal = 1,
        State = 2,
        SalesTax = 3,
        IncomeTax = 4,
        HR = 5,
        Cafeteria_Flex = 6,
        Pension = 7,
        W2 = 8,
        TenNintyNine = 9
    }

    /// <summary>
    /// The numbering here differs from EmployeeTierEnum, where Unlimited is 0 and Level1 is 1.
    /// Converting one tier type to the other through its int shifts the meaning:
    /// CompanyTierEnum.Level1 is 2, and 2 read as EmployeeTierEnum is Level2. Map tier values by
    /// name, not by number.
    /// </summary>
    public enum CompanyTierEnum : int
    {
        Single = 0,
        Unlimited = 1,
        Level1 = 2,
        Level2 = 3,
        Level3 = 4,
        Level4 = 5,
        Level5 = 6,
        Level6 = 7
    }

    /// <summary>
    /// These values start at 0 with Annual, while ReportPeriod starts Annual at 1 after Any.
    /// Casting between the two by int is off by one: DataBreakout.Monthly is 2, and 2 read as a
    /// ReportPeriod is Quarterly.
    /// </summary>
    public enum DataBreakout : int
    {
        Annual = 0,
        Quarterly = 1,
        Monthly = 2,
        Daily = 3
    }

    public enum EmployeeTierEnum : int
    {
        Unlimited = 0,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7
    }

    /// <summary>
    /// Values 0 through 14 are contiguous, then BlankForm jumps to 99. So 15 to 98 are not defined
    /// members, and a loop or array sized by the last member would have to span that gap. The
    /// member l099 begins with a lowercase letter and must be written exactly that way wherever it
    /// is named.
    /// </summary>
    public enum FormType : int
    {
        Federal = 0,
        State = 1,
        Local = 2,
        FUTA = 3,
        SUTA = 4,
        NewHire = 5,
        SalesTax = 6,
        DirectDeposit = 7,
        W2 = 8,
        State_SUTA = 9,
        l099 = 10,
        W2_1099 = 11,
        HR_Forms = 12,
        Certified = 13,
        ACA = 14,
        BlankForm = 99
    }


    /// <summary>
    /// Wraps three kernel32 exports for loading a native library by path, finding an export in it
    /// and releasing it. DllImport's default CharSet is Ansi, so the string arguments are
    /// marshalled as ANSI text. Without exact spelling, the runtime can bind LoadLibrary to its
    /// ANSI export.
    /// </summary>
    internal static class RegCodeDll
    {
        /// <summary>
        /// Returns the module handle, or IntPtr.Zero when the library cannot be loaded. The loader
        /// counts references per module, so each successful call needs its own matching
        /// FreeLibrary.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        /// <summary>
        /// Returns the export's address, or IntPtr.Zero when hModule has no export of that name.
        /// GetProcAddress only accepts ANSI names, which fits the default marshalling. The address
        /// stays callable only while the module remains loaded.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        /// <summary>
        /// Drops one reference taken by LoadLibrary and returns false when the call fails. Once the
        /// count reaches zero the module is unloaded, and any address obtained from GetProcAddress
        /// must not be called afterwards.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
    }



    /// <summary>
    /// Any at 0 is the default and matches every period. None sits apart at 99 rather than after
    /// Daily, so a check such as value &lt;= Daily or value &gt;= Annual excludes None, and the
    /// members are not a contiguous 0..5 range.
    /// </summary>
    public enum ReportPeriod : int
    {
        Any = 0,
        Annual = 1,
        Quarterly = 2,
        Monthly = 3,
        Daily = 4,
        None = 99
    }

    /// <summary>
    /// Numbers the three fields of an aggregated-group member entry from 0 to 2. The trailing
    /// comments keep a second spelling of each field name that has a letter in front of it.
    /// </summary>
    public enum eAGG : int
    {
        MemberName = 0, // sMemberName
        MemberEIN = 1, // sMemberEIN
        HighestMonthlyAverage = 2, // sHighestMonthlyAverage
    }

    /// <summary>
    /// After the seven single fields at 0..6, each month takes five consecutive slots in a fixed
    /// order: MinEssentialCov, FullTimeEmpCount, TotalEmpCount, AggregatedGroup, TransitionRelief.
    /// For month m from 1 to 12, MinEssentialCov is 5m + 2 and TransitionRelief is 5m + 6. June (m
    /// = 6) gives 32 for JunMinEssentialCov, and December gives 66 for DecTransitionRelief.
    /// </summary>
    public enum eALE : int
    {
        DesignatedGovEntity = 0, // bDesignatedGovEntity
        AggALEGroupMember = 1, // bAggALEGroupMember
        SelfInsuredEmployer = 2, // bSelfInsuredEmployer
        CoeQualOfferMethod = 3, // bCoeQualOfferMethod
        CoeQualOfferMethodTransRelief = 4, // bCoeQualOfferMethodTransRelief
        CoeSection4980HTransRelief = 5, // bCoeSection4980HTransRelief
        Coe98PctOfferMethod = 6, // bCoe98PctOfferMethod
        JanMinEssentialCov = 7, // sJanMinEssentialCov
        JanFullTimeEmpCount = 8, // iJanFullTimeEmpCount
        JanTotalEmpCount = 9, // iJanTotalEmpCount
        JanAggregatedGroup = 10, // bJanAggregatedGroup
        JanTransitionRelief = 11, // bJanTransitionRelief
        FebMinEssentialCov = 12, // sFebMinEssentialCov
        FebFullTimeEmpCount = 13, // iFebFullTimeEmpCount
        FebTotalEmpCount = 14, // iFebTotalEmpCount
        FebAggregatedGroup = 15, // bFebAggregatedGroup
        FebTransitionRelief = 16, // bFebTransitionRelief
        MarMinEssentialCov = 17, // sMarMinEssentialCov
        MarFullTimeEmpCount = 18, // iMarFullTimeEmpCount
        MarTotalEmpCount = 19, // iMarTotalEmpCount
        MarAggregatedGroup = 20, // bMarAggregatedGroup
        MarTransitionRelief = 21, // bMarTransitionRelief
        AprMinEssentialCov = 22, // sAprMinEssentialCov
        AprFullTimeEmpCount = 23, // iAprFullTimeEmpCount
        AprTotalEmpCount = 24, // iAprTotalEmpCount
        AprAggregatedGroup = 25, // bAprAggregatedGroup
        AprTransitionRelief = 26, // bAprTransitionRelief
        MayMinEssentialCov = 27, // sMayMinEssentialCov
        MayFullTimeEmpCount = 28, // iMayFullTimeEmpCount
        MayTotalEmpCount = 29, // iMayTotalEmpCount
        MayAggregatedGroup = 30, // bMayAggregatedGroup
        MayTransitionRelief = 31, // bMayTransitionRelief
        JunMinEssentialCov = 32, // sJunMinEssentialCov
        JunFullTimeEmpCount = 33, // iJunFullTimeEmpCount
        JunTotalEmpCount = 34, // iJunTotalEmpCount
        JunAggregatedGroup = 35, // bJunAggregatedGroup
        JunTransitionRelief = 36, // bJunTransitionRelief
        JulMinEssentialCov = 37, // sJulMinEssentialCov
        JulFullTimeEmpCount = 38, // iJulFullTimeEmpCount
        JulTotalEmpCount = 39, // iJulTotalEmpCount
        JulAggregatedGroup = 40, // bJulAggregatedGroup
        JulTransitionRelief = 41, // bJulTransitionRelief
        AugMinEssentialCov = 42, // sAugMinEssentialCov
        AugFullTimeEmpCount = 43, // iAugFullTimeEmpCount
        AugTotalEmpCount = 44, // iAugTotalEmpCount
        AugAggregatedGroup = 45, // bAugAggregatedGroup
        AugTransitionRelief = 46, // bAugTransitionRelief
        SepMinEssentialCov = 47, // sSepMinEssentialCov
        SepFullTimeEmpCount = 48, // iSepFullTimeEmpCount
        SepTotalEmpCount = 49, // iSepTotalEmpCount
        SepAggregatedGroup = 50, // bSepAggregatedGroup
        SepTransitionRelief = 51, // bSepTransitionRelief
        OctMinEssentialCov = 52, // sOctMinEssentialCov
        OctFullTimeEmpCount = 53, // iOctFullTimeEmpCount
        OctTotalEmpCount = 54, // iOctTotalEmpCount
        OctAggregatedGroup = 55, // bOctAggregatedGroup
        OctTransitionRelief = 56, // bOctTransitionRelief
        NovMinEssentialCov = 57, // sNovMinEssentialCov
        NovFullTimeEmpCount = 58, // iNovFullTimeEmpCount
        NovTotalEmpCount = 59, // iNovTotalEmpCount
        NovAggregatedGroup = 60, // bNovAggregatedGroup
        NovTransitionRelief = 61, // bNovTransitionRelief
        DecMinEssentialCov = 62, // sDecMinEssentialCov
        DecFullTimeEmpCount = 63, // iDecFullTimeEmpCount
        DecTotalEmpCount = 64, // iDecTotalEmpCount
        DecAggregatedGroup = 65, // bDecAggregatedGroup
        DecTransitionRelief = 66, // bDecTransitionRelief
        /// <summary>
        /// This field follows the twelve month blocks, so its index is 7 + 12 × 5 = 67. Adding a
        /// month field to the blocks would require renumbering this member as well.
        /// </summary>
        AuthorativeTransmittalIndicator = 67, // bAuthorativeTransmittalIndicator
    }

    /// <summary>
    /// Shares FringeBenefitId at 0 with eEFB, but PaymentMethod is 10 here and 2 in eEFB, so
    /// indexes from one enum cannot be reused for the other.
    /// </summary>
    public enum eCFB : int
    {
        FringeBenefitId = 0,   //CFB_FRINGEBENEFITID
        BenefitType = 1,   //CFB_BENEFITTYPE
        BenefitName = 2,   //CFB_BENEFITNAME
        Address = 3,   //CFB_ADDRESS
        City = 4,   //CFB_CITY
        State = 5,   //CFB_STATE
        ZIPCode = 6,   //CFB_ZIPCODE
        PhoneNumber = 7,   //CFB_PHONENUMBER
        AccountNumber = 8,   //CFB_ACCOUNTNUMBER
        ContactPerson = 9,   //CFB_CONTACTPERSON
        PaymentMethod = 10,   //CFB_PAYMENTMETHOD
    }

    /// <summary>
    /// Members 0 to 19 hold the subcontractor job fields and 20 to 27 the prime contractor fields.
    /// The AC and PC prefixes mark two parallel address blocks, and only the PC block has an email
    /// field.
    /// </summary>
    public enum eCJI : int
    {
        //Subcontractor Information
        JobId = 0,
        Subcontractor = 1,
        ProjectName = 2,
        ProjectNumber = 3,
        Location = 4,
        ContractorType = 5,
        AwardingContractor = 6,
        ACAddress = 7,
        ACCity = 8,
        ACState = 9,
        ACZipCode = 10,
        ACPhoneNumber = 11,
        AwardDate = 12,
        FederalProjectNumber = 13,
        StateProjectNumber = 14,
        LicenseNumber = 15,
        ContractAmount = 16,
        County = 17,
        EstimatedCompletionDate = 18,
        EstimatedPercentComplete = 19,

        //Prime Contractor Information
        TypeOfWork = 20,
        PrimeContractor = 21,
        PCAddress = 22,
        PCCity = 23,
        PCState = 24,
        PCZipCode = 25,
        PCPhoneNumber = 26,
        PCEmailAddress = 27
    }

    /// <summary>
    /// Lists 38 company fields, numbered 0 to 37. Many names also appear in eEMP, but with other
    /// numbers: State is 5 here and 9 in eEMP. A value from one enum therefore points at a
    /// different field when used with the other.
    /// </summary>
    public enum eCMP : int
    {
        Name = 0,      // sName
        TradeName = 1,      // sTradeName
        Address1 = 2,      // sAddress1
        Address2 = 3,      // sAddress2
        City = 4,      // sCity
        State = 5,      // sState
        County = 6,      // sCounty
        CountyCode = 7,      // sCountyCode
        ZIPCode = 8,      // sZIPCode
        Country = 9,      // sCountry
        CountryCode = 10,      // sCountryCode
        CountryZIP = 11,      // sCountryZIP
        DoingBusinessAsName = 12,      // sDoingBusinessAsName
        Branch = 13,      // sBranch
        TaxArea = 14,      // sTaxArea
        PhoneNumber = 15,      // lPhoneNumber
        PhoneExt = 16,      // lPhoneExt
        FaxNumber = 17,      // lFaxNumber
        IndustryCode = 18,      // cIndustryCode
        EIN = 19,      // cEIN
        StateID = 20,      // cStateID
        StateUnemploymentID = 21,      // cStateUnemploymentID
        ContactTitle = 22,      // sContactTitle
        ContactName = 23,      // sContactName
        ContactPhone = 24,      // lContactPhone
        ContactPhoneExt = 25,      // lContactPhoneExt
        ContactAddress = 26,      // sContactAddress
        NumberOfEmployees = 27,      // iNumberOfEmployees
        WageBase = 28,      // ldWageBase
        EmailAddress = 29,      // EmailAddress
        DesigneeName = 30,      // sDesigneeName
        DesigneePhone = 31,      // lDesigneePhone
        DesigneePIN = 32,      // cDesigneePIN
        TerminationDate = 33,      // dTerminationDate
        ForeignState = 34,      // ForeignState
        EmploymentCode = 35,      // EmploymentCode
        NationalIDNumber = 36,      // NationalIDNumber
        KindOfEmployer = 37,       // KindOfEmployer
    }

    /// <summary>
    /// eCSI, eELI and eESI share State, CheckDate and PIM_ID at 0 to 2, then diverge. AccountNumber
    /// is 3 here, 12 in eELI and 14 in eESI, and only eCSI has Rate, at 8. Each index is valid only
    /// with its own enum.
    /// </summary>
    public enum eCSI : int
    {
        State = 0,        // sState
        CheckDate = 1,        // dCheckDate
        PIM_ID = 2,        // PIM_ID
        AccountNumber = 3,        // AccountNumber
        TotalWagesAndTips = 4,        // sTotalWagesAndTips
        TaxableWagesAndTips = 5,        // sTaxableWagesAndTips
        Tips = 6,        // sTips
        Amount = 7,        // sAmount
        Rate = 8,        // cRate
        Hours = 9,        // sHours
        Days = 10,        // sDays
        Weeks = 11,       // sWeeks
        PayPeriodStart = 12,       // dPayPeriodStart
        PayPeriodEnd = 13,       // dPayPeriodEnd
    }

    /// <summary>
    /// The first three members match eCSI, eELI and eESI by name and number. Payment and
    /// PaymentDate then take 3 and 4.
    /// </summary>
    public enum eCSP : int
    {
        State = 0, // sState
        CheckDate = 1, // dCheckDate
        PIM_ID = 2, // PIM_ID
        Payment = 3, // sPayment
        PaymentDate = 4, // dPaymentDate
    }

    /// <summary>
    /// Numbers 0 to 11 (CompanyName through CountryCode) match eOCP by both name and number. From
    /// 12 on they part: 12 is ContactFirstName here but ContactPhone in eOCP.
    /// </summary>
    public enum eDGE : int
    {
        CompanyName = 0, // sCompanyName
        AddlCompanyName = 1, // sAddlCompanyName
        EIN = 2, // EIN
        AddressLine1 = 3, // sAddressLine1
        AddressLine2 = 4, // sAddressLine2
        City = 5, // sCity
        State = 6, // sState
        ZIPCode = 7, // sZIPCode
        NonUSState = 8, // NonUSState
        NonUSPostalCode = 9, // NonUSPostalCode
        Country = 10, // sCountry
        CountryCode = 11, // cCountryCode
        ContactFirstName = 12, // sContactFirstName
        ContactPhone = 13, // lContactPhone
        ContactPhoneExt = 14, // lContactPhoneExt
        ContactMiddleName = 15, // sContactMiddleName
        ContactLastName = 16, // sContactLastName
        ContactNameSuffix = 17, // sContactNameSuffix
    }

    /// <summary>
    /// After six name and identity fields at 0 to 5, the monthly coverage fields run January to
    /// December, so month m sits at m + 5. December (m = 12) gives 17.
    /// </summary>
    public enum eECI : int
    {
        SSN = 0,        // cSSN
        BirthDate = 1,        // dBirthDate
        FirstName = 2,        // sFirstName
        MiddleName = 3,        // sMiddleName
        LastName = 4,        // sLastName
        Suffix = 5,        // sSuffix
        JanCoverage = 6,        // JanCoverage
        FebCoverage = 7,        // FebCoverage
        MarCoverage = 8,        // MarCoverage
        AprCoverage = 9,        // AprCoverage
        MayCoverage = 10,        // MayCoverage
        JunCoverage = 11,        // JunCoverage
        JulCoverage = 12,        // JulCoverage
        AugCoverage = 13,        // AugCoverage
        SepCoverage = 14,        // SepCoverage
        OctCoverage = 15,        // OctCoverage
        NovCoverage = 16,        // NovCoverage
        DecCoverage = 17,        // DecCoverage
    }

    /// <summary>
    /// ElectronicOnly takes 0. Each month then takes three slots in the order CoverageCode,
    /// EmployeeShare, SafeHarborCode. For month m, CoverageCode is 3m − 2, EmployeeShare 3m − 1 and
    /// SafeHarborCode 3m. April (m = 4) gives 10, 11 and 12, and December ends at 36, which leaves
    /// 37 to 39 for the trailing plan fields.
    /// </summary>
    public enum eECV : int
    {
        ElectronicOnly = 0,           //ELECTRONIC_ONLY
        JanCoverageCode = 1,          //JAN_COVERAGE_CODE
        JanEmployeeShare = 2,         //JAN_EMPLOYEE_SHARE
        JanSafeHarborCode = 3,        //JAN_SAFE_HARBOR_CODE
        FebCoverageCode = 4,          //FEB_COVERAGE_CODE
        FebEmployeeShare = 5,         //FEB_EMPLOYEE_SHARE
        FebSafeHarborCode = 6,        //FEB_SAFE_HARBOR_CODE
        MarCoverageCode = 7,          //MAR_COVERAGE_CODE
        MarEmployeeShare = 8,         //MAR_EMPLOYEE_SHARE
        MarSafeHarborCode = 9,        //MAR_SAFE_HARBOR_CODE
        AprCoverageCode = 10,         //APR_COVERAGE_CODE
        AprEmployeeShare = 11,        //APR_EMPLOYEE_SHARE
        AprSafeHarborCode = 12,       //APR_SAFE_HARBOR_CODE
        MayCoverageCode = 13,         //MAY_COVERAGE_CODE
        MayEmployeeShare = 14,        //MAY_EMPLOYEE_SHARE
        MaySafeHarborCode = 15,       //MAY_SAFE_HARBOR_CODE
        JunCoverageCode = 16,         //JUN_COVERAGE_CODE
        JunEmployeeShare = 17,        //JUN_EMPLOYEE_SHARE
        JunSafeHarborCode = 18,       //JUN_SAFE_HARBOR_CODE
        JulCoverageCode = 19,         //JUL_COVERAGE_CODE
        JulEmployeeShare = 20,        //JUL_EMPLOYEE_SHARE
        JulSafeHarborCode = 21,       //JUL_SAFE_HARBOR_CODE
        AugCoverageCode = 22,         //AUG_COVERAGE_CODE
        AugEmployeeShare = 23,        //AUG_EMPLOYEE_SHARE
        AugSafeHarborCode = 24,       //AUG_SAFE_HARBOR_CODE
        SepCoverageCode = 25,         //SEP_COVERAGE_CODE
        SepEmployeeShare = 26,        //SEP_EMPLOYEE_SHARE
        SepSafeHarborCode = 27,       //SEP_SAFE_HARBOR_CODE
        OctCoverageCode = 28,         //OCT_COVERAGE_CODE
        OctEmployeeShare = 29,        //OCT_EMPLOYEE_SHARE
        OctSafeHarborCode = 30,       //OCT_SAFE_HARBOR_CODE
        NovCoverageCode = 31,         //NOV_COVERAGE_CODE
        NovEmployeeShare = 32,        //NOV_EMPLOYEE_SHARE
        NovSafeHarborCode = 33,       //NOV_SAFE_HARBOR_CODE
        DecCoverageCode = 34,         //DEC_COVERAGE_CODE
        DecEmployeeShare = 35,        //DEC_EMPLOYEE_SHARE
        DecSafeHarborCode = 36,       //DEC_SAFE_HARBOR_CODE
        PolicyOriginCode = 37,        //POLICY_ORIGIN_CODE
        SelfInsuredEmployee = 38,     //SELF_INSURED_EMPLOYEE
        PlanStartMonth = 39,          //PLAN_START_MONTH
    }

    /// <summary>
    /// Holds a subset of the fringe-benefit fields in eCFB under new numbers. PaymentMethod is 2
    /// here against 10 there.
    /// </summary>
    public enum eEFB : int
    {
        FringeBenefitId = 0,   //EFB_FRINGEBENEFITID
        HourlyRate = 1,   //EFB_HOURLYRATE
        PaymentMethod = 2,   //EFB_PAYMENTMETHOD
    }

    /// <summary>
    /// Puts its id first, at 0. eFFD instead places FfdId last, at 5, after the form, field, item,
    /// value and state entries.
    /// </summary>
    public enum eEFF : int
    {
        EFFId = 0, // ID
        FieldValue = 1, // FIELD_VALUE
    }

    /// <summary>
    /// Hour fields come in blocks of seven numbered slots. Slot n of RegularHours is 13 + n,
    /// OvertimeHours 21 + n, DoubletimeHours 29 + n, FringeBenefitHours 42 + n and TotalHours 54 +
    /// n. For example, OvertimeHours3 is 24 and TotalHours7 is 61.
    /// </summary>
    public enum eEJW : int
    {
        //Job Info
        JobID = 0,
        WeekEndDate = 1,
        WorkClassification = 2,
        JobGross = 3,
        TotalGross = 4,
        FICA = 5,
        FWH = 6,
        SWH = 7,
        SUI = 8,
        SDI = 9,
        Other = 10,
        Net = 11,

        //Base Rate
        RegularHourlyRate = 12,
        CashFringeHourlyRate = 13,

        RegularHours1 = 14,
        RegularHours2 = 15,
        RegularHours3 = 16,
        RegularHours4 = 17,
        RegularHours5 = 18,
        RegularHours6 = 19,
        RegularHours7 = 20,

        //OverTime
        OvertimeHourlyRate = 21,

        OvertimeHours1 = 22,
        OvertimeHours2 = 23,
        OvertimeHours3 = 24,
        OvertimeHours4 = 25,
        OvertimeHours5 = 26,
        OvertimeHours6 = 27,
        OvertimeHours7 = 28,
        /// <summary>
        /// Like RegularHourlyRate and OvertimeHourlyRate before their blocks, this rate sits
        /// directly ahead of the doubletime hours at 30 to 36.
        /// </summary>
        DoubletimeHourlyRate = 29,

        //DoubleTime
        DoubletimeHours1 = 30,
        DoubletimeHours2 = 31,
        DoubletimeHours3 = 32,
        DoubletimeHours4 = 33,
        DoubletimeHours5 = 34,
        DoubletimeHours6 = 35,
        DoubletimeHours7 = 36,

        //Totals
        SocialSecurity = 37,
        Medicare = 38,

        ClassLevel = 39,
        ClassPercent = 40,

        /// <summary>
        /// The cash-fringe overtime and doubletime rates come after the totals, at 41 and 42, not
        /// next to the overtime and doubletime blocks. Code that walks a block by offset will not
        /// find them there.
        /// </summary>
        CashFringeOTHourlyRate = 41,
        CashFringeDTHourlyRate = 42,

        //Fringe Benefit Correspondent Hours
        FringeBenefitHours1 = 43,
        FringeBenefitHours2 = 44,
        FringeBenefitHours3 = 45,
        FringeBenefitHours4 = 46,
        FringeBenefitHours5 = 47,
        FringeBenefitHours6 = 48,
        FringeBenefitHours7 = 49,

        CheckNumber = 50,
        WorkClassificationCode = 51,
        TotalHours = 52,
        NonPrevailing = 53,
        CheckDate = 54,

        //NY Total Hours
        TotalHours1 = 55,
        TotalHours2 = 56,
        TotalHours3 = 57,
        TotalHours4 = 58,
        TotalHours5 = 59,
        TotalHours6 = 60,
        TotalHours7 = 61,

        //NJ Union Dues
        UnionDues = 62,
    }

    /// <summary>
    /// Holds the same wage fields as eESI, but without Commissions and Allowances. That pulls
    /// AccountNumber forward to 12 here, against 14 in eESI.
    /// </summary>
    public enum eELI : int
    {
        State = 0,         //sState
        CheckDate = 1,         //dCheckDate
        PIM_ID = 2,         //PIM_ID
        TotalWagesAndTips = 3,         //sTotalWagesAndTips
        TaxableWagesAndTips = 4,         //sTaxableWagesAndTips
        Tips = 5,         //sTips
        Amount = 6,         //sAmount
        Hours = 7,         //sHours
        Days = 8,         //sDays
        Weeks = 9,         //sWeeks
        PayPeriodStart = 10,        //dPayPeriodStart
        PayPeriodEnd = 11,        //dPayPeriodEnd
        AccountNumber = 12,        //AccountNumber
    }

    /// <summary>
    /// Names and order match EMP.Definition() after its leading "EMP" entry, so value n sits at
    /// index n + 1 of that array. HireDate is 23 and appears at index 24. Keep both lists in the
    /// same order when adding a field.
    /// </summary>
    public enum eEMP : int
    {
        FirstName = 0,       // sFirstName
        MiddleName = 1,       // sMiddleName
        LastName = 2,       // sLastName
        NameSuffix = 3,       // NameSuffix
        SSN = 4,       // cSSN
        AddressLine1 = 5,       // sAddressLine1
        City = 6,       // sCity
        County = 7,       // sCounty
        CountyCode = 8,       // sCountyCode
        State = 9,       // sState
        ZIPCode = 10,      // sZIPCode
        Country = 11,      // sCountry
        CountryCode = 12,      // sCountryCode
        ForeignPostalCode = 13,      // ForeignPostalCode
        Weeks = 14,      // iWeeks
        Days = 15,      // iDays
        GrossPay = 16,      // ldGrossPay
        NetPay = 17,      // ldNetPay
        PP121 = 18,      // ldPP121
        PP122 = 19,      // ldPP122
        PP123 = 20,      // ldPP123
        Female = 21,      // bFemale
        Disabled = 22,      // bDisabled
        HireDate = 23,      // dHireDate
        FireDate = 24,      // dFireDate
        MedicalCoverageDate = 25,      // dMedicalCoverageDate
        BirthDate = 26,      // dBirthDate
        PayRate = 27,      // ldPayRate
        Exemptions = 28,      // iExemptions
        PayType = 29,      // bPayType
        Fulltime = 30,      // bFulltime
        Title = 31,      // sTitle
        StateOfHire = 32,      // sStateOfHire
        WorkType = 33,      // iWorkType
        Hours = 34,      // ldHours
        HealthBenefits = 35,      // bHealthBenefits
        PhoneNumber = 36,      // lPhoneNumber
        Seasonal = 37,      // bSeasonal
        WorkersCompClass = 38,      // lWorkersCompClass
        WorkersCompSubclass = 39,      // lWorkersCompSubclass
        SUTAState = 40,      // sSUTAState
        MaritalStatus = 41,      // iMaritalStatus
        EmployeeID = 42,      // cEmployeeID
        StatutoryEmployee = 43,      // bStatutoryEmployee
        RetirementPlan = 44,      // bRetirementPlan
        ThirdPartySickPay = 45,      // b3rdParthSickPay
        DirectDeposit = 46,      // bDirectDeposit
        AddressLine2 = 47,      // sAddressLine2
        Changed = 48, // Changed
        EmailAddress = 49,      // EmailAddress
        ElectronicW2 = 50,      //ElectronicW2
        ForeignStateProvince = 51, // ForeignStateProvince
        RehireDate = 52, // RehireDate
        EmploymentCode = 53, // EmploymentCode
        OccupationTitleOrCode = 54, // OccupationTitleOrCode
        GeographicCode = 55, // GeographicCode
        PensionDate = 56, // PensionDate
        NationalIDNumber = 57, // NationalIDNumber
        InternalID = 58, // InternalID
        CPPExempt = 59, // CPPExempt
        EIExempt = 60, // EIExempt
        PPIPExempt = 61, // PPIPExempt
        StateExemptions = 62, // StateExemptions
        Ethnicity = 63, // Ethnicity
        SortText = 64, // SortText
        StandardOccupationCode = 65, // StandardOccupationCode
        AlaskaGeographicCode = 66, // AlaskaGeographicCode
    }

    /// <summary>
    /// Names and order match ESI.Definition() after its leading "ESI" entry, so value n maps to
    /// index n + 1. Commissions is 12 and sits at index 13.
    /// </summary>
    public enum eESI : int
    {
        State = 0,       // sState
        CheckDate = 1,       // dCheckDate
        PIM_ID = 2,       // PIM_ID
        TotalWagesAndTips = 3,       // sTotalWagesAndTips
        TaxableWagesAndTips = 4,       // sTaxableWagesAndTips
        Tips = 5,       // sTips
        Amount = 6,       // sAmount
        Hours = 7,       // sHours
        Days = 8,       // sDays
        Weeks = 9,       // sWeeks
        PayPeriodStart = 10,      // dPayPeriodStart
        PayPeriodEnd = 11,      // dPayPeriodEnd
        Commissions = 12,      // sCommissions
        Allowances = 13,      // sAllowances
        AccountNumber = 14,      // AccountNumber
    }

    public enum eFFD : int
    {
        FormName = 0,    // sFormName
        FieldName = 1,    // sFieldName
        ItemNumber = 2,    // sItemNumber
        FieldValue = 3,    // sFieldValue
        State = 4,    // sState
        FfdId = 5,    // FFD_ID
    }

    /// <summary>
    /// The member names match entries in GEN.Definition(), but the positions do not, because that
    /// array has four Unused slots. NetPay is 2 here yet sits at index 4 there.
    /// </summary>
    public enum eGEN : int
    {
        CheckDate = 0,   //dCheckDate
        GrossPay = 1,   //ldGrossPay
        NetPay = 2,   //ldNetPay
        SSWages = 3,   //ldSSWages
        SSWithheld = 4,   //ldSSWithheld
        MedicareWages = 5,   //ldMedicareWages
        MedicareWithheld = 6,   //ldMedicareWithheld
        FedWages = 7,   //ldFedWages
        FedWithheld = 8,   //ldFedWithheld
        TaxableFUTAWages = 9,   //ldTaxableFUTAWages
        EIC = 10,   //ldEIC
        SSTips = 11,   //ldSSTips
        FUTALiability = 12,   //ldFUTALiability
        TotalFUTAWages = 13,   //ldTotalFUTAWages
        PayPeriodStart = 14,   //dPayPeriodStart
        PayPeriodEnd = 15,   //dPayPeriodEnd
        SSEmployerMatch = 16,   //sSSEmployerMatch
        MedicareEmployerMatch = 17,   //sMedicareEmployerMatch
        AdditionalMedicareTax = 18,   //sAdditionalMedicareTax
        AdditionalMedicareWages = 19   //sAdditionalMedicareWages
    }

    /// <summary>
    /// Has the same layout as eGEN only up to 9. eGTO has FUTALiability at 10 and EIC at 11, where
    /// eGEN has EIC at 10. The four deposit fields at 16 to 19 push SSEmployerMatch to 20, against
    /// 16 in eGEN.
    /// </summary>
    public enum eGTO : int
    {
        CheckDate = 0,   //dCheckDate
        GrossPay = 1,   //ldGrossPay
        NetPay = 2,   //ldNetPay
        SSWages = 3,   //ldSSWages
        SSLiability = 4,   //ldSSLiability
        MedicareWages = 5,   //ldMedicareWages
        MedicareLiability = 6,   //ldMedicareLiability
        FedWages = 7,   //ldFedWages
        FedWithholdingLiability = 8,   //ldFedWithholdingLiability
        TaxableFUTAWages = 9,   //ldTaxableFUTAWages
        FUTALiability = 10,   //ldFUTALiability
        EIC = 11,   //ldEIC
        SSTips = 12,   //ldSSTips
        TotalFUTAWages = 13,   //ldTotalFUTAWages
        PayPeriodStart = 14,   //dPayPeriodStart
        PayPeriodEnd = 15,   //dPayPeriodEnd
        NineFortyDeposit = 16,   //sNineFortyDeposit
        NineFortyOneDeposit = 17,   //sNineFortyOneDeposit
        NineFortyThreeDeposit = 18,   //sNineFortyThreeDeposit
        NineFortyFiveDeposit = 19,   //sNineFortyFiveDeposit
        SSEmployerMatch = 20,   //sSSEmployerMatch
        MedicareEmployerMatch = 21,   //sMedicareEmployerMatch
        AdditionalMedicareTax = 22,   //sAdditionalMedicareTax
        AdditionalMedicareWages = 23   //sAdditionalMedicareWages
    }

    /// <summary>
    /// All is 0 and so is the default. The member l099 starts with a lowercase letter and must be
    /// written that way.
    /// </summary>
    public enum eHistoryFilter : int
    {
        All = 0,
        Payroll = 1,
        l099 = 2,
        HR = 3
    }

    public enum eOCP : int
    {
        CompanyName = 0, // CompanyName
        AddlCompanyName = 1, // AddlCompanyName
        EIN = 2, // EIN
        AddressLine1 = 3, // AddressLine1
        AddressLine2 = 4, // AddressLine2
        City = 5, // City
        State = 6, // State
        ZIPCode = 7, // ZIPCode
        NonUSState = 8, // NonUSState
        NonUSPostalCode = 9, // NonUSPostalCode
        Country = 10, // Country
        CountryCode = 11, // CountryCode
        ContactPhone = 12, // ContactPhone
        ContactPhoneExt = 13, // ContactPhoneExt
    }

    /// <summary>
    /// Normal is 0, so an unassigned eOperationMode field reads as Normal.
    /// </summary>
    public enum eOperationMode : int
    {
        Normal = 0,
        History = 1,
        Register = 2,
    }

    /// <summary>
    /// Member 0 carries the record's own code, PYR, so the payer fields start at 1. eEMP and eESI
    /// are different: their first field is 0 and the record code appears only in the Definition
    /// arrays.
    /// </summary>
    public enum ePYR : int
    {
        PYR = 0,      // PYR
        PayerTIN = 1,      // PayerTIN
        CompanyName = 2,      // CompanyName
        FirstName = 3,      // FirstName
        MiddleName = 4,      // MiddleName
        LastName = 5,      // LastName
        Name = 6,      // Name
        TranserAgent = 7,      // TranserAgent
        AddressLine1 = 8,      // AddressLine1
        AddressLine2 = 9,      // AddressLine2
        City = 10,     // City
        State = 11,     // State
        ZIPCode = 12,     // ZIPCode
        PhoneNumber = 13,     // PhoneNumber
        PayersRTN = 14,     // PayersRTN
        Title = 15,     // Title
        ContactName = 16,     // ContactName
        EmailAddress = 17,     // EmailAddress
        FaxNumber = 18,     // FaxNumber
        NonUSStateProvince = 19,     // NonUSStateProvince
        NonUSPostalCode = 20,     // NonUSPostalCode
        NonUSCountryCode = 21,     // NonUSCountryCode
        NationalIDNumber = 22,     // NationalIDNumber
    }

    /// <summary>
    /// Has no record-code slot, so MortgageInterest, the first field, is 0.
    /// </summary>
    public enum eR8G : int
    {
        MortgageInterest = 0,   // sMortgageInterest
        PointsPaid = 1,   // sPointsPaid
        OverpaidInterestRefund = 2,   // sOverpaidInterestRefund
        BlankBox = 3,    // sBlankBox
    }

    /// <summary>
    /// As in ePYR, slot 0 holds the record code RCP, and the 26 recipient fields run from 1 to 26.
    /// </summary>
    public enum eRCP : int
    {
        RCP = 0,      // RCP
        RecipientTIN = 1,      // RecipientTIN
        TINType = 2,      // TINType
        CompanyName = 3,      // CompanyName
        FirstName = 4,      // FirstName
        MiddleName = 5,      // MiddleName
        LastName = 6,      // LastName
        Name = 7,      // Name
        AdditionalNames = 8,      // AdditionalNames
        AddressLine1 = 9,      // AddressLine1
        AddressLine2 = 10,     // AddressLine2
        City = 11,     // City
        State = 12,     // State
        ZIPCode = 13,     // ZIPCode
        PhoneNumber = 14,     // PhoneNumber
        AccountNumber = 15,     // AccountNumber
        SecondTINNotice = 16,     // SecondTINNotice
        Changed = 17,     // Changed
        NonUSState = 18,     // NonUSState
        NonUSPostalCode = 19,     // NonUSPostalCode
        CountryCode = 20,     // CountryCode
        RecipientCode = 21,     // RecipientCode
        NationalIDNumber = 22,     // NationalIDNumber
        InternalID = 23,     // InternalID
        NationalEIN = 24,     // NationalEIN
        Electronic1099 = 25,     // Electronic1099
        EmailAddress = 26,     // EmailAddress
    }

    /// <summary>
    /// UNUSED at 4 and UNUSED2 at 13 fill their positions, so the numbering runs 0 to 16 without
    /// gaps and the fields after them keep these indexes.
    /// </summary>
    public enum eRDG : int
    {
        RDG = 0,      // RDG
        TotalOrdinaryDividends = 1,      // TotalOrdinaryDividends
        TotalCapitalGainDist = 2,      // TotalCapitalGainDist
        CollectiblesGain = 3,      // CollectiblesGain
        UNUSED = 4,      // UNUSED
        Unrecaptured1250Gain = 5,      // Unrecaptured1250Gain
        Section1202Gain = 6,      // Section1202Gain
        NondividendDist = 7,      // NondividendDist
        FederalTaxWithheld = 8,      // FederalTaxWithheld
        InvestmentExpenses = 9,      // InvestmentExpenses
        CashLiquidationDist = 10,     // CashLiquidationDist
        NoncashLiquidationDist = 11,     // NoncashLiquidationDist
        QualifiedDividends = 12,     // QualifiedDividends
        UNUSED2 = 13,     // UNUSED2
        DestinationState = 14,     // DestinationState
        ExemptInterestDividends = 15,     // ExemptInterestDividends
        PrivateActivityBondIntDividends = 16,     // PrivateActivityBondIntDividends
    }

    /// <summary>
    /// eRDS, eRIS and eRMS share one shape: the code at 0, then State, the payer's state number,
    /// TaxableAmount and TaxWithheld at 1 to 4. eRMS spells the third member PayersStateNumber, so
    /// code that looks members up by name must use that spelling.
    /// </summary>
    public enum eRDS : int
    {
        RDS = 0,      // RDS
        State = 1,      // State
        PayerStateNumber = 2,      // PayerStateNumber
        TaxableAmount = 3,      // TaxableAmount
        TaxWithheld = 4,      // TaxWithheld
    }

    public enum eRIG : int
    {
        RIG = 0,      // RIG
        InterestIncome = 1,      // InterestIncome
        EarlyWithdrawalPenalty = 2,      // EarlyWithdrawalPenalty
        InterestOnSavingsBonds = 3,      // InterestOnSavingsBonds
        FederalTaxWithheld = 4,      // FederalTaxWithheld
        InvestmentExpenses = 5,      // InvestmentExpenses
        TaxExemptInterest = 6,      // TaxExemptInterest
        PrivateActivityBondInterest = 7,      // PrivateActivityBondInterest
        DestinationState = 8,      // DestinationState
        CUSIPNumber = 9,      // CUSIPNumber
        MarketDiscount = 10,     // MarketDiscount
        BondPremium = 11,     // BondPremium
        TaxExemptBondPremium = 12,     // TaxExemptBondPremium
        BondPremiumOnTreasuryObligations = 13,     // BondPremiumOnTreasuryObligations
    }

    public enum eRIS : int
    {
        RIS = 0,      // RIS
        State = 1,      // State
        PayerStateNumber = 2,      // PayerStateNumber
        TaxableAmount = 3,      // TaxableAmount
        TaxWithheld = 4,      // TaxWithheld
    }

    /// <summary>
    /// Unused at 13 holds its place, so Section409ADeferrals through DestinationState keep 14 to
    /// 16.
    /// </summary>
    public enum eRMG : int
    {
        RMG = 0,      // RMG
        Rents = 1,      // Rents
        Royalties = 2,      // Royalties
        OtherIncome = 3,      // OtherIncome
        FederalTaxWithheld = 4,      // FederalTaxWithheld
        FishingBoatProceeds = 5,      // FishingBoatProceeds
        MedicalPayments = 6,      // MedicalPayments
        NonemployeeCompensation = 7,      // NonemployeeCompensation
        SubstitutePayments = 8,      // SubstitutePayments
        PayerMadeDirectSales = 9,      // PayerMadeDirectSales
        CropInsuranceProceeds = 10,     // CropInsuranceProceeds
        ExcessGoldenParachute = 11,     // ExcessGoldenParachute
        ProceedsPaidToAttorney = 12,     // ProceedsPaidToAttorney
        Unused = 13,     // Unused
        Section409ADeferrals = 14,     // Section409ADeferrals
        Section409AIncome = 15,     // Section409AIncome
        DestinationState = 16,     // DestinationState
    }

    public enum eRMS : int
    {
        RMS = 0,      // RMS
        State = 1,      // State
        PayersStateNumber = 2,      // PayersStateNumber
        TaxableAmount = 3,      // TaxableAmount
        TaxWithheld = 4,      // TaxWithheld
    }

    /// <summary>
    /// InsurableEarnings1 to InsurableEarnings53 are contiguous, so slot n is 11 + n.
    /// InsurableEarnings53 is 64 and the last slot before ROEReason.
    /// </summary>
    public enum eROE : int
    {
        //ROE Filer FillableForm Properties
        SerialNumber = 0,
        OriginalSerialNumber = 1,
        EmployeeID = 2,
        PayPeriodType = 3,
        FirstDateWorked = 4,
        LastPaidDate = 5,
        LastPayPeriodDate = 6,
        Occupation = 7,
        ExpectedRecallDate = 8,
        ExpectedRecallCode = 9,
        TotalInsurableHours = 10,
        TotalInsurableEarnings = 11,

        InsurableEarnings1 = 12,
        InsurableEarnings2 = 13,
        InsurableEarnings3 = 14,
        InsurableEarnings4 = 15,
        InsurableEarnings5 = 16,
        InsurableEarnings6 = 17,
        InsurableEarnings7 = 18,
        InsurableEarnings8 = 19,
        InsurableEarnings9 = 20,
        InsurableEarnings10 = 21,
        InsurableEarnings11 = 22,
        InsurableEarnings12 = 23,
        InsurableEarnings13 = 24,
        InsurableEarnings14 = 25,
        InsurableEarnings15 = 26,
        InsurableEarnings16 = 27,
        InsurableEarnings17 = 28,
        InsurableEarnings18 = 29,
        InsurableEarnings19 = 30,
        InsurableEarnings20 = 31,
        InsurableEarnings21 = 32,
        InsurableEarnings22 = 33,
        InsurableEarnings23 = 34,
        InsurableEarnings24 = 35,
        InsurableEarnings25 = 36,
        InsurableEarnings26 = 37,
        InsurableEarnings27 = 38,
        InsurableEarnings28 = 39,
        InsurableEarnings29 = 40,
        InsurableEarnings30 = 41,
        InsurableEarnings31 = 42,
        InsurableEarnings32 = 43,
        InsurableEarnings33 = 44,
        InsurableEarnings34 = 45,
        InsurableEarnings35 = 46,
        InsurableEarnings36 = 47,
        InsurableEarnings37 = 48,
        InsurableEarnings38 = 49,
        InsurableEarnings39 = 50,
        InsurableEarnings40 = 51,
        InsurableEarnings41 = 52,
        InsurableEarnings42 = 53,
        InsurableEarnings43 = 54,
        InsurableEarnings44 = 55,
        InsurableEarnings45 = 56,
        InsurableEarnings46 = 57,
        InsurableEarnings47 = 58,
        InsurableEarnings48 = 59,
        InsurableEarnings49 = 60,
        InsurableEarnings50 = 61,
        InsurableEarnings51 = 62,
        InsurableEarnings52 = 63,
        InsurableEarnings53 = 64,

        ROEReason = 65,
        ROEReasonComment = 66,
        ROEContact = 67,
        ROEContactPhone = 68,
        VacationPayAmount = 69,
        VacationPayCode = 70,

        /// <summary>
        /// Holiday pay entries alternate amount and date. For n = 1 to 3, HolidayPay n is 69 + 2n
        /// and its date 70 + 2n, so HolidayPay3 is 75.
        /// </summary>
        HolidayPay1 = 71,
        HolidayPayDate1 = 72,
        HolidayPay2 = 73,
        HolidayPayDate2 = 74,
        HolidayPay3 = 75,
        HolidayPayDate3 = 76,

        /// <summary>
        /// Amount and code alternate. OtherMonies n is 75 + 2n and its code 76 + 2n, so
        /// OtherMonies2 is 79 and OtherMoniesCode2 is 80.
        /// </summary>
        OtherMonies1 = 77,
        OtherMoniesCode1 = 78,
        OtherMonies2 = 79,
        OtherMoniesCode2 = 80,
        OtherMonies3 = 81,
        OtherMoniesCode3 = 82,
        Comments = 83,
        SickLeaveReceived = 84,

        /// <summary>
        /// End dates for sick leave, the two GWLI payments and MPC come later, at 108 to 111, away
        /// from their start dates here. A start date plus a fixed offset does not reach its end
        /// date.
        /// </summary>
        SickLeaveStartDate = 85,
        SickLeavePeriodType = 86,
        GWLIPaymentNotEI = 87,
        GWLIPaymentStartDateNotEI = 88,
        GWLIPaymentPeriodTypeNotEI = 89,
        MPCPayment = 90,
        MPCPaymentStartDate = 91,
        MPCPaymentPeriodType = 92,
        Language = 93,

        IssuerPhone = 94,
        Certifier = 95,
        CertificationDate = 96,
        VacationPayStartDate = 97,
        VacationPayEndDate = 98,

        /// <summary>
        /// Start and end dates alternate. For n = 1 to 3, the start date is 97 + 2n and the end
        /// date 98 + 2n, so OtherMoniesPay2EndDate is 102.
        /// </summary>
        OtherMoniesPay1StartDate = 99,
        OtherMoniesPay1EndDate = 100,
        OtherMoniesPay2StartDate = 101,
        OtherMoniesPay2EndDate = 102,
        OtherMoniesPay3StartDate = 103,
        OtherMoniesPay3EndDate = 104,

        GWLIPaymentEI = 105,
        GWLIPaymentStartDateEI = 106,
        GWLIPaymentPeriodTypeEI = 107,
        SickLeaveEndDate = 108,
        GWLIPaymentEndDateNotEI = 109,
        GWLIPaymentEndDateEI = 110,
        MPCPaymentEndDate = 111,

        /// <summary>
        /// Holiday pay 4 to 10 continues at 112, not after HolidayPayDate3 at 76. Here HolidayPay n
        /// is 104 + 2n and its date 105 + 2n, so a loop over all ten entries must switch base after
        /// the third. HolidayPay10 is 124.
        /// </summary>
        HolidayPay4 = 112,
        HolidayPayDate4 = 113,
        HolidayPay5 = 114,
        HolidayPayDate5 = 115,
        HolidayPay6 = 116,
        HolidayPayDate6 = 117,
        HolidayPay7 = 118,
        HolidayPayDate7 = 119,
        HolidayPay8 = 120,
        HolidayPayDate8 = 121,
        HolidayPay9 = 122,
        HolidayPayDate9 = 123,
        HolidayPay10 = 124,
        HolidayPayDate10 = 125
    }

    /// <summary>
    /// Like eR8G, there is no record-code slot, so DateOfClosing is 0.
    /// </summary>
    public enum eRSG : int
    {
        DateOfClosing = 0,    //sDateOfClosing
        GrossProceeds = 1,    //sGrossProceeds
        AddressLegalDescription = 2,    //sAddressLegalDescription
        AddressLine2 = 3,    //sAddressLine2
        City = 4,    //sCity
        State = 5,    //sState
        ZipCode = 6,    //sZipCode
        TimberRoyalties = 7,    //sTimberRoyalties
        LumpSumTimberPayment = 8,    //sLumpSumTimberPayment
        TranferorReceived = 9,    //sTranferorReceived
        BuyerPartRealEstateTax = 10,   //sBuyerPartRealEstateTax
    }

    public enum eT50 : int
    {
        T50 = 0,    // T50
        ConstructionSubcontractorPayments = 1,    // ConstructionSubcontractorPayments
    }

    /// <summary>
    /// Failure is −1, below NoUpdate. A test of result &gt; 0 matches both update kinds, and result
    /// &gt;= 0 excludes only failure.
    /// </summary>
    public enum eUpdateCheckResult : int
    {
        Failure = -1,
        NoUpdate = 0,
        MandatoryUpdate = 1,
        OptionalUpdate = 2
    }

}
