/*
 * Gives ModelMapperBase the ten property-name pairs between GLEntryModel and GLTTransaction, for
 * example Description to Transaction_Desc and Run to Run_Number; the class is internal, so only
 * its own assembly can use it.
 */
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using VelreLor.AccountingServices.GL.Model;

namespace VelreLor.AccountingServices.GL.Mapper
{
    internal class GLEntryMapper : ModelMapperBase<GLEntryModel, GLTTransaction>
    {
        protected override Dictionary<string, string> GetfieldMap(){
                                return new Dictionary<string, string> {
                                    {"Account", "Account"},
{"AccountingDate", "Accounting_Date"},
{"Journal", "Journal"},
{"Credit", "Credit"},
{"Debit", "Debit"},
{"Description", "Transaction_Desc"},
{"Reference1", "Reference_1"},
{"Reference2", "Reference_2"},
{"Run", "Run_Number"},
{"Sequence", "Sequence_Number"}
                                };
                            }}
}
