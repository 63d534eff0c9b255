/*
 * Enumerations for payments: method kinds, BLIK and card sub-variants, a two-valued one-click
 * type, and payment status values.
 */
namespace QuareLix.DataModel.Payments
{
    public enum BlikMethodType
    {
        CODE,
        ONE_CLICK,
        UNKNOWN
    }

    /// <summary>
    /// Values are implicit, so UNKNOWN is 0 here but 2 in BlikMethodType, and the same name stands
    /// for different numbers in each enum.
    /// </summary>
    public enum CardMethodType
    {
        UNKNOWN,
        NEW_CARD,
        ONE_CLICK
    }

    public enum OneClickType
    {
        T,
        N
    }

    public enum PaymentMethodType
    {
        BLIK,
        CARD,
        BANK_TRANSFER,
        CONTRACT
    }

    public enum PaymentStatusType
    {
        SUCCESS,
        NOT_CONFIRMED,
        CHOOSE_BANK,
        CANCELED,
        PENDING,
        COMPLETED,
        UNKNOWN
    }
}
