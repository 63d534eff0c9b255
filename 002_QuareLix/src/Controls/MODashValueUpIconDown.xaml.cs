/*
 * Dashboard tile that shows a title, a value with an optional sub-value, and an icon, and scales
 * its fonts, image and margins to its allocated width. Data comes in through SetData, or through a
 * change to the inherited Entry property, which OnPropertyChanged unpacks into SetData. The change
 * callbacks on the bindable properties set how the title wraps and whether the sub-value label is
 * shown. ResizeTileControls does nothing until OnSizeAllocated has run once; after that, each
 * SetData call and each size allocation recomputes the sizes.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	/// <summary>
	/// Control with data as value up, icon and value down
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MODashValueUpIconDown : DashTileBase
	{
		#region Sizes

		/// <summary>
		/// Fractions of the control's Width used by ResizeTileControls; at Width 200 the image is
		/// 80 square, and the line's side margin is Math.Round(19.5), which rounds to even and
		/// gives 20.
		/// </summary>
		private const float MULTIPLE_SIDE_MARGINS = 0.0975f;
		private const float MULTIPLE_HEIGHT_REQUEST = 0.4f;
		private const float VALUE_SIZE_20 = 0.2f;
		private const float VALUE_SIZE_18 = 0.18f;
		private const float VALUE_SIZE_14 = 0.14f;
		private const float VALUE_SIZE_10 = 0.1f;
		private const float VALUE_SIZE_8 = 0.085f;

		#endregion

		#region Variables

		/// <summary>
		/// Set on the first size allocation and never cleared; until then Width is not a real size,
		/// so resizing is skipped.
		/// </summary>
		private bool _isSizeAllocated;

		#endregion

		#region Properties

		#region IsThemed

		public static readonly BindableProperty IsThemedProperty = BindableProperty.Create("IsThemed",
			typeof(bool),
			typeof(MODashValueUpIconDown),
			false
		);

		public bool IsThemed
		{
			get { return (bool)GetValue(IsThemedProperty); }
			set { SetValue(IsThemedProperty, value); }
		}

		#endregion

		#region Icon

		public static readonly BindableProperty IconProperty = BindableProperty.Create("Icon",
			typeof(string),
			typeof(MODashValueUpIconDown)
			);

		public string Icon
		{
			get { return (string)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		#endregion

		#region IsMultiline

		public static readonly BindableProperty IsMultilineProperty = BindableProperty.Create("IsMultiline",
			typeof(bool),
			typeof(MODashValueUpIconDown),
			false,
			propertyChanged: (bindable, oldValue, newValue) =>
				{
					MODashValueUpIconDown thisControl = bindable as MODashValueUpIconDown;
					// Reads the property rather than newValue; both hold the same value, because
					// the callback runs after the new value is stored.
					if (thisControl.IsMultiline)
					{
						thisControl.xLabelTitle.LineBreakMode = LineBreakMode.WordWrap;
						thisControl.xLabelTitle.VerticalOptions = LayoutOptions.CenterAndExpand;
					}
					else
					{
						thisControl.xLabelTitle.LineBreakMode = LineBreakMode.TailTruncation;
						thisControl.xLabelTitle.VerticalOptions = LayoutOptions.StartAndExpand;
					}
				}
			);

		public bool IsMultiline
		{
			get { return (bool)GetValue(IsMultilineProperty); }
			set { SetValue(IsMultilineProperty, value); }
		}

		#endregion

		#region Title

		public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title",
			typeof(string),
			typeof(MODashValueUpIconDown)
		);

		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		#endregion

		#region Value

		public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value",
			typeof(string),
			typeof(MODashValueUpIconDown)
		);

		public string Value
		{
			get { return (string)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		#endregion

		#region SubValue

		public static readonly BindableProperty SubValueProperty = BindableProperty.Create("SubValue",
			typeof(string),
			typeof(MODashValueUpIconDown),
			propertyChanged: (bindable, oldValue, newValue) =>
				{
					MODashValueUpIconDown thisControl = bindable as MODashValueUpIconDown;
					// A null or empty sub-value hides its label.
					thisControl.xLabelSubValue.IsVisible = !string.IsNullOrEmpty(thisControl.SubValue);
				}
		);

		public string SubValue
		{
			get { return (string)GetValue(SubValueProperty); }
			set { SetValue(SubValueProperty, value); }
		}

		#endregion
	
		#endregion

		#region Constructors

		public MODashValueUpIconDown()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="value">Value.</param>
		/// <param name="subValue">SubValue.</param>
		/// <param name="icon">Icon.</param>
		/// <param name="isThemed">If set to <c>true</c> is themed.</param>
		public void SetData(string title, string value, string subValue, string icon, bool isThemed)
		{
			Title = title;
			Value = value;
			SubValue = subValue;
			
			Icon = icon;
			IsThemed = isThemed;

			// Resizing is needed here because the length of the new Value picks the value font
			// size.
			this.ResizeTileControls();
		}

		/// <summary>
		/// Resizes the control depending of the assinged size
		/// </summary>
		public override void ResizeTileControls()
		{
			if (!_isSizeAllocated)
				return;

			double titleSize = Width * 0.08f;
			double valueTitleSize = Width;

			if (Value != null)
			{
				// Shorter text gets a larger font; at Width 200, "12.5" (4 characters) gets 40,
				// "1234 kg" (7 characters) gets 28, 12 or more characters get 20, and a null Value
				// gets 36.
				if (Value.Length <= 6)
					valueTitleSize *= VALUE_SIZE_20;
				else if (Value.Length < 12)
					valueTitleSize *= VALUE_SIZE_14;
				else
					valueTitleSize *= VALUE_SIZE_10;
			}
			else
				valueTitleSize *= VALUE_SIZE_18;

			// Texts sizes
			xLabelTitle.FontSize = titleSize;
			xLabelValue.FontSize = valueTitleSize;
			xLabelSubValue.FontSize = Width * VALUE_SIZE_8;

			// Image size
			xImage.HeightRequest = xImage.WidthRequest = Width * MULTIPLE_HEIGHT_REQUEST;

			// Line margin
			double lineMargin = System.Math.Round(Width * MULTIPLE_SIDE_MARGINS);
			xLine.Margin = new Thickness(lineMargin, 0, lineMargin, 0);

			// Layout up
			double marginSide = System.Math.Round(Width * 0.0244f);
			// At Width 200 these give Round(4.88) = 5 and Round(12.2) = 12, so the layout has a
			// top margin of 12 and 5 on the other sides, and the image gets a bottom margin of 12.
			double marginValue = System.Math.Round(Width * 0.0610f);
			xLayout.Margin = new Thickness(marginSide, marginValue, marginSide, marginSide);

			// Image down
			xImage.Margin = new Thickness(0, 0, 0, marginValue);
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			// The flag must be set before the call, or ResizeTileControls would return at once.
			_isSizeAllocated = true;
			this.ResizeTileControls();
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Joins the value and its unit with a space; a null or empty Unit becomes an empty
			// string in the interpolation, and TrimEnd then drops the trailing space, so "42"
			// stays "42" while Unit "%" gives "42 %".
			if (propertyName == nameof(Entry))
				SetData(
					Entry.LabelTop,
					$"{Entry.ValueTop} {Entry.Unit}".TrimEnd(),
					Entry.ValueBottom,
					Entry.ThemedIconSource,
					Entry.IconThemed
				);
		}

		#endregion
	}
}
