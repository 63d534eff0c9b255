/*
 * Shows a list of strings as a popup and reports the user's pick. The constructor copies the
 * strings into ItemsList, binds the page to itself, and wires the cancel button and list
 * selection. A pick raises ItemSelected, then Close raises Closing and removes the popup.
 * OnDisappearing detaches the list handler and dequeues the popup from PopUpHandler. Callers
 * subscribe to the events, then await ShowPopup.
 */
using QuareLix.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOComboList
    {
        #region Attributes
        private ObservableCollection<string> _itemsList = new ObservableCollection<string>();
        #endregion

        #region Properties
        public ObservableCollection<string> ItemsList
        {
            get => _itemsList;
            set
            {
                _itemsList = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Events
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler Closing;
        #endregion

        #region Constructors
        public MOComboList(IEnumerable<string> list)
        {
            InitializeComponent();

            // Binding to itself lets the XAML bind directly to ItemsList.
            BindingContext = this;

            // The strings are copied into a new collection, so a null list throws here.
            ItemsList = new ObservableCollection<string>(list);

            IsAnimationEnabled = DependencyService.Get<IPlatformUtils>().GetIsAnimationEnable();

            AutomationProperties.SetHelpText(ButtonCancel, WordingExtension.Value(Str.CANCEL));
            ButtonCancel.Command = new Command(Close);

            List.ItemSelected += List_ItemSelected;
        }
        #endregion


        private void List_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(e.SelectedItem));

            // Unsubscribing before closing keeps a second tap during the close from raising
            // ItemSelected again.
            List.ItemSelected -= List_ItemSelected;

            Close();
        }


        protected override void OnDisappearing()
        {
            // This is repeated here for closes through the cancel button; removing a handler that
            // is already detached does nothing.
            List.ItemSelected -= List_ItemSelected;

            base.OnDisappearing();

            PopUpHandler.Instance.DeletePopUpFromQueue();
        }

        protected Task OnAppearingAnimationEnd()
        {
            return Content.MoFadeTo(0.5);
        }

        protected Task OnDisappearingAnimationBegin()
        {
            return Content.MoFadeTo(1);
        }


        public async void Close()
        {
            // Closing fires before the removal is awaited, so subscribers run while the popup is
            // still shown.
            Closing?.Invoke(this, EventArgs.Empty);

            await Navigation.RemovePopupPageAsync(this);
        }

        public async Task ShowPopup()
        {
            await Navigation.PushPopupAsync(this, false);
        }
    }
}
