using System;
using System.Data;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// The company's custom lists: the items of a field code's list are the rows of CTL_TS_CUSTOM_LIST in ts.ctl
    /// (FLDCODE the field code, CLID the item's id, CLDESC its description, CLDEF set on the default item).
    /// </summary>
    public partial class FormattingService
    {
        /// <summary>
        /// The custom list of a field code as the program keeps it: each item (columns Id, Description, Default
        /// false), then, when an item is the default, a row with Default true holding the default's description.
        /// </summary>
        public DataTable GetCustomListForFieldCode(int fieldCode)
        {
            DataTable list = GetSanitizedCustomListForFieldCode(fieldCode);
            DataTable items = CompanyStore.Open(_folder).GetTable("CTL_TS_CUSTOM_LIST", false);
            if (items != null)
            {
                foreach (DataRow item in items.Select("FLDCODE = " + fieldCode + " AND CLDEF = true", "CLID"))
                {
                    list.Rows.Add(0u, Convert.ToString(item["CLDESC"]), true);
                }
            }

            return list;
        }

        /// <summary>
        /// The items of a field code's custom list in id order (columns Id, Description, Default), without the
        /// default's row; an empty table when the company has no such list.
        /// </summary>
        public DataTable GetSanitizedCustomListForFieldCode(int fieldCode)
        {
            DataTable list = new DataTable("CustomList");
            list.Columns.Add("Id", typeof(uint));
            list.Columns.Add("Description", typeof(string));
            list.Columns.Add("Default", typeof(bool));
            DataTable items = CompanyStore.Open(_folder).GetTable("CTL_TS_CUSTOM_LIST", false);
            if (items != null)
            {
                foreach (DataRow item in items.Select("FLDCODE = " + fieldCode, "CLID"))
                {
                    list.Rows.Add(Convert.ToUInt32(item["CLID"]), Convert.ToString(item["CLDESC"]), false);
                }
            }

            return list;
        }
    }
}
