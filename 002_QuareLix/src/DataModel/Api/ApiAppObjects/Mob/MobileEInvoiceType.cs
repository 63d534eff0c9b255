/*
 * Where a mobile e-invoice is delivered: a portal, email, or another channel.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum MobileEInvoiceType
    {
        Portal,
        Email,
        Other
    }
}
