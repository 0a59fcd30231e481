/*
 * Numbers transaction group types; each member after ALL takes the next integer, as the trailing
 * comments record.
 */
namespace VelreLor.AccountingServices.Helpers
{
    public enum TransactionGroupType
    {
        /// <summary>
        /// Starting ALL at 1 moves every implicit value up one, so CCO is 12.
        /// </summary>
        TRAN_GROUPTYPE_ALL = 1,
        TRAN_GROUPTYPE_LABOR, //2
        TRAN_GROUPTYPE_MATERIAL, //3
        TRAN_GROUPTYPE_EQUIPMENT, //4
        TRAN_GROUPTYPE_SUBCONTRACT, //5
        TRAN_GROUPTYPE_OTHER, //6
        TRAN_GROUPTYPE_OVERHEAD, //7
        TRAN_GROUPTYPE_PRODUCTION, //8
        TRAN_GROUPTYPE_BASE_PROP, //9
        TRAN_GROUPTYPE_ADDON, //10
        TRAN_GROUPTYPE_TIME_MAT, //11
        TRAN_GROUPTYPE_CCO //12
    }
}
