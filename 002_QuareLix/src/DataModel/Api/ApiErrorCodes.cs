/*
 * Numeric result codes from the API, plus enums built on them. ApiErrorCodes holds the raw
 * constants, while ApiErrorCode and DataErrorType give enum names bound to the same numbers, so
 * casting between int and enum keeps the value.
 */
namespace QuareLix.DataModel.Api
{
    public static class ApiErrorCodes
    {
        public const int SUCCESS = 0;
        public const int ERROR_INVOICE_WHILE_PAYING = 140;
        public const int NO_DATA_FOR_THIS_ACCOUNT = 10;
        public const int AUTH_CODE_REQUIRED = 11;
        public const int AUTH_BAD_CODE = 12;
        public const int ACCOUNT_BLOCKED_MANY_AUTH_CODE = 13;
        public const int SERVICE_BAD_PARAM = 70;

        public const int ERROR_AUTOLOG_30 = 30;
        public const int ERROR_AUTOLOG_31 = 31;

        /// <summary>
        /// HTTP_FORBIDDEN is the HTTP status 403 negated, so it cannot collide with the
        /// non-negative codes here.
        /// </summary>
        public const int HTTP_FORBIDDEN = -403;
        public const int DEFAULT_ERROR_CODE = -1;

        public const int PHONE_NUMBER_EXISTS = 1;

        /// <summary>
        /// Aliases: each repeats an existing code under another name. For example,
        /// requestHadExpired equals AUTH_BAD_CODE (12), and SessionWasExpired equals -403.
        /// </summary>
        public const int Success = SUCCESS;
        public const int requestHadExpired = AUTH_BAD_CODE;
        public const int SessionWasExpired = HTTP_FORBIDDEN;
        public const int LimitExceededSendRequest = ACCOUNT_BLOCKED_MANY_AUTH_CODE;
    }

    /// <summary>
    /// Only the listed codes map to named members; casting another int, such as 70, gives an
    /// unnamed enum value.
    /// </summary>
    public enum ApiErrorCode
    {
        ERROR_CODE_SUCCESS = ApiErrorCodes.SUCCESS,
        ERROR_CODE_NO_DATA_FOR_GIVEN_MSISDN_Hierarchy = ApiErrorCodes.NO_DATA_FOR_THIS_ACCOUNT,
        ERROR_CODE_MSISDN_VALUE_NOT_AUTH_Hierarchy = ApiErrorCodes.AUTH_CODE_REQUIRED,
        ERROR_CODE_PRODUCT_NOT_EXIST = ApiErrorCodes.ERROR_AUTOLOG_30,
        ERROR_CODE_PRODUCT_INVALID = ApiErrorCodes.ERROR_AUTOLOG_31
    }

    public enum DataErrorType
    {
        SUCCESS = ApiErrorCodes.SUCCESS
    }
}
