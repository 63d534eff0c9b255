/*
 * Shows the invoices page, whose graph scrolls once to its right end after its width is known and
 * forwards taps on an invoice to the view model. InitViewmodel picks a FIX or mobile view model
 * from the active user and binds it. That view model's OnContentLoaded event starts the graph
 * animation when animations are enabled.
 */
using QuareLix.DataModel.UserLayer;
using QuareLix.ViewModel.CommonModel;
using QuareLix.ViewModel.Fix;
using QuareLix.ViewModel.Mob;
using QuareLix.View.MOTemplates;
using System;
using System.Threading.Tasks;
using QuareLix.Controls;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvoicePage : MOMainPage
    {
        /// <summary>
        /// Set after the first auto-scroll so later size changes leave the user's scroll position
        /// alone.
        /// </summary>
        private bool _invoicesGraphScrolled = false;

        public InvoicePage() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "faktury lista";
            InitViewmodel();

            Title = Str.PageInvoicesTitle.Value();

            SetPageColors();

            vInvoiceGraphView.PropertyChanged += async (sender, e) =>
            {
                if (_invoicesGraphScrolled)
                    return;

                if (e.PropertyName == "WidthRequest" || e.PropertyName == "Width")
                {
                    if (vInvoiceGraphView.WidthRequest > 0 && vInvoiceGraphView.Width > 0)
                    {
                        await Task.Delay(10);
                        // The offset is the graph width minus the visible width: 1200 - 400
                        // scrolls by 800, showing the right end. A graph narrower than the view is
                        // not scrolled, but the flag is still set.
                        if (vInvoiceGraphView.WidthRequest - vInvoiceGraphScrollView.Width >= 0)
                            await vInvoiceGraphScrollView.ScrollToAsync(vInvoiceGraphView.WidthRequest - vInvoiceGraphScrollView.Width, 0, false);

                        _invoicesGraphScrolled = true;
                    }
                }
            };

            vInvoiceGraphView.OnInvoicePressed += OnInvoicePressed;
        }

        private void OnInvoicePressed(object o, string invoiceNumber)
        {
            Log.d(this, $"Pressed invoice with id:{invoiceNumber} on graph");
            (_viewModel as InvoicesCommonViewModel)?.ShowInvoiceDetails(invoiceNumber);
        }

        private void InitViewmodel()
        {
            User user = _userManager.ActiveUser;

            // Without an active user no view model is created and BindingContext stays unset.
            if (user == null)
                return;

            // FIX users and users with mIsMagnum set share the fix view model; all others get the
            // mobile one.
            if (user.mUserType == UserType.FIX || user.mIsMagnum) //FIX or MAGNUM
            {
                InvoicesFixViewModel vm = new InvoicesFixViewModel();
                vm.OnContentLoaded += OnContentLoaded;
                _viewModel = vm;
            }
            else //MOBILE
            {
                InvoicesMobViewModel vm = new InvoicesMobViewModel();
                vm.OnContentLoaded += OnContentLoaded;
                _viewModel = vm;
            }

            BindingContext = _viewModel;
        }

        private void OnContentLoaded(object o, EventArgs eventArgs)
        {
            if (MOSetting.Animation)
                vInvoiceGraphView.StartAnimation();
        }
    }
}
