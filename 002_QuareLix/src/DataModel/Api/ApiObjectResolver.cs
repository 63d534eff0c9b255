/*
 * Maps each supported ApiDataTypes value to the System.Type of its request class and, separately,
 * to the System.Type of its response class, drawn from the Ocp, Teldero and Ptp raw-object
 * namespaces. InObjectType gives the request type and OutObjectType gives the response type. Both
 * are plain switch statements with no shared state, so they can be called in any order. The two
 * switches list the same set of enum values, so any value that resolves on one side also resolves
 * on the other. A value missing from a switch makes that method throw NotImplementedException
 * instead of returning null.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using System;
namespace QuareLix.DataModel.Api
{
    /// <summary>
    /// The class has no fields. Every answer comes from a compile-time typeof in a switch arm, so
    /// the result for a given value never changes at run time.
    /// </summary>
    public static class ApiObjectResolver
    {
        /// <summary>
        /// Returns the request (In) class for an operation as a Type, not an instance, so building
        /// and filling the object is left to the caller. For example,
        /// InObjectType(ApiDataTypes.F_GET_BALLANCE) returns
        /// typeof(ApiRawObjects.Ptp.getBallanceAPIIn).
        /// </summary>
        public static Type InObjectType(ApiDataTypes toResolve)
        {
            // Each enum value may appear in only one case label, because duplicate labels fail to
            // compile. The order of the cases therefore has no effect on the result, and the cases
            // need not follow the declaration order of ApiDataTypes.
            switch (toResolve)
            {
                // Unqualified names like this one resolve through the three using directives. If a
                // class of the same name appears in a second imported namespace, the name can
                // become ambiguous and would then need a namespace prefix like the Teldero and Ptp
                // pairs below.
                case ApiDataTypes.O_VERIFY_CUSTOMER_NUMBER:
                    return typeof(verifyCustomerNumberAPIIn);
                case ApiDataTypes.M_SEND_REGISTRATION_SMS:
                    return typeof(sendRegistrationSmsAPIIn);
                case ApiDataTypes.M_VERIFY_AUTHENTICATIONDATA:
                    // Classes with this name exist in both the Teldero and Ptp namespaces, both of
                    // which are imported. The namespace must therefore be written out; an
                    // unqualified name would not compile because it is ambiguous. The same applies
                    // to every ApiRawObjects.Teldero/Ptp pair below.
                    return typeof(ApiRawObjects.Teldero.verifyAuthenticationDataAPIIn);
                case ApiDataTypes.F_VERIFY_AUTHENTICATIONDATA:
                    return typeof(ApiRawObjects.Ptp.verifyAuthenticationDataAPIIn);
                case ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT:
                    return typeof(ApiRawObjects.Teldero.createCustomerAccountAPIIn);
                case ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT:
                    return typeof(ApiRawObjects.Ptp.createCustomerAccountAPIIn);
                // This request class starts with a capital letter (GetCustomerTypeAPIIn), unlike
                // its neighbours. It must be written exactly as declared because C# type names are
                // case sensitive.
                case ApiDataTypes.O_GET_CUSTOMER_TYPE:
                    return typeof(GetCustomerTypeAPIIn);
                case ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA:
                    return typeof(getCustomerAuthDataAPIIn);
                case ApiDataTypes.F_GET_PRODUCT_DATA:
                    return typeof(ApiRawObjects.Ptp.getProductDataAPIIn);
                case ApiDataTypes.F_GET_BALLANCE:
                    return typeof(ApiRawObjects.Ptp.getBallanceAPIIn);
                case ApiDataTypes.F_GET_CURRENT_USAGE:
                    return typeof(ApiRawObjects.Ptp.getCurrentUsageAPIIn);
                case ApiDataTypes.F_GET_USAGES:
                    return typeof(ApiRawObjects.Ptp.getUsagesAPIIn);
                case ApiDataTypes.F_GET_INVOICES:
                    return typeof(ApiRawObjects.Ptp.getInvoicesAPIIn);
                case ApiDataTypes.F_GET_DICTIONARY:
                    return typeof(ApiRawObjects.Ptp.getDictionaryAPIIn);
                case ApiDataTypes.F_GET_ADDITIONAL_SERVICES:
                    return typeof(ApiRawObjects.Ptp.getAdditionalServicesAPIIn);
                case ApiDataTypes.F_GET_EDF_STATUS:
                    return typeof(ApiRawObjects.Ptp.getEDFStatusAPIIn);
                case ApiDataTypes.F_GET_CASES:
                    return typeof(ApiRawObjects.Ptp.getCasesAPIIn);
                case ApiDataTypes.F_MODIFY_CUSTOMER_DATA:
                    return typeof(ApiRawObjects.Ptp.modifyCustomerDataAPIIn);
                case ApiDataTypes.F_GET_ORDERS:
                    return typeof(ApiRawObjects.Ptp.getOrdersAPIIn);
                case ApiDataTypes.F_GET_PROFILE_DATA:
                    return typeof(ApiRawObjects.Ptp.getProfileDataAPIIn);
                case ApiDataTypes.F_GET_ADDRESSES:
                    return typeof(ApiRawObjects.Ptp.getAddressesAPIIn);
                case ApiDataTypes.F_GET_INVOICE_FILE:
                    return typeof(ApiRawObjects.Ptp.getInvoiceFileAPIIn);
                case ApiDataTypes.M_GET_ASSENTS:
                    return typeof(getAssentsAPIIn);
                // The class name does not always follow the enum name: M_SET_ASSENTS maps to
                // setAssentAPIIn and M_SET_ADDRESS maps to setAddressesAPIIn. The mapping cannot
                // be derived from the key text, so each pair has to be listed by hand.
                case ApiDataTypes.M_SET_ASSENTS:
                    return typeof(setAssentAPIIn);
                case ApiDataTypes.M_GET_ADDRESSES:
                    return typeof(ApiRawObjects.Teldero.getAddressesAPIIn);
                case ApiDataTypes.M_SET_ADDRESS:
                    return typeof(setAddressesAPIIn);
                case ApiDataTypes.M_GET_ACCOUNT_HIEERARCHY:
                    return typeof(getAccountHierarchyAPIIn);
                case ApiDataTypes.M_GET_CONTRACT_DATA:
                    return typeof(getContractDataAPIIn);
                case ApiDataTypes.M_GET_COVER_PAGES:
                    return typeof(getCoverPagesAPIIn);
                // M_IVR_CONTACT resolves to ivrContactIn, which has no APIIn suffix. F_IVR_CONTACT
                // further down resolves to the differently named Ptp.ivrContactAPIIn.
                case ApiDataTypes.M_IVR_CONTACT:
                    return typeof(ivrContactIn);
                // O_GET_ECARE_OFFER_FOR_YOU maps to getOfferForYouAPIIn, whose name has no
                // counterpart for the ECARE part of the key.
                case ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU:
                    return typeof(getOfferForYouAPIIn);
                case ApiDataTypes.M_SET_CONTRACT_DATA:
                    return typeof(setContractDataAPIIn);
                case ApiDataTypes.M_GET_NEW_INFOSERVICES:
                    return typeof(getNewInfoservicesAPIIn);
                case ApiDataTypes.M_GET_PACKAGES:
                    return typeof(getPackagesAPIIn);
                case ApiDataTypes.M_SET_PAYMENT_TRANSACTION:
                    return typeof(ApiRawObjects.Teldero.setPaymentTransactionAPIIn);
                case ApiDataTypes.F_SET_PAYMENT_TRANSACTION:
                    // The F_ variant of the payment transaction uses the Ptp class, and the M_
                    // variant above uses the Teldero class. Swapping them would still compile, because
                    // both classes share the same name.
                    return typeof(ApiRawObjects.Ptp.setPaymentTransactionAPIIn);
                case ApiDataTypes.M_GET_INVOICES_DOCUMENTS:
                    return typeof(getInvoicesDocumentsAPIIn);
                case ApiDataTypes.M_GET_CASES:
                    return typeof(ApiRawObjects.Teldero.getCasesAPIIn);
                case ApiDataTypes.M_GET_DESCRIPTION:
                    return typeof(getDescriptionAPIIn);
                case ApiDataTypes.M_GET_RECHARGE_HISTORY:
                    return typeof(getRechargeHistoryAPIIn);
                case ApiDataTypes.M_GET_USAGES:
                    return typeof(ApiRawObjects.Teldero.getUsagesAPIIn);
                case ApiDataTypes.M_GET_PRODUCT_DATA:
                    return typeof(ApiRawObjects.Teldero.getProductDataAPIIn);
                case ApiDataTypes.M_GET_PARAMETERS:
                    return typeof(getParametersAPIIn);
                case ApiDataTypes.M_GET_PRICES:
                    return typeof(getPricesAPIIn);
                case ApiDataTypes.M_PRODUCT_MODIFICATION_ORDER:
                    return typeof(productModificationOrderAPIIn);
                case ApiDataTypes.M_GET_ALERTS:
                    return typeof(getAlertsAPIIn);
                case ApiDataTypes.M_CHECK_APP_VERSION:
                    return typeof(checkAppVersionAPIIn);
                // F_TELEDIAGNOSIS and F_CREATE_CASE use unqualified names even though they are F_
                // operations. The F_ or M_ prefix alone does not decide whether a namespace prefix
                // is needed; only a clash of class names between imported namespaces does.
                case ApiDataTypes.F_TELEDIAGNOSIS:
                    return typeof(telediagnosisAPIIn);
                case ApiDataTypes.F_CREATE_CASE:
                    return typeof(createCaseAPIIn);
                case ApiDataTypes.M_GET_INVOICE_LINES:
                    return typeof(getInvoiceLinesAPIIn);
                case ApiDataTypes.O_RESET_PASSWORD:
                    return typeof(resetPasswordAPIIn);
                case ApiDataTypes.M_GET_BONUSES:
                    return typeof(getBonusesAPIIn);
                case ApiDataTypes.M_GET_CUSTOMER_GROUPS:
                    return typeof(getCustomerGroupsAPIIn);
                case ApiDataTypes.M_GET_LOCKS_STATUS:
                    return typeof(getLocksStatusAPIIn);
                case ApiDataTypes.M_REGISTER_PAYMENT:
                    return typeof(registerPaymentAPIIn);
                case ApiDataTypes.M_SET_PROFILE_DATA:
                    return typeof(setProfileDataAPIIn);
                case ApiDataTypes.M_GET_PROFILE_DATA:
                    return typeof(ApiRawObjects.Teldero.getProfileDataAPIIn);
                case ApiDataTypes.M_GET_DASHBOARD_DATA:
                    return typeof(getDashboardDataAPIIn);
                case ApiDataTypes.M_MANAGE_DEVICE_ID:
                    // The device-id operation has separate M_ and F_ variants that map to the Teldero
                    // and Ptp classes respectively. The same split holds for the quick-pay and
                    // payment-status cases below.
                    return typeof(ApiRawObjects.Teldero.manageDeviceIdAPIIn);
                case ApiDataTypes.F_MANAGE_DEVICE_ID:
                    return typeof(ApiRawObjects.Ptp.manageDeviceIdAPIIn);
                // F_SERVICE_ATRRIBUTES is the enum member's exact spelling. It resolves to
                // Ptp.getServiceAttributesAPIIn, whose name carries a get prefix that the key
                // lacks.
                case ApiDataTypes.F_SERVICE_ATRRIBUTES:
                    return typeof(ApiRawObjects.Ptp.getServiceAttributesAPIIn);
                case ApiDataTypes.F_IVR_CONTACT:
                    return typeof(ApiRawObjects.Ptp.ivrContactAPIIn);
                case ApiDataTypes.F_MANAGE_QUICK_PAY_STATUS:
                    return typeof(ApiRawObjects.Ptp.manageQuickPayStatusAPIIn);
                case ApiDataTypes.M_MANAGE_QUICK_PAY_STATUS:
                    return typeof(ApiRawObjects.Teldero.manageQuickPayStatusAPIIn);
                case ApiDataTypes.F_GET_PAYMENT_STATUS:
                    return typeof(ApiRawObjects.Ptp.getPaymentStatusAPIIn);
                // For the payment-status pair, the Teldero class is named getPaymentsStatusAPIIn
                // and the Ptp class is named getPaymentStatusAPIIn, so the two names differ by one
                // letter. Each must be written as declared.
                case ApiDataTypes.M_GET_PAYMENT_STATUS:
                    return typeof(ApiRawObjects.Teldero.getPaymentsStatusAPIIn);
                // M_GET_LEGAL_FORM is the last mapped value. A new operation added to ApiDataTypes
                // needs a case here and a matching case in OutObjectType, or one of the two
                // methods will throw for it.
                case ApiDataTypes.M_GET_LEGAL_FORM:
                    return typeof(ApiRawObjects.Teldero.getLegalFormAPIIn);
                // Any value without a case ends here and throws NotImplementedException, including
                // an integer cast to ApiDataTypes that names no member. No null is ever returned,
                // so callers get an exception rather than a missing type.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the response (Out) class for an operation and mirrors InObjectType case for
        /// case. For example, OutObjectType(ApiDataTypes.F_GET_BALLANCE) returns
        /// typeof(ApiRawObjects.Ptp.getBallanceAPIOut), the partner of getBallanceAPIIn.
        /// </summary>
        public static Type OutObjectType(ApiDataTypes toResolve)
        {
            // The cases cover the same enum values as InObjectType. Only F_GET_CASES and
            // F_GET_EDF_STATUS are listed in the opposite order, which has no effect because each
            // label matches exactly one value.
            switch (toResolve)
            {
                // Where a namespace is written out, the response class uses the same Teldero or
                // Ptp namespace as the request class for that value. Where the request name is
                // unqualified, the response name is unqualified too.
                case ApiDataTypes.O_VERIFY_CUSTOMER_NUMBER:
                    return typeof(verifyCustomerNumberAPIOut);
                case ApiDataTypes.M_SEND_REGISTRATION_SMS:
                    return typeof(sendRegistrationSmsAPIOut);
                case ApiDataTypes.M_VERIFY_AUTHENTICATIONDATA:
                    return typeof(ApiRawObjects.Teldero.verifyAuthenticationDataAPIOut);
                case ApiDataTypes.F_VERIFY_AUTHENTICATIONDATA:
                    return typeof(ApiRawObjects.Ptp.verifyAuthenticationDataAPIOut);
                case ApiDataTypes.M_CREATE_CUSTOMER_ACCOUNT:
                    return typeof(ApiRawObjects.Teldero.createCustomerAccountAPIOut);
                case ApiDataTypes.F_CREATE_CUSTOMER_ACCOUNT:
                    return typeof(ApiRawObjects.Ptp.createCustomerAccountAPIOut);
                case ApiDataTypes.O_GET_CUSTOMER_TYPE:
                    return typeof(GetCustomerTypeAPIOut);
                case ApiDataTypes.F_GET_CUSTOMER_AUTH_DATA:
                    return typeof(getCustomerAuthDataAPIOut);
                case ApiDataTypes.F_GET_PRODUCT_DATA:
                    return typeof(ApiRawObjects.Ptp.getProductDataAPIOut);
                case ApiDataTypes.F_GET_BALLANCE:
                    return typeof(ApiRawObjects.Ptp.getBallanceAPIOut);
                case ApiDataTypes.F_GET_CURRENT_USAGE:
                    return typeof(ApiRawObjects.Ptp.getCurrentUsageAPIOut);
                case ApiDataTypes.F_GET_USAGES:
                    return typeof(ApiRawObjects.Ptp.getUsagesAPIOut);
                case ApiDataTypes.F_GET_INVOICES:
                    return typeof(ApiRawObjects.Ptp.getInvoicesAPIOut);
                case ApiDataTypes.F_GET_DICTIONARY:
                    return typeof(ApiRawObjects.Ptp.getDictionaryAPIOut);
                case ApiDataTypes.F_GET_ADDITIONAL_SERVICES:
                    return typeof(ApiRawObjects.Ptp.getAdditionalServicesAPIOut);
                case ApiDataTypes.F_GET_CASES:
                    return typeof(ApiRawObjects.Ptp.getCasesAPIOut);
                // F_GET_EDF_STATUS resolves to Ptp.getEDFStatusAPIOut. Its EDF part is in
                // capitals, and the name must match the declaration exactly.
                case ApiDataTypes.F_GET_EDF_STATUS:
                    return typeof(ApiRawObjects.Ptp.getEDFStatusAPIOut);
                case ApiDataTypes.F_MODIFY_CUSTOMER_DATA:
                    return typeof(ApiRawObjects.Ptp.modifyCustomerDataAPIOut);
                case ApiDataTypes.F_GET_ORDERS:
                    return typeof(ApiRawObjects.Ptp.getOrdersAPIOut);
                case ApiDataTypes.F_GET_PROFILE_DATA:
                    return typeof(ApiRawObjects.Ptp.getProfileDataAPIOut);
                case ApiDataTypes.F_GET_ADDRESSES:
                    return typeof(ApiRawObjects.Ptp.getAddressesAPIOut);
                case ApiDataTypes.F_GET_INVOICE_FILE:
                    return typeof(ApiRawObjects.Ptp.getInvoiceFileAPIOut);
                case ApiDataTypes.M_GET_ASSENTS:
                    return typeof(getAssentsAPIOut);
                case ApiDataTypes.M_SET_ASSENTS:
                    return typeof(setAssentAPIOut);
                case ApiDataTypes.M_GET_ADDRESSES:
                    return typeof(ApiRawObjects.Teldero.getAddressesAPIOut);
                case ApiDataTypes.M_SET_ADDRESS:
                    return typeof(setAddressesAPIOut);
                case ApiDataTypes.M_GET_ACCOUNT_HIEERARCHY:
                    return typeof(getAccountHierarchyAPIOut);
                case ApiDataTypes.M_GET_CONTRACT_DATA:
                    return typeof(getContractDataAPIOut);
                case ApiDataTypes.M_GET_COVER_PAGES:
                    return typeof(getCoverPagesAPIOut);
                // As on the request side, M_IVR_CONTACT resolves to ivrContactOut, which has no
                // API infix. F_IVR_CONTACT below resolves to Ptp.ivrContactAPIOut.
                case ApiDataTypes.M_IVR_CONTACT:
                    return typeof(ivrContactOut);
                case ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU:
                    return typeof(getOfferForYouAPIOut);
                case ApiDataTypes.M_SET_CONTRACT_DATA:
                    return typeof(setContractDataAPIOut);
                case ApiDataTypes.M_GET_NEW_INFOSERVICES:
                    return typeof(getNewInfoservicesAPIOut);
                case ApiDataTypes.M_GET_PACKAGES:
                    return typeof(getPackagesAPIOut);
                case ApiDataTypes.M_SET_PAYMENT_TRANSACTION:
                    return typeof(ApiRawObjects.Teldero.setPaymentTransactionAPIOut);
                case ApiDataTypes.F_SET_PAYMENT_TRANSACTION:
                    return typeof(ApiRawObjects.Ptp.setPaymentTransactionAPIOut);
                case ApiDataTypes.M_GET_INVOICES_DOCUMENTS:
                    return typeof(getInvoicesDocumentsAPIOut);
                case ApiDataTypes.M_GET_CASES:
                    return typeof(ApiRawObjects.Teldero.getCasesAPIOut);
                case ApiDataTypes.M_GET_DESCRIPTION:
                    return typeof(getDescriptionAPIOut);
                case ApiDataTypes.M_GET_RECHARGE_HISTORY:
                    return typeof(getRechargeHistoryAPIOut);
                case ApiDataTypes.M_GET_USAGES:
                    return typeof(ApiRawObjects.Teldero.getUsagesAPIOut);
                case ApiDataTypes.M_GET_PRODUCT_DATA:
                    return typeof(ApiRawObjects.Teldero.getProductDataAPIOut);
                case ApiDataTypes.M_GET_PARAMETERS:
                    return typeof(getParametersAPIOut);
                case ApiDataTypes.M_GET_PRICES:
                    return typeof(getPricesAPIOut);
                case ApiDataTypes.M_PRODUCT_MODIFICATION_ORDER:
                    return typeof(productModificationOrderAPIOut);
                case ApiDataTypes.M_GET_ALERTS:
                    return typeof(getAlertsAPIOut);
                case ApiDataTypes.M_CHECK_APP_VERSION:
                    return typeof(checkAppVersionAPIOut);
                case ApiDataTypes.F_TELEDIAGNOSIS:
                    return typeof(telediagnosisAPIOut);
                case ApiDataTypes.F_CREATE_CASE:
                    return typeof(createCaseAPIOut);
                case ApiDataTypes.M_GET_INVOICE_LINES:
                    return typeof(getInvoiceLinesAPIOut);
                case ApiDataTypes.O_RESET_PASSWORD:
                    return typeof(resetPasswordAPIOut);
                case ApiDataTypes.M_GET_BONUSES:
                    return typeof(getBonusesAPIOut);
                case ApiDataTypes.M_GET_CUSTOMER_GROUPS:
                    return typeof(getCustomerGroupsAPIOut);
                case ApiDataTypes.M_GET_LOCKS_STATUS:
                    return typeof(getLocksStatusAPIOut);
                case ApiDataTypes.M_REGISTER_PAYMENT:
                    return typeof(registerPaymentAPIOut);
                case ApiDataTypes.M_SET_PROFILE_DATA:
                    return typeof(setProfileDataAPIOut);
                case ApiDataTypes.M_GET_PROFILE_DATA:
                    return typeof(ApiRawObjects.Teldero.getProfileDataAPIOut);
                case ApiDataTypes.M_GET_DASHBOARD_DATA:
                    return typeof(getDashboardDataAPIOut);
                // The device-id, quick-pay and payment-status operations each return a Teldero
                // response for the M_ value and a Ptp response for the F_ value. This matches the
                // request side, so a request and its response always come from the same namespace.
                case ApiDataTypes.M_MANAGE_DEVICE_ID:
                    return typeof(ApiRawObjects.Teldero.manageDeviceIdAPIOut);
                case ApiDataTypes.F_MANAGE_DEVICE_ID:
                    return typeof(ApiRawObjects.Ptp.manageDeviceIdAPIOut);
                case ApiDataTypes.F_SERVICE_ATRRIBUTES:
                    return typeof(ApiRawObjects.Ptp.getServiceAttributesAPIOut);
                case ApiDataTypes.F_IVR_CONTACT:
                    return typeof(ApiRawObjects.Ptp.ivrContactAPIOut);
                case ApiDataTypes.F_MANAGE_QUICK_PAY_STATUS:
                    return typeof(ApiRawObjects.Ptp.manageQuickPayStatusAPIOut);
                case ApiDataTypes.M_MANAGE_QUICK_PAY_STATUS:
                    return typeof(ApiRawObjects.Teldero.manageQuickPayStatusAPIOut);
                case ApiDataTypes.F_GET_PAYMENT_STATUS:
                    return typeof(ApiRawObjects.Ptp.getPaymentStatusAPIOut);
                // The class getPaymentsStatusAPIOut keeps the same plural spelling as its request
                // class getPaymentsStatusAPIIn. The F_ response uses the singular
                // Ptp.getPaymentStatusAPIOut.
                case ApiDataTypes.M_GET_PAYMENT_STATUS:
                    return typeof(ApiRawObjects.Teldero.getPaymentsStatusAPIOut);
                case ApiDataTypes.M_GET_LEGAL_FORM:
                    return typeof(ApiRawObjects.Teldero.getLegalFormAPIOut);
                // Mirrors the request side: unmapped values throw NotImplementedException. A case
                // added only to InObjectType would let a request type resolve while this method
                // throws for the same value.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
