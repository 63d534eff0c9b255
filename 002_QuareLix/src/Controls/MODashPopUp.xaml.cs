/*
 * Builds and shows a popup page with the details of one dashboard SquareEntry. The constructor
 * stores the entry, a tile size and an analytics service, and makes the page its own binding
 * context. Pushing the page through ShowPopup raises OnAppearing, which runs PreparePopUp.
 * PreparePopUp copies the entry's texts, icon, info list, template and packets into bindable
 * properties, sets up to two action buttons and, for Progress entries, adds a circle gauge. Every
 * close path pops through a navigation service built over the page's Navigation, and
 * OnDisappearing removes the gauge so the next appearance can rebuild it.
 */
using QuareLix.Navigation;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    /// <summary>
    /// PopUp that is showed after clicking on a SquareEntry from Dashboard 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashPopUp : PopupPage
    {
        #region Private fields

        /// <summary>
        /// The entry that fills the popup. It is read again on every appearance, so changes made to
        /// it between shows are picked up.
        /// </summary>
        private SquareEntry _entry;
        /// <summary>
        /// Holds the gauge created for Progress entries and stays null for all other entry types.
        /// </summary>
        private object _tile;
        /// <summary>
        /// Used as the gauge's width and height requests and as the minimum height of its
        /// container. It is 0 when the constructor gets no size.
        /// </summary>
        private double _tileSize;
        private bool _isInfoList = false;
        private bool _isTemplated = false;
        private bool _imageVisibility = false;

        private DataTemplate _template;
        private bool _controlVisibility = false;
        private INavigationService _navigationService;
        private IAnalyticsService _analyticsService;

        #endregion Private fields

        #region Publick fields

        /// <summary>
        /// These strings start empty rather than null, so bindings show blank text until
        /// PreparePopUp fills them.
        /// </summary>
        private string
            _image = string.Empty,
            _title = string.Empty,
            _templateTitle = string.Empty,
            _topDescription = string.Empty,
            _templateSubTitle = string.Empty,
            _bottomDescription = string.Empty;
        /// <summary>
        /// Both default to true. PreparePopUp overwrites bImageThemed from the entry but never
        /// touches bImageShared, so that one keeps this default unless set from outside.
        /// </summary>
        private bool _imageThemed = true;
        private bool _imageShared = true;

        /// <summary>
        /// The collections start empty, so Entries.Count is 0 rather than a null reference when the
        /// templated branch leaves Entries unassigned.
        /// </summary>
        private ObservableCollection<TileBase> _entries = new ObservableCollection<TileBase>();
        private ObservableCollection<TileWithColor> _templatedEntries = new ObservableCollection<TileWithColor>();
        private ObservableCollection<SquareEntry.SquareEntryPacket> _packets = new ObservableCollection<SquareEntry.SquareEntryPacket>();

        #endregion Publick fields

        #region Publick properties

        /// <summary>
        /// Each property stores its value and raises PropertyChanged with its own name. Because the
        /// constructor makes the page its own BindingContext, this is what refreshes the XAML
        /// bindings.
        /// </summary>
        public string PopUpTitle
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged(nameof(PopUpTitle));
            }
        }
        public string bTopDescription
        {
            get
            {
                return _topDescription;
            }
            set
            {
                _topDescription = value;
                OnPropertyChanged(nameof(bTopDescription));
            }
        }
        public string bBottomDescription
        {
            get
            {
                return _bottomDescription;
            }
            set
            {
                _bottomDescription = value;
                OnPropertyChanged(nameof(bBottomDescription));
            }
        }
        public string Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                OnPropertyChanged(nameof(Image));
            }
        }
        public bool bImageVisibility
        {
            get
            {
                return _imageVisibility;
            }
            set
            {
                _imageVisibility = value;
                OnPropertyChanged(nameof(bImageVisibility));
            }
        }
        public bool bImageThemed
        {
            get
            {
                return _imageThemed;
            }
            set
            {
                _imageThemed = value;
                OnPropertyChanged(nameof(bImageThemed));
            }
        }
        public bool bImageShared
        {
            get
            {
                return _imageShared;
            }
            set
            {
                _imageShared = value;
                OnPropertyChanged(nameof(bImageShared));
            }
        }
        public bool bControlVisibility
        {
            get
            {
                return _controlVisibility;
            }
            set
            {
                _controlVisibility = value;
                OnPropertyChanged(nameof(bControlVisibility));
            }
        }
        public bool bIsTemplated
        {
            get
            {
                return _isTemplated;
            }
            set
            {
                _isTemplated = value;
                OnPropertyChanged(nameof(bIsTemplated));
            }
        }
        public bool bIsInfoList
        {
            get
            {
                return _isInfoList;
            }
            set
            {
                _isInfoList = value;
                OnPropertyChanged(nameof(bIsInfoList));
            }
        }
        public DataTemplate Template
        {
            get
            {
                return _template;
            }
            set
            {
                _template = value;
                OnPropertyChanged(nameof(Template));
            }
        }
        public string TemplateSubTitle
        {
            get
            {
                return _templateSubTitle;
            }
            set
            {
                _templateSubTitle = value;
                OnPropertyChanged(nameof(TemplateSubTitle));
            }
        }
        public string TemplateTitle
        {
            get
            {
                return _templateTitle;
            }
            set
            {
                _templateTitle = value;
                OnPropertyChanged(nameof(TemplateTitle));
            }
        }
        public ObservableCollection<TileBase> Entries
        {
            get
            {
                return _entries;
            }
            set
            {
                _entries = value;
                OnPropertyChanged(nameof(Entries));
            }
        }
        public ObservableCollection<TileWithColor> bTemplatedEntries
        {
            get
            {
                return _templatedEntries;
            }
            set
            {
                _templatedEntries = value;
                OnPropertyChanged(nameof(bTemplatedEntries));
            }
        }
        public ObservableCollection<SquareEntry.SquareEntryPacket> bPackets
        {
            get
            {
                return _packets;
            }
            set
            {
                _packets = value;
                OnPropertyChanged(nameof(bPackets));
            }
        }
        #endregion Publick properties

        #region Publick methods 

        /// <summary>
        /// Only stores state and wires services. The entry is not read until the page appears, so a
        /// null entry just leaves the popup with its default values.
        /// </summary>
        public MODashPopUp(IAnalyticsService analyticsService, SquareEntry entry, double controlSize = 0) : base()
        {
            InitializeComponent();
            // Wraps this page's own Navigation, and every push and pop in the class goes through
            // this service.
            _navigationService = new NavigationService(Navigation);
            // Lets the XAML bind directly to the properties declared above.
            this.BindingContext = this;

            _analyticsService = analyticsService;

            _entry = entry;
            _tileSize = controlSize;
            // Asks the platform utility for the animation setting, so the popup's own enter and
            // exit animation follows the device setting.
            IsAnimationEnabled = DependencyService.Get<IPlatformUtils>().GetIsAnimationEnable();

            // Gives the close button an accessibility help text with the localized close label.
            AutomationProperties.SetHelpText(CloseButton, Str.CLOSE.Value());
        }

        /// <summary>
        /// Fills the bindable properties before the base appearing logic runs. As an async void
        /// override, any exception from PreparePopUp surfaces on the synchronization context rather
        /// than to the caller.
        /// </summary>
        protected async override void OnAppearing()
        {
            await PreparePopUp();
            base.OnAppearing();
        }

        /// <summary>
        /// Does nothing when _entry is null. It contains no await, so it finishes synchronously
        /// inside OnAppearing.
        /// </summary>
        private async Task PreparePopUp()
        {

            if (_entry != null)
            {

                PopUpTitle = _entry.Title;
                bTopDescription = _entry.PopTopDescription;
                bBottomDescription = _entry.PopBottomDescription;
                Image = _entry.PopIcon;

                bImageThemed = _entry.PopIconThemed;

                // Both null and an empty PopIcon hide the image.
                bImageVisibility = !string.IsNullOrEmpty(_entry.PopIcon);


                #region Template
                // A templated entry supplies its own DataTemplate, titles and coloured tile list.
                // The info list is copied only when present; otherwise Entries keeps its previous
                // collection.
                if (_entry.Template != null)
                {
                    Template = _entry.Template;
                    TemplateSubTitle = _entry.TemplateSubTitle;
                    TemplateTitle = _entry.TemplateTitle;
                    bIsTemplated = true;
                    bTemplatedEntries = new ObservableCollection<TileWithColor>(_entry.TemplatedList);

                    if (_entry.PopInfoList != null)
                    {
                        Entries = new ObservableCollection<TileBase>(_entry.PopInfoList);
                    }

                }
                else
                {
                    Entries = new ObservableCollection<TileBase>(_entry.PopInfoList);
                }
                // For example, an entry with three info tiles sets this to true, while a templated
                // entry without PopInfoList on its first show leaves Entries empty and sets it to
                // false.
                bIsInfoList = Entries.Count > 0 ? true : false;

                #endregion Template

                // With a command, the primary button closes the popup, sends an analytics click
                // and then runs the entry's command. Without one, it becomes a plain close button
                // in AccentStyle.
                if (_entry.PopTapCommand != null)
                {
                    xButtonPopUp.Text = _entry.PopTapLabel;
                    xButtonPopUp.Command = new Command(async () =>
                    {
                        Close();
                        // The ItemID is compared in lower case, so an ItemID of any casing that
                        // lowers to "skarbonka" gets the fixed label. Every other ID gets a label
                        // built from the lowered ID with the "_dalej" suffix.
                        if (_entry.ItemID.ToLower() == "skarbonka")
                        {
                            _analyticsService.TrackAction("Click", "Strona głowna", "strona głowna szczegóły kafla skarbonka przelej");
                        }
                        else
                        {
                            _analyticsService.TrackAction("Click", "Strona głowna", $"strona głowna szczegóły kafla {_entry.ItemID.ToLower()}_dalej");
                        }
                        // Close only queues the pop on the main thread, so the entry's command
                        // starts before the popup has actually been removed.
                        _entry.PopTapCommand?.Execute(null);
                    });
                    xButtonPopUp.Style = _entry.PopTapType;
                    xButtonPopUp.IsEnabled = _entry.PopTapIsEnabled;
                }
                else
                {
                    xButtonPopUp.Style = Utils.Common.GetResources<Style>("AccentStyle");
                    xButtonPopUp.Text = Str.CLOSE.Value();
                    xButtonPopUp.Command = new Command(Close);
                }
                // Horizontal is the default each time. Only a visible second button that has a
                // command and is not marked horizontal switches the layout to vertical.
                xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
                xButtonPopUp.IsVisible = _entry.PopTapVisible;
                xButton2PopUp.IsVisible = _entry.PopTap2Visible;
                // The second button is set up only when it is both visible and has a command;
                // otherwise it keeps the style, text and command from the XAML.
                if (_entry.PopTap2Visible && _entry.PopTapCommand2 != null)
                {
                    xButton2PopUp.Style = _entry.PopTap2Type;
                    xButton2PopUp.Text = _entry.PopTapLabel2;
                    xButton2PopUp.Command = new Command(() =>
                    {
                        Close();
                        _entry.PopTapCommand2?.Execute(null);
                    });
                    if (_entry.PopTapIsHorizontal)
                    {
                        xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
                        // In horizontal layout the two buttons share an 8 unit gap in the middle
                        // and keep 16 units at the outer edges.
                        xButton2PopUp.Margin = new Thickness(8, 0, 16, 0);
                        xButtonPopUp.Margin = new Thickness(16, 0, 8, 0);
                    }
                    else
                    {
                        xStackLayoutButtons.Orientation = StackOrientation.Vertical;
                    }
                }
                // When neither button is visible, the whole button row is hidden so it takes no
                // space.
                if (!_entry.PopTapVisible && !_entry.PopTap2Visible)
                {
                    xStackLayoutButtons.IsVisible = false;
                }


                // Only Progress entries get a gauge; the circle tile is sized to the tileSize passed
                // to the constructor, which defaults to 0.
                if (_entry.Type == QuareLix.Enums.TileType.Progress)
                {
                    bControlVisibility = true;
                    var circleTile = new MODashCircleTile
                    {
                        HeightRequest = _tileSize,
                        WidthRequest = _tileSize
                    };
                    // Transparent means the entry sets no colour, so the gauge takes its
                    // background from the dynamic theme resource ColorThemeBox instead.
                    if (_entry.Color != Color.Transparent)
                    {
                        circleTile.BackgroundColor = _entry.Color;
                        circleTile.TextColor = _entry.TextColor;

                    }
                    else
                    {
                        circleTile.SetDynamicResourceFixed(BackgroundColorProperty, "ColorThemeBox");

                        circleTile.TextColor = _entry.TextColor;
                    }
                    // Keeps the container at least as tall as the gauge. With the default size of
                    // 0 this adds no minimum.
                    ControlContent.MinimumHeightRequest = _tileSize;
                    ControlContent.Children.Add(circleTile);
                    // The gauge is added again on every appearance, which is why OnDisappearing
                    // clears ControlContent.
                    this._tile = circleTile;

                    // The value and maximum are cast to float for SetData, and the gauge's own
                    // animation follows MOSetting.Animation rather than the popup setting.
                    if (_tile is MODashCircleTile)
                    {
                        (_tile as MODashCircleTile).IsAnimationEnabled = MOSetting.Animation;
                        (_tile as MODashCircleTile).SetData(_entry.Title, _entry.Unit, (float)_entry.Value, (float)_entry.MaxValue, _entry.IsUnlimited, _entry.ValueFormat, _entry.UnitMax);
                    }
                    if (_tile is DashTileBase)
                    {
                        (_tile as DashTileBase).IsShadowVisible = false;
                    }
                }
                // Raises the Entries change once more after the button and gauge setup.
                OnPropertyChanged(nameof(Entries));

                // Packets are replaced only when the entry marks them visible and supplies a list;
                // otherwise bPackets keeps its previous collection.
                if (_entry.PopPacketsVisible && _entry.PopPackets != null)
                {

                    bPackets = new ObservableCollection<SquareEntry.SquareEntryPacket>(_entry.PopPackets);


                }
            }

        }

        #endregion Publick methods

        #region Popups methods 

        /// <summary>
        /// Runs MoFadeTo on Content with 1 once the entry animation ends, and with 0.5 when the
        /// exit animation begins.
        /// </summary>
        protected override void OnAppearingAnimationEnd()
        {
            Content.MoFadeTo(1);
        }

        protected override void OnDisappearingAnimationBegin()
        {
            Content.MoFadeTo(0.5);
        }

        /// <summary>
        /// Removes the gauge added in PreparePopUp, so the next appearance does not stack a second
        /// circle tile.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ControlContent.Children.Clear();
        }

        /// <summary>
        /// Returning true marks the back press as handled, so only the navigation service pops the
        /// popup.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            _navigationService.PopPopupAsync();
            return true;
        }

        /// <summary>
        /// Returning false keeps the popup library from removing the page itself, so the pop
        /// started through the navigation service is the only one.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            _navigationService.PopPopupAsync();
            return false;
        }

        /// <summary>
        /// Dispatches the pop to the main thread, so it can be called from command callbacks on any
        /// thread. It returns before the popup is gone.
        /// </summary>
        public void Close()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _navigationService.PopPopupAsync();
            });
        }

        /// <summary>
        /// Event handler that plays the touch animation on the sending view, and only then closes.
        /// </summary>
        public async void ClosePopup(object sender, EventArgs e)
        { 
            await AnimationHelper.AnimateTouch(sender as View);
            Close();
        }

        /// <summary>
        /// Pushing the page makes it appear, and that appearance triggers PreparePopUp.
        /// </summary>
        public async Task ShowPopup()
        {
            await _navigationService.PushPopupAsync(this);
        }

        #endregion Popups methods
    }
}
