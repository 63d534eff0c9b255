namespace QuareLix.DataModel.Protocols
{
    /// <summary>
    /// UNDEFINED is first, so it is the default value of an unset field.
    /// </summary>
    public enum ProtocolPage
    {
        UNDEFINED,
        DASHBOARD,
        BALANCE,
        INVOICES,
        SERVICES,
        SERVICE_DETAILS,
        RECHARGES,
        MORE,
        OFFERS,
        OFFER_DETAILS,
        CONTACT,
        PAYMENTS,
        POLICY,
        CALENDAR_OFFER,
        INFO,
        DIALER,
        SMS
    }

    /// <summary>
    /// UNDEFINED is the default; MOBILE and FIX pick the account kind a protocol targets.
    /// </summary>
    public enum ProtocolType
    {
        UNDEFINED,
        MOBILE,
        FIX
    }
}
