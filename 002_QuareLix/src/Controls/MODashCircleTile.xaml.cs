/*
 * Draws a circular dashboard tile that shows a value against a maximum, or an unlimited state,
 * with a title, a unit line and a progress ring. SetData clamps negative inputs, fills the labels
 * and ring, resizes, and may start a count-up animation; it runs again whenever the Entry property
 * changes. Every font size and margin is a fraction of the tile width, applied only once
 * OnSizeAllocated has reported a real size, so data set before layout is sized later. SetData and
 * the animation loop share _value, _maxValue and _valueFormat.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MODashCircleTile : DashTileBase
	{
		/// <summary>
		/// The animation adds 10 percent every 15 ms: frames at 0, 10, …, 90 percent, then a final
		/// frame at exactly 100, which makes 11 updates.
		/// </summary>
		private const float ANIMATION_STEP = 10f;
		private const int ANIMATION_DELAY = 15;
		private const int HUNDRED_PERCENT = 100;

		/// <summary>
		/// These fractions pick the value font size from the length of _value.ToString(). For
		/// example, width 200 and value 42 (2 characters) give 200 × 0.24 = 48, and "1234.5" (6
		/// characters) gives 40.
		/// </summary>
		private const float VALUE_SIZE_24 = 0.24f;
		private const float VALUE_SIZE_20 = 0.20f;
		private const float VALUE_SIZE_18 = 0.18f;

		private const float NEW_TITLE_SIZE = 0.9f;

		private const float MULTIPLE_THICKNESS_STROKE = 0.083f;
		private const float MULTIPLE_SIDE_MARGINS_CONTENT = 0.183f;
		private const float MULTIPLE_TOP_MARGINS_CONTENT = 0.262f;

		private const float MULTIPLE_IOS_SIDE_MARGINS_SIGN = 0.158f;
		private const float MULTIPLE_WINDOWS_SIDE_MARGINS_SIGN = 0.138f;
		private const float MULTIPLE_REST_SIDE_MARGINS_SIGN = 0.145f;

		private const float MULTIPLE_IOS_TOP_MARGINS_SIGN = 0.370f;
		private const float MULTIPLE_WINDOWS_TOP_MARGINS_SIGN = 0.365f;
		private const float MULTIPLE_REST_TOP_MARGINS_SIGN = 0.380f;

		private const float MULTIPLE_BOTTOM_MARGINS_UNIT = 0.22f;

		/// <summary>
		/// Stays false until a size other than -1 arrives. Until then ResizeTileControls returns
		/// without doing anything.
		/// </summary>
		private bool _isAnimating;
		private bool _isUnlimited;
		private bool _isSizeAllocated;
		private double _animationPercent;
		private float _maxValue;
		private float _value;
		private string _valueFormat;

		public bool IsAnimationEnabled
		{
			get
			{
				return (bool)GetValue(IsAnimationEnabledProperty);
			}
			set
			{
				SetValue(IsAnimationEnabledProperty, value);
			}
		}

		public static readonly BindableProperty IsAnimationEnabledProperty =
			BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(MODashCircleTile), true);

		public MODashCircleTile()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When maxValuemaxTextReplacement is non-empty, it takes the place of the formatted
		/// maximum in the "unit of max" line.
		/// </summary>
		public void SetData(string title, string unit, float value, float maxValue, bool isUnlimited, string valueFormat, string maxValuemaxTextReplacement = null)
		{
			_isUnlimited = isUnlimited;
			_maxValue = maxValue;
			_value = value;
			_valueFormat = valueFormat;

			if (_value < 0f)
			{
				_value = 0f;
			}

			if (_maxValue < 0f)
			{
				_maxValue = 0f;
			}

			// An unlimited tile shows a full ring by setting both the value and the maximum to
			// 100.
			if (isUnlimited)
			{
				RemainTitleLabel.Text = WordingExtension.Value(Str.Unlimited);
				ValueLabel.Text = "∞";
				ValueLabel.FontSize = QuareLix.Utils.Common.GetResources<double>("FontSize45");

				ProgressView.IsVisible = true;
				ProgressView.Value = HUNDRED_PERCENT;
				ProgressView.MaxValue = HUNDRED_PERCENT;
			}
			else
			{
				RemainTitleLabel.Text = WordingExtension.Value(Str.Remains);
				ValueLabel.Text = value.ToString(valueFormat);
				ValueLabel.FontSize = QuareLix.Utils.Common.GetResources<double>("FontSize38");

                ProgressView.IsVisible = true;
				// The ring value is clamped to the range 0 to maxValue, so value 12 with max 10
				// draws a full ring at 10.
				ProgressView.Value = FixValue(value, maxValue);
				ProgressView.MaxValue = maxValue;

				string maxUnitValue = unit;
				// With a maximum of 0, the line shows the unit alone, without the "of max" part.
				if (maxValue > 0)
				{
					maxUnitValue += " " + WordingExtension.Value(Str.Of) + " " + (string.IsNullOrEmpty(maxValuemaxTextReplacement) ? maxValue.ToString(valueFormat) : maxValuemaxTextReplacement);
				}

				UnitAndMaxValueLabel.Text = maxUnitValue;
			}

			TitleLabel.Text = title;

			ResizeTileControls();

			if (IsAnimationEnabled)
			{
				// The animation is skipped in the editor, for unlimited tiles and when the maximum
				// is 0. When it runs, it overwrites ValueLabel with rising intermediate values.
				if ((Entry?.IsInEditor != true) && !_isUnlimited && (_maxValue != 0))
				{
					StartAnimation();
				}
			}
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// A size of -1 means the view has not been measured yet, so resizing waits for real
			// dimensions.
			if ((width != -1) && (height != -1))
			{
				_isSizeAllocated = true;
				ResizeTileControls();
			}
		}

		public override void ResizeTileControls()
		{
			if (!_isSizeAllocated)
			{
				return;
			}

			double titlesFontSize = Width * 0.08f;
			double valueNumberSize = Width;

			if (_value.ToString().Length > 0)
			{
				if (_value.ToString().Length < 4)
				{
					valueNumberSize = Width * VALUE_SIZE_24;
				}
				else if (_value.ToString().Length < 10)
				{
					valueNumberSize = Width * VALUE_SIZE_20;
				}
				else
				{
					valueNumberSize = Width * VALUE_SIZE_18;
				}
			}

			TitleLabel.FontSize = titlesFontSize;
			RemainTitleLabel.FontSize = titlesFontSize;
			UnitAndMaxValueLabel.FontSize = Math.Round(titlesFontSize * NEW_TITLE_SIZE);

			ValueLabel.FontSize = valueNumberSize;

			MinusSign.FontSize = titlesFontSize;
			PlusSign.FontSize = titlesFontSize;

			// Ring thickness is about 8.3 percent of the width; width 120 gives round(9.96) = 10.
			ProgressView.StrokeThickness = Math.Round(Width * MULTIPLE_THICKNESS_STROKE, 0);

			double marginTitleLabel = Math.Round((Width * 0.0244f), 0);
			double marginBottomProgressView = Math.Round((Width * 0.061f), 0);

			TitleLabel.Margin = new Thickness(marginTitleLabel, marginTitleLabel, marginTitleLabel, marginBottomProgressView);

			double sideMarginSign;
			double topMarginSign;

			// On iOS the ring gets only a bottom margin. On every other platform the same margin
			// goes on all four sides.
			switch (Device.RuntimePlatform)
			{
				case Device.iOS:
					ProgressView.Margin = new Thickness(0, 0, 0, marginBottomProgressView);
					sideMarginSign = Math.Round((Width * MULTIPLE_IOS_SIDE_MARGINS_SIGN), 0);
					topMarginSign = Math.Round((Width * MULTIPLE_IOS_TOP_MARGINS_SIGN), 0);
					break;

				default:
					ProgressView.Margin = new Thickness(marginBottomProgressView);
                    sideMarginSign = Math.Round((Width * MULTIPLE_REST_SIDE_MARGINS_SIGN), 0);
					topMarginSign = Math.Round((Width * MULTIPLE_REST_TOP_MARGINS_SIGN), 0);
					break;
			}

			double bottomMarginUnit = Math.Round(Width * MULTIPLE_BOTTOM_MARGINS_UNIT, 0);

			UnitAndMaxValueLabel.Margin = new Thickness(0, 0, 0, bottomMarginUnit);

			// The negative bottom margin balances the top margin, so moving the signs down does
			// not reduce their layout height.
			LayoutSigns.Margin = new Thickness(sideMarginSign, topMarginSign, sideMarginSign, -topMarginSign);

			double sideMarginContent = Math.Round(Width * MULTIPLE_SIDE_MARGINS_CONTENT, 0);
			double topMarginContent = Math.Round(Width * MULTIPLE_TOP_MARGINS_CONTENT, 0);

			LayoutContent.Margin = new Thickness(sideMarginContent, topMarginContent, sideMarginContent, 0);
		}

		protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Any new Entry rebuilds the tile from that entry's fields.
			if (propertyName == nameof(Entry))
			{
				SetData(Entry.Title, Entry.Unit, (float)Entry.Value, (float)Entry.MaxValue, Entry.IsUnlimited, Entry.ValueFormat, Entry.UnitMax);
			}
		}

		/// <summary>
		/// The _isAnimating guard stops overlapping loops. A SetData call during a running
		/// animation does not restart it, but the loop reads the shared fields on every frame and
		/// so ends on the new value. If the tile becomes invisible, the loop stops early and jumps
		/// straight to the final frame.
		/// </summary>
		private async void StartAnimation()
		{
			if (_isAnimating)
			{
				return;
			}

			_isAnimating = true;

			double step = ANIMATION_STEP;
			_animationPercent = 0f;
			while ((_animationPercent < HUNDRED_PERCENT) && IsVisible)
			{
				ProcessAnimation();

				await Task.Delay(ANIMATION_DELAY);

				_animationPercent += step;
			}

			_animationPercent = HUNDRED_PERCENT;
			ProcessAnimation();

			_isAnimating = false;
		}

		private void ProcessAnimation()
		{
			// The value is scaled by progress: value 80 and max 100 at 30 percent gives 24.
			double currentValue = FixValue(_value, _maxValue) * _animationPercent / HUNDRED_PERCENT;

			ProgressView.Value = currentValue;
			ValueLabel.Text = currentValue.ToString(_valueFormat);
		}

		private float FixValue(float value, float maxValue)
		{
			// Clamps to the range 0 to maxValue. Both arguments are already non-negative after
			// SetData.
			return Math.Max(0, Math.Min(value, maxValue));
		}
	}
}
