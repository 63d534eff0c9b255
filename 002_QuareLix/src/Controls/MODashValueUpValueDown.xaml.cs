/*
 * A dashboard tile that shows two title and value pairs, one above the other, with font sizes and
 * margins scaled from the tile's current width. Data comes in through SetData, or through a change
 * of the inherited Entry property, which formats both values with their unit and passes them to
 * SetData. Both paths end in ResizeTileControls, which does nothing until OnSizeAllocated has run
 * once, so data set before layout is sized at the first allocation.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MODashValueUpValueDown : DashTileBase
    {
        #region BINDABLE
        /// <summary>
        /// All four text properties default to null, and ResizeTileControls sizes a null value like
        /// a short one.
        /// </summary>
        public static readonly BindableProperty TitleUpProperty = BindableProperty.Create("TitleUp", typeof(string), typeof(MODashValueUpValueDown), null);
        public string TitleUp
        {
            get { return (string)GetValue(TitleUpProperty); }
            set { SetValue(TitleUpProperty, value); }
        }

        public static readonly BindableProperty TitleDownProperty = BindableProperty.Create("TitleDown", typeof(string), typeof(MODashValueUpValueDown), null);
        public string TitleDown
        {
            get { return (string)GetValue(TitleDownProperty); }
            set { SetValue(TitleDownProperty, value); }
        }

        public static readonly BindableProperty ValueUpProperty = BindableProperty.Create("ValueUp", typeof(string), typeof(MODashValueUpValueDown), null);
        public string ValueUp
        {
            get { return (string)GetValue(ValueUpProperty); }
            set { SetValue(ValueUpProperty, value); }
        }

        public static readonly BindableProperty ValueDownProperty = BindableProperty.Create("ValueDown", typeof(string), typeof(MODashValueUpValueDown), null);
        public string ValueDown
        {
            get { return (string)GetValue(ValueDownProperty); }
            set { SetValue(ValueDownProperty, value); }
        }
        #endregion BINDABLE

        #region CONST
        /// <summary>
        /// These ratios are multiplied by Width. For example, a side margin on a 200-wide tile is
        /// 200 * 0.0975 = 19.5, which rounds to 20.
        /// </summary>
        private const float MULTIPLE_SIDE_MARGINS = 0.0975f;
        private const float MULTIPLE_HEIGHT_REQUEST = 0.4f;
        private const float VALUE_SIZE_18 = 0.18f;
        private const float VALUE_SIZE_15 = 0.15f;
        private const float VALUE_SIZE_12 = 0.12f;
        #endregion

        #region FIELD
        /// <summary>
        /// Set on the first size allocation and never cleared, so it marks when Width holds a
        /// laid-out value.
        /// </summary>
        private bool _isSizeAllocated;
        #endregion

        public MODashValueUpValueDown()
        {
            InitializeComponent();
        }

        #region METHOD
        /// <summary>
        /// The properties are assigned before resizing because the value lengths choose the font
        /// ratios.
        /// </summary>
        public void SetData(string titleUp, string valueUp, string titleDown, string valueDown)
        {
            TitleUp = titleUp;
            TitleDown = titleDown;
            ValueUp = valueUp;
            ValueDown = valueDown;

            ResizeTileControls();
        }

        public override void ResizeTileControls()
        {
            // Without this guard, fonts and margins would be computed from a width that has not
            // been laid out yet.
            if (!_isSizeAllocated) return;

            // Title font is 8% of the width, so a 200-wide tile gives 16.
            double titleFontSize = Width * 0.08f;
            double valueUpRatio;
            double valueDownRatio;
            double valueUpFontSize = Width;
            double valueDownFontSize = Width;
            // Fewer than 10 characters uses 0.18, 10 to 15 uses 0.15, and 16 or more uses 0.12.
            // For example, "1234.5 kWh" has 10 characters and gets 0.15.
            if(ValueUp != null)
            {
                if(ValueUp.Length < 10)
                {
                    valueUpRatio = VALUE_SIZE_18;
                }
                else if(ValueUp.Length < 16)
                {
                    valueUpRatio = VALUE_SIZE_15;
                }
                else
                {
                    valueUpRatio = VALUE_SIZE_12;
                }
            }
            else
            {
                valueUpRatio = VALUE_SIZE_18;
            }
            if (ValueDown != null)
            {
                if (ValueDown.Length < 10)
                {
                    valueDownRatio = VALUE_SIZE_18;
                }
                else if(ValueDown.Length < 16)
                {
                    valueDownRatio = VALUE_SIZE_15;
                }
                else
                {
                    valueDownRatio = VALUE_SIZE_12;
                }
            }
            else
            {
                valueDownRatio = VALUE_SIZE_18;
            }

            // On a 200-wide tile, a 0.15 ratio gives a 30 font and a 0.18 ratio gives 36.
            valueUpFontSize *= valueUpRatio;
            valueDownFontSize *= valueDownRatio;

            xLabelUpTitle.FontSize = titleFontSize;
            xLabelDownTitle.FontSize = titleFontSize;
            xLabelUpValue.FontSize = valueUpFontSize;
            xLabelDownValue.FontSize = valueDownFontSize;

            double lineSideMargin = System.Math.Round(Width * MULTIPLE_SIDE_MARGINS, 0);
            xLine.Margin = new Thickness(lineSideMargin, 0, lineSideMargin, 0);

            // On a 200-wide tile these round to 5 and 12. The upper layout gets the larger top
            // margin and the lower layout the larger bottom margin.
            double valueLayoutLeftRightMargin = System.Math.Round(Width * 0.0244f, 0);
            double valueLayoutTopMargin = System.Math.Round(Width * 0.061f, 0);
            xLayout.Margin = new Thickness(valueLayoutLeftRightMargin, valueLayoutTopMargin, valueLayoutLeftRightMargin, valueLayoutLeftRightMargin);
            xLayout2.Margin = new Thickness(valueLayoutLeftRightMargin, valueLayoutLeftRightMargin, valueLayoutLeftRightMargin, valueLayoutTopMargin);
        }
        #endregion

        #region OVERRIDE
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The flag is set before the resize call, or the guard would return early on this
            // first pass.
            _isSizeAllocated = true;

            ResizeTileControls();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Both values share one unit. TrimEnd drops the trailing space when the unit is null
            // or empty, so a value of 5 shows as "5".
            if (propertyName == nameof(Entry))
            {
                SetData(
                    Entry.LabelTop,
                    $"{Entry.ValueTop} {Entry.Unit}".TrimEnd(),
                    Entry.LabelBottom,
                    $"{Entry.ValueBottom} {Entry.Unit}".TrimEnd());
            }
        }
        #endregion
    }
}
