/*
 * String constants for status and action values exchanged with the API. They cover plain success,
 * two not-confirmed variants, card deactivation, and the payment states pending, canceled and
 * completed.
 */
namespace QuareLix.DataModel.Api
{
    public static class ApiCommonConstants
    {
        public const string SUCCESS = "SUCCESS";
        public const string NOT_CONFIRMED = "NOTCONFIRMED";
        public const string NOT_CONFIRMED_ALIAS_NONUNIQUE = "NOTCONFIRMED_ALIAS_NONUNIQUE";
        public const string ACTION_DEACTIVATE_CARD = "DEACTIVATE_CARD";
        public const string PAYMENT_PENDING = "PENDING";
        public const string PAYMENT_CANCELED = "CANCELED";
        public const string PAYMENT_COMPLETED = "COMPLETED";

        public const string CARD_DEACTIVATE_SUCCESS = "DEACT_OK";
    }
}
