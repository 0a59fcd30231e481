/*
 * Numbers transaction item types 1 to 3, starting from ADDON.
 */
namespace VelreLor.AccountingServices.Helpers
{
    public enum TransactionItemType
    {
        TRAN_ITEMTYPE_ADDON = 1,
        TRAN_ITEMTYPE_DETAIL, //2
        TRAN_ITEMTYPE_COMMITMENT_CHANGE_ORDER //3
    }
}
