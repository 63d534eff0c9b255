/*
 * Mobile page that binds a new assents view model and sets a capitalized title. Each tap handler
 * sets one flag of the tapped tile to the negation of the other.
 */
using QuareLix;
using QuareLix.Controls;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Converters;
using QuareLix.ViewModel.Mob;
using System;

using Xamarin.Forms.Xaml;

namespace QuareLix.View.Mob
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoreAssentsMobilePage : BaseContentPage
    {
        /// <summary>
        /// Yields null if the base view model is another type.
        /// </summary>
        MoreAssentsMobileViewModel _viewModelCasted => _viewModel as MoreAssentsMobileViewModel;

        public MoreAssentsMobilePage() : base()
        {
            InitializeComponent();
            // Must be assigned before the BindingContext line so the page binds to it.
            _viewModel = new MoreAssentsMobileViewModel();
            BindingContext = _viewModel;

            this.Title = StringUtil.FirstLetterToUpper(Str.AGREEMENTS.Value());
            SetPageColors();
        }

        void OnRadio1Tapped(object sender, EventArgs e)
        {
            AssentTile tile = (sender as RadioButton).BindingContext as AssentTile;

            // The tile comes from the tapped button's binding context. If A is true, D becomes
            // false.
            tile.IsAssentStateD = !tile.IsAssentStateA;
        }
        void OnRadio2Tapped(object sender, EventArgs e)
        {
            AssentTile tile = (sender as RadioButton).BindingContext as AssentTile;

            // The mirror of the first handler, so a true D sets A to false.
            tile.IsAssentStateA = !tile.IsAssentStateD;
        }
    }
}
