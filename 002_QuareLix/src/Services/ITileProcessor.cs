/*
 * Produces SquareEntry dashboard tiles from subscription, contract, prepaid, postpaid and
 * fixed-product data. Several methods take an INavigationService or Action callbacks, so a
 * returned tile can navigate or run caller code. The global:: qualifiers make each using resolve
 * from the root namespace, so no nested namespace named System or QuareLix can shadow them.
 */
namespace QuareLix.Services
{
    using global::QuareLix.Controls;
    using global::QuareLix.DataModel.Api.ApiAppObjects.Fix;
    using global::QuareLix.DataModel.Api.ApiAppObjects.Mob;
    using global::QuareLix.DataModel.Api.ApiRawObjects.Teldero;
    using global::QuareLix.Navigation;
    using global::System;
    using global::System.Collections.Generic;

    public interface ITileProcessor
    {
        /// <summary>
        /// The eight leading parameters are required and positional. Only coverPages, invoices and
        /// onPayOnline are optional, and each defaults to null.
        /// </summary>
        SquareEntry ProcessSubscriptionPaymentItem(INavigationService navigationService, int subsPaymentDays, string subsPaymentAmount, bool isUnpaid, bool isUnpaidMany, bool isLocked, bool canBeUnlocked, bool isFix, List<GetCoverPages.CoverPageDetail> coverPages = null, List<InvoiceDetails> invoices = null, Action onPayOnline = null);

        SquareEntry ProcessSubscriptionPeriodItem(string[] subsDuration, int subsDays);

        /// <summary>
        /// The two Action parameters are separate callbacks supplied by the caller; both are
        /// required.
        /// </summary>
        SquareEntry ProcessContractLoyalityEndItem(int daysToEnd, DateTime endDate, Action onShowOffer, Action onGoToOffers);

        SquareEntry ProcessSubscriptionBalanceItem(string[] subsDuration, string[] subsSubscription, string[] subsAboveSubscription, string[] subsSummary);

        SquareEntry ProcessPrepaidDatesItem(List<accountDate> dashDataDateList);

        SquareEntry ProcessPostpaidDashboardItem(INavigationService navigationService, packageGroup dashData);

        /// <summary>
        /// addHardFixMainAccountTile is passed by ref, so an implementation can change the caller's
        /// flag as well as return a tile. piggyBackValue may be null.
        /// </summary>
        SquareEntry ProcessPrepaidDashboardItem(INavigationService navigationService, packageGroup dashData, double? piggyBackValue, ref bool addHardFixMainAccountTile);

        SquareEntry ProcessFixedFunBoxDashboardItems(Action onTap);

        SquareEntry ProcessFixedOrangeTvGODashboardItems(INavigationService navigationService, FixProduct tvGoProduct);

        SquareEntry ProcessFixedDashboardItems(FixFullProduct productFull, FixProduct product, List<string[]> infoSummary, string[] subsDuration);

        SquareEntry ProcessFixedCyberShieldDashboardItems();
    }
}
