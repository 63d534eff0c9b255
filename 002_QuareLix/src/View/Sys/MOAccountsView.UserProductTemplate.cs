/*
 * Builds in code the visual tree for one list row: a thin separator bar above a three-column grid
 * with an image, two stacked labels and a radio button. Each control binds to properties of the
 * row's binding context. Taps on the grid and on the radio button go to handlers on the owning
 * view held in root. Static resources are looked up in the parent elements' dictionaries first,
 * then in the application's, so parentValues and root must both be set before LoadDataTemplate
 * runs.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using QuareLix.Controls;


namespace QuareLix.View.Sys
{
	public partial class MOAccountsView : ContentView
	{
		private sealed partial class AccountItemTemplate
		{
			internal sealed partial class UserProductTemplate
			{
				/// <summary>
				/// Searched in array order by GetStaticResource, and the first match wins; entries
				/// that are not VisualElements are skipped. It must be non-null before any lookup.
				/// </summary>
				internal object[] parentValues;
				/// <summary>
				/// Supplies the tap and radio handlers; a null value makes the event subscriptions
				/// throw NullReferenceException.
				/// </summary>
				internal MOAccountsView root;

				/// <summary>
				/// Each call builds a new ContentView, so every row gets its own controls and its
				/// own handler subscriptions.
				/// </summary>
				internal object LoadDataTemplate ()
				{
					var boxView = new BoxView ();
					var tapGestureRecognizer = new TapGestureRecognizer ();
					var columnDefinition = new ColumnDefinition ();
					var columnDefinition2 = new ColumnDefinition ();
					var columnDefinition3 = new ColumnDefinition ();
					var mOCircleImage = new MOCircleImage ();
					var user = new ThemedImage ();
					var label = new Label ();
					var label2 = new Label ();
					var stackLayout = new StackLayout ();
					var Selected = new QuareLix.Controls.RadioButton ();
					var contentGrid = new Grid ();
					var account = new StackLayout ();
					var view = new ContentView ();
					account.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (16, 0, 16, 0));
					// Path "." with an explicit Source binds to the resource value itself rather
					// than to the row's context, and the converter turns that value into the bar's
					// height.
					var heightBinding = new Binding (".");
					heightBinding.Source = GetStaticResource ("BoxViewHeight");
					heightBinding.Converter = (IValueConverter)GetStaticResource ("PxToScaledSizeConverter");
					boxView.SetBinding (VisualElement.HeightRequestProperty, heightBinding);
					boxView.SetDynamicResource (VisualElement.BackgroundColorProperty, "ColorThemeDisabled");
					account.Children.Add (boxView);
					contentGrid.SetValue (VisualElement.BackgroundColorProperty, Color.Transparent);
					tapGestureRecognizer.Tapped += root.OnItem_Tapped;
					tapGestureRecognizer.SetValue (TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
					contentGrid.GestureRecognizers.Add (tapGestureRecognizer);
					// Auto, star, auto: the image and radio columns size to their content, and the
					// text column takes the remaining width.
					columnDefinition.SetValue (ColumnDefinition.WidthProperty, GridLength.Auto);
					contentGrid.ColumnDefinitions.Add (columnDefinition);
					columnDefinition2.SetValue (ColumnDefinition.WidthProperty, new GridLength (1, GridUnitType.Star));
					contentGrid.ColumnDefinitions.Add (columnDefinition2);
					columnDefinition3.SetValue (ColumnDefinition.WidthProperty, GridLength.Auto);
					contentGrid.ColumnDefinitions.Add (columnDefinition3);
					// Both images sit in row 0, column 0 and overlap; their two visibility
					// bindings decide which one shows.
					mOCircleImage.SetValue (Grid.RowProperty, 0);
					mOCircleImage.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (0, 11, 0, 11));
					mOCircleImage.SetBinding (Image.SourceProperty, "UserAvatar");
					mOCircleImage.SetValue (Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.Start);
					mOCircleImage.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Center);
					mOCircleImage.SetValue (VisualElement.WidthRequestProperty, 48.0);
					mOCircleImage.SetValue (VisualElement.HeightRequestProperty, 48.0);
					mOCircleImage.SetValue (Image.AspectProperty, Aspect.Fill);
					mOCircleImage.SetBinding (VisualElement.IsVisibleProperty, "IsUserAvatarVisiblity");
					contentGrid.Children.Add (mOCircleImage);
					user.SetValue (Grid.RowProperty, 0);
					user.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (0, 11, 0, 11));
					user.SetValue (VisualElement.WidthRequestProperty, 48.0);
					user.SetValue (VisualElement.HeightRequestProperty, 48.0);
					user.SetValue (Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.Start);
					user.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
					user.SetValue (ThemedImage.IsThemedProperty, true);
					user.SetBinding (ThemedImage.ThemedSourceProperty, "UserImage");
					user.SetBinding (VisualElement.IsVisibleProperty, "IsUserLogoVisiblity");
					contentGrid.Children.Add (user);
					// The 8-unit left margin separates the text column from the image.
					stackLayout.SetValue (Grid.ColumnProperty, 1);
					stackLayout.SetValue (Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
					stackLayout.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Center);
					stackLayout.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (8, 0, 0, 0));
					stackLayout.SetValue (Xamarin.Forms.Layout.PaddingProperty, new Thickness (0.0));
					label.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (0, 4, 0, 0));
					label.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.End);
					label.SetBinding (Label.TextProperty, "ProductName");
					label.SetDynamicResource (Label.TextColorProperty, "ColorThemePrimary");
					label.Style = (Style)GetStaticResource ("LabelBoldStyle");
					// The name is cut at its end, while ProductType below wraps by character
					// instead.
					label.SetValue (Label.LineBreakModeProperty, LineBreakMode.TailTruncation);
					stackLayout.Children.Add (label);
					label2.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (0, 0, 0, 0));
					label2.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Start);
					label2.SetBinding (Label.TextProperty, "ProductType");
					label2.SetDynamicResource (Label.TextColorProperty, "ColorThemeSecondary");
					// The resource must hold a boxed double, or this cast throws
					// InvalidCastException.
					label2.FontSize = (double)GetStaticResource ("FontSize13");
					label2.SetValue (Label.LineBreakModeProperty, LineBreakMode.CharacterWrap);
					stackLayout.Children.Add (label2);
					contentGrid.Children.Add (stackLayout);
					Selected.SetValue (Grid.ColumnProperty, 2);
					Selected.SetValue (Xamarin.Forms.View.MarginProperty, new Thickness (0, 0, 0, 0));
					Selected.SetValue (Xamarin.Forms.View.HorizontalOptionsProperty, LayoutOptions.End);
					Selected.SetValue (Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Center);
					// RadioState follows LastUsage, while AvailableState is fixed to true for
					// every row.
					Selected.SetBinding (QuareLix.Controls.RadioButton.RadioStateProperty, "LastUsage");
					Selected.SetValue (QuareLix.Controls.RadioButton.AvailableStateProperty, true);
					// Each row subscribes the same handler on root, so the handler must tell rows
					// apart by the sender or its context.
					Selected.OnRadioTapped += root.Handle_OnRadioTapped;
					contentGrid.Children.Add (Selected);
					account.Children.Add (contentGrid);
					view.SetValue (ContentView.ContentProperty, account);
					return view;
				}

				/// <summary>
				/// Returns the value from the first dictionary that holds the key. If none does, it
				/// throws KeyNotFoundException, so a missing resource fails when the row is built
				/// rather than when it is drawn.
				/// </summary>
				private object GetStaticResource (string key)
				{
					object value;
					foreach (object parent in parentValues) {
						var element = parent as VisualElement;
						if (element != null && element.Resources != null && element.Resources.TryGetValue (key, out value))
							return value;
					}
					// Application.Current and its Resources are checked for null, so a missing
					// application falls through to the exception.
					if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
						return value;
					throw new KeyNotFoundException ("Static resource not found: " + key);
				}
			}
		}
	}
}
