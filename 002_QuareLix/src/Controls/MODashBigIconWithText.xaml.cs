/*
 * A dashboard tile shows an icon above a label and scales the icon size, font size and label
 * margins to its own width. Resizing is skipped until the first size allocation sets
 * _isSizeAllocated, because Width is not yet valid before then. After that, OnSizeAllocated and
 * SetData both call ResizeTileControls. A change to the inherited Entry property feeds its values
 * into SetData.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashBigIconWithText : DashTileBase
    {
        public static readonly BindableProperty IsThemedProperty = BindableProperty.Create("IsThemed", typeof(bool), typeof(MODashBigIconWithText), false, BindingMode.OneWay);
        public bool IsThemed
        {
            get { return (bool)GetValue(IsThemedProperty); }
            set { SetValue(IsThemedProperty, value); }
        }

        public static readonly BindableProperty IconProperty = BindableProperty.Create("Icon", typeof(string), typeof(MODashBigIconWithText), null, BindingMode.OneWay);
        public string Icon
        {
            get { return (string)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(MODashBigIconWithText), null, BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var tile = bindable as MODashBigIconWithText;
                if (string.IsNullOrEmpty(newValue.EmptyIfNull()) && oldValue != newValue) tile.ResizeTileControls();
            });
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Stays false until OnSizeAllocated runs, so ResizeTileControls does nothing before the
        /// tile has a real width.
        /// </summary>
        private bool _isSizeAllocated = false;
        private const float MULTIPLE_HEIGHT_REQUEST = 0.4f;
        private const float MULTIPLE_FONT_SIZE = 0.095f;
        private const float MULTIPLE_FONT_SIZE_LARGE_TEXT = 0.08f;

        public MODashBigIconWithText()
		{
			InitializeComponent ();
		}

        /// <summary>
        /// Resizes after all three values are set, so the sizes match the final Title.
        /// </summary>
        public void SetData(string icon, bool isThemed, string title)
        {
            IsThemed = isThemed;
            Icon = icon;
            Title = title;

            ResizeTileControls();
        }

        public override void ResizeTileControls()
        {
            if (!_isSizeAllocated) return;

            // The icon is square, with an edge of 40% of the width; for a width of 250 it is 100
            // by 100.
            xImage.HeightRequest = xImage.WidthRequest = Width * MULTIPLE_HEIGHT_REQUEST;
            // With a width of 250, the font size is 23.75, or 20 when the title is longer than 35
            // characters.
            xLabel.FontSize =
                string.IsNullOrEmpty(Title)
                    ? Width * MULTIPLE_FONT_SIZE
                    : Width * (Title.Length > 35 ? MULTIPLE_FONT_SIZE_LARGE_TEXT : MULTIPLE_FONT_SIZE);

            // With a width of 250, the side and top margins round to 6 and the bottom margin to
            // 15.
            var padEdges = System.Math.Round(Width * 0.0244f, 0);
            var padBottom = System.Math.Round(Width * 0.061f, 0);
            xLabel.Margin = new Thickness(padEdges, padEdges, padEdges, padBottom);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The flag is set before the call so that the resize goes ahead with the new width.
            _isSizeAllocated = true;
            ResizeTileControls();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Reloads the icon, the theming flag and the title whenever a new Entry is assigned.
            if (propertyName == nameof(Entry)) SetData(Entry.ThemedIconSource, Entry.IconThemed, Entry.LabelTop);
        }
    }
}
