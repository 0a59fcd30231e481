/*
 * Reads and writes the GL prefixes of one prefix type, along with each prefix's custom fields. The
 * prefix type string drives every name used. The static ColumnMapOf builds the main table's map
 * from it, and the constructor uses it again to open a custom-fields table keyed by the prefix
 * type followed by "UPRFX". Each of the three custom-field methods turns a prefix key into a
 * one-entry key dictionary through CustomKey before calling the custom-fields repository.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The GL prefixes of one kind ("PA", "PB" or "PC"): table GLM_MASTER_PREFIX_A, _B or _C, keyed by PAPRFX, PBPRFX or PCPRFX.
    /// </summary>
    public class GLPrefixRepository : PervasiveRepository<GLPrefix, string>, IGLPrefixRepository
    {
        /// <summary>
        /// A second table that this repository creates and holds; it is reached only through keys
        /// built by CustomKey.
        /// </summary>
        private readonly CustomFieldsRepository _customFields;
        /// <summary>
        /// Kept so that CustomKey can rebuild the custom table's key column name on every call; the
        /// base constructor has already used the same value through ColumnMapOf.
        /// </summary>
        private readonly string _prefixType;

        /// <summary>Opens the table of the prefix type and its custom fields in the host's data folder.</summary>
        public GLPrefixRepository(IVirtualDataFolder dataFolder, string prefixType)
            : base(dataFolder, ColumnMapOf(prefixType))
        {
            _prefixType = prefixType;
            // The custom table's name is Map.TableName followed by "_CUSTOM", and its key column
            // for type "PA" is PAUPRFX. This column name must match the one CustomKey builds,
            // since both come from the same prefix type.
            _customFields = new CustomFieldsRepository(dataFolder, Map.TableName + "_CUSTOM", prefixType + "UPRFX");
        }

        /// <summary>The columns of the prefix type's table that hold the entity.</summary>
        public static ColumnMap ColumnMapOf(string prefixType)
        {
            // A short alias, so each column below is the prefix type followed by a field code; for
            // example, "PA" plus "DESC" gives PADESC.
            string p = prefixType;
            // This method is static because the base constructor needs the map before any field is
            // set. Substring(1) drops the first character, so "PA" names GLM_MASTER_PREFIX_A and
            // "PC" names GLM_MASTER_PREFIX_C. A null prefix type throws here.
            return new ColumnMap(typeof(GLPrefix), "GLM_MASTER_PREFIX_" + prefixType.Substring(1))
                .Key(p + "PRFX", "PrimaryKey")
                .Column(p + "DESC", "Description")
                .Column(p + "FISCALENTITYLEVEL", "FiscalEntityLevel")
                .Column(p + "INTERCOMPANYPAYABL", "IntercompanyPayable")
                .Column(p + "INTERCOMPANYRECEIV", "IntercompanyReceivable")
                .Column(p + "FISCALENDINGDATE", "FiscalEndingDate")
                .Column(p + "PERIODENDINGDATE", "PeriodEndingDate")
                .Column(p + "APBANK", "APBank")
                .Column(p + "APPROVAL", "Approval")
                .Column(p + "AUSTRALIANBUSINESS", "AustralianBusinessNumber")
                .Column(p + "BALANCESHEETLEVEL", "BalanceSheetLevel")
                .Column(p + "FEDERALID", "FederalID")
                .Column(p + "FOREIGNENTITY", "ForeignEntity")
                .Column(p + "ADDRESS1", "Address1")
                .Column(p + "ADDRESS2", "Address2")
                .Column(p + "CITY", "City")
                .Column(p + "STATE", "State")
                .Column(p + "ZIPCODE", "ZIPCode")
                .Column(p + "PHONENUMBER", "PhoneNumber")
                .Column(p + "SECURITYID", "SecurityID")
                .Column(p + "USING13PERIODS", "Using13Periods")
                .Column(p + "PERIODEND12YRSAGO", "PeriodEnd12YrsAgo")
                .Column(p + "PERIODEND22YRSAGO", "PeriodEnd22YrsAgo")
                .Column(p + "PERIODEND32YRSAGO", "PeriodEnd32YrsAgo")
                .Column(p + "PERIODEND42YRSAGO", "PeriodEnd42YrsAgo")
                .Column(p + "PERIODEND52YRSAGO", "PeriodEnd52YrsAgo")
                .Column(p + "PERIODEND62YRSAGO", "PeriodEnd62YrsAgo")
                .Column(p + "PERIODEND72YRSAGO", "PeriodEnd72YrsAgo")
                .Column(p + "PERIODEND82YRSAGO", "PeriodEnd82YrsAgo")
                .Column(p + "PERIODEND92YRSAGO", "PeriodEnd92YrsAgo")
                .Column(p + "PERIODEND102YRSAGO", "PeriodEnd102YrsAgo")
                .Column(p + "PERIODEND112YRSAGO", "PeriodEnd112YrsAgo")
                .Column(p + "PERIODEND122YRSAGO", "PeriodEnd122YrsAgo")
                .Column(p + "PERIODEND132YRSAGO", "PeriodEnd132YrsAgo")
                .Column(p + "PERIODEND11YRAGO", "PeriodEnd11YrAgo")
                .Column(p + "PERIODEND21YRAGO", "PeriodEnd21YrAgo")
                .Column(p + "PERIODEND31YRAGO", "PeriodEnd31YrAgo")
                .Column(p + "PERIODEND41YRAGO", "PeriodEnd41YrAgo")
                .Column(p + "PERIODEND51YRAGO", "PeriodEnd51YrAgo")
                .Column(p + "PERIODEND61YRAGO", "PeriodEnd61YrAgo")
                .Column(p + "PERIODEND71YRAGO", "PeriodEnd71YrAgo")
                .Column(p + "PERIODEND81YRAGO", "PeriodEnd81YrAgo")
                .Column(p + "PERIODEND91YRAGO", "PeriodEnd91YrAgo")
                .Column(p + "PERIODEND101YRAGO", "PeriodEnd101YrAgo")
                .Column(p + "PERIODEND111YRAGO", "PeriodEnd111YrAgo")
                .Column(p + "PERIODEND121YRAGO", "PeriodEnd121YrAgo")
                .Column(p + "PERIODEND131YRAGO", "PeriodEnd131YrAgo")
                .Column(p + "PERIODEND1CURRENT", "PeriodEnd1Current")
                .Column(p + "PERIODEND2CURRENT", "PeriodEnd2Current")
                .Column(p + "PERIODEND3CURRENT", "PeriodEnd3Current")
                .Column(p + "PERIODEND4CURRENT", "PeriodEnd4Current")
                .Column(p + "PERIODEND5CURRENT", "PeriodEnd5Current")
                .Column(p + "PERIODEND6CURRENT", "PeriodEnd6Current")
                .Column(p + "PERIODEND7CURRENT", "PeriodEnd7Current")
                .Column(p + "PERIODEND8CURRENT", "PeriodEnd8Current")
                .Column(p + "PERIODEND9CURRENT", "PeriodEnd9Current")
                .Column(p + "PERIODEND10CURRENT", "PeriodEnd10Current")
                .Column(p + "PERIODEND11CURRENT", "PeriodEnd11Current")
                .Column(p + "PERIODEND12CURRENT", "PeriodEnd12Current")
                .Column(p + "PERIODEND13CURRENT", "PeriodEnd13Current")
                .Column(p + "PERIODEND1FUTURE", "PeriodEnd1Future")
                .Column(p + "PERIODEND2FUTURE", "PeriodEnd2Future")
                .Column(p + "PERIODEND3FUTURE", "PeriodEnd3Future")
                .Column(p + "PERIODEND4FUTURE", "PeriodEnd4Future")
                .Column(p + "PERIODEND5FUTURE", "PeriodEnd5Future")
                .Column(p + "PERIODEND6FUTURE", "PeriodEnd6Future")
                .Column(p + "PERIODEND7FUTURE", "PeriodEnd7Future")
                .Column(p + "PERIODEND8FUTURE", "PeriodEnd8Future")
                .Column(p + "PERIODEND9FUTURE", "PeriodEnd9Future")
                .Column(p + "PERIODEND10FUTURE", "PeriodEnd10Future")
                .Column(p + "PERIODEND11FUTURE", "PeriodEnd11Future")
                .Column(p + "PERIODEND12FUTURE", "PeriodEnd12Future")
                .Column(p + "PERIODEND13FUTURE", "PeriodEnd13Future")
                .Column(p + "DATETIMESTAMP", "DateTimeStamp")
                .Column(p + "LINKS", "Links")
                .Column(p + "NOTES", "Notes");
        }

        /// <summary>The key and description of every prefix, in key order.</summary>
        public IEnumerable<GLPrefixList> GetAllList()
        {
            // ToList runs the query once, so callers get a fixed list that does not read the table
            // again when enumerated; only the key and description of each record are copied.
            return GetAll().Select(p => new GLPrefixList { PrimaryKey = p.PrimaryKey, Description = p.Description }).ToList();
        }

        /// <summary>The custom fields of a prefix; null when it has none.</summary>
        public CustomFields GetCustomFields(string key)
        {
            // The custom-fields row is looked up by the prefix key placed under the custom table's
            // own key column, not the main table's PRFX key.
            return _customFields.Get(CustomKey(key));
        }

        /// <summary>Writes the custom fields of a prefix.</summary>
        public void SetCustomFields(string key, CustomFields customFields)
        {
            // Overwrites any key the caller set on the passed object, so the row is always written
            // under this prefix. The caller's object keeps the change, and a null argument throws
            // here.
            customFields.PrimaryKey = CustomKey(key);
            _customFields.Set(customFields);
        }

        /// <summary>Removes the custom fields of a prefix.</summary>
        public void RemoveCustomFields(string key)
        {
            // Uses the same key shape as reads and writes, so only this prefix's row in this
            // prefix type's custom table is targeted.
            _customFields.Remove(CustomKey(key));
        }

        /// <summary>
        /// Builds a new dictionary on each call with one entry: the prefix type plus "UPRFX" mapped
        /// to the prefix key. For type "PB", that is PBUPRFX mapped to the key.
        /// </summary>
        private Dictionary<string, object> CustomKey(string key)
        {
            return new Dictionary<string, object> { { _prefixType + "UPRFX", key } };
        }
    }
}
