using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.Accounting;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The payroll employees of table PRM_MASTER_EMPLOYEE, found by their employee id.
    /// </summary>
    public class PRMEmployeeRepository : PervasiveRepository<PRMEmployee, string>, IPRMEmployeeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PRMEmployee), "PRM_MASTER_EMPLOYEE")
            .Key("EMPID", "PrimaryKey")
            .Column("EMPID", "Employee")
            .Column("ENAME", "Employee_Name")
            .Column("ETERM", "Termination_Date")
            .Column("EREHIRE", "Rehire_Date")
            .Column("EADDR1", "Address_1")
            .Column("EADDR2", "Address_2")
            .Column("ETITLE", "Title")
            .Column("EOCCUP", "Occupation")
            .Column("ECNTRY", "Country")
            .Column("ECITY", "City")
            .Column("ESTATE", "State")
            .Column("EZIP", "Zip_Code")
            .Column("EFSTATE", "Foreign_State")
            .Column("EFZIP", "Foreign_Postal_Code")
            .Column("EW2ONLY", "Electronic_W2_Only")
            .Column("EEMAIL", "Email_address")
            .Column("EPHONE", "Phone_Number")
            .Column("EMOBILE", "Mobile_Phone")
            .Column("EPAYGRP", "Pay_Group")
            .Column("EGENDER", "Gender")
            .Column("ESKILL", "Skill_Level")
            .Column("ESSN", "Social_Security_Number")
            .Column("ESMEMP", "SM_Employee")
            .Column("EFRENCH", "Prefer_French")
            .Column("EBIRTH", "Birth_Date")
            .Column("EETHNIC", "Ethnic");

        private static readonly ConcurrentDictionary<Tuple<string, string>, string> _labels = new ConcurrentDictionary<Tuple<string, string>, string>();

        /// <summary>Opens the table in the host's data folder.</summary>
        public PRMEmployeeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>True when the employee exists.</summary>
        public bool Exists(object employee)
        {
            return Table.Find(employee) != null;
        }

        /// <summary>Every employee (the members asked for are all read).</summary>
        public IEnumerable<PRMEmployee> GetAll(string firstMember, string secondMember)
        {
            return GetAll();
        }

        /// <summary>The label of an employee field as renamed in this session, else the field with the company's terms (as 015's job setup keeps its labels).</summary>
        public string GetLabel(string field)
        {
            string label;
            return _labels.TryGetValue(Tuple.Create(DataFolder, field), out label) ? label : RepTermCodeWrapper.ReplaceCustomDescriptions(field);
        }

        /// <summary>Adds or renames an employee field's label for the session.</summary>
        public void SetLabel(string field, string label)
        {
            _labels[Tuple.Create(DataFolder, field)] = label;
        }
    }
}
