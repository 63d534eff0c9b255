/*
 * A dashboard tile that shows a name, number, title, value and image, and sizes its fonts, image,
 * divider line and layout margins as fractions of its own width. Data comes in through SetData,
 * either directly or when the inherited Entry property changes. That method stores the values in
 * bindable properties and then resizes. Resizing is a no-op until OnSizeAllocated has seen a real
 * size; after that, every size change and every SetData call reruns it against the current Width.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashRechargeTemplateTile : DashTileBase
    {
        #region Private Constants
        /// <summary>
        /// Fractions of the tile width used by ResizeTileControls: the divider line's side margin,
        /// the square image size, and the value font size chosen by text length, where the 18 one
        /// applies only when TemplateValue is null.
        /// </summary>
        private const float MULTIPLE_SIDE_MARGINS = 0.0975f;
        private const float MULTIPLE_HEIGHT_REQUEST = 0.3f;
        private const float VALUE_SIZE_18 = 0.18f;
        private const float VALUE_SIZE_15 = 0.15f;
        private const float VALUE_SIZE_12 = 0.12f;
        private const float VALUE_SIZE_9 = 0.09f;
        #endregion

        #region Private Fields
        /// <summary>
        /// Stays false until OnSizeAllocated gets a real size, so ResizeTileControls does nothing
        /// before layout; once set it is never cleared.
        /// </summary>
        private bool _isSizeAllocated = false;
        #endregion

        #region Public Bindable Properties
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(MODashRechargeTemplateTile), default(string));
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        public static readonly BindableProperty TemplateNameProperty = BindableProperty.Create(nameof(TemplateName), typeof(string), typeof(MODashRechargeTemplateTile), default(string));
        public string TemplateName
        {
            get { return (string)GetValue(TemplateNameProperty); }
            set { SetValue(TemplateNameProperty, value); }
        }
        public static readonly BindableProperty TemplateNumberProperty = BindableProperty.Create(nameof(TemplateNumber), typeof(string), typeof(MODashRechargeTemplateTile), default(string));
        public string TemplateNumber
        {
            get { return (string)GetValue(TemplateNumberProperty); }
            set { SetValue(TemplateNumberProperty, value); }
        }
        public static readonly BindableProperty TemplateTitleValueProperty = BindableProperty.Create(nameof(TemplateTitleValue), typeof(string), typeof(MODashRechargeTemplateTile), default(string));
        public string TemplateTitleValue
        {
            get { return (string)GetValue(TemplateTitleValueProperty); }
            set { SetValue(TemplateTitleValueProperty, value); }
        }
        public static readonly BindableProperty TemplateValueProperty = BindableProperty.Create(nameof(TemplateValue), typeof(string), typeof(MODashRechargeTemplateTile), default(string));
        public string TemplateValue
        {
            get { return (string)GetValue(TemplateValueProperty); }
            set { SetValue(TemplateValueProperty, value); }
        }
        public static readonly BindableProperty TemplateImageProperty = BindableProperty.Create(nameof(TemplateImage), typeof(ImageSource), typeof(MODashRechargeTemplateTile), default(ImageSource));
        public ImageSource TemplateImage
        {
            get { return (ImageSource)GetValue(TemplateImageProperty); }
            set { SetValue(TemplateImageProperty, value); }
        }
        #endregion

        #region Constructors
        public MODashRechargeTemplateTile()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets all five bindable properties before resizing, because the value font depends on the
        /// length of the new value; before the first size allocation the resize returns at once.
        /// </summary>
        public void SetData(string name, string number, string title, string value, ImageSource image)
        {
            TemplateName = name;
            TemplateNumber = number;
            TemplateTitleValue = title;
            TemplateValue = value;
            TemplateImage = image;
            ResizeTileControls();
        }
        #endregion

        #region Protected Methods
        public override void ResizeTileControls()
        {
            // Width is not usable yet, and OnSizeAllocated calls this again once a size arrives.
            if (!_isSizeAllocated)
            {
                return;
            }

            // font sizes
            double titleSize = Width * 0.08f;
            double valueSize = Width;
            // Shorter values get larger type. With Width 400 the title font is 32; an 8-character
            // value gets 60, a 12-character one 48, a 20-character one 36, and a null value 72.
            if (TemplateValue != null)
            {
                if (TemplateValue.Length < 10)
                {
                    valueSize *= VALUE_SIZE_15;
                }
                else if (TemplateValue.Length < 16)
                {
                    valueSize *= VALUE_SIZE_12;
                }
                else
                {
                    valueSize *= VALUE_SIZE_9;
                }
            }
            else
            {
                valueSize *= VALUE_SIZE_18;
            }
            xLabelName.FontSize = titleSize;
            xLabelNumber.FontSize = titleSize;
            xLabelTitle.FontSize = titleSize;
            xLabelValue.FontSize = valueSize;

            // image
            xImage.HeightRequest = xImage.WidthRequest = Width * MULTIPLE_HEIGHT_REQUEST;

            // box view
            double boxViewMargin = System.Math.Round(Width * MULTIPLE_SIDE_MARGINS, 0);
            // With Width 400 the divider is inset round(39.0) = 39 on each side, and the image set
            // just above is 120 by 120.
            xLine.Margin = new Thickness(boxViewMargin, 0, boxViewMargin, 0);

            // layout margins
            double xTopLayoutSide = System.Math.Round(Width * 0.0244f, 0);
            double xTopLayoutTop = System.Math.Round(Width * 0.061f, 0);
            // The top layout takes side and top margins, and the bottom layout takes the same
            // sides plus a bottom margin of equal size; with Width 400 that is round(9.76) = 10 at
            // the sides and round(24.4) = 24 at top and bottom.
            xTopLayout.Margin = new Thickness(xTopLayoutSide, xTopLayoutTop, xTopLayoutSide, 0);
            xBottomLayout.Margin = new Thickness(xTopLayoutSide, 0, xTopLayoutSide, xTopLayoutTop);
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // A -1 by -1 size is skipped so the flag is not set from it; the skip needs both to be
            // -1, and any other pair enables resizing.
            if ((int)width == -1 && (int)height == -1)
            {
                return;
            }

            _isSizeAllocated = true;

            // Runs on every size change so fonts and margins follow the new width.
            ResizeTileControls();
        }
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // When the inherited Entry changes, its top label and value become name and number,
            // its bottom label and value become title and value, and its icon becomes the image.
            if (propertyName == nameof(Entry))
            {
                SetData(Entry.LabelTop, Entry.ValueTop, Entry.LabelBottom, Entry.ValueBottom, Entry.IconSource);
            }
        }
        #endregion
    }
}
