/*
 * Defines two enumerations with explicit integer values: TransactionPropertyType numbers
 * transaction properties consecutively from 1 to 25, and TransactionType has two members numbered
 * 0 and 1.
 */
namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Every member has an explicit value, so any stored or compared integer keeps its meaning only
    /// if these numbers stay the same.
    /// </summary>
    public enum TransactionPropertyType
    {
        TRAN_PROPTYPE_COST_CODE = 1,
        TRAN_PROPTYPE_CATEGORY = 2,
        TRAN_PROPTYPE_PRICE_AMOUNT = 3,
        TRAN_PROPTYPE_COST_AMOUNT = 4,
        TRAN_PROPTYPE_DESCRIPTION = 5,
        TRAN_PROPTYPE_EXTRA = 6,
        TRAN_PROPTYPE_UNIT_COST = 7,
        TRAN_PROPTYPE_UNITS = 8,
        TRAN_PROPTYPE_UNIT_DESCRIPTION = 9,
        TRAN_PROPTYPE_PRODUCTION_UNITS = 10,
        TRAN_PROPTYPE_QUANTITY = 11,
        TRAN_PROPTYPE_CONTRACT = 12,
        TRAN_PROPTYPE_CONTRACT_ITEM = 13,
        TRAN_PROPTYPE_EXCLUDE = 14,
        TRAN_PROPTYPE_JOB = 15,
        TRAN_PROPTYPE_NON_COSTED_TAX = 16,
        TRAN_PROPTYPE_TAX_AMONUT = 17,
        TRAN_PROPTYPE_AP_VENDOR = 18,
        TRAN_PROPTYPE_COMMITMENT_ITEM = 19,
        TRAN_PROPTYPE_COMMITMENT = 20,
        TRAN_PROPTYPE_AMOUNT = 21,
        TRAN_PROPTYPE_CCO_DOC_ID = 22,
        TRAN_PROPTYPE_CCOD_DOC_ID = 23,
        TRAN_PROPTYPE_CCOD_TAX_GROUP_ID = 24,
        TRAN_PROPTYPE_UNIT_PRICE_CONTRACTITEM = 25,
    }
    /// <summary>
    /// TransactionType starts at 0, unlike TransactionPropertyType, so its default value is
    /// CE_TRANTYPE_REVENUE.
    /// </summary>
    public enum TransactionType
    {
        CE_TRANTYPE_REVENUE = 0,
        CE_TRANTYPE_EST = 1,
    }
}
