/*
 * A popup page lists items supplied by the caller, labels each one with a converter, and reports
 * the chosen item with its original index before closing. Init must run after construction to set
 * the title, fill the list and size the frame. When the page disappears, it is removed from the
 * popup handler's queue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls.ListPopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListPopUp : PopupPage
    {
        public delegate void OnListItemSelect<in T>(int index, T element);

        public delegate void OnTemplatedItemSelect<in T>(T element);

        public delegate string ConvertToString<in T>(T element);

        INavigationService _navigationService;

        public List<ListPopupItem> PopUpList { get; set; }

        public ListPopUp()
        {
            InitializeComponent();

            _navigationService = new NavigationService(Navigation);
            Content.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { }) });
        }

        public void Init<T>(string titleText, ICollection<T> popUpList, ConvertToString<T> labelConverter,
            OnListItemSelect<T> callback, object bindingContext) where T : class
        {
            base.BindingContext = bindingContext;

            if (!String.IsNullOrEmpty(titleText))
            {
                PopUpTitleLabel.Text = titleText;
            }

            PopUpList = new List<ListPopupItem>();

            if (popUpList != null)
            {
                var index = 0;
                foreach (var x in popUpList)
                {
                    // The index is copied so each closure captures its own value. The index also
                    // counts null entries, so the callback index matches the item's position in
                    // the source collection even when nulls are skipped.
                    var i = index;

                    if (x != null)
                    {
                        // labelConverter is called for every non-null item, so it must not be null
                        // when the collection holds any.
                        PopUpList.Add(new ListPopupItem(labelConverter(x), async () =>
                        {
                            // The callback runs before the popup is popped.
                            callback(i, x);
                            ClosePopup(this, EventArgs.Empty);
                        }));
                    }

                    index++;
                }
            }

            RepeaterViewControl.ItemsSource = PopUpList;

            // Each row gets 49 units, so three items give 147 and an empty list gives 0. Five or
            // more items are capped at 245, which is five rows' worth.
            if (PopUpList.Count <= 4)
            {
                FrameContainer.HeightRequest = 49 * PopUpList.Count;
            }
            else
            {
                FrameContainer.HeightRequest = 245;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            PopUpHandler.Instance.DeletePopUpFromQueue();
        }

        protected Task OnAppearingAnimationEnd()
        {
            return Content.MoFadeTo(1);
        }

        protected Task OnDisappearingAnimationBegin()
        {
            return Content.MoFadeTo(0.5);
        }

        public async void ClosePopup(object sender, EventArgs e)
        {
            await _navigationService.PopPopupAsync();
        }
    }
}
