/*
 * Shows a sequence of tutorial pages one at a time inside ContentFrame, sliding each new page in
 * from the side while the old one slides out. Setting ItemsSource builds one ScrollView per entry,
 * creates selection dots for non-welcome tutorials with several pages, and animates the first page
 * in. The main button and horizontal swipes move through the pages via Next and Previous. These
 * share _currentIndex, the dot list and an _isAnimating flag that drops input while a transition
 * runs. On the last page the button, like the skip button, runs FinishCommand instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel;
using QuareLix.Enums;
using QuareLix.Model;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialControl : Grid
    {
        /// <summary>
        /// Next places the incoming page at +200 and moves the old one toward -200; Previous
        /// mirrors both signs.
        /// </summary>
        const float ANIM_TRANSLATION_LENGTH = 200f;

        /// <summary>
        /// Set by Next and Previous for the whole transition, so taps and swipes arriving meanwhile
        /// are ignored instead of stacking animations and shifting _currentIndex twice.
        /// </summary>
        bool _isAnimating = false;
        bool _isPanUpdate;
        /// <summary>
        /// Marks that the current Next or Previous came from a swipe; both methods clear it whether
        /// or not a page change happened.
        /// </summary>
        bool _isSwipingEnd;
        /// <summary>
        /// Pan samples gathered by OnPanUpdated: the first nonzero TotalX/TotalY of a gesture is
        /// kept as the start, and every later one overwrites the end. All four are zeroed when a
        /// gesture starts.
        /// </summary>
        double _startX = 0;
        double _endX = 0;
        double _startY = 0;
        double _endY = 0;

        /// <summary>
        /// The page now shown and the one being animated out; AnimateInternal removes _viewOld from
        /// ContentFrame once the transition finishes.
        /// </summary>
        private View _viewCurrent;
        private View _viewOld;
        /// <summary>
        /// Index into _content of the visible page. It is -1 only while the first page is being
        /// placed, and Next/Previous update it after their animation completes.
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// One ScrollView per ItemsSource entry, in the same order, so _currentIndex addresses both
        /// lists.
        /// </summary>
        List<ScrollView> _content = new List<ScrollView>();
        /// <summary>
        /// Stays null for welcome tutorials and single-page ones, which ChangeDotIndex checks
        /// before touching it.
        /// </summary>
        private List<MOCarouselView.DotModel> _dotsItems;

        public ICommand FinishCommand
        {
            get { return (ICommand)GetValue(FinishCommandProperty); }
            set
            {
                SetValue(FinishCommandProperty, value);
            }
        }

        public List<TutorialPageModel> ItemsSource
        {
            get
            {
                return (List<TutorialPageModel>)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        /// <summary>
        /// Rebuilds the pages whenever a different non-empty list is assigned; null or empty lists
        /// leave the current pages in place.
        /// </summary>
        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TutorialControl)bindable;
            if (oldValue != newValue && control.ItemsSource != null && control.ItemsSource.Any())
            {
                control.CreateTutorial();
                if (control.TypeTutorialPage != TutorialType.WELCOME && control._content.Count > 1)
                {
                    control.CreateDots(control._content.Count);
                }

                // AnimateNext picks _content[_currentIndex + 1] before its first await, so
                // starting from -1 shows page 0 with no outgoing view. The index is then set to 0
                // without waiting for the animation.
                control._currentIndex = -1;
                control.AnimateNext();
                control._currentIndex = 0;

                // With one page the first page is also the last, so the button text must switch to
                // the close label now, since no Next call will raise it.
                if (control._content.Count == 1)
                {
                    control.OnPropertyChanged("ButtonText");
                }
            }
        }

        public static readonly BindableProperty FinishCommandProperty =
            BindableProperty.Create("FinishCommand", typeof(ICommand), typeof(TutorialControl), null,
                BindingMode.TwoWay, null);
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(List<TutorialPageModel>), typeof(TutorialControl), null,
                BindingMode.TwoWay, null, OnItemsSourceChanged);
        public static readonly BindableProperty DotsCountProperty =
            BindableProperty.Create("DotsCount", typeof(int?), typeof(TutorialControl), null,
                BindingMode.TwoWay, null);
        public static readonly BindableProperty TypeTutorialPageProperty =
            BindableProperty.Create("TypeTutorialPage", typeof(TutorialType), typeof(TutorialControl), TutorialType.WELCOME,
                BindingMode.TwoWay, null, OnTypeTutorialChanged);

        public int? DotsCount
        {
            get { return (int?)GetValue(DotsCountProperty); }
            set
            {
                SetValue(DotsCountProperty, value);
            }
        }

        /// <summary>
        /// Main button text: the next label until the last page, then the close label. Next,
        /// Previous and the single-page setup raise its change notification.
        /// </summary>
        public string ButtonText
        {
            get
            {
                if (!IsOnLastPage())
                {
                    return Str.PageWelcomeBtnNext.Value();
                }
                return Str.CLOSE.Value();
            }
        }

        public TutorialType TypeTutorialPage
        {
            get
            {
                return (TutorialType)GetValue(TypeTutorialPageProperty);
            }
            set
            {
                SetValue(TypeTutorialPageProperty, value);
            }
        }

        static void OnTypeTutorialChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TutorialControl)bindable;
            if (oldValue != newValue)
            {
                control.TypeTutorialPage = (TutorialType)newValue;
            }
        }

        public TutorialControl()
        {
            InitializeComponent();

            // FinishCommand is read at tap time, so a command bound later still applies;
            // InitializeComponent must run first because ButtonNext comes from the XAML.
            ButtonNext.Command = new Command(() =>
            {
                if (IsOnLastPage())
                {
                    FinishCommand.Execute(null);
                }
                else
                {
                    Next();
                }
            });
        }

        /// <summary>
        /// Replaces _content, choosing per entry. When both AssetName and TextContent are null or
        /// empty the page is a style chooser, otherwise an image-and-text page. The skip button
        /// shows on every page except the last and never in welcome tutorials; with three entries
        /// only indices 0 and 1 get it.
        /// </summary>
        void CreateTutorial()
        {
            _content = new List<ScrollView>();

            for (int i = 0, length = ItemsSource.Count; i < length; i++)
            {
                if (string.IsNullOrEmpty(ItemsSource[i].AssetName) && string.IsNullOrEmpty(ItemsSource[i].TextContent))
                {
                    _content.Add(CreateStyleTutorialPage());
                }
                else
                {
                    _content.Add(CreateStaticTutorialPage(ItemsSource[i].AssetName, ItemsSource[i].TextContent,
                        TypeTutorialPage, ItemsSource[i].IsAssetThemed,
                        ItemsSource[i].Title, i != length - 1 && TypeTutorialPage != TutorialType.WELCOME));
                }
            }
        }

        /// <summary>
        /// Builds one unselected dot per page and selects the first; a null or zero count leaves
        /// the dots untouched.
        /// </summary>
        void CreateDots(int? count)
        {
            if (count == 0 || count == null)
            {
                return;
            }

            _dotsItems = new List<MOCarouselView.DotModel>();
            for (int i = 0; i < count; i++)
            {
                _dotsItems.Add(new MOCarouselView.DotModel());
            }
            _dotsItems[0].IsSelected = true;
            Dots.ItemsSource = _dotsItems;
        }

        /// <summary>
        /// Leaves only the dot at selectedIndex selected after clearing all others; does nothing
        /// when no dots were created.
        /// </summary>
        void ChangeDotIndex(int selectedIndex)
        {
            if (_dotsItems != null && _dotsItems.Any())
            {
                UnselectDot();
                _dotsItems[selectedIndex].IsSelected = true;
            }
        }

        void UnselectDot()
        {
            foreach (var dot in _dotsItems)
            {
                dot.IsSelected = false;
            }
        }

        /// <summary>
        /// Turns a pan into a page change or a manual scroll. On completion the dominant axis
        /// decides: a mainly horizontal pan to the right calls Previous, to the left calls Next,
        /// and a mainly vertical pan scrolls the current page. Example: start X 4, end X 130, start
        /// Y 3, end Y 20 gives 126 against 17, so Previous runs.
        /// </summary>
        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            _isPanUpdate = true;
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    _startX = _endX = _startY = _endY = 0;
                    break;
                case GestureStatus.Running:
                    // Zero doubles as "not yet recorded", so the first nonzero sample becomes the
                    // start and each later one the end.
                    if (_startX == 0)
                    {
                        _startX = e.TotalX;
                    }
                    else
                    {
                        _endX = e.TotalX;
                    }
                    if (_startY == 0)
                    {
                        _startY = e.TotalY;
                    }
                    else
                    {
                        _endY = e.TotalY;
                    }
                    break;
                case GestureStatus.Completed:

                    // Equal start values, such as both still 0 when no movement was sampled, are
                    // not treated as a horizontal swipe.
                    if (_startX == _startY)
                    {
                        _isPanUpdate = false;
                    }
                    else if (_startX < _endX)
                    {
                        // Counts as a swipe only when horizontal travel exceeds vertical;
                        // otherwise control falls through to the vertical handling.
                        if (Math.Abs(_startX - _endX) > Math.Abs(_startY - _endY))
                        {
                            // Flagged before Previous so it can clear the flag even when already
                            // on the first page.
                            _isSwipingEnd = true;
                            Previous();
                            return;
                        }
                    }
                    else if (_startX > _endX)
                    {
                        if (Math.Abs(_startX - _endX) > Math.Abs(_startY - _endY))
                        {
                            _isSwipingEnd = true;
                            Next();
                            return;
                        }
                    }

                    //If Panning to the down
                    if (_startY < _endY)
                    {
                        // A downward pan scrolls the page back up by the vertical travel a. On
                        // iOS, content no taller than the ScrollView is left alone, and nothing
                        // happens when ScrollY is at most 50. From ScrollY 300, a 120 pan scrolls
                        // to 180.
                        if (Math.Abs(_startY - _endY) > Math.Abs(_startX - _endX))
                        {
                            var scroll = _viewCurrent as ScrollView;
                            var endPointY = scroll.ScrollY;
                            var a = Math.Abs(_startY - _endY);
                            double sHeight = (_viewCurrent as ScrollView).Height;
                            double cHeight = (_viewCurrent as ScrollView).Content.Height;

                            if (_viewCurrent != null && _viewCurrent is ScrollView && Device.RuntimePlatform == Device.iOS &&
                                cHeight <= sHeight)
                            {
                                return;
                            }

                            if (_viewCurrent != null && _viewCurrent is ScrollView)
                            {
                                if (endPointY == 0 || endPointY - 50 <= 0)
                                    return;

                                (_viewCurrent as ScrollView).ScrollToAsync(0, endPointY - a, true);
                            }

                            return;
                        }
                    }
                    //If Panning up
                    else if (_startY > _endY)
                    {
                        // An upward pan scrolls further down by the travel a, but only while
                        // ScrollY is at most a third of the content height. With content 1200 high
                        // that limit is 400, so from ScrollY 100 a 150 pan scrolls to 250.
                        if (Math.Abs(_startY - _endY) > Math.Abs(_startX - _endX))
                        {
                            var scroll = _viewCurrent as ScrollView;
                            var endPointY = scroll.ScrollY;
                            var a = Math.Abs(_startY - _endY);
                            double sHeight = (_viewCurrent as ScrollView).Height;
                            double cHeight = (_viewCurrent as ScrollView).Content.Height;

                            if (_viewCurrent != null && _viewCurrent is ScrollView && Device.RuntimePlatform == Device.iOS &&
                                cHeight <= sHeight)
                            {
                                return;
                            }

                            if (_viewCurrent != null && _viewCurrent is ScrollView)
                            {
                                if (endPointY > cHeight / 3)
                                    return;

                                (_viewCurrent as ScrollView).ScrollToAsync(0, endPointY + a, true);
                            }

                            return;
                        }
                    }

                    // Reached only when no swipe or scroll was triggered; the branches that act
                    // return before this and rely on the Started case to reset.
                    _startX = _endX = _startY = _endY = 0;
                    break;
            }
        }

        async Task AnimateNext()
        {
            await AnimateInternal(1);
        }

        async Task AnimatePrev()
        {
            await AnimateInternal(-1);
        }

        /// <summary>
        /// side is 1 for forward and -1 for back. The target is _content[_currentIndex + side], so
        /// callers must change _currentIndex only after this completes.
        /// </summary>
        async Task AnimateInternal(int side)
        {
            if (_currentIndex != -1)
            {
                _viewOld = _viewCurrent;
            }

            _viewCurrent = _content[_currentIndex + side];

            // On iOS the pan recognizer goes on ContentFrame once, guarded by its empty recognizer
            // list; Android pages get their own in CreateStaticTutorialPage.
            if (TypeTutorialPage != TutorialType.WELCOME)
            {
                if (Device.RuntimePlatform == Device.iOS && ContentFrame.GestureRecognizers.Count == 0)
                {
                    var panGesture = new PanGestureRecognizer();
                    panGesture.PanUpdated += OnPanUpdated;
                    ContentFrame.GestureRecognizers.Add(panGesture);
                }
            }

            // With the index not yet advanced, this runs when a welcome tutorial leaves its first
            // page.
            if (TypeTutorialPage == TutorialType.WELCOME && _currentIndex == 0)
            {
                Box.BackgroundColor = Color.Transparent;
            }

            ContentFrame.Children.Add(_viewCurrent);

            // The incoming page starts offset toward the side it comes from and invisible, then
            // both pages animate together. For side -1 it starts at -200 while the old page heads
            // to +200.
            _viewCurrent.TranslationX = (ANIM_TRANSLATION_LENGTH * side);
            _viewCurrent.Opacity = 0;

            var tasks = new List<Task<bool>>();

            if (_viewOld != null)
            {
                tasks.Add(_viewOld.MoTranslateTo(-ANIM_TRANSLATION_LENGTH * side, 0, 300, Easing.CubicIn));
                tasks.Add(_viewOld.MoFadeTo(0, 125));
            }

            tasks.Add(_viewCurrent.MoTranslateTo(0, 0, 300, Easing.CubicOut));
            tasks.Add(_viewCurrent.MoFadeTo(1, 125));

            await Task.WhenAll(tasks);

            // The outgoing page is removed only after every animation task finishes, so it stays
            // in ContentFrame while moving out.
            if (_viewOld != null)
            {
                ContentFrame.Children.Remove(_viewOld);
            }
        }

        /// <summary>
        /// Async void so it can serve as a button and gesture handler; on the last page it only
        /// clears the swipe flag. Index, dots and button text update after the animation, and
        /// _isAnimating is released last.
        /// </summary>
        public async void Next()
        {
            if (_isAnimating)
            {
                return;
            }

            if (IsOnLastPage())
            {
                if (_isSwipingEnd)
                {
                    _isSwipingEnd = false;
                }
            }
            else
            {
                _isAnimating = true;
                await AnimateNext();
                _currentIndex++;
                ChangeDotIndex(_currentIndex);
                OnPropertyChanged("ButtonText");
                _isAnimating = false;
                _isSwipingEnd = false;
            }
        }

        /// <summary>
        /// Mirror of Next going back one page; on the first page it only clears the swipe flag.
        /// </summary>
        public async void Previous()
        {
            if (_isAnimating)
            {
                return;
            }

            if (IsOnFirstPage())
            {
                if (_isSwipingEnd)
                {
                    _isSwipingEnd = false;
                }
            }
            else
            {
                _isAnimating = true;
                await AnimatePrev();
                _currentIndex--;
                ChangeDotIndex(_currentIndex);
                OnPropertyChanged("ButtonText");
                _isAnimating = false;
                _isSwipingEnd = false;
            }
        }

        /// <summary>
        /// Page used for entries without asset and text: a StyleChooserView whose commands forward
        /// the picked theme and auto mode to OnStyleChanged and OnAutoModeChanged.
        /// </summary>
        ScrollView CreateStyleTutorialPage()
        {
            var scroll = new ScrollView
            {
                IsClippedToBounds = true,
                Content = new StyleChooserView
                {
                    WidthRequest = 400,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start,
                    Padding = new Thickness(16, 24, 16, 24),
                    AutoChangedCommand = new Command(v => OnAutoModeChanged(v as bool?)),
                    StyleChangedCommand = new Command(v => OnStyleChanged(v as AppTheme?)),
                },
            };

            return scroll;
        }

        /// <summary>
        /// Builds a scrollable page: an image block headed by the skip button, then a text block,
        /// with the optional title inserted between them. The skip button takes FinishCommand's
        /// value when the page is built, so FinishCommand must be set before ItemsSource for it to
        /// act.
        /// </summary>
        ScrollView CreateStaticTutorialPage(string assetName, string contentName, TutorialType type,
            bool assetIsThemed = false, string titleName = null, bool isVisibleSkipButton = false)
        {
            var skipButton =
                new MOButton
                {
                    Text = Str.PageWelcomeBtnSkip.Value(),
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalLabelTextAlignment = TextAlignment.End,
                    WidthRequest = 100,
                    HeightRequest = 20,
                    Margin = new Thickness(0, 0, 0, 8),
                    IsVisible = isVisibleSkipButton,
                    Command = FinishCommand,
                    Style = Utils.Common.GetResources<Style>("BasicTextButtonStyleUnderlined")
                };

            var stackInfoTuto = new StackLayout
            {
                IsClippedToBounds = true,
                WidthRequest = 400,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 12,
                Children =
                {
                    new StackLayout
                        {
                            // Upper block on the theme background: skip button, then the image,
                            // sized to 60% of the main page height as read at build time.
                            Padding = new Thickness(16, 16, 16, 0),
                            BackgroundColor = Utils.Common.GetResources<Color>("ColorThemeBackground"),
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            Children =
                            {
                                skipButton,
                                new ThemedImage
                                {
                                    ThemedSource = assetName,
                                    IsThemed = assetIsThemed,
                                    HeightRequest = Application.Current.MainPage.Height * 0.6,
                                    HorizontalOptions = LayoutOptions.Center,
                                    VerticalOptions = LayoutOptions.EndAndExpand
                                }
                            }
                        },
                        new StackLayout
                        {
                            Padding = new Thickness(16, 0, 16, 16),
                            BackgroundColor = Utils.Common.GetResources<Color>("ColorThemeBox"),
                            Children =
                            {
                                new Label
                                {
                                    // Body text of the page, taken from the entry's TextContent.
                                    FontSize = 14,
                                    Text = contentName,
                                }
                            }
                        }
                }
            };

            // On Android the pan recognizer sits on each page's content rather than on
            // ContentFrame, and welcome tutorials get none.
            if (Device.RuntimePlatform == Device.Android && type != TutorialType.WELCOME)
            {
                var panGesture = new PanGestureRecognizer();
                panGesture.PanUpdated += OnPanUpdated;
                stackInfoTuto.GestureRecognizers.Add(panGesture);
            }

            var scroll = new ScrollView
            {
                IsClippedToBounds = true,
                BackgroundColor = Color.Transparent,
                InputTransparent = false,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = stackInfoTuto,
            };

            if (titleName != null)
            {
                var titleTuto = new StackLayout
                {
                    Padding = new Thickness(16, 0, 16, 0),
                    BackgroundColor = Utils.Common.GetResources<Color>("ColorThemeBox"),
                    Children =
                        {
                            new Label
                            {
                                FontSize = 16,
                                Text = titleName,
                                Style = Utils.Common.GetResources<Style>("LabelBoldStyle")
                            }
                        }
                };
                // Index 1 places the title after the image block and before the text block.
                stackInfoTuto.Children.Insert(1, titleTuto);
            }

            return scroll;
        }

        /// <summary>
        /// Compares against ItemsSource.Count rather than _content, and a null ItemsSource counts
        /// as not last. With three entries, index 2 is last.
        /// </summary>
        bool IsOnLastPage()
        {
            if (ItemsSource == null)
            {
                return false;
            }
            return _currentIndex >= ItemsSource.Count - 1;
        }

        /// <summary>
        /// Also true for -1, the index used while the first page is being placed.
        /// </summary>
        bool IsOnFirstPage()
        {
            return (_currentIndex <= 0);
        }

        /// <summary>
        /// Any value other than Light, including null, saves night style as on; a null theme then
        /// applies the enum's default value.
        /// </summary>
        void OnStyleChanged(AppTheme? theme)
        {
            MOSetting.Nightstyle.Save(theme != AppTheme.Light);
            App.ChangeTheme(theme.GetValueOrDefault());
        }

        /// <summary>
        /// A null mode is saved as off; the theme applied is whatever StylesChanger reports after
        /// the save.
        /// </summary>
        void OnAutoModeChanged(bool? autoMode)
        {
            MOSetting.Autostyle.Save(autoMode ?? false);
            App.ChangeTheme(StylesChanger.GetCurrentTheme());
        }
    }
}
