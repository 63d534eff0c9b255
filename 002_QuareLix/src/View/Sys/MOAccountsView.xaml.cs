/*
 * A content view creates its own accounts view model, gives it a navigation service wrapping this
 * view's navigation, and binds to it. It watches for the error panel becoming visible and lays out
 * one or two error buttons depending on whether a second button title exists. Row taps, radio taps
 * and a context-menu delete read the tapped element's binding context and await the matching view
 * model method.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Controls;
using QuareLix.Tiles;
using QuareLix.ViewModel.System;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOAccountsView : ContentView
    {
        /// <summary>
        /// The cast is redone on every access and gives null if the binding context is not this
        /// view model type.
        /// </summary>
        private MOAccountsViewModel _viewModelCasted => BindingContext as MOAccountsViewModel;

        public MOAccountsView()
        {
            InitializeComponent();

            var viewModel = new MOAccountsViewModel();

            viewModel.NavigationService = new Navigation.NavigationService(this.Navigation);

            BindingContext = viewModel;

            // The subscription must follow the binding context assignment, since the cast reads
            // it.
            _viewModelCasted.PropertyChanged += (sender, property) =>
            {
                if ((property.PropertyName == nameof(MOAccountsViewModel.IsErrorVisible))
                    && (_viewModelCasted.IsErrorVisible))
                {
                    // With no second title, the first button spans both grid columns with equal 35
                    // side margins.
                    if (String.IsNullOrEmpty(_viewModelCasted.SecondErrorButtonTitle))
                    {
                        vFirstErrorButton.Margin = new Thickness(35, 5, 35, 10);

                        Grid.SetColumnSpan(vFirstErrorButton, 2);

                        vSecondErrorButton.IsVisible = false;
                    }
                    else
                    {
                        // A right margin of 5 keeps a small gap beside the second button in the
                        // next column.
                        vFirstErrorButton.Margin = new Thickness(35, 5, 5, 10);

                        Grid.SetColumnSpan(vFirstErrorButton, 1);

                        vSecondErrorButton.IsVisible = true;
                    }
                }
            };
        }

        /// <summary>
        /// При нажатии на выбранный лицевой счет/заказчик.
        /// </summary>
        private async void OnItem_Tapped(object sender, EventArgs e)
        {
            // The tapped row's binding context is its tile item; a non-matching type becomes null
            // and is passed on as is.
            var tapedItem = (sender as Grid).BindingContext as UserProductTileItem;

            await _viewModelCasted.ChangeActiveUserAccountOrProduct(tapedItem);
        }

        /// <summary>
        /// При нажатии на кнопку удаления лицевого счета/заказчика.
        /// </summary>
        private async void OnContextMenu_Tapped(object sender, EventArgs e)
        {
            // Deletion accepts any base tile item, not only product tiles.
            var deleteItem = (sender as StackLayout).BindingContext as BaseUserTileItem;

            await _viewModelCasted.DeleteAccount(deleteItem);
        }

        /// <summary>
        /// При нажатии на кнопку выбора лицевого счета/заказчика.
        /// </summary>
        private async void Handle_OnRadioTapped(object sender, EventArgs e)
        {
            // The radio button leads to the same activation method as a row tap.
            var tapedItem = (sender as QuareLix.Controls.RadioButton).BindingContext as UserProductTileItem;

            await _viewModelCasted.ChangeActiveUserAccountOrProduct(tapedItem);
        }
    }
}
