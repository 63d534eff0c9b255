/*
 * Picks the set of tutorial slides for one tutorial kind and decides where navigation goes once
 * the tutorial is finished. Prepare reads the kind from a TutorialBundle, so it has to run before
 * OnAppearing. OnAppearing then rebuilds Content from that kind each time the page appears.
 * Command calls Finish, which opens a specific screen for RECHARGE, INVOICES and WELCOME and goes
 * back for every other kind. Slide images are passed by name and text is resolved through
 * WordingExtension.Value when the list is built.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.Fingerprint;
using QuareLix.Model;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using QuareLix.View;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System
{
    public class TutorialPageViewModel : BaseViewModel
    {
        #region Variables

        /// <summary>
        /// Starts as an empty list, so bindings see a non-null list before the first OnAppearing
        /// and for any kind the switch does not handle.
        /// </summary>
        private List<TutorialPageModel> _content = new List<TutorialPageModel>();
        private TutorialType _type;

        #endregion

        #region Properties

        public ICommand Command { get; private set; }
        public ICommand SkipCommand { get; private set; }
        public ICommand AutoModeChangedCommand { get; private set; }
        public ICommand StyleChangedCommand { get; private set; }

        public List<TutorialPageModel> Content
        {
            get { return _content; }
            set { SetProperty(ref _content, value); }
        }

        public TutorialType Type
        {
            get { return _type; }
            set { SetProperty(ref _type, value); }
        }

        #endregion

        #region Constructor

        public TutorialPageViewModel()
        {
            // Only this command is assigned here; it ends the tutorial through Finish.
            Command = new Command(() =>
            {
                Finish();
            });
        }

        #endregion

        #region Public Methods

        public override void Prepare(NavigationBundle bundle)
        {
            // A null bundle or one of any other type returns early and leaves Type at its current
            // value, which is the enum default on a fresh instance.
            if (!(bundle is TutorialBundle tutorialBundle)) return;
            Type = tutorialBundle.TutorialType;
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Every case assigns a new list to Content, so SetProperty sees a changed reference
            // and raises a change. A kind with no case leaves the previous Content in place.
            switch (Type)
            {
                case TutorialType.WELCOME:
                    // WELCOME has two slides: one image with the welcome text, then one whose
                    // image name and text are both empty strings.
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("welcome_screen_image",WordingExtension.Value(Str.PageWelcomeStaticPageInfo)),
                        new TutorialPageModel(string.Empty,string.Empty)
                    };
                    break;
                case TutorialType.DASHBOARD:
                    // DASHBOARD has six slides, each built with image name, text, true and a
                    // title. Its last three slides use the same images and strings as the
                    // DASHBOARD_EDIT set.
                    Content = new List<TutorialPageModel>()
                    {
                            new TutorialPageModel("dashboard_Pakiety",WordingExtension.Value(Str.samouczek_dashboard_Pakiety_content),true, WordingExtension.Value(Str.samouczek_dashboard_Pakiety_title)),
                            new TutorialPageModel("dashboard_Konta",WordingExtension.Value(Str.samouczek_dashboard_Konta_content),true, WordingExtension.Value(Str.samouczek_dashboard_Konta_title)),
                            new TutorialPageModel("dashboard_Avatar",WordingExtension.Value(Str.samouczek_dashboard_Avatar_content),true, WordingExtension.Value(Str.samouczek_dashboard_Avatar_title)),
                            new TutorialPageModel("dashboard_edit_start",WordingExtension.Value(Str.samouczek_dashboard_edit_start_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_start_title)),
                            new TutorialPageModel("dashboard_edit_drop",WordingExtension.Value(Str.samouczek_dashboard_edit_drop_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_drop_title)),
                            new TutorialPageModel("dashboard_edit_save",WordingExtension.Value(Str.samouczek_dashboard_edit_save_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_save_title))
                    };
                    break;
                case TutorialType.DASHBOARD_EDIT:
                    // These are the same three edit slides as in DASHBOARD, but the first two get
                    // an extra trailing true argument and the save slide does not.
                    Content = new List<TutorialPageModel>()
                    {
                            new TutorialPageModel("dashboard_edit_start",WordingExtension.Value(Str.samouczek_dashboard_edit_start_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_start_title),true),
                            new TutorialPageModel("dashboard_edit_drop",WordingExtension.Value(Str.samouczek_dashboard_edit_drop_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_drop_title),true),
                            new TutorialPageModel("dashboard_edit_save",WordingExtension.Value(Str.samouczek_dashboard_edit_save_content),true,WordingExtension.Value(Str.samouczek_dashboard_edit_save_title))
                    };
                    break;
                case TutorialType.PIGGY_BANK:
                    // PIGGY_BANK, AVATAR, RECHARGE and OCR_SCANNER each build a single slide in
                    // the same four-argument form.
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("money_tutorial",WordingExtension.Value(Str.samouczek_piggy_bank_content),true, WordingExtension.Value(Str.samouczek_piggy_bank_title))
                    };
                    break;
                case TutorialType.AVATAR:
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("avatar_konto",WordingExtension.Value(Str.samouczek_avatar_konto_content),true, WordingExtension.Value(Str.samouczek_avatar_konto_title))
                    };
                    break;
                case TutorialType.INVOICES:
                    // INVOICES shows two slides, the chart and then the payments.
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("invoices_chart",WordingExtension.Value(Str.samouczek_invoices_chart_content),true,WordingExtension.Value(Str.samouczek_invoices_chart_title)),
                        new TutorialPageModel("invoices_payments",WordingExtension.Value(Str.samouczek_invoices_payments_content),true,WordingExtension.Value(Str.samouczek_invoices_payments_title))
                    };
                    break;
                case TutorialType.RECHARGE:
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("new_recharge",WordingExtension.Value(Str.samouczek_recharge_content),true,WordingExtension.Value(Str.samouczek_recharge_title))
                    };
                    break;
                case TutorialType.LOCK_PAGE:
                    // LOCK_PAGE always starts with the PIN slide.
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("lock_page_PIN",WordingExtension.Value(Str.samouczek_lock_page_pin_content),true,WordingExtension.Value(Str.samouczek_lock_page_pin_title))
                    };
                    // Result blocks until the availability check completes. The fingerprint slide
                    // is added only when the check returns true, so this tutorial has one or two
                    // slides.
                    if (MOFingerprint.Current.IsAvailableAsync().Result)
                    {
                        Content.Add(new TutorialPageModel("lock_page_finger", WordingExtension.Value(Str.samouczek_lock_page_finger_content), true, WordingExtension.Value(Str.samouczek_lock_page_finger_title)));
                    }
                    break;
                case TutorialType.OCR_SCANNER:
                    Content = new List<TutorialPageModel>()
                    {
                        new TutorialPageModel("scanner_ocr",WordingExtension.Value(Str.samouczek_scanner_ocr_content),true,WordingExtension.Value(Str.samouczek_scanner_ocr_title))
                    };
                    break;
            }
        }

        #endregion

        #region Private Methods

        private async void Finish()
        {
            // Routing depends on the Type set in Prepare, not on which slide is currently shown.
            switch (Type)
            {
                case TutorialType.RECHARGE:
                    // RECHARGE and INVOICES open their main screens, and WELCOME shows the splash
                    // page instead of returning to the caller.
                    App.ShowMainScreen<RechargesPageMobile>();
                    break;
                case TutorialType.INVOICES:
                    App.ShowMainScreen<InvoicePage>();
                    break;
                case TutorialType.WELCOME:
                    App.ShowScreen<SplashPage>();
                    break;
                default:
                    // Covers DASHBOARD, DASHBOARD_EDIT, PIGGY_BANK, AVATAR, LOCK_PAGE and
                    // OCR_SCANNER, along with any value not listed above, and returns to the
                    // previous page.
                    await GoBack();
                    break;
            }
        }

        #endregion
    }
}
