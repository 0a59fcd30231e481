/*
 * Gives ModelMapperBase the property-name pairs between GLPrefixModel and GLPrefix. Nearly every
 * pair uses the same name on both sides, and Zip to ZIPCode is the only one that differs, so that
 * entry needs care when either type is renamed.
 */
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using VelreLor.AccountingServices.GL.Model;

namespace VelreLor.AccountingServices.GL.Mapper
{
    /// <summary>
    /// The PeriodEnd entries form four sets of thirteen, one set for each of the suffixes 2YrsAgo,
    /// 1YrAgo, Current and Future; if a set lacks an entry, that property is simply left out of the
    /// table.
    /// </summary>
    public class GLPrefixMapper : ModelMapperBase<GLPrefixModel, GLPrefix>
    {
        /// <summary>
        /// Builds a fresh dictionary of 76 pairs on each call: 21 account fields, 52 period-end
        /// fields and DateTimeStamp, Links and Notes. The initializer throws ArgumentException if a
        /// key is repeated, which is easy to cause when extending the long period lists.
        /// </summary>
        protected override Dictionary<string, string> GetfieldMap(){
                                return new Dictionary<string, string> {
                                    {"PrimaryKey", "PrimaryKey"},
{"FiscalEntityLevel", "FiscalEntityLevel"},
{"Description", "Description"},
{"IntercompanyPayable", "IntercompanyPayable"},
{"IntercompanyReceivable", "IntercompanyReceivable"},
{"FiscalEndingDate", "FiscalEndingDate"},
{"PeriodEndingDate", "PeriodEndingDate"},
{"APBank", "APBank"},
{"Approval", "Approval"},
{"AustralianBusinessNumber", "AustralianBusinessNumber"},
{"BalanceSheetLevel", "BalanceSheetLevel"},
{"FederalID", "FederalID"},
{"ForeignEntity", "ForeignEntity"},
{"Address1", "Address1"},
{"Address2", "Address2"},
{"City", "City"},
{"State", "State"},
{"Zip", "ZIPCode"},
{"PhoneNumber", "PhoneNumber"},
{"SecurityID", "SecurityID"},
{"Using13Periods", "Using13Periods"},
{"PeriodEnd12YrsAgo", "PeriodEnd12YrsAgo"},
{"PeriodEnd22YrsAgo", "PeriodEnd22YrsAgo"},
{"PeriodEnd32YrsAgo", "PeriodEnd32YrsAgo"},
{"PeriodEnd42YrsAgo", "PeriodEnd42YrsAgo"},
{"PeriodEnd52YrsAgo", "PeriodEnd52YrsAgo"},
{"PeriodEnd62YrsAgo", "PeriodEnd62YrsAgo"},
{"PeriodEnd72YrsAgo", "PeriodEnd72YrsAgo"},
{"PeriodEnd82YrsAgo", "PeriodEnd82YrsAgo"},
{"PeriodEnd92YrsAgo", "PeriodEnd92YrsAgo"},
{"PeriodEnd102YrsAgo", "PeriodEnd102YrsAgo"},
{"PeriodEnd112YrsAgo", "PeriodEnd112YrsAgo"},
{"PeriodEnd122YrsAgo", "PeriodEnd122YrsAgo"},
{"PeriodEnd132YrsAgo", "PeriodEnd132YrsAgo"},
{"PeriodEnd11YrAgo", "PeriodEnd11YrAgo"},
{"PeriodEnd21YrAgo", "PeriodEnd21YrAgo"},
{"PeriodEnd31YrAgo", "PeriodEnd31YrAgo"},
{"PeriodEnd41YrAgo", "PeriodEnd41YrAgo"},
{"PeriodEnd51YrAgo", "PeriodEnd51YrAgo"},
{"PeriodEnd61YrAgo", "PeriodEnd61YrAgo"},
{"PeriodEnd71YrAgo", "PeriodEnd71YrAgo"},
{"PeriodEnd81YrAgo", "PeriodEnd81YrAgo"},
{"PeriodEnd91YrAgo", "PeriodEnd91YrAgo"},
{"PeriodEnd101YrAgo", "PeriodEnd101YrAgo"},
{"PeriodEnd111YrAgo", "PeriodEnd111YrAgo"},
{"PeriodEnd121YrAgo", "PeriodEnd121YrAgo"},
{"PeriodEnd131YrAgo", "PeriodEnd131YrAgo"},
{"PeriodEnd1Current", "PeriodEnd1Current"},
{"PeriodEnd2Current", "PeriodEnd2Current"},
{"PeriodEnd3Current", "PeriodEnd3Current"},
{"PeriodEnd4Current", "PeriodEnd4Current"},
{"PeriodEnd5Current", "PeriodEnd5Current"},
{"PeriodEnd6Current", "PeriodEnd6Current"},
{"PeriodEnd7Current", "PeriodEnd7Current"},
{"PeriodEnd8Current", "PeriodEnd8Current"},
{"PeriodEnd9Current", "PeriodEnd9Current"},
{"PeriodEnd10Current", "PeriodEnd10Current"},
{"PeriodEnd11Current", "PeriodEnd11Current"},
{"PeriodEnd12Current", "PeriodEnd12Current"},
{"PeriodEnd13Current", "PeriodEnd13Current"},
{"PeriodEnd1Future", "PeriodEnd1Future"},
{"PeriodEnd2Future", "PeriodEnd2Future"},
{"PeriodEnd3Future", "PeriodEnd3Future"},
{"PeriodEnd4Future", "PeriodEnd4Future"},
{"PeriodEnd5Future", "PeriodEnd5Future"},
{"PeriodEnd6Future", "PeriodEnd6Future"},
{"PeriodEnd7Future", "PeriodEnd7Future"},
{"PeriodEnd8Future", "PeriodEnd8Future"},
{"PeriodEnd9Future", "PeriodEnd9Future"},
{"PeriodEnd10Future", "PeriodEnd10Future"},
{"PeriodEnd11Future", "PeriodEnd11Future"},
{"PeriodEnd12Future", "PeriodEnd12Future"},
{"PeriodEnd13Future", "PeriodEnd13Future"},
{"DateTimeStamp", "DateTimeStamp"},
{"Links", "Links"},
{"Notes", "Notes"}
                                };
                            }}
}
