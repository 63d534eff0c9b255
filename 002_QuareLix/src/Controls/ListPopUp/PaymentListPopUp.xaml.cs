using QuareLix.DataModel.Payments;
using QuareLix.Navigation;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls.ListPopUp
{
    public partial class PaymentListPopUp : PopupPage
    {
        private INavigationService _navigationService;

        public PaymentListPopUp()
        {
            InitializeComponent();
            _navigationService = new NavigationService(Navigation);
        }

        public ICommand OnSelectCommand { get; set; }
        public List<ListPopupItem> PopUpList { get; set; }

        /// <summary>
        /// Called when list element is selected
        /// </summary>
        /// <typeparam name="T">Type of the generic list</typeparam>
        /// <param name="element">Selected element of the type T</param>
        public delegate void OnTemplatedItemSelect<in T>(T element);

        /// <summary>
        /// Called when list item is selected (with clicking entire item)
        /// </summary>
        /// <typeparam name="T">Type of the list element template</typeparam>
        /// <param name="index">Index of selected element</param>
        /// <param name="element">Selected element</param>
        public delegate void OnListItemSelect<in T>(int index, T element);

        public delegate string ConvertToString<in T>(T element);

        /// <summary>
        /// Initializes new Dynamic List PopUp that display data from given list
        /// </summary>
        /// <typeparam name="T">List elements type</typeparam>
        /// <param name="titleText">Title of the pop up. Set it to null or String.Empty to keep the default title.</param>
        /// <param name="listElements">List with elements</param>
        /// <param name="onSelectCallback">Function to call on selecting one of list elements. Takes one argument - selected object of type T</param>
        public void Init<T>(string titleText, ICollection<T> listElements, OnTemplatedItemSelect<T> onSelectCallback)
        {
            // The item template binds only to each element, but the page itself is the context so
            // the close image and title resolve against this page.
            BindingContext = this;

            // A null or empty title keeps the translated default heading from the XAML.
            if (!string.IsNullOrEmpty(titleText))
            {
                PopUpTitleLabel.Text = titleText;
            }

            // The command is replaced on every Init, so only the callback from the latest call
            // runs; the callback fires before the pop-up closes.
            OnSelectCommand = new Command<T>(async element =>
            {
                onSelectCallback?.Invoke(element);
                ClosePopup(this, new EventArgs());
            });

            // Assigned last, after the command exists, so no row can be tapped before a selection
            // handler is set.
            RepeaterViewControl.ItemsSource = listElements;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Every disappearance removes one entry from the pop-up queue, whether it closed by
            // selection, the close image or otherwise.
            PopUpHandler.Instance.DeletePopUpFromQueue();
        }

        protected Task OnAppearingAnimationEnd()
        {
            return Content.MoFadeTo(1, 125, null);
        }

        protected Task OnDisappearingAnimationBegin()
        {
            return Content.MoFadeTo(0.5, 125, null);
        }

        public async void ClosePopup(object sender, EventArgs e)
        {
            await _navigationService.PopPopupAsync();
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The tapped row's BindingContext is the list element, which the typed Command passes
            // on as T; a sender that is not a Layout would throw here.
            OnSelectCommand?.Execute((sender as Layout).BindingContext);
        }
    }
}
