using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuareLix.Helpers;

using System.Runtime.CompilerServices;

namespace QuareLix.Controls
{
	/// <summary>
	/// Mo dash big icon with text and value.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MODashBigIconWithTextAndValue : DashTileBase
	{
		private bool _isSizeAllocated;

		/// <summary>
		/// Icon side as a share of tile width, the same as the 0.4* grid row that holds it.
		/// </summary>
		private const float MULTIPLE_HEIGHT_REQUEST = .4f;
		private const float VALUE_SIZE_20 = .2f;
		private const float VALUE_SIZE_18 = .18f;
		private const float VALUE_SIZE_14 = .14f;
		private const float VALUE_SIZE_10 = .1f;

		/// <summary>
		/// The is themed property.
		/// </summary>
		public static readonly BindableProperty IsThemedProperty =
			BindableProperty.Create(
				nameof(IsThemed),
				typeof(bool),
				typeof(MODashBigIconWithTextAndValue),
				false);

		/// <summary>
		/// The icon property.
		/// </summary>
		public static readonly BindableProperty IconProperty =
			BindableProperty.Create(
				nameof(Icon),
				typeof(string),
				typeof(MODashBigIconWithTextAndValue),
				null);

		/// <summary>
		/// The title property.
		/// </summary>
		public static readonly BindableProperty TitleProperty =
			BindableProperty.Create(
				nameof(Title),
				typeof(string),
				typeof(MODashBigIconWithTextAndValue),
				null);

		/// <summary>
		/// The value property.
		/// </summary>
		public static readonly BindableProperty ValueProperty =
			BindableProperty.Create(
				nameof(Value),
				typeof(string),
				typeof(MODashBigIconWithTextAndValue),
				null);


		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set { SetValue(TitleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public string Value
		{
			get { return (string)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets a value indicating is themed.
		/// </summary>
		/// <value><c>true</c> if is themed; otherwise, <c>false</c>.</value>
		public bool IsThemed
		{
			get { return (bool)GetValue(IsThemedProperty); }
			set { SetValue(IsThemedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the icon.
		/// </summary>
		/// <value>The icon.</value>
		public string Icon
		{
			get { return (string)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="QuareLix.Controls.MODashBigIconWithTextAndValue"/> class.
		/// </summary>
		public MODashBigIconWithTextAndValue()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="value">Value.</param>
		/// <param name="icon">Icon.</param>
		/// <param name="isThemed">Is themed.</param>
		public void SetData(string title, string value, string icon, bool isThemed)
		{
			// set values
			Title = title;
			// The unit is appended with a space and trailing whitespace is trimmed, so an empty
			// unit does not leave a trailing space that would count toward the length-based font
			// choice.
			Value = value;
			Icon = icon;
			IsThemed = isThemed;

			// resize tile with new data
			ResizeTileControls();
		}

		/// <summary>
		/// Resizes the tile controls.
		/// </summary>
		public override void ResizeTileControls()
		{
			// Until the first OnSizeAllocated, Width is not a real size, so sizing is skipped; a
			// SetData call before layout just stores the values and is sized later by
			// OnSizeAllocated.
			if (!_isSizeAllocated)
			{
				return;
			}

			// set control sizes
			var textSize = Width * .08f;
			var valueSize = Width;

			// set value font size
			if (Value != null)
			{
				// less than 6 letters
				if (Value.Length < 6)
				{
					// Fonts are a share of tile width; for a 200-wide tile, values under 6
					// characters get 40, 6 to 11 get 28, 12 or more get 20, and a null value gets
					// 36.
					valueSize *= VALUE_SIZE_20;
				}
				// less than 12 letters
				else if (Value.Length < 12)
				{
					valueSize *= VALUE_SIZE_14;
				}
				// 12 letters or greater
				else
				{
					valueSize *= VALUE_SIZE_10;
				}
			}
			else
			{
				// default size
				valueSize *= VALUE_SIZE_18;
			}

			// assign sizes
			xLabelTitle.FontSize = textSize;
			xLabelValue.FontSize = valueSize;

			// set size
			xImage.HeightRequest = xImage.WidthRequest = (Width * MULTIPLE_HEIGHT_REQUEST);

			// round margin values for consistancy
			var margin1 = Math.Round(Width * .0244f, 0);
			// Bottom margin is 2.5 times the side margins; for a 200-wide tile, 200 * .0244 rounds
			// to 5 and 200 * .061 rounds to 12.
			var margin2 = Math.Round(Width * .061f, 0);
			xLayout.Margin = new Thickness(margin1, margin1, margin1, margin2);
		}

		/// <summary>
		/// Called when layout size is allocated.
		/// </summary>
		/// <param name="width">Width.</param>
		/// <param name="height">Height.</param>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// resize label and image controls
			_isSizeAllocated = true;
			// The flag is set before resizing because ResizeTileControls returns early while it is
			// false.
			ResizeTileControls();
		}

		/// <summary>
		/// Raises the property changed event.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Entry has no handler of its own here, so an assigned entry only reaches the labels
			// and image through this override.
			base.OnPropertyChanged(propertyName);

			// check to see if entry was set
			if (propertyName == nameof(Entry))
			{
				// assign data
				SetData(
					Entry.LabelTop,
					$"{Entry.ValueTop} {Entry.Unit}".TrimEnd(),
					Entry.ThemedIconSource,
					Entry.IconThemed);
			}
		}
	}
}
