/*
 * Underlines an Android label natively while this platform effect is attached, and removes the
 * underline when it is detached. Each change goes through SetUnderline, which flips only the
 * underline paint bit on the control. It catches and logs any failure, such as a control that is
 * not a TextView.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Widget;
using QuareLix.Droid.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName("TelvoNex")]
[assembly: Xamarin.Forms.ExportEffect(typeof(QuareLix.Droid.Effects.LabelUnderlineEffect), "LabelUnderlineEffect")]
namespace QuareLix.Droid.Effects
{
    public class LabelUnderlineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            SetUnderline(true);
        }

        protected override void OnDetached()
        {
            SetUnderline(false);
        }

        protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);

            // Text and FormattedText changes set the flag again; any other property change leaves
            // the paint flags as they are.
            if (args.PropertyName == Label.TextProperty.PropertyName || args.PropertyName == Label.FormattedTextProperty.PropertyName)
            {
                SetUnderline(true);
            }
        }

        private void SetUnderline(bool underlined)
        {
            try
            {
                TextView label = (TextView)Control;

                if (underlined)
                {
                    // OR-ing the bit in keeps every other paint flag as it was, and clearing with
                    // the inverted mask below removes only the underline bit.
                    label.PaintFlags |= PaintFlags.UnderlineText;
                }
                else
                {
                    label.PaintFlags &= ~PaintFlags.UnderlineText;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Cannot underline Label. Error: {0}", ex.Message);
            }
        }
    }

}
