/*
 * Maps the JobAllFields entity onto table JCM_MASTER_JOB, keyed by JOB, with the job's
 * description, status, addresses, customer, tax groups, accounts, security ID and notes (column
 * __NOTES__). Reads and writes go through the PervasiveRepository base and the column map.
 * Row-level security is checked per job on demand: JobRLSAccessDenied reads the job's JSECID and
 * asks SecurityServices whether it blocks the current user, while EnableRLS keeps no state and an
 * add is never checked. Update(object) lets a caller pass an untyped job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The JobAllFields records of table JCM_MASTER_JOB.
    /// </summary>
    public class JobAllFieldsRepository : PervasiveRepository<JobAllFields, string>, IJobAllFieldsRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(JobAllFields), "JCM_MASTER_JOB")
            .Key("JOB", "Job")
            .Column("JDESC", "Description")
            .Column("JSTATUS", "Status")
            .Column("JBILLMTH", "BillingMethod")
            .Column("JCOMETH", "UsePJChangeManagement")
            .Column("JEXTRAS", "Extras")
            .Column("JTYPE", "Type")
            .Column("JSPHN", "SitePhoneNumber")
            .Column("JFPHN", "FaxPhoneNumber")
            .Column("JPHN", "MiscPhoneNumber")
            .Column("JPRJMGR", "ProjectManager")
            .Column("JTITL1", "MiscTitle1")
            .Column("JTITL2", "MiscTitle2")
            .Column("JTITL3", "MiscTitle3")
            .Column("JTITL4", "MiscTitle4")
            .Column("JPMEML", "ProjectManagerEmail")
            .Column("JSPEML", "SuperintendentEmail")
            .Column("JREVACC", "RevenueAccountJREVACC")
            .Column("JRETPCT", "RetainagePercentJRETPCT")
            .Column("JADDR1", "Address1")
            .Column("JADDR2", "Address2")
            .Column("JCITY", "City")
            .Column("JSTATE", "State")
            .Column("JZIP", "ZIPCode")
            .Column("JSECID", "SecurityID")
            .Column("JSIZE", "Size")
            .Column("JUDESC", "UnitDescription")
            .Column("JCAGRP", "CostAccountGroup")
            .Column("JAPBANK", "APBankAccount")
            .Column("JAPPRID", "ApprovalID")
            .Column("JBADDR1", "BilltoAddress1")
            .Column("JBADDR2", "BilltoAddress2")
            .Column("JBCITY", "Billtocity")
            .Column("JBSTATE", "Billtostate")
            .Column("JBZIP", "BilltoZIPCode")
            .Column("JCNTDT", "ContractDate")
            .Column("JCNTTYP", "ContractType")
            .Column("JCSTACC", "CostAccount")
            .Column("JCSTPFX", "CostAccountPrefix")
            .Column("JCOSACC", "CostofSalesAccount")
            .Column("JCUST", "Customer")
            .Column("JCNAME", "CustomerName")
            .Column("JCADDR1", "CustomerAddress1")
            .Column("JCADDR2", "CustomerAddress2")
            .Column("JCCITY", "CustomerCity")
            .Column("JCSTATE", "CustomerState")
            .Column("JCZIP", "CustomerZIPCode")
            .Column("JCCNT1", "CustomerContact1")
            .Column("JCCNT2", "CustomerContact2")
            .Column("JCPHN1", "CustomerPhone1")
            .Column("JCPHN2", "CustomerPhone2")
            .Column("JCFAX", "CustomerFaxNumber")
            .Column("JLTAXG", "LaborTaxGroup")
            .Column("JMTAXG", "MaterialTaxGroup")
            .Column("JSTAXG", "SubcontractTaxGroup")
            .Column("JETAXG", "EquipmentTaxGroup")
            .Column("JOTAXG", "OtherTaxGroup")
            .Column("JOVTAXG", "OverheadTaxGroup")
            .Column("JHOLD", "OnHold")
            .Column("JOWNCID", "OwnerContractID")
            .Column("JRRMETH", "RevenueRecogMethod")
            .Column("JUDKEY1", "UserDefKey1")
            .Column("JUDKEY2", "UserDefKey2")
            .Column("__NOTES__", "Notes");

        /// <summary>Opens the table in the host's data folder.</summary>
        public JobAllFieldsRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Adds the job (row-level security does not check an add).</summary>
        public void AddAndIgnoreAuthFailure(JobAllFields job)
        {
            // Calls the base Add directly; there is no security check to fail here, and nothing
            // catches what Add itself throws, so this behaves like Add.
            Add(job);
        }

        /// <summary>Nothing to switch on: <see cref="JobRLSAccessDenied"/> checks the company's security itself.</summary>
        public void EnableRLS(System.Collections.ArrayList access)
        {
        }

        /// <summary>
        /// True when security is in force and the job carries a security ID (JSECID, a role) that the logged-on
        /// user does not hold.
        /// </summary>
        public bool JobRLSAccessDenied(string job)
        {
            // A job that isn't found, a null ID and an ID of only spaces all end as an empty
            // string, which denies nothing. Example: a JSECID of "PM" followed by spaces trims to
            // "PM", while a missing job gives "" and the method returns false.
            string securityId = Get(job)?.SecurityID?.Trim() ?? string.Empty;
            // The length test comes first, so SecurityServices is consulted only for jobs that
            // carry an ID. Denial needs both enforced restrictions and a user outside the role:
            // with ID PM, enforcement on and a user not in PM, the result is true; with
            // enforcement off it is false whatever the role.
            return securityId.Length > 0 && SecurityServices.EnforceSecurityRestrictions() && !SecurityServices.CurrentUserIsRoleMember(securityId);
        }

        /// <summary>Writes the job back.</summary>
        public void Update(object job)
        {
            // The cast throws InvalidCastException when the object is not a JobAllFields; the
            // typed base Update does the write.
            base.Update((JobAllFields)job);
        }
    }
}
