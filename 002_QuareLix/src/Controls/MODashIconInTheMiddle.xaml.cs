/*
 * Shows a dashboard tile with one title above and one below a square icon, and scales the fonts,
 * icon and margins to the tile's width. Content comes through SetData, either called directly or
 * triggered when the Entry property changes. Sizing happens in ResizeTileControls, which does
 * nothing until the first size allocation. After that, every data change and every new size
 * recomputes the layout from Width.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashIconInTheMiddle : DashTileBase
    {
        private const float MULTIPLE_HEIGHT_REQUEST = 0.4f;
        /// <summary>
        /// Set by the first layout pass. Until then Width has no real value, so ResizeTileControls
        /// returns early.
        /// </summary>
        private bool _isSizeAllocated;

        public static readonly BindableProperty TitleUpProperty = BindableProperty.Create(nameof(TitleUp), typeof(string), typeof(MODashIconInTheMiddle));
        public static readonly BindableProperty TitleDownProperty = BindableProperty.Create(nameof(TitleDown), typeof(string), typeof(MODashIconInTheMiddle));
        public static readonly BindableProperty IsThemedProperty = BindableProperty.Create(nameof(IsThemed), typeof(bool), typeof(MODashBigIconWithTextAndValue), false);
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(MODashBigIconWithTextAndValue));

        public string TitleUp
        {
            get { return (string) GetValue(TitleUpProperty); }
            set { SetValue(TitleUpProperty, value); }
        }

        public string TitleDown
        {
            get { return (string)GetValue(TitleDownProperty); }
            set { SetValue(TitleDownProperty, value); }
        }

        public bool IsThemed
        {
            get { return (bool)GetValue(IsThemedProperty); }
            set { SetValue(IsThemedProperty, value); }
        }

        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public MODashIconInTheMiddle()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Assigns all four bindable properties, then recomputes the layout so the new content gets
        /// the current sizes.
        /// </summary>
        public void SetData(string titleUp, string titleDown, string icon, bool isThemed)
        {
            TitleUp = titleUp;
            TitleDown = titleDown;
            Icon = icon;
            IsThemed = isThemed;
            ResizeTileControls();
        }

        public override void ResizeTileControls()
        {
            // SetData can run before layout. In that case the later OnSizeAllocated call does the
            // sizing.
            if (!_isSizeAllocated)
                return;

            // All sizes come from Width only. With Width 200, the font size is 16, the icon side
            // is 80, margin1 is round(4.88)=5 and margin2 is round(12.2)=12.
            var fontSize = Width * 0.08f;
            xLabelUpTitle.FontSize = fontSize;
            xLabelDownTitle.FontSize = fontSize;

            xImage.HeightRequest = xImage.WidthRequest = Width * MULTIPLE_HEIGHT_REQUEST;

            var margin1 = System.Math.Round(Width * 0.0244f, 0);
            var margin2 = System.Math.Round(Width * 0.061f, 0);
            // The larger margin goes on the outer edge: the top of the upper label and the bottom
            // of the lower one.
            xLabelUpTitle.Margin = new Thickness(margin1, margin2, margin1, margin1);
            xLabelDownTitle.Margin = new Thickness(margin1, margin1, margin1, margin2);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The flag must be set before the call, or the resize would be skipped.
            _isSizeAllocated = true;
            ResizeTileControls();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Whenever Entry changes, its top and bottom labels, icon source and themed flag are
            // copied into this tile.
            if (propertyName == nameof(Entry))
                SetData(Entry.LabelTop, Entry.LabelBottom, Entry.ThemedIconSource, Entry.IconThemed);
        }
    }
}
