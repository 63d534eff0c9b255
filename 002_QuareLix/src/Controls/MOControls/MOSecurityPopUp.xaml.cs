/*
 * A popup page that shows the details of one SquareEntry: title, descriptions, icon, info and
 * templated lists, packets, an optional progress gauge and up to two action buttons. The page is
 * its own BindingContext, so the XAML binds to the properties below, and every property except
 * NavigationService raises change notification when set. When the page appears, PreparePopUp
 * copies the entry into those properties and sets up the buttons and gauge before base.OnAppearing
 * runs. All closing goes through Close, which pops the page through NavigationService.
 * OnDisappearing empties the gauge container, because the next appearance adds a new gauge.
 */
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using QuareLix.Tiles;
using Rg.Plugins.Popup.Extensions;
using System.Threading.Tasks;
using QuareLix.Navigation;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls.MOControls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOSecurityPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        #region Attributes

        /// <summary>
        /// Source of all displayed content; when it is null, PreparePopUp changes nothing and the
        /// page keeps its defaults.
        /// </summary>
        SquareEntry _entry;
        /// <summary>
        /// Holds the gauge view created for Progress entries.
        /// </summary>
        object _tile;
        /// <summary>
        /// Copied from controlSize and used as both the height and the width request of the gauge.
        /// </summary>
        double _tileSize;

        bool _isInfoList;
        bool _isTemplated;
        bool _imageVisibility;
        bool _controlVisibility;
        DataTemplate _template;
        #endregion

        #region Port Field
        string _image = string.Empty;
        string _title = string.Empty;
        string _templateTitle = string.Empty;
        string _topDescription = string.Empty;
        string _templateSubTitle = string.Empty;
        string _bottomDescription = string.Empty;
        ObservableCollection<TileBase> _entries = new ObservableCollection<TileBase>();
        ObservableCollection<TileWithColor> _templatedEntries = new ObservableCollection<TileWithColor>();
        ObservableCollection<SquareEntry.SquareEntryPacket> _packets = new ObservableCollection<SquareEntry.SquareEntryPacket>();
        /// <summary>
        /// Both default to true; PreparePopUp overwrites ImageThemed from the entry, but
        /// ImageShared is set nowhere in this class.
        /// </summary>
        bool _imageThemed = true;
        bool _imageShared = true;
        #endregion

        #region Properties
        public INavigationService NavigationService { get; set; }
        public string Title
        {
            get => _title;
            set { _title = value; OnPropertyChanged(); }
        }
        public string TopDescription
        {
            get => _topDescription;
            set { _topDescription = value; OnPropertyChanged(); }
        }
        public string BottomDescription
        {
            get => _bottomDescription;
            set { _bottomDescription = value; OnPropertyChanged(); }
        }
        public string Image
        {
            get => _image;
            set { _image = value; OnPropertyChanged(); }
        }
        public bool ImageVisibility
        {
            get => _imageVisibility;
            set { _imageVisibility = value; OnPropertyChanged(); }
        }
        public bool ImageThemed
        {
            get => _imageThemed;
            set { _imageThemed = value; OnPropertyChanged(); }
        }
        public bool ImageShared
        {
            get => _imageShared;
            set { _imageShared = value; OnPropertyChanged(); }
        }
        public bool ControlVisibility
        {
            get => _controlVisibility;
            set { _controlVisibility = value; OnPropertyChanged(); }
        }
        public bool IsTemplated
        {
            get => _isTemplated;
            set { _isTemplated = value; OnPropertyChanged(); }
        }
        public bool IsInfoList
        {
            get => _isInfoList;
            set { _isInfoList = value; OnPropertyChanged(); }
        }
        public DataTemplate Template
        {
            get => _template;
            set { _template = value; OnPropertyChanged(); }
        }
        public string TemplateSubTitle
        {
            get => _templateSubTitle;
            set { _templateSubTitle = value; OnPropertyChanged(); }
        }
        public string TemplateTitle
        {
            get => _templateTitle;
            set { _templateTitle = value; OnPropertyChanged(); }
        }
        public ObservableCollection<TileBase> Entries
        {
            get => _entries;
            set { _entries = value; OnPropertyChanged(); }
        }
        public ObservableCollection<TileWithColor> TemplatedEntries
        {
            get => _templatedEntries;
            set { _templatedEntries = value; OnPropertyChanged(); }
        }
        public ObservableCollection<SquareEntry.SquareEntryPacket> Packets
        {
            get => _packets;
            set { _packets = value; OnPropertyChanged(); }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run first so that named elements such as CloseButton exist
        /// before they are used below.
        /// </summary>
        public MOSecurityPopUp(object bindingContext, SquareEntry entry, double controlSize = 0)
        {
            InitializeComponent();
            NavigationService = new NavigationService(Navigation);
            // XAML bindings resolve against this page, which is why each property setter raises
            // OnPropertyChanged.
            BindingContext = this;

            _entry = entry;
            _tileSize = controlSize;

            IsAnimationEnabled = DependencyService.Get<IPlatformUtils>().GetIsAnimationEnable();

            AutomationProperties.SetHelpText(CloseButton, Str.CLOSE.Value());
        }
        #endregion

        #region PopUp Events
        protected override async void OnAppearing()
        {
            // Awaited before base.OnAppearing so that the bound properties and buttons are filled
            // in first.
            await PreparePopUp();
            base.OnAppearing();
        }
        private async Task PreparePopUp()
        {
            if (_entry != null)
            {
                Title = _entry.Title;
                TopDescription = _entry.PopTopDescription;
                BottomDescription = _entry.PopBottomDescription;
                Image = _entry.PopIcon;
                ImageThemed = _entry.PopIconThemed;
                // Shows the image only for a real icon: with a null or "" PopIcon, ImageVisibility
                // is false.
                ImageVisibility = !string.IsNullOrEmpty(_entry.PopIcon);

                if (_entry.Template != null)
                {
                    Template = _entry.Template;
                    TemplateSubTitle = _entry.TemplateSubTitle;
                    TemplateTitle = _entry.TemplateTitle;
                    IsTemplated = true;
                    // The setter replaces the collection object itself, and that raises a change
                    // notification so bound lists refresh.
                    TemplatedEntries = new ObservableCollection<TileWithColor>(_entry.TemplatedList);

                    // In templated mode the info list is optional; when PopInfoList is null,
                    // Entries keeps its current collection, which starts out empty.
                    if (_entry.PopInfoList != null)
                        Entries = new ObservableCollection<TileBase>(_entry.PopInfoList);
                }
                else
                {
                    // Without a template, the info list is copied with no null check.
                    Entries = new ObservableCollection<TileBase>(_entry.PopInfoList);
                }

                // True only when at least one info tile ends up in Entries.
                IsInfoList = Entries.Any();

                // A custom primary action replaces the default close behaviour and also takes over
                // the label, style and enabled state.
                if (_entry.PopTapCommand != null)
                {
                    xButtonSecurity.Text = _entry.PopTapLabel;

                    // The popup is closed first and the entry's command runs after that, so
                    // anything the command navigates to happens with this popup already gone.
                    xButtonSecurity.Command = new Command(async () =>
                    {
                        await Close();
                        _entry.PopTapCommand?.Execute(null);
                    });

                    xButtonSecurity.Style = _entry.PopTapType;

                    xButtonSecurity.IsEnabled = _entry.PopTapIsEnabled;
                }
                else
                {
                    // Default mode shows the localized close text in upper case; style and enabled
                    // state stay as the XAML sets them.
                    xButtonSecurity.Text = Str.CLOSE.Value().ToUpper();

                    xButtonSecurity.Command = new Command(async () =>
                    {
                        await Close();
                    });
                }

                // Reset to horizontal on every preparation; only the second-button branch below
                // can switch it to vertical.
                xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
                // Visibility follows the entry flags alone, so a visible second button that has no
                // PopTapCommand2 is not set up below.
                xButtonSecurity.IsVisible = _entry.PopTapVisible;
                xButton2Security.IsVisible = _entry.PopTap2Visible;

                // The second button is configured only when it is both visible and has a command.
                if (_entry.PopTap2Visible && _entry.PopTapCommand2!=null)
                {
                    xButton2Security.Style = _entry.PopTap2Type;
                    xButton2Security.Text = _entry.PopTapLabel2.ToUpper();

                    xButton2Security.Command = new Command(async () =>
                    {
                        await Close();
                        _entry.PopTapCommand2?.Execute(null);
                    });

                    if (_entry.PopTapIsHorizontal)
                    {
                        xStackLayoutButtons.Orientation = StackOrientation.Horizontal;
                        // If xButtonSecurity comes first in the stack, the outer edges get 16 and
                        // the gap between the buttons is 8 + 8 = 16.
                        xButton2Security.Margin = new Thickness(8, 0, 16, 0);
                        xButtonSecurity.Margin = new Thickness(16, 0, 8, 0);
                    }
                    else
                    {
                        xStackLayoutButtons.Orientation = StackOrientation.Vertical;
                    }
                }

                // With both buttons hidden, the whole row is hidden so that it takes no space.
                if (!_entry.PopTapVisible && !_entry.PopTap2Visible)
                {
                    xStackLayoutButtons.IsVisible = false;
                }

                // Only Progress tiles get a gauge. It is sized from controlSize, and the default of 0
                // requests a zero-sized view.
                if (_entry.Type == QuareLix.Enums.TileType.Progress)
                {
                    ControlVisibility = true;
                    MODashCircleTile view = new MODashCircleTile()
                    {
                        HeightRequest = _tileSize,
                        WidthRequest = _tileSize
                    };

                    // A transparent entry colour means "use the theme": the background then comes
                    // from the ColorThemeBox dynamic resource, and the text colour is applied in
                    // both cases.
                    if (_entry.Color != Color.Transparent)
                    {
                        view.BackgroundColor = _entry.Color;
                        view.TextColor = _entry.TextColor;
                    }
                    else
                    {
                        view.SetDynamicResourceFixed(VisualElement.BackgroundColorProperty, "ColorThemeBox");
                        view.TextColor = _entry.TextColor;
                    }


                    ControlContent.Children.Add(view);
                    _tile = view;

                    // The gauge's animation follows MOSetting.Animation, not this page's
                    // IsAnimationEnabled, and Value and MaxValue are narrowed to float for
                    // SetData.
                    if (_tile is MODashCircleTile)
                    {
                        ((MODashCircleTile)_tile).IsAnimationEnabled = MOSetting.Animation;

                        ((MODashCircleTile)_tile).SetData(
                            _entry.Title,
                            _entry.Unit,
                            (float)_entry.Value,
                            (float)_entry.MaxValue,
                            _entry.IsUnlimited,
                            _entry.ValueFormat,
                            _entry.UnitMax
                            );
                    }
                }

                // Notifies Entries bindings once more after setup, which covers the templated path
                // where Entries may have kept its earlier instance.
                OnPropertyChanged("Entries");
                // Packets are replaced only when the flag is set and a list exists; otherwise the
                // current collection stays.
                if (_entry.PopPacketsVisible && _entry.PopPackets != null)
                    Packets = new ObservableCollection<SquareEntry.SquareEntryPacket>(_entry.PopPackets);
            }
        }

     
        protected override void OnAppearingAnimationEnd()
        {
            // Fades the content to opacity 1 over 125.
            Content.MoFadeTo(1, 125);
        }

        protected override void OnDisappearingAnimationBegin()
        {
            Content.MoFadeTo(1, 125);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // PreparePopUp adds a new gauge on each appearance, so clearing here stops a reused
            // instance from showing two gauges.
            ControlContent.Children.Clear();
        }
        #endregion

        #region Events
        protected override bool OnBackButtonPressed()
        {
            // Pops with animation and returns true to mark the hardware back press as handled.
            Navigation.PopPopupAsync(true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // The page pops itself, and returning false stops the popup library from closing it a
            // second time.
            Navigation.PopPopupAsync(true);
            return false;
        }

        /// <summary>
        /// Shared exit path for every button command and for ClosePopup.
        /// </summary>
        public async Task Close()
        {
            await NavigationService.PopPopupAsync();
        }
        /// <summary>
        /// Plays the touch animation on the tapped element before closing; a sender that is not a
        /// View is passed on as null.
        /// </summary>
        public async void ClosePopup(object sender, EventArgs e)
        {
            await AnimationHelper.AnimateTouch(sender as View);
            await Close();
        }

        #endregion

        #region ShowPopUp
        /// <summary>
        /// Pushing this instance triggers OnAppearing, which is where PreparePopUp fills in the
        /// content.
        /// </summary>
        public async Task ShowPopup()
        {
            await NavigationService.PushPopupAsync(this);
        }
        #endregion
    }
}
