/*
 * Builds the dashboard tiles (SquareEntry objects) for mobile and fixed-line accounts from data
 * that has already been fetched. Each public Process method chooses a tile layout, colours, icons
 * and labels. It then fills whichever popup parts it needs (info rows, packet list, one or two tap
 * buttons) and returns the entry with ItemID set to its final Title. The postpaid and prepaid
 * package methods share AddStep and AddStepFromPackage for popup packets. They also share
 * PrepareGoToConnectionsButton, which adds a connections button only when no tap command exists
 * yet, so it has to run after the type-specific commands. The payment tile lists up to five
 * invoice rows through SubscriptionPaymentListTemplate; the only stored state is the injected user
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareLix.Controls;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Enums;
using QuareLix.Helpers;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Tiles;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Fix;
using QuareLix.View.Mob;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.System;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Services
{
    public class TileProcessor : ITileProcessor
    {

        /// <summary>
        /// Upper bound of the progress bar in ProcessSubscriptionPeriodItem, so the day count there
        /// is drawn against a 30-day scale.
        /// </summary>
        private const int MAX_SUBSCRIPTION_DAYS = 30;
        /// <summary>
        /// Package element name compared against step data: when a group already has step entries,
        /// elements carrying this exact name are left out of the packet list.
        /// </summary>
        private const string STEP_PACKAGE_NAME = "Pakiet schodkowy";

        /// <summary>
        /// Read for the active user: its mIsMagnum flag in the locked payment tile and its last
        /// used product in the main-account recharge command.
        /// </summary>
        IUserManager _userManager;

        public TileProcessor(IUserManager userManager)
        {
            _userManager = userManager;
        }

        /// <summary>
        /// Builds the invoices/payment tile in one of three modes, chosen first by isLocked and
        /// then by isUnpaid/isUnpaidMany, with a fully paid state as the fallback. Cover pages
        /// (coverPages) take priority over the invoices list in every list-building branch. The
        /// invoices list is only read when coverPages is null, not when it is empty. Each mode
        /// lists at most five rows through SubscriptionPaymentListTemplate and sets its own tap
        /// buttons. Title may be overwritten in the locked mode, and ItemID is copied from it only
        /// at the very end.
        /// </summary>
        public SquareEntry ProcessSubscriptionPaymentItem(INavigationService navigationService, int subsPaymentDays, string subsPaymentAmount, bool isUnpaid, bool isUnpaidMany, bool isLocked, bool canBeUnlocked, bool isFix, List<CoverPageDetail> coverPages = null, List<InvoiceDetails> invoices = null, Action onPayOnline = null)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.ValueUpValueDown,
                Title = Str.MenuPageItemMobileInvoices.Value()
            };

            // Locked mode: danger colours and a big-icon layout, with the title replaced by the
            // locked-services text.
            if (isLocked)
            {
                sqi.Color = Common.GetResources<Color>("ColorThemeDanger");
                sqi.TextColor = Common.GetResources<Color>("ColorThemeWhite");
                sqi.LineColor = Common.GetResources<Color>("ColorThemeWhite");
                sqi.ThemedIconSource = "Ikona11_dark";
                sqi.PopIcon = "Ikona11";

                sqi.LabelTop = Str.PaymentMobileServicesLocked.Value();
                sqi.Title = Str.PaymentMobileServicesLocked.Value();

                sqi.Type = TileType.BigIconWithText;
                // Only mobile (non-fix) users whose mIsMagnum flag is off get the amount, the
                // invoice list and the two payment buttons; all others see just the lock
                // description at the top of the popup.
                if (!isFix && !_userManager.ActiveUser.mIsMagnum)
                {
                    // The amount string is normalised before parsing: the currency label is
                    // removed, commas become dots, and trailing spaces are trimmed, then it is
                    // parsed with the invariant culture. For example "49,99" followed by the label
                    // becomes "49.99" and parses to 49.99. If parsing fails, the value stays 0.
                    decimal subsPaymentAmountDecimal = 0;
                    decimal.TryParse(
                        subsPaymentAmount
                            .Replace(Str.PlnLabel.Value(), string.Empty)
                            .Replace(",", ".").TrimEnd(),
                        NumberStyles.Any,
                        CultureInfo.InvariantCulture, out subsPaymentAmountDecimal);

                    // Only unpaid cover pages, newest document date first. Within the same
                    // document date, a page whose payment date is DateTime.MinValue counts as
                    // MaxValue, so pages without a payment date come before dated ones. There is
                    // no ToList, so the query runs again each time it is enumerated, including
                    // after it has been handed to the navigation bundle.
                    var invoiceList = coverPages
                        ?.FindAll(x => !x.mIsPaid)
                        .OrderByDescending(o1 => o1.mDocumentDate)
                        .ThenByDescending(o2 => o2.mPaymentDate == DateTime.MinValue ? DateTime.MaxValue : o2.mPaymentDate);

                    sqi.TemplateSubTitle = Str.PageInvoicesEntryRemaining.Value();
                    sqi.TemplateTitle = Str.MiscCurrency.Value(subsPaymentAmountDecimal);
                    sqi.PopBottomDescription = Str.DebtLockInfo.Value();

                    sqi.PopTapLabel = Str.DebtPaymentOnline.Value();
                    sqi.PopTapCommand = new Command(() =>
                    {
                        onPayOnline?.Invoke();
                    });

                    sqi.PopTapLabel2 = Str.DebtPaymentDeclaration.Value();
                    // The lambda reads sqi.TemplateTitle when it runs, not when it is created, so
                    // it passes the formatted amount set a few lines above.
                    sqi.PopTapCommand2 = new Command(async () =>
                    {
                        await navigationService.NavigateAsync<LockServicesPageMobile>(new ServicesBundle(sqi.TemplateTitle, invoiceList));
                    });
                    sqi.PopTapType = Common.GetResources<Style>("AccentStyle");
                    sqi.PopTap2Type = Common.GetResources<Style>("OutlineStyle");
                    // The declaration button is shown only when canBeUnlocked is true; the
                    // pay-online button keeps its default visibility.
                    sqi.PopTap2Visible = canBeUnlocked;

                    var tempTiles = new List<TileWithColor>();
                    var i = 0;
                    if (invoiceList != null)
                    {
                        foreach (var subsPayment in invoiceList)
                        {
                            // Stops after five rows (indices 0 to 4).
                            if (i > 4) break;
                            tempTiles.Add(
                                new TileWithFontColor(
                                StringUtil.FirstLetterToUpper(subsPayment.mDocumentDate.ToString("MMMM yyyy", new CultureInfo("pl-PL"))),
                                    Str.MiscCurrency.Value(subsPayment.mAmount),
                                    i % 2 == 0 ? Common.GetResources<Color>("ColorThemeInputSecondary") : Color.Transparent,
                                    Common.GetResources<Color>("ColorThemePrimary"),
                                    subsPayment.mIsPaid
                                ));
                            ++i;
                        }
                    }
                    sqi.TemplatedList = tempTiles;
                    sqi.Template = SubscriptionPaymentListTemplate();
                }
                else
                {
                    sqi.PopTopDescription = Str.DebtLockInfo.Value();
                }
            }
            else
            {
                // Unpaid mode: the top value is the day count and the bottom value is the
                // remaining amount. A single overdue or pending payment is coloured by how close
                // the deadline is, while several unpaid invoices switch to a red big-icon layout.
                if (isUnpaid || isUnpaidMany)
                {
                    // The sign is dropped before localising. For example, subsPaymentDays of -3
                    // and of 3 both produce "3" with the matching day-word form, and the colour
                    // and label below tell future from past.
                    var daysPostfix = StringHelper.LocalizeNumerals(Math.Abs(subsPaymentDays), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value());

                    sqi.ValueTop = $"{Math.Abs(subsPaymentDays)} {daysPostfix}";

                    sqi.LabelBottom = Str.PriceLeft.Value();
                    decimal subsPaymentAmountDecimal = 0;
                    decimal.TryParse(
                        subsPaymentAmount
                            .Replace(Str.PlnLabel.Value(), string.Empty)
                            .Replace(",", ".").TrimEnd(),
                        NumberStyles.Any,
                        CultureInfo.InvariantCulture, out subsPaymentAmountDecimal);
                    sqi.ValueBottom = Str.MiscCurrency.Value(subsPaymentAmountDecimal);

                    // Single unpaid payment: more than 5 days keeps the default colours, 0 to 5
                    // days turns the tile to the warning colour, and a negative value (past the
                    // deadline) turns it to danger colours with white text.
                    if (!isUnpaidMany)
                    {
                        if (subsPaymentDays > 5)
                        {
                            sqi.LabelTop = Str.PaymentDeadline.Value();
                        }
                        else if (subsPaymentDays >= 0)
                        {
                            sqi.Color = Common.GetResources<Color>("ColorThemeWarning");
                            // On the dark theme the warning background needs the box colour for
                            // its text and line instead of the defaults.
                            if (App.CurrentTheme == Enums.AppTheme.Dark)
                            {
                                sqi.TextColor = Common.GetResources<Color>("ColorThemeBox");
                                sqi.LineColor = Common.GetResources<Color>("ColorThemeBox");
                            }

                            sqi.LabelTop = Str.PaymentBeforeDeadline.Value();
                        }
                        else if (subsPaymentDays < 0)
                        {
                            sqi.Color = Common.GetResources<Color>("ColorThemeDanger");
                            sqi.TextColor = Common.GetResources<Color>("ColorThemeWhite");
                            sqi.LineColor = Common.GetResources<Color>("ColorThemeWhite");
                            sqi.LabelTop = Str.PaymentAfterDeadline.Value();
                        }
                    }
                    else
                    {
                        sqi.Color = Common.GetResources<Color>("ColorThemeDanger");
                        sqi.TextColor = Common.GetResources<Color>("ColorThemeWhite");
                        sqi.LineColor = Common.GetResources<Color>("ColorThemeWhite");
                        sqi.ThemedIconSource = "Ikona10_dark";
                        sqi.PopIcon = "Ikona10";

                        sqi.LabelTop = Str.PaymentManyUnPaidInvoices.Value();

                        // With many unpaid invoices the top value shows the amount instead of the
                        // day count, because this layout displays only one value.
                        sqi.ValueTop = sqi.ValueBottom;

                        sqi.Type = TileType.BigIconWithTextAndValue;
                    }

                    // Popup payment row for a single payment. A positive day count uses the future
                    // pattern, 0 uses the today pattern, and a negative count uses the past
                    // pattern with its absolute value. Each is followed by the due date computed
                    // as today plus subsPaymentDays; for example 3 gives today + 3 days in
                    // dd.MM.yyyy.
                    if (!isUnpaidMany)
                    {
                        var pNextPayText = string.Empty;
                        if (subsPaymentDays > 0)
                        {
                            pNextPayText =
                                StringHelper.LocalizeNumerals(
                                    subsPaymentDays,
                                    Str.FuturePaymentDatePatternOne.Value(),
                                    Str.FuturePaymentDatePatternOther.Value(),
                                    Str.FuturePaymentDatePatternFew.Value()) +
                                string.Format(" ({0})", DateTime.Now.AddDays(subsPaymentDays).ToString("dd.MM.yyyy"));
                        }
                        else if (subsPaymentDays == 0)
                        {
                            pNextPayText =
                                Str.TodayPaymentDatePattern.Value() +
                                string.Format(" ({0})", DateTime.Now.AddDays(subsPaymentDays).ToString("dd.MM.yyyy"));
                        }
                        else
                        {
                            pNextPayText =
                                StringHelper.LocalizeNumerals(
                                    Math.Abs(subsPaymentDays),
                                    Str.PastPaymentDatePatternOne.Value(),
                                    Str.PastPaymentDatePatternOther.Value(),
                                    Str.PastPaymentDatePatternFew.Value()) +
                                string.Format(" ({0})", DateTime.Now.AddDays(subsPaymentDays).ToString("dd.MM.yyyy"));
                        }
                        if (pNextPayText != string.Empty)
                        {
                            sqi.PopInfoList.Add(new TileBase(Str.PaymentLabel.Value(), pNextPayText));
                        }
                    }

                    // With many unpaid invoices only unpaid cover pages are kept. Otherwise the
                    // predicate is true for every page, so all of them are listed. The sort order
                    // is the same as in the locked list.
                    var invoiceList = coverPages
                        ?.FindAll(x => (isUnpaidMany && !x.mIsPaid) || (!isUnpaidMany && (x.mIsPaid || !x.mIsPaid)))
                        .OrderByDescending(o1 => o1.mDocumentDate)
                        .ThenByDescending(o2 => o2.mPaymentDate == DateTime.MinValue ? DateTime.MaxValue : o2.mPaymentDate);

                    // Same filter and ordering for the invoice list. Invoices with a null payment
                    // date are treated as MaxValue, so they sort before dated ones within an issue
                    // date.
                    var fixInvoices = invoices
                        ?.FindAll(x => (isUnpaidMany && !x.mPaid) || (!isUnpaidMany && (x.mPaid || !x.mPaid)))
                        .OrderByDescending(o1 => o1.mIssueDate)
                        .ThenByDescending(o2 => o2.mPaymentDate ?? DateTime.MaxValue);

                    var tempTiles = new List<TileWithColor>();
                    var i = 0;

                    if (invoiceList != null)
                    {
                        foreach (var subsPayment in invoiceList)
                        {
                            if (i > 4) break;
                            tempTiles.Add(
                                new TileWithFontColor(
                                StringUtil.FirstLetterToUpper(subsPayment.mDocumentDate.ToString("MMMM yyyy", new CultureInfo("pl-PL"))),
                                    Str.MiscCurrency.Value(subsPayment.mAmount),
                                    i % 2 != 0 ? Common.GetResources<Color>("ColorThemeInputSecondary") : Color.Transparent,
                                    Common.GetResources<Color>("ColorThemePrimary"),
                                    subsPayment.mIsPaid
                                ));
                            ++i;
                        }
                    }
                    else if(fixInvoices != null)
                    {
                        foreach (var subsPayment in fixInvoices)
                        {
                            if (i > 4) break;
                            tempTiles.Add(
                                new TileWithFontColor(
                                    subsPayment.mIssueDate == null ? string.Empty : StringUtil.FirstLetterToUpper(Convert.ToDateTime(subsPayment.mIssueDate).ToString("MMMM yyyy", new CultureInfo("pl-PL"))),
                                    Str.MiscCurrency.Value(subsPayment.mPaymentAmount),
                                    i % 2 != 0 ? Common.GetResources<Color>("ColorThemeInputSecondary") : Color.Transparent,
                                    Common.GetResources<Color>("ColorThemePrimary"),
                                    subsPayment.mPaid
                                ));
                            ++i;
                        }
                    }

                    sqi.TemplatedList = tempTiles;
                    sqi.Template = SubscriptionPaymentListTemplate();

                    sqi.TemplateSubTitle = Str.PageInvoicesEntryRemaining.Value();
                    sqi.TemplateTitle = Str.MiscCurrency.Value(subsPaymentAmountDecimal);

                    sqi.PopTapLabel = Str.PageInvoicesTitle.Value();
                    // Opens the invoices menu page that matches the account type: the fixed-line
                    // invoices page when isFix is true, the mobile invoices page otherwise.
                    sqi.PopTapCommand = new Command(() =>
                    {
                        (App.RootPage?.Master?.BindingContext as MenuPageViewModel)?.ChangePage(isFix ? AppMenuItemId.FixInvoices : AppMenuItemId.MobileInvoices);
                    });
                }
                else
                {
                    // Paid mode: positive icon and a big-icon layout, with the popup headed by the
                    // value of the most recent paid invoice.
                    sqi.ThemedIconSource = "functional_positive";
                    sqi.PopIcon = "Ikona9";

                    sqi.LabelTop = Str.PaymentPaidInvoices.Value();

                    sqi.Type = TileType.BigIconWithText;

                    // ToList is needed here because the first element is read by index below.
                    var invoiceList = 
                        coverPages
                        ?.FindAll(x => x.mIsPaid)
                        .OrderByDescending(o1 => o1.mDocumentDate)
                        .ThenByDescending(o2 => o2.mPaymentDate == DateTime.MinValue ? DateTime.MaxValue : o2.mPaymentDate)
                        .ToList();

                    var fixinvoiceList = 
                        invoices
                        ?.FindAll(x => x.mPaid)
                        .OrderByDescending(o1 => o1.mIssueDate)
                        .ThenByDescending(o2 => o2.mPaymentDate ?? DateTime.MaxValue)
                        .ToList();

                    // The headline amount is the newest paid cover page's amount, or, only when
                    // coverPages is null or has no paid pages, the newest paid invoice's amount.
                    // It stays 0 when neither has a paid entry.
                    decimal subsPaymentAmountDecimal = 0;
                    if (invoiceList != null && invoiceList.Any())
                    {
                        subsPaymentAmountDecimal = invoiceList[0].mAmount;
                    }
                    else if(fixinvoiceList != null && fixinvoiceList.Any())
                    {
                        subsPaymentAmountDecimal = Convert.ToDecimal(fixinvoiceList[0].mPaymentAmount);
                    }

                    sqi.TemplateSubTitle = Str.LastInvoiceValue.Value();
                    sqi.TemplateTitle = Str.MiscCurrency.Value(subsPaymentAmountDecimal);

                    sqi.PopTapLabel = Str.MenuPageItemMobileInvoices.Value();
                    // Unlike the unpaid mode, this button always opens the mobile invoices page,
                    // whatever isFix is.
                    sqi.PopTapCommand = new Command(() =>
                    {
                        (App.RootPage?.Master?.BindingContext as MenuPageViewModel)?.ChangePage(AppMenuItemId.MobileInvoices);
                    });
                    sqi.PopTapType = Common.GetResources<Style>("AccentStyle");

                    var tempTiles = new List<TileWithColor>();
                    var i = 0;
                    if (invoiceList != null)
                    {
                        foreach (var subsPayment in invoiceList)
                        {
                            if (i > 4) break;
                            tempTiles.Add(
                                new TileWithFontColor(
                                StringUtil.FirstLetterToUpper(subsPayment.mDocumentDate.ToString("MMMM yyyy", new CultureInfo("pl-PL"))),
                                    Str.MiscCurrency.Value(subsPayment.mAmount),
                                    i % 2 != 0 ? Common.GetResources<Color>("ColorThemeInputSecondary") : Color.Transparent,
                                    Common.GetResources<Color>("ColorThemePrimary"),
                                    subsPayment.mIsPaid
                                ));
                            ++i;
                        }
                    }
                    else if(fixinvoiceList != null)
                    {
                        foreach (var subsPayment in fixinvoiceList)
                        {
                            if (i > 4) break;
                            tempTiles.Add(
                                new TileWithFontColor(
                                    subsPayment.mIssueDate == null ? string.Empty : StringUtil.FirstLetterToUpper(Convert.ToDateTime(subsPayment.mIssueDate).ToString("MMMM yyyy", new CultureInfo("pl-PL"))),
                                    Str.MiscCurrency.Value(subsPayment.mPaymentAmount),
                                    i % 2 != 0 ? Common.GetResources<Color>("ColorThemeInputSecondary") : Color.Transparent,
                                    Common.GetResources<Color>("ColorThemePrimary"),
                                    subsPayment.mPaid
                                    ));
                            ++i;
                        }
                    }
                    sqi.TemplatedList = tempTiles;
                    sqi.Template = SubscriptionPaymentListTemplate();
                }
            }

            // These are applied to every mode: the tile icon is not themed, the popup icon is.
            sqi.IconThemed = false;
            sqi.PopIconThemed = true;

            // Assigned last so that it picks up the locked-mode title when that mode replaced it.
            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Progress tile showing subsDays against MAX_SUBSCRIPTION_DAYS. subsDuration, when given,
        /// must hold at least a label at index 0 and a value at index 1; these become a single
        /// popup row.
        /// </summary>
        public SquareEntry ProcessSubscriptionPeriodItem(string[] subsDuration, int subsDays)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.Progress,
                Title = Str.SubscriptionDates.Value(),
                Value = subsDays,
                MaxValue = MAX_SUBSCRIPTION_DAYS,
                ValueFormat = "#0",
                Unit = StringHelper.LocalizeNumerals(Math.Abs(subsDays), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value())
            };

            if (subsDuration != null)
            {
                sqi.PopInfoList.Add(new TileBase(subsDuration[0], subsDuration[1], ""));
            }

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Contract-end tile. The offer becomes available GlobalSettings.DAYS_OFFER_READY days
        /// before endDate. While that moment is still ahead, the tile counts down to it; once it
        /// has passed, the tile switches to a plain "offer available" state. For example, with a
        /// lead of 7 days and daysToEnd of 10, the offer is 3 days away and its date is endDate
        /// minus 7 days.
        /// </summary>
        public SquareEntry ProcessContractLoyalityEndItem(int daysToEnd, DateTime endDate, Action onShowOffer, Action onGoToOffers)
        {
            var offerDate = (endDate.Date).AddDays(-GlobalSettings.DAYS_OFFER_READY);
            var daysToOfferDate = daysToEnd-GlobalSettings.DAYS_OFFER_READY;

            // Clamped so a contract already inside the offer window (or past its end) goes
            // straight to the offer-ready state.
            if (daysToOfferDate <= 0) daysToOfferDate = 0;

            var sqi = new SquareEntry
            {
                Title = Str.NewContractTerminTitle.Value(),
                Color = Common.GetResources<Color>("ColorThemeWarning")
            };

            // On the dark theme the warning background needs the box colour for its text and line.
            if (App.CurrentTheme == Enums.AppTheme.Dark)
            {
                sqi.TextColor = Common.GetResources<Color>("ColorThemeBox");
                sqi.LineColor = Common.GetResources<Color>("ColorThemeBox");
            }

            if (daysToOfferDate > 0)
            {
                sqi.Type = TileType.ValueUpIconDown;
                sqi.ThemedIconSource = "contract";
                sqi.LabelTop = Str.NewContractOfferCommingDashTitle.Value();

                var daysPostfix = StringHelper.LocalizeNumerals(Math.Abs(daysToOfferDate), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value());

                // No Math.Abs is needed here: the branch only runs when daysToOfferDate is
                // positive.
                sqi.ValueTop = $"{daysToOfferDate} {daysPostfix}";
                sqi.ValueBottom = offerDate.ToString("dd.MM.yyyy");

                sqi.PopIcon = "contract_popup";
                sqi.PopIconThemed = true;

                sqi.PopInfoList.Add(new TileBase(Str.NewContractOfferDate.Value(),
                    $"{offerDate.ToString("dd.MM.yyyy")} ({daysToOfferDate} {daysPostfix})"));

                // The end-date row keeps daysToEnd with its sign; only the day word is chosen from
                // its absolute value.
                var daysToPostfix = StringHelper.LocalizeNumerals(Math.Abs(daysToEnd), Str.INFO_DAY_SINGULAR.Value(), Str.INFO_DAY_DUAL.Value(), Str.INFO_DAY_PLURAL.Value());

                sqi.PopInfoList.Add(new TileBase(Str.TILE_CONTRACT_ENDDATE_LABEL.Value(),
                    $"{endDate.ToString("dd.MM.yyyy")} ({daysToEnd} {daysToPostfix})"));

                sqi.PopTapLabel = Str.RemindAboutNewContractOffer.Value();
                sqi.PopTapCommand = new Command(() =>
                {
                    onShowOffer?.Invoke();
                });
            }
            else
            {
                sqi.Type = TileType.BigIconWithText;
                sqi.ThemedIconSource = "contract";
                sqi.LabelTop = Str.NewContractOfferDashTitle.Value();
                // In the offer-ready state the button is hidden, but the command to open offers is
                // still attached to the tile.
                sqi.PopTapVisible = false;
                sqi.PopTapCommand = new Command(() =>
                {
                    onGoToOffers?.Invoke();
                });
            }

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Account balance tile. Each string array is a label at index 0 and a value at index 1.
        /// The above-subscription pair feeds the top line, the summary pair feeds the bottom line,
        /// and the popup lists subscription, above-subscription, summary and duration in that
        /// order. Both subsAboveSubscription and subsSummary are indexed while the tile is being
        /// created, so neither may be null or hold fewer than two items.
        /// </summary>
        public SquareEntry ProcessSubscriptionBalanceItem(string[] subsDuration, string[] subsSubscription, string[] subsAboveSubscription, string[] subsSummary)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.ValueUpValueDown,

                Title = Str.vMPMDashboardTileAccountHeaderText.Value(),

                LabelTop = subsAboveSubscription[0],
                ValueTop = subsAboveSubscription[1],
                LabelBottom = subsSummary[0],
                ValueBottom = subsSummary[1]
            };

            if (subsSubscription != null)
            {
                sqi.PopInfoList.Add(new TileBase(subsSubscription[0], subsSubscription[1]));
            }
            if (subsAboveSubscription != null)
            {
                sqi.PopInfoList.Add(new TileBase(subsAboveSubscription[0], subsAboveSubscription[1]));
            }
            if (subsSummary != null)
            {
                sqi.PopInfoList.Add(new TileBase(subsSummary[0], subsSummary[1]));
            }
            if (subsDuration != null)
            {
                sqi.PopInfoList.Add(new TileBase(subsDuration[0], subsDuration[1]));
            }
            sqi.PopTapVisible = true;
            sqi.PopTapLabel = QuareLix.WordingExtension.Value(Str.MenuPageItemMobilePackages);

            sqi.PopTapCommand = new Command(() =>
            {
                // Switches the main screen to the mobile packages page instead of pushing a page
                // onto the navigation stack.
                App.ShowMainScreen<PackagesPageMobile>();
            });

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Prepaid validity tile with two day counts, one read from the "odbieracDo" entry and one
        /// from the "dzwonicDo" entry of the date list. Each value is a dd.MM.yyyy string; a value
        /// in any other format makes ParseExact throw. If a code appears more than once, the last
        /// entry with a non-null value wins. A code that is missing or null leaves its count at -1,
        /// and its line then shows "-".
        /// </summary>
        public SquareEntry ProcessPrepaidDatesItem(List<accountDate> dashDataDateList)
        {
            DateTime postpaidReceiveSmsFrom = DateTime.MinValue;
            DateTime postpaidReceiveSmsFromTo = DateTime.MinValue;

            int daysToGetSMS = -1;
            int daysToCall = -1;

            foreach (var d in dashDataDateList)
            {
                if (d.apiCode == "odbieracDo")
                {
                    if (d.value != null)
                    {
                        postpaidReceiveSmsFrom = DateTime.ParseExact(d.value.Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                        // Whole days rounded up from now to the parsed date, which is midnight of
                        // that day. For example, midnight two days ahead seen at 15:00 today is
                        // 1.375 days, shown as 2. A date already past gives zero or a negative
                        // number.
                        daysToGetSMS = (int) Math.Ceiling(postpaidReceiveSmsFrom.Subtract(DateTime.Now).TotalDays);
                    }
                }
                else if (d.apiCode == "dzwonicDo")
                {
                    if (d.value != null)
                    {
                        postpaidReceiveSmsFromTo = DateTime.ParseExact(d.value.Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture);
                        daysToCall = (int) Math.Ceiling(postpaidReceiveSmsFromTo.Subtract(DateTime.Now).TotalDays);
                    }
                }
            }


            var sqi = new SquareEntry
            {
                Type = TileType.ValueUpValueDown,
                Title = Str.vCPFDefaultTitle.Value(),
                LabelTop = Str.TILE_RECEIVE_CALLS_LABEL.Value()
            };

            // Shows "-" only when no date was parsed at all. A parsed past date still shows its
            // count, which is zero or negative.
            if (postpaidReceiveSmsFrom == DateTime.MinValue && daysToGetSMS < 0)
            {
                sqi.ValueTop = "-";
            }
            else
            {
                sqi.ValueTop = daysToGetSMS.ToString();
                // Unit is shared by both lines, so whichever line is filled in last sets it; both
                // use the plural day word.
                sqi.Unit = Str.INFO_DAY_PLURAL.Value();
                sqi.PopInfoList.Add(new TileBase(Str.TILE_CAN_RECEIVE_CALLS_LABEL.Value(),
                    string.Format(Str.PrepaidCallsInfoFormat.Value(), daysToGetSMS, postpaidReceiveSmsFrom.ToString("dd.MM.yyyy"))));
            }

            sqi.LabelBottom = Str.MakeCallsTo.Value();

            if (postpaidReceiveSmsFromTo == DateTime.MinValue && daysToCall < 0)
            {
                sqi.ValueBottom = "-";
            }
            else
            {
                sqi.ValueBottom = daysToCall.ToString();
                sqi.Unit = Str.INFO_DAY_PLURAL.Value();
                sqi.PopInfoList.Add(new TileBase(Str.TILE_CAN_CALLS_LABEL.Value(),
                    string.Format(Str.PrepaidCallsInfoFormat.Value(), daysToCall, postpaidReceiveSmsFromTo.ToString("dd.MM.yyyy"))));
            }

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Postpaid package tile drawn as a progress bar of the remaining amount. Steps and package
        /// elements from the group become popup packets or detail rows. A connections button is
        /// added at the end, and the box order sets OrderTag. Unlimited groups skip all the numbers
        /// and keep only the title, packets and button.
        /// </summary>
        public SquareEntry ProcessPostpaidDashboardItem(INavigationService navigationService, packageGroup dashData)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.Progress,
                Title = dashData.categoryName,
                IsUnlimited = dashData.ifUnlimitedSpecified && dashData.ifUnlimited == packageGroupIfUnlimited.yes
            };

            var unitString = string.Empty;
            if (!sqi.IsUnlimited)
            {
                double usedValue = 0;
                double remainedValue = 0;
                double.TryParse(dashData.usedUnitValue, NumberStyles.Number, CultureInfo.InvariantCulture, out usedValue);
                double.TryParse(dashData.remainedPackageValue, NumberStyles.Number, CultureInfo.InvariantCulture, out remainedValue);

                // The unit is what remains of usedUnitCurrency after the numeric usedUnitValue is
                // removed, for example "10 GB" minus "10" leaves "GB". string.Replace throws when
                // usedUnitValue is null or empty, so both fields must carry a value here.
                unitString = dashData.usedUnitCurrency.Replace(dashData.usedUnitValue, string.Empty).TrimStart().TrimEnd();
                
                sqi.Unit = unitString;
                sqi.ValueFormat = "#0.##";

                    // Data packages are converted through HelperMethods. Value and Unit come from
                    // the converted remaining amount, MaxValue is the parsed usedUnitValue
                    // converted into that same unit, and UnitMax is the parsed usedUnitValue as a
                    // formatted label.
                    if (sqi.Title.ToUpper().StartsWith("INTERNET", StringComparison.OrdinalIgnoreCase))
                {
                    var remainedSize = HelperMethods.GetDataSizeFromLabel($"{remainedValue} {sqi.Unit}");
                    var valueSize = HelperMethods.GetDataSizeFromLabel($"{usedValue} {sqi.Unit}");

                    var valueRemainedInfo = HelperMethods.GetInfoFromDataSize(valueSize);
                    var valueUsedInfo = HelperMethods.GetInfoFromDataSize(remainedSize);

                    sqi.Value = Convert.ToDouble(valueUsedInfo.Item1);
                    sqi.Unit = $"{valueUsedInfo.Item2}";

                    sqi.MaxValue = HelperMethods.ConvertDataSize(valueSize, sqi.Unit);
                    sqi.UnitMax = $"{Convert.ToDouble(valueRemainedInfo.Item1).ToString("#0.##")} {valueRemainedInfo.Item2}";

                    // Megabyte values are shown without decimals.
                    if (sqi.Unit.ToUpper() == "MB") sqi.ValueFormat = "#0";
                }
                else if (unitString.ToUpper() != "PLN" && unitString.ToUpper() != "ZL" && unitString.ToUpper() != "ZŁ")
                {
                    sqi.ValueFormat = "#0";

                    usedValue = Math.Round(usedValue, 0);
                    remainedValue = Math.Round(remainedValue, 0);
                    sqi.Value = remainedValue;
                    sqi.MaxValue = usedValue;
                }
                else
                {
                    sqi.Value = remainedValue;
                    sqi.MaxValue = usedValue;
                }
            }

            // Each step becomes a popup packet in arrival order. hasStepPackage is true only when
            // the step array is non-empty, and it controls how package elements are treated below.
            var hasStepPackage = false;
            if (dashData.steps != null && dashData.steps.step != null)
            {
                foreach (var step in dashData.steps.step)
                {
                    AddStep(sqi, step);

                    sqi.PopPacketsVisible = true;
                }
                hasStepPackage = dashData.steps.step.Length > 0;
            }

            // Several elements: each is inserted at a running index, which puts them ahead of any
            // step packets already added. For example, steps S1 and S2 followed by elements P0 and
            // P1 end up as P0, P1, S1, S2. When steps exist, elements named STEP_PACKAGE_NAME are
            // skipped, and the index does not advance for them.
            if (dashData.packageElements != null)
            {
                if (dashData.packageElements.Length > 1)
                {
                    var i = 0;
                    sqi.PopPacketsVisible = true;

                    foreach (var packet in dashData.packageElements)
                    {
                        if (!hasStepPackage || packet.elementName != STEP_PACKAGE_NAME)
                        {
                            AddStepFromPackage(sqi, unitString, packet, i);
                            i++;
                        }
                    }
                }
                else if (dashData.packageElements.Length == 1)
                {
                    if (hasStepPackage && dashData.packageElements[0].elementName != STEP_PACKAGE_NAME)
                    {
                        AddStepFromPackage(sqi, unitString, dashData.packageElements[0], 0);
                    }
                    else if (!hasStepPackage)
                    {
                        var packet = dashData.packageElements[0];
                        decimal usedValue = 0;
                        decimal remainedValue = 0;

                        decimal.TryParse(packet.usedElementValue, NumberStyles.Number, CultureInfo.InvariantCulture, out usedValue);
                        decimal.TryParse(packet.remainedElementValue, NumberStyles.Number, CultureInfo.InvariantCulture, out remainedValue);
                        // The portion consumed is the total minus what is left. For example, 10
                        // used and 4 remaining gives 6.
                        var usedPacketValue = usedValue - remainedValue;

                        var usedString = string.Empty;
                        var usedPacketString = string.Empty;
                        var remainedString = string.Empty;

                        if (sqi.Title.ToUpper().StartsWith("INTERNET", StringComparison.OrdinalIgnoreCase))
                        {
                            var remainingSize = HelperMethods.GetDataSizeFromLabel($"{remainedValue} {unitString}");
                            var usedPacketSize = HelperMethods.GetDataSizeFromLabel($"{usedPacketValue} {unitString}");

                            usedString = HelperMethods.GetLabelFromDataSize(HelperMethods.GetDataSizeFromLabel($"{usedValue} {unitString}"));
                            usedPacketString = HelperMethods.GetLabelFromDataSize(usedPacketSize);
                            remainedString = HelperMethods.GetLabelFromDataSize(remainingSize);
                        }
                        else
                        {
                            usedString = usedValue.ToString("#0.##") + " " + unitString;
                            usedPacketString = usedPacketValue.ToString("#0.##") + " " + unitString;
                            remainedString = remainedValue.ToString("#0.##") + " " + unitString;
                        }

                        // When the difference is not negative, the popup shows total, used and
                        // remaining rows, each only if its source field is non-empty. When
                        // remaining exceeds the total, the used row is dropped and the total
                        // appears only if it is above 0.
                        if (usedPacketValue >= 0)
                        {
                            if (!string.IsNullOrEmpty(packet.usedElementValue))
                            {
                                sqi.PopInfoList.Add(new TileBase(Str.Sum.Value(), usedString));
                            }

                            if (!string.IsNullOrEmpty(packet.usedElementValue) && !string.IsNullOrEmpty(packet.remainedElementValue))
                            {
                                sqi.PopInfoList.Add(new TileBase(Str.Used.Value(), usedPacketString));
                            }

                            if (!string.IsNullOrEmpty(packet.remainedElementValue))
                            {
                                sqi.PopInfoList.Add(new TileBase(Str.Remaining.Value(), remainedString));
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(packet.usedElementValue) && usedValue > 0)
                            {
                                sqi.PopInfoList.Add(new TileBase(Str.Sum.Value(), usedString));
                            }

                            if (!string.IsNullOrEmpty(packet.remainedElementValue))
                            {
                                sqi.PopInfoList.Add(new TileBase(Str.Remaining.Value(), remainedString));
                            }
                        }

                        // Validity row: the dt.Date arrives in "yyyy-MM-dd HH:mm:ss" format, and
                        // the day count is rounded up from now to midnight of that date, followed
                        // by the date itself in dd.MM.yyyy.
                        if (!string.IsNullOrEmpty(packet.elementDateTo))
                        {
                            var dt = DateTime.ParseExact(packet.elementDateTo.Trim(),
                                "yyyy-MM-dd HH:mm:ss",
                                CultureInfo.InvariantCulture);
                            sqi.PopInfoList.Add(new TileBase(
                                Str.ValidDate.Value(),
                                $"{Str.For.Value()} {(int) Math.Ceiling(dt.Date.Subtract(DateTime.Now).TotalDays)} {Str.INFO_DAY_PLURAL.Value()} ({dt.ToString("dd.MM.yyyy")})"));
                        }

                        // The element name becomes the popup's bottom description only when it
                        // differs from the category name yet is contained in it.
                        if (packet.elementName != dashData.categoryName)
                        {
                            if (dashData.categoryName.Contains(packet.elementName))
                            {
                                sqi.PopBottomDescription = packet.elementName;
                            }
                        }
                    }
                }
            }
            
            // Runs after every other command assignment. Nothing earlier in this method sets
            // PopTapCommand, so the title keywords alone decide whether a button appears.
            PrepareGoToConnectionsButton(navigationService, sqi);

            var order = 0;
            // An unparsable or missing box order gives OrderTag 0.
            var res = int.TryParse(dashData.boxOrder, NumberStyles.Number, CultureInfo.InvariantCulture, out order);
            sqi.OrderTag = res ? order : 0;
            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Adds one step packet. Its percentage is the value over the maximum, both parsed from
        /// their labels, for example 250 of 1000 gives 25. A maximum of 0 or less gives 0 percent
        /// and hides the maximum. The original label strings are shown unchanged, and the price
        /// gets the currency label appended.
        /// </summary>
        private void AddStep(SquareEntry sq, packageStep x)
        {
            double value = HelperMethods.GetDataSizeFromLabel(x.value);
            double maxValue = HelperMethods.GetDataSizeFromLabel(x.maxValue);

            var packetObject = new SquareEntry.SquareEntryPacket
            {
                Name = x.name,
                Status = x.status
            };

            if (maxValue > 0)
            {
                packetObject.Percent = value / maxValue * 100;
            }
            else
            {
                packetObject.Percent = 0;
            }
            packetObject.Value = x.value;
            packetObject.MaxValue = x.maxValue;
            packetObject.ShowMaxValue = maxValue > 0;
            packetObject.SubLabel = Str.AMOUNT.Value();
            packetObject.SubInfo = x.price + (" " + Str.PlnLabel.Value());
            sq.PopPackets.Add(packetObject);
        }

        /// <summary>
        /// Adds one package element as a packet. The percentage is the remaining value over the
        /// element's used value, for example 2 remaining of 8 gives 25. A used value of 0 or less
        /// gives 0 percent and hides the maximum. Values that fail to parse count as 0.
        /// </summary>
        private void AddStepFromPackage(SquareEntry sq, string baseUnit, packageElements x, int index)
        {
            decimal usedValue;
            decimal remainedValue;
            decimal.TryParse(x.usedElementValue, NumberStyles.Number, CultureInfo.InvariantCulture, out usedValue);
            decimal.TryParse(x.remainedElementValue, NumberStyles.Number, CultureInfo.InvariantCulture, out remainedValue);

            var packetObject = new SquareEntry.SquareEntryPacket
            {
                Name = x.elementName
            };
            if (usedValue > 0)
            {
                packetObject.Percent = Convert.ToDouble(remainedValue / usedValue) * 100;
            }
            else
            {
                packetObject.Percent = 0;
            }

            // Data packages get size labels converted through HelperMethods; other units are
            // formatted to two decimals with the base unit appended.
            if (sq.Title.ToUpper().StartsWith("INTERNET", StringComparison.OrdinalIgnoreCase))
            {
                var remainingSize = HelperMethods.GetDataSizeFromLabel($"{remainedValue} {baseUnit}");
                var usedSize = HelperMethods.GetDataSizeFromLabel($"{usedValue} {baseUnit}");

                packetObject.Value = HelperMethods.GetLabelFromDataSize(remainingSize);
                packetObject.MaxValue = HelperMethods.GetLabelFromDataSize(usedSize);
                packetObject.ShowMaxValue = usedValue > 0;
            }
            else
            {
                packetObject.Value = remainedValue.ToString("#0.##") + " " + baseUnit;
                packetObject.MaxValue = usedValue.ToString("#0.##") + " " + baseUnit;
                packetObject.ShowMaxValue = usedValue > 0;
            }

            if (!string.IsNullOrEmpty(x.elementDateTo))
            {
                var dt = DateTime.ParseExact(x.elementDateTo.Trim(),
                    "yyyy-MM-dd HH:mm:ss",
                    CultureInfo.InvariantCulture);
                // SubInfo is set only when an end date exists; otherwise the packet keeps its
                // default SubInfo.
                packetObject.SubInfo = dt.ToString("dd.MM.yyyy") ?? "";
            }

            // Every caller passes a non-negative index, and the index never exceeds the current
            // count because each insert adds one item. Add is reached only for a negative index.
            if (index >= 0) {
                sq.PopPackets.Insert(index, packetObject);
                return;
            }

            sq.PopPackets.Add(packetObject);
        }

        /// <summary>
        /// Prepaid balance or package tile. It shows the remaining value, picks an icon and button
        /// by the group's apiCode, and adds packets or detail rows. The ref flag is set to false
        /// only for the main-account code; every other code leaves it as it was passed in.
        /// </summary>
        public SquareEntry ProcessPrepaidDashboardItem(INavigationService navigationService, packageGroup dashData, double? piggyBackValue, ref bool addHardFixMainAccountTile)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.ValueUpIconDown,
                Title = dashData.categoryName,
                LabelTop = dashData.categoryName,
                IsUnlimited = dashData.ifUnlimitedSpecified && dashData.ifUnlimited == packageGroupIfUnlimited.yes
            };

            var value = 0.0;
            string unitString = string.Empty;
            if (!sqi.IsUnlimited)
            {
                double.TryParse(dashData.remainedPackageValue, NumberStyles.Number, CultureInfo.InvariantCulture, out value);

                // ValueTop and Value hold the raw remaining value. The internet case and the
                // default case below recompute Value and may change Unit.
                sqi.ValueTop = value.ToString("#0.##");

                unitString = dashData.usedUnitCurrency.Replace(dashData.usedUnitValue, string.Empty).TrimStart().TrimEnd();
                sqi.Unit = unitString;

                sqi.Value = value;
                sqi.MaxValue = 0;
            }

            switch (dashData.apiCode)
            {
                case "kontoGlowne":
                    sqi.ThemedIconSource = "Ikona1";
                    sqi.PopIcon = "Ikona1";
                    sqi.PopTapLabel = Str.vRURechargeServiceContent.Value();
                    // The recharge page opens for a prepaid recharge target built from the active
                    // user's last used product. ActiveUser may be null here, and the product is
                    // then null too.
                    sqi.PopTapCommand = new Command(async () =>
                    {
                        var p = _userManager.ActiveUser?.LastUsedUserProduct();
                        await navigationService.NavigateAsync<RechargeUserAccountChargeMobPage>(new RechargeBundle(RechargeUser.GetPrepaidDefaultUser(p), MobileContractType.Unknown));
                    });
                    addHardFixMainAccountTile = false;
                    break;
                case "kontoPromDoOrange":
                    sqi.ThemedIconSource = "Ikona2";
                    sqi.PopIcon = "Ikona2";
                    // The two piggy-bank-related codes pass different index values (1 here, 0
                    // below) to the money-box page.
                    SetPiggyBagCommand(navigationService, sqi, piggyBackValue, 1);
                    break;
                case "skarbonka":
                    sqi.ThemedIconSource = "Ikona3";
                    sqi.PopIcon = "Ikona3";
                    SetPiggyBagCommand(navigationService, sqi, piggyBackValue, 0);
                    // Overrides the label that SetPiggyBagCommand just set, so this code keeps its
                    // own wording while keeping that method's enabled state and command.
                    sqi.PopTapLabel = Str.MoneyboxSentMoney.Value();
                    break;
                case "internet":
                    // The remaining value is turned into a size label and then back into a number
                    // and unit, so the bar shows it in the unit picked by HelperMethods.
                    var valueInfo = HelperMethods.GetInfoFromDataSize(
                            HelperMethods.GetDataSizeFromLabel($"{value} {sqi.Unit}"));

                    sqi.ValueFormat = "#0.##";

                    sqi.Value = Convert.ToDouble(valueInfo.Item1);
                    sqi.Unit = valueInfo.Item2;
                    sqi.Type = TileType.Progress;

                    sqi.PopTapLabel = Str.vAppBuyPacketBtnContent.Value();
                    sqi.PopTapCommand = new Command(() =>
                        {
                            (App.RootPage?.Master?.BindingContext as MenuPageViewModel)?.ChangePage(AppMenuItemId.MobileServices); 
                        });
                    break;
                default:
                    sqi.Type = TileType.Progress;
                    // Non-currency units are rounded to whole numbers, for example 12.6 minutes
                    // becomes 13; the currency spellings keep two decimals.
                    if (unitString.ToUpper() != "PLN" && unitString.ToUpper() != "ZL" && unitString.ToUpper() != "ZŁ")
                    {
                        sqi.ValueFormat = "#0";

                        value = Math.Round(value, 0);
                        sqi.Value = value;
                    }
                    else
                    {
                        sqi.ValueFormat = "#0.##";
                        sqi.Value = value;
                    }

                    sqi.PopTapLabel = Str.vAppBuyPacketBtnContent.Value();
                    sqi.PopTapCommand = new Command(() =>
                    {
                        (App.RootPage?.Master?.BindingContext as MenuPageViewModel)?.ChangePage(AppMenuItemId.MobileServices); 
                    });
                    break;
            }

            // Applied after the switch, so megabyte values lose their decimals in every case,
            // including the internet case.
            if (sqi.Unit.ToUpper() == "MB") sqi.ValueFormat = "#0";

            sqi.IconThemed = true;
            sqi.PopIconThemed = true;

            // Same step handling as in the postpaid tile.
            var hasStepPackage = false;
            if (dashData.steps != null && dashData.steps.step != null)
            {
                foreach (var step in dashData.steps.step)
                {
                    AddStep(sqi, step);

                    sqi.PopPacketsVisible = true;
                }
                hasStepPackage = dashData.steps.step.Length > 0;
            }

            // Runs only when no step entries were added, so in the several-elements loop every
            // element is inserted regardless of its name.
            if (dashData.packageElements != null && !hasStepPackage)
            {
                if (dashData.packageElements.Length > 1)
                {
                    var i = 0;
                    sqi.PopPacketsVisible = true;

                    foreach (var packet in dashData.packageElements)
                    {
                        if (!hasStepPackage || packet.elementName != STEP_PACKAGE_NAME)
                        {
                            AddStepFromPackage(sqi, unitString, packet, i);
                            i++;
                        }
                    }
                }
                else if (dashData.packageElements.Length == 1)
                {
                    if (hasStepPackage && dashData.packageElements[0].elementName != STEP_PACKAGE_NAME)
                    {
                        AddStepFromPackage(sqi, unitString, dashData.packageElements[0], 0);
                    }
                    else if (!hasStepPackage)
                    {
                        var packet = dashData.packageElements[0];
                        // A single element adds a balance row when a remaining value is present,
                        // reusing value. If parsing fails, value becomes 0.
                        if (!string.IsNullOrEmpty(packet.remainedElementValue))
                        {
                            double.TryParse(packet.remainedElementValue, NumberStyles.Number, CultureInfo.InvariantCulture,
                              out value);

                            sqi.PopInfoList.Add(new TileBase(Str.BALANCE.Value(), value.ToString("#0.##") + " " + unitString));
                        }
                        if (!string.IsNullOrEmpty(packet.elementDateTo))
                        {
                            var dt = DateTime.ParseExact(packet.elementDateTo.Trim(),
                                "yyyy-MM-dd HH:mm:ss",
                                CultureInfo.InvariantCulture);
                            sqi.PopInfoList.Add(new TileBase(
                                Str.ValidDate.Value(),
                                $"{Str.For.Value()} {(int)Math.Ceiling(dt.Date.Subtract(DateTime.Now).TotalDays)} {Str.INFO_DAY_PLURAL.Value()} ({dt.ToString("dd.MM.yyyy")})"));
                        }
                        if (packet.elementName != dashData.categoryName)
                        {
                            if (dashData.categoryName.Contains(packet.elementName))
                            {
                                sqi.PopBottomDescription = packet.elementName;
                            }
                        }
                    }
                }
            }


            // Every branch of the switch above has already set PopTapCommand, so this call returns
            // at its first check and adds no button here.
            PrepareGoToConnectionsButton(navigationService, sqi);

            var order = 0;
            // This parse uses the current culture, unlike the invariant culture used in the
            // postpaid tile; a failed parse gives 0.
            var res = int.TryParse(dashData.boxOrder, out order);
            sqi.OrderTag = res ? order : 0;
            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Icon-only service tile. Its tap button is hidden, and the attached command just forwards
        /// to onTap.
        /// </summary>
        public SquareEntry ProcessFixedFunBoxDashboardItems(Action onTap)
        {
            var sqi = new SquareEntry()
            {
                Type = TileType.ValueUpIconDown,
                Title = Str.FunBoxServiceTitle.Value(),
                LabelTop = Str.FunBoxServiceTitle.Value(),
                ThemedIconSource = "funbox",
                IconThemed = true,
                PopIcon = "funbox",
                PopIconThemed = true,
                PopTapVisible = false,
                PopTapCommand = new Command(() =>
                {
                    onTap?.Invoke();
                })
            };

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// TV streaming service tile with two horizontal buttons. The first opens the configured
        /// external URL, and the second opens the state and code page with the product's second API
        /// identifier. A single popup row shows the service as active.
        /// </summary>
        public SquareEntry ProcessFixedOrangeTvGODashboardItems(INavigationService navigationService, FixProduct tvGoProduct)
        {
            var sqi = new SquareEntry()
            {
                Type = TileType.ValueUpIconDown,
                Title = Str.TVGoTitle.Value(),
                LabelTop = Str.TVGoTitle.Value(),
                ThemedIconSource = "tvgo",
                IconThemed = true,
                PopIcon = "tvgo",
                PopIconThemed = true,
                PopBottomDescription = Str.TvGoDesciption.Value(),
                PopTapLabel2 = Str.TvGoStateIdAndCode.Value(),
                PopTapCommand2 = new Command(async () =>
                {
                    await navigationService.NavigateAsync<OrangeTvGoPage>(new DataBundle<string>(tvGoProduct.mSecondApiId));
                }),
                PopTapType = Common.GetResources<Style>("OutlineStyle"),
                PopTap2Visible = true,
                PopTapLabel = Str.vOMPMoreButtonContent.Value(),
                PopTapIsHorizontal = true
            };

            sqi.PopTapCommand = new Command(() =>
                {
                    Device.OpenUri(new Uri(GlobalSettings.OrangeTvGoUrl));
                });

            sqi.PopInfoList.Add(new TileBase(Str.TvGoStateOfService.Value(), Str.TvGoStateActive.Value()));

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Fixed-line product tile. The icon follows the first matching product kind check, with
        /// two pairs of kinds sharing one icon each. Every summary pair becomes a popup row, and
        /// the duration row is appended last.
        /// </summary>
        public SquareEntry ProcessFixedDashboardItems(FixFullProduct productFull, FixProduct product, List<string[]> infoSummary, string[] subsDuration)
        {
            var sqi = new SquareEntry
            {
                Type = TileType.ValueUpIconDown,

                Title = productFull.mProductName,
                LabelTop = productFull.mProductName
            };

            if (productFull.IsVIDEO())
            {
                sqi.ThemedIconSource = "Ikona8";
            } else if (productFull.IsPSTN())
            {
                sqi.ThemedIconSource = "Ikona7";
            }
            else if (productFull.IsNEO())
            {
                sqi.ThemedIconSource = "Ikona4";
            }
            else if(productFull.IsVOIP())
            {
                sqi.ThemedIconSource = "Ikona7";
            }
            else
            {
                sqi.ThemedIconSource = "Ikona4";
            }

            sqi.PopIcon = sqi.ThemedIconSource;

            sqi.IconThemed = true;
            sqi.PopIconThemed = true;

            // Each item must hold at least two strings. The headline value is the first summary
            // value that differs from the product's label, taken only while ValueTop is still the
            // empty string; later matches are ignored.
            foreach (var item in infoSummary)
            {
                sqi.PopInfoList.Add(new TileBase(item[0], item[1]));
                if (sqi.ValueTop == string.Empty && item[1] != product.mLabel)
                {
                    sqi.ValueTop = item[1];
                }
            }

            // subsDuration is indexed without a null check, so it must contain a label and a
            // value.
            sqi.PopInfoList.Add(new TileBase(subsDuration[0], subsDuration[1]));
            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Static security-service tile whose only button opens the configured external URL.
        /// </summary>
        public SquareEntry ProcessFixedCyberShieldDashboardItems()
        {
            var sqi = new SquareEntry
            {
                Type = TileType.IconInTheMiddle,
                Title = Str.TILE_CYBERSHIELD_TITLE.Value(),
                LabelTop = Str.TILE_CYBERSHIELD_TITLE.Value(),
                LabelBottom = Str.TILE_CYBERSHIELD_LABEL.Value(),
                ThemedIconSource = "cybertarcza",
                IconThemed = true,
                PopIcon = "cybertarcza",
                PopIconThemed = true,
                PopTopDescription = Str.TILE_CYBERSHIELD_DESCRIPTION.Value(),
                PopTapLabel = Str.TILE_GO_TO_BUTTON.Value()
            };

            sqi.PopTapCommand = new Command(() =>
            {
                Device.OpenUri(new Uri(GlobalSettings.CyberShieldUrl));
            });

            sqi.ItemID = sqi.Title;

            return sqi;
        }

        /// <summary>
        /// Configures the transfer button of a piggy-bank tile from the available balance. With no
        /// balance (null), the button is disabled and a no-account note is shown. At 5 or more it
        /// navigates to the money-box page with index and balance. Below 5 it is disabled with a
        /// not-enough-money note. A null entry is ignored.
        /// </summary>
        private void SetPiggyBagCommand(INavigationService navigationService, SquareEntry squareEntry, double? piggyBackValue, int index)
        {
            if (squareEntry == null)
            {
                return;
            }

            squareEntry.PopTapLabel = Str.SentFromPiggyBag.Value();
            if (!piggyBackValue.HasValue)
            {
                squareEntry.PopBottomDescription = Str.SentFromPiggyBagNoAccount.Value();
                squareEntry.PopTapType = Common.GetResources<Style>("OutlineStyle");
                // An empty command is still assigned so PopTapCommand is not null. This stops
                // PrepareGoToConnectionsButton from replacing the disabled button later.
                squareEntry.PopTapCommand = new Command(() => { });
                squareEntry.PopTapIsEnabled = false;
                return;
            }

            if (piggyBackValue >= 5)
            {
                squareEntry.PopTapCommand = new Command(async () =>
                {
                    await navigationService.NavigateAsync<MoneyBoxPage>(new MoneyBoxBundle(index, piggyBackValue.Value));
                });
            }
            else
            {
                squareEntry.PopBottomDescription = Str.SentFromPiggyBagMoreMoney.Value();
                squareEntry.PopTapType = Common.GetResources<Style>("OutlineStyle");
                squareEntry.PopTapIsEnabled = false;
                squareEntry.PopTapCommand = new Command(() => { });
            }
        }

        /// <summary>
        /// Adds a button to the connections page, with a filter chosen from keywords in the title,
        /// but only when no command has been set yet. The checks run in order, so a title
        /// containing both "SMS" and "INTERNET" gets filter 2. A title matching no keyword gets no
        /// button.
        /// </summary>
        private void PrepareGoToConnectionsButton(INavigationService navigationService, SquareEntry squareEntry)
        {
            if (squareEntry.PopTapCommand != null) return;

            var enableConnectionsNavigation = false;
            var defaultFilter = -1;

            if (squareEntry.Title.ToUpper().Contains("MINUTY"))
            {
                defaultFilter = 1;
                enableConnectionsNavigation = true;
            }
            else if (squareEntry.Title.ToUpper().Contains("SMS") || squareEntry.Title.ToUpper().Contains("MMS"))
            {
                defaultFilter = 2;
                enableConnectionsNavigation = true;
            }
            else if (squareEntry.Title.ToUpper().Contains("INTERNET"))
            {
                defaultFilter = 3;
                enableConnectionsNavigation = true;
            }
            else if (squareEntry.Title.ToUpper().Contains("ROAMING"))
            {
                defaultFilter = 4;
                enableConnectionsNavigation = true;
            }

            if (enableConnectionsNavigation)
            {
                squareEntry.PopTapLabel = Str.PagePackagesDetailsLabelTitle.Value();
                squareEntry.PopTapCommand = new Command(async () =>
                {
                    await navigationService.NavigateAsync<ConnectionsPage>(new DataBundle<int>(defaultFilter));
                });
            }
        }

        /// <summary>
        /// Row template for the invoice lists. Each row is 35 units high with two columns: the
        /// month label on the left and the bold amount on the right. A BoxView across both columns
        /// is bound to Color and gives the alternating row background.
        /// </summary>
        private DataTemplate SubscriptionPaymentListTemplate()
        {
            return new DataTemplate(() =>
                {
                    var grid = new Grid()
                    {
                        RowDefinitions = new RowDefinitionCollection
                        {
                            new RowDefinition() { Height = 35 }
                        },
                        ColumnDefinitions = new ColumnDefinitionCollection
                        {
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                            new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                        }
                    };

                    var line = new BoxView();
                    line.SetBinding(VisualElement.BackgroundColorProperty, "Color");

                    var panelLeft = new Label()
                    {
                        Margin = new Thickness(20, 0, 0, 0),
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.Start
                    };

                    var panelRight = new Label()
                    {
                        Margin = new Thickness(0, 0, 20, 0),
                        FontAttributes = FontAttributes.Bold,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.End
                    };

                    panelLeft.SetBinding(Label.TextProperty, "Label");
                    panelRight.SetBinding(Label.TextProperty, "Value");
                    panelLeft.SetBinding(Label.TextColorProperty, "FontColor");
                    panelRight.SetBinding(Label.TextColorProperty, "FontColor");

                    grid.Children.Add(line);
                    Grid.SetRow(line, 0);
                    Grid.SetColumn(line, 0);
                    Grid.SetColumnSpan(line, 2);

                    grid.Children.Add(panelLeft);
                    Grid.SetRow(panelLeft, 0);
                    Grid.SetColumn(panelLeft, 0);

                    grid.Children.Add(panelRight);
                    Grid.SetRow(panelRight, 0);
                    Grid.SetColumn(panelRight, 1);

                    // A 1-unit line vertically centred over the amount column, coloured with the
                    // text colour and shown only when the bound Check is true, so it reads as a
                    // strike-through. Its right margin of 22 roughly matches the amount label's
                    // right margin of 20.
                    var separator = new BoxView()
                    {
                        HeightRequest = 1,
                        Margin = new Thickness(2, 0, 22, 0),
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Fill,
                    };
                    separator.SetBinding(VisualElement.BackgroundColorProperty, "FontColor");
                    separator.SetBinding(VisualElement.IsVisibleProperty, "Check");
                    grid.Children.Add(separator);
                    Grid.SetRow(separator, 0);
                    Grid.SetColumn(separator, 1);

                    return new ContentView { Content = grid };
                });
        }
    }
}
