/*
 * Backs an offer detail screen: Prepare stores the OfferForYou handed over in a DataBundle, and
 * OnAppearing, unless the page is being returned to, records the image id for caching and calls
 * ReloadData. ReloadData copies the offer's fields into bindable properties, adds unit suffixes,
 * rebuilds the parameter rows and finally invokes UpdateGridContent so the view can re-lay itself
 * out. The call and chat commands log an analytics event and then hand off to base-class handlers,
 * while the email command goes to the platform messaging service. Prepare must have supplied an
 * offer before ReloadData runs or a command fires, since both read _detailObject without a null
 * check.
 */
using QuareLix.DataModel;
using static QuareLix.DataModel.Api.ApiAppObjects.GetOfferForYouAPI;
using QuareLix.Navigation;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Plugin.Share;
using System;
using Xamarin.Forms;
using System.Linq;
using Rg.Plugins.Popup.Services;
using System.Threading.Tasks;
using Plugin.DeviceInfo;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Plugin.Media.Abstractions;
using Plugin.Settings;
using System.Collections.ObjectModel;
using FFImageLoading.Forms;
using System.Windows.Input;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace QuareLix.ViewModel.System.OffersViewModels
{
    /// <summary>
    /// Relies on BaseViewModel for SetProperty, OnPropertyChanged, _analyticsService, IsBack,
    /// ChangeViewProgressState and the OnFabItem handlers used by the commands.
    /// </summary>
    public class OfferForYouViewModel : BaseViewModel
    {
        #region public variables

        private string _phoneName = string.Empty;
        private string _phoneImageUrl = string.Empty;
        private string _title = string.Empty;
        private string _terminalPrice = string.Empty;
        private string _monthlyPayment = string.Empty;
        private string _loyalty = string.Empty;
        private string _banner = string.Empty;
        private string _desc = string.Empty;
        private string _email = string.Empty;
        private string _imageId = string.Empty;
        private ObservableCollection<string> _pictureCollection = new ObservableCollection<string>();
        /// <summary>
        /// Starts empty, so bIsParameterVisible is false until CreateParametersItems replaces this
        /// instance with a filled one.
        /// </summary>
        private ObservableCollection<LabeledValueItem> _parameterItems = new ObservableCollection<LabeledValueItem>();
        private bool _showPhone = false;
        /// <summary>
        /// Cached image source, built lazily by the Image getter from Banner.
        /// </summary>
        private ImageSource _image = null;

        public ICommand bCallCommand { get; protected set; }
        public ICommand bEmailCommand { get; protected set; }
        public ICommand bChatCommand { get; protected set; }

        public string bImageId
        {
            get => _imageId;
            set => SetProperty(ref _imageId, value);
        }

        /// <summary>
        /// Set by the view; invoked at the end of ReloadData once every property holds its new
        /// value, and may be left null.
        /// </summary>
        public Action UpdateGridContent { get; set; }

        /// <summary>
        /// Null until Prepare receives a DataBundle&lt;OfferForYou&gt;.
        /// </summary>
        private OfferForYou _detailObject;

        public ImageSource Image
        {
            get
            {
                if (_image == null && !string.IsNullOrEmpty(Banner))
                {
                    string url = Banner;

                    if (url.StartsWith("http://") || url.StartsWith("https://") || url.StartsWith("www."))
                    {
                        if (url.StartsWith("www."))
                            url = "http://" + url;

                        var uri = new Uri(url, UriKind.Absolute);

                        _image = ImageSource.FromUri(uri);
                    }
                }

                return _image;
            }
        }

        public ObservableCollection<string> bPictureCollection
        {
            get { return _pictureCollection; }
            set
            {
                SetProperty(ref _pictureCollection, value);
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        public string PhoneName
        {
            get
            {
                return _phoneName;
            }
            set
            {
                SetProperty(ref _phoneName, value);
            }
        }

        public string PhoneImageUrl
        {
            get
            {
                return _phoneImageUrl;
            }
            set
            {
                SetProperty(ref _phoneImageUrl, value);
            }
        }

        public string bTerminalPrice
        {
            get
            {
                return _terminalPrice;
            }
            set
            {
                SetProperty(ref _terminalPrice, value);
            }
        }

        public string bMonthlyPayment
        {
            get
            {
                return _monthlyPayment;
            }
            set
            {
                SetProperty(ref _monthlyPayment, value);
            }
        }

        /// <summary>
        /// Computed with no backing field, so ReloadData raises its change by hand after setting
        /// the three values it reads.
        /// </summary>
        public bool bHasSpecialValues
        {
            get
            {
                return !string.IsNullOrEmpty(bTerminalPrice) ||
                    !string.IsNullOrEmpty(bMonthlyPayment) ||
                    !string.IsNullOrEmpty(bLoyalty);
            }
        }

        public string bLoyalty
        {
            get
            {
                return _loyalty;
            }
            set
            {
                SetProperty(ref _loyalty, value);
            }
        }

        public string Banner
        {
            get
            {
                return _banner;
            }
            set
            {
                // SetProperty returns true only when the value actually changed, so Image is
                // re-notified only then.
                if (SetProperty(ref _banner, value))
                    OnPropertyChanged("Image");
            }
        }

        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                SetProperty(ref _desc, value);
            }
        }

        public bool ShowPhone
        {
            get { return _showPhone; }
            set { SetProperty(ref _showPhone, value); }
        }

        public string bEmail
        {
            get
            {
                return _email;
            }
            set
            {
                SetProperty(ref _email, value);
            }
        }

        /// <summary>
        /// Computed from the current collection; CreateParametersItems raises its change after
        /// filling the rows.
        /// </summary>
        public bool bIsParameterVisible
        {
            get =>
                bParameterItems.Any();
        }

        public ObservableCollection<LabeledValueItem> bParameterItems
        {
            get { return _parameterItems; }
            set
            {
                SetProperty(ref _parameterItems, value);
            }
        }
        #endregion

        #region public methods

        public OfferForYouViewModel()
        {
            bEmailCommand = new Command(WriteEmail);
            // Template 0 is tracked as a static banner and every other value as a dynamic one,
            // tagged with the offer id, before the chat handler is called with false.
            bChatCommand = new Command(async () =>
            {
                if (_detailObject.mTemplate == 0)
                {
                    _analyticsService.TrackAction("Click", "Oferta",
                        $"oferta baner statyczny {_detailObject.mOfferId} czat");
                }
                else
                {
                    _analyticsService.TrackAction("Click", "Oferta",
                        $"oferta baner dynamiczny {_detailObject.mOfferId} czat");
                }

                await OnFabItem3Pressed(false);
            });

            // Same analytics split as chat, then the call handler runs with true and an empty
            // string.
            bCallCommand = new Command(async () =>
            {
                if (_detailObject.mTemplate == 0)
                {
                    _analyticsService.TrackAction("Click", "Oferta",
                        $"oferta baner statyczny {_detailObject.mOfferId} zadzwoń");
                }
                else
                {
                    _analyticsService.TrackAction("Click", "Oferta",
                        $"oferta baner dynamiczny {_detailObject.mOfferId} zadzwoń");
                }

                await OnFabItem4Pressed(true, "");
            });
        }

        public override void Prepare(NavigationBundle bundle)
        {
            // Any other bundle type returns early and leaves _detailObject as it was.
            if (!(bundle is DataBundle<OfferForYou> p))
            {
                return;
            }

            _detailObject = p.Data;
        }

        /// <summary>
        /// Uses bEmail, which is an empty string until ReloadData has set it from the wording.
        /// </summary>
        internal void WriteEmail()
        {
            DependencyService.Get<IMessagingManager>().SendEmail(bEmail, "");
        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);

            // Returning from another page keeps the state already shown instead of reloading it.
            if (IsBack)
            {
                return;
            }

            if (_detailObject != null)
            {
                bImageId = _detailObject.OfferImageIdForCaching;
                await ReloadData();
            }
        }

        public override async Task ReloadData()
        {
            // Awaits an already completed task, so everything after it runs synchronously on the
            // caller's thread.
            await Task.FromResult(false);

            ChangeViewProgressState(true);

            // An offer with no name falls back to the generic dynamic-banner title from the
            // wording.
            if (string.IsNullOrEmpty(_detailObject.mOfferName))
            {
                Title = WordingExtension.Value(Str.OfferDynamicBannerTitle);
            }
            else
            {
                Title = _detailObject.mOfferName;
            }

            Desc = _detailObject.mOfferDescription;
            Banner = _detailObject.mOfferPicture;

            // The phone block is shown only when both picture and name are non-empty; otherwise
            // the earlier phone values stay but are hidden.
            if (!string.IsNullOrEmpty(_detailObject.mPhonePicture) && !string.IsNullOrEmpty(_detailObject.mPhoneName))
            {
                PhoneImageUrl = _detailObject.mPhonePicture;
                PhoneName = _detailObject.mPhoneName;
                ShowPhone = true;
            }
            else
            {
                ShowPhone = false;
            }

            bEmail = WordingExtension.Value(Str.OfferDynamicBannerEmail);
            // Suffixes are added only to non-empty values, e.g. "1299" becomes "1299 zł" and "24"
            // loyalty becomes "24 m"; empty stays empty so bHasSpecialValues can test it.
            bTerminalPrice = string.IsNullOrEmpty(_detailObject.mTerminalPrice) ? string.Empty : _detailObject.mTerminalPrice + " zł";
            bLoyalty = string.IsNullOrEmpty(_detailObject.mLoyalty) ? string.Empty : _detailObject.mLoyalty + " m";
            bMonthlyPayment = string.IsNullOrEmpty(_detailObject.mMonthlyPayment) ? string.Empty : _detailObject.mMonthlyPayment + " zł";
            OnPropertyChanged("bHasSpecialValues");
            CreateParametersItems();

            // Runs after all bindings are updated so the view lays out against final content.
            UpdateGridContent?.Invoke();

            ChangeViewProgressState(false);
        }

        private void CreateParametersItems()
        {
            // Assigning a fresh instance notifies the view of the new list, and the rows added
            // below then reach it through the collection's own change events; mParameters must be
            // non-null here.
            bParameterItems = new ObservableCollection<LabeledValueItem>();
            foreach (var param in _detailObject.mParameters)
            {
                // A title gets a trailing colon, e.g. "Internet" with value "10 GB" gives
                // "Internet:" beside "10 GB"; an empty title yields an empty label.
                bParameterItems.Add(new LabeledValueItem(string.IsNullOrEmpty(param.mTitle) ? string.Empty : $"{param.mTitle}:", param.mValue));
            }

            OnPropertyChanged("bIsParameterVisible");
        }
        #endregion
    }
}
