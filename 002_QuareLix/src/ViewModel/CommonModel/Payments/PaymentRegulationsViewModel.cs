/*
 * Shows the one-click regulations step that sits between choosing BLIK or card and the payment
 * page. Prepare copies the method type, invoices, BLIK mode, summary amount, card mode and card
 * info from a PaymentRegulationsBundle. The accept command records analytics and sets
 * IsRegulationAccepted, and the pay command forwards the matching subset to BlikCommonPage or
 * CardCommonPage. ShowRules downloads the rules PDF and, if it cannot be opened, either points the
 * user to the app settings for storage access or shows a generic load error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.DataModel.Payments;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.CommonPages.Payments;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel.Payments
{
    public class PaymentRegulationsViewModel : BaseViewModel
    {
        private PaymentMethodType _paymentMethodType;
        private List<string> _unpaidInvoices;
        private BlikMethodType _blikMethodType;
        private decimal _paymentSummaryAmount;
        /// <summary>
        /// Bound to the view; only AcceptRegulationCommand sets it to true, and nothing here resets
        /// it.
        /// </summary>
        private bool _isRegulationAccepted;

        private const string REGULATION_FILE_NAME = "Regulamin_oneClick.pdf";
        private CardMethodType _cardMethodType;
        private CardItem _cardInfo;

        public ICommand AcceptRegulationCommand { get; protected set; }
        public ICommand PaymentButtonCommand { get; protected set; }
        public ICommand CancelButtonCommand { get; protected set; }
        public ICommand ShowRegulationOneClickCommand { get; protected set; }

        public PaymentRegulationsViewModel()
        {
            AcceptRegulationCommand = new Command(() =>
            {
                // The analytics label depends on the method; any other type logs an empty action
                // label.
                switch (_paymentMethodType)
                {
                    case PaymentMethodType.BLIK:
                        _analyticsService.TrackAction("Click", "Faktury", "płatności online blik regulamin tak");
                        break;
                    case PaymentMethodType.CARD:
                        _analyticsService.TrackAction("Click", "Faktury", "płatności online karta regulamin tak");
                        break;
                    default:
                        _analyticsService.TrackAction("Click", "Faktury", "");
                        break;
                }

                IsRegulationAccepted = true;
            });

            PaymentButtonCommand = new Command(PayOnline);
            // Cancel leaves the flow by showing the invoice page as the main screen.
            CancelButtonCommand = new Command(() => { App.ShowMainScreen<InvoicePage>(); });
            ShowRegulationOneClickCommand = new Command(ShowRules);
        }

        public bool IsRegulationAccepted
        {
            get { return _isRegulationAccepted; }
            set { SetProperty(ref _isRegulationAccepted, value); }
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // A bundle of any other type leaves every field at its default value.
            var m = bundle as PaymentRegulationsBundle;

            if (m != null)
            {
                _paymentMethodType = m.PaymentMethodType;
                _unpaidInvoices = m.UnpaidInvoices;
                _blikMethodType = m.BlikMethodType;
                _paymentSummaryAmount = m.PaymentSummaryAmount;
                _cardMethodType = m.CardMethodType;
                _cardInfo = m.CardInfo;
            }
        }

        public async void ShowRules()
        {
            ChangeViewProgressState(true);
            var openPdf = await _apiInterface.OpenRemotePdfFile(GlobalSettings.RulesOneClickUrl, REGULATION_FILE_NAME);

            // When opening fails, a missing storage permission is taken as the cause and the user
            // is offered the app settings; otherwise a generic load error is shown.
            if (!openPdf)
            {
                var hasWFilePermission = await DependencyService.Get<IPermissionManager>().HasPermission(Permission.Storage);

                if (!hasWFilePermission)
                {
                    var desc = WordingExtension.Value(Str.LabelStorageAccessDesc);
                    var goSettings = WordingExtension.Value(Str.LabelGoToSettings);

                    await DisplayAlert(desc, WordingExtension.Value(Str.LabelStorageAccess), goSettings, null, () =>
                    {
                        DependencyService.Get<IPlatformUtils>().ShowAppSettings();
                    });
                }
                else
                {
                    await DisplayAlert(WordingExtension.Value(Str.LoadErrorDefaultContent));
                }
            }

            // The progress state is switched off only after any alert has been awaited.
            ChangeViewProgressState(false);

        }

        public async void PayOnline()
        {
            // Each page gets only what it needs: BLIK gets its mode and the summary amount, and
            // card gets its mode and the card info. Any other method type does nothing.
            switch (_paymentMethodType)
            {
                case PaymentMethodType.BLIK:
                {
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online blik opłać");
                
                    await NavigationService.NavigateAsync<BlikCommonPage>(new PaymentMethodBundle(_blikMethodType, _paymentSummaryAmount, _unpaidInvoices));
                    break;
                }
                case PaymentMethodType.CARD:
                {
                    _analyticsService.TrackAction("Click", "Faktury", "płatności online karta opłać");
                    
                    await NavigationService.NavigateAsync<CardCommonPage>(new PaymentMethodBundle(_cardMethodType, _unpaidInvoices, _cardInfo));
                    break;
                }
            }
        }
    }
}
