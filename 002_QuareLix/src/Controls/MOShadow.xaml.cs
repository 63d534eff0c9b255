/*
 * Draws a shadow around its content from eight edge and corner images declared in this Grid's
 * XAML. Sides decides which images are visible. Type swaps the text "bound" and "clickable" inside
 * each image's ThemedSource. The constructor rotates five of the images once. Both property
 * callbacks use the image fields, which exist only after InitializeComponent has run.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.Controls.Shadow;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOShadow : Grid
    {
        public ShadowSides Sides
        {
            get { return (ShadowSides)GetValue(SidesProperty); }
            set { SetValue(SidesProperty, value); }
        }

        /// <summary>
        /// Defaults to All. Xamarin.Forms calls OnShadowSidesChanged only when the value actually
        /// changes, so the images keep their XAML visibility until Sides is set to something other
        /// than All.
        /// </summary>
        public static readonly BindableProperty SidesProperty =
            BindableProperty.Create("Sides", typeof(ShadowSides), typeof(MOShadow),
                ShadowSides.All, BindingMode.OneWay, null, OnShadowSidesChanged);

        /// <summary>
        /// An image becomes visible when Sides equals All or equals the image's own side. For
        /// example, Sides = Bottom leaves only ImageBottomCenter showing, and Sides = Top leaves
        /// only ImageTopCenter showing.
        /// </summary>
        static void OnShadowSidesChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOShadow myself = bindable as MOShadow;

            myself.ImageTopLeft.IsVisible = myself.Sides == ShadowSides.All
                || (myself.Sides == ShadowSides.Left && myself.ImageTopCenter.IsVisible);
            myself.ImageLeft.IsVisible = myself.Sides == ShadowSides.All || myself.Sides == ShadowSides.Left;
            myself.ImageBottomLeft.IsVisible = myself.Sides == ShadowSides.All ||
                 (myself.Sides == ShadowSides.Left && myself.ImageBottomCenter.IsVisible);
            myself.ImageTopCenter.IsVisible = myself.Sides == ShadowSides.All || myself.Sides == ShadowSides.Top;
            myself.ImageBottomCenter.IsVisible = myself.Sides == ShadowSides.All || myself.Sides == ShadowSides.Bottom;
            myself.ImageTopRight.IsVisible = myself.Sides == ShadowSides.All ||
                 (myself.Sides == ShadowSides.Right && myself.ImageBottomCenter.IsVisible);
            myself.ImageRight.IsVisible = myself.Sides == ShadowSides.All || myself.Sides == ShadowSides.Right;
            myself.ImageBottomRight.IsVisible = myself.Sides == ShadowSides.All ||
                 (myself.Sides == ShadowSides.Right && myself.ImageBottomCenter.IsVisible);
        }

        public ShadowType Type
        {
            get { return (ShadowType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        /// <summary>
        /// Defaults to Default, so each image starts with the ThemedSource written in the XAML
        /// until Type changes.
        /// </summary>
        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create("Type", typeof(ShadowType), typeof(MOShadow),
                ShadowType.Default, BindingMode.OneWay, propertyChanged: OnTypeChanged);

        static void OnTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MOShadow myself = bindable as MOShadow;

            // Replace swaps every occurrence of the substring in each source, and a source without
            // it stays as it is. ShadowType values other than these two cases leave all eight
            // sources unchanged.
            switch ((ShadowType)newValue)
            {
                case ShadowType.Clickable:
                    myself.ImageTopLeft.ThemedSource = myself.ImageTopLeft.ThemedSource.Replace("bound", "clickable");
                    myself.ImageTopCenter.ThemedSource = myself.ImageTopCenter.ThemedSource.Replace("bound", "clickable");
                    myself.ImageTopRight.ThemedSource = myself.ImageTopRight.ThemedSource.Replace("bound", "clickable");
                    myself.ImageLeft.ThemedSource = myself.ImageLeft.ThemedSource.Replace("bound", "clickable");
                    myself.ImageRight.ThemedSource = myself.ImageRight.ThemedSource.Replace("bound", "clickable");
                    myself.ImageBottomLeft.ThemedSource = myself.ImageBottomLeft.ThemedSource.Replace("bound", "clickable");
                    myself.ImageBottomCenter.ThemedSource = myself.ImageBottomCenter.ThemedSource.Replace("bound", "clickable");
                    myself.ImageBottomRight.ThemedSource = myself.ImageBottomRight.ThemedSource.Replace("bound", "clickable");
                    break;
                // Swaps "clickable" back to "bound" in the same eight sources, undoing the
                // Clickable case.
                case ShadowType.Default:
                    myself.ImageTopLeft.ThemedSource = myself.ImageTopLeft.ThemedSource.Replace("clickable", "bound");
                    myself.ImageTopCenter.ThemedSource = myself.ImageTopCenter.ThemedSource.Replace("clickable", "bound");
                    myself.ImageTopRight.ThemedSource = myself.ImageTopRight.ThemedSource.Replace("clickable", "bound");
                    myself.ImageLeft.ThemedSource = myself.ImageLeft.ThemedSource.Replace("clickable", "bound");
                    myself.ImageRight.ThemedSource = myself.ImageRight.ThemedSource.Replace("clickable", "bound");
                    myself.ImageBottomLeft.ThemedSource = myself.ImageBottomLeft.ThemedSource.Replace("clickable", "bound");
                    myself.ImageBottomCenter.ThemedSource = myself.ImageBottomCenter.ThemedSource.Replace("clickable", "bound");
                    myself.ImageBottomRight.ThemedSource = myself.ImageBottomRight.ThemedSource.Replace("clickable", "bound");
                    break;
            }
        }

        public MOShadow()
        {
            // The image fields are created by this call, so the rotations below must come after
            // it. ImageLeft, ImageBottomLeft and ImageBottomCenter keep the rotation set in the
            // XAML.
            InitializeComponent();
            ImageTopLeft.Rotation = 90;
            ImageTopCenter.Rotation = 180;
            ImageTopRight.Rotation = 180;
            ImageRight.Rotation = 180;
            ImageBottomRight.Rotation = -90;
        }
    }
}
