/*
 * Builds the bank choice list for a BLIK payment page. The constructor creates and binds the view
 * model, then gives it CreateRadioButtonContent as a callback. When the view model calls it with a
 * bank list, the page builds one row per bank and registers each row in a new radio group that the
 * view model keeps, so the view model holds the selection.
 */
using System;
using System.Collections.Generic;
using QuareLix.Controls;
using QuareLix.DataModel.Payments;
using QuareLix.ViewModel.CommonModel.Payments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RadioButton = QuareLix.Controls.RadioButton;

namespace QuareLix.View.CommonPages.Payments
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BlikCommonPage : BaseContentPage
	{
        /// <summary>
        /// The `as` cast gives null until `_viewModel` holds a BlikPaymentCommonViewModel.
        /// </summary>
        BlikPaymentCommonViewModel _viewModelCasted => _viewModel as BlikPaymentCommonViewModel;

        public BlikCommonPage() : base(null, true)
        {
            InitializeComponent();

            GaViewName = "Płatność Blik";

            _viewModel = new BlikPaymentCommonViewModel();
            BindingContext = _viewModel;

            Title = Str.PageBlikPaymentTitle.Value();

            SetPageColors();
            // This must follow the assignment above, because `_viewModelCasted` reads
            // `_viewModel`.
            _viewModelCasted.CreateBankListAction = CreateRadioButtonContent;
        }

        void CreateRadioButtonContent(List<BankItem> bankList)
        {
            // Clearing the rows and replacing the group together keeps them in step. A repeat call
            // drops the old rows and their group entries.
            vMainBankListStackLayout.Children.Clear();
            _viewModelCasted.RadioGroup = new Helpers.RadioGroup<BankItem>();

            foreach (BankItem bank in bankList)
            {
                var bankHorizontalLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 64,
                    VerticalOptions = LayoutOptions.Fill
                };

                var bankRadioButton = new RadioButton() { VerticalOptions = LayoutOptions.Center, WidthRequest = 30, HorizontalOptions = LayoutOptions.Center };
                var bankNameLabel = new Label() { Text = bank.BlikAMLabel, FontSize = 14, VerticalOptions = LayoutOptions.Center, Style = Utils.Common.GetResources<Style>("LabelBoldStyle") };
                bankHorizontalLayout.Children.Add(bankRadioButton);
                bankHorizontalLayout.Children.Add(bankNameLabel);
                vMainBankListStackLayout.Children.Add(bankHorizontalLayout);
                // Each bank is stored with its button and its row layout, in list order.
                _viewModelCasted.RadioGroup.Add(bank, bankRadioButton, bankHorizontalLayout);
            }
        }

        void OnEnterBlikCodeCompleted(object sender, EventArgs e)
        {
        }
    }
}
