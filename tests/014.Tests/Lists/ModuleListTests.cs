/*
 * Checks the AP, AR, CM, EQ, TX and PR list services against rows written directly to the
 * company's tables through Put. Each test seeds a company, resolves a service with company.Get or
 * from a container, and compares what comes back, usually blocking on an async call through
 * Result. The cases cover filtering (AP-valid bank accounts, terminated employees, pay type and
 * salary), case-insensitive grouping, field mapping into a setup model, and a custom label written
 * twice. They also cover metadata resolved by registration name and an AR list read from a
 * container built after the data exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingServices.Interfaces.Service.AP;
using VelreLor.AccountingServices.Interfaces.Service.AR;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.CM;
using VelreLor.AccountingServices.Interfaces.Service.EQ;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.Interfaces.Service.TX;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The AP, AR, CM, EQ, TX and PR list services over the company's data files.
    /// </summary>
    public class ModuleListTests
    {
        /// <summary>
        /// Takes column names and values in alternating order, writes them as one row, and passes
        /// the first column name to PervasiveTable as well. Example: Put(c, "T", "A", 1, "B", 2)
        /// sets A=1 at i=0 and B=2 at i=2, then passes "A" as the third argument. An odd count
        /// throws IndexOutOfRangeException at i + 1, and an empty list throws at
        /// columnsAndValues[0]. A repeated column keeps its last value, and a non-string name
        /// throws InvalidCastException.
        /// </summary>
        private static void Put(Company company, string table, params object[] columnsAndValues)
        {
            var values = new Dictionary<string, object>();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                values[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            }

            new PervasiveTable(company.Folder, table, (string)columnsAndValues[0]).Insert(values);
        }

        [Fact]
        public void AP_approval_lists_are_listed()
        {
            using (var company = new Company())
            {
                Put(company, "APM_MASTER_APPROVAL_LIST", "ALLIST", "PM", "ALDESC", "Project managers");

                // Result blocks on the async call. Single requires exactly the one stored list,
                // whose ALLIST value comes back as ApprovalID.
                Assert.Equal("PM", company.Get<IAPService>().GetSubsetAPApprovalListAsync().Result.Single().ApprovalID);
            }
        }

        [Fact]
        public void AR_customers_are_listed_when_the_AR_file_is_there()
        {
            using (var company = new Company())
            {
                Put(company, "ARM_MASTER_CUSTOMER", "CCUST", "CITY", "CNAME", "City of Elm");

                // The host reads which module files the company has when it builds the container.
                var container = ServiceHost.CreateContainer(ELNETIASessionFactory.GetELNETIASession());

                // Resolved from the container built after the customer row exists, rather than
                // through company.Get; CNAME is read back as Name.
                Assert.Equal("City of Elm", container.Resolve<IARService>().GetSubsetARCustomerListAsync().Result.Single().Name);
            }
        }

        [Fact]
        public void No_AR_customers_are_listed_when_the_AR_file_is_not_there()
        {
            using (var company = new Company())
            {
                // No ARM_MASTER_CUSTOMER row is written here, and the list must come back empty
                // rather than throw.
                Assert.Empty(company.Get<IARService>().GetSubsetARCustomerListAsync().Result);
            }
        }

        [Fact]
        public void Only_the_bank_accounts_valid_for_AP_are_listed()
        {
            using (var company = new Company())
            {
                // The two accounts differ in BVALAP: OPER is stored with true, PAYR with false.
                Put(company, "CMM_MASTER_BANK_ACCOUNT", "BACCT", "OPER", "BDESC", "Operating", "BVALAP", true);
                Put(company, "CMM_MASTER_BANK_ACCOUNT", "BACCT", "PAYR", "BDESC", "Payroll", "BVALAP", false);

                // Assert.Equal on sequences checks both order and count, so OPER must be the only
                // entry and PAYR absent.
                Assert.Equal(new[] { "OPER" }, company.Get<ICMService>().GetCMBankListForAPAsync().Result.Select(b => b.BankAccount));
            }
        }

        [Fact]
        public void EQ_revenue_codes_and_tax_groups_are_listed()
        {
            using (var company = new Company())
            {
                Put(company, "EQS_SYSTEM_STANDARD_REVENUE_CODE", "SRCODE", "HR", "SRDESC", "Hourly");
                Put(company, "TXM_MASTER_TAX_GROUP_GENERAL", "GTAXGRP", "CA", "GDESC", "California");

                // EQ and TX are separate services, each expected to return exactly one row:
                // revenue code HR and tax group CA.
                Assert.Equal("HR", company.Get<IEQService>().GetAllEQStandardRevenueCodeListAsync().Result.Single().Revenue_Code);
                Assert.Equal("CA", company.Get<ITXService>().GetAllTXTaxGroupListAsync().Result.Single().TaxGroup);
            }
        }

        [Fact]
        public void PR_workers_comp_groups_are_one_each_whatever_their_case_and_tax_groups_are_listed()
        {
            using (var company = new Company())
            {
                // wc1 and WC1 differ only by case, so together with WC2 the three rows must
                // collapse to two groups. These are reported as WC1 and WC2, in that order.
                Put(company, "PRS_SYSTEM_COST_CODE_WC", "WCPHASE", "100", "WCGROUP", "wc1");
                Put(company, "PRS_SYSTEM_COST_CODE_WC", "WCPHASE", "200", "WCGROUP", "WC1");
                Put(company, "PRS_SYSTEM_COST_CODE_WC", "WCPHASE", "300", "WCGROUP", "WC2");
                Put(company, "PRX_TAX_STATE_TAX_GROUP", "STGRP", "CA", "STDESC", "California");
                Put(company, "PRX_TAX_LOCAL_TAX_GROUP", "LTGRP", "SF", "LTDESC", "San Francisco");
                var payroll = company.Get<IPRService>();

                Assert.Equal(new[] { "WC1", "WC2" }, payroll.GetAllPRWorkersCompGroupListAsync().Result.Select(g => g.Group));
                // State and local tax groups come from separate tables (STGRP and LTGRP), yet both
                // map to Tax_Group.
                Assert.Equal("CA", payroll.GetAllPRTaxStateListAsync().Result.Single().Tax_Group);
                Assert.Equal("SF", payroll.GetAllPRLocalTaxGroupListAsync().Result.Single().Tax_Group);
            }
        }

        [Fact]
        public void Terminated_employees_are_left_out_unless_rehired()
        {
            using (var company = new Company())
            {
                // E1 has no ETERM, E2 has an ETERM and no rehire, and E3 has an EREHIRE later than
                // its ETERM. The expected list is E1 then E3, with E2 dropped.
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E1", "ENAME", "Ann Lee");
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E2", "ENAME", "Bob Gone", "ETERM", new DateTime(2025, 1, 1));
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E3", "ENAME", "Cy Back", "ETERM", new DateTime(2025, 1, 1), "EREHIRE", new DateTime(2025, 6, 1));

                Assert.Equal(new[] { "E1", "E3" }, company.Get<IPREmployeeService>().GetListExcludingTerminatedEmployees().Select(e => e.Employee));
            }
        }

        [Fact]
        public void An_employee_s_setup_model_carries_the_stored_fields()
        {
            using (var company = new Company())
            {
                // EGENDER is stored as a short 2 and ESMEMP as a bool. The asserts read them back
                // as Gender (cast to int) and SMEmployee.
                Put(company, "PRM_MASTER_EMPLOYEE", "EMPID", "E1", "ENAME", "Ann Lee", "EADDR1", "1 Elm St", "EGENDER", (short)2, "ESMEMP", true);

                var employee = company.Get<IPREmployeeSetupService>().Get("E1");

                Assert.Equal("Ann Lee", employee.Name);
                Assert.Equal("1 Elm St", employee.Address1);
                Assert.Equal(2, (int)employee.Gender);
                Assert.True(employee.SMEmployee);
            }
        }

        [Fact]
        public void An_employee_field_label_set_is_read_back()
        {
            using (var company = new Company())
            {
                // The label is set twice through separately resolved services. The read must
                // return the second value, so a later set replaces an earlier one for the same
                // field.
                company.Get<IPREmployeeSetupService>().SetCustomLabel("Employee_Name", "Worker");
                company.Get<IPREmployeeSetupService>().SetCustomLabel("Employee_Name", "Worker name");

                Assert.Equal("Worker name", company.Get<IPREmployeeSetupService>().GetCustomLabel("Employee_Name"));
            }
        }

        [Fact]
        public void Equipment_metadata_has_the_equipment_required_and_its_description()
        {
            using (var company = new Company())
            {
                // The metadata service is resolved from the Unity container by its registration
                // name, not by interface type alone.
                var metadata = company.Container.Resolve<IMetaDataService>("EQEquipmentMetaDataService").CreateMetadata();

                // RequiredField is compared with true, so a null fails just as false does.
                // Equipment must also be ReadOnly.
                Assert.True(metadata["Equipment"].RequiredField == true && metadata["Equipment"].ReadOnly);
                Assert.Equal(30, metadata["Description"].FormattedMaxLength);
            }
        }

        [Fact]
        public void Pay_ids_are_chosen_by_pay_type_and_salary()
        {
            using (var company = new Company())
            {
                // Three pay ids are seeded: REG (type 1, not salaried), SAL (type 1, salaried) and
                // BON (type 5, not salaried).
                Put(company, "PRS_SYSTEM_PAY", "PPAYID", "REG", "PDESC", "Regular", "PTYPE", (short)1, "PSAL", false);
                Put(company, "PRS_SYSTEM_PAY", "PPAYID", "SAL", "PDESC", "Salary", "PTYPE", (short)1, "PSAL", true);
                Put(company, "PRS_SYSTEM_PAY", "PPAYID", "BON", "PDESC", "Bonus", "PTYPE", (short)5, "PSAL", false);
                var payIds = company.Get<IPRPayIDService>();

                // With limit 2 and salary false, REG passes (1 < 2, false), SAL fails on salary,
                // and BON fails because 5 is not below 2. The select list applies neither filter
                // and holds all 3.
                Assert.Equal(new[] { "REG" }, payIds.GetListWherePayTypeLessThanValueAndSalaryBoolean(2, false).Select(p => p.Pay_ID));
                Assert.Equal(3, payIds.GetPayIDSelectList().Count());
            }
        }
    }
}
