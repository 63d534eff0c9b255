/*
 * Section identifiers with the fixed values 0 to 7; DEFAULT is -1, outside that range.
 */
namespace QuareLix.DataModel
{
    public enum ProtocolParams
    {
        DEFAULT = -1,
        MAIN = 0,
        INVOICES = 1,
        RECHARGES_HISTORY = 2,
        SERVICES = 3,
        RECHARGES = 4,
        MORE = 5,
        OFFERS = 6,
        CONTACT = 7
    }
}
