/*
 * Identifies app menu items in mobile, fixed and miscellaneous groups, plus Security. Values are
 * implicit: MobileDashboard is 0 and Security is 16, so inserting an entry renumbers every later
 * one.
 */
namespace QuareLix.ViewModel.System
{
    public enum AppMenuItemId
    {
        MobileDashboard,
        MobilePackages,
        MobilePackagesPre,
        MobileInvoices,
        MobileServices,
        MobileOffer,
        MobileRecharges,
        FixDashboard,
        FixConnections,
        FixInvoices,
        FixOffer,
        FixHod,
        MiscAccounts,
        MiscNotifications,
        MiscSettings,
        MiscDevSettings,
        Security,
    }
}
