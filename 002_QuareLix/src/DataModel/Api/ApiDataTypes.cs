/*
 * Identifies each kind of API request or dataset. IApiInterface takes these values to load data,
 * invalidate cached data and remove session data per type. The M_ and F_ prefixes mark two
 * families with many parallel operations, and O_ marks the rest.
 */
namespace QuareLix.DataModel.Api
{
    public enum ApiDataTypes
    {
        /// <summary>
        /// UKNOWN has the value zero, so an uninitialised value lands here.
        /// </summary>
        UKNOWN,
        /// <summary>
        /// Values are implicit and sequential, so inserting a member renumbers every later one;
        /// this matters wherever the numbers are stored or compared.
        /// </summary>
        O_VERIFY_CUSTOMER_NUMBER,
        M_SEND_REGISTRATION_SMS,
        M_VERIFY_AUTHENTICATIONDATA,
        F_VERIFY_AUTHENTICATIONDATA,
        M_CREATE_CUSTOMER_ACCOUNT,
        F_CREATE_CUSTOMER_ACCOUNT,
        O_GET_CUSTOMER_TYPE,
        F_GET_CUSTOMER_AUTH_DATA,
        F_GET_PRODUCT_DATA,
        F_GET_BALLANCE,
        F_GET_CURRENT_USAGE,
        F_GET_USAGES,
        F_GET_INVOICES,
        F_GET_DICTIONARY,
        F_GET_ADDITIONAL_SERVICES,
        F_GET_EDF_STATUS,
        F_GET_CASES,
        F_MODIFY_CUSTOMER_DATA,
        F_GET_ORDERS,
        F_GET_PROFILE_DATA,
        F_GET_ADDRESSES,
        F_GET_INVOICE_FILE,
        M_GET_ASSENTS,
        M_GET_ADDRESSES,
        M_SET_ASSENTS,
        M_SET_ADDRESS,
        M_GET_ACCOUNT_HIEERARCHY,
        M_GET_CONTRACT_DATA,
        M_GET_COVER_PAGES,
        M_IVR_CONTACT,
        M_GET_ECARE_OFFER,
        M_SET_CONTRACT_DATA,
        M_GET_NEW_INFOSERVICES,
        M_GET_PACKAGES,
        M_SET_PAYMENT_TRANSACTION,
        M_GET_INVOICES_DOCUMENTS,
        M_GET_CASES,
        M_GET_DESCRIPTION,
        M_GET_RECHARGE_HISTORY,
        M_GET_USAGES,
        M_GET_PRODUCT_DATA,
        M_GET_PARAMETERS,
        M_GET_PRICES,
        M_PRODUCT_MODIFICATION_ORDER,
        M_GET_ALERTS,
        M_CHECK_APP_VERSION,
        /// <summary>
        /// From here on, members are appended rather than grouped by prefix, so the order no longer
        /// follows the families.
        /// </summary>
        F_TELEDIAGNOSIS,
        F_CREATE_CASE,
        M_GET_INVOICE_LINES,
        O_RESET_PASSWORD,
        M_GET_BONUSES,
        M_GET_CUSTOMER_GROUPS,
        M_GET_LOCKS_STATUS,
        M_REGISTER_PAYMENT,
        M_SET_PROFILE_DATA,
        M_GET_PROFILE_DATA,
        M_GET_DASHBOARD_DATA,
        M_MANAGE_DEVICE_ID,
        F_SERVICE_ATRRIBUTES,
        F_SET_PAYMENT_TRANSACTION,
        F_IVR_CONTACT,
        O_GET_ECARE_OFFER_FOR_YOU,
        F_MANAGE_DEVICE_ID,
        F_MANAGE_QUICK_PAY_STATUS,
        M_MANAGE_QUICK_PAY_STATUS,
        F_GET_PAYMENT_STATUS,
        M_GET_PAYMENT_STATUS,
        M_GET_LEGAL_FORM
    }
}
